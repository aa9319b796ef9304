/*
 * Moves a bullet from a random screen edge toward the player and destroys it once it leaves an
 * extended boundary. Start picks the spawn edge, the aim and, for trace bullets, a homing
 * deadline. Update rescales speed and homing by distance, steers "Bullet_Trace(Clone)" objects
 * toward the player, and moves the bullet. Behaviour switches on the instance's clone name. When a
 * bullet named "Bullet_Normal(Clone)" is destroyed, it decrements the shared
 * Globle.CurrentBulletCount.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullet_Normal_03 : MonoBehaviour
{
	private GameObject Player;

	private float X_Min_Bullet;

	private float X_Max_Bullet;

	private float Y_Min_Bullet;

	private float Y_Max_Bullet;

	public Vector3 DirectionVector;

	public float TraceParameter;

	private float CurrentTraceParameter;

	public float currentSpeed;

	private float Speed;

	private float x;

	private float y;

	private float z;

	private float StopTraceTime;

	private float rotateAngle;

	/// <summary>
	/// Widens the bullet bounds by 2 units on every side except the right.
	/// </summary>
	public Bullet_Normal_03()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet_Normal - 2f;
		X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal - 2f;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal + 2f;
	}

	public void Start()
	{
		Player = GameObject.FindWithTag("Player");
		CurrentTraceParameter = TraceParameter;
		Speed = currentSpeed;
		RandomPosition();
		DirectionVector = Vector3.zero;
		float offset;
		// Non-aimed bullets add the same random offset from -2 to 2 to both axes, so they miss the
		// player slightly along a diagonal.
		if (gameObject.name != "Bullet_Accurate(Clone)" && gameObject.name != "Bullet_Trace(Clone)")
		{
			offset = UnityEngine.Random.value * 4f - 2f;
		}
		else
		{
			offset = 0;
		}
		DirectionVector = new Vector3(Player.transform.position.x - transform.position.x + offset, Player.transform.position.y - transform.position.y + offset, z);
		// On Level_06, the two speed variants mirror their sprite so that scale x is negative when
		// moving right and positive when moving left.
		if (Application.loadedLevelName == "Level_06")
		{
			if (gameObject.name == "Bullet_HighSpeed(Clone)" || gameObject.name == "Bullet_SlowSpeed(Clone)")
			{
				if (DirectionVector.x >= 0)
				{
					if (transform.localScale.x > 0)
					{
						transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
					}
				}
				else if (transform.localScale.x < 0)
				{
					transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
				}
			}
		}
		if (gameObject.name == "Bullet_Trace(Clone)")
		{
			StopTraceTime = Time.time + UnityEngine.Random.Range(5, 10);
		}
	}

	public void Update()
	{
		// Beyond 4 units from the player, homing doubles and speed rises 20%; for example, a base
		// speed of 3 becomes 3.6.
		if (Vector3.Distance(Player.transform.position, transform.position) > 4f)
		{
			CurrentTraceParameter = TraceParameter * 2;
			currentSpeed = Speed * 1.2f;
		}
		else
		{
			CurrentTraceParameter = TraceParameter;
			currentSpeed = Speed;
		}
		// Forces z back to the field value that RandomPosition raised to 0.0001.
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
		float step = currentSpeed * Time.deltaTime;
		// Normalized before homing is added, so a homing step can make the moved vector longer
		// than one unit and the bullet faster.
		DirectionVector.Normalize();
		if (TraceParameter > 0)
		{
			if (gameObject.name == "Bullet_Trace(Clone)")
			{
				// The random 5..9 second limit was drawn once at spawn, so homing stops for good
				// once it has passed.
				if (Time.time > StopTraceTime)
				{
					CurrentTraceParameter = 0f;
				}
			}
		}
		if (gameObject.name == "Bullet_Trace(Clone)")
		{
			// Steering nudges each axis by CurrentTraceParameter toward the object named "Player",
			// which is looked up by name here and not by tag.
			GameObject playerObject = GameObject.Find("Player");
			if (transform.position.x < playerObject.transform.position.x)
			{
				DirectionVector.x = DirectionVector.x + CurrentTraceParameter;
			}
			else
			{
				DirectionVector.x = DirectionVector.x - CurrentTraceParameter;
			}
			if (transform.position.y < playerObject.transform.position.y)
			{
				DirectionVector.y = DirectionVector.y + CurrentTraceParameter;
			}
			else
			{
				DirectionVector.y = DirectionVector.y - CurrentTraceParameter;
			}
		}
		transform.Translate(DirectionVector * step);
		if (transform.position.y < Y_Min_Bullet || transform.position.y > Y_Max_Bullet || transform.position.x > X_Max_Bullet || transform.position.x < X_Min_Bullet)
		{
			// A bullet with a parent destroys the whole parent object, and the count check then
			// uses the parent's name.
			if (transform.parent)
			{
				if (transform.parent.gameObject)
				{
					if (transform.parent.gameObject.name == "Bullet_Normal(Clone)")
					{
						Globle.CurrentBulletCount--;
					}
					Destroy(transform.parent.gameObject);
				}
			}
			else
			{
				if (gameObject.name == "Bullet_Normal(Clone)")
				{
					Globle.CurrentBulletCount--;
				}
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Edges 0 to 3 are top, right, bottom and left. The bullet is placed at a random point along
	/// the chosen edge and moved inward by up to one unit; for example, edge 1 gives x =
	/// X_Max_Bullet minus inset. The existing z is kept.
	/// </summary>
	public void RandomPosition()
	{
		int edge = UnityEngine.Random.Range(0, 4);
		float inset = UnityEngine.Random.value;
		if (edge == 0)
		{
			x = UnityEngine.Random.Range(X_Min_Bullet, X_Max_Bullet);
			y = Y_Max_Bullet;
			y -= inset;
		}
		else if (edge == 1)
		{
			y = UnityEngine.Random.Range(Y_Min_Bullet, Y_Max_Bullet);
			x = X_Max_Bullet;
			x -= inset;
		}
		else if (edge == 2)
		{
			x = UnityEngine.Random.Range(X_Min_Bullet, X_Max_Bullet);
			y = Y_Min_Bullet;
			y += inset;
		}
		else if (edge == 3)
		{
			y = UnityEngine.Random.Range(Y_Min_Bullet, Y_Max_Bullet);
			x = X_Min_Bullet;
			x += inset;
		}
		else
		{
			return;
		}
		z += 0.0001f;
		transform.position = new Vector3(x, y, transform.position.z);
	}
}
