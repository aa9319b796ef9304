/*
 * Draws the in-game heads-up display and game-over panel with the legacy immediate-mode GUI. Start
 * caches the screen size, sets the shared device tag in Globle through CheckVersion, and loads the
 * stored best score for the current level. Each GUI event then runs BuildUI, which reads live
 * state from Globle, Player and FunModePlayer to choose which labels to draw. BuildUI also draws a
 * full-area pause button that freezes time. Update only writes a debug line to the text of another
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_UI_06 : MonoBehaviour
{
	public Font myFont_large;

	public Font myFont_normal;

	public Font myFont_large_ip4;

	public Font myFont_normal_ip4;

	public GameObject other;

	public Texture Pause_texture;

	/// <summary>
	/// Red, green and blue channels in the 0 to 1 range, applied to both text styles; alpha keeps
	/// the 1 from Color.white.
	/// </summary>
	public float R;

	public float G;

	public float B;

	/// <summary>
	/// Screen size cached in Start and CheckVersion; label sizes use these cached values while
	/// label positions use the live Screen size.
	/// </summary>
	private int SWidth;

	private int SHeight;

	private string LevelName;

	public GameObject AudioResource;

	/// <summary>
	/// Stored best score for the loaded level, compared against Globle.Score to decide whether "NEW
	/// RECORD" is shown; stays 0 for a level name with no key below.
	/// </summary>
	private int BestScore;

	public void Start()
	{
		SWidth = Screen.width;
		SHeight = Screen.height;
		// CheckVersion must run before the first OnGUI so that BuildUI sees the device tag when it
		// picks fonts.
		CheckVersion();
		LevelName = Application.loadedLevelName;
		if (LevelName == "Level_01")
		{
			// The score is stored as a float and truncated by the cast, so a stored 1234.9 becomes
			// 1234.
			BestScore = (int)PlayerPrefs.GetFloat("Score_Mogu_01");
		}
		if (LevelName == "Level_02")
		{
			BestScore = (int)PlayerPrefs.GetFloat("Score_Plane_01");
		}
		if (LevelName == "Level_03")
		{
			BestScore = (int)PlayerPrefs.GetFloat("Score_Zombie_01");
		}
		if (LevelName == "Level_04")
		{
			BestScore = (int)PlayerPrefs.GetFloat("Score_Fish_01");
		}
		if (LevelName == "Level_05")
		{
			BestScore = (int)PlayerPrefs.GetFloat("Score_Ninja_01");
		}
		if (LevelName == "Level_06")
		{
			BestScore = (int)PlayerPrefs.GetFloat("Score_Princess_01");
		}
	}

	public void Update()
	{
		if (other)
		{
			// The debug line is rewritten every frame and only when the other object is assigned.
			other.guiText.text = "Globle.FinishGravity:  " + Globle.FinishGravity + "\n";
		}
	}

	public void OnGUI()
	{
		// Runs once per GUI event, which can be several times a frame, so the styles and labels
		// below are rebuilt each time.
		BuildUI();
	}

	public void BuildUI()
	{
		GUIStyle labelTextSetting = new GUIStyle();
		GUIStyle normalTextSetting = new GUIStyle();
		GUIStyle Pause = new GUIStyle();
		GUIStyle battle_energy = new GUIStyle();
		// The ip4 fonts are the default and stay in use when the device tag matches none of the
		// three cases below, for example at an unlisted resolution.
		labelTextSetting.font = myFont_large_ip4;
		labelTextSetting.normal.textColor = Color.white;
		normalTextSetting.font = myFont_normal_ip4;
		normalTextSetting.normal.textColor = Color.white;
		if (labelTextSetting == null || normalTextSetting == null || Pause == null || battle_energy == null)
		{
			return;
		}
		if (Globle.iphoneVersion == "iphone3")
		{
			labelTextSetting.font = myFont_large;
			normalTextSetting.font = myFont_normal;
		}
		if (Globle.iphoneVersion == "iphone4")
		{
			labelTextSetting.font = myFont_large_ip4;
			normalTextSetting.font = myFont_normal_ip4;
		}
		if (Globle.iphoneVersion == "ipad")
		{
			labelTextSetting.font = myFont_large_ip4;
			normalTextSetting.font = myFont_normal_ip4;
		}
		// Only r, g and b are replaced, so the alpha of white (1) is kept; for example R=1, G=0.5,
		// B=0 gives opaque orange text.
		Color labelColor = labelTextSetting.normal.textColor;
		labelColor.r = R;
		labelColor.g = G;
		labelColor.b = B;
		labelTextSetting.normal.textColor = labelColor;
		Color normalColor = normalTextSetting.normal.textColor;
		normalColor.r = R;
		normalColor.g = G;
		normalColor.b = B;
		normalTextSetting.normal.textColor = normalColor;
		if (Globle.showScore)
		{
			if (Application.loadedLevelName == "Level_05")
			{
				// Level_05 uses capitalised captions and a title at 30% of the width; the other
				// levels below use lower-case captions and a title at 25%.
				GUI.Label(new Rect(0.3f * Screen.width, 0.2f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "GAME OVER", labelTextSetting);
				GUI.Label(new Rect(0.3f * Screen.width, 0.45f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Score:", normalTextSetting);
				GUI.Label(new Rect(0.65f * Screen.width, 0.45f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), normalTextSetting);
				GUI.Label(new Rect(0.3f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Wonderful:", normalTextSetting);
				GUI.Label(new Rect(0.65f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), normalTextSetting);
				GUI.Label(new Rect(0.3f * Screen.width, 0.65f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "Survive:", normalTextSetting);
				GUI.Label(new Rect(0.65f * Screen.width, 0.65f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Player.surviveTime.ToString("f2"), normalTextSetting);
				// The comparison is strict, so a score equal to the best does not count as a
				// record, and nothing is shown until Globle.GameOverUI is set.
				if (Globle.GameOverUI && Globle.Score > BestScore)
				{
					GUI.Label(new Rect(0.35f * Screen.width, 0.1f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "NEW RECORD", normalTextSetting);
				}
			}
			if (Application.loadedLevelName == "Level_04" || Application.loadedLevelName == "Level_01" || Application.loadedLevelName == "Level_02" || Application.loadedLevelName == "Level_03" || Application.loadedLevelName == "Level_06")
			{
				GUI.Label(new Rect(0.25f * Screen.width, 0.2f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "GAME OVER", labelTextSetting);
				GUI.Label(new Rect(0.3f * Screen.width, 0.45f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "score:", normalTextSetting);
				GUI.Label(new Rect(0.65f * Screen.width, 0.45f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Score.ToString(), normalTextSetting);
				GUI.Label(new Rect(0.3f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "wonderful:", normalTextSetting);
				GUI.Label(new Rect(0.65f * Screen.width, 0.55f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Globle.Wonderful.ToString(), normalTextSetting);
				GUI.Label(new Rect(0.3f * Screen.width, 0.65f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "survive:", normalTextSetting);
				GUI.Label(new Rect(0.65f * Screen.width, 0.65f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), Player.surviveTime.ToString("f2"), normalTextSetting);
				if (Globle.GameOverUI && Globle.Score > BestScore)
				{
					GUI.Label(new Rect(0.35f * Screen.width, 0.1f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "NEW RECORD", normalTextSetting);
				}
			}
		}
		// The banner shows only while Time.time is before Globle.WonderfulShowTime, and only while
		// the player still has lives.
		if (Player.Lives > 0 && Globle.Wonderful > 0 && Time.time < Globle.WonderfulShowTime)
		{
			if (Application.loadedLevelName != "Level_05")
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.02f * SHeight, 0.7f * SWidth, 0.3f * SHeight), "Wonderful:  " + Globle.Wonderful, normalTextSetting);
			}
			else if (Time.time < Globle.BlockShowTime && Globle.BlockShowTime < Globle.WonderfulShowTime)
			{
				GUI.Label(new Rect(0.35f * Screen.width, 0.12f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Wonderful:  " + Globle.Wonderful, normalTextSetting);
			}
			else
			{
				GUI.Label(new Rect(0.35f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Wonderful:  " + Globle.Wonderful, normalTextSetting);
			}
		}
		if (Player.Lives > 0 && Globle.Block > 0 && Time.time < Globle.BlockShowTime)
		{
			// This is the mirror of the Level_05 Wonderful check above, but it applies in every
			// level. Outside Level_05, the Wonderful banner always stays on the top row.
			if (Time.time < Globle.WonderfulShowTime && Globle.BlockShowTime > Globle.WonderfulShowTime)
			{
				GUI.Label(new Rect(0.35f * Screen.width, 0.12f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Block:\t   " + Globle.Block, normalTextSetting);
			}
			else
			{
				GUI.Label(new Rect(0.35f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Block:\t   " + Globle.Block, normalTextSetting);
			}
		}
		// Item and bullet labels show while either player type has lives left; each level has its
		// own captions and columns, and Level_06 has none.
		if (Player.Lives > 0 || FunModePlayer.Lives > 0)
		{
			if (LevelName == "Level_05")
			{
				if (Player.Get_ItemInvincibilityTime)
				{
					GUI.Label(new Rect(0.05f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Invincibility", normalTextSetting);
				}
				if (Player.Item_Player_HighSpeed)
				{
					GUI.Label(new Rect(0.05f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SpeedUp", normalTextSetting);
				}
				// Bullet-type labels sit at the right, at 77% of the width in Level_05 and 70%
				// elsewhere; "Trace" always starts at 83% because its text is shorter.
				if (Globle.bulletType == "HighSpeed")
				{
					GUI.Label(new Rect(0.77f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HighSpeed", normalTextSetting);
				}
				if (Globle.bulletType == "SlowSpeed")
				{
					GUI.Label(new Rect(0.77f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SlowSpeed", normalTextSetting);
				}
				if (Globle.bulletType == "Trace")
				{
					GUI.Label(new Rect(0.83f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "Trace", normalTextSetting);
				}
			}
			if (LevelName == "Level_04")
			{
				if (Player.Get_ItemInvincibilityTime)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "invincibility", normalTextSetting);
				}
				if (Globle.bulletType == "HighSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "high speed", normalTextSetting);
				}
				if (Globle.bulletType == "SlowSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "slow speed", normalTextSetting);
				}
				if (Globle.bulletType == "Trace")
				{
					GUI.Label(new Rect(0.83f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "trace", normalTextSetting);
				}
			}
			if (LevelName == "Level_01")
			{
				if (Player.Item_Player_HighSpeed)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "speedup", normalTextSetting);
				}
				if (Player.Get_ItemInvincibilityTime)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "invincibility", normalTextSetting);
				}
				if (Globle.bulletType == "HighSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "high speed", normalTextSetting);
				}
				if (Globle.bulletType == "SlowSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "slow speed", normalTextSetting);
				}
				if (Globle.bulletType == "Trace")
				{
					GUI.Label(new Rect(0.83f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "trace", normalTextSetting);
				}
			}
			if (LevelName == "Level_02")
			{
				if (Player.Item_Player_HighSpeed)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SPEED UP", normalTextSetting);
				}
				if (Player.Get_ItemInvincibilityTime)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVINCIBILITY", normalTextSetting);
				}
				if (Globle.bulletType == "HighSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", normalTextSetting);
				}
				if (Globle.bulletType == "SlowSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", normalTextSetting);
				}
				if (Globle.bulletType == "Trace")
				{
					GUI.Label(new Rect(0.83f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", normalTextSetting);
				}
			}
			if (LevelName == "Level_03")
			{
				if (Player.Item_Player_HighSpeed)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SPEED UP", normalTextSetting);
				}
				if (Player.Get_ItemInvincibilityTime)
				{
					GUI.Label(new Rect(0f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "INVINCIBILITY", normalTextSetting);
				}
				if (Globle.bulletType == "HighSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "HIGH SPEED", normalTextSetting);
				}
				if (Globle.bulletType == "SlowSpeed")
				{
					GUI.Label(new Rect(0.7f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "SLOW SPEED", normalTextSetting);
				}
				if (Globle.bulletType == "Trace")
				{
					GUI.Label(new Rect(0.83f * Screen.width, 0.02f * SHeight, 0.5f * SWidth, 0.3f * SHeight), "TRACE", normalTextSetting);
				}
			}
			// The leading !Globle.bPause check short-circuits, so the button is not drawn at all
			// while paused. Its rect is fixed at 960x640 pixels rather than scaled. A click pauses
			// only when Globle.FinishGravity is set and Globle.broken is clear.
			if (!Globle.bPause && GUI.Button(new Rect(0, 0, 960, 640), Pause_texture, normalTextSetting) && Globle.FinishGravity && !Globle.broken && !Globle.bPause)
			{
				if (AudioResource)
				{
					// Tells the audio object to react to the pause before time is frozen.
					AudioResource.SendMessage("bPause");
				}
				Globle.bPause = true;
				// A time scale of zero stops Time.deltaTime-driven motion, so the game stays
				// frozen until something else restores the scale.
				Time.timeScale = 0;
			}
		}
	}

	public void CheckVersion()
	{
		SWidth = Screen.width;
		SHeight = Screen.height;
		// Only these three exact resolutions set a tag; any other size, or a rotated 320x480,
		// leaves Globle.iphoneVersion unchanged.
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
}
