/*
 * Drives the lose screen: once Player.Lives reaches zero, it shows a rank title chosen from
 * Player.surviveTime and a continue prompt, coloured by scene name. A touch that begins and then
 * ends, or the space key, moves the game along a fixed chain. Each Lose_* scene leads to its
 * matching high-score scene, and each LocalHighScore_* scene leads to its matching menu. Start
 * caches the device string, screen size and scene name that OnGUI reads.
 */
using UnityEngine;

[System.Serializable]
public class Lose : MonoBehaviour {
	private int buttonWidth = 200;
	private int buttonHeight = 50;


	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	/// <summary>
	/// TouchOn records that a finger went down, and NextStage is set once every finger is lifted
	/// after that. Navigation therefore happens on release, not on press, and neither flag is ever
	/// reset.
	/// </summary>
	private bool TouchOn;
	private bool NextStage;
	private int SWidth;
	private int SHeight;
	private string iphoneVersion;
	private string LevelName;
	void Start () {
		Globle temp = (Globle)GetComponent(typeof(Globle));
		iphoneVersion = Globle.iphoneVersion;
		SWidth = Screen.width;
		SHeight = Screen.height;
		LevelName = Application.loadedLevelName;
	}

	void OnGUI(){
		if(Input.touchCount > 0 && !TouchOn){
			TouchOn = true;
		}
		if(Input.touchCount == 0 && TouchOn){
			NextStage = true;
		}
		Player temp = (Player)GetComponent(typeof(Player));
		// The labels are drawn only while Lives is zero; the navigation check below runs
		// regardless.
		if(Player.Lives == 0){
			GUIStyle CustomStyle = new GUIStyle();
			GUIStyle CustomStyle_2 = new GUIStyle();
			GUIStyle CustomStyle_3 = new GUIStyle();
			GUIStyle CustomStyle_4 = new GUIStyle();
			
			if(iphoneVersion == "iphone3"){
		 		CustomStyle.font = myFont_large;
				CustomStyle_2.font = myFont_normal;
			}
			if(iphoneVersion == "iphone4"){
				CustomStyle.font = myFont_large_ip4;
				CustomStyle_2.font = myFont_normal_ip4;
			}
			if(iphoneVersion == "ipad"){
				CustomStyle.font = myFont_large_ip4;
				CustomStyle_2.font = myFont_normal_ip4;
			}	
			if(CustomStyle_2 == null || CustomStyle == null){
		 		CustomStyle.font = myFont_large_ip4;
			 	CustomStyle.normal.textColor = Color.white;
				CustomStyle_2.font = myFont_normal_ip4;
			 	CustomStyle_2.normal.textColor = Color.white;
			}
			// Title colour is blue in Lose_01 and Lose_04, black in Lose_02 and white elsewhere;
			// the prompt is black only in Lose_02.
			if (Application.loadedLevelName == "Lose_01" || Application.loadedLevelName == "Lose_04"){
				CustomStyle.normal.textColor = Color.blue;
			}else if (Application.loadedLevelName == "Lose_02") {
				CustomStyle.normal.textColor = Color.black;
			}else {
				CustomStyle.normal.textColor = Color.white;
			}
			CustomStyle_2.normal.textColor = Color.white;
			if (LevelName == "Lose_02") {
				CustomStyle_2.normal.textColor = Color.black;
			}
			GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.5f, 0.7f * SWidth, 0.5f * SHeight), title(Player.surviveTime), CustomStyle);
				// Lose_05 shows the prompt capitalised; every other scene uses lower case.
				if(LevelName != "Lose_05"){
					GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.9f, 0.7f * SWidth, 0.3f * SHeight), "tap to continue", CustomStyle_2);
				}else{
					GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.9f, 0.7f * SWidth, 0.3f * SHeight), "Tap to continue", CustomStyle_2);
				}
		}
		// Scene names are matched exactly; a scene not in this list loads nothing.
		if(NextStage || Input.GetKeyDown("space")){
			if(Application.loadedLevelName == "Lose_Classical") Application.LoadLevel("HighScore_Classical");
			if(Application.loadedLevelName == "Lose_01") Application.LoadLevel("LocalHighScore_01");
			if(Application.loadedLevelName == "Lose_02") Application.LoadLevel("LocalHighScore_02");
			if(Application.loadedLevelName == "Lose_03") Application.LoadLevel("LocalHighScore_03");
			if(Application.loadedLevelName == "Lose_04") Application.LoadLevel("LocalHighScore_04");
			if(Application.loadedLevelName == "Lose_05") Application.LoadLevel("LocalHighScore_05");
			if(Application.loadedLevelName == "Lose_06") Application.LoadLevel("LocalHighScore_06");
			if(Application.loadedLevelName == "LocalHighScore_01") Application.LoadLevel("MainMenu_01");
			if(Application.loadedLevelName == "LocalHighScore_02") Application.LoadLevel("MainMenu_02");
			if(Application.loadedLevelName == "LocalHighScore_03") Application.LoadLevel("MainMenu_03");
			if(Application.loadedLevelName == "LocalHighScore_04") Application.LoadLevel("MainMenu_04");
			if(Application.loadedLevelName == "LocalHighScore_05") Application.LoadLevel("MainMenu_05");
			if(Application.loadedLevelName == "LocalHighScore_06") Application.LoadLevel("MainMenu_06");
		}
	}

	/// <summary>
	/// Maps survival seconds to a title through half-open bands: 12.3 falls in [10, 15) and gives
	/// Killing Spree, and exactly 45 gives Holy Shit. The final return is reached only for NaN,
	/// because every comparison with NaN is false.
	/// </summary>
	public string title(float survive){
			if(survive < 0.5)     return "WTF!";
			if(survive >= 0.5 && survive < 1)     return "What?";
			if(survive >= 1 && survive < 5)       return "Noob";
			if(survive >= 5 && survive < 10)       return "Beginer";
			if(survive >= 10 && survive < 15)       return "Killing Spree";
			if(survive >= 15 && survive < 20)       return "Dominating";
			if(survive >= 20 && survive < 25)       return "Mega-Kill";
			if(survive >= 25 && survive < 30)       return "Unstoppable";
			if(survive >= 30 && survive < 35)       return "Wicked Sick";
			if(survive >= 35 && survive < 40)       return "Monster Kill";
			if(survive >= 40 && survive < 45)       return "Godlike";
			if(survive >= 45)      return "Holy Shit";
			return "000";
	}
}
