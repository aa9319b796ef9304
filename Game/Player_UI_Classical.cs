/*
 * Draws the classical mode's immediate-mode GUI on every OnGUI call. It chooses fonts by the
 * detected screen size and shows the game-over panel with score, coin and Wonderful counts. It
 * also shows a blinking NEW RECORD with a one-time sound, the active bullet-type label while lives
 * remain, and a full-screen pause button. Update latches two flags, one for the title animation
 * being destroyed and one for the player render being hidden, and these flags gate the pause
 * button. CheckAchievement posts survival milestones to the GameCenterPost object by message while
 * survive time sits inside a half-second window.
 */
using UnityEngine;

public class Player_UI_Classical : MonoBehaviour
{
	public GameObject Gracity;
	public GameObject PlayerRender;
	/// <summary>
	/// Becomes true once Gracity has been destroyed, and pausing is accepted only after that.
	/// </summary>
	private bool FinishGracity = false;
	/// <summary>
	/// Becomes true once the player's renderer is disabled, and from then on pausing is refused.
	/// </summary>
	private bool Broken = false;
	
	public AudioClip Audio_NewRecord;
	public AudioClip Audio_Button;
	
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	
	public GameObject _GUIText;
	
	private bool _pause = false;
	
	private int SWidth;
	private int SHeight;
	
	private bool Played = false;
	
	private int Duration;
	private int BlingTime;
	
	public Texture Pause_texture;
	
	public GameObject AudioResource;
	
	private GameObject GameCenter;
	
	public void Start () {
		
		_pause = false;
		
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		CheckVersion ();
		
		Played = false;
		
		Duration = 60;
		BlingTime = 0;
		
		GameCenter = GameObject.Find("GameCenterPost");
	}
	
	public void Update () {
		
		//Trigger Title Gracity
		if (Gracity == null ) {
			if (!FinishGracity) {
				FinishGracity = true;
			}
		}
		
		// Latched, so the flag stays set even if the renderer is later re-enabled.
		if (PlayerRender.renderer.enabled == false && !Broken)
		{
			Broken = true;
		}
	}
	
	public void OnGUI () {
		
		BuildUI ();
		CheckAchievement ();
	}
	
	public void CheckAchievement () {
		
		// The message is sent on every OnGUI call inside the 20 to 20.5 second window while the
		// PlayerPrefs key is still 0. It repeats rather than firing once.
		if ( (Player.surviveTime > 20)  && (Player.surviveTime < 20.5f)) {
			if (PlayerPrefs.GetInt("Achievement_20_Classical") == 0) {
				if ( GameCenter != null ) {
					GameCenter.SendMessage("GameCenterPost_Survive_20_Classical");
				}
			}
		}
		
		if ( (Player.surviveTime > 60)  && (Player.surviveTime < 60.5f)) {
			if (PlayerPrefs.GetInt("Achievement_60_Classical") == 0) {
				if ( GameCenter != null ) {
					GameCenter.SendMessage("GameCenterPost_Survive_60_Classical");
				}
			}
		}
		
		if ( (Player.surviveTime > 120)  && (Player.surviveTime < 120.5f)) {
			if (PlayerPrefs.GetInt("Achievement_120_Classical") == 0) {
				if ( GameCenter != null ) {
					GameCenter.SendMessage("GameCenterPost_Survive_120_Classical");
				}
			}
		}
	}
	
	public void BuildUI () {
		
		GUIStyle _style_large = new GUIStyle();
		GUIStyle _style_normal = new GUIStyle();
		GUIStyle _style_gameover_large = new GUIStyle();
		GUIStyle _style_gameover_normal = new GUIStyle();
		
		if (_style_normal == null || _style_large == null) {
			_style_large.font = myFont_large_ip4;
			_style_large.normal.textColor = Color.white;
			
			_style_normal.font = myFont_normal_ip4;
			_style_normal.normal.textColor = Color.white;
		}
		
		if (_style_normal == null || _style_large == null || _style_gameover_normal == null || _style_gameover_large == null) {
			return;
		}
		
		// Only the three exact sizes detected in CheckVersion pick fonts, and iphone4 and ipad
		// share the ip4 fonts.
		if (Globle.iphoneVersion == "iphone3") {
			_style_large.font = myFont_large;
			_style_large.normal.textColor = Color.white;
			
			_style_normal.font = myFont_normal;
			_style_normal.normal.textColor = Color.white;
		}
		
		if (Globle.iphoneVersion == "iphone4") {
			_style_large.font = myFont_large_ip4;
			_style_large.normal.textColor = Color.white;
			
			_style_normal.font = myFont_normal_ip4;
			_style_normal.normal.textColor = Color.white;
		}
		
		if (Globle.iphoneVersion == "ipad") {
			_style_large.font = myFont_large_ip4;
			_style_large.normal.textColor = Color.white;
			
			_style_normal.font = myFont_normal_ip4;
			_style_normal.normal.textColor = Color.white;
		}
		
		if (Globle.showScore) {
			
			//Game Center Submit
			if (Globle.GameCenter_Submit) {
				GUI.Label(new Rect(0.75f*Screen.width,0.6f*Screen.height,0.7f*SWidth,0.3f*SHeight),"Submitted",_style_normal);
			}
			
			//Wonderful Count
			if (PlayerPrefs.GetInt("Wonderful") <= 99) {
				GUI.Label(new Rect(0.88f*Screen.width,0.015f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Wonderful").ToString(),_style_normal);
			}
			if (PlayerPrefs.GetInt("Wonderful") > 99 && PlayerPrefs.GetInt("Wonderful") < 999) {
				GUI.Label(new Rect(0.85f*Screen.width,0.015f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Wonderful").ToString(),_style_normal);
			}
			if (PlayerPrefs.GetInt("Wonderful") >= 999) {
				GUI.Label(new Rect(0.82f*Screen.width,0.015f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Wonderful").ToString(),_style_normal);
			}
			
			//Get coins
			if (Globle.WonderfulCoins > 0 ) {
				GUI.Label(new Rect(0.54f*Screen.width,0.675f*Screen.height,0.7f*SWidth,0.3f*SHeight),"+" + Globle.WonderfulCoins,_style_normal);
			}
			
			//Game Mode
			Globle.g_ClassicalScore = Player.surviveTime;
			
			//GameOver
			GUI.Label(new Rect(0.3f*SWidth,0.3f*SHeight,0.7f*SWidth,0.3f*SHeight),"GAME OVER",_style_large);
			GUI.Label(new Rect(0.35f*SWidth,0.6f*SHeight,0.5f*SWidth,0.3f*SHeight), "Survive:\t\t\t " + Player.surviveTime.ToString("f2"),_style_normal);
			
			// The table already holds this run, so a new record equals the stored best; a run of
			// 30.4 against a stored 30.9 shows no NEW RECORD.
			float bestScore = PlayerPrefs.GetFloat("Score_Classical_01");
			
			if (Globle.GameOverUI && Player.surviveTime >= bestScore ) {
				
				// Blink cycle: with Duration 60 the label shows while BlingTime is 0..60, then
				// hides while BlingTime runs 61..121. It then resets to 0 and increments to 1, so
				// the cycle is roughly 60 frames on and 60 frames off.
				if (BlingTime > Duration) {
					
					if (BlingTime > (Duration * 2)) {
						BlingTime = 0;
					}
					
					BlingTime++;
				} else {
					GUI.Label(new Rect(0.37f*Screen.width,0.1f*Screen.height,0.7f*SWidth,0.3f*SHeight), "NEW RECORD",_style_normal);
					
					BlingTime++;
				}
				
				// Played is never cleared in this scene, so the record sound plays only once.
				if (!Played) {
					audio.clip = Audio_NewRecord;
					audio.Play ();
					Played = true;
				}
			}
		}
		
		//game in-progress
		if (Player.Lives > 0) {
			//invincibility
			if ( Player.invincibility ) {
				GUI.Label(new Rect(10, 10, 120, 20), "Invincibility", _style_normal);
			}
			
			if (Globle.bulletType == "HighSpeed") {
				GUI.Label(new Rect(0.73f*Screen.width, 0.02f*SHeight, 0.5f*SWidth, 0.3f*SHeight), "HighSpeed",_style_normal);
			}
			
			if (Globle.bulletType == "Accurate") {
				GUI.Label(new Rect(0.77f*Screen.width, 0.02f*SHeight, 0.5f*SWidth, 0.3f*SHeight), "Accurate",_style_normal);
			}
			
			if (Globle.bulletType == "HAA") {
				GUI.Label(new Rect(0.73f*Screen.width, 0.02f*SHeight, 0.7f*SWidth, 0.3f*SHeight), "HighSpeed",_style_normal);
			}
			
			if (Globle.bulletType == "SlowSpeed") {
				GUI.Label(new Rect(0.73f*Screen.width, 0.02f*SHeight, 0.5f*SWidth, 0.3f*SHeight), "SlowSpeed",_style_normal);
			}
			if (Globle.bulletType == "Trace") {
				GUI.Label(new Rect(0.85f*Screen.width, 0.02f*SHeight, 0.5f*SWidth, 0.3f*SHeight), "Trace",_style_normal);
			}
		}
		
		//Pause Button
		if (Globle.bPause == false) {
			// The button covers the whole screen, so any tap counts. It takes effect only after
			// the title animation is gone and before the player is broken.
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height),Pause_texture,_style_normal)) {
				if (FinishGracity && Broken == false) {
					if (AudioResource) {
						AudioResource.SendMessage("bPause");
					}
					audio.clip = Audio_Button;
					audio.Play ();
					Globle.bPause = true;
					Globle.BlingTime = 0;
					// A zero time scale freezes Time.deltaTime-driven motion, and BG checks it to
					// stop scrolling.
					Time.timeScale = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Matches exact resolutions only, so any other size leaves Globle.iphoneVersion unchanged.
	/// </summary>
	public void CheckVersion () {
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		//iphone 3G,3GS
		if ( SWidth == 480 && SHeight == 320) {
			Globle.iphoneVersion = "iphone3";
		}
		
		//iphone 4,4S
		if ( SWidth == 960 && SHeight == 640) {
			Globle.iphoneVersion = "iphone4";
		}
		
		//ipad 1,2
		if ( SWidth == 1024 && SHeight == 768) {
			Globle.iphoneVersion = "ipad";
		}
	}
	
	public void TurnOff () {
		audio.volume = 0;
	}
	
	public void TurnOn () {
		audio.volume = 1;
	}
	
}
