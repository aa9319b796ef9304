/*
 * Draws and runs the in-game pause menu with immediate-mode GUI. Start builds every
 * Gui_AlphaButton in a fixed 480×320 layout, with all of them disabled. Each OnGUI pass then
 * enables or disables the buttons from the shared flags Globle.bPause and Globle.bPositionSetting,
 * and acts on any button whose BtnClick() reports true. The menu can resume play, reload the level
 * or load a menu scene. It also picks the tilt baseline kept in Globle.g_AccelerationBaseX/Y and
 * saves that choice in PlayerPrefs under "Position". The third choice opens a calibration mode:
 * its Set button samples the accelerometer and its Done button closes the mode again.
 */
using System;


using UnityEngine;
using UnityEngine.Internal;
using System.Runtime.CompilerServices;

public class PauseUI : MonoBehaviour
{
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	
	/// <summary>
	/// Red, green and blue parts of the text colour used by Description; Color reads each one on a
	/// 0 to 1 scale.
	/// </summary>
	public float textColr_R;
	public float textColr_G;
	public float textColr_B;

	public GameObject Bullet;
	/// <summary>
	/// World X and Y where the calibration Bullet is spawned when the third position button is
	/// pressed.
	/// </summary>
	public float RestX;public float RestY;
	GameObject d_Bullet;
	Transform crate;
	
	public GameObject BackGround;
	public Texture2D texRotationLeft;
	public Texture2D texRotationLeftClick;
	public Texture2D Restart_texture;
	public Texture2D Restart_textureClick;
	public Texture2D Quit_texture;
	public Texture2D Quit_textureClick;	
	public Texture2D Position_01_texture;
	public Texture2D Position_02_texture;
	public Texture2D Position_03_texture;
	public Texture2D PositionBack_texture;
	public Texture2D PositionMark_texture;
	public Texture2D PositionSet_texture;
	public Texture2D PositionSetClick_texture;
	public Texture2D PositionDone_texture;
	public Texture2D PositionDoneClick_texture;
	
	Gui_AlphaButton m_btnRotLeft = null;
	Gui_AlphaButton m_Restart_texture = null;
	Gui_AlphaButton m_Quit_texture = null;
	Gui_AlphaButton m_Position_01_texture = null;
	Gui_AlphaButton m_Position_02_texture = null;
	Gui_AlphaButton m_Position_03_texture = null;
	Gui_AlphaButton m_Position_Back_texture = null;
	Gui_AlphaButton m_Position_Mark_texture = null;
	Gui_AlphaButton m_Position_Set_texture = null;
	Gui_AlphaButton m_Position_Done_texture = null;
	

	
	public int BtnWidth;
	public int BtnHeight;	
	/// <summary>
	/// Layout units, set to 480 and 320 in Start; every button position is a fraction of these
	/// rather than of Screen.width and Screen.height.
	/// </summary>
	int SWidth;
int SHeight;

	public AudioClip Audio_Button;
	public  GameObject AudioResource;
	/// <summary>
	/// Number of OnGUI passes, counted in Globle.BlingTime, that must go by before the resume,
	/// restart and quit buttons respond again.
	/// </summary>
	int Duration;

	/// <summary>
	/// Widths and heights are texture pixels, used at half scale; X and Y are fractions of SWidth
	/// and SHeight.
	/// </summary>
	int Position_01_Width = 98;
	int Position_01_Height = 123;	
	float Position_01_X = 0.2855f;
	float Position_01_Y = 0.7262f;
	
	int Position_02_Width = 124;
	int Position_02_Height = 123;
	float Position_02_X = 0.4128f;
	float Position_02_Y = 0.7288f;
	
	int Position_03_Width = 98;
	int Position_03_Height = 119;
	float Position_03_X = 0.5809f;
	float Position_03_Y = 0.7262f;
	
	int PositionBack_Width = 451;int PositionBack_Height = 145;float PositionBack_X = 0.25f;float PositionBack_Y = 0.70f;
	
	int PositionMark_Width = 75;int PositionMark_Height=52;float PositionMark_X = 0.3149f;float PositionMark_Y = 0.682f;
	
	int PositionSet_Width = 187;int PositionSet_Height = 69;float PositionSet_X = 0.55f;float PositionSet_Y = 0.75f;
	
	int PositionDone_Width = 187;int PositionDone_Height = 69;float PositionDone_X = 0.8f;float PositionDone_Y = 0.75f;
	
	
	bool PositionSetting = false;
	
	bool _pause = false;
	
	
	/// <summary>
	/// Set once restart or quit starts an async scene load; from then on OnGUI keeps the main
	/// buttons disabled, so a second load cannot be started.
	/// </summary>
	bool Loaded = false;
	
	
	float Horizontal;float Vertical;

	void Start ()
	{
		
		// The volume is set on this object's AudioSource, which plays every button sound in this
		// class, so with sound off the clicks are silent.
		if(Globle_Menu.SoundOn) 
		{
			TurnOn();
		}
		else
		{
			TurnOff();
		}
		
		SWidth = 480;

SHeight = 320;
		
		Duration = 20;

		PositionSetting = false;
		
		_pause = false;
		
		Loaded = false;
		
		// Clears the shared pause flag on each scene load, so a level reloaded from this menu
		// starts unpaused.
		Globle.bPause = false;	
		
		
		m_btnRotLeft = new Gui_AlphaButton();
		m_btnRotLeft.m_BtnTexNormal = texRotationLeft;
		m_btnRotLeft.m_BtnTexClicked = texRotationLeftClick;
		// Level_04 moves the three main buttons left and down. Level_06 is tested afterwards and
		// overrides the else branch: resume lands at (0.35×480, 0.05×320) = (168, 16) instead of
		// the default (192, 32).
		if(Application.loadedLevelName == "Level_04")
			m_btnRotLeft.m_BtnPos = new Vector2(0.35f * SWidth,0.15f * SHeight);
		else
		m_btnRotLeft.m_BtnPos = new Vector2(0.4f * SWidth,0.1f * SHeight);
		if(Application.loadedLevelName == "Level_06")
		m_btnRotLeft.m_BtnPos = new Vector2(0.35f * SWidth,0.05f * SHeight);
		
		m_btnRotLeft.m_fAlphaThreshold = 0.0f;
		m_btnRotLeft.m_BtnSize = new Vector2(BtnWidth,BtnHeight);
		m_btnRotLeft.m_bEnable = false;
		
		
		m_Restart_texture = new Gui_AlphaButton();
		m_Restart_texture.m_BtnTexNormal = Restart_texture;
		m_Restart_texture.m_BtnTexClicked = Restart_textureClick;
		if(Application.loadedLevelName == "Level_04")
			m_Restart_texture.m_BtnPos = new Vector2(0.35f * SWidth,0.35f * SHeight);
		else
		m_Restart_texture.m_BtnPos = new Vector2(0.4f * SWidth,0.3f * SHeight);
		if(Application.loadedLevelName == "Level_06")
		m_Restart_texture.m_BtnPos = new Vector2(0.35f * SWidth,0.25f * SHeight);		
		m_Restart_texture.m_fAlphaThreshold = 0.0f;
		m_Restart_texture.m_BtnSize = new Vector2(BtnWidth,BtnHeight);		
		m_Restart_texture.m_bEnable = false;
		
		
		m_Quit_texture = new Gui_AlphaButton();
		m_Quit_texture.m_BtnTexNormal = Quit_texture;
		m_Quit_texture.m_BtnTexClicked = Quit_textureClick;
		if(Application.loadedLevelName == "Level_04")
			m_Quit_texture.m_BtnPos = new Vector2(0.35f * SWidth,0.55f * SHeight);
		else		
		m_Quit_texture.m_BtnPos = new Vector2(0.4f * SWidth,0.5f * SHeight);
		if(Application.loadedLevelName == "Level_06")
		m_Quit_texture.m_BtnPos = new Vector2(0.35f * SWidth,0.45f * SHeight);
		m_Quit_texture.m_fAlphaThreshold = 0.0f;
		// BtnWidth and BtnHeight change here, after the resume and restart buttons have already
		// been sized, so in ClassicalLevel only the quit button takes 51×18.
		if(Application.loadedLevelName == "ClassicalLevel")
		{
			BtnWidth = 51;
			BtnHeight = 18;
		}
		m_Quit_texture.m_BtnSize = new Vector2(BtnWidth,BtnHeight);		
		m_Quit_texture.m_bEnable = false;
		
		m_Position_01_texture = new Gui_AlphaButton();
		m_Position_01_texture.m_BtnTexNormal = Position_01_texture;
		m_Position_01_texture.m_BtnTexClicked = Position_01_texture;
		m_Position_01_texture.m_BtnPos = new Vector2(Position_01_X * SWidth,Position_01_Y *SHeight);
		// Half-scale size; for example, 98×123 becomes 49×61.5.
		m_Position_01_texture.m_BtnSize = new Vector2(Position_01_Width * 0.5f,Position_01_Height * 0.5f);		
		m_Position_01_texture.m_bEnable = false;
		
		m_Position_02_texture = new Gui_AlphaButton();
		m_Position_02_texture.m_BtnTexNormal = Position_02_texture;
		m_Position_02_texture.m_BtnTexClicked = Position_02_texture;
		m_Position_02_texture.m_BtnPos = new Vector2(Position_02_X * SWidth,Position_02_Y *SHeight);
		m_Position_02_texture.m_BtnSize = new Vector2(Position_02_Width * 0.5f,Position_02_Height * 0.5f);		
		m_Position_02_texture.m_bEnable = false;		
		
		m_Position_03_texture = new Gui_AlphaButton();
		m_Position_03_texture.m_BtnTexNormal = Position_03_texture;
		m_Position_03_texture.m_BtnTexClicked = Position_03_texture;
		m_Position_03_texture.m_BtnPos = new Vector2(Position_03_X * SWidth,Position_03_Y *SHeight);
		m_Position_03_texture.m_BtnSize = new Vector2(Position_03_Width * 0.5f,Position_03_Height * 0.5f);		
		m_Position_03_texture.m_bEnable = false;			
		
		m_Position_Back_texture = new Gui_AlphaButton();
		m_Position_Back_texture.m_BtnTexNormal = PositionBack_texture;
		m_Position_Back_texture.m_BtnTexClicked = PositionBack_texture;
		m_Position_Back_texture.m_BtnPos = new Vector2(PositionBack_X * SWidth,PositionBack_Y *SHeight);
		m_Position_Back_texture.m_BtnSize = new Vector2(PositionBack_Width  * 0.5f,PositionBack_Height * 0.5f);		
		m_Position_Back_texture.m_bEnable = false;		
		
		m_Position_Mark_texture = new Gui_AlphaButton();
		m_Position_Mark_texture.m_BtnTexNormal = PositionMark_texture;
		m_Position_Mark_texture.m_BtnTexClicked = PositionMark_texture;
		// Places the marker over the stored choice. PlayerPrefs.GetInt returns 0 for a missing
		// key; then no branch matches and the marker keeps the field value 0.3149.
		if(PlayerPrefs.GetInt("Position") == 1)
			PositionMark_X = 0.3149f;
		if(PlayerPrefs.GetInt("Position") == 2)
			PositionMark_X = 0.455f;
		if(PlayerPrefs.GetInt("Position") == 3)
			PositionMark_X = 0.6088f;
		m_Position_Mark_texture.m_BtnPos = new Vector2(PositionMark_X * SWidth,PositionMark_Y *SHeight);
		m_Position_Mark_texture.m_BtnSize = new Vector2(PositionMark_Width  * 0.25f,PositionMark_Width * 0.25f);	
		
		m_Position_Mark_texture.m_bEnable = false;		
		
			
		m_Position_Set_texture = new Gui_AlphaButton();
		m_Position_Set_texture.m_BtnTexNormal = PositionSet_texture;
		m_Position_Set_texture.m_BtnTexClicked = PositionSet_texture;
		m_Position_Set_texture.m_BtnPos = new Vector2(PositionSet_X * SWidth,PositionSet_Y *SHeight);
		m_Position_Set_texture.m_BtnSize = new Vector2(PositionSet_Width * 0.5f,PositionSet_Height * 0.5f);		
		m_Position_Set_texture.m_bEnable = false;		
		
		m_Position_Done_texture = new Gui_AlphaButton();
		m_Position_Done_texture.m_BtnTexNormal = PositionDone_texture;
		m_Position_Done_texture.m_BtnTexClicked = PositionDone_texture;
		m_Position_Done_texture.m_BtnPos = new Vector2(PositionDone_X * SWidth,PositionDone_Y *SHeight);
		m_Position_Done_texture.m_BtnSize = new Vector2(PositionDone_Width * 0.5f,PositionDone_Height * 0.5f);		
		m_Position_Done_texture.m_bEnable = false;					
		
		// Cleared so that the first paused OnGUI pass calls SetMarkPosition.
		bSetMarkPosition = false;
	}

	void Update ()
	{
		if(Globle.bPause)
		{
		}
	}
	
	bool bPuase = false;
	
	/// <summary>
	/// Unity calls this once per GUI event, so the counter below advances per event, not per frame.
	/// The steps run in order: set button states, handle the calibration buttons (Done returns
	/// early), handle the main buttons, then draw the help text.
	/// </summary>
	void OnGUI()
	{		
		if(Globle.bPause)
		{
			// Counts up to Duration + 1 while paused and stops there. Pressing resume, restart or
			// quit resets it to 0, and those buttons then ignore clicks for the next 21 paused
			// passes.
			if(Globle.BlingTime <= Duration)
				Globle.BlingTime++;
		}
		// The main buttons are live only while paused and not calibrating. In every other case
		// they are disabled and bSetMarkPosition is cleared, so the next pause reapplies the
		// stored position.
		if((Globle.bPause == true)&&(Globle.bPositionSetting == false))
		{
			m_btnRotLeft.m_bEnable = true;	
			m_Restart_texture.m_bEnable = true;
			m_Quit_texture.m_bEnable = true;
			m_Position_01_texture.m_bEnable = true;
			m_Position_02_texture.m_bEnable = true;
			m_Position_03_texture.m_bEnable = true;
			m_Position_Back_texture.m_bEnable = true;
			m_Position_Mark_texture.m_bEnable = true;
			
			
			// Runs once per pause to restore the stored baseline and the marker.
			if(bSetMarkPosition == false)
				SetMarkPosition();
		}
		else
		{
			if(m_btnRotLeft != null)
				m_btnRotLeft.m_bEnable = false;
			
			if(m_Restart_texture !=null)
				m_Restart_texture.m_bEnable = false;			
			
			if(m_Quit_texture !=null)
				m_Quit_texture.m_bEnable = false;				
			
			if(m_Position_01_texture !=null)
				m_Position_01_texture.m_bEnable = false;				
			
			if(m_Position_02_texture !=null)
				m_Position_02_texture.m_bEnable = false;				
			
			if(m_Position_03_texture !=null)
				m_Position_03_texture.m_bEnable = false;				
			
			if(m_Position_Back_texture !=null)
				m_Position_Back_texture.m_bEnable = false;					
			
			if(m_Position_Mark_texture !=null)
				m_Position_Mark_texture.m_bEnable = false;			
			
			bSetMarkPosition = false;
		}
		
		// Set and Done are handled only while calibrating; the third position button enables them
		// and Done disables them.
		if(Globle.bPositionSetting == true)
		{
			if(m_Position_Set_texture.BtnClick())
			{				
			audio.clip = Audio_Button;
			audio.Play();
					
			// Takes the device's current tilt as the new neutral baseline.
			Globle.g_AccelerationBaseX =  Input.acceleration.x;
       		Globle.g_AccelerationBaseY =  Input.acceleration.y;			
			Globle.g_AccelerationBaseZ = Input.acceleration.z;
			
			
			// Saved under the keys that SetMarkPosition reads back when the stored position is 3;
			// the Z value is not saved.
			PlayerPrefs.SetFloat("Position_03_X",Globle.g_AccelerationBaseX);
			PlayerPrefs.SetFloat("Position_03_Y",Globle.g_AccelerationBaseY);
				
				
			// Unity names an instantiated copy after its prefab plus "(Clone)". This lookup
			// therefore finds the object spawned by the third position button only if the Bullet
			// prefab is named Bullet_PositionSetting. ResetPosition is then sent to that object.
			d_Bullet = GameObject.Find("Bullet_PositionSetting(Clone)");
			
			d_Bullet.SendMessage("ResetPosition");
			
				
			}			
			
			// Leaves calibration: clears the shared flag, tells BackGround to close, destroys the
			// spawned object and disables Set and Done.
			if(m_Position_Done_texture.BtnClick())
			{	
			audio.clip = Audio_Button;
			audio.Play();
			
			Globle.bPositionSetting = false;
			
			BackGround.SendMessage("PositionSetting_Close");
				
			d_Bullet = GameObject.Find("Bullet_PositionSetting(Clone)");
				
			Destroy(d_Bullet);
				
			m_Position_Set_texture.m_bEnable = false;
			m_Position_Done_texture.m_bEnable = false;
			
			// Ends this pass early, so the main buttons and the help text are skipped until the
			// next event.
			return;
			
			}			
		}
		
		// Overrides the enabling above once a scene load has started.
		if(Loaded == true)
		{
			m_btnRotLeft.m_bEnable = false;	
			m_Restart_texture.m_bEnable = false;
			m_Quit_texture.m_bEnable = false;
			m_Position_01_texture.m_bEnable = false;
			m_Position_02_texture.m_bEnable = false;
			m_Position_03_texture.m_bEnable = false;
			m_Position_Back_texture.m_bEnable = false;
			m_Position_Mark_texture.m_bEnable = false;				
		}
		
		// Resume needs the cooldown and the pause flag. It restores Time.timeScale to 1 and sends
		// bPlay to AudioResource when one is assigned.
		if(m_btnRotLeft.BtnClick() && Globle.BlingTime > Duration && Globle.bPause)
		{
			Globle.BlingTime = 0;
			audio.clip = Audio_Button;
			audio.Play();
			Time.timeScale = 1;
			Globle.bPause = false;	
			if(AudioResource)
                AudioResource.SendMessage("bPlay");
		}		
		

		
		// Restart reloads the scene named in Globle.LevelName asynchronously, and Loaded keeps the
		// buttons disabled while it loads.
		if(m_Restart_texture.BtnClick() && Globle.BlingTime > Duration)
		{	
			Loaded = true;
			Globle.BlingTime = 0;
			
			audio.clip = Audio_Button;
			audio.Play();
			Application.LoadLevelAsync(Globle.LevelName);
		}

		if(m_Position_Back_texture.BtnClick())
		{

		}
		// Presets 1 and 2 set a fixed baseline, move the marker and save the choice; preset 1 puts
		// the marker at 0.3149 × 480 ≈ 151.2.
		if(m_Position_01_texture.BtnClick())
		{
			Globle.g_AccelerationBaseX = -0.6f;
			Globle.g_AccelerationBaseY = 0.043f;
			m_Position_Mark_texture.m_BtnPos.x = 0.3149f * SWidth;
			PlayerPrefs.SetInt("Position",1);
			
			if(Globle.bPause == true)
			{
				audio.clip = Audio_Button;
				audio.Play();	
			}
		}
		
		if(m_Position_02_texture.BtnClick())
		{
			PlayerPrefs.SetInt("Position",2);
			
			Globle.g_AccelerationBaseX = 0.0f;
			Globle.g_AccelerationBaseY = 0.0f;
			m_Position_Mark_texture.m_BtnPos.x = 0.455f * SWidth;
			
			if(Globle.bPause == true)
			{
				audio.clip = Audio_Button;
				audio.Play();	
			}			
		}	
		
		// Preset 3 enters calibration. BackGround gets PositionSetting_Open, and the flag set here
		// makes the next pass disable the main buttons. A Bullet is spawned at (RestX, RestY),
		// turned 270° about X in Level_02.
		if(m_Position_03_texture.BtnClick())
		{	
			audio.clip = Audio_Button;
			audio.Play();	
			
			PlayerPrefs.SetInt("Position",3);
			


			BackGround.SendMessage("PositionSetting_Open");
			m_Position_Mark_texture.m_BtnPos.x = 0.6088f * SWidth;
			Globle.bPositionSetting = true;
			if(Application.loadedLevelName == "Level_02")
				UnityEngine.Object.Instantiate(Bullet,new Vector3(RestX,RestY,0),Quaternion.Euler(270,0,0));
			else
				UnityEngine.Object.Instantiate(Bullet,new Vector3(RestX,RestY,-0),Quaternion.identity);
			
			m_Position_Set_texture.m_bEnable = true;
			m_Position_Done_texture.m_bEnable = true;
		}	

		if(m_Position_Mark_texture.BtnClick())
		{	

		}
		
		// Quit while calibrating only leaves calibration and loads no scene.
		if(m_Quit_texture.BtnClick() && Globle.BlingTime > Duration)
		{		
			if(Globle.bPositionSetting == true)
			{
				Globle.bPositionSetting = false;
				
				BackGround.SendMessage("PositionSetting_Close");
				
				d_Bullet = GameObject.Find("Bullet_PositionSetting(Clone)");
				
				Destroy(d_Bullet);
			
				return;
				
			}			
			Loaded = true;
			Globle.BlingTime = 0;		
			
			// Picks the menu scene. Quick play always goes to MainMenu. Otherwise an already set
			// Globle.MenuName is kept, and only when it is null is one chosen from the current
			// level; for example, Level_03 maps to MainMenu_03.
			if(Globle_Menu.isQuickPlay)
			{
				Globle.MenuName = "MainMenu";
			}
			else
			{
			if(Globle.MenuName == null)
			{
			
			if(Application.loadedLevelName == "ClassicalLevel")
				Globle.MenuName = "MainMenu_Classical";		
			
			if(Application.loadedLevelName == "Level_01")
				Globle.MenuName = "MainMenu_01";
			
			if(Application.loadedLevelName == "Level_02")
				Globle.MenuName = "MainMenu_02";
			
			if(Application.loadedLevelName == "Level_03")
				Globle.MenuName = "MainMenu_03";
			
			if(Application.loadedLevelName == "Level_04")
				Globle.MenuName = "MainMenu_04";
			
			if(Application.loadedLevelName == "Level_05")
				Globle.MenuName = "MainMenu_05";
			
			if(Application.loadedLevelName == "Level_06")
				Globle.MenuName = "MainMenu_06";			
			
			}
			}
			// No load is started when the target is the scene already open.
			if(Application.loadedLevelName != Globle.MenuName)
			{
				audio.clip = Audio_Button;
				audio.Play();
				Application.LoadLevelAsync(Globle.MenuName);
			}
		}	
		
		Description();			
		

		
	}
	
	/// <summary>
	/// Draws the calibration heading and instructions, and only while calibrating. The fonts
	/// default to the ip4 pair and switch to myFont_large and myFont_normal only for "iphone3"; any
	/// other iphoneVersion keeps the defaults.
	/// </summary>
	void Description()
	{	
		if(Globle.bPositionSetting == true)
		{
		GUIStyle stl = new GUIStyle();
		GUIStyle stl2 = new GUIStyle();
		GUIStyle stl3 = new GUIStyle();
		GUIStyle stl4 = new GUIStyle();
		

		stl.font = myFont_large_ip4;
		stl2.font = myFont_normal_ip4;
		
		
		if(Globle.iphoneVersion == "iphone3")
		{
			stl.font = myFont_large;
			stl2.font = myFont_normal;
		}
		
		if(Globle.iphoneVersion == "iphone4")
		{
			stl.font = myFont_large_ip4;
			stl2.font = myFont_normal_ip4;
		}
		
		if(Globle.iphoneVersion == "ipad")
		{
			stl.font = myFont_large_ip4;
			stl2.font = myFont_normal_ip4;
		}
		
		stl.normal.textColor = new Color(textColr_R,textColr_G,textColr_B);
		stl2.normal.textColor = new Color(textColr_R,textColr_G,textColr_B);		
			
		// These rectangles mix units: the position comes from the real screen size and the size
		// from the 480×320 layout, which gives 912×160.
		GUI.Label(new Rect((0.01f * Screen.width),(0.01f * Screen.height),(1.9f * SWidth),(0.5f * SHeight)),"Custom  Position",stl);
		GUI.Label(new Rect((0.01f * Screen.width),(0.1f * Screen.height),(1.9f * SWidth),(0.5f * SHeight)),"Find  a  comfortable  neutral  position, \nthen  hit  \"Set\"  to  try  it.",stl2);
		}
		}
	
	void BuildUI()
	{

	}		
	
	void TurnOff()
	{		
	   audio.volume = 0;
	}
	
	void TurnOn()
	{		
	   audio.volume = 1;
	}
	
	void GetMessage(float damage)
	{
	print(" pauseUI");
	}
	
	bool bSetMarkPosition = false;
	
	/// <summary>
	/// Reapplies the saved choice to the baseline and the marker, and sets bSetMarkPosition so this
	/// runs once per pause. For choice 3 it reads the values saved by the Set button;
	/// PlayerPrefs.GetFloat returns 0 for a key that was never written.
	/// </summary>
	void SetMarkPosition()
	{bSetMarkPosition = true;
		if(PlayerPrefs.GetInt("Position") == 1)
		{
			
			Globle.g_AccelerationBaseX = -0.6f;
			Globle.g_AccelerationBaseY = 0.043f;
			m_Position_Mark_texture.m_BtnPos.x = 0.3149f * SWidth;
		}
		
		if(PlayerPrefs.GetInt("Position") == 2)
		{
			Globle.g_AccelerationBaseX = 0.0f;
			Globle.g_AccelerationBaseY = 0.0f;
			m_Position_Mark_texture.m_BtnPos.x = 0.455f * SWidth;
		}


		if(PlayerPrefs.GetInt("Position") == 3)
		{
			Globle.g_AccelerationBaseX = PlayerPrefs.GetFloat("Position_03_X");
			Globle.g_AccelerationBaseY = PlayerPrefs.GetFloat("Position_03_Y");
			m_Position_Mark_texture.m_BtnPos.x = 0.6088f * SWidth;
		}

	}	
	
}
