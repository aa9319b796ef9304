/*
 * Runs the coin shop screen. Start builds the shop button, the back button, three buy buttons and
 * five digit buttons, then shows the stored coin total; OnGUI handles taps on every GUI pass;
 * Update hides the purchase status after ShowStateTIme seconds. A buy tap records m_BuyIndex and
 * passes it to AndroidPayInPlugin. Invoke_SuccessPurchase later adds
 * Common.AndroidPayInMoney[m_BuyIndex] to the "Wonderful" PlayerPrefs total and redraws the digits
 * through SetNumber. Purchase state is shared through Globle_Menu fields, and isLoadNewScene
 * blocks further taps once a scene load starts.
 */
using UnityEngine;

public class Shop : MonoBehaviour 
{
	// More Game
	public int MoreGameWidth;
	public int MoreGameHeight;
	public float MoreGamePosition_X;
	public float MoreGamePosition_Y;
	private Gui_AlphaButton m_btnMoreGame = null;
	
	// Test iPhone4
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_small;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	public Font myFont_small_ip4;
	GameObject GameCenter;
	public AudioClip Audio_Button;
	
	public Texture2D texShop;
	public int Shop_Width;
	public int Shop_Height;
	public float Shop_Position_X;
	public float Shop_Position_Y;	
	public Texture2D texBuy;
	public Texture2D texBuyClick;
	public int Buy_Width;
	public int Buy_Height;
	public int m_BuyIndex;
	public Texture2D NormalTip_SkinModeBack;
	public Texture2D NormalTip_SkinModeBackClick;
	public int NormalTip_SkinModeBack_Width;
	public int NormalTip_SkinModeBack_Height;
	public float NormalTip_SkinModeBack_Position_X;
	public float NormalTip_SkinModeBack_Position_Y;

	public Texture2D texNumber_0;
	public int Number_Width;
	public int Number_Height;
	public Texture2D texNumber_1;
	public Texture2D texNumber_2;
	public Texture2D texNumber_3;
	public Texture2D texNumber_4;
	public Texture2D texNumber_5;
	public Texture2D texNumber_6;
	public Texture2D texNumber_7;
	public Texture2D texNumber_8;
	public Texture2D texNumber_9;
	
	/// <summary>
	/// Last total read from the "Wonderful" PlayerPrefs key by SetNumber; it only selects the digit
	/// textures.
	/// </summary>
	private int Coin;
	private Gui_AlphaButton m_btn_Shop;
	/// <summary>
	/// Digit buttons for ones, tens, hundreds, thousands and ten-thousands. SetNumber gives them
	/// textures and enables a higher place only when the total reaches it.
	/// </summary>
	private Gui_AlphaButton m_btn_Ge;
	private Gui_AlphaButton m_btn_Shi;
	private Gui_AlphaButton m_btn_Bai;
	private Gui_AlphaButton m_btn_Qian;
	private Gui_AlphaButton m_btn_Wan;
	private Gui_AlphaButton m_btn_Buy01;
	private Gui_AlphaButton m_btn_Buy02;
	private Gui_AlphaButton m_btn_Buy03;
	private Gui_AlphaButton m_btn_NormalTip_SkinModeBack;
	private bool m_btn_Close = false;
	private string m_LoadLevelName;
	private float m_BackTime;
	private bool m_Closing;
	private bool m_YinZhang;
	private bool YinZhangPlayed;
	private int LockedPlane;
	private int LockedNinja;
	private int LockedFish;
	private int LockedZombie;
	private bool UnlockPlaneTips;
	private bool UnlockZombieTips;
	private bool UnlockedFishTips;
	private bool UnlockedNinjaTips;
	private float UnlockTime;
	private float UnlockTime_Tip;

	private int SWidth;
	private int SHeight;
	
	public Font myFont;
	public Font myFont_ip4;
	private bool played = false;
	private string CurrentShop;
	
	public float ShowStateTIme;
	private bool showState;
	/// <summary>
	/// Set in Awake, so if several Shop objects exist it refers to whichever woke last.
	/// </summary>
	public static Shop m_pIns;
	
	private float Horizontal;
	private float Vertical;
	private float testPositionY;
	private bool Largen;
	/// <summary>
	/// Set once the back button starts a scene change. All three buy handlers and the back handler
	/// check it, so taps during loading do nothing.
	/// </summary>
	private bool isLoadNewScene;
	private float Druation;
	private bool Back2Menu;
	private float testPositionX = 0.5f;
	
	void Awake()
	{
		m_pIns = this;
	}
	
	void Start()
	{		
		print ("11:39");
		// Clears shared purchase flags so the status label stays hidden until a new result sets
		// showState.
		Globle_Menu.RequestListTimes = 0; 
		Globle_Menu.showState = false;	
		
		if (Globle_Menu.isLand)
		{
		}
		// Cached once; OnGUI sizes its labels as fractions of these, so a later resolution change
		// is not picked up.
		SWidth = Screen.width;
		SHeight = Screen.height;

		// Forces the time scale to 1 so that Time.time, which is scaled, advances and the status
		// timeout in Update can expire.
		Time.timeScale = 1.0f;
		
		// StoreKit
		StoreKit();

		// Shop button
		m_btn_Shop = new Gui_AlphaButton();            		
		m_btn_Shop.m_BtnTexNormal = texShop;
		m_btn_Shop.m_BtnTexClicked = texShop;
		// Position fields are fractions scaled onto a 480 by 320 layout, and sizes are half the
		// inspector values. For example, Shop_Position_X 0.5 gives x 240 and Shop_Width 200 gives
		// a width of 100.
		m_btn_Shop.m_BtnPos = new Vector2(Shop_Position_X * 480, Shop_Position_Y * 320);
		m_btn_Shop.m_fAlphaThreshold = 0;
		m_btn_Shop.m_BtnSize = new Vector2(Shop_Width * 0.5f, Shop_Height * 0.5f);
		m_btn_Shop.m_bEnable = true;
		
		// NormalTip_SkinModeBack button
		m_btn_NormalTip_SkinModeBack = new Gui_AlphaButton();            		
		m_btn_NormalTip_SkinModeBack.m_BtnTexNormal = NormalTip_SkinModeBack;
		m_btn_NormalTip_SkinModeBack.m_BtnTexClicked = NormalTip_SkinModeBackClick;
		m_btn_NormalTip_SkinModeBack.m_BtnPos = new Vector2(NormalTip_SkinModeBack_Position_X * 480, NormalTip_SkinModeBack_Position_Y * 320);
		m_btn_NormalTip_SkinModeBack.m_fAlphaThreshold = 0;
		// Unlike the other buttons, the back button uses its inspector size unhalved.
		m_btn_NormalTip_SkinModeBack.m_BtnSize = new Vector2(NormalTip_SkinModeBack_Width, NormalTip_SkinModeBack_Height);
		m_btn_NormalTip_SkinModeBack.m_bEnable = true;
		
		// Buy01 button
		m_btn_Buy01 = new Gui_AlphaButton();            		
		m_btn_Buy01.m_BtnTexNormal = texBuy;
		m_btn_Buy01.m_BtnTexClicked = texBuyClick;
		// The three buy buttons share one texture pair and y 224, at fixed x positions about 100
		// apart.
		m_btn_Buy01.m_BtnPos = new Vector2(112.608f, 224);
		m_btn_Buy01.m_fAlphaThreshold = 0;
		m_btn_Buy01.m_BtnSize = new Vector2(Buy_Width * 0.5f, Buy_Height * 0.5f);
		m_btn_Buy01.m_bEnable = true;
				
		// Buy02 button
		m_btn_Buy02 = new Gui_AlphaButton();            		
		m_btn_Buy02.m_BtnTexNormal = texBuy;
		m_btn_Buy02.m_BtnTexClicked = texBuyClick;
		m_btn_Buy02.m_BtnPos = new Vector2(212.064f, 224);
		m_btn_Buy02.m_fAlphaThreshold = 0;
		m_btn_Buy02.m_BtnSize = new Vector2(Buy_Width * 0.5f, Buy_Height * 0.5f);
		m_btn_Buy02.m_bEnable = true;
				
		// Buy03 button
		m_btn_Buy03 = new Gui_AlphaButton();            		
		m_btn_Buy03.m_BtnTexNormal = texBuy;
		m_btn_Buy03.m_BtnTexClicked = texBuyClick;
		m_btn_Buy03.m_BtnPos = new Vector2(312.576f, 224);
		m_btn_Buy03.m_fAlphaThreshold = 0;
		m_btn_Buy03.m_BtnSize = new Vector2(Buy_Width * 0.5f, Buy_Height * 0.5f);
		m_btn_Buy03.m_bEnable = true;

		// Number
		m_btn_Ge = new Gui_AlphaButton();
		// Digits share a row at y 59.2 and move left 14.4 per place: ones 364.8, tens 350.4,
		// hundreds 336, thousands 321.6, ten-thousands 307.2. No textures are set here; SetNumber
		// supplies them at the end of Start.
		m_btn_Ge.m_BtnPos = new Vector2(364.8f, 59.2f);
		m_btn_Ge.m_fAlphaThreshold = 0;
		m_btn_Ge.m_BtnSize = new Vector2(Number_Width * 0.5f, Number_Height * 0.5f);
		m_btn_Ge.m_bEnable = true;
		
		m_btn_Shi = new Gui_AlphaButton();
		m_btn_Shi.m_BtnPos = new Vector2(350.4f, 59.2f);
		m_btn_Shi.m_fAlphaThreshold = 0;
		m_btn_Shi.m_BtnSize = new Vector2(Number_Width * 0.5f, Number_Height * 0.5f);
		m_btn_Shi.m_bEnable = true;
		
		m_btn_Bai = new Gui_AlphaButton();
		m_btn_Bai.m_BtnPos = new Vector2(336f, 59.2f);
		m_btn_Bai.m_fAlphaThreshold = 0;
		m_btn_Bai.m_BtnSize = new Vector2(Number_Width * 0.5f, Number_Height * 0.5f);
		m_btn_Bai.m_bEnable = true;
		
		m_btn_Qian = new Gui_AlphaButton();
		m_btn_Qian.m_BtnPos = new Vector2(321.6f, 59.2f);
		m_btn_Qian.m_fAlphaThreshold = 0;
		m_btn_Qian.m_BtnSize = new Vector2(Number_Width * 0.5f, Number_Height * 0.5f);
		m_btn_Qian.m_bEnable = true;
		
		m_btn_Wan = new Gui_AlphaButton();
		m_btn_Wan.m_BtnPos = new Vector2(307.2f, 59.2f);
		m_btn_Wan.m_fAlphaThreshold = 0;
		m_btn_Wan.m_BtnSize = new Vector2(Number_Width * 0.5f, Number_Height * 0.5f);
		m_btn_Wan.m_bEnable = true;
		
		// Sound
		if (Globle_Menu.SoundOn)
        	audio.volume = 1;
        else
        	audio.volume = 0;			
		
		
		// Game Center Post
		GameCenter = GameObject.Find("GameCenterPost");

		// Init
		Globle_Menu.PurchaseLoading = false;
		// Restarting the status clock here means Update hides any status ShowStateTIme seconds
		// after this point.
		Globle_Menu.PurchaseStateShowTime = Time.time;
		Globle_Menu.PurchaseState = string.Empty;
		
		isLoadNewScene = false;
		// Must come after the digit buttons are created above, because SetNumber writes textures
		// into them.
		SetNumber();
	}
	
	void Update()
	{		
		// Example: a status posted at Time.time 10 with ShowStateTIme 3 is hidden on the first
		// frame after 13. A new status must also refresh PurchaseStateShowTime, or it is hidden at
		// once.
		if (Time.time > (Globle_Menu.PurchaseStateShowTime + ShowStateTIme))
		{
			Globle_Menu.showState = false;
		}

	}
	
	void Map(Gui_AlphaButton infoMap)
	{
	}
	
	void OnGUI()
	{
		// Pressing G overwrites the stored item and map prices with fixed values. OnGUI can run
		// several times per frame and GetKeyDown stays true for that whole frame, so the writes
		// may repeat with the same values.
		if (Input.GetKeyDown("g"))
		{
			PlayerPrefs.SetInt("g_Level_01_Item_01_Price", 100);//Normal plane
			PlayerPrefs.SetInt("g_Level_01_Item_02_Price", 200);//early bird
			PlayerPrefs.SetInt("g_Level_01_Item_03_Price", 300);//Pigfly plane
			PlayerPrefs.SetInt("g_Level_02_Item_01_Price", 100);//Normal plane
			PlayerPrefs.SetInt("g_Level_02_Item_02_Price", 200);//early bird
			PlayerPrefs.SetInt("g_Level_02_Item_03_Price", 300);//Pigfly plane
			PlayerPrefs.SetInt("g_Level_03_Item_01_Price", 100);//pig
			PlayerPrefs.SetInt("g_Level_03_Item_02_Price", 200);//Bone
			PlayerPrefs.SetInt("g_Level_03_Item_03_Price", 300);//Skull
			PlayerPrefs.SetInt("g_Level_04_Item_01_Price", 100);//Ninja white
			PlayerPrefs.SetInt("g_Level_04_Item_02_Price", 200);//black
			PlayerPrefs.SetInt("g_Level_04_Item_03_Price", 300);//red black
			PlayerPrefs.SetInt("g_Level_05_Item_01_Price", 100);//fish
			PlayerPrefs.SetInt("g_Level_05_Item_02_Price", 200);//goldfish
			PlayerPrefs.SetInt("g_Level_05_Item_03_Price", 300);//clownfish
			PlayerPrefs.SetInt("Map_02_Price", 20);
			PlayerPrefs.SetInt("Map_03_Price", 50);
			PlayerPrefs.SetInt("Map_04_Price", 100);
			PlayerPrefs.SetInt("Map_05_Price", 200);
		}
		
		GUIStyle style_large = new GUIStyle();
		GUIStyle style_normal = new GUIStyle();
		GUIStyle style_small = new GUIStyle();
		
		// Test iPhone4
		GUIStyle exit_Font = new GUIStyle();
		GUIStyle NormalTip_Font = new GUIStyle();
		GUIStyle Tiemo_Font = new GUIStyle();
		GUIStyle Jump_Font = new GUIStyle();
		GUIStyle Fly_Font = new GUIStyle();
		GUIStyle Score_Font = new GUIStyle();
		GUIStyle Stat_Font = new GUIStyle();
		
		// The ip4 fonts are the default. Only iphoneVersion "iphone3" switches to the other set;
		// any unrecognised value keeps the ip4 fonts.
		style_large.font = myFont_large_ip4;
		style_normal.font = myFont_normal_ip4;
		style_small.font = myFont_small_ip4;
			
		if (Globle.iphoneVersion == "iphone3")
		{
			style_large.font = myFont_large;			
			style_normal.font = myFont_normal;
			style_small.font = myFont_small;
		}
		if (Globle.iphoneVersion == "iphone4")
		{	
			style_large.font = myFont_large_ip4;			
			style_normal.font = myFont_normal_ip4;
			style_small.font = myFont_small_ip4;
		}
		if (Globle.iphoneVersion == "ipad")
		{	
			style_large.font = myFont_large_ip4;			
			style_normal.font = myFont_normal_ip4;
			style_small.font = myFont_small_ip4;
		}
		style_normal.normal.textColor = Color.white;
		
		if (m_btn_Shop.BtnClick() )
		{
		}	
		if (m_btn_Ge.BtnClick() )
		{
		}
		if (m_btn_Shi.BtnClick() )
		{
		}
		
		if (m_btn_Bai.BtnClick() )
		{
		}
		
		if (m_btn_Qian.BtnClick() )
		{
		}
		
		if (m_btn_Wan.BtnClick() )
		{
		}
			
		// Because && stops at the first false term, Buy01 skips BtnClick entirely while a purchase
		// is loading. Buy02 and Buy03 evaluate BtnClick first.
		if (!Globle_Menu.PurchaseLoading && m_btn_Buy01.BtnClick() && !Globle_Menu.PurchaseLoading && !isLoadNewScene)
		{
			// Kept in a field because Invoke_SuccessPurchase reads it later to pick the coin
			// amount; indices 0 to 2 match the three buttons.
			m_BuyIndex = 0;
			Debug.Log ("Buy01");
			
			audio.clip = Audio_Button;
			audio.Play();
			
			// Passes the pack index to the plugin singleton. No coins are added here, only in
			// Invoke_SuccessPurchase.
			AndroidPayInPlugin.m_pIns.BuyCoins(m_BuyIndex);
		}
		
		if (m_btn_Buy02.BtnClick() && !Globle_Menu.PurchaseLoading && !isLoadNewScene)
		{
			m_BuyIndex = 1;
			Debug.Log ("Buy02");
			
			audio.clip = Audio_Button;
			audio.Play();
			
			AndroidPayInPlugin.m_pIns.BuyCoins(m_BuyIndex);
		}
		
		if (m_btn_Buy03.BtnClick() && !Globle_Menu.PurchaseLoading && !isLoadNewScene)
		{
			m_BuyIndex = 2;
			Debug.Log ("Buy03");
			
			audio.clip = Audio_Button;
			audio.Play();
			
			AndroidPayInPlugin.m_pIns.BuyCoins(m_BuyIndex);
		}
			
		if (!Globle_Menu.PurchaseLoading && !isLoadNewScene && m_btn_NormalTip_SkinModeBack.BtnClick())
		{
			Debug.Log ("Return to MainMenu Scene");
			
			audio.clip = Audio_Button;
			audio.Play();
			
			// Set before loading so that later GUI passes in this scene ignore buy and back taps.
			isLoadNewScene = true;
			
			// Globle_Menu.EnterShop names the scene to return to. Any unlisted or empty value
			// falls to the default and loads build index 2 asynchronously.
			switch (Globle_Menu.EnterShop)
			{
				case "MainMenu":
					Debug.Log ("Enter MainMenu1");
					Application.LoadLevel("MainMenu");
				break;
				
				case "SkinMode":
					Application.LoadLevel("SkinMode");
				break;
				
				case "MainMenu_01":
					Application.LoadLevel("MainMenu_01");
				break;
				
				case "MainMenu_02":
					Application.LoadLevel("MainMenu_02");
				break;
				
				case "MainMenu_03":
					Application.LoadLevel("MainMenu_03");
				break;
				
				case "MainMenu_04":
					Application.LoadLevel("MainMenu_04");
				break;
				
				case "MainMenu_05":
					Application.LoadLevel("MainMenu_05");
				break;
				
				default:
					Debug.Log ("Enter MainMenu2");
					Application.LoadLevelAsync(2);
				break;
			}
		}
		
		// Tip
		if ( Globle_Menu.showState ) 
		{
			// A posted status takes priority over the CONNECTING label. Neither is drawn when both
			// flags are false.
			GUI.Label(new Rect(0.3f * SWidth, 0.01f * SHeight, 1f * SWidth, 0.5f * SHeight), Globle_Menu.PurchaseState, style_normal);
		}
		else if ( Globle_Menu.PurchaseLoading ) 
		{
			GUI.Label(new Rect(0.4f * SWidth, 0.07f * SHeight, 0.5f * SWidth, 0.5f * SHeight), "CONNECTING... ", style_normal);
		}		
		
		// Blank label and an empty GUIStyle, so nothing visible is drawn. The rect starts at 80
		// percent of the width and is a quarter screen wide, so it runs past the right edge. A tap
		// only plays the button sound.
		if (GUI.Button(new Rect(0.8f * SWidth, 0.7f * SHeight, 0.25f * SWidth, 0.25f * SHeight), " ", Tiemo_Font))
		{
			audio.clip = Audio_Button;
			audio.Play();
			
			print ("Button Tap");
		}
	}

	public void Invoke_SuccessPurchase()
	{		
		// Adds the amount for m_BuyIndex as it stands at call time, so a later buy tap before this
		// call decides the amount. SetNumber needs Start to have created the digit buttons
		// already.
		PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") + Common.AndroidPayInMoney[m_BuyIndex]);
		
		SetNumber();
	}
	
	public void Invoke_FailedPurchase()
	{
	}
	
	private void StoreKit()
	{
	}
	
	/// <summary>
	/// Maps three exact screen sizes to iphoneVersion strings: 480x320, 960x640 and 1024x768. Any
	/// other size leaves iphoneVersion unchanged.
	/// </summary>
	private void CheckVersion()
	{		
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		if((SWidth == 480) && (SHeight == 320))
		{
			Globle.iphoneVersion = "iphone3";
		}
		
		if((SWidth == 960) && (SHeight == 640))
		{
			Globle.iphoneVersion = "iphone4";
		}
		
		if((SWidth == 1024) && (SHeight == 768))
		{
			Globle.iphoneVersion = "ipad";
		}
	}
	
	/// <summary>
	/// Each place n shows (Coin % 10^(n+1)) / 10^n and is enabled only when Coin reaches 10^n; the
	/// ones digit stays enabled from Start. Example: 4072 gives ones 2, tens 7, hundreds 0 (shown
	/// since 4072 &gt;= 100) and thousands 4, with ten-thousands hidden.
	/// </summary>
	private void SetNumber()
	{
		Coin = PlayerPrefs.GetInt("Wonderful");
		
		// A negative total gives a negative remainder, which hits the default case and shows 0.
		// All higher places are then hidden because Coin is below 10.
		switch(Coin % 10)
		{
			case 0:
				m_btn_Ge.m_BtnTexNormal = texNumber_0;
				m_btn_Ge.m_BtnTexClicked = texNumber_0;
				break;
			case 1:
				m_btn_Ge.m_BtnTexNormal = texNumber_1;
				m_btn_Ge.m_BtnTexClicked = texNumber_1;
				break;
			case 2:
				m_btn_Ge.m_BtnTexNormal = texNumber_2;
				m_btn_Ge.m_BtnTexClicked = texNumber_2;
				break;
			case 3:
				m_btn_Ge.m_BtnTexNormal = texNumber_3;
				m_btn_Ge.m_BtnTexClicked = texNumber_3;
				break;
			case 4:
				m_btn_Ge.m_BtnTexNormal = texNumber_4;
				m_btn_Ge.m_BtnTexClicked = texNumber_4;
				break;
			case 5:
				m_btn_Ge.m_BtnTexNormal = texNumber_5;
				m_btn_Ge.m_BtnTexClicked = texNumber_5;
				break;
			case 6:
				m_btn_Ge.m_BtnTexNormal = texNumber_6;
				m_btn_Ge.m_BtnTexClicked = texNumber_6;
				break;
			case 7:
				m_btn_Ge.m_BtnTexNormal = texNumber_7;
				m_btn_Ge.m_BtnTexClicked = texNumber_7;
				break;
			case 8:
				m_btn_Ge.m_BtnTexNormal = texNumber_8;
				m_btn_Ge.m_BtnTexClicked = texNumber_8;
				break;
			case 9:
				m_btn_Ge.m_BtnTexNormal = texNumber_9;
				m_btn_Ge.m_BtnTexClicked = texNumber_9;
				break;
			default:
				m_btn_Ge.m_BtnTexNormal = texNumber_0;
				m_btn_Ge.m_BtnTexClicked = texNumber_0;
				break;		
		}
		
		if ( Coin >= 10 ) 
		{			
			m_btn_Shi.m_bEnable = true;
			switch((Coin % 100) / 10)
			{
				case 0:
					m_btn_Shi.m_BtnTexNormal = texNumber_0;
					m_btn_Shi.m_BtnTexClicked = texNumber_0;
					break;
				case 1:
					m_btn_Shi.m_BtnTexNormal = texNumber_1;
					m_btn_Shi.m_BtnTexClicked = texNumber_1;
					break;
				case 2:
					m_btn_Shi.m_BtnTexNormal = texNumber_2;
					m_btn_Shi.m_BtnTexClicked = texNumber_2;
					break;
				case 3:
					m_btn_Shi.m_BtnTexNormal = texNumber_3;
					m_btn_Shi.m_BtnTexClicked = texNumber_3;
					break;
				case 4:
					m_btn_Shi.m_BtnTexNormal = texNumber_4;
					m_btn_Shi.m_BtnTexClicked = texNumber_4;
					break;
				case 5:
					m_btn_Shi.m_BtnTexNormal = texNumber_5;
					m_btn_Shi.m_BtnTexClicked = texNumber_5;
					break;
				case 6:
					m_btn_Shi.m_BtnTexNormal = texNumber_6;
					m_btn_Shi.m_BtnTexClicked = texNumber_6;
					break;
				case 7:
					m_btn_Shi.m_BtnTexNormal = texNumber_7;
					m_btn_Shi.m_BtnTexClicked = texNumber_7;
					break;
				case 8:
					m_btn_Shi.m_BtnTexNormal = texNumber_8;
					m_btn_Shi.m_BtnTexClicked = texNumber_8;
					break;
				case 9:
					m_btn_Shi.m_BtnTexNormal = texNumber_9;
					m_btn_Shi.m_BtnTexClicked = texNumber_9;
					break;
				default:
					m_btn_Shi.m_BtnTexNormal = texNumber_0;
					m_btn_Shi.m_BtnTexClicked = texNumber_0;
					break;		
			}
		} else
		{
			m_btn_Shi.m_bEnable = false;
		}
		
		if ( Coin >= 100 ) 
		{			
			m_btn_Bai.m_bEnable = true;
			switch((Coin % 1000) / 100)
			{
				case 0:
					m_btn_Bai.m_BtnTexNormal = texNumber_0;
					m_btn_Bai.m_BtnTexClicked = texNumber_0;
					break;
				case 1:
					m_btn_Bai.m_BtnTexNormal = texNumber_1;
					m_btn_Bai.m_BtnTexClicked = texNumber_1;
					break;
				case 2:
					m_btn_Bai.m_BtnTexNormal = texNumber_2;
					m_btn_Bai.m_BtnTexClicked = texNumber_2;
					break;
				case 3:
					m_btn_Bai.m_BtnTexNormal = texNumber_3;
					m_btn_Bai.m_BtnTexClicked = texNumber_3;
					break;
				case 4:
					m_btn_Bai.m_BtnTexNormal = texNumber_4;
					m_btn_Bai.m_BtnTexClicked = texNumber_4;
					break;
				case 5:
					m_btn_Bai.m_BtnTexNormal = texNumber_5;
					m_btn_Bai.m_BtnTexClicked = texNumber_5;
					break;
				case 6:
					m_btn_Bai.m_BtnTexNormal = texNumber_6;
					m_btn_Bai.m_BtnTexClicked = texNumber_6;
					break;
				case 7:
					m_btn_Bai.m_BtnTexNormal = texNumber_7;
					m_btn_Bai.m_BtnTexClicked = texNumber_7;
					break;
				case 8:
					m_btn_Bai.m_BtnTexNormal = texNumber_8;
					m_btn_Bai.m_BtnTexClicked = texNumber_8;
					break;
				case 9:
					m_btn_Bai.m_BtnTexNormal = texNumber_9;
					m_btn_Bai.m_BtnTexClicked = texNumber_9;
					break;
				default:
					m_btn_Bai.m_BtnTexNormal = texNumber_0;
					m_btn_Bai.m_BtnTexClicked = texNumber_0;
					break;		
			}
		} else
		{
			m_btn_Bai.m_bEnable = false;
		}

		if ( Coin >= 1000 ) 
		{
			m_btn_Qian.m_bEnable = true;
			switch((Coin % 10000) / 1000)
			{
				case 0:
					m_btn_Qian.m_BtnTexNormal = texNumber_0;
					m_btn_Qian.m_BtnTexClicked = texNumber_0;
					break;
				case 1:
					m_btn_Qian.m_BtnTexNormal = texNumber_1;
					m_btn_Qian.m_BtnTexClicked = texNumber_1;
					break;
				case 2:
					m_btn_Qian.m_BtnTexNormal = texNumber_2;
					m_btn_Qian.m_BtnTexClicked = texNumber_2;
					break;
				case 3:
					m_btn_Qian.m_BtnTexNormal = texNumber_3;
					m_btn_Qian.m_BtnTexClicked = texNumber_3;
					break;
				case 4:
					m_btn_Qian.m_BtnTexNormal = texNumber_4;
					m_btn_Qian.m_BtnTexClicked = texNumber_4;
					break;
				case 5:
					m_btn_Qian.m_BtnTexNormal = texNumber_5;
					m_btn_Qian.m_BtnTexClicked = texNumber_5;
					break;
				case 6:
					m_btn_Qian.m_BtnTexNormal = texNumber_6;
					m_btn_Qian.m_BtnTexClicked = texNumber_6;
					break;
				case 7:
					m_btn_Qian.m_BtnTexNormal = texNumber_7;
					m_btn_Qian.m_BtnTexClicked = texNumber_7;
					break;
				case 8:
					m_btn_Qian.m_BtnTexNormal = texNumber_8;
					m_btn_Qian.m_BtnTexClicked = texNumber_8;
					break;
				case 9:
					m_btn_Qian.m_BtnTexNormal = texNumber_9;
					m_btn_Qian.m_BtnTexClicked = texNumber_9;
					break;
				default:
					m_btn_Qian.m_BtnTexNormal = texNumber_0;
					m_btn_Qian.m_BtnTexClicked = texNumber_0;
					break;		
			}
		} else
		{
			m_btn_Qian.m_bEnable = false;
		}
		
		if ( Coin >= 10000 ) 
		{
			m_btn_Wan.m_bEnable = true;
			// Totals of 100000 or more lose their higher digits; 123456 displays as 23456.
			switch((Coin % 100000) / 10000)
			{
				case 0:
					m_btn_Wan.m_BtnTexNormal = texNumber_0;
					m_btn_Wan.m_BtnTexClicked = texNumber_0;
					break;
				case 1:
					m_btn_Wan.m_BtnTexNormal = texNumber_1;
					m_btn_Wan.m_BtnTexClicked = texNumber_1;
					break;
				case 2:
					m_btn_Wan.m_BtnTexNormal = texNumber_2;
					m_btn_Wan.m_BtnTexClicked = texNumber_2;
					break;
				case 3:
					m_btn_Wan.m_BtnTexNormal = texNumber_3;
					m_btn_Wan.m_BtnTexClicked = texNumber_3;
					break;
				case 4:
					m_btn_Wan.m_BtnTexNormal = texNumber_4;
					m_btn_Wan.m_BtnTexClicked = texNumber_4;
					break;
				case 5:
					m_btn_Wan.m_BtnTexNormal = texNumber_5;
					m_btn_Wan.m_BtnTexClicked = texNumber_5;
					break;
				case 6:
					m_btn_Wan.m_BtnTexNormal = texNumber_6;
					m_btn_Wan.m_BtnTexClicked = texNumber_6;
					break;
				case 7:
					m_btn_Wan.m_BtnTexNormal = texNumber_7;
					m_btn_Wan.m_BtnTexClicked = texNumber_7;
					break;
				case 8:
					m_btn_Wan.m_BtnTexNormal = texNumber_8;
					m_btn_Wan.m_BtnTexClicked = texNumber_8;
					break;
				case 9:
					m_btn_Wan.m_BtnTexNormal = texNumber_9;
					m_btn_Wan.m_BtnTexClicked = texNumber_9;
					break;
				default:
					m_btn_Wan.m_BtnTexNormal = texNumber_0;
					m_btn_Wan.m_BtnTexClicked = texNumber_0;
					break;		
			}
		} else
		{
			m_btn_Wan.m_bEnable = false;
		}
	}
}
