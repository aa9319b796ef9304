/*
 * Runs a timed pickup cycle without checking the scene name. Once ChangeItemTypeTime and a
 * ten-second gap since the last roll have both passed, Update spawns a defense, life or
 * invincibility pickup at a random point in the player area. After five seconds it clears those
 * three tags, each with one shadow clone. Spawns also depend on Level_03 PlayerPrefs flags and on
 * static Player state, and CreateKey skips the key once Key_03 is 1.
 */
using UnityEngine;

[System.Serializable]
public class ItemEmiiter_03 : MonoBehaviour
{
	//
	public GameObject Item_Player_Defense;
	public GameObject Item_Player_Invincibility;
	public GameObject Item_Player_Life;

	//鑰匙
	public GameObject Item_Key;

	//
	private GameObject Item;

	//
	private float nextAdd = 0.0f;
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
	private float PauseTime;
	private float ResumeTime;
	// Use this for initialization
	public void Start()
	{
		// 產生初始時間(更改道具使用)
		RandomTime();
	}


	// Update is called once per frame
	public void Update()
	{
		// The ten-second gap often decides: after a roll at 20, the next random time falls between
		// 25 and 30, but nothing spawns until Time.time passes 30.
		if (Time.time > ChangeItemTypeTime && Time.time > CrateItem + 10 + ResumeTime)//10
		{
			float Rand_Cube_UD = 0;
			float Rand_Cube_LR = 0;
			//
			Rand_Cube_UD = Random.Range(X_Min_Player + 1, X_Max_Player - 1);
			Rand_Cube_LR = Random.Range(Y_Min_Player + 1, Y_Max_Player - 1);
			
			float temp = 0;
			temp = Random.value;
			GameObject temp02 = null;
			//
			Debug.Log(temp);
			
//
			if (temp <= 0.33f)
			{
				// Defense is skipped while Player.Item_Metal or Player.Get_ItemInvincibilityTime
				// is true.
				if (Item_Player_Defense && Player.Item_Metal == false && Player.Get_ItemInvincibilityTime == false)
				{
					if (PlayerPrefs.GetInt("Item_03_Level_03") == 1)
					{
						temp02 = (GameObject)Instantiate(Item_Player_Defense, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
					}
				}

			}
			//
			else if (temp <= 0.66f)
			{
				if (Item_Player_Life)
				{
					if (Player.Lives < 5 && PlayerPrefs.GetInt("Item_01_Level_03") == 1)
					{
						temp02 = (GameObject)Instantiate(Item_Player_Life, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
					}
					else
					{
						// This message also appears when the flag is 1 but Lives is already 5 or
						// more.
						Debug.Log("PlayerPrefs.GetInt(Item_01_Level_03)==0 ");
					}
				}
				else
				{
					Debug.Log("Item_Player_Life ==null");
				}
			}
			else if (Item_Player_Invincibility)
			{
				if (Player.Get_ItemInvincibilityTime == false && Player.Item_Metal == false)
				{
					if (PlayerPrefs.GetInt("Item_02_Level_03") == 1)
					{
						temp02 = (GameObject)Instantiate(Item_Player_Invincibility, new Vector3(Rand_Cube_UD, Rand_Cube_LR, 0.1f), Quaternion.Euler(0, 0, 0));
					}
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
			Item = GameObject.FindWithTag("Player_Defense");
			if (Item)
			{
				Destroy(Item);
				DestroyShadow();
			}
			//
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
		GameObject Item_Shadow = null;

		Item_Shadow = GameObject.Find("Shadow(Clone)");
		if (Item_Shadow)
		{
			Destroy(Item_Shadow);
		}
	}
	//
	public void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "Player")
		{
			Destroy(this.gameObject);
		}
	}
	
	public void RandomTime()
	{
		// With AddItemRate at 5, the next time lands 5 to 10 seconds from now.
		ChangeItemTypeTime = Random.Range(0f, 5f) + Time.time + AddItemRate;
	}

	//鑰匙
	public void CreateKey()
	{
		if (PlayerPrefs.GetInt("Key_03") == 1)
		{
			return;//如果已經獲得鑰匙就短路
		}
		// The key appears inside the player's area, like the power-ups.
		Instantiate(Item_Key, new Vector3(Random.Range(X_Min_Player + 1, X_Max_Player - 1), Random.Range(Y_Min_Player + 1, Y_Max_Player - 1), 0.1f), Quaternion.Euler(0, 0, 0));
	}
}
