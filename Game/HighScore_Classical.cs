/*
 * Shows the Classical mode's five best scores and waits for a touch or the space key to load
 * MainMenu_Classical asynchronously. The scores come from PlayerPrefs keys Score_Classical_01 to
 * _05 and print with two decimals. Start caches the screen size and resets timeScale and the blink
 * clock. OnGUI rebuilds its styles on every call, picks fonts from Globle.iphoneVersion, and
 * blinks the row whose index equals Globle.Position_Score. DisposeScore truncates a score to two
 * decimal places.
 */
using UnityEngine;

[System.Serializable]
public class HighScore_Classical : MonoBehaviour {
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	private int Position_Score = -1;
	/// <summary>
	/// Half-period of the blink in seconds: the highlighted row is hidden for this long, then shown
	/// for this long.
	/// </summary>
	public float BlingBlingRate;
	/// <summary>
	/// Start of the current blink cycle; OnGUI resets it once more than two BlingBlingRate periods
	/// have passed.
	/// </summary>
	private float BlingTime;
	/// <summary>
	/// Screen size captured once in Start; labels take their width and height from these but their
	/// position from the live Screen size.
	/// </summary>
	private int SWidth;
	private int SHeight;
	/// <summary>
	/// Set once the menu load has been started, so later touches do not request it again and the
	/// footer switches to LOADING...
	/// </summary>
	private bool Loaded;
	void Start () {
		SWidth = Screen.width;
		SHeight = Screen.height;
		// A timeScale left at another value by the previous scene would otherwise carry into this
		// one.
		Time.timeScale = 1;
		BlingTime = Time.time;
		Loaded = false;
	}
	void OnGUI(){
		GUIStyle CustomStyle = new GUIStyle();
		GUIStyle CustomStyle_2 = new GUIStyle();
		// If iphoneVersion matches none of the three strings, both styles keep Unity's default
		// font.
		if(Globle.iphoneVersion == "iphone3"){
	 		CustomStyle.font = myFont_large;
			CustomStyle_2.font = myFont_normal;
		}
		if(Globle.iphoneVersion == "iphone4"){
			CustomStyle.font = myFont_large_ip4;
			CustomStyle_2.font = myFont_normal_ip4;
		}
		if(Globle.iphoneVersion == "ipad"){
			CustomStyle.font = myFont_large_ip4;
			CustomStyle_2.font = myFont_normal_ip4;
		}	
		if(CustomStyle == null || CustomStyle_2 == null){
		 		CustomStyle.font = myFont_large_ip4;
			 	CustomStyle.normal.textColor = Color.white;
				CustomStyle_2.font = myFont_normal_ip4;
			 	CustomStyle_2.normal.textColor = Color.white;
		}
	 	CustomStyle.normal.textColor = Color.white;
	 	CustomStyle_2.normal.textColor = Color.white;
	 	if (CustomStyle != null && CustomStyle_2 != null){
	 		// Title sits at 10% of screen height; the five rows below sit at 30% to 70% in steps
	 		// of 10%, with the rank at 30% and the score at 55% of width.
	 		GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.1f, 0.7f * SWidth, 0.3f * SHeight), "BestScore", CustomStyle);
	 		if(Globle.Position_Score == 0){
	 			// Blink for the newly placed row: with BlingBlingRate 0.5 and BlingTime 10, the
	 			// row is hidden until 10.5 and shown until 11.0. On the first frame past 11.0,
	 			// BlingTime becomes that time and the row is drawn once more before hiding again.
	 			// The other four rows repeat this with their own position and key.
	 			if(Time.time > BlingTime + BlingBlingRate){
	 				if(Time.time > BlingTime + BlingBlingRate * 2)BlingTime = Time.time;
	 				GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.3f, 0.5f * SWidth, 0.3f * SHeight), "1st", CustomStyle_2);
	 				// PlayerPrefs.GetFloat returns 0 for a missing key, so an empty table shows
	 				// 0.00.
	 				GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.3f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_01").ToString("f2"), CustomStyle_2);	
	 			}
	 		}else{
	 			GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.3f, 0.5f * SWidth, 0.3f * SHeight), "1st", CustomStyle_2);
	 			GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.3f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_01").ToString("f2"), CustomStyle_2);			
	 		}
	 		if(Globle.Position_Score == 1){
	 			if(Time.time > BlingTime + BlingBlingRate){
	 				if(Time.time > BlingTime + BlingBlingRate * 2)BlingTime = Time.time;
	 				GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.4f, 0.5f * SWidth, 0.3f * SHeight), "2nd", CustomStyle_2);
	 				GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.4f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_02").ToString("f2"), CustomStyle_2);	
	 			}
	 		}else{
	 			GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.4f, 0.5f * SWidth, 0.3f * SHeight), "2nd", CustomStyle_2);
	 			GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.4f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_02").ToString("f2"), CustomStyle_2);			
	 		}
	 		if(Globle.Position_Score == 2){
	 			if(Time.time > BlingTime + BlingBlingRate){
	 				if(Time.time > BlingTime + BlingBlingRate * 2)BlingTime = Time.time;
	 				GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.5f, 0.5f * SWidth, 0.3f * SHeight), "3rd", CustomStyle_2);
	 				GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.5f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_03").ToString("f2"), CustomStyle_2);	
	 			}
	 		}else{
	 			GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.5f, 0.5f * SWidth, 0.3f * SHeight), "3rd", CustomStyle_2);
	 			GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.5f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_03").ToString("f2"), CustomStyle_2);			
	 		}
	 		if(Globle.Position_Score == 3){
	 			if(Time.time > BlingTime + BlingBlingRate){
	 				if(Time.time > BlingTime + BlingBlingRate * 2)BlingTime = Time.time;
	 				GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.6f, 0.5f * SWidth, 0.3f * SHeight), "4th", CustomStyle_2);
	 				GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.6f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_04").ToString("f2"), CustomStyle_2);	
	 			}
	 		}else{
	 			GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.6f, 0.5f * SWidth, 0.3f * SHeight), "4th", CustomStyle_2);
	 			GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.6f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_04").ToString("f2"), CustomStyle_2);			
	 		}
	 		if(Globle.Position_Score == 4){
	 			if(Time.time > BlingTime + BlingBlingRate){
	 				if(Time.time > BlingTime + BlingBlingRate * 2)BlingTime = Time.time;
	 				GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.7f, 0.5f * SWidth, 0.3f * SHeight), "5th", CustomStyle_2);
	 				GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.7f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_05").ToString("f2"), CustomStyle_2);	
	 			}
	 		}else{
	 			GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.7f, 0.5f * SWidth, 0.3f * SHeight), "5th", CustomStyle_2);
	 			GUI.Label(new Rect (Screen.width * 0.55f, Screen.height * 0.7f, 0.5f * SWidth, 0.3f * SHeight), PlayerPrefs.GetFloat("Score_Classical_05").ToString("f2"), CustomStyle_2);		
	 		}
	 		} 
	 		// Editor-only shortcut: pressing c clears every PlayerPrefs key, not only these
	 		// scores.
	 		if(Application.isEditor && Input.GetKeyDown("c")){
	 			PlayerPrefs.DeleteAll();
	 		}
		// touchCount stays above zero for as long as a finger is held, so this is true on many
		// calls; Loaded limits it to one load request.
		if(Input.touchCount > 0 || Input.GetKeyDown("space")){
			if(Loaded == false){
				Application.LoadLevelAsync("MainMenu_Classical");
				Loaded = true;
			}
		}
	 	if(!Loaded){
	 		GUI.Label(new Rect (Screen.width * 0.3f, Screen.height * 0.9f, 0.7f * SWidth, 0.3f * SHeight), "Tap to Continue", CustomStyle_2);
	 	}else{
	 		GUI.Label(new Rect (Screen.width * 0.37f, Screen.height * 0.9f, 0.7f * SWidth, 0.3f * SHeight), "LOADING...", CustomStyle_2);
	 	}
	}

	/// <summary>
	/// Truncates toward zero to two decimals by scaling up by a million and zeroing the last four
	/// digits. Example: 1.2345678 becomes about 1234567.8; removing the remainders mod 10, 100,
	/// 1000 and 10000 leaves 1230000, which divides back to 1.23.
	/// </summary>
	public float DisposeScore(float score){
		score *= 1000000;
		int YU = 10;
		for(int i = 0; i < 4; i++){
			score -= score % YU;
			YU = YU * 10;
		}
		score = score / 1000000;
		return score;
	}	
}
