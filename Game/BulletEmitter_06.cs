/*
 * Runs a cake-spawning wave and its follow-up special rounds, sharing a live cake count with other
 * scripts through Globle.CurrentCakeCount. Start sends timed waves of ordinary cakes and then sets
 * FinishCreate, which switches Update from waiting to working. From then on, Update keeps the
 * ordinary cake count topped up to MaxBulletCount and, at random intervals, fires a burst of one
 * special kind. It then switches back to ordinary cakes and publishes the current kind to
 * Globle.bulletType. All spawning goes through CreateBullet, whose Type argument picks the prefab
 * by its tens digit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BulletEmitter_06 : MonoBehaviour
{
	public GameObject Cake_01;

	public GameObject Cake_02;

	public GameObject Cake_03;

	public GameObject Cake_04;

	public GameObject Cake_05;

	public int CreateBulletTimes;

	public float WaitSecondsCreate;

	public float CreateAreaParameter;

	public float AddBulletRate;

	private float nextAdd;

	public float Duration;

	private float X_Min_Bullet;

	private float X_Max_Bullet;

	private float Y_Min_Bullet;

	private float Y_Max_Bullet;

	private float X_Min_Player;

	private float X_Max_Player;

	private float Y_Min_Player;

	private float Y_Max_Player;

	public int MaxBulletCount;

	private int CurrentBulletCount;

	private float ChangeBulletTypeTime;

	private bool FinishCreate;

	private string bulletType;

	public BulletEmitter_06()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet;
		X_Max_Bullet = Globle.g_X_Max_Bullet;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet;
		X_Min_Player = Globle.g_X_Min_Player;
		X_Max_Player = Globle.g_X_Max_Player;
		Y_Min_Player = Globle.g_Y_Min_Player;
		Y_Max_Player = Globle.g_Y_Max_Player;
		bulletType = "cake01";
	}

	/// <summary>
	/// Zeroes the shared count before the first wave, then runs CreateBulletTimes waves, each after
	/// a WaitSecondsCreate delay. RandomTime at the end gives Update a fresh deadline once
	/// refilling starts.
	/// </summary>
	public IEnumerator Start()
	{
		RandomTime();
		Globle.CurrentCakeCount = 0;
		int i = 0;
		while (i < CreateBulletTimes)
		{
			yield return new WaitForSeconds(WaitSecondsCreate);
			InitBullet();
			i++;
		}
		FinishCreate = true;
		RandomTime();
	}

	/// <summary>
	/// Integer division halves the cap, so MaxBulletCount 7 gives 3 ordinary cakes per wave.
	/// </summary>
	public void InitBullet()
	{
		for (int i = 0; i < MaxBulletCount / 2; i++)
		{
			CreateBullet(0);
		}
	}

	/// <summary>
	/// Refills at most one ordinary cake per frame while the shared count is below the cap.
	/// </summary>
	public void Update()
	{
		CurrentBulletCount = Globle.CurrentCakeCount;
		if (CurrentBulletCount < MaxBulletCount && FinishCreate)
		{
			CreateBullet(0);
		}
		// While the kind is ordinary and the time is up, spawns MaxBulletCount/2 cakes of one
		// random special kind. CreateBullet sets bulletType, so the else branch later resets it to
		// ordinary at the next deadline. Before FinishCreate, the else branch only keeps pushing
		// the deadline forward.
		if (bulletType == "cake01" && FinishCreate)
		{
			if (Time.time > ChangeBulletTypeTime)
			{
				int type = UnityEngine.Random.Range(10, 100);
				for (int i = 0; i < MaxBulletCount / 2; i++)
				{
					CreateBullet(type);
				}
				RandomTime();
				Globle.bulletType = bulletType;
			}
		}
		else if (Time.time > ChangeBulletTypeTime)
		{
			bulletType = "cake01";
			Globle.bulletType = bulletType;
			RandomTime();
		}
		// Raises the cap by one every AddBulletRate seconds after the waves end, stopping at 20.
		if (Time.time > nextAdd && FinishCreate && MaxBulletCount < 20)
		{
			nextAdd = Time.time + AddBulletRate;
			MaxBulletCount++;
		}
	}

	/// <summary>
	/// The kind is Type / 10; for example, 47 gives kind 4, a Cake_02, and sets bulletType to
	/// "cake02". Only Type 0 is counted in the shared total, so special cakes never hold back the
	/// refill. Kinds above 10 return without spawning.
	/// </summary>
	public void CreateBullet(int Type)
	{
		float x = 10f;
		float y = 10f;
		float z = 0;
		GameObject cake = null;
		int kind = Type / 10;
		if (kind == 0)
		{
			// Cakes are created at (10, 10); the prefab's own script is expected to reposition
			// them. A normal cake leaves the current kind as it is, so a refill does not end a
			// special kind early.
			cake = (GameObject)Instantiate(Cake_01, new Vector3(x, y, z), transform.rotation);
		}
		else if (kind == 1)
		{
			cake = (GameObject)Instantiate(Cake_02, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake02";
		}
		else if (kind == 2)
		{
			cake = (GameObject)Instantiate(Cake_03, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake03";
		}
		else if (kind == 3)
		{
			cake = (GameObject)Instantiate(Cake_03, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake03";
		}
		else if (kind == 4)
		{
			cake = (GameObject)Instantiate(Cake_02, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake02";
		}
		else if (kind == 5)
		{
			cake = (GameObject)Instantiate(Cake_04, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake04";
		}
		else if (kind == 6)
		{
			cake = (GameObject)Instantiate(Cake_04, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake04";
		}
		else if (kind == 7)
		{
			cake = (GameObject)Instantiate(Cake_04, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake04";
		}
		else if (kind == 8)
		{
			cake = (GameObject)Instantiate(Cake_05, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake05";
		}
		else if (kind == 9)
		{
			cake = (GameObject)Instantiate(Cake_05, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake05";
		}
		else
		{
			if (kind != 10)
			{
				return;
			}
			cake = (GameObject)Instantiate(Cake_05, new Vector3(x, y, z), transform.rotation);
			bulletType = "cake05";
		}
		if (Type == 0)
		{
			CurrentBulletCount++;
			Globle.CurrentCakeCount++;
		}
	}

	/// <summary>
	/// Schedules the next kind change 2 to Duration seconds ahead; for example, Duration 8 at time
	/// 30 gives a deadline between 32 and 38.
	/// </summary>
	public void RandomTime()
	{
		ChangeBulletTypeTime = UnityEngine.Random.Range(2f, Duration) + Time.time;
	}
}
