/*
 * Draws the in-game HUD with Unity's immediate-mode GUI: the running score, timed "+N" pop-ups for
 * Wonderful and item events, power-up banners, the game-over panel with a blinking record notice,
 * and a full-screen pause button. Each OnGUI call draws the HUD first, then checks achievement,
 * reward and key-spawn conditions against the shared Globle, Player and FunModePlayer state. Start
 * caches the screen size and resolves the device class before any drawing, because BuildUI picks
 * fonts from it. Update latches two flags when watched objects are destroyed, and the pause button
 * only responds once both latches allow it.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_UI : MonoBehaviour
{
	/// <summary>
	/// Receives a "CreateKey" message from CheckKey when the current level's key condition is first
	/// met.
	/// </summary>
	public GameObject ItemEmiiter;
	private Player PlayerScript;
	public GameObject NinjaShadow;
	/// <summary>
	/// Latch so the key is requested at most once per scene load; Start clears it.
	/// </summary>
	private bool CreateKey;
	/// <summary>
	/// Watched by Update; once this object is destroyed, FinishGracity becomes true and the pause
	/// button starts responding.
	/// </summary>
	public GameObject Gracity;
	/// <summary>
	/// Watched by Update; once this object is destroyed, Broken becomes true and the pause button
	/// stops responding.
	/// </summary>
	public GameObject PlayerRender;
	public AudioClip Audio_NewRecord;
	public AudioClip Audio_Button;
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	public GameObject other;
	public Texture Pause_texture;
	/// <summary>
	/// Red, green and blue applied to both text styles each call; alpha keeps the style default.
	/// The fever colours override them for the large style during play.
	/// </summary>
	public float R;
	public float G;
	public float B;
	/// <summary>
	/// Screen size cached in Start and CheckVersion. Label widths and most heights use these cached
	/// values, while x positions read Screen live.
	/// </summary>
	private int SWidth;
	private int SHeight;
	private string LevelName;
	public GameObject AudioResource;
	private int BestScore;
	/// <summary>
	/// Makes the new-record sound play only once per scene, even though the record check runs on
	/// every OnGUI call.
	/// </summary>
	private bool Played;
	/// <summary>
	/// Number of OnGUI calls the "NEW RECORD" text stays visible in each blink cycle.
	/// </summary>
	private int Duration;
	/// <summary>
	/// Counts OnGUI calls for the record blink: visible while at most Duration, hidden above it,
	/// reset after twice Duration.
	/// </summary>
	private int BlingTime;
	/// <summary>
	/// Static, so its value is shared by every instance and survives until the next Start resets
	/// it. Update sets it once Gracity is gone.
	/// </summary>
	[System.NonSerialized]
	public static bool FinishGracity;
	private bool Broken;
	/// <summary>
	/// Vertical position of the "+N" Wonderful pop-up as a fraction of screen height. 1.1 puts it
	/// below the bottom edge; it slides up toward 0.9 (0.83 on Level_05) while shown and back down
	/// afterwards.
	/// </summary>
	private float Wonderful_Position;
	/// <summary>
	/// Same scheme for the "+N" item pop-up, which rises to 0.9, or 0.85 on Level_05.
	/// </summary>
	private float Item_Position;
	/// <summary>
	/// Found by name in Start; every achievement post is skipped while it is null.
	/// </summary>
	private GameObject GameCenter;
	/// <summary>
	/// Per-scene latches for the Wonderful and score achievements, so each message goes out at most
	/// once per scene. They are set only after a send, so they stay false while GameCenter is
	/// missing.
	/// </summary>
	private bool bWonderful3;
	private bool bWonderful6;
	private bool bWonderful12;
	private bool bScore2000;
	private bool bScore4000;
	private bool bScore6000;
	/// <summary>
	/// Half-period of the Level_04 "Shake" prompt blink, in seconds.
	/// </summary>
	private float ShakeRate = 0.25f;
	private float ShakeTimer;
	
	/// <summary>
	/// Initialises the per-scene state. CheckVersion must run before the first OnGUI so BuildUI can
	/// pick fonts for the device. Both pop-up positions start at 1.1, off the bottom of the screen.
	/// </summary>
	public void Start()
	{
		CreateKey = false;
		ShakeTimer = Time.time;
		SWidth = Screen.width;
		SHeight = Screen.height;
		CheckVersion();
		Played = false;
		Duration = 60;
		BlingTime = 0;
		FinishGracity = false;
		Broken = false;
		Wonderful_Position = 0.8f + 0.3f;
		Item_Position = 0.8f + 0.3f;
		LevelName = Application.loadedLevelName;
		GameCenter = GameObject.Find("GameCenterPost");
		bWonderful3 = false;
		bWonderful6 = false;
		bWonderful12 = false;
		bScore2000 = false;
		bScore4000 = false;
		bScore6000 = false;
		// Looked up by type name as a string. If the component is absent this stays null, and the
		// Level_04 shake prompt checks for that.
		PlayerScript = (Player) GetComponent("Player");
	}
	
	/// <summary>
	/// Sets each flag only on the transition and never clears it; only Start resets them. Destroyed
	/// Unity objects compare equal to null, so destruction is what triggers the latch.
	/// </summary>
	public void  Update()
	{
		if (Gracity == null && !FinishGracity)
		{
			FinishGracity = true;
		}
		if (PlayerRender == null && !Broken)
		{
			Broken = true;
		}
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event. Every counter and slide step
	/// below therefore advances per call, not per frame.
	/// </summary>
	public void  OnGUI()
	{
		BuildUI();
		CheckAchievement();
		CheckTapjoy();
		CheckKey();
	}
	
	/// <summary>
	/// Asks ItemEmiiter for a key once the current level's goal is met. Examples: Level_01 needs
	/// 100 s survived, Level_04 needs both 100 s and 9 Wonderful, Level_05 needs 60 s. Level_06 has
	/// no condition here. The CreateKey latch stops later calls from re-sending.
	/// </summary>
	public void  CheckKey()
	{
		if (Application.loadedLevelName == "Level_01" && Player.surviveTime >= 100.0f && !CreateKey)
		{
			ItemEmiiter.SendMessage("CreateKey");
			CreateKey = true;
		}
		if (Application.loadedLevelName == "Level_02" && Globle.Wonderful >= 9 && !CreateKey)
		{
			ItemEmiiter.SendMessage("CreateKey");
			CreateKey = true;
		}
		if (Application.loadedLevelName == "Level_03" && Globle.getItem >= 6 && !CreateKey)
		{
			ItemEmiiter.SendMessage("CreateKey");
			CreateKey = true;
		}
		if (Application.loadedLevelName == "Level_04" && Player.surviveTime >= 100.0f && Globle.Wonderful >= 9 && !CreateKey)
		{
			ItemEmiiter.SendMessage("CreateKey");
			CreateKey = true;
		}
		if (Application.loadedLevelName == "Level_05" && Player.surviveTime >= 60.0f && !CreateKey)
		{
			ItemEmiiter.SendMessage("CreateKey");
			CreateKey = true;
		}
	}
	
	/// <summary>
	/// Fires each milestone once per install rather than once per scene, because the PlayerPrefs
	/// flag persists on the device.
	/// </summary>
	public void  CheckTapjoy()
	{
		if (Player.surviveTime >= 30.0f && PlayerPrefs.GetInt("Tapjoy_Survive30") <= 0)
		{
			// The flag is written before the window lookup. If RewardWindow is not in the scene,
			// the callback is skipped and is not retried later.
			PlayerPrefs.SetInt("Tapjoy_Survive30", 1);
			GameObject gameobj = GameObject.Find("RewardWindow");
			if (gameobj != null)
			{
				gameobj.SendMessage("ShowTapjoyAchievementCallBack", "survive 30");
			}
		}
		if (Globle.Wonderful >= 3 && PlayerPrefs.GetInt("Tapjoy_Wonderfu3") <= 0)
		{
			PlayerPrefs.SetInt("Tapjoy_Wonderfu3", 1);
			GameObject gameobj = GameObject.Find("RewardWindow");
			if (gameobj != null)
			{
				gameobj.SendMessage("ShowTapjoyAchievementCallBack", "Wonderfu 3");
			}
		}
		if (Globle.getItem >= 3 && PlayerPrefs.GetInt("Tapjoy_EatCakeNumber3") <= 0)
		{
			PlayerPrefs.SetInt("Tapjoy_EatCakeNumber3", 1);
			GameObject gameobj = GameObject.Find("RewardWindow");
			if (gameobj != null)
			{
				gameobj.SendMessage("ShowTapjoyAchievementCallBack", "3 Items");
			}
		}
	}
	
	/// <summary>
	/// Level_06 posts score milestones; every other level posts survival milestones. Wonderful
	/// milestones are checked in every level.
	/// </summary>
	public void  CheckAchievement()
	{
		if (Application.loadedLevelName != "Level_06")
		{
			// Instead of a bool latch, survival posts use a half-second window (20.0 to 20.5 s).
			// They repeat on every OnGUI call inside that window unless the PlayerPrefs key has
			// become non-zero. Nothing in this class writes those keys.
			if (Player.surviveTime >= 20.0f && Player.surviveTime < 20.5f && PlayerPrefs.GetInt("Achievement_Survive_20_Normal") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_Survive_20_Normal");
				}
			}
			if (Player.surviveTime >= 60.0f && Player.surviveTime < 60.5f && PlayerPrefs.GetInt("Achievement_Survive_60_Normal") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_Survive_60_Normal");
				}
			}
			if (Player.surviveTime >= 120.0f && Player.surviveTime < 120.5f && PlayerPrefs.GetInt("Achievement_Survive_120_Normal") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_Survive_120_Normal");
				}
			}
			if (Player.surviveTime >= 180.0f && Player.surviveTime < 180.5f && PlayerPrefs.GetInt("Achievement_Survive_180_Normal") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_Survive_180_Normal");
				}
			}
		}
		else
		{
			// Each score post needs its latch still false and the stored achievement key still 0.
			// Scores of 2000, 4000 and 6000 each trigger their own post, so a score of 6500 sends
			// all three.
			if (Globle.Score >= 2000 && !bScore2000 && PlayerPrefs.GetInt("Achievement_FatPrincess_2000") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_FatPrincess_2000");
					bScore2000 = true;
				}
			}
			if (Globle.Score >= 4000 && !bScore4000 && PlayerPrefs.GetInt("Achievement_FatPrincess_4000") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_FatPrincess_4000");
					bScore4000 = true;
				}
			}
			if (Globle.Score >= 6000 && !bScore6000 && PlayerPrefs.GetInt("Achievement_FatPrincess_6000") == 0)
			{
				if (GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_FatPrincess_6000");
					bScore6000 = true;
				}
			}
		}
		// These thresholds are checked in every level, Level_06 included.
		if (Globle.Wonderful >= 3 && !bWonderful3 && PlayerPrefs.GetInt("Achievement_Wonderful_3_Normal") == 0)
		{
			if (GameCenter != null)
			{
				GameCenter.SendMessage("GameCenterPost_Wonderful_3_Normal");
				bWonderful3 = true;
			}
		}
		if (Globle.Wonderful >= 6 && !bWonderful6 && PlayerPrefs.GetInt("Achievement_Wonderful_6_Normal") == 0)
		{
			if (GameCenter != null)
			{
				GameCenter.SendMessage("GameCenterPost_Wonderful_6_Normal");
				bWonderful6 = true;
			}
		}
		if (Globle.Wonderful >= 12 && !bWonderful12 && PlayerPrefs.GetInt("Achievement_Wonderful_12_Normal") == 0)
		{
			if (GameCenter != null)
			{
				GameCenter.SendMessage("GameCenterPost_Wonderful_12_Normal");
				bWonderful12 = true;
			}
		}
	}
	
	/// <summary>
	/// Builds fresh styles on each call, so colour changes never carry over between calls. The ip4
	/// fonts are the default and are only swapped for the small-screen fonts when iphoneVersion is
	/// "iphone3". The method then draws either the in-play HUD or the game-over panel, depending on
	/// Globle.showScore. After that it draws the pop-ups, the power-up banners and the pause
	/// button.
	/// </summary>
	public void  BuildUI()
	{
		float scoreY = 0;
		Color textColor;
		GUIStyle guiStyle = new GUIStyle();
		GUIStyle guiStyle_normal = new GUIStyle();
		GUIStyle bestScoreStyle = new GUIStyle();
		GUIStyle guiStyle_S = new GUIStyle();
		GUIStyle ButtonStyle = new GUIStyle();
		bestScoreStyle.font = myFont_large_ip4;
		bestScoreStyle.normal.textColor = Color.white;
		guiStyle.font = myFont_large_ip4;
		guiStyle.normal.textColor = Color.white;
		guiStyle_normal.font = myFont_normal_ip4;
		guiStyle_normal.normal.textColor = Color.white;
		if (guiStyle == null || guiStyle_normal == null || guiStyle_S == null || ButtonStyle == null)
		{
			return;
		}
		if (Globle.iphoneVersion == "iphone3")
		{
			guiStyle.font = myFont_large;
			bestScoreStyle.font = myFont_large;
			guiStyle_normal.font = myFont_normal;
		}
		if (Globle.iphoneVersion == "iphone4")
		{
			guiStyle.font = myFont_large_ip4;
			guiStyle_normal.font = myFont_normal_ip4;
			bestScoreStyle.font = myFont_large_ip4;
		}
		if (Globle.iphoneVersion == "ipad")
		{
			guiStyle.font = myFont_large_ip4;
			guiStyle_normal.font = myFont_normal_ip4;
			bestScoreStyle.font = myFont_large_ip4;
		}
		// Color is a struct, so it is copied out, edited and assigned back. Changing the copy
		// alone would not affect the style.
		textColor = guiStyle.normal.textColor;
		textColor.r = R;
		textColor.g = G;
		textColor.b = B;
		guiStyle.normal.textColor = textColor;
		textColor = guiStyle_normal.normal.textColor;
		textColor.r = R;
		textColor.g = G;
		textColor.b = B;
		guiStyle_normal.normal.textColor = textColor;
		// Play-time HUD. The score colour steps with the fever tier: white at 0, then yellow, pink
		// and red from tier 3 up.
		if (Globle.showScore == false)
		{
			if (Globle.FeverWonderful == 0)
			{
				textColor = guiStyle.normal.textColor;
				textColor.r = 1;
				textColor.g = 1;
				textColor.b = 1;
				guiStyle.normal.textColor = textColor;
			}
			if (Globle.FeverWonderful == 1)
			{
				textColor = guiStyle.normal.textColor;
				textColor.r = 243 / 255.0f;
				textColor.g = 252 / 255.0f;
				textColor.b = 99 / 255.0f;
				guiStyle.normal.textColor = textColor;
			}
			if (Globle.FeverWonderful == 2)
			{
				textColor = guiStyle.normal.textColor;
				textColor.r = 255 / 255.0f;
				textColor.g = 188 / 255.0f;
				textColor.b = 173 / 255.0f;
				guiStyle.normal.textColor = textColor;
			}
			if (Globle.FeverWonderful >= 3)
			{
				textColor = guiStyle.normal.textColor;
				textColor.r = 241 / 255.0f;
				textColor.g = 57 / 255.0f;
				textColor.b = 57 / 255.0f;
				guiStyle.normal.textColor = textColor;
			}
			// The score is hidden while positions are being set or the game is paused.
			if (Globle.bPositionSetting == false && Globle.bPause == false)
			{
				if (Application.loadedLevelName != "Level_05")
				{
					scoreY = 0.85f;
				}
				else
				{
					scoreY = 0.83f;
				}
				if (Application.loadedLevelName == "Level_04")
				{
					// Blink cycle: the label draws only after ShakeRate has passed since
					// ShakeTimer. Once twice ShakeRate has passed, the timer resets to now. Trace:
					// reset at t0, hidden until t0+0.25, visible until about t0+0.5, then reset
					// again.
					if (PlayerScript && PlayerScript.bBoxed == true && Time.time > ShakeTimer + ShakeRate)
					{
						if (Time.time > ShakeTimer + ShakeRate * 2)
						{
							ShakeTimer = Time.time;
						}
						GUI.Label(new Rect(0.4f * Screen.width, 0.7f * Screen.height, 0.3f * SWidth, 0.3f * SHeight), "Shake", bestScoreStyle);
					}
				}
				// The x position moves left by about 2% of the width per extra digit so the right
				// edge stays roughly fixed. For example, a score of 250 falls in the under-1000
				// band and draws at 0.86 of the width; 150000 uses 0.75.
				if (Application.loadedLevelName != "Level_05")
				{
					if (Globle.Score < 10)
						GUI.Label(new Rect(0.9f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
					else if (Globle.Score < 100)
						GUI.Label(new Rect(0.88f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
					else if (Globle.Score < 1000)
						GUI.Label(new Rect(0.86f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
					else if (Globle.Score < 10000)
						GUI.Label(new Rect(0.84f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
					else if (Globle.Score < 100000)
						GUI.Label(new Rect(0.82f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
					else
						GUI.Label(new Rect(0.75f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
				}
				else
				{
					// Level_05 repeats the same digit bands, drawn in the normal-size style.
					if (Globle.Score < 10)
						GUI.Label(new Rect(0.9f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);
					else if (Globle.Score < 100)
						GUI.Label(new Rect(0.88f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);
					else if (Globle.Score < 1000)
						GUI.Label(new Rect(0.86f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);
					else if (Globle.Score < 10000)
						GUI.Label(new Rect(0.84f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);
					else if (Globle.Score < 100000)
						GUI.Label(new Rect(0.82f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);
					else
						GUI.Label(new Rect(0.75f * Screen.width, scoreY * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);
				}
			}
		}
		else //show score
		{
			// Game-over panel for Level_05. The stored Wonderful total from PlayerPrefs goes in
			// the top-right corner, and this run's count goes in the body.
			if (Application.loadedLevelName == "Level_05")
			{
				if (Globle.GameOverUI == true)
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0 * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Wonderful").ToString(), guiStyle_normal);
					if (Globle.GameCenter_Submit == true)
						GUI.Label(new Rect(0.78f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Submitted", guiStyle_normal);
				}
				if (Globle.WonderfulCoins > 0)
				{
					GUI.Label(new Rect(0.68f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "+" + Globle.WonderfulCoins, guiStyle_normal);
				}
				GUI.Label(new Rect(0.3f * Screen.width, 0.1f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "GAME OVER", guiStyle);			
				GUI.Label(new Rect(0.2f * Screen.width, 0.42f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Score:", guiStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width, 0.43f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle_normal);	
					
				GUI.Label(new Rect(0.2f * Screen.width, 0.53f* Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Wonderful:", guiStyle_normal);
				// The run's Wonderful count is shifted left per digit. Values outside 0 to 999
				// match no band and are not drawn.
				if (Globle.Wonderful >= 0 && Globle.Wonderful <= 9)
					GUI.Label(new Rect(0.55f * Screen.width, 0.54f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), guiStyle_normal);	
				if (Globle.Wonderful > 9 && Globle.Wonderful <= 99)
					GUI.Label(new Rect(0.52f * Screen.width, 0.54f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), guiStyle_normal);
				if (Globle.Wonderful > 99 && Globle.Wonderful <= 999)
					GUI.Label(new Rect(0.49f * Screen.width, 0.54f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), guiStyle_normal);	
				
				GUI.Label(new Rect(0.2f * Screen.width, 0.65f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Survive:", guiStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width, 0.66f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Player.surviveTime.ToString("f2") + "s", guiStyle_normal);
				
				//Best Score
				if (Globle.GameOverUI == true && Globle.Score > Player.BestScore)
				{
					// Blink trace with Duration 60: counts 0 to 60 draw the label (61 calls). At
					// 61 to 121 it is hidden; when the count passes 120 it resets to 0 and is then
					// incremented to 1, so the next visible run starts at 1.
					if (BlingTime > Duration)
					{
						if (BlingTime > Duration * 2)
						{
							BlingTime = 0;
						}
						BlingTime++;
					}
					else
					{	
						GUI.Label(new Rect(0.35f * Screen.width, 0.01f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "NEW RECORD", guiStyle_normal);
						BlingTime++;
					}
					if (Played == false)
					{
						audio.clip = Audio_NewRecord;
						audio.Play();
						Played = true;
					}
				}
			}
			// Game-over panel for the other levels. Level_06 reads its survive time and best score
			// from FunModePlayer; the rest read them from Player.
			if (Application.loadedLevelName == "Level_04" || Application.loadedLevelName == "Level_01" || Application.loadedLevelName == "Level_02" || Application.loadedLevelName == "Level_03" || Application.loadedLevelName == "Level_06")
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.15f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "GAME OVER", guiStyle);
				if (Globle.GameOverUI == true)
				{
					// The stored total's x position is chosen by digit count: below 100 at 0.9, up
					// to 9999 at 0.87 or 0.85, and 0.83 from 10000 up.
					if (PlayerPrefs.GetInt("Wonderful") < 100)
						GUI.Label(new Rect(0.9f * Screen.width, 0.03f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Wonderful").ToString(), guiStyle_normal);
					if (PlayerPrefs.GetInt("Wonderful") >= 100 && PlayerPrefs.GetInt("Wonderful") < 1000)
						GUI.Label(new Rect(0.87f * Screen.width, 0.03f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Wonderful").ToString(), guiStyle_normal);
					if (PlayerPrefs.GetInt("Wonderful") >= 1000 && PlayerPrefs.GetInt("Wonderful") < 10000)
						GUI.Label(new Rect(0.85f * Screen.width, 0.03f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Wonderful").ToString(), guiStyle_normal);
					if (PlayerPrefs.GetInt("Wonderful") >= 10000)
						GUI.Label(new Rect(0.83f * Screen.width, 0.03f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Wonderful").ToString(), guiStyle_normal);
					if (Globle.WonderfulCoins > 0)
					{
						if (Application.loadedLevelName == "Level_06")
							GUI.Label(new Rect(0.5f * Screen.width, 0.632f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "+" + Globle.WonderfulCoins, guiStyle);
						else
							GUI.Label(new Rect(0.65f * Screen.width, 0.52f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "+" + Globle.WonderfulCoins, guiStyle);
					}
					//Submitted
					if (Globle.GameCenter_Submit == true)
						GUI.Label(new Rect(0.75f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Submitted", guiStyle_normal);
				}
				GUI.Label(new Rect(0.2f * Screen.width, 0.42f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "score:", guiStyle_normal);
				GUI.Label(new Rect(0.5f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), guiStyle);
				//+Wonderful
				if (Globle_Menu.isQuickPlay == true && Globle.addWonderful > 0)
				{
					GUI.Label(new Rect(0.55f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), " +" + Globle.addWonderful, guiStyle_normal);//add Wonderful
				}
				// Stays 0 if neither branch sets it, so any positive score would then count as a
				// record.
				int bestscore = 0;
				if (Application.loadedLevelName == "Level_06")
				{
					bestscore = FunModePlayer.BestScore;
					GUI.Label(new Rect(0.5f * Screen.width, 0.53f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), FunModePlayer.surviveTime.ToString("f2") + " s", guiStyle);
					GUI.Label(new Rect(0.2f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "survive:", guiStyle_normal);
				}
				else
				{
					GUI.Label(new Rect(0.5f * Screen.width, 0.63f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Player.surviveTime.ToString("f2") + " s", guiStyle);
					bestscore = Player.BestScore;
					GUI.Label(new Rect(0.2f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "wonderful:", guiStyle_normal);
					// Same digit-band placement as the Level_05 panel, shifted 0.05 further left
					// and drawn in the large style.
					if (Globle.Wonderful >= 0 && Globle.Wonderful <= 9)
						GUI.Label(new Rect(0.5f * Screen.width, 0.52f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), guiStyle);
					if (Globle.Wonderful > 9 && Globle.Wonderful <= 99)
						GUI.Label(new Rect(0.47f * Screen.width, 0.52f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), guiStyle);
					if (Globle.Wonderful > 99 && Globle.Wonderful <= 999)
						GUI.Label(new Rect(0.44f * Screen.width, 0.52f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), guiStyle);
					GUI.Label(new Rect(0.2f * Screen.width, 0.65f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "survive:", guiStyle_normal);
				}
				//Best Score
				if (Globle.GameOverUI == true && Globle.Score > bestscore)
				{
					if (BlingTime > Duration)
					{
						if (BlingTime > Duration * 2)
						{
							BlingTime = 0;
						}
						BlingTime++;
					}
					else
					{
						GUI.Label(new Rect(0.35f * Screen.width, 0.05f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "NEW RECORD", guiStyle_normal);
						BlingTime++;
					}
					if (Played == false)
					{
						audio.clip = Audio_NewRecord;
						audio.Play();
						Played = true;
					}
				}
			}
		}
		// The "u" key adds one Wonderful and shows its pop-up for 2 s. The "p" key shows the item
		// pop-up for 2 s without changing any count.
		if (Input.GetKeyDown("u"))
		{
			Globle.Wonderful++;
			Globle.WonderfulShowTime = Time.time + 2.0f;
		}
		if (Input.GetKeyDown("p"))
		{
			Globle.ItemShowTime = Time.time + 2.0f;
		}
		// Fever Wonderful
		if (Globle.FeverWonderful == 1)
		{
			Globle.FeverMultiplier = 1;
		}
		if (Globle.FeverWonderful == 2)
		{
			Globle.FeverMultiplier = 1.5f;
		}
		if (Globle.FeverWonderful >= 3)
		{
			Globle.FeverMultiplier = 2;
		}
		// WONDERFUL
		if (Player.Lives > 0 && Globle.Wonderful > 0 && Time.time < Globle.WonderfulShowTime)
		{
			textColor = guiStyle.normal.textColor;
			textColor.r = 1;
			textColor.g = 1;
			textColor.b = 1;
			guiStyle.normal.textColor = textColor;
			if (Application.loadedLevelName != "Level_05")
			{
				GUI.Label(new Rect(0.35f * Screen.width, 0.02f * SHeight, 0.7f * SWidth, 0.3f * SHeight), "Wonderful:      " + Globle.Wonderful, guiStyle_normal);
				// When the Wonderful event is newer than the item event, the pop-up rises 0.005 of
				// the height per call until it reaches 0.9: 40 calls from 1.1. Otherwise it drops
				// 0.01 per call back toward 1.1 to make room.
				if (Globle.WonderfulShowTime > Globle.ItemShowTime)
				{
					if (Wonderful_Position > 0.9f)
					Wonderful_Position -= 0.005f;
					GUI.Label(new Rect(0.4f * Screen.width, Wonderful_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (100 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle);
				}
				else
				{
					textColor = guiStyle.normal.textColor;
					textColor.r = 1;
					textColor.g = 1;
					textColor.b = 1;
					guiStyle.normal.textColor = textColor;
					if (Time.time < Globle.WonderfulShowTime * 2)
					{
						if (Wonderful_Position < 0.8f + 0.3f)
							Wonderful_Position += 0.01f;
					}
					GUI.Label(new Rect(0.4f * Screen.width, Wonderful_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (100 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle);
				}
			}
			else
			{
				// On Level_05 the Wonderful and Block headers share a row. Whichever event is
				// newer moves down to 0.12 while the other keeps 0.02.
				if (Time.time < Globle.BlockShowTime && Globle.BlockShowTime < Globle.WonderfulShowTime)
					GUI.Label(new Rect(0.35f * Screen.width, 0.12f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Wonderful:\t   " + Globle.Wonderful, guiStyle_normal);
				else
					GUI.Label(new Rect(0.35f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Wonderful:\t   " + Globle.Wonderful, guiStyle_normal);
				
				// Level_05 uses the same rise-and-fall, but it stops at 0.83 and uses the
				// normal-size style.
				if (Globle.WonderfulShowTime > Globle.ItemShowTime)
				{
					if (Wonderful_Position > 0.83f)
					Wonderful_Position -= 0.005f;
					GUI.Label(new Rect(0.4f * Screen.width, Wonderful_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (100 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle_normal);
				}
				else
				{
					textColor = guiStyle.normal.textColor;
					textColor.r = 1;
					textColor.g = 1;
					textColor.b = 1;
					guiStyle.normal.textColor = textColor;
					if (Time.time < Globle.WonderfulShowTime * 2)
					{
						if (Wonderful_Position < 0.8f + 0.3f)
							Wonderful_Position += 0.01f;
					}
					GUI.Label(new Rect(0.4f * Screen.width, Wonderful_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (100 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle_normal);
				}
			}
		}
		else
		{
			// When inactive, the label is still drawn every call but keeps sinking until it is
			// below the screen at 1.1. Going inactive therefore makes the pop-up slide away rather
			// than vanish.
			textColor = guiStyle.normal.textColor;
			textColor.r = 1;
			textColor.g = 1;
			textColor.b = 1;
			guiStyle.normal.textColor = textColor;
			if (Time.time < Globle.WonderfulShowTime * 2 && Wonderful_Position < 0.8f + 0.3f)
			{
				Wonderful_Position += 0.005f;
			}
			if (Application.loadedLevelName != "Level_05")
			{
				GUI.Label(new Rect(0.4f * Screen.width, Wonderful_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (100 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle);
			}
			else
			{
				GUI.Label(new Rect(0.4f * Screen.width, Wonderful_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (100 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle_normal);
			}
		}
		//BLOCK
		if (Player.Lives > 0 && Globle.Block > 0 && Time.time < Globle.BlockShowTime)
		{
			// This mirrors the Wonderful header rule: Block takes the lower row only when it is
			// newer and the Wonderful header is still up.
			if (Time.time < Globle.WonderfulShowTime && Globle.BlockShowTime > Globle.WonderfulShowTime)
				GUI.Label(new Rect(0.35f * Screen.width, 0.12f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Block:\t   " + Globle.Block, guiStyle_normal);
			else
				GUI.Label(new Rect(0.35f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Block:\t   " + Globle.Block, guiStyle_normal);
		}
		// The item pop-up shows 50 × ScoreMultiplier × FeverMultiplier. It rises only while the
		// item event is newer than the Wonderful one; otherwise it sinks 0.01 per call, so the two
		// pop-ups do not both sit at the top.
		if (Player.Lives > 0 && Time.time < Globle.ItemShowTime)
		{
			if (Globle.WonderfulShowTime < Globle.ItemShowTime)
			{
				if (Application.loadedLevelName != "Level_05")
				{
					if (Time.time < Globle.ItemShowTime + 4.0f && Item_Position > 0.9f)
						Item_Position -= 0.005f;
					GUI.Label(new Rect(0.4f * Screen.width, Item_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (50 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle);
				}
				else
				{
					if (Time.time < Globle.ItemShowTime + 4.0f && Item_Position > 0.85f)
						Item_Position -= 0.005f;
					GUI.Label(new Rect(0.4f * Screen.width, Item_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (50 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle_normal);
				}
			}
			else
			{
				if (Time.time < Globle.ItemShowTime + 4.0f && Item_Position < 0.8f + 0.3f)
				{
					Item_Position += 0.01f;
				}
				GUI.Label(new Rect(0.4f * Screen.width, Item_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (50 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle);
			}
		}
		else
		{
			// Inactive pop-ups keep being drawn while they slide below the screen edge.
			if (Item_Position < 0.8f + 0.3f)
			{
				Item_Position += 0.01f;
			}
			if (Application.loadedLevelName != "Level_05")
				GUI.Label(new Rect(0.4f * Screen.width, Item_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (50 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle);
			else
				GUI.Label(new Rect(0.4f * Screen.width, Item_Position * SHeight, 0.5f * SWidth, 0.3f * SHeight), "+" + (50 * Globle.ScoreMultiplier * Globle.FeverMultiplier).ToString(), guiStyle_normal);
		}
		// Power-up banners and the pause button appear only during play while either player type
		// has lives left. Several banners share the same top-left or top-right spot, so later
		// labels draw over earlier ones.
		if (Player.Lives > 0 || FunModePlayer.Lives > 0)
		{
			if (Globle.showScore == false)
			{
				if (LevelName == "Level_05")
				{
					if (Player.Get_ItemInvincibilityTime)
						GUI.Label(new Rect(0.05f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVISIBILITY", guiStyle_normal);
					if (Player.Item_Player_HighSpeed)
					{
						GUI.Label(new Rect(0.05f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SPEED UP", guiStyle_normal);
					}
					if (Globle.bulletType == "HighSpeed")
						GUI.Label(new Rect(0.72f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", guiStyle_normal);
					if (Globle.bulletType == "SlowSpeed")
						GUI.Label(new Rect(0.72f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", guiStyle_normal);
					if (Globle.bulletType == "Trace")
						GUI.Label(new Rect(0.8f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", guiStyle_normal);
				}
				if (LevelName == "Level_04")
				{
					if (Player.Get_ItemInvincibilityTime)
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVINCIBILITY", guiStyle_normal);
					if (Globle.bulletType == "HighSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", guiStyle_normal);
					if (Globle.bulletType == "SlowSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", guiStyle_normal);
					if (Globle.bulletType == "Trace")
						GUI.Label(new Rect(0.85f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", guiStyle_normal);
				}
				if (LevelName == "Level_01")
				{
					if (Player.Item_Player_HighSpeed)
					{
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SPEED UP", guiStyle_normal);
					}
					if (Player.Get_ItemInvincibilityTime)
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVINCIBILITY", guiStyle_normal);
					if (Globle.bulletType == "HighSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", guiStyle_normal);
					if (Globle.bulletType == "SlowSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", guiStyle_normal);
					if (Globle.bulletType == "Trace")
						GUI.Label(new Rect(0.85f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", guiStyle_normal);
					if (Globle.bulletType == "HighSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", guiStyle_normal);
					if (Globle.bulletType == "SlowSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", guiStyle_normal);
					if (Globle.bulletType == "Trace")
						GUI.Label(new Rect(0.85f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", guiStyle_normal);
				}
				if (LevelName == "Level_02")
				{
					if (Player.Item_Player_HighSpeed)
					{
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SPEED UP", guiStyle_normal);
					}
					if (Player.Get_ItemInvincibilityTime)
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVISIBILITY", guiStyle_normal);
					if (Globle.bulletType == "HighSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", guiStyle_normal);
					if (Globle.bulletType == "SlowSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", guiStyle_normal);
					if (Globle.bulletType == "Trace")
						GUI.Label(new Rect(0.85f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", guiStyle_normal);
				}
				if (LevelName == "Level_03")
				{
					if (Player.Item_Metal)
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "METAL PAIL", guiStyle_normal);
					if (Player.Get_ItemInvincibilityTime)
						GUI.Label(new Rect(0.02f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVINCIBILITY", guiStyle_normal);
					if (Globle.bulletType == "HighSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", guiStyle_normal);
					if (Globle.bulletType == "SlowSpeed")
						GUI.Label(new Rect(0.78f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", guiStyle_normal);
					if (Globle.bulletType == "Trace")
						GUI.Label(new Rect(0.85f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", guiStyle_normal);
				}
				// The pause button is an invisible full-screen GUI.Button. Short-circuit
				// evaluation means it is drawn only while unpaused. A tap counts only after
				// FinishGracity is latched and before Broken is latched. Pausing sets
				// Time.timeScale to 0, which stops time-scaled movement until something restores
				// it.
				if (Globle.bPause == false && (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), Pause_texture, guiStyle_normal) && FinishGracity == true && Broken == false))
				{
					if (AudioResource)
					{
						AudioResource.SendMessage("bPause");
					}
					// Assumes an AudioSource on this object. Without one, audio is null and this
					// throws.
					audio.clip = Audio_Button;
					audio.Play();
					Globle.bPause = true;
					Globle.BlingTime = 0;
					Time.timeScale = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Recognises only three exact resolutions: 480×320, 960×640 and 1024×768. Any other size
	/// leaves Globle.iphoneVersion unchanged, and BuildUI then keeps its default ip4 fonts. Start
	/// calls this after caching the size, and this method refreshes the cache.
	/// </summary>
	public void  CheckVersion()
	{
		SWidth = Screen.width;
		SHeight = Screen.height;
		if (SWidth == 480 && SHeight == 320)
		{
			Globle.iphoneVersion = "iphone3";
		}
		if (SWidth == 960 && SHeight == 640)
		{
			Globle.iphoneVersion = "iphone4";
		}
		if (SWidth == 1024 && SHeight == 768)
		{
			Globle.iphoneVersion = "ipad";
		}
	}
	
	/// <summary>
	/// Loads the stored best score for the current level from its own PlayerPrefs key. A level name
	/// not listed leaves BestScore unchanged, and PlayerPrefs.GetInt returns 0 for a key that was
	/// never written.
	/// </summary>
	public void  GetBestScore()
	{
		if (LevelName == "Level_01")
		{
			BestScore = PlayerPrefs.GetInt("Score_Mogu_01");
		}
		if (LevelName == "Level_02")
		{
			BestScore = PlayerPrefs.GetInt("Score_Plane_01");
		}
		if (LevelName == "Level_03")
		{
			BestScore = PlayerPrefs.GetInt("Score_Zombie_01");
		}
		if (LevelName == "Level_04")
		{
			BestScore = PlayerPrefs.GetInt("Score_Fish_01");
		}
		if (LevelName == "Level_05")
		{
			BestScore = PlayerPrefs.GetInt("Score_Ninja_01");
		}
		if (LevelName == "Level_06")
		{
			BestScore = PlayerPrefs.GetInt("Score_Princess_01");
		}
	}
}
