/*
 * Shows the five stored high scores as a ranked table and, on a touch or the space key, loads the
 * main menu scene. Start caches the device version string and the screen size once; OnGUI then
 * rebuilds its styles on every call, draws each rank from its PlayerPrefs key, blinks the row
 * whose index is in Globle.Position_Score, and starts the asynchronous load at most once.
 */
using UnityEngine;

public class HighScore_02 : MonoBehaviour 
{
	
	public Font  myFont_large;
	public Font  myFont_normal;
	public Font  myFont_large_ip4;
	public Font  myFont_normal_ip4;
	public Font  myFont_small;
	public float BlingBlingRate;
	private float BlingTime;
	private string iphoneVersion;
	private int SWidth;
	private int SHeight;
	/// <summary>
	/// Tracks whether the main menu load has begun; OnGUI uses it to pick the prompt text and to
	/// start that load only once.
	/// </summary>
	private bool Loaded;
	
	// Use this for initialization
	public void Start () 
	{
		iphoneVersion = Globle.iphoneVersion;
		SWidth = Screen.width;
		SHeight = Screen.height;
		Loaded = false;
		// Restores normal game speed, undoing any scale left over from play, such as the 0.5 set
		// by the slow-motion item.
		Time.timeScale = 1;
		// Starting point of the blink cycle used in OnGUI.
		BlingTime = Time.time;
	}
	
	public void OnGUI()
	{
		GUIStyle Large_fontStyle = new GUIStyle();
		GUIStyle Normal_fontStyle = new GUIStyle();		
		GUIStyle Small_fontStyle = new GUIStyle();		
		GUIStyle Press_fontStyle = new GUIStyle();		
		
		// Fonts are chosen by the cached version string, and on any other value the styles keep
		// their default font; "iphone4" and "ipad" share the same fonts.
		if(iphoneVersion == "iphone3")
		{
			Large_fontStyle.font = myFont_large;
			Normal_fontStyle.font = myFont_normal;
		}
		if(iphoneVersion == "iphone4")
		{
			Large_fontStyle.font = myFont_large_ip4;
			Normal_fontStyle.font = myFont_normal_ip4;
		}
		if(iphoneVersion == "ipad")
		{
			Large_fontStyle.font = myFont_large_ip4;
			Normal_fontStyle.font = myFont_normal_ip4;
		}
		Large_fontStyle.normal.textColor = Color.white;
		Normal_fontStyle.normal.textColor = Color.white;
		if(Large_fontStyle != null && Normal_fontStyle != null)
		{
			// A value of -1, set by UpdateHighScore_02.Start when no new record was made, matches
			// no row, so all five rows are drawn steadily.
			if(Globle.Position_Score == 0)
			{
				// The new entry blinks: it is hidden for BlingBlingRate seconds after BlingTime,
				// then shown until 2 × BlingBlingRate has passed, when BlingTime resets to now and
				// the cycle repeats. With a rate of 0.5 and BlingTime at 10, the row is hidden
				// from 10 to 10.5 and shown from 10.5 to 11.
				if(Time.time > BlingTime + BlingBlingRate)
				{
					if(Time.time > BlingTime + BlingBlingRate * 2)
						BlingTime = Time.time;
					// Positions use the live Screen size while widths and heights use the sizes
					// cached in Start; rows sit 0.1 of the screen height apart, from 0.35 down to
					// 0.75.
					GUI.Label(new Rect(0.3f * Screen.width , 0.35f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "1st", Normal_fontStyle);
					GUI.Label(new Rect(0.5f * Screen.width , 0.35f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_01").ToString(), Normal_fontStyle);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width , 0.35f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "1st", Normal_fontStyle);
				GUI.Label(new Rect(0.5f * Screen.width , 0.35f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_01").ToString(), Normal_fontStyle);				
			}
			if(Globle.Position_Score == 1)
			{
				if(Time.time > BlingTime + BlingBlingRate)
				{
					if(Time.time > BlingTime + BlingBlingRate * 2)
						BlingTime = Time.time;
					GUI.Label(new Rect(0.3f * Screen.width , 0.45f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "2nd", Normal_fontStyle);
					GUI.Label(new Rect(0.5f * Screen.width , 0.45f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_02").ToString(), Normal_fontStyle);				
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width , 0.45f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "2nd", Normal_fontStyle);
				GUI.Label(new Rect(0.5f * Screen.width , 0.45f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_02").ToString(), Normal_fontStyle);				
			}
			if(Globle.Position_Score == 2)
			{
				if(Time.time > BlingTime + BlingBlingRate)
				{
					if(Time.time > BlingTime + BlingBlingRate * 2)
						BlingTime = Time.time;
					GUI.Label(new Rect(0.3f * Screen.width , 0.55f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "3rd", Normal_fontStyle);
					GUI.Label(new Rect(0.5f * Screen.width , 0.55f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_03").ToString(), Normal_fontStyle);			
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width , 0.55f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "3rd", Normal_fontStyle);
				GUI.Label(new Rect(0.5f * Screen.width , 0.55f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_03").ToString(), Normal_fontStyle);				
			}
			if(Globle.Position_Score == 3)
			{
				if(Time.time > BlingTime + BlingBlingRate)
				{
					if(Time.time > BlingTime + BlingBlingRate * 2)
						BlingTime = Time.time;
					GUI.Label(new Rect(0.3f * Screen.width , 0.65f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "4th", Normal_fontStyle);
					GUI.Label(new Rect(0.5f * Screen.width , 0.65f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_04").ToString(), Normal_fontStyle);	
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width , 0.65f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "4th", Normal_fontStyle);
				GUI.Label(new Rect(0.5f * Screen.width , 0.65f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_04").ToString(), Normal_fontStyle);
			}
			if(Globle.Position_Score == 4)
			{
				if(Time.time > BlingTime + BlingBlingRate)
				{
					if(Time.time > BlingTime + BlingBlingRate * 2)
						BlingTime = Time.time;
					GUI.Label(new Rect(0.3f * Screen.width , 0.75f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "5th", Normal_fontStyle);
					GUI.Label(new Rect(0.5f * Screen.width , 0.75f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_05").ToString(), Normal_fontStyle);			
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width , 0.75f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "5th", Normal_fontStyle);
				GUI.Label(new Rect(0.5f * Screen.width , 0.75f *Screen.height, 0.7f * SWidth, 0.3f * SHeight),PlayerPrefs.GetInt("Score_Plane_05").ToString(), Normal_fontStyle);				
			}

			if(!Loaded)
				GUI.Label(new Rect(0.3f * Screen.width , 0.9f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "tap to continue", Normal_fontStyle);			
			else
				GUI.Label(new Rect(0.32f * Screen.width , 0.9f *Screen.height, 0.7f * SWidth, 0.3f * SHeight), "loading...", Normal_fontStyle);	
		}
		
		// In the editor, pressing c wipes every PlayerPrefs key, all stored scores included.
		if(Application.isEditor && Input.GetKeyDown("c"))
			PlayerPrefs.DeleteAll();
		
		// Input is polled inside OnGUI, which Unity can call more than once per frame, so the
		// Loaded check rather than the key state keeps the load to a single call.
		if(Input.touchCount > 0 || Input.GetKeyDown("space"))
		{
			if(!Loaded)
			{
				Application.LoadLevelAsync("MainMenu_02");
				Loaded = true;
			}
		}
	}
}
