/*
 * Spawns one timed pickup at a random point inside the player area, then clears leftover pickups a
 * few seconds later. Start maps the scene to a level id and sets the first spawn time through
 * RandomTime. Update checks two deadlines. Once ChangeItemTypeTime has passed and ten seconds have
 * gone since the last roll, a random value and per-level PlayerPrefs flags choose which prefab, if
 * any, to clone. Whenever five seconds have passed since that roll, pickups found by tag are
 * destroyed, each with one shadow clone. CreateKey places a key in the same area unless that
 * level's saved key flag is already 1.
 */
using UnityEngine;

[System.Serializable]
public class ItemEmiiter : MonoBehaviour
{
	//
	public GameObject Item_Player_HighSpeed;
	public GameObject Item_Player_Invincibility;
	public GameObject Item_Player_SlowSpeed;
	//
	public GameObject Item_Player_DestroyBullet;
	public GameObject Item_Key;
	//
	private GameObject Item;
	//
	private float nextAdd = 0.0f;
	/// <summary>
	/// Added to every wait from RandomTime, making each gap 10 to 15 seconds instead of 5 to 10.
	/// </summary>
	private int AddItemRate = 5;
	//
	public float ChangeItemTypeTime;//下次換道具時間以秒為單位
	//
	float X_Min_Player = Globle.g_X_Min_Player;
	float X_Max_Player = Globle.g_X_Max_Player;
	float Y_Min_Player = Globle.g_Y_Min_Player;
	float Y_Max_Player = Globle.g_Y_Max_Player;
	//
	private int CrateItem = 0;
	//
	private string LevelID = string.Empty;
	//
	private float PauseTime;
	/// <summary>
	/// Added into both the spawn and clear deadlines in Update, so a positive value delays both by
	/// that many seconds; at its default of 0 neither shifts.
	/// </summary>
	private float ResumeTime;
	//
	// Use this for initialization
	public void Start()
	{
		// 產生初始時間(更改道具使用)
		RandomTime();
		// Any other scene name leaves LevelID empty.
		switch (Application.loadedLevelName)
		{
			case "Level_01":
				LevelID = "01";
				break;
			//
			case "Level_02":
				LevelID = "02";
				break;
			//
			case "Level_03":
				LevelID = "03";
				break;
			//
			case "Level_04":
				LevelID = "04";
				break;
			//
			case "Level_05":
				LevelID = "05";
				break;
			//
		}
//
	}
//
	// Update is called once per frame
	public void Update()
	{
		// Both tests must pass. If Start set ChangeItemTypeTime to 12.3, a roll happens on the
		// first frame past 12.3 and CrateItem becomes 12, so clearing starts after 17. The next
		// roll then waits for both the new random time (22.3 to 27.3) and Time.time above 22.
		if (Time.time > ChangeItemTypeTime && Time.time > CrateItem + 10 + ResumeTime)//10
		{
			float Rand_Cube_UD = 0;
			float Rand_Cube_LR = 0;
			// Names aside, Rand_Cube_UD comes from the x bounds and Rand_Cube_LR from the y
			// bounds, each kept one unit inside the edges; the pickup sits at z 0.1.
			Rand_Cube_UD = Random.Range(X_Min_Player + 1, X_Max_Player - 1);
			Rand_Cube_LR = Random.Range(Y_Min_Player + 1, Y_Max_Player - 1);
			
			float temp = 0;
			temp = Random.value;
			GameObject temp02 = null;
//
			if (temp < 0.3f && Item_Player_HighSpeed)
			{
				if (Application.loadedLevelName == "Level_01" && PlayerPrefs.GetInt("Item_01_Level_01") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_HighSpeed, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				// Level_04 also needs Player.YangQiPing to be false.
				if (Application.loadedLevelName == "Level_04" && PlayerPrefs.GetInt("Item_03_Level_04") == 1 && Player.YangQiPing == false)
				{
					temp02 = (GameObject)Instantiate(Item_Player_HighSpeed, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_05" && PlayerPrefs.GetInt("Item_01_Level_05") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_HighSpeed, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				//
			}
			else if (temp <= 0.6f && Item_Player_SlowSpeed)
			{
				// On Level_01, slow speed also requires Player.Lives below 5.
				if (Application.loadedLevelName == "Level_01" && PlayerPrefs.GetInt("Item_03_Level_01") == 1 && Player.Lives < 5)
				{
					temp02 = (GameObject)Instantiate(Item_Player_SlowSpeed, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_02" && PlayerPrefs.GetInt("Item_03_Level_02") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_SlowSpeed, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_04" && PlayerPrefs.GetInt("Item_03_Level_04") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_SlowSpeed, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
//
			}
			//
			else if (temp >= 0.8f && Item_Player_DestroyBullet)
			{
				// These two checks accept any nonzero flag, where the other branches need exactly
				// 1.
				if (Application.loadedLevelName == "Level_02" && PlayerPrefs.GetInt("Item_02_Level_02") != 0)
				{
					temp02 = (GameObject)Instantiate(Item_Player_DestroyBullet, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_05" && PlayerPrefs.GetInt("Item_02_Level_05") != 0)
				{
					temp02 = (GameObject)Instantiate(Item_Player_DestroyBullet, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
			}
			else if (Item_Player_Invincibility)
			{
				if (Application.loadedLevelName == "Level_01" && PlayerPrefs.GetInt("Item_02_Level_01") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_Invincibility, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				// Level_02 gates invincibility on the same Item_03_Level_02 flag as its slow-speed
				// pickup.
				if (Application.loadedLevelName == "Level_02" && PlayerPrefs.GetInt("Item_03_Level_02") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_Invincibility, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_03" && PlayerPrefs.GetInt("Item_02_Level_03") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_Invincibility, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_04" && PlayerPrefs.GetInt("Item_02_Level_04") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_Invincibility, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
				if (Application.loadedLevelName == "Level_05" && PlayerPrefs.GetInt("Item_02_Level_05") == 1)
				{
					temp02 = (GameObject)Instantiate(Item_Player_Invincibility, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
				}
			}
			//
			CrateItem = (int)Time.time;
			// 產生下次道具時間點
			RandomTime();
		}
//
// 時間到(清除地圖中道具)
		if (Time.time > CrateItem + 5 + ResumeTime)
		{
			Item = GameObject.FindWithTag("Player_Invincibility");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
//
			Item = GameObject.FindWithTag("Player_HighSpeed");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
			Item = GameObject.FindWithTag("Player_SlowSpeed");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
//
			Item = GameObject.FindWithTag("Player_DestroyBullet");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
//
			Item = GameObject.FindWithTag("Bullet_Slow");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
			//
			Item = GameObject.FindWithTag("Player_Bonus");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
			Item = GameObject.FindWithTag("Player_Lives");
			if (Item)
			{
				Destroy(Item);

				DestroyShadow();
			}
		}
	}
	//
	public static void DestroyShadow()
	{
		// GameObject.Find returns an active object with this exact name, or null. Each call
		// therefore removes one shadow clone, whichever Find returns, not necessarily the one
		// beside the removed pickup.
		GameObject Item_Shadow = null;

		Item_Shadow = GameObject.Find("Shadow(Clone)");
		if (Item_Shadow)
		{
			Destroy(Item_Shadow);
		}
	}
//
	public static void DestroyShadow_Ball()
	{
		// Works like DestroyShadow but looks for the name Shadow_Ball(Clone).
		GameObject Item_Shadow = null;

		Item_Shadow = GameObject.Find("Shadow_Ball(Clone)");
		if (Item_Shadow)
		{
			Destroy(Item_Shadow);
		}
	}
	//
	public void OnTriggerEnter(Collider otherObject)
	{
		// Destroys the GameObject holding this emitter when a Player-tagged collider enters its
		// trigger, which ends its spawning and clearing.
		if (otherObject.tag == "Player")
		{
			Destroy(this.gameObject);
		}
	}
	
	public void RandomTime()
	{
		// Random.Range with floats includes both ends, so with AddItemRate at 5 the next time
		// lands 10 to 15 seconds from now.
		ChangeItemTypeTime = Random.Range(5f, 10f) + Time.time + AddItemRate;
	}

	
	//鑰匙
	public void CreateKey()
	{
		// Only Level_01, 02, 04 and 05 check a saved key flag; in any other scene a key is always
		// placed.
		if (Application.loadedLevelName == "Level_01")
		{
			if (PlayerPrefs.GetInt("Key_01") == 1)
			{
				return;//如果已經獲得鑰匙就短路
			}
		}
//
		if (Application.loadedLevelName == "Level_02")
		{
			if (PlayerPrefs.GetInt("Key_02") == 1)
			{
				return;//如果已經獲得鑰匙就短路
			}
		}
		if (Application.loadedLevelName == "Level_04")
		{
			if (PlayerPrefs.GetInt("Key_04") == 1)
			{
				return;//如果已經獲得鑰匙就短路
			}
		}
		if (Application.loadedLevelName == "Level_05")
		{
			if (PlayerPrefs.GetInt("Key_05") == 1)
			{
				return;//如果已經獲得鑰匙就短路
			}
		}
		// The key appears inside the player's area, like the power-ups.
		Instantiate(Item_Key, new Vector3(Random.Range(X_Min_Player + 1, X_Max_Player - 1), Random.Range(Y_Min_Player + 1, Y_Max_Player - 1), 0.1f), Quaternion.Euler(0, 0, 0));
	}
}
