/*
 * Downloads an image when the component starts and puts it on the object's own material, and shows
 * a saved coin count as up to five digit images. Start runs once as a coroutine. OnGUI picks one
 * of two font sets from the device tag in the static Globle.iphoneVersion, which CheckVersion sets
 * from the exact screen resolution. SetNumber reads the count from PlayerPrefs, splits it into
 * decimal digits and gives one Gui_AlphaButton per digit the matching texture for both states. It
 * turns on the higher-digit buttons only when the count reaches their place value. StoreKit
 * gathers three product identifiers into one string.
 */
using UnityEngine;
using System.Collections;

public class MoreGameTest : MonoBehaviour {
	
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_small;
	
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	public Font myFont_small_ip4;
	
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

		
	//Tip_SkinModeBack
	public Texture2D NormalTip_SkinModeBack;
	public Texture2D NormalTip_SkinModeBackClick;
	public int NormalTip_SkinModeBack_Width;
	public int NormalTip_SkinModeBack_Height;
	public float NormalTip_SkinModeBack_Position_X;
	public float NormalTip_SkinModeBack_Position_Y;
		
	//Number
	public Texture2D texNumber_0;
	public Texture2D texNumber_1;
	public Texture2D texNumber_2;
	public Texture2D texNumber_3;
	public Texture2D texNumber_4;
	public Texture2D texNumber_5;
	public Texture2D texNumber_6;
	public Texture2D texNumber_7;
	public Texture2D texNumber_8;
	public Texture2D texNumber_9;
	public int Number_Width;
	public int Number_Height;
	
	/// <summary>
	/// Image address fetched once by Start. As a public serialized field, a value set on the
	/// component in the Unity inspector takes precedence over this initializer.
	/// </summary>
	public string url = "http://www.solremex.example/iGames/dodge/en/game_image/logo.jpg";
	
	/// <summary>
	/// Coin total as of the most recent SetNumber call. It is read fresh from PlayerPrefs each time
	/// rather than tracked here.
	/// </summary>
	private int Coin;

	private Gui_AlphaButton  m_btn_Shop;
	/// <summary>
	/// From m_btn_Ge upward, each of these five buttons shows one decimal digit of Coin, lowest
	/// first. SetNumber writes straight into them, so they have to be created before it is called.
	/// </summary>
	private Gui_AlphaButton  m_btn_Ge;
	private Gui_AlphaButton  m_btn_Shi;
	private Gui_AlphaButton  m_btn_Bai;
	private Gui_AlphaButton  m_btn_Qian;
	private Gui_AlphaButton  m_btn_Wan;
	private Gui_AlphaButton  m_btn_Buy01;
	private Gui_AlphaButton  m_btn_Buy02;
	private Gui_AlphaButton  m_btn_Buy03;
	private Gui_AlphaButton  m_btn_NormalTip_SkinModeBack;
	
	private bool 			 m_btn_Close;
	private string 			 m_LoadLevelName;
	private float 			 m_BackTime = 0;
	private bool  			 m_Closing;
	private bool			 m_YinZhang;
	private bool             YinZhangPlayed;
	
	private int              LockedPlane;
	private int              LockedNinja;
	private int              LockedFish;
	private int              LockedZombie;
	
	private bool			 UnlockPlaneTips;
	private bool			 UnlockZombieTips;
	private bool			 UnlockedFishTips;
	private bool			 UnlockedNinjaTips;
	private float            UnlockTime;
	private float            UnlockTime_Tip;
	
	/// <summary>
	/// Screen size recorded by CheckVersion. It is not refreshed if the resolution changes later.
	/// </summary>
	private int 			 SWidth;
	private int				 SHeight;
	
	
	public Font myFont;
	public Font myFont_ip4;

	private bool				 played;
	
	private	string				 CurrentShop  ="";
	private float				 Horizontal;
	private float				 Vertical;
	private float				 testPositionX=0.5f, testPositionY;
	
	private bool				 Largen = false;
	
	private bool			     isLoadNewScene=false;
	private float				 Druation = 0;
	
	private bool				 Back2Menu = false;
	
	/// <summary>
	/// Runs as a coroutine. The yield waits for the download to finish before the texture is read,
	/// so the renderer is only touched after the request succeeds. The object must have a renderer
	/// with a material.
	/// </summary>
	IEnumerator Start () {
		// Creating the WWW object starts the request at once, and yielding on it suspends Start
		// across frames until the download ends.
		WWW www = new WWW (url);
		yield return www;
		// On failure the material keeps whatever texture it already had, and the download is not
		// attempted again.
		if (www.error == null)
			renderer.material.mainTexture = www.texture;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		
	void Map(Gui_AlphaButton infoMap){
	}
	
	/// <summary>
	/// Styles are created fresh on every call, since Unity may invoke OnGUI more than once per
	/// frame for layout and input events.
	/// </summary>
	void OnGUI()
	{	
		GUIStyle Style_large = new GUIStyle();
		GUIStyle Style_normal = new GUIStyle();
		GUIStyle Style_small = new GUIStyle();
		
		GUIStyle Style_iphone3_large = new GUIStyle();
		GUIStyle Style_iphone3_normal = new GUIStyle();
		GUIStyle Style_iphone3_small = new GUIStyle();
		
		// Defaulting to the ip4 fonts means an empty, unknown or unset tag still yields a full
		// font set.
		Style_large.font = myFont_large_ip4;
		Style_normal.font = myFont_normal_ip4;
		Style_small.font = myFont_small_ip4;
		
		// Only iphone3 selects the other fonts; the iphone4 and ipad branches reassign the ip4
		// fonts already in place. At most one of these checks can match a given tag.
		if(Globle.iphoneVersion=="iphone3"){
			Style_large.font = myFont_large;
			Style_normal.font = myFont_normal;
			Style_small.font = myFont_small;
		}
		
		if(Globle.iphoneVersion=="iphone4"){
			Style_large.font = myFont_large_ip4;
			Style_normal.font = myFont_normal_ip4;
			Style_small.font = myFont_small_ip4;
		}
		
		if(Globle.iphoneVersion=="ipad"){
			Style_large.font = myFont_large_ip4;
			Style_normal.font = myFont_normal_ip4;
			Style_small.font = myFont_small_ip4;
		}
	}
	
	/// <summary>
	/// Three product identifiers are held in one comma-separated string, and splitting on the comma
	/// gives them back in order of increasing coin amount.
	/// </summary>
	private void StoreKit(){
		string productID="com.pelmevel.DodgeTalent.buy500coins,com.pelmevel.DodgeTalent.buy1500coins,com.pelmevel.DodgeTalent.buy5000coins";
	}
	
	
	/// <summary>
	/// Only the exact sizes 480x320, 960x640 and 1024x768 set a tag. Any other resolution, such as
	/// a portrait 640x960, leaves the previous tag in Globle untouched. OnGUI then keeps choosing
	/// fonts from that older value.
	/// </summary>
	private void CheckVersion(){
			SWidth = Screen.width;
			SHeight = Screen.height;
			
			if(SWidth==480 && SHeight==320){
				Globle.iphoneVersion = "iphone3";	
			}
			
			if(SWidth==960 && SHeight==640){
				Globle.iphoneVersion = "iphone4";	
			}
			
			if(SWidth==1024 && SHeight==768){
				Globle.iphoneVersion = "ipad";
			}
	}
	
	
	
	/// <summary>
	/// Splits Coin into decimal digits with modulo and division, then maps each digit 0 to 9 onto
	/// texNumber_0 to texNumber_9 for both button states. For 250, the first button gets 0, the
	/// second 5 and the third 2. The fourth and fifth are disabled because 250 is below 1000.
	/// </summary>
	private void SetNumber(){
		// Missing keys read as 0, so before any coins are saved only the lowest button shows a
		// digit, 0.
		Coin = PlayerPrefs.GetInt("Wonderful");
		
		// The lowest digit is set unconditionally, so some digit always shows. A negative total
		// gives a negative remainder in C#, for example -3 % 10 = -3, which falls to the default
		// and shows 0.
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
		
		// The enable check hides leading zeros, while zeros inside the number still display. A
		// total of 9 leaves this button disabled, and 10 enables it with digit 1.
		if(Coin >= 10){
			m_btn_Shi.m_bEnable = true;
			
			switch(Coin % 100 / 10)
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
		}else{
			m_btn_Shi.m_bEnable = false;
		}
		
		if(Coin >= 100){
			m_btn_Bai.m_bEnable = true;
			
			switch(Coin % 1000 / 100)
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
		}else{
			m_btn_Bai.m_bEnable = false;
		}
		
		if(Coin >= 1000){
			m_btn_Qian.m_bEnable = true;
			
			switch(Coin % 10000 / 1000)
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
		}else{
			m_btn_Qian.m_bEnable = false;
		}
		
		// Digits above the fifth are never shown. A total of 250000 yields 250000 % 100000 / 10000
		// = 5 and displays 50000.
		if(Coin >= 10000){
			m_btn_Wan.m_bEnable = true;
			
			switch(Coin % 100000 / 10000)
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
		}else{
			m_btn_Wan.m_bEnable = false;
		}
	}
}
