/*
 * Runs a repeating fireball attack around the player. Update keeps a timer against FireTime. Two
 * seconds before each volley it plays a quake sound and shakes the camera once. When the interval
 * ends it starts CreateFireBall, which picks a side and may queue a second volley. InitFireBall
 * places and spawns the balls one at a time, and it re-arms the warning through the shared
 * SoundPlayed flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FireBallEmitter : MonoBehaviour
{
	public GameObject MainCamera;
	Shake MainCameraScript;
	public GameObject Player;
	public GameObject GO_FireBall_Normal;
	public GameObject GO_FireBall_Normal_02;
	
	public AudioClip Audio_Quake;
	public AudioClip Audio_Fire;
	
	/// <summary>
	/// Spawn bounds: Start sets them 2 units outside the normal bullet bounds, so balls appear off
	/// the play area and travel in.
	/// </summary>
	float X_Min_Bullet;
	float X_Max_Bullet;
	float Y_Min_Bullet;
	float Y_Max_Bullet;
	/// <summary>
	/// Player bounds: Level 1 volleys use them to spread balls across the play area rather than aim
	/// at the player.
	/// </summary>
	float X_Min_Player;
	float X_Max_Player;
	float Y_Min_Player;
	float Y_Max_Player;
	
	/// <summary>
	/// Seconds between volleys: 10 before the first volley, then 15 after.
	/// </summary>
	float FireRate;
	float Timer;
	float FireTime;
	
	public string FireBallType;
	public int CreateFireBallTimes;
	public float WaitSecondsCreate;
	/// <summary>
	/// Keeps the pre-volley warning to one play per volley; the last ball spawned by InitFireBall
	/// clears it.
	/// </summary>
	bool SoundPlayed;
	
	/// <summary>
	/// Counts volleys started, and raises the chance of a follow-up volley.
	/// </summary>
	int FireTimes;
	
	void Start()
	{
		FireRate = 10f;
		FireTime = Time.time;
		// Timer starts at Time.time and then gains deltaTime each frame, so it compares directly
		// with FireTime.
		Timer = Time.time;
		FireTimes = 0;
		FireBallType = string.Empty;
		
		SoundPlayed = false;
		
		X_Min_Bullet = Globle.g_X_Min_Bullet_Normal - 2;
		X_Max_Bullet = Globle.g_X_Max_Bullet_Normal + 2;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal - 2;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal + 2;
		X_Min_Player = Globle.g_X_Min_Player_Normal;
		X_Max_Player = Globle.g_X_Max_Player_Normal;
		Y_Min_Player = Globle.g_Y_Min_Player_Normal;
		Y_Max_Player = Globle.g_Y_Max_Player_Normal;
		
		if(MainCamera)
			MainCameraScript = (Shake)MainCamera.GetComponent("Shake");
		else
			print("MainCameraScriptis null");
	}
	
	void Update()
	{
		// With FireTime 0 and FireRate 10, the warning starts after Timer passes 8 and the volley
		// fires after 10.
		Timer += Time.deltaTime;
		
		if(Timer <= FireTime + FireRate - 2)
		{
		}
		else
		{
			if(SoundPlayed == false)
			{
				SoundPlayed = true;
				
				if(Globle_Menu.SoundOn)
				{
					audio.clip = Audio_Quake;
					audio.Play();
				}
				
				if(MainCameraScript)
					MainCameraScript.StartCoroutine_Auto(MainCameraScript.ShakeCamera());
				else
					print("MainCameraScript is null");
			}
		}
			
		if(Timer <= FireTime + FireRate)
		{
		}
		else
		{
			// Every interval after the first is 15 seconds, counted from this volley.
			FireRate = 15;
			FireTime = Time.time;
			
			if(Globle_Menu.SoundOn)
			{
				audio.clip = Audio_Fire;
				audio.Play();
			}
			
			StartCoroutine_Auto(CreateFireBall());
		}
	}
	
	IEnumerator CreateFireBall()
	{
		FireTimes += 1;
		
		// Range(int, int) excludes the max, so this gives 0 to 3, one case per side.
		int RandomType = UnityEngine.Random.Range(0, 4);
		switch(RandomType)
		{
		case 0:
			FireBallType = "Left";
			break;
		case 1:
			FireBallType = "Down";
			break;
		case 2:
			FireBallType = "Right";
			break;
		case 3:
			FireBallType = "Up";
			break;
		}
		
		// Level 0 balls enter from the chosen side in line with the player.
		StartCoroutine_Auto(InitFireBall(FireBallType, 0));
		
		if(FireTimes >= 2)
		{
			int RandomFireBall = 0;
			
			if(FireTimes == 2)
				RandomFireBall = UnityEngine.Random.Range(0, 10);
			if(FireTimes == 3)
				RandomFireBall = UnityEngine.Random.Range(0, 5);
			if(FireTimes == 4)
				RandomFireBall = UnityEngine.Random.Range(0, 4);
			if(FireTimes >= 7)
				RandomFireBall = 0;
			if(FireTimes >= 5 && FireTimes < 10)
				RandomFireBall = UnityEngine.Random.Range(0, 2);
				
			if(RandomFireBall == 0)
			{
				yield return new WaitForSeconds(2);
				
				if(MainCameraScript)
					MainCameraScript.StartCoroutine_Auto(MainCameraScript.ShakeCamera());
				else
					print("MainCameraScript is null");
				
				// Resetting FireTime here makes the next regular 15-second interval count from the
				// second volley.
				FireTime = Time.time;
			
				if(Globle_Menu.SoundOn)
				{
					audio.clip = Audio_Fire;
					audio.Play();
				}
				
				int RandomType_02 = UnityEngine.Random.Range(0, 4);
				switch(RandomType_02)
				{
				case 0:
					FireBallType = "Left";
					break;
				case 1:
					FireBallType = "Down";
					break;
				case 2:
					FireBallType = "Right";
					break;
				case 3:
					FireBallType = "Up";
					break;
				}
				
				// The second volley picks its side independently, so it can match the first
				// volley's side.
				StartCoroutine_Auto(InitFireBall(FireBallType, 1));
			}
		}
	}
	
	IEnumerator InitFireBall(string Type, int Level)
	{
		float x = 0;
		float y = 0;
		float z = 0;
		// Jitter of up to 2 units either way, applied across the travel axis for Level 0 only.
		float OffSet = UnityEngine.Random.Range(-2f, 2f);
				
		if(Level == 0)
		{
			switch(Type)
			{
			case "Left":
				
				// "Left" means the ball starts at the left spawn edge; FireBall_Normal then moves
				// it rightward.
				x = X_Min_Bullet;
				y = Player.transform.position.y + OffSet;
				break;
			case "Down":
				
				x = Player.transform.position.x + OffSet;
				y = Y_Min_Bullet;
				break;
			case "Right":
				
				x = X_Max_Bullet;
				y = Player.transform.position.y + OffSet;
				break;
			case "Up":
				
				x = Player.transform.position.x + OffSet;
				y = Y_Max_Bullet;
				break;
			}
		}
		
		if(Level == 1)
		{
			// Keeps Level 1 positions 2 units inside the player bounds on each side.
			OffSet = 2;
			switch(Type)
			{
			case "Left":
				
				x = X_Min_Bullet;
				y = UnityEngine.Random.Range(Y_Min_Player + OffSet, Y_Max_Player - OffSet);
				break;
			case "Down":
				
				x = UnityEngine.Random.Range(X_Min_Player + OffSet, X_Max_Player - OffSet);
				y = Y_Min_Bullet;
				break;
			case "Right":
				
				x = X_Max_Bullet;
				y = UnityEngine.Random.Range(Y_Min_Player + OffSet, Y_Max_Player - OffSet);
				break;
			case "Up":
				
				x = UnityEngine.Random.Range(X_Min_Player + OffSet, X_Max_Player - OffSet);
				y = Y_Max_Bullet;
				break;
			}
		}
		
		GameObject crate = null;
		
		// Spawns one ball every WaitSecondsCreate seconds, all from the same point. With
		// CreateFireBallTimes at 0, no ball spawns and SoundPlayed is not cleared.
		for(int i = 0; i < CreateFireBallTimes; i++)
		{
			yield return new WaitForSeconds(WaitSecondsCreate);
			
			FireBall_Normal FireBallScript = null;
			if(Level == 0)
			{
				crate = (GameObject)Instantiate(GO_FireBall_Normal, new Vector3(x, y, z), transform.rotation);
				FireBallScript = (FireBall_Normal)crate.GetComponent("FireBall_Normal");
				FireBallScript.FireBallType = Type;
			}
			
			if(Level == 1)
			{
				crate = (GameObject)Instantiate(GO_FireBall_Normal_02, new Vector3(x, y, z), transform.rotation);
				FireBallScript = (FireBall_Normal)crate.GetComponent("FireBall_Normal");
				FireBallScript.FireBallType = Type;
			}
			
			// Each ball gets a depth 0.01 greater than the one before it.
			z += 0.01f;
			
			if(i >= CreateFireBallTimes - 1)
				SoundPlayed = false;
				
			// Integer division: with 5 balls, i == 2, so the fire sound plays again at the third
			// ball.
			if(i == CreateFireBallTimes/2)
			{
				if(Globle_Menu.SoundOn)
				{
					audio.clip = Audio_Fire;
					audio.Play();
				}
			}
		}
	}
	
	void RandomTime()
	{
	
	}
}
