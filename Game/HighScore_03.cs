/*
 * Draws a five-row high-score table with Unity's immediate-mode GUI, then moves on to the main
 * menu when the player taps or presses space. Start caches the screen size and reads the device
 * string from the Globle component on the same object. OnGUI runs on every GUI event: it picks
 * fonts by that string, reads each score from PlayerPrefs and blinks the row whose index matches
 * Globle.Position_Score. The Loaded flag is set once the menu load begins; it stops repeated loads
 * and swaps the bottom prompt.
 */
using UnityEngine;

[System.Serializable]
public class HighScore_03 : MonoBehaviour
{
	
	
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	public Font myFont_small;

	
	private int Position_Score = -1;
	/// <summary>
	/// Length in seconds of each half of the blink: the placed row is hidden for one interval, then
	/// shown for one.
	/// </summary>
	public float BlingBlingRate;
	/// <summary>
	/// Start of the current blink cycle in Time.time seconds; it is reset each time two intervals
	/// have passed.
	/// </summary>
	private float BlingTime;
	 private string iphoneVersion ;
	/// <summary>
	/// Screen size cached in Start. It sets the width and height of every label rect, while the
	/// positions use the live Screen size.
	/// </summary>
	int SWidth;
	int SHeight;
	bool Loaded;
	
	public void Start ()
	{
		  Globle Globle = (Globle) GetComponent(typeof(Globle));
		iphoneVersion = Globle.iphoneVersion ;
		SWidth = Screen.width;
		SHeight = Screen.height;
		Loaded = false;
		// Time.time is scaled time, so with a time scale of 0 it stops and the blink would freeze;
		// setting 1 here keeps it advancing.
		Time.timeScale = 1;
		BlingTime = Time.time;
		
	}
	
	
	public void OnGUI ()
	{
		// Styles are rebuilt on each OnGUI call from the font fields. A device string other than
		// the three checked leaves the style's font unset.
		GUIStyle myFontStyle_large = new GUIStyle();
		GUIStyle myFontStyle_normal = new GUIStyle();

		GUIStyle myFontStyle_large_ip4 = new GUIStyle();
		GUIStyle myFontStyle_normal_ip4 = new GUIStyle();

		
		if (iphoneVersion =="iphone3")
		{
			myFontStyle_large.font = myFont_large;
			myFontStyle_normal.font = myFont_normal;
		}
		
		if (iphoneVersion=="iphone4")
		{
			myFontStyle_large.font = myFont_large_ip4;
			myFontStyle_normal.font = myFont_normal_ip4;
		}
		
		if (iphoneVersion=="ipad")
		{
			myFontStyle_large.font = myFont_large_ip4;
			myFontStyle_normal.font = myFont_normal_ip4;
		}
		
		myFontStyle_large.normal.textColor = Color.white;
		myFontStyle_normal.normal.textColor = Color.white;
		
		if ((myFontStyle_large != null)&& (myFontStyle_normal != null) )
		{
            // Blink for the highlighted row. With BlingBlingRate 0.5 and BlingTime 10, nothing is
            // drawn from 10.0 to 10.5 and the row is drawn from 10.5 to 11.0. On the first frame
            // after 11.0, BlingTime becomes that frame's time, the row is drawn once more and the
            // hidden half starts again.
            if (Globle.Position_Score == 0)
			{
				
				if (Time.time <=BlingTime + BlingBlingRate)
				{
					
				}
				else
				{
					if (Time.time <=BlingTime + BlingBlingRate * 2)
					{
						
					}
					else
					{
							BlingTime=Time.time;
					}
					// Rows sit at 30%, 40% and so on up to 70% of screen height; the rank label
					// starts at 30% of the width and the score at 55%.
					GUI.Label(new Rect(0.3f * Screen.width,0.3f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"1st", myFontStyle_normal);
					// PlayerPrefs.GetInt returns 0 for a missing key, so a table that was never
					// saved shows zeros.
					GUI.Label(new Rect(0.55f * Screen.width,0.3f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_01").ToString(), myFontStyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width,0.3f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"1st", myFontStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width,0.3f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_01").ToString(), myFontStyle_normal);
			}
			
            // Same blink as the first row, applied to the second row and key Score_Zombie_02. The
            // later rows repeat it with their own offsets and keys, all sharing BlingTime.
            if (Globle.Position_Score == 1)
			{
				
				if (Time.time <=BlingTime + BlingBlingRate)
				{
					
				}
				else
				{
					if (Time.time <=BlingTime + BlingBlingRate * 2)
					{
						
					}
					else
					{
							BlingTime=Time.time;
					}
					GUI.Label(new Rect(0.3f * Screen.width,0.4f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"2nd", myFontStyle_normal);
					GUI.Label(new Rect(0.55f * Screen.width,0.4f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_02").ToString(), myFontStyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width,0.4f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"2nd", myFontStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width,0.4f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_02").ToString(), myFontStyle_normal);
			}
			
            if (Globle.Position_Score == 2)
			{
				
				if (Time.time <=BlingTime + BlingBlingRate)
				{
					
				}
				else
				{
					if (Time.time <=BlingTime + BlingBlingRate * 2)
					{
						
					}
					else
					{
							BlingTime=Time.time;
					}
					GUI.Label(new Rect(0.3f * Screen.width,0.5f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"3rd", myFontStyle_normal);
					GUI.Label(new Rect(0.55f * Screen.width,0.5f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_03").ToString(), myFontStyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width,0.5f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"3rd", myFontStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width,0.5f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_03").ToString(), myFontStyle_normal);
			}
			
            if (Globle.Position_Score == 3)
			{
				
				if (Time.time <=BlingTime + BlingBlingRate)
				{
					
				}
				else
				{
					if (Time.time <=BlingTime + BlingBlingRate * 2)
					{
						
					}
					else
					{
							BlingTime=Time.time;
					}
					GUI.Label(new Rect(0.3f * Screen.width,0.6f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"4th", myFontStyle_normal);
					GUI.Label(new Rect(0.55f * Screen.width,0.6f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_04").ToString(), myFontStyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width,0.6f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"4th", myFontStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width,0.6f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_04").ToString(), myFontStyle_normal);
			}
			
            if (Globle.Position_Score == 4)
			{
				
				if (Time.time <=BlingTime + BlingBlingRate)
				{
					
				}
				else
				{
					if (Time.time <=BlingTime + BlingBlingRate * 2)
					{
						
					}
					else
					{
							BlingTime=Time.time;
					}
					GUI.Label(new Rect(0.3f * Screen.width,0.7f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"5th", myFontStyle_normal);
					GUI.Label(new Rect(0.55f * Screen.width,0.7f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_05").ToString(), myFontStyle_normal);
				}
			}
			else
			{
				GUI.Label(new Rect(0.3f * Screen.width,0.7f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"5th", myFontStyle_normal);
				GUI.Label(new Rect(0.55f * Screen.width,0.7f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,PlayerPrefs.GetInt("Score_Zombie_05").ToString(), myFontStyle_normal);
			}
			// Loaded stays false until a tap or space starts the menu load below, so the prompt
			// changes on the GUI pass after that input.
			if (!Loaded)
			GUI.Label(new Rect(0.3f * Screen.width,0.9f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"Tap to continue", myFontStyle_normal);
			else
			GUI.Label(new Rect(0.35f * Screen.width,0.9f * Screen.height,0.7f * SWidth,0.3f*SHeight) ,"LOADING...", myFontStyle_normal);
			
		}
		
		
		
		// Editor-only shortcut that wipes every PlayerPrefs key, including the five stored scores,
		// so the table shows zeros from the next pass on.
		if (Application.isEditor && Input.GetKeyDown("c"))
		{
			PlayerPrefs.DeleteAll();
		}
		
		// OnGUI may run several times a frame and a touch lasts many frames; the Loaded check lets
		// LoadLevelAsync start only once.
		if ( ( Input.touchCount > 0 ) || (Input.GetKeyDown("space")))
		{
			if (!Loaded)
			{
				Application.LoadLevelAsync("MainMenu_03");
				Loaded = true;
			}
		}
		
	}
}
