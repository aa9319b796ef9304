/*
 * Keeps a shadow object centred on the player and cycles its size through shrinking and growing
 * stages. DayNight compares StartDarkTime with ChangeTime plus a random ChangeRate: it moves from
 * the empty starting stage, or from "Enlarge", to "Reduce", and plays a wolf sound when sound is
 * on. While the stage is "Reduce", the shadow shrinks, and once its x scale reaches the minimum it
 * spawns a ball once. Each call to GetBall counts one pickup, and MaxBall pickups switch the stage
 * to "Enlarge".
 */
using UnityEngine;
using System.Collections;

public class NinjaShadow : MonoBehaviour
{
	public GameObject Item_Ball;
	public AudioClip Audio_Wolf;
	GameObject Player;
	string ShaderStage = "";
	
	/// <summary>
	/// Shrink speed in scale units per second; y changes at a third of it, and enlarging runs twice
	/// as fast.
	/// </summary>
	int ReduceRate = 20;
	int MinShadow_x = 130;
	int MinShadow_y = 40;
	
	int MiddleShadow_x = 250;
	int MiddleShadow_y = 75;
	
	int MaxShadow_x = 380;
	int MaxShadow_y = 120;
	
	bool Started;
	float StartDarkTime;
	
	float ChangeRate;
	float ChangeTime;
	
	/// <summary>
	/// The player bounds are copied from Globle when the object is constructed, so later changes to
	/// Globle do not reach these copies.
	/// </summary>
	float X_Min_Player = Globle.g_X_Min_Player;
	float X_Max_Player = Globle.g_X_Max_Player;
	float Y_Min_Player = Globle.g_Y_Min_Player;
	float Y_Max_Player = Globle.g_Y_Max_Player;

	public bool BallCreated;
	
	public int GetBallTimes;
	public int MaxBall;
	public int MinBall;
	
	
    // Use this for initialization
    void Start ()
	{
		Player = GameObject.FindWithTag("Player");
		
		// The starting size of 400 by 120 is above MaxShadow, so "Enlarge" cannot grow it until it
		// has shrunk below those values.
		Vector3 scale = transform.localScale;
		scale.x = 400;
		transform.localScale = scale;
		
		scale = transform.localScale;
		scale.y = 120;
		transform.localScale = scale;
		
		ShaderStage = "";
		
		StartDarkTime = Time.time;
		BallCreated = false;
		
		ChangeRate = Random.Range(5f, 15f);
		ChangeTime = Time.time;
		
		GetBallTimes = 0;
		MaxBall = 1;
		MinBall = 0;
    }
	
    // Update is called once per frame
    void Update ()
	{
		Vector3 position = transform.position;
		position.x = Player.transform.position.x;
		transform.position = position;
		
		position = transform.position;
		position.y = Player.transform.position.y;
		transform.position = position;
		
		// This starts at Time.time and adds deltaTime, so it follows the game clock that DayNight
		// compares against.
		StartDarkTime += Time.deltaTime;
		
		DayNight();
		
		if(ShaderStage == "Reduce")
		{
			if(transform.localScale.x > MinShadow_x)
			{
				Vector3 scale = transform.localScale;
				// The check happens before the step, so the scale can drop up to one frame's step
				// below MinShadow_x.
				scale.x = transform.localScale.x - ReduceRate * Time.deltaTime;
				transform.localScale = scale;
			}
			
			if(transform.localScale.y > MinShadow_y)
			{
				Vector3 scale = transform.localScale;
				scale.y = transform.localScale.y - ReduceRate * Time.deltaTime / 3;
				transform.localScale = scale;
			}
			
			// BallCreated keeps this from spawning a ball every frame; GetBall clears it again.
			if(transform.localScale.x <= MinShadow_x)
			{
				if(!BallCreated)
				{
					CreateBall();
				}
			}
		}
		
		if(ShaderStage == "Enlarge")
		{
			if(transform.localScale.x < MaxShadow_x)
			{
				Vector3 scale = transform.localScale;
				scale.x = transform.localScale.x + ReduceRate * Time.deltaTime * 2;
				transform.localScale = scale;
			}
			
			if(transform.localScale.y < MaxShadow_y)
			{
				Vector3 scale = transform.localScale;
				scale.y = transform.localScale.y + ReduceRate * Time.deltaTime / 3 * 2;
				transform.localScale = scale;
			}
		}
    }
	
	void OnGUI()
	{
		
	}
	
	/// <summary>
	/// Bumps a fully shrunk shadow; for example, x goes from 130 to 170. Each axis is checked
	/// against its own minimum.
	/// </summary>
	public void SmallEnlarge()
	{
		if(transform.localScale.x <= MinShadow_x)
		{
			Vector3 scale = transform.localScale;
			scale.x = transform.localScale.x + 40;
			transform.localScale = scale;
		}
		
		if(transform.localScale.y <= MinShadow_y)
		{
			Vector3 scale = transform.localScale;
			scale.y = transform.localScale.y + 13;
			transform.localScale = scale;
		}
	}
	
	public void BigEnlarge()
	{
		// Grows the shadow by 100 in x and 33 in y, but only while it is at or below the middle
		// size.
		if(transform.localScale.x <= MiddleShadow_x)
		{
			Vector3 scale = transform.localScale;
			scale.x = transform.localScale.x + 100;
			transform.localScale = scale;
		}
		
		if(transform.localScale.y <= MiddleShadow_y)
		{
			Vector3 scale = transform.localScale;
			scale.y = transform.localScale.y + 33;
			transform.localScale = scale;
		}
	}
	
	public void DayNight()
	{
		// When the timer expires in the "Reduce" stage, nothing happens; only GetBall ends that
		// stage.
		if(StartDarkTime > ChangeTime + ChangeRate)
		{
			ChangeTime = Time.time;
			
			if(ShaderStage == "")
			{
				ShaderStage = "Reduce";
				ChangeRate = Random.Range (20f, 30f);
				
				if(Globle_Menu.SoundOn == true)
				{
					audio.clip = Audio_Wolf;
	  				audio.Play ();
				}
			}
			else if(ShaderStage == "Enlarge")
			{
				ShaderStage = "Reduce";
				ChangeRate = Random.Range (15f, 20f);
				
				if(Globle_Menu.SoundOn == true)
				{
					audio.clip = Audio_Wolf;
	  				audio.Play ();
				}
			}
		}
	}
	
	
	public IEnumerator GetBall()
	{
		// The count resets and the stage changes to "Enlarge" at MaxBall pickups; otherwise
		// another ball appears 3 seconds later.
		GetBallTimes++;
		
		if(GetBallTimes >= MaxBall)
		{
			BallCreated = false;
			GetBallTimes = 0;
			ShaderStage = "Enlarge";
			
			ChangeTime = Time.time;
			ChangeRate = Random.Range(15f, 20f);
		}
		else
		{
			yield return new WaitForSeconds(3);
			CreateBall();
		}
	}
	
	public void CreateBall()
	{
		// Later checks override earlier ones: a surviveTime of 61 gives 2 and 121 gives 3, while
		// 60 or less leaves the previous value.
		if(Globle.surviveTime > 20)
			MaxBall = 1;
		if(Globle.surviveTime > 30)
			MaxBall = 1;
		if(Globle.surviveTime > 60)
			MaxBall = 2;
		if(Globle.surviveTime > 120)
			MaxBall = 3;
		
		BallCreated = true;
		
		float x = 0;
		float y = 0;
		
		// Picks a random spot inside the player bounds, inset by 2 on each side.
		x = Random.Range (X_Min_Player + 2, X_Max_Player - 2);
		y = Random.Range (Y_Min_Player + 2, Y_Max_Player - 2);
		
		GameObject clone = null;
		
		if(Item_Ball)
		{
			Vector3 new_position = new Vector3(x, y, 0.1f);
			
			// A spot within 3 units of the player moves 3 down and left, and wraps by the range
			// width if it passes the minimum; with bounds -10 to 10, an x of -11.5 becomes 8.5.
			if (Vector3.Distance(new_position, Player.transform.position) < 3)
			{
				new_position.x -= 3;
				new_position.y -= 3;
				
				if(new_position.x < Globle.g_X_Min_Player)
					new_position.x = Globle.g_X_Max_Player - Globle.g_X_Min_Player + new_position.x;
	
				if(new_position.y < Globle.g_Y_Min_Player)
					new_position.y = Globle.g_Y_Max_Player - Globle.g_Y_Min_Player + new_position.y;
			}
			
			clone = (GameObject)Instantiate(Item_Ball, new_position, Quaternion.Euler(0, 0, 0));
		}
	}
}
