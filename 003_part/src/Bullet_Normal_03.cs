using System;
using Boo.Lang.Runtime;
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

	public Bullet_Normal_03()
	{
		// The spawn box is widened by 2 units on the left, bottom and top but not on the right, so
		// bullets start and are culled slightly off-screen on those sides.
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
		float num = default(float);
		// Accurate and trace bullets aim straight at the player; others get the same random offset
		// in -2..2 added to both x and y, so their aim is skewed diagonally.
		if (gameObject.name != "Bullet_Accurate(Clone)" && gameObject.name != "Bullet_Trace(Clone)")
		{
			num = UnityEngine.Random.value * 4f - 2f;
		}
		else
		{
			num = 0;
		}
		// The direction is taken once at spawn; only trace bullets steer afterwards.
		DirectionVector = new Vector3(Player.transform.position.x - transform.position.x + num, Player.transform.position.y - transform.position.y + num, z);
		if (Application.loadedLevelName == "Level_06")
		{
			if (gameObject.name == "Bullet_HighSpeed(Clone)" || gameObject.name == "Bullet_SlowSpeed(Clone)")
			{
				// In Level_06 the sprite's x scale is made negative when flying right and positive
				// when flying left, so the art faces its travel direction.
				if (DirectionVector.x >= 0)
				{
					if (transform.localScale.x > 0)
					{
						float x = -transform.localScale.x;
						Vector3 vector = transform.localScale;
						float num2 = vector.x = x;
						Vector3 vector2 = transform.localScale = vector;
					}
				}
				else if (transform.localScale.x < 0)
				{
					float x2 = -transform.localScale.x;
					Vector3 vector3 = transform.localScale;
					float num3 = vector3.x = x2;
					transform.localScale = vector3;
				}
			}
		}
		if (gameObject.name == "Bullet_Trace(Clone)")
		{
			StopTraceTime = UnityEngine.Time.time + (float)UnityEngine.Random.Range(5, 10);
		}
	}

	public void Update()
	{
		// Beyond 4 units from the player, speed is 1.2 times the base and homing strength doubles,
		// so far bullets close in faster.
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
		Vector3 vector = transform.position;
		// z is reapplied every frame to keep the small depth offset set in RandomPosition.
		float num = vector.z = z;
		transform.position = vector;
		float num2 = currentSpeed * UnityEngine.Time.deltaTime;
		// Normalizing before steering keeps the speed independent of how much the trace term has
		// bent the vector.
		DirectionVector.Normalize();
		if (TraceParameter > 0)
		{
			if (gameObject.name == "Bullet_Trace(Clone)")
			{
				// The random 5..9 second limit was drawn once at spawn, so homing stops for good
				// once it has passed.
				if (UnityEngine.Time.time > StopTraceTime)
				{
					CurrentTraceParameter = 0f;
				}
			}
		}
		if (gameObject.name == "Bullet_Trace(Clone)")
		{
			GameObject playerObject = GameObject.Find("Player");
			// Steering adds the trace parameter per axis toward the player; with the parameter at
			// 0 the bullet flies straight.
			if (!(transform.position.x >= playerObject.transform.position.x))
			{
				DirectionVector.x = DirectionVector.x + CurrentTraceParameter;
			}
			else
			{
				DirectionVector.x = DirectionVector.x - CurrentTraceParameter;
			}
			if (!(transform.position.y >= playerObject.transform.position.y))
			{
				DirectionVector.y = DirectionVector.y + CurrentTraceParameter;
			}
			else
			{
				DirectionVector.y = DirectionVector.y - CurrentTraceParameter;
			}
		}
		transform.Translate(DirectionVector * num2);
		if (transform.position.y < Y_Min_Bullet || transform.position.y > Y_Max_Bullet || transform.position.x > X_Max_Bullet || transform.position.x < X_Min_Bullet)
		{
			// When the bullet is a child, the whole parent is destroyed so the composite object
			// goes together.
			if ((bool)transform.parent)
			{
				if ((bool)transform.parent.gameObject)
				{
					if (transform.parent.gameObject.name == "Bullet_Normal(Clone)")
					{
						// Only "Bullet_Normal(Clone)" objects decrement the shared count, matching
						// how they are counted when spawned.
						Globle.CurrentBulletCount--;
					}
					UnityEngine.Object.Destroy(transform.parent.gameObject);
				}
			}
			else
			{
				if (gameObject.name == "Bullet_Normal(Clone)")
				{
					Globle.CurrentBulletCount--;
				}
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public void RandomPosition()
	{
		int num = default(int);
		float num2 = default(float);
		// Picks an edge: 0 top, 1 right, 2 bottom, 3 left; the position is then nudged up to 1
		// unit inward from that edge.
		num = UnityEngine.Random.Range(0, 4);
		num2 = UnityEngine.Random.value;
		int num3 = num;
		if (num3 == 0)
		{
			x = UnityEngine.Random.Range(X_Min_Bullet, X_Max_Bullet);
			y = Y_Max_Bullet;
			y -= num2;
		}
		else if (num3 == 1)
		{
			y = UnityEngine.Random.Range(Y_Min_Bullet, Y_Max_Bullet);
			x = X_Max_Bullet;
			x -= num2;
		}
		else if (num3 == 2)
		{
			x = UnityEngine.Random.Range(X_Min_Bullet, X_Max_Bullet);
			y = Y_Min_Bullet;
			y += num2;
		}
		else if (num3 == 3)
		{
			y = UnityEngine.Random.Range(Y_Min_Bullet, Y_Max_Bullet);
			x = X_Min_Bullet;
			x += num2;
		}
		else
		{
			return;
		}
		// z grows by 0.0001 each call so overlapping bullets don't fight over draw depth.
		z += 0.0001f;
		float num4 = x;
		Vector3 vector = transform.position;
		float num5 = vector.x = num4;
		Vector3 vector2 = transform.position = vector;
		num5 = y;
		vector = transform.position;
		float num6 = vector.y = num5;
		Vector3 vector3 = transform.position = vector;
	}

	public void Main()
	{
	}
}
