/*
 * Shows the five saved scores, read from the PlayerPrefs keys Score_Fish_01 to Score_Fish_05, as a
 * ranked list. The row at Globle.Position_Score blinks. A tap or the space key loads MainMenu_04
 * asynchronously. Start captures the device tag and screen size once, and OnGUI rebuilds its
 * styles and redraws every row on each GUI pass. Loaded switches the footer from the continue
 * prompt to a loading message and keeps the load from starting twice.
 */
using UnityEngine;
using System;

[Serializable]
public class HighScore_04 : MonoBehaviour
{
	
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	
	
	private int Position_Score;
	public float BlingBlingRate;
	private float BlingTime ;
	
	private string iphoneVersion;
	private int SWidth;
	private int SHeight;
	
	//读取关卡
	private bool Loaded;
	
	public HighScore_04 ()
	{
		Position_Score = -1;
	}
	
	// Use this for initialization
	public void  Start ()
	{
		
		iphoneVersion = Globle.iphoneVersion;
	     
		 SWidth = Screen.width;
	     SHeight = Screen.height;
		 
		 Loaded = false;
		 
		// Time.time, which the blink reads, advances with timeScale, so a scale left at zero would
		// freeze the blink.
		Time.timeScale = 1;
		BlingTime = Time.time;
		
	}
	
	public void  OnGUI (){
		
		GUIStyle standard0 = new GUIStyle();
		GUIStyle standard = new GUIStyle();
		GUIStyle standard2 = new GUIStyle();
		GUIStyle standard4 = new GUIStyle();
		
		
		// A tag other than these three leaves both fonts unset. The ipad tag shares the iphone4
		// fonts.
		if (iphoneVersion == "iphone3" )
		{
			standard0.font = myFont_large;
			standard.font = myFont_normal;
		}

		if (iphoneVersion =="iphone4" )
		{
			standard0.font = myFont_large_ip4;
			standard.font = myFont_normal_ip4;
		}
		
		if (iphoneVersion =="ipad" )
		{
			standard0.font = myFont_large_ip4;
			standard.font = myFont_normal_ip4;
		}
		
		
		standard0.normal.textColor = Color.blue;
		standard.normal.textColor = Color.blue;
		
	   if (standard0 != null && standard != null)
		{			
			if (Globle.Position_Score == 0)
			{	
				// The highlighted row is hidden for BlingBlingRate seconds after BlingTime and
				// drawn after that. Once twice the rate has passed, BlingTime restarts. With a
				// rate of 0.5 the row is off from 0 to 0.5 s and on from 0.5 to 1.0 s, then
				// repeats. A Position_Score of -1 draws every row steadily.
				if (Time.time>BlingTime + BlingBlingRate)
				{
					if (Time.time> BlingTime + BlingBlingRate*2)
						BlingTime = Time.time;
					
					// Rows sit 10% of the screen height apart, from 40% to 80%. Rank text starts
					// at 35% of the width and the score at 50%. The rect sizes use the screen size
					// captured in Start.
					GUI.Label(new Rect (0.35f*Screen.width,0.4f*Screen.height,0.7f*SWidth,0.3f*SHeight),"1st",standard);
					GUI.Label(new Rect (0.5f*Screen.width,0.4f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_01").ToString(),standard);
				}
			}
			
			else
			{
				GUI.Label(new Rect (0.35f*Screen.width,0.4f*Screen.height,0.7f*SWidth,0.3f*SHeight),"1st",standard);
				GUI.Label(new Rect (0.5f*Screen.width,0.4f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_01").ToString(),standard);
			}
			
			
			if (Globle.Position_Score == 1)
			{	
				if (Time.time>BlingTime + BlingBlingRate)
				{
					if (Time.time> BlingTime + BlingBlingRate*2)
						BlingTime = Time.time;
					
					GUI.Label(new Rect (0.35f*Screen.width,0.5f*Screen.height,0.7f*SWidth,0.3f*SHeight),"2nd",standard);
					GUI.Label(new Rect (0.5f*Screen.width,0.5f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_02").ToString(),standard);
				}
			}
			
			else
			{
				GUI.Label(new Rect (0.35f*Screen.width,0.5f*Screen.height,0.7f*SWidth,0.3f*SHeight),"2nd",standard);
				GUI.Label(new Rect (0.5f*Screen.width,0.5f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_02").ToString(),standard);
			}
			
			if (Globle.Position_Score == 2)
			{	
				if (Time.time>BlingTime + BlingBlingRate)
				{
					if (Time.time> BlingTime + BlingBlingRate*2)
						BlingTime = Time.time;
					
					GUI.Label(new Rect (0.35f*Screen.width,0.6f*Screen.height,0.7f*SWidth,0.3f*SHeight),"3rd",standard);
					GUI.Label(new Rect (0.5f*Screen.width,0.6f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_03").ToString(),standard);
				}
			}
			
			else
			{
				GUI.Label(new Rect (0.35f*Screen.width,0.6f*Screen.height,0.7f*SWidth,0.3f*SHeight),"3rd",standard);
				GUI.Label(new Rect (0.5f*Screen.width,0.6f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_03").ToString(),standard);
			}
			
			
			if (Globle.Position_Score == 3)
			{	
				if (Time.time>BlingTime + BlingBlingRate)
				{
					if (Time.time> BlingTime + BlingBlingRate*2)
						BlingTime = Time.time;
					
					GUI.Label(new Rect (0.35f*Screen.width,0.7f*Screen.height,0.7f*SWidth,0.3f*SHeight),"4th",standard);
					GUI.Label(new Rect (0.5f*Screen.width,0.7f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_04").ToString(),standard);
				}
			}
			
			else
			{
				GUI.Label(new Rect (0.35f*Screen.width,0.7f*Screen.height,0.7f*SWidth,0.3f*SHeight),"4th",standard);
				GUI.Label(new Rect (0.5f*Screen.width,0.7f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_04").ToString(),standard);
			}
			
			
			if (Globle.Position_Score == 4)
			{	
				if (Time.time>BlingTime + BlingBlingRate)
				{
					if (Time.time> BlingTime + BlingBlingRate*2)
						BlingTime = Time.time;
					
					GUI.Label(new Rect (0.35f*Screen.width,0.8f*Screen.height,0.7f*SWidth,0.3f*SHeight),"5th",standard);
					GUI.Label(new Rect (0.5f*Screen.width,0.8f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_05").ToString(),standard);
				}
			}
			
			else
			{
				GUI.Label(new Rect (0.35f*Screen.width,0.8f*Screen.height,0.7f*SWidth,0.3f*SHeight),"5th",standard);
				GUI.Label(new Rect (0.5f*Screen.width,0.8f*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Fish_05").ToString(),standard);
			}
			
			
			
			
			// Changed only after all rows are drawn, so only the footer is white.
			standard.normal.textColor = Color.white;
			
			if (!Loaded)
				GUI.Label(new Rect (0.35f*Screen.width,0.95f*Screen.height,0.7f*SWidth,0.3f*SHeight),"TAP TO CONTINUE",standard);
			else
				GUI.Label(new Rect (0.4f*Screen.width,0.95f*Screen.height,0.7f*SWidth,0.3f*SHeight),"LOADING...",standard);
		}
		
		// In the editor, pressing C clears all saved prefs, scores included.
		if (Application.isEditor && Input.GetKeyDown("c"))  
			PlayerPrefs.DeleteAll();
		
		// The inner if has no braces of its own. A touch or space press starts the load only while
		// Loaded is still false.
		if ((Input.touchCount>0||Input.GetKeyDown("space")) )
		 if (!Loaded)
		{
			Application.LoadLevelAsync ("MainMenu_04");
			Loaded = true;
		}	
		
	}	
}
