/*
 * Saves and shows a per-game best score on six local high-score scenes. On Start, the loaded scene
 * name picks a PlayerPrefs key and a static score from Globle, and the score is written only when
 * it beats the stored one. OnGUI draws a heading and that key's stored value on every GUI pass. A
 * touch or a space press sends the player to the main menu whose number matches the scene.
 */
using UnityEngine;

[System.Serializable]
public class HighScore : MonoBehaviour
{
	//
	public Font myFont_large;//這個是個元件，可以拉寫在檢視窗裡頭。將myFont建在GUI的Font欄位裡
	public Font myFont_normal;//這個是個元件，可以拉寫在檢視窗裡頭。將myFont建在GUI的Font欄位裡
	//
	// Use this for initialization
	public void Start()
	{
		// Each scene name selects its own key and Globle score, so a scene outside these six saves
		// nothing.
		if (Application.loadedLevelName == "LocalHighScore_01")
		{
			// GetInt returns 0 for a key never saved, so the first positive score is stored, and
			// after that the value only rises: a stored 120 with Globle.Score_Mogu at 150 becomes
			// 150, while 90 leaves 120.
			if (PlayerPrefs.GetInt("Score_Mogu") < Globle.Score_Mogu)
			{
				PlayerPrefs.SetInt("Score_Mogu", Globle.Score_Mogu);
			}
		}
		if (Application.loadedLevelName == "LocalHighScore_02")
		{
			if (PlayerPrefs.GetInt("Score_Plane") < Globle.Score_Plane)
			{
				PlayerPrefs.SetInt("Score_Plane", Globle.Score_Plane);
			}
		}
		if (Application.loadedLevelName == "LocalHighScore_03")
		{
			if (PlayerPrefs.GetInt("Score_Zombie") < Globle.Score_Zombie)
			{
				PlayerPrefs.SetInt("Score_Zombie", Globle.Score_Zombie);
			}
		}
		if (Application.loadedLevelName == "LocalHighScore_04")
		{
			if (PlayerPrefs.GetInt("Score_Fish") < Globle.Score_Fish)
			{
				PlayerPrefs.SetInt("Score_Fish", Globle.Score_Fish);
			}
		}
		if (Application.loadedLevelName == "LocalHighScore_05")
		{
			if (PlayerPrefs.GetInt("Score_Ninja") < Globle.Score_Ninja)
			{
				PlayerPrefs.SetInt("Score_Ninja", Globle.Score_Ninja);
			}
		}
		if (Application.loadedLevelName == "LocalHighScore_06")
		{
			if (PlayerPrefs.GetInt("Score_Princess") < Globle.Score_Princess)
			{
				PlayerPrefs.SetInt("Score_Princess", Globle.Score_Princess);
			}
		}
	}
//
	public void OnGUI()
	{
		// 宣告一個新的GUIStyle變數，用來決定元件的文字、顏色、字體等功能
		GUIStyle guiStyle = new GUIStyle();
		GUIStyle guiStyle2 = new GUIStyle();
		// 將myFont設定在我們宣告的guiStyle
		guiStyle.font = myFont_large;
		// 將guiStyle底下的normal(預設）文字顏色設為藍色
		guiStyle.normal.textColor = Color.blue;
//
		guiStyle2.font = myFont_normal;
		guiStyle2.normal.textColor = Color.blue;
		if (guiStyle != null && guiStyle2 != null)
		{
			// The heading sits at a fixed pixel offset from the screen centre, so on a 1024 by 768
			// screen its rect starts at (432, 344).
			if (Application.loadedLevelName == "LocalHighScore_01" ||
				Application.loadedLevelName == "LocalHighScore_02" ||
				Application.loadedLevelName == "LocalHighScore_03" ||
				Application.loadedLevelName == "LocalHighScore_04" ||
				Application.loadedLevelName == "LocalHighScore_05" ||
				Application.loadedLevelName == "LocalHighScore_06")
			{
				// 回顯資料(顯示顏色)
				GUI.Label(new Rect(Screen.width / 2 - 80, Screen.height / 2 - 40, 300, 200), "BestScore", guiStyle);
			}

			if (Application.loadedLevelName == "LocalHighScore_01")
			{
				// The best score is read back from PlayerPrefs on every OnGUI pass, after Start
				// has saved it; on 1024 by 768 this rect starts at (442, 414).
				GUI.Label(new Rect(Screen.width / 2 - 70, Screen.height / 2 + 30, 220, 200), "Score:	       " + PlayerPrefs.GetInt("Score_Mogu"), guiStyle2);
			}
			if (Application.loadedLevelName == "LocalHighScore_02")
			{
				GUI.Label(new Rect(Screen.width / 2 - 70, Screen.height / 2 + 30, 220, 200), "Score:	       " + PlayerPrefs.GetInt("Score_Plane"), guiStyle2);
			}
			if (Application.loadedLevelName == "LocalHighScore_03")
			{
				GUI.Label(new Rect(Screen.width / 2 - 70, Screen.height / 2 + 30, 220, 200), "Score:	       " + PlayerPrefs.GetInt("Score_Zombie"), guiStyle2);
			}
			if (Application.loadedLevelName == "LocalHighScore_04")
			{
				GUI.Label(new Rect(Screen.width / 2 - 70, Screen.height / 2 + 30, 220, 200), "Score:	       " + PlayerPrefs.GetInt("Score_Fish"), guiStyle2);
			}
			if (Application.loadedLevelName == "LocalHighScore_05")
			{
				GUI.Label(new Rect(Screen.width / 2 - 70, Screen.height / 2 + 30, 220, 200), "Score:	       " + PlayerPrefs.GetInt("Score_Ninja"), guiStyle2);
			}
			if (Application.loadedLevelName == "LocalHighScore_06")
			{
				GUI.Label(new Rect(Screen.width / 2 - 70, Screen.height / 2 + 30, 220, 200), "Score:	       " + PlayerPrefs.GetInt("Score_Princess"), guiStyle2);
			}
		}
//
		if (Input.touchCount > 0 || Input.GetKeyDown("space"))
		{
			if (Application.loadedLevelName == "LocalHighScore_01")
			{
				Application.LoadLevel("MainMenu_01");
			}
			if (Application.loadedLevelName == "LocalHighScore_02")
			{
				Application.LoadLevel("MainMenu_02");
			}
			if (Application.loadedLevelName == "LocalHighScore_03")
			{
				Application.LoadLevel("MainMenu_03");
			}
			if (Application.loadedLevelName == "LocalHighScore_04")
			{
				Application.LoadLevel("MainMenu_04");
			}
			if (Application.loadedLevelName == "LocalHighScore_05")
			{
				Application.LoadLevel("MainMenu_05");
			}
			if (Application.loadedLevelName == "LocalHighScore_06")
			{
				Application.LoadLevel("MainMenu_06");
			}
		}
	}
}
