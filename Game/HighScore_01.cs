/*
 * Draws the best-score screen. It lists five stored scores and blinks the row whose index is in
 * Globle.Position_Score. A touch or the space key loads the main menu scene once. Fonts depend on
 * the device string in Globle. The screen size is read once in Start and used for label widths,
 * while label positions use the live Screen size.
 */
using System;
using UnityEngine;

[Serializable]
public class HighScore_01 : MonoBehaviour
{
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_small;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	
	public float BlingBlingRate;
	float BlingTime;
	
	/// <summary>
	/// Only "iphone3", "iphone4" and "ipad" pick fonts; any other value leaves the styles on the
	/// default font.
	/// </summary>
	string iphoneVersion;
	int SWidth;
	int SHeight;
	
	/// <summary>
	/// Set once the menu load starts, so later input does not request the scene again; the bottom
	/// label also switches to "loading...".
	/// </summary>
	bool Loaded;
	
    void Start() 
    {
		
		iphoneVersion = Globle.iphoneVersion;
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		Loaded = false;
		
		// Time.time does not advance at timeScale 0, so this restores normal time for the blink
		// timing.
		Time.timeScale = 1;
		BlingTime = Time.time;
    }
	
	void OnGUI()
	{
		// OnGUI can run several times per frame, and these styles are rebuilt on every call.
		GUIStyle tempstyle_large = new GUIStyle();
		GUIStyle tempstyle_normal = new GUIStyle();
		
		if(iphoneVersion == "iphone3")
		{
			tempstyle_large.font = myFont_large;
			tempstyle_normal.font = myFont_normal;
		}
		if(iphoneVersion == "iphone4")
		{
			tempstyle_large.font = myFont_large_ip4;
			tempstyle_normal.font = myFont_normal_ip4;
		}
		if(iphoneVersion == "ipad")
		{
			tempstyle_large.font = myFont_large_ip4;
			tempstyle_normal.font = myFont_normal_ip4;
		}
		
		tempstyle_large.normal.textColor = Color.white;
		tempstyle_normal.normal.textColor = Color.white;
		
        if(tempstyle_large != null && tempstyle_normal != null)
		{
			GUI.Label(new Rect(0.3f * Screen.width, 0.1f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "BESTSCORE", tempstyle_large);
			
			// Blink cycle: with BlingBlingRate 0.5, the row is hidden for 0.5 s, shown for the
			// next 0.5 s, then BlingTime resets. The reset frame still draws the row.
			// Position_Score values outside 0 to 4 make no row blink.
			if(Globle.Position_Score == 0)
			{
				if(Time.time <= BlingTime + BlingBlingRate)
				{
				}
				else
				{
					if(Time.time <= BlingTime + BlingBlingRate * 2)
					{
					}
					else
						BlingTime = Time.time;
						
					GUI.Label(new Rect(0.3f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "1st", tempstyle_normal);
					// Scores are read from PlayerPrefs keys Score_Mogu_01 to 05; a missing key
					// shows 0.
					GUI.Label(new Rect(0.5f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_01").ToString(), tempstyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "1st", tempstyle_normal);
				GUI.Label(new Rect(0.5f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_01").ToString(), tempstyle_normal);
			}
			
			if(Globle.Position_Score == 1)
			{
				if(Time.time <= BlingTime + BlingBlingRate)
				{
				}
				else
				{
					if(Time.time <= BlingTime + BlingBlingRate * 2)
					{
					}
					else
						BlingTime = Time.time;
						
					GUI.Label(new Rect(0.3f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "2nd", tempstyle_normal);
					GUI.Label(new Rect(0.5f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_02").ToString(), tempstyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "2nd", tempstyle_normal);
				GUI.Label(new Rect(0.5f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_02").ToString(), tempstyle_normal);
			}
			
			if(Globle.Position_Score == 2)
			{
				if(Time.time <= BlingTime + BlingBlingRate)
				{
				}
				else
				{
					if(Time.time <= BlingTime + BlingBlingRate * 2)
					{
					}
					else
						BlingTime = Time.time;
						
					GUI.Label(new Rect(0.3f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "3rd", tempstyle_normal);
					GUI.Label(new Rect(0.5f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_03").ToString(), tempstyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "3rd", tempstyle_normal);
				GUI.Label(new Rect(0.5f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_03").ToString(), tempstyle_normal);
			}
			
			if(Globle.Position_Score == 3)
			{
				if(Time.time <= BlingTime + BlingBlingRate)
				{
				}
				else
				{
					if(Time.time <= BlingTime + BlingBlingRate * 2)
					{
					}
					else
						BlingTime = Time.time;
						
					GUI.Label(new Rect(0.3f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "4th", tempstyle_normal);
					GUI.Label(new Rect(0.5f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_04").ToString(), tempstyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "4th", tempstyle_normal);
				GUI.Label(new Rect(0.5f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_04").ToString(), tempstyle_normal);
			}
			
			if(Globle.Position_Score == 4)
			{
				if(Time.time <= BlingTime + BlingBlingRate)
				{
				}
				else
				{
					if(Time.time <= BlingTime + BlingBlingRate * 2)
					{
					}
					else
						BlingTime = Time.time;
						
					GUI.Label(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "5th", tempstyle_normal);
					GUI.Label(new Rect(0.5f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_05").ToString(), tempstyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "5th", tempstyle_normal);
				GUI.Label(new Rect(0.5f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Mogu_05").ToString(), tempstyle_normal);
			}
			
			if(Loaded == false)
				GUI.Label(new Rect(0.3f * Screen.width, 0.9f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "tap to continue", tempstyle_normal);
			else
				GUI.Label(new Rect(0.35f * Screen.width, 0.9f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "loading...", tempstyle_normal);
		}
		
		// In the editor, pressing C clears all stored PlayerPrefs, including the five scores.
		if(Application.isEditor && Input.GetKeyDown("c"))
		{
			PlayerPrefs.DeleteAll();
		}
		
		// A touch that is held keeps touchCount above 0 on later calls; Loaded keeps
		// LoadLevelAsync to a single call.
		if(Input.touchCount > 0 || Input.GetKeyDown("space"))
		{
			if(Loaded == false)
			{
				Application.LoadLevelAsync("MainMenu_01");
				Loaded = true;
			}
		}
	}
}
