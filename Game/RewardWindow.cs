/*
 * Shows a small timed popup with either a reward amount or an achievement text. Each callback
 * stores what to show, raises its flag, plays the click sound when sound is on, and records
 * Time.time in Timer. OnGUI draws whichever flags are set. Update clears both flags once
 * ShowWindowTime seconds have passed since the last callback.
 */
using UnityEngine;
using UnityEngine.Internal;
using System.Runtime.CompilerServices;

public class RewardWindow : MonoBehaviour
{

	public Texture2D texWindow;
	
	public int WindowWidth;
	public int WindowHeight;
	
	public Font myFont_normal;
	public Font myFont_normal_ip4;
	Gui_AlphaButton m_btnWindow = null;
	
	int RewardNumber;
	string RewardString;
	
	float Window_Position_X = 0.17f;
	float Window_Position_Y = 0.01f;
	
	bool bShowTapjoyReward = false;
	bool bShowTapjoyAchievement = false;
	/// <summary>
	/// Seconds a popup stays up; a callback at 10 s with 3 here hides the popup after 13 s.
	/// </summary>
	public float ShowWindowTime;
	
	public AudioClip Audio_Button;
	float Timer;

	GUIStyle stl_normal = new GUIStyle();
	GUIStyle stl_large = new GUIStyle();
	GUIStyle stl_normal_ip4 = new GUIStyle();
	GUIStyle stl_large_ip4 = new GUIStyle();		
	
void Start ()
{
	bShowTapjoyReward= false;
	

	m_btnWindow = new Gui_AlphaButton();
	m_btnWindow.m_BtnTexNormal = texWindow;
	m_btnWindow.m_BtnTexClicked = texWindow;
	// Here the Y uses twice Window_Position_Y; the callbacks recompute the position without that
	// factor.
	m_btnWindow.m_BtnPos = new Vector2(Window_Position_X*Screen.width,Window_Position_Y * 2 *Screen.height);
	m_btnWindow.m_fAlphaThreshold = 0.0f;
	m_btnWindow.m_BtnSize = new Vector2(WindowWidth,WindowHeight);
	m_btnWindow.m_bEnable = true;
}





void Update ()
{
	if(Time.time > Timer + ShowWindowTime) 
	{
		bShowTapjoyReward = false;
		bShowTapjoyAchievement = false;
	}

}


void OnGUI()
{
	if(bShowTapjoyReward == true)
		ShowReward(RewardNumber,RewardString);
	
	if(bShowTapjoyAchievement == true)
		ShowTapjoyAchievement(RewardString);	
}





void ShowRewardCallBack(int Number)
{
	// On iphone3 the X fraction is doubled only once. 0.17 becomes 0.34, which then fails the <=
	// 0.3 test, so later callbacks leave it alone.
	if(Globle.iphoneVersion == "iphone3" && Window_Position_X <= 0.3f)
	{
		Window_Position_X *= 2;
		m_btnWindow.m_BtnPos = new Vector2(Window_Position_X*Screen.width,Window_Position_Y*Screen.height);		
	}
		
		RewardNumber = Number;
		bShowTapjoyReward = true;
	
		if(Globle_Menu.SoundOn == true)
		{
			
		audio.clip = Audio_Button;
		audio.Play();
			
		}
	
		// Restarts the display period, so a new callback extends a popup that is already open.
		Timer = Time.time;		
}

void ShowTapjoyAchievementCallBack(string des)
{
	if(Globle.iphoneVersion == "iphone3" && Window_Position_X <= 0.3f)
	{
		Window_Position_X *= 2;
		m_btnWindow.m_BtnPos = new Vector2(Window_Position_X*Screen.width,Window_Position_Y*Screen.height);		
	}
	RewardString = des;
	bShowTapjoyAchievement = true;	
	
	if(Globle_Menu.SoundOn == true)
	{
		
	audio.clip = Audio_Button;
	audio.Play();
		
	}
	
	Timer = Time.time;	
}

void ShowReward(int Number, string Description)
{
	// The font defaults to the ip4 one; only "iphone3" selects myFont_normal.
	stl_normal.font = myFont_normal_ip4;
	stl_normal.normal.textColor =Color.black;
	
	
	if(Globle.iphoneVersion == "iphone3")
		stl_normal.font = myFont_normal;	
	
	if(Globle.iphoneVersion == "iphone4")
		stl_normal.font = myFont_normal_ip4;
	
	
	if(Globle.iphoneVersion == "ipad")
		stl_normal.font = myFont_normal_ip4;	
	
	
	
	if(m_btnWindow.BtnClick())
	{
		
	}
	
	
	// The amount is drawn as "+ " and the number, so 25 gives "+ 25", with slightly smaller
	// offsets on iphone3.
	if(Globle.iphoneVersion == "iphone3")
		GUI.Label(new Rect(0.38f * Screen.width,0.075f * Screen.height,1.7f * Screen.width,1.3f * Screen.height),"+ "+ Number,stl_normal);	
	else
		GUI.Label(new Rect(0.39f * Screen.width,0.09f * Screen.height,1.7f * Screen.width,1.3f * Screen.height),"+ "+ Number,stl_normal);
}

void ShowTapjoyAchievement(string Description)
{
	stl_normal.font = myFont_normal_ip4;
	stl_normal.normal.textColor =Color.black;
	
	if(Globle.iphoneVersion == "iphone3")
		stl_normal.font = myFont_normal;	
	
	if(Globle.iphoneVersion == "iphone4")
		stl_normal.font = myFont_normal_ip4;
	
	
	if(Globle.iphoneVersion == "ipad")
		stl_normal.font = myFont_normal_ip4;	

		
	if(m_btnWindow.BtnClick())
	{
		
	}
	
	
	if(Globle.iphoneVersion == "iphone3")
		GUI.Label(new Rect(0.38f * Screen.width,0.075f * Screen.height,1.7f * Screen.width,1.3f * Screen.height),Description,stl_normal);		
	else
		GUI.Label(new Rect(0.39f * Screen.width,0.09f * Screen.height,1.7f * Screen.width,1.3f * Screen.height),Description,stl_normal);
}

	
}
