using UnityEngine;

public class Menu_SkinMod : MonoBehaviour {
	
	// Global Variable 
		// control by ourselves
	private int SWidth;
	private int SHeight;
	private float RetinaOffset;
	
		// Reference from back-end
	private GameObject GameCenter;
	
		// Camera 1
	public Texture2D Key01_texture;
	public Texture2D Key02_texture;
	public Texture2D Key03_texture;
	public Texture2D Key04_texture;
	public Texture2D Key05_texture;
	public int		Key_texture_Width;
	public int		Key_texture_Height;
	public float 	Key01_texture_Position_X;
	public float 	Key02_texture_Position_X;
	public float 	Key03_texture_Position_X;
	public float 	Key04_texture_Position_X;
	public float 	Key05_texture_Position_X;
	public float 	Key_texture_Position_Y;
	
	private int DiscountPos;
	private int DiscountPrice;
	public Texture2D texDiscount_10;
	public Texture2D texDiscount_20;
	public Texture2D texDiscount_30;
	public Texture2D texDiscount_50;
	public int DiscountWidth;
	public int DiscountHeight;
	
	private bool bShowDiscountPic = false;
	
	public Texture2D Achievement_UnlockPlane;
	public Texture2D Achievement_UnlockZombie;
	public Texture2D Achievement_UnlockShip;
	public Texture2D Achievement_UnlockNinja;
	public Texture2D Achievement_UnlockMap;
	
	private int 	Achievement_SmallTexture_Width;
	private int 	Achievement_SmallTexture_Height;
	private float	Achievement_SmallTexture_Position_X;
	private float 	Achievement_SmallTexture_Position_Y;
	
	public Texture2D Achievement_texture;
	private int 	Achievement_texture_Width;
	private int 	Achievement_texture_Height;
	private float 	Achievement_texture_Position_X;
	private float 	Achievement_texture_Position_Y;
	
	private float 	AchievementShowTime;
	private string	description;
	
	private Gui_AlphaButton m_btnAchievement;
	private Gui_AlphaButton m_Achievement_UnlockPlane;
	private Gui_AlphaButton m_Achievement_UnlockZombie;
	private Gui_AlphaButton m_Achievement_UnlockShip;
	private Gui_AlphaButton m_Achievement_UnlockNinja;
	private Gui_AlphaButton m_Achievement_UnlockMap;
	
	public  Texture2D texVirtualShopButton;
	private int texVirtualShopButtonWidth;
	private int texVirtualShopButtonHeight;
	private float texVirtualShopButtonX;
	private float texVirtualShopButtonY;
	
	// Camera 2
	private int Coin;
	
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
	
	public  Texture2D Buy;
	public int		Buy_Width;
	public int 		Buy_Height;
	public float 	Buy_Position_X;
	public float 	Buy_Position_Y;
	
	public Texture2D Shop;
	public Texture2D ShopClick;
	public int		Shop_Width;
	public int 		Shop_Height;
	public float 	Shop_Position_X;
	public float 	Shop_Position_Y;
	
	
	public Texture2D Buyscene_sky;
	public Texture2D Buyscene_zombie;
	public Texture2D Buyscene_ship;
	public Texture2D Buyscene_ninja;
	public Texture2D Buyscene_princess;
	
	public  Texture2D Unlock;
	public int		Unlock_Width;
	public int 		Unlock_Height;
	public float 	Unlock_Position_X;
	public float 	Unlock_Position_Y;
	
	
	public  Texture2D Lock_Plane;
	public int		Lock_Plane_Width;
	public int 		Lock_Plane_Height;
	public float 	Lock_Plane_Position_X;
	public float 	Lock_Plane_Position_Y;
	
	public int		Story_Bg_Width;
	public int 		Story_Bg_Height;
	public float 	Story_Bg_Position_X;
	public float 	Story_Bg_Position_Y;

	public  Texture2D Princess_Lock;
	public int		Princess_Lock_Width;
	public int 		Princess_Lock_Height;
	public float 	Princess_Lock_Position_X;
	public float 	Princess_Lock_Position_Y;
	
	public int		Lock_Ninja_Width;
	public int 		Lock_Ninja_Height;
	public float 	Lock_Ninja_Position_X;
	public float 	Lock_Ninja_Position_Y;
	
	public int		Lock_Fish_Width;
	public int 		Lock_Fish_Height;
	public float 	Lock_Fish_Position_X;
	public float 	Lock_Fish_Position_Y;
	
	public int		Lock_Zombie_Width;
	public int 		Lock_Zombie_Height;
	public float 	Lock_Zombie_Position_X;
	public float 	Lock_Zombie_Position_Y;
	
	public  Texture2D map_Aircraft;
	public int		Aircraft_Width;
	public int 		Aircraft_Height;
	public float 	Aircraft_Position_X;
	public float 	Aircraft_Position_Y;
	
	public  Texture2D map_Mushroom;
	public int		Mushroom_Width;
	public int 		Mushroom_Height;
	public float 	Mushroom_Position_X;
	public float 	Mushroom_Position_Y;
	
	public  Texture2D map_Ninja;
	public int		Ninja_Width;
	public int 		Ninja_Height;
	public float 	Ninja_Position_X;
	public float 	Ninja_Position_Y;
	
	public  Texture2D map_sea;
	public int		sea_Width;
	public int 		sea_Height;
	public float 	sea_Position_X;
	public float 	sea_Position_Y;
	
	public  Texture2D map_Zombie;
	public int		Zombie_Width;
	public int 		Zombie_Height;
	public float 	Zombie_Position_X;
	public float 	Zombie_Position_Y;
	
	public  Texture2D map_Princess;
	public int		Princess_Width;
	public int 		Princess_Height;
	public float 	Princess_Position_X;
	public float 	Princess_Position_Y;
	
	public  Texture2D NormalTip_Aircraft;
	public int  	NormalTip_Aircraft_Width;
	public int  	NormalTip_Aircraft_Height;
	public float 	NormalTip_Aircraft_Position_X;
	public float 	NormalTip_Aircraft_Position_Y;
	
	public  Texture2D NormalTip_Fungus;
	public int NormalTip_Fungus_Width;
	public int NormalTip_Fungus_Height;
	public float NormalTip_Fungus_Position_X;
	public float NormalTip_Fungus_Position_Y;
	
	public  Texture2D NormalTip_Ninja;
	public int NormalTip_Ninja_Width;
	public int NormalTip_Ninja_Height;
	public float NormalTip_Ninja_Position_X;
	public float NormalTip_Ninja_Position_Y;
	
	public  Texture2D NormalTip_Penguin;
	public int NormalTip_Penguin_Width;
	public int NormalTip_Penguin_Height;
	public float NormalTip_Penguin_Position_X;
	public float NormalTip_Penguin_Position_Y;
	
	public  Texture2D NormalTip_Zombie;
	public int NormalTip_Zombie_Width;
	public int NormalTip_Zombie_Height;
	public float NormalTip_Zombie_Position_X;
	public float NormalTip_Zombie_Position_Y;
	
	public  Texture2D NormalTip_Princess;
	public int NormalTip_Princess_Width;
	public int NormalTip_Princess_Height;
	public float NormalTip_Princess_Position_X;
	public float NormalTip_Princess_Position_Y;
	
	public  Texture2D NormalTip_Start;
	public int NormalTip_Start_Width;
	public int NormalTip_Start_Height;
	private float 	NormalTip_Start_Position_X;
	private float 	NormalTip_Start_Position_Y;
	
	public  Texture2D NormalTip_Back;
	public int NormalTip_Back_Width;
	public int NormalTip_Back_Height;
	private float NormalTip_Back_Position_X;
	private float NormalTip_Back_Position_Y;
	
	
	public  Texture2D NormalTip_SkinModeBack;
	public Texture2D NormalTip_SkinModeBackClick;
	public int NormalTip_SkinModeBack_Width;
	public int NormalTip_SkinModeBack_Height;
	public float NormalTip_SkinModeBack_Position_X;
	public float NormalTip_SkinModeBack_Position_Y;
	
	public  Texture2D NormalTip_YinZhang;
	public int NormalTip_YinZhang_Width;
	public int NormalTip_YinZhang_Height;
	public float NormalTip_YinZhang_Position_X;
	public float NormalTip_YinZhang_Position_Y;
	
	private Gui_AlphaButton m_btn_Aircraft;
	private Gui_AlphaButton m_btn_Mushroom;
	private Gui_AlphaButton m_btn_Ninja;
	private Gui_AlphaButton m_btn_sea;
	private Gui_AlphaButton m_btn_Zombie;
	private Gui_AlphaButton m_btn_Princess;
	
	private Gui_AlphaButton m_btn_NormalTip_Aircraft;
	private Gui_AlphaButton m_btn_NormalTip_Start;
	private Gui_AlphaButton m_btn_NormalTip_Back;
	private Gui_AlphaButton m_btn_NormalTip_Fungus;
	private Gui_AlphaButton m_btn_NormalTip_Ninja;
	private Gui_AlphaButton m_btn_NormalTip_Penguin;
	private Gui_AlphaButton m_btn_NormalTip_Zombie;
	private Gui_AlphaButton m_btn_NormalTip_Princess;
	
	private Gui_AlphaButton m_btn_NormalTip_SkinModeBack;
	private Gui_AlphaButton m_btn_NormalTip_YinZhang;
	
	private Gui_AlphaButton m_btn_Lock_Plane;
	private Gui_AlphaButton m_btn_Lock_Princess;
	private Gui_AlphaButton m_btn_Lock_Ninja;
	private Gui_AlphaButton m_btn_Lock_Fish;
	private Gui_AlphaButton m_btn_Lock_Zombie;
	private Gui_AlphaButton m_btn_Unlock;
	private Gui_AlphaButton m_btn_StoryBG;
	
	private Gui_AlphaButton m_btn_Buyscene_sky;
	private Gui_AlphaButton m_btn_Buyscene_zombie;
	private Gui_AlphaButton m_btn_Buyscene_ship;
	private Gui_AlphaButton m_btn_Buyscene_ninja;
	private Gui_AlphaButton m_btn_Buyscene_princess;
	
	private Gui_AlphaButton m_btn_Key01;
	private Gui_AlphaButton m_btn_Key02;
	private Gui_AlphaButton m_btn_Key03;
	private Gui_AlphaButton m_btn_Key04;
	private Gui_AlphaButton m_btn_Key05;
	
	private Gui_AlphaButton m_btn_Ge;
	private Gui_AlphaButton m_btn_Shi;
	private Gui_AlphaButton m_btn_Bai;
	private Gui_AlphaButton m_btn_Qian;
	private Gui_AlphaButton m_btn_Wan;
	
	private Gui_AlphaButton m_btn_Buy;
	private Gui_AlphaButton m_btn_Shop;
	
	private Gui_AlphaButton m_Map_02_Ge;
	private Gui_AlphaButton m_Map_02_Shi;
	private Gui_AlphaButton m_Map_02_Bai;
	private Gui_AlphaButton m_Map_02_Qian;
	
	private Gui_AlphaButton m_Discount;
	
	private bool m_btn_Close;
	private string m_LoadLevelName;
	
	private float m_BackTime;
	private bool m_Closing;
	
	private bool m_YinZhang;
	
	// sound 
	public AudioClip Audio_Button;
	public AudioClip Audio_YinZhang;
	public AudioClip Audio_Cancel;
	public AudioClip Audio_CancelButton;
	public AudioClip Audio_Cash;
	public AudioClip Audio_Discount;
	
	bool YinZhangPlayed;

	int LockedPlane;
	int LockedNinja;
	int LockedFish;
	int LockedZombie;
	int LockedPrincess;
	
	bool UnlockPlaneTips;
	bool UnlockZombieTips;
	bool UnlockedFishTips;
	bool UnlockedNinjaTips;
	private float UnlockTime;
	private float UnlockTime_Tip;
	
	// Font
	public Font myFont_normal;
	public Font myFont_small;
	public Font myFont_normal_ip4;
	public Font myFont_small_ip4;
	
	bool played;
	string CurrentShop;
	
	bool Largen;
	
	private float StartTime;
	bool Counter;
	
	// Effect of flashing
	float OffBlingTime;
	float OffBlingRate = 0.2f;
	
	// Shift
	private float Horizontal;
    private float Vertical;
	private float testPositionX = 0.5f;
	private float testPositionY;
	
	bool isLoadNewScene;
	private float Druation;
	
	bool Back2Menu;
	
	// Map prices
	private int Map_02_Price;
	private int Map_03_Price;
	private int Map_04_Price;
	private int Map_05_Price;
	
	void Start () 
	{
		if(PlayerPrefs.GetInt("JumpTime") > 0)
		{
			PlayerPrefs.SetInt("JumpTime", 0);
		}
		
		// Start time
		Time.timeScale = 1.0f;
		
		// Check device version
		RetinaOffset = 0.5f;
		CheckVersion();
		
		
		UnlockPlaneTips = true;
		UnlockTime = Time.time;
		UnlockTime_Tip = Time.time;
		 
		OffBlingTime = Time.time;
		
		played = false;
		
		UnlockPlaneTips = false;

		
		GameCenter = GameObject.Find("GameCenterPost");
		
		// Sound
		if (Globle_Menu.SoundOn)
		{
			this.audio.volume = 1f;
		}
		else
		{
			this.audio.volume = 0f;
		}
		
		Time.timeScale = 1.0f;
		
		// Close the rangle animation
		m_btn_Close = false;
		
		m_BackTime = Time.time;
		m_Closing = false;
		m_YinZhang = false;
		YinZhangPlayed = false;
		
		Globle.MapEvent = false;
		
		// Achievement
			Achievement_texture_Width = 400;
			Achievement_texture_Height = 65;
			Achievement_texture_Position_X = 0.27f;
			Achievement_texture_Position_Y  = 0.08f;
			
			Achievement_SmallTexture_Width = 40;
			Achievement_SmallTexture_Height = 40;
			Achievement_SmallTexture_Position_X = 0.32f;
			Achievement_SmallTexture_Position_Y  = 0.1f;
			
			m_Achievement_UnlockPlane = new Gui_AlphaButton();
			m_Achievement_UnlockPlane.m_BtnTexNormal = Achievement_UnlockPlane;
			m_Achievement_UnlockPlane.m_BtnTexClicked = Achievement_UnlockPlane;
			m_Achievement_UnlockPlane.m_BtnPos = new Vector2(Achievement_SmallTexture_Position_X*(480), Achievement_SmallTexture_Position_Y*(320));
			m_Achievement_UnlockPlane.m_fAlphaThreshold = 0.0f;
			m_Achievement_UnlockPlane.m_BtnSize = new Vector2(Achievement_SmallTexture_Width * RetinaOffset, Achievement_SmallTexture_Height* RetinaOffset);
			m_Achievement_UnlockPlane.m_bEnable = false;
			
			m_Achievement_UnlockZombie = new Gui_AlphaButton();
			m_Achievement_UnlockZombie.m_BtnTexNormal = Achievement_UnlockZombie;
			m_Achievement_UnlockZombie.m_BtnTexClicked = Achievement_UnlockZombie;
			m_Achievement_UnlockZombie.m_BtnPos = new Vector2(Achievement_SmallTexture_Position_X*(480), Achievement_SmallTexture_Position_Y*(320));
			m_Achievement_UnlockZombie.m_fAlphaThreshold = 0.0f;
			m_Achievement_UnlockZombie.m_BtnSize = new Vector2(Achievement_SmallTexture_Width * RetinaOffset, Achievement_SmallTexture_Height* RetinaOffset);
			m_Achievement_UnlockZombie.m_bEnable = false;
			
			m_Achievement_UnlockShip = new Gui_AlphaButton();
			m_Achievement_UnlockShip.m_BtnTexNormal = Achievement_UnlockShip;
			m_Achievement_UnlockShip.m_BtnTexClicked = Achievement_UnlockShip;
			m_Achievement_UnlockShip.m_BtnPos = new Vector2(Achievement_SmallTexture_Position_X*(480), Achievement_SmallTexture_Position_Y*(320));
			m_Achievement_UnlockShip.m_fAlphaThreshold = 0.0f;
			m_Achievement_UnlockShip.m_BtnSize = new Vector2(Achievement_SmallTexture_Width * RetinaOffset, Achievement_SmallTexture_Height* RetinaOffset);
			m_Achievement_UnlockShip.m_bEnable = false;
			
			m_Achievement_UnlockNinja = new Gui_AlphaButton();
			m_Achievement_UnlockNinja.m_BtnTexNormal = Achievement_UnlockNinja;
			m_Achievement_UnlockNinja.m_BtnTexClicked = Achievement_UnlockNinja;
			m_Achievement_UnlockNinja.m_BtnPos = new Vector2(Achievement_SmallTexture_Position_X*(480), Achievement_SmallTexture_Position_Y*(320));
			m_Achievement_UnlockNinja.m_fAlphaThreshold = 0.0f;
			m_Achievement_UnlockNinja.m_BtnSize = new Vector2(Achievement_SmallTexture_Width * RetinaOffset, Achievement_SmallTexture_Height* RetinaOffset);
			m_Achievement_UnlockNinja.m_bEnable = false;
			
			m_Achievement_UnlockMap = new Gui_AlphaButton();
			m_Achievement_UnlockMap.m_BtnTexNormal = Achievement_UnlockMap;
			m_Achievement_UnlockMap.m_BtnTexClicked = Achievement_UnlockMap;
			m_Achievement_UnlockMap.m_BtnPos = new Vector2(Achievement_SmallTexture_Position_X*(480), Achievement_SmallTexture_Position_Y*(320));
			m_Achievement_UnlockMap.m_fAlphaThreshold = 0.0f;
			m_Achievement_UnlockMap.m_BtnSize = new Vector2(Achievement_SmallTexture_Width * RetinaOffset, Achievement_SmallTexture_Height* RetinaOffset);
			m_Achievement_UnlockMap.m_bEnable = false;
			
			m_btnAchievement = new Gui_AlphaButton();
			m_btnAchievement.m_BtnTexNormal = Achievement_texture;
			m_btnAchievement.m_BtnTexClicked = Achievement_texture;
			m_btnAchievement.m_BtnPos = new Vector2(Achievement_texture_Position_X *(480), Achievement_texture_Position_Y *(320));
			m_btnAchievement.m_fAlphaThreshold = 0.0f;
			m_btnAchievement.m_BtnSize = new Vector2(Achievement_texture_Width * RetinaOffset, Achievement_texture_Height* RetinaOffset);
			m_btnAchievement.m_bEnable = false;
		
		
		
		// Camera 1
			m_btn_Aircraft = new Gui_AlphaButton();
			m_btn_Aircraft.m_BtnTexNormal = map_Aircraft;
			m_btn_Aircraft.m_BtnTexClicked = map_Aircraft;
			m_btn_Aircraft.m_BtnPos = new Vector2(Aircraft_Position_X *(480), Aircraft_Position_Y *(320));
			m_btn_Aircraft.m_fAlphaThreshold = 0.0f;
			m_btn_Aircraft.m_BtnSize = new Vector2(Aircraft_Width, Aircraft_Height);
			m_btn_Aircraft.m_bEnable = false;
			
			m_btn_Mushroom = new Gui_AlphaButton();
			m_btn_Mushroom.m_BtnTexNormal = map_Mushroom;
			m_btn_Mushroom.m_BtnTexClicked = map_Mushroom;
			m_btn_Mushroom.m_BtnPos = new Vector2(Mushroom_Position_X *(480), Mushroom_Position_Y *(320));
			m_btn_Mushroom.m_fAlphaThreshold = 0.0f;
			m_btn_Mushroom.m_BtnSize = new Vector2(Mushroom_Width, Mushroom_Height);
			m_btn_Mushroom.m_bEnable = false;
			
			m_btn_Ninja = new Gui_AlphaButton();
			m_btn_Ninja.m_BtnTexNormal = map_Ninja;
			m_btn_Ninja.m_BtnTexClicked = map_Ninja;
			m_btn_Ninja.m_BtnPos = new Vector2(Ninja_Position_X *(480), Ninja_Position_Y *(320));
			m_btn_Ninja.m_fAlphaThreshold = 0.0f;
			m_btn_Ninja.m_BtnSize = new Vector2(Ninja_Width, Ninja_Height);
			m_btn_Ninja.m_bEnable = false;
			
			m_btn_sea = new Gui_AlphaButton();
			m_btn_sea.m_BtnTexNormal = map_sea;
			m_btn_sea.m_BtnTexClicked = map_sea;
			m_btn_sea.m_BtnPos = new Vector2(sea_Position_X *(480), sea_Position_Y *(320));
			m_btn_sea.m_fAlphaThreshold = 0.0f;
			m_btn_sea.m_BtnSize = new Vector2(sea_Width, sea_Height);
			m_btn_sea.m_bEnable = false;
			
			m_btn_Zombie = new Gui_AlphaButton();
			m_btn_Zombie.m_BtnTexNormal = map_Zombie;
			m_btn_Zombie.m_BtnTexClicked = map_Zombie;
			m_btn_Zombie.m_BtnPos = new Vector2(Zombie_Position_X *(480), Zombie_Position_Y *(320));
			m_btn_Zombie.m_fAlphaThreshold = 0.0f;
			m_btn_Zombie.m_BtnSize = new Vector2(Zombie_Width, Zombie_Height);
			m_btn_Zombie.m_bEnable = false;
			
			m_btn_Princess = new Gui_AlphaButton();
			m_btn_Princess.m_BtnTexNormal = map_Princess;
			m_btn_Princess.m_BtnTexClicked = map_Princess;
			m_btn_Princess.m_BtnPos = new Vector2(Princess_Position_X *(480), Princess_Position_Y *(320));
			m_btn_Princess.m_fAlphaThreshold = 0.0f;
			m_btn_Princess.m_BtnSize = new Vector2(Princess_Width, Princess_Height);
			m_btn_Princess.m_bEnable = false;
		
		// Princess Shop
			m_btn_Key01 = new Gui_AlphaButton();
			m_btn_Key01.m_BtnTexNormal = Key01_texture;
			m_btn_Key01.m_BtnTexClicked = Key01_texture;
			m_btn_Key01.m_BtnPos = new Vector2(Key01_texture_Position_X *(480), Key_texture_Position_Y *(320));
			m_btn_Key01.m_fAlphaThreshold = 0.0f;
			m_btn_Key01.m_BtnSize = new Vector2(Key_texture_Width,Key_texture_Height);
			m_btn_Key01.m_bEnable = false;
			
			m_btn_Key02 = new Gui_AlphaButton();
			m_btn_Key02.m_BtnTexNormal = Key02_texture;
			m_btn_Key02.m_BtnTexClicked = Key02_texture;
			m_btn_Key02.m_BtnPos = new Vector2(Key02_texture_Position_X *(480), Key_texture_Position_Y *(320));
			m_btn_Key02.m_fAlphaThreshold = 0.0f;
			m_btn_Key02.m_BtnSize = new Vector2(Key_texture_Width,Key_texture_Height);
			m_btn_Key02.m_bEnable = false;
			
			m_btn_Key03 = new Gui_AlphaButton();
			m_btn_Key03.m_BtnTexNormal = Key03_texture;
			m_btn_Key03.m_BtnTexClicked = Key03_texture;
			m_btn_Key03.m_BtnPos = new Vector2(Key03_texture_Position_X *(480), Key_texture_Position_Y *(320));
			m_btn_Key03.m_fAlphaThreshold = 0.0f;
			m_btn_Key03.m_BtnSize = new Vector2(Key_texture_Width,Key_texture_Height);
			m_btn_Key03.m_bEnable = false;
			
			m_btn_Key04 = new Gui_AlphaButton();
			m_btn_Key04.m_BtnTexNormal = Key04_texture;
			m_btn_Key04.m_BtnTexClicked = Key04_texture;
			m_btn_Key04.m_BtnPos = new Vector2(Key04_texture_Position_X *(480), Key_texture_Position_Y *(320));
			m_btn_Key04.m_fAlphaThreshold = 0.0f;
			m_btn_Key04.m_BtnSize = new Vector2(Key_texture_Width,Key_texture_Height);
			m_btn_Key04.m_bEnable = false;
			
			m_btn_Key05 = new Gui_AlphaButton();
			m_btn_Key05.m_BtnTexNormal = Key05_texture;
			m_btn_Key05.m_BtnTexClicked = Key05_texture;
			m_btn_Key05.m_BtnPos = new Vector2(Key05_texture_Position_X *(480), Key_texture_Position_Y *(320));
			m_btn_Key05.m_fAlphaThreshold = 0.0f;
			m_btn_Key05.m_BtnSize = new Vector2(Key_texture_Width,Key_texture_Height);
			m_btn_Key05.m_bEnable = false;
		
		// GUIButton
			m_btn_NormalTip_Aircraft = new Gui_AlphaButton();
			m_btn_NormalTip_Aircraft.m_BtnTexNormal = NormalTip_Aircraft;
			m_btn_NormalTip_Aircraft.m_BtnTexClicked = NormalTip_Aircraft;
			m_btn_NormalTip_Aircraft.m_BtnPos = new Vector2(NormalTip_Aircraft_Position_X *(480), NormalTip_Aircraft_Position_Y *(320));
			m_btn_NormalTip_Aircraft.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Aircraft.m_BtnSize = new Vector2(0, 0);
			m_btn_NormalTip_Aircraft.m_bEnable = false;
			
			m_btn_NormalTip_Fungus = new Gui_AlphaButton();
			m_btn_NormalTip_Fungus.m_BtnTexNormal = NormalTip_Fungus;
			m_btn_NormalTip_Fungus.m_BtnTexClicked = NormalTip_Fungus;
			m_btn_NormalTip_Fungus.m_BtnPos = new Vector2(NormalTip_Fungus_Position_X *(480), NormalTip_Fungus_Position_Y *(320));
			m_btn_NormalTip_Fungus.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Fungus.m_BtnSize = new Vector2(0, 0);
			m_btn_NormalTip_Fungus.m_bEnable = false;
			
			m_btn_NormalTip_Ninja = new Gui_AlphaButton();
			m_btn_NormalTip_Ninja.m_BtnTexNormal = NormalTip_Ninja;
			m_btn_NormalTip_Ninja.m_BtnTexClicked = NormalTip_Ninja;
			m_btn_NormalTip_Ninja.m_BtnPos = new Vector2(NormalTip_Ninja_Position_X *(480), NormalTip_Ninja_Position_Y *(320));
			m_btn_NormalTip_Ninja.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Ninja.m_BtnSize = new Vector2(0, 0);
			m_btn_NormalTip_Ninja.m_bEnable = false;
			
			m_btn_NormalTip_Penguin = new Gui_AlphaButton();
			m_btn_NormalTip_Penguin.m_BtnTexNormal = NormalTip_Penguin;
			m_btn_NormalTip_Penguin.m_BtnTexClicked = NormalTip_Penguin;
			m_btn_NormalTip_Penguin.m_BtnPos = new Vector2(NormalTip_Penguin_Position_X *(480), NormalTip_Penguin_Position_Y *(320));
			m_btn_NormalTip_Penguin.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Penguin.m_BtnSize = new Vector2(0, 0);
			m_btn_NormalTip_Penguin.m_bEnable = false;
			
			m_btn_NormalTip_Zombie = new Gui_AlphaButton();
			m_btn_NormalTip_Zombie.m_BtnTexNormal = NormalTip_Zombie;
			m_btn_NormalTip_Zombie.m_BtnTexClicked = NormalTip_Zombie;
			m_btn_NormalTip_Zombie.m_BtnPos = new Vector2(NormalTip_Zombie_Position_X *(480), NormalTip_Zombie_Position_Y *(320));
			m_btn_NormalTip_Zombie.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Zombie.m_BtnSize = new Vector2(0, 0);
			m_btn_NormalTip_Zombie.m_bEnable = false;
			
			m_btn_NormalTip_Princess = new Gui_AlphaButton();
			m_btn_NormalTip_Princess.m_BtnTexNormal = NormalTip_Princess;
			m_btn_NormalTip_Princess.m_BtnTexClicked = NormalTip_Princess;
			m_btn_NormalTip_Princess.m_BtnPos = new Vector2(NormalTip_Princess_Position_X *(480), NormalTip_Princess_Position_Y *(320));
			m_btn_NormalTip_Princess.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Princess.m_BtnSize = new Vector2(0, 0);
			m_btn_NormalTip_Princess.m_bEnable = false;
			
			m_btn_NormalTip_Start = new Gui_AlphaButton();
			m_btn_NormalTip_Start.m_BtnTexNormal = NormalTip_Start;
			m_btn_NormalTip_Start.m_BtnTexClicked = NormalTip_Start;
			m_btn_NormalTip_Start.m_BtnPos = new Vector2(NormalTip_Start_Position_X *(480), NormalTip_Start_Position_Y *(320));
			m_btn_NormalTip_Start.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Start.m_BtnSize = new Vector2(NormalTip_Start_Width, NormalTip_Start_Height );
			m_btn_NormalTip_Start.m_bEnable = false;
			
			m_btn_NormalTip_Back = new Gui_AlphaButton();
			m_btn_NormalTip_Back.m_BtnTexNormal = NormalTip_Back;
			m_btn_NormalTip_Back.m_BtnTexClicked = NormalTip_Back;
			m_btn_NormalTip_Back.m_BtnPos = new Vector2(NormalTip_Back_Position_X *(480), NormalTip_Back_Position_Y *(320));
			m_btn_NormalTip_Back.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_Back.m_BtnSize = new Vector2(NormalTip_Back_Width, NormalTip_Back_Height );
			m_btn_NormalTip_Back.m_bEnable = false;
			
			m_btn_NormalTip_SkinModeBack = new Gui_AlphaButton();
			m_btn_NormalTip_SkinModeBack.m_BtnTexNormal = NormalTip_SkinModeBack;
			m_btn_NormalTip_SkinModeBack.m_BtnTexClicked = NormalTip_SkinModeBackClick;
			m_btn_NormalTip_SkinModeBack.m_BtnPos = new Vector2(NormalTip_SkinModeBack_Position_X *(480), NormalTip_SkinModeBack_Position_Y *(320));
			m_btn_NormalTip_SkinModeBack.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_SkinModeBack.m_BtnSize = new Vector2(NormalTip_SkinModeBack_Width, NormalTip_SkinModeBack_Height );
			m_btn_NormalTip_SkinModeBack.m_bEnable = true;
			
			m_btn_NormalTip_YinZhang = new Gui_AlphaButton();
			m_btn_NormalTip_YinZhang.m_BtnTexNormal = NormalTip_YinZhang;
			m_btn_NormalTip_YinZhang.m_BtnTexClicked = NormalTip_YinZhang;
			m_btn_NormalTip_YinZhang.m_BtnPos = new Vector2(NormalTip_YinZhang_Position_X *(480), NormalTip_YinZhang_Position_Y *(320));
			m_btn_NormalTip_YinZhang.m_fAlphaThreshold = 0.0f;
			m_btn_NormalTip_YinZhang.m_BtnSize = new Vector2(NormalTip_YinZhang_Width, NormalTip_YinZhang_Height );
			m_btn_NormalTip_YinZhang.m_bEnable = false;
			
			// Lock Plane
			m_btn_Lock_Plane = new Gui_AlphaButton();
			m_btn_Lock_Plane.m_BtnTexNormal = Lock_Plane;
			m_btn_Lock_Plane.m_BtnTexClicked = Lock_Plane;
			m_btn_Lock_Plane.m_BtnPos = new Vector2(Lock_Plane_Position_X *(480), Lock_Plane_Position_Y *(320));
			m_btn_Lock_Plane.m_BtnSize = new Vector2(Lock_Plane_Width, Lock_Plane_Height );
			m_btn_Lock_Plane.m_bEnable = true;
			
			m_btn_StoryBG = new Gui_AlphaButton();
			m_btn_StoryBG.m_BtnTexNormal = Achievement_texture;
			m_btn_StoryBG.m_BtnTexClicked = Achievement_texture;
			m_btn_StoryBG.m_BtnPos = new Vector2(Story_Bg_Position_X *(480), Story_Bg_Position_Y *(320));
			m_btn_StoryBG.m_BtnSize = new Vector2(Story_Bg_Width, Story_Bg_Height );
			m_btn_StoryBG.m_bEnable = true;
			
			// Lock Princess
			m_btn_Lock_Princess = new Gui_AlphaButton();
			m_btn_Lock_Princess.m_BtnTexNormal = Princess_Lock;
			m_btn_Lock_Princess.m_BtnTexClicked = Princess_Lock;
			m_btn_Lock_Princess.m_BtnPos = new Vector2(Princess_Lock_Position_X *(480), Princess_Lock_Position_Y *(320));
			m_btn_Lock_Princess.m_BtnSize = new Vector2(Princess_Lock_Width, Princess_Lock_Height );
			m_btn_Lock_Princess.m_bEnable = true;
			
			// Lock Ninja
			m_btn_Lock_Ninja = new Gui_AlphaButton();
			m_btn_Lock_Ninja.m_BtnTexNormal = Lock_Plane;
			m_btn_Lock_Ninja.m_BtnTexClicked = Lock_Plane;
			m_btn_Lock_Ninja.m_BtnPos = new Vector2(Lock_Ninja_Position_X *(480), Lock_Ninja_Position_Y *(320));
			m_btn_Lock_Ninja.m_fAlphaThreshold = 0.0f;
			m_btn_Lock_Ninja.m_BtnSize = new Vector2(Lock_Ninja_Width, Lock_Ninja_Height );
			m_btn_Lock_Ninja.m_bEnable = true;
			
			// Lock Fish
			m_btn_Lock_Fish = new Gui_AlphaButton();
			m_btn_Lock_Fish.m_BtnTexNormal = Lock_Plane;
			m_btn_Lock_Fish.m_BtnTexClicked = Lock_Plane;
			m_btn_Lock_Fish.m_BtnPos = new Vector2(Lock_Fish_Position_X *(480), Lock_Fish_Position_Y *(320));
			m_btn_Lock_Fish.m_fAlphaThreshold = 0.0f;
			m_btn_Lock_Fish.m_BtnSize = new Vector2(Lock_Fish_Width, Lock_Fish_Height );
			m_btn_Lock_Fish.m_bEnable = true;
			
			// Lock Zombie
			m_btn_Lock_Zombie = new Gui_AlphaButton();
			m_btn_Lock_Zombie.m_BtnTexNormal = Lock_Plane;
			m_btn_Lock_Zombie.m_BtnTexClicked = Lock_Plane;
			m_btn_Lock_Zombie.m_BtnPos = new Vector2(Lock_Zombie_Position_X *(480), Lock_Zombie_Position_Y *(320));
			m_btn_Lock_Zombie.m_fAlphaThreshold = 0.0f;
			m_btn_Lock_Zombie.m_BtnSize = new Vector2(Lock_Zombie_Width, Lock_Zombie_Height );
			m_btn_Lock_Zombie.m_bEnable = true;
			
			m_btn_Unlock = new Gui_AlphaButton();
			m_btn_Unlock.m_BtnTexNormal = Unlock;
			m_btn_Unlock.m_BtnTexClicked = Unlock;
			m_btn_Unlock.m_BtnPos = new Vector2(Unlock_Position_X *(480), Unlock_Position_Y *(320));
			m_btn_Unlock.m_fAlphaThreshold = 0.0f;
			m_btn_Unlock.m_BtnSize = new Vector2(Unlock_Width, Unlock_Height );
			m_btn_Unlock.m_bEnable = false;
			
			m_btn_Buy = new Gui_AlphaButton();
			m_btn_Buy.m_BtnTexNormal = Buy;
			m_btn_Buy.m_BtnTexClicked = Buy;
			m_btn_Buy.m_BtnPos = new Vector2(Buy_Position_X *(480), Buy_Position_Y *(320));
			m_btn_Buy.m_fAlphaThreshold = 0.0f;
			m_btn_Buy.m_BtnSize = new Vector2(Buy_Width*RetinaOffset, Buy_Height*RetinaOffset );
			m_btn_Buy.m_bEnable = false;
			
			m_btn_Shop = new Gui_AlphaButton();
			m_btn_Shop.m_BtnTexNormal = Shop;
			m_btn_Shop.m_BtnTexClicked = ShopClick;
			m_btn_Shop.m_BtnPos = new Vector2(Shop_Position_X *(480), Shop_Position_Y *(320));
			m_btn_Shop.m_fAlphaThreshold = 0.0f;
			m_btn_Shop.m_BtnSize = new Vector2(Shop_Width*RetinaOffset, Shop_Height*RetinaOffset );
			m_btn_Shop.m_bEnable = false;
			
			// Sky 
			float These_Buyscene_Position_X = 0.290f/2.0f;
			float These_Buyscene_Position_Y  = 0.2444f/2.0f;
			
			int These_Buyscene_sky_Width = 727;
			int These_Buyscene_sky_Height = 510;
			
			m_btn_Buyscene_sky = new Gui_AlphaButton();
			m_btn_Buyscene_sky.m_BtnTexNormal = Buyscene_sky;
			m_btn_Buyscene_sky.m_BtnTexClicked = Buyscene_sky;
			m_btn_Buyscene_sky.m_BtnPos = new Vector2(These_Buyscene_Position_X *(480), These_Buyscene_Position_Y *(320));
			m_btn_Buyscene_sky.m_fAlphaThreshold = 0.0f;
			m_btn_Buyscene_sky.m_BtnSize = new Vector2(These_Buyscene_sky_Width*RetinaOffset, These_Buyscene_sky_Height*RetinaOffset );
			m_btn_Buyscene_sky.m_bEnable = false;
			
			m_btn_Buyscene_zombie = new Gui_AlphaButton();
			m_btn_Buyscene_zombie.m_BtnTexNormal = Buyscene_zombie;
			m_btn_Buyscene_zombie.m_BtnTexClicked = Buyscene_zombie;
			m_btn_Buyscene_zombie.m_BtnPos = new Vector2(These_Buyscene_Position_X *(480), These_Buyscene_Position_Y *(320));
			m_btn_Buyscene_zombie.m_fAlphaThreshold = 0.0f;
			m_btn_Buyscene_zombie.m_BtnSize = new Vector2(These_Buyscene_sky_Width*RetinaOffset, These_Buyscene_sky_Height*RetinaOffset );
			m_btn_Buyscene_zombie.m_bEnable = false;
			
			m_btn_Buyscene_ship = new Gui_AlphaButton();
			m_btn_Buyscene_ship.m_BtnTexNormal = Buyscene_ship;
			m_btn_Buyscene_ship.m_BtnTexClicked = Buyscene_ship;
			m_btn_Buyscene_ship.m_BtnPos = new Vector2(These_Buyscene_Position_X *(480), These_Buyscene_Position_Y *(320));
			m_btn_Buyscene_ship.m_fAlphaThreshold = 0.0f;
			m_btn_Buyscene_ship.m_BtnSize = new Vector2(These_Buyscene_sky_Width*RetinaOffset, These_Buyscene_sky_Height*RetinaOffset );
			m_btn_Buyscene_ship.m_bEnable = false;
			
			m_btn_Buyscene_ninja = new Gui_AlphaButton();
			m_btn_Buyscene_ninja.m_BtnTexNormal = Buyscene_ninja;
			m_btn_Buyscene_ninja.m_BtnTexClicked = Buyscene_ninja;
			m_btn_Buyscene_ninja.m_BtnPos = new Vector2(These_Buyscene_Position_X *(480), These_Buyscene_Position_Y *(320));
			m_btn_Buyscene_ninja.m_fAlphaThreshold = 0.0f;
			m_btn_Buyscene_ninja.m_BtnSize = new Vector2(These_Buyscene_sky_Width*RetinaOffset, These_Buyscene_sky_Height*RetinaOffset );
			m_btn_Buyscene_ninja.m_bEnable = false;
			
			m_btn_Buyscene_princess = new Gui_AlphaButton();
			m_btn_Buyscene_princess.m_BtnTexNormal = Buyscene_princess;
			m_btn_Buyscene_princess.m_BtnTexClicked = Buyscene_princess;
			m_btn_Buyscene_princess.m_BtnPos = new Vector2(These_Buyscene_Position_X *(480), These_Buyscene_Position_Y *(320));
			m_btn_Buyscene_princess.m_fAlphaThreshold = 0.0f;
			m_btn_Buyscene_princess.m_BtnSize = new Vector2(These_Buyscene_sky_Width*RetinaOffset, These_Buyscene_sky_Height*RetinaOffset );
			m_btn_Buyscene_princess.m_bEnable = false;
		
		// Camera 2
		float Number_Position_X;
		float Number_Position_Y;
		// Number 1
		float Number_01_Width = Number_Width*0.5f;
		float Number_01_Height = Number_Height*0.5f;
		Number_Position_X = 351.744f;
		Number_Position_Y = 72.8f;
		
		m_btn_Ge = new Gui_AlphaButton();
		m_btn_Ge.m_BtnPos = new Vector2( Number_Position_X,  Number_Position_Y);
		m_btn_Ge.m_fAlphaThreshold = 0.0f;
		m_btn_Ge.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_btn_Ge.m_bEnable = false;
		
		m_btn_Shi = new Gui_AlphaButton();
		m_btn_Shi.m_BtnPos = new Vector2(337.344f,  Number_Position_Y);
		m_btn_Shi.m_fAlphaThreshold = 0.0f;
		m_btn_Shi.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_btn_Shi.m_bEnable = false;
		
		m_btn_Bai = new Gui_AlphaButton();
		m_btn_Bai.m_BtnPos = new Vector2(322.944f,  Number_Position_Y);
		m_btn_Bai.m_fAlphaThreshold = 0.0f;
		m_btn_Bai.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_btn_Bai.m_bEnable = false;
		
		m_btn_Qian = new Gui_AlphaButton();
		m_btn_Qian.m_BtnPos = new Vector2(308.544f,  Number_Position_Y);
		m_btn_Qian.m_fAlphaThreshold = 0.0f;
		m_btn_Qian.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_btn_Qian.m_bEnable = false;
		
		m_btn_Wan = new Gui_AlphaButton();
		m_btn_Wan.m_BtnPos = new Vector2(294.144f,  Number_Position_Y);
		m_btn_Wan.m_fAlphaThreshold = 0.0f;
		m_btn_Wan.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_btn_Wan.m_bEnable = false;
		
		// Map_02
		Number_Position_X = 222.528f;
		Number_Position_Y = 185.792f;
		
		m_Map_02_Ge = new Gui_AlphaButton();
		m_Map_02_Ge.m_BtnPos = new Vector2( Number_Position_X,  Number_Position_Y);
		m_Map_02_Ge.m_fAlphaThreshold = 0.0f;
		m_Map_02_Ge.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_Map_02_Ge.m_bEnable = false;
		
		m_Map_02_Shi = new Gui_AlphaButton();
		m_Map_02_Shi.m_BtnPos = new Vector2(206.4f,  Number_Position_Y);
		m_Map_02_Shi.m_fAlphaThreshold = 0.0f;
		m_Map_02_Shi.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_Map_02_Shi.m_bEnable = false;
		
		m_Map_02_Bai = new Gui_AlphaButton();
		m_Map_02_Bai.m_BtnPos = new Vector2(193.728f,  Number_Position_Y);
		m_Map_02_Bai.m_fAlphaThreshold = 0.0f;
		m_Map_02_Bai.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_Map_02_Bai.m_bEnable = false;
		
		m_Map_02_Qian = new Gui_AlphaButton();
		m_Map_02_Qian.m_BtnPos = new Vector2(179.328f,  Number_Position_Y);
		m_Map_02_Qian.m_fAlphaThreshold = 0.0f;
		m_Map_02_Qian.m_BtnSize = new Vector2(Number_01_Width, Number_01_Height);
		m_Map_02_Qian.m_bEnable = false;
		
		m_Discount = new Gui_AlphaButton();
		float uvX, uvY;
		int uvWidth,uvHeight;
		uvX = 432f;
		uvY = 288f;
		uvWidth= DiscountWidth;
		uvHeight = DiscountHeight;
		m_Discount.m_BtnPos = new Vector2( uvX, uvY );
		m_Discount.m_fAlphaThreshold = 0.0f;
		m_Discount.m_BtnSize = new Vector2( uvWidth*0.5f, uvHeight*0.5f );
		m_Discount.m_bEnable = false;
		
		// Back 1
		// Unlock the plane
		LockedPlane = PlayerPrefs.GetInt("LockedPlane");
		LockedNinja = PlayerPrefs.GetInt("LockedNinja");
		LockedFish = PlayerPrefs.GetInt("LockedFish");
		LockedZombie = PlayerPrefs.GetInt("LockedZombie");
		LockedPrincess = PlayerPrefs.GetInt("LockedPrincess");

		if (LockedPlane > 0)
		{
			m_btn_Lock_Plane.m_bEnable = false;
		}
		
		if (LockedNinja > 0)
		{
			m_btn_Lock_Ninja.m_bEnable = false;
		}
		
		if (LockedFish > 0)
		{
			m_btn_Lock_Fish.m_bEnable = false;
		}
		
		if (LockedZombie > 0)
		{
			m_btn_Lock_Zombie.m_bEnable = false;
		}
		
		if (LockedPrincess > 0)
		{
			m_btn_Lock_Princess.m_bEnable = false;
		}
		
		// Ending of Back 1
		
		Largen = true;
		CoinBling = false;
		CoinBlingRate = 0.2f;
		
		StartTime = 0f;
		Counter = false;
		
			// Readout map price
			Map_02_Price = PlayerPrefs.GetInt("Map_02_Price");
			Map_03_Price = PlayerPrefs.GetInt("Map_03_Price");
			Map_04_Price = PlayerPrefs.GetInt("Map_04_Price");
			Map_05_Price = PlayerPrefs.GetInt("Map_05_Price");
		
		DiscountPos		= Globle.g_DiscountPos;
		DiscountPrice	= Globle.g_DiscountNumber;
		ShowDiscount();
		
		
		#if (UNITY_5)
		#else
			iPhoneSettings.screenOrientation = iPhoneScreenOrientation.Landscape;
		#endif
	}
	void Update () 
	{
		StartTime += Time.deltaTime;
		
		// Delete all (a test key, in the editor only)
		if (Application.isEditor && Input.GetKeyDown("c"))
		{
			PlayerPrefs.DeleteAll();
		}
		
		if (!Globle.MapEvent)
		{
			m_btn_Aircraft.m_bEnable 	= true;
			m_btn_Mushroom.m_bEnable 	= true;
			m_btn_Ninja.m_bEnable 		= true;
			m_btn_sea.m_bEnable 		= true;
			m_btn_Zombie.m_bEnable 		= true;
			m_btn_Princess.m_bEnable 	= true;
		}
		else
		{
			m_btn_Aircraft.m_bEnable 	= false;
			m_btn_Mushroom.m_bEnable 	= false;
			m_btn_Ninja.m_bEnable 		= false;
			m_btn_sea.m_bEnable 		= false;
			m_btn_Zombie.m_bEnable 		= false;
			m_btn_Princess.m_bEnable 		= true;
		}
		
		// Between the Start Button to swing
		if (m_btn_NormalTip_Start.m_bEnable)
		{
			float ChangeSizeRate = 15f * Time.deltaTime;
			
			if (m_btn_NormalTip_Start.m_BtnSize.x < 86 &&  Largen) {
				m_btn_NormalTip_Start.m_BtnSize.x += ChangeSizeRate;
			}  
			
			
			if (m_btn_NormalTip_Start.m_BtnSize.y < 42 &&  Largen) {
				m_btn_NormalTip_Start.m_BtnSize.y += ChangeSizeRate;
			}  
			
			if (m_btn_NormalTip_Start.m_BtnSize.y > 42 && m_btn_NormalTip_Start.m_BtnSize.x > 86) {
				Largen = false;
			}
			
			if (m_btn_NormalTip_Start.m_BtnSize.x > 79 && !Largen) {
				m_btn_NormalTip_Start.m_BtnSize.x -= ChangeSizeRate;
			}  
			
			
			if (m_btn_NormalTip_Start.m_BtnSize.y > 35 && !Largen) {
				m_btn_NormalTip_Start.m_BtnSize.y -= ChangeSizeRate;
			}  
			
			if (m_btn_NormalTip_Start.m_BtnSize.y < 35 && m_btn_NormalTip_Start.m_BtnSize.x < 79) {
				Largen = true;
			}
		}
		
		
		if (m_YinZhang)
		{
			m_btn_NormalTip_YinZhang.m_bEnable = true;
			
			if (m_btn_NormalTip_YinZhang.m_BtnSize.x > 102)
			{
				if (m_btn_NormalTip_YinZhang.m_BtnSize.x < 400)
				{
					m_btn_NormalTip_YinZhang.m_BtnSize.x = 102;
				}
				else
				{
					m_btn_NormalTip_YinZhang.m_BtnSize.x -= 6000*Time.deltaTime;
				}
			}
			else
			{
				m_btn_NormalTip_YinZhang.m_BtnSize.x = 102;
			}
			
			if (m_btn_NormalTip_YinZhang.m_BtnSize.y > 102)
			{
				if (m_btn_NormalTip_YinZhang.m_BtnSize.y < 400)
				{
					m_btn_NormalTip_YinZhang.m_BtnSize.y = 102;
				}
				else
				{
					m_btn_NormalTip_YinZhang.m_BtnSize.y -= 6000*Time.deltaTime;
				}
			}
			else
			{
				m_btn_NormalTip_YinZhang.m_BtnSize.y = 102;
			}
			
			
			if (m_btn_NormalTip_YinZhang.m_BtnSize.y < 800 && !YinZhangPlayed) {
				YinZhangPlayed = true;
				// Play the Sound
				audio.clip = Audio_YinZhang;
				audio.Play();
			}
			
			if (m_btn_NormalTip_YinZhang.m_BtnSize.y == 102 && m_btn_NormalTip_YinZhang.m_BtnSize.x == 102)
			{
				m_YinZhang = false;
				Application.LoadLevelAsync(m_LoadLevelName);
			}
		}
		
		
		if (m_btn_NormalTip_Aircraft.m_bEnable)
		{
			m_LoadLevelName = "MainMenu_02";
			Map(m_btn_NormalTip_Aircraft);
			m_btn_NormalTip_Fungus.m_bEnable 	= false;
			m_btn_NormalTip_Ninja.m_bEnable 	= false;
			m_btn_NormalTip_Penguin.m_bEnable 	= false;
			m_btn_NormalTip_Zombie.m_bEnable 	= false;
		}
		else if (m_btn_NormalTip_Fungus.m_bEnable)
		{
			m_LoadLevelName = "MainMenu_01";
			Map(m_btn_NormalTip_Fungus);
			m_btn_NormalTip_Aircraft.m_bEnable = false;
			m_btn_NormalTip_Ninja.m_bEnable 	= false;
			m_btn_NormalTip_Penguin.m_bEnable 	= false;
			m_btn_NormalTip_Zombie.m_bEnable 	= false;
		}
		else if (m_btn_NormalTip_Ninja.m_bEnable)
		{
			m_LoadLevelName = "MainMenu_05";
			Map(m_btn_NormalTip_Ninja);
			m_btn_NormalTip_Aircraft.m_bEnable = false;
			m_btn_NormalTip_Fungus.m_bEnable 	= false;
			m_btn_NormalTip_Penguin.m_bEnable 	= false;
			m_btn_NormalTip_Zombie.m_bEnable 	= false;
		}
		else if (m_btn_NormalTip_Penguin.m_bEnable)
		{
			m_LoadLevelName = "MainMenu_04";
			Map(m_btn_NormalTip_Penguin);
			m_btn_NormalTip_Aircraft.m_bEnable = false;
			m_btn_NormalTip_Fungus.m_bEnable 	= false;
			m_btn_NormalTip_Ninja.m_bEnable 	= false;
			m_btn_NormalTip_Zombie.m_bEnable 	= false;
		}
		else if (m_btn_NormalTip_Zombie.m_bEnable)
		{
			m_LoadLevelName = "MainMenu_03";
			Map(m_btn_NormalTip_Zombie);
			m_btn_NormalTip_Aircraft.m_bEnable = false;
			m_btn_NormalTip_Fungus.m_bEnable 	= false;
			m_btn_NormalTip_Ninja.m_bEnable 	= false;
			m_btn_NormalTip_Penguin.m_bEnable 	= false;
		}
		else if (m_btn_NormalTip_Princess.m_bEnable)
		{
			m_LoadLevelName = "MainMenu_06";
			Map(m_btn_NormalTip_Princess);
			m_btn_NormalTip_Aircraft.m_bEnable = false;
			m_btn_NormalTip_Fungus.m_bEnable 	= false;
			m_btn_NormalTip_Ninja.m_bEnable 	= false;
			m_btn_NormalTip_Penguin.m_bEnable 	= false;
			m_btn_NormalTip_Zombie.m_bEnable 	= false;
		}
		else
		{
		// 只有在隐藏的时候才可以调整
		// Shift it
		float changeRateX = Horizontal*10*Time.deltaTime;
        float changeRateY = -Vertical*10*Time.deltaTime;
		
		Horizontal = Input.GetAxisRaw("Horizontal");
        Vertical = Input.GetAxisRaw("Vertical");
		
		testPositionX += changeRateX * 0.01f;
		testPositionY += changeRateY * 0.01f;
		}
	}
	
	
	void OnGUI()
	{
		
		if (StartTime > 0.5f && !Counter)
		{
			Counter = true;
			
			if (PlayerPrefs.GetInt("DiscountPos") == 2 || 
				PlayerPrefs.GetInt("DiscountPos") == 3 || 
				PlayerPrefs.GetInt("DiscountPos") == 4 || 
				PlayerPrefs.GetInt("DiscountPos") == 5 ){
				bShowDiscountPic = true;
			}else{
				bShowDiscountPic = false;
			}
			
			if (bShowDiscountPic){m_Discount.m_bEnable = true;}
			
		}
		
		GUIStyle style = new GUIStyle();
		GUIStyle label = new GUIStyle();
		GUIStyle mylabel = new GUIStyle();
		GUIStyle ipad = new GUIStyle();
		
		style.font = myFont_normal_ip4;
		label.font = myFont_small_ip4;
		if (Globle.iphoneVersion == "iphone3")
		{
			style.font = myFont_normal;
			label.font = myFont_small;
		}
		if (Globle.iphoneVersion == "iphone4")
		{
			style.font = myFont_normal_ip4;
			label.font = myFont_small_ip4;
		}
		if (Globle.iphoneVersion == "ipad")
		{
			style.font = myFont_normal_ip4;
			label.font = myFont_small_ip4;
		}
		
		
		// Back 2 Menu
		if (!Back2Menu)
		{
			if (m_btn_NormalTip_SkinModeBack.BtnClick() && !UnlockPlaneTips)
			{
				// Play the Sound
				audio.clip = Audio_Button;
				audio.Play();
				Application.LoadLevel("MainMenu");
				Back2Menu = true;
			}
		}
	
		
		
		
		
		// MainMenu_02 nromal tips
		if (m_btn_Mushroom.BtnClick() && !m_btn_NormalTip_Back.m_bEnable && !Back2Menu && !UnlockPlaneTips)
		{
			// Play the Sound
			audio.clip = Audio_Button;
			audio.Play();
			m_btn_NormalTip_Fungus.m_bEnable = true;
			m_btn_NormalTip_Start.m_BtnPos.x = 310;
			m_btn_NormalTip_Start.m_BtnPos.y = 85;
			m_btn_NormalTip_Back.m_BtnPos.x = 80;
			m_btn_NormalTip_Back.m_BtnPos.y = 10;
		}
		if (m_btn_Aircraft.BtnClick() && !m_btn_NormalTip_Back.m_bEnable && !Back2Menu && !m_btn_Lock_Plane.m_bEnable && !UnlockPlaneTips)
		{
			// Play the Sound
			audio.clip = Audio_Button;
			audio.Play();
			m_btn_NormalTip_Aircraft.m_bEnable = true;
			m_btn_NormalTip_Start.m_BtnPos.x = 310;
			m_btn_NormalTip_Start.m_BtnPos.y = 85;
			m_btn_NormalTip_Back.m_BtnPos.x = 80;
			m_btn_NormalTip_Back.m_BtnPos.y = 10;
		}
		
		// Skin mode
		if (m_btn_Aircraft.BtnClick()&& m_btn_Lock_Plane.m_bEnable && !m_btn_Unlock.m_bEnable && !m_btn_NormalTip_Back.m_bEnable && !m_btn_NormalTip_Fungus.m_bEnable)
		{
			CurrentShop = "Plane";
			OpenShop();
		}
		
		if (m_btn_Zombie.BtnClick() && m_btn_Lock_Zombie.m_bEnable && !m_btn_Unlock.m_bEnable && !m_btn_NormalTip_Back.m_bEnable)
		{
			CurrentShop = "Zombie";
			OpenShop();
		}
		if (m_btn_Ninja.BtnClick() && m_btn_Lock_Ninja.m_bEnable && !m_btn_Unlock.m_bEnable && !m_btn_NormalTip_Back.m_bEnable && !m_btn_NormalTip_Fungus.m_bEnable)
		{
			CurrentShop = "Ninja";
			OpenShop();
		}
		if (m_btn_sea.BtnClick() && m_btn_Lock_Fish.m_bEnable && !m_btn_Unlock.m_bEnable && !m_btn_NormalTip_Back.m_bEnable && !m_btn_NormalTip_Fungus.m_bEnable)
		{
			CurrentShop = "Ship";
			OpenShop();
		}
		if (m_btn_Princess.BtnClick() && m_btn_Lock_Princess.m_bEnable && !m_btn_Unlock.m_bEnable && !m_btn_NormalTip_Back.m_bEnable && !m_btn_NormalTip_Princess.m_bEnable)
		{
			CurrentShop = "Princess";
			print ("CurrentShop = Princess");
			OpenPrincessShop();
		}
		
		if (m_btn_sea.BtnClick() && !m_btn_NormalTip_Back.m_bEnable && !Back2Menu && !m_btn_Lock_Fish.m_bEnable && !UnlockPlaneTips)
		{
			// Play the Sound
			audio.clip = Audio_Button;
			audio.Play();
			m_btn_NormalTip_Penguin.m_bEnable = true;
			m_btn_NormalTip_Start.m_BtnPos.x = 310;
			m_btn_NormalTip_Start.m_BtnPos.y = 85;
			m_btn_NormalTip_Back.m_BtnPos.x = 80;
			m_btn_NormalTip_Back.m_BtnPos.y = 10;
		}
		if (m_btn_Zombie.BtnClick() && !m_btn_NormalTip_Back.m_bEnable && !Back2Menu && !m_btn_Lock_Zombie.m_bEnable && !UnlockPlaneTips)
		{
			// Play the Sound
			audio.clip = Audio_Button;
			audio.Play();
			m_btn_NormalTip_Zombie.m_bEnable = true;
			m_btn_NormalTip_Start.m_BtnPos.x = 310;
			m_btn_NormalTip_Start.m_BtnPos.y = 85;
			m_btn_NormalTip_Back.m_BtnPos.x = 80;
			m_btn_NormalTip_Back.m_BtnPos.y = 10;
		}
		if (m_btn_Ninja.BtnClick() && !m_btn_NormalTip_Back.m_bEnable && !Back2Menu && !m_btn_Lock_Ninja.m_bEnable && !UnlockPlaneTips)
		{
			// Play the Sound
			audio.clip = Audio_Button;
			audio.Play();
			m_btn_NormalTip_Ninja.m_bEnable = true;
			m_btn_NormalTip_Start.m_BtnPos.x = 310;
			m_btn_NormalTip_Start.m_BtnPos.y = 85;
			m_btn_NormalTip_Back.m_BtnPos.x = 80;
			m_btn_NormalTip_Back.m_BtnPos.y = 10;
		}
		if (m_btn_Princess.BtnClick() && !m_btn_NormalTip_Back.m_bEnable && !Back2Menu && !m_btn_Lock_Princess.m_bEnable && !UnlockPlaneTips)
		{
			// Play the Sound
			audio.clip = Audio_Button;
			audio.Play();
			m_btn_NormalTip_Princess.m_bEnable = true;
			m_btn_NormalTip_Start.m_BtnPos.x = 310;
			m_btn_NormalTip_Start.m_BtnPos.y = 85;
			m_btn_NormalTip_Back.m_BtnPos.x = 80;
			m_btn_NormalTip_Back.m_BtnPos.y = 10;
		}
		
		if (m_btn_Lock_Plane.BtnClick())
		{
			
		}
		
		if (m_btn_StoryBG.BtnClick())
		{
			
		}
		
		if (m_btn_Lock_Princess.BtnClick())
		{
		}
		
		if (m_btn_Lock_Ninja.BtnClick())
		{
		}
					
		if (m_btn_Lock_Fish.BtnClick())
		{
		}
	
		
		if (m_btn_Lock_Zombie.BtnClick())
		{
		}
		
		if (m_Discount.BtnClick())
		{
			
		}
		
		if (m_btn_NormalTip_Aircraft.BtnClick()) 
		{
			
		}
		
		if (m_btn_NormalTip_Fungus.BtnClick())
		{
			
		}
		
		if (m_btn_NormalTip_Ninja.BtnClick())
		{
			
		}
		
		if (m_btn_NormalTip_Penguin.BtnClick())
		{
			
		}
		
		if (m_btn_NormalTip_Zombie.BtnClick())
		{
			
		}
		
		if (m_btn_NormalTip_Princess.BtnClick())
		{
			
		}
		
		if (m_btn_NormalTip_YinZhang.BtnClick())
		{
			
		}

		
		
		// ok, click start and load scene
		if (m_btn_NormalTip_Start.BtnClick() && !isLoadNewScene) 
		{
			m_YinZhang = true;
			
			isLoadNewScene = true;
		}
		
		// Princess Shop
		if (m_btn_Buyscene_sky.BtnClick())
		{
			
		}
		
		if (m_btn_Buyscene_zombie.BtnClick())
		{
			
		}
		
		if (m_btn_Buyscene_ship.BtnClick())
		{
			
		}
		
		if (m_btn_Buyscene_ninja.BtnClick())
		{
			
		}
		
		if (m_btn_Buyscene_princess.BtnClick())
		{
			
		}
		
		if (m_btn_Unlock.BtnClick())
		{
			
		}
		
		// Virtual Shop
		if (m_btn_Buy.BtnClick() && !isLoadNewScene)
		{
			SetNumber();
			BuyScene();
		}
		
		if (m_btn_Ge.BtnClick())
		{
			
		}
		
		if (m_btn_Shi.BtnClick())
		{
			
		}
		if (m_btn_Bai.BtnClick())
		{
			
		}
		
		if (m_btn_Qian.BtnClick())
		{
			
		}
		
		if (m_btn_Wan.BtnClick())
		{
			
		}

		if (m_Map_02_Ge.BtnClick())
		{
			
		}
		
		if (m_Map_02_Shi.BtnClick())
		{
			
		}
		
		if (m_Map_02_Bai.BtnClick())
		{
			
		}
		
		if (m_Map_02_Qian.BtnClick())
		{
			
		}
		
		if (m_btn_Key01.BtnClick())
		{
			print ("Key 01");
		}
		
		if (m_btn_Key02.BtnClick())
		{
			print ("Key 02");
		}
		
		if (m_btn_Key03.BtnClick())
		{
			print ("Key 03");
		}
		
		if (m_btn_Key04.BtnClick())
		{
			print ("Key 04");
		}
		
		if (m_btn_Key05.BtnClick())
		{
			print ("Key 05");
		}
		
		GUI.Label(new Rect(0.03f*(Screen.width), 0.03f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), "STORY", label);
		
		style.normal.textColor = Color.white;
		if (m_btn_Buyscene_princess.m_bEnable)
		{
			if (PlayerPrefs.GetInt("Key_01") == 0)
				GUI.Label(new Rect(0.24f*(Screen.width), 0.6f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), "?", style);

			if (PlayerPrefs.GetInt("Key_02") == 0)
				GUI.Label(new Rect(0.29f*(Screen.width), 0.6f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), "?", style);
			
			if (PlayerPrefs.GetInt("Key_03") == 0)
				GUI.Label(new Rect(0.34f*(Screen.width), 0.6f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), "?", style);
			
			if (PlayerPrefs.GetInt("Key_04") == 0)
				GUI.Label(new Rect(0.39f*(Screen.width), 0.6f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), "?", style);
			
			if (PlayerPrefs.GetInt("Key_05") == 0)
				GUI.Label(new Rect(0.44f*(Screen.width), 0.6f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), "?", style);
			
			style.normal.textColor = Color.black;
		}
		
		if (GUI.Button(new Rect(0.01f*(Screen.width), 0.01f*(Screen.height), 0.1f*SWidth, 0.1f*SHeight), string.Empty, label))
		{
			 Application.LoadLevelAsync("Story");
		}
		
		if (UnlockPlaneTips || UnlockZombieTips || UnlockedFishTips || UnlockedNinjaTips)
		{
			if (!played)
			{
				played = true;
			}
		}
		
	
		// Shop 
			if (!m_btn_Buy.m_bEnable) {
				CoinBling = false;
			}
			
			if (CoinBling)
			{
				if (Time.time > CoinBlingTime + CoinBlingRate)
				{
					if (Time.time > CoinBlingTime + CoinBlingRate*2) 
					{
						CoinBlingTime = Time.time;
					}
		
					m_btn_Ge.m_bEnable = true;
					m_btn_Shop.m_bEnable = true;
					if (PlayerPrefs.GetInt("Wonderful")>=10) {
						m_btn_Shi.m_bEnable = true;
					}
					if (PlayerPrefs.GetInt("Wonderful")>=100) {
						m_btn_Bai.m_bEnable = true;
					}
					if (PlayerPrefs.GetInt("Wonderful")>=1000) {
						m_btn_Qian.m_bEnable = true;
					}
					if (PlayerPrefs.GetInt("Wonderful")>=10000) {
						m_btn_Wan.m_bEnable = true;
					}
				}
				
				else {
					m_btn_Ge.m_bEnable = false;
					m_btn_Shi.m_bEnable = false;
					m_btn_Bai.m_bEnable = false;
					m_btn_Qian.m_bEnable = false;
					m_btn_Wan.m_bEnable = false;
					m_btn_Shop.m_bEnable = false;
				}
				
				if (Time.time > CoinBlingStopTime + 3f)
				{
					CoinBling = false;
					m_btn_Ge.m_bEnable = true;
					m_btn_Shop.m_bEnable = true;
					if (PlayerPrefs.GetInt("Wonderful")>=10) {
						m_btn_Shi.m_bEnable = true;
					}
					if (PlayerPrefs.GetInt("Wonderful")>=100) {
						m_btn_Bai.m_bEnable = true;
					}
					if (PlayerPrefs.GetInt("Wonderful")>=1000) {
						m_btn_Qian.m_bEnable = true;
					}
					if (PlayerPrefs.GetInt("Wonderful")>=10000) {
						m_btn_Wan.m_bEnable = true;
					}
				}
				
				
				NotEnoughMoney();
			}
			
			if (m_btn_NormalTip_Back.BtnClick())
			{
				// Play the Sound
				audio.clip = Audio_CancelButton;
				audio.Play();
				
				// Is in Shop?
				if (m_btn_Buyscene_sky.m_bEnable || 
					m_btn_Buyscene_zombie.m_bEnable || 
					m_btn_Buyscene_ship.m_bEnable || 
					m_btn_Buyscene_ninja.m_bEnable || 
					m_btn_Buyscene_princess.m_bEnable)
				{
					CloseShop();
				}
				else
				{
					m_btn_NormalTip_Back.m_bEnable = false;
					m_btn_NormalTip_Start.m_bEnable = false;
					m_btn_Close = true;
					m_BackTime = Time.time;
				}
			}		
			
			if(Time.time > AchievementShowTime + 3 && m_btnAchievement.m_bEnable)
			{
				m_btnAchievement.m_bEnable		= false;
			}
		
			if (m_btnAchievement.BtnClick())
			{
			
			}
		 
			if (m_btnAchievement.m_bEnable)
			{
				GUI.Label(new Rect(0.38f*(Screen.width), 0.11f*(Screen.height), 1.9f*SWidth, 0.5f*SHeight), description, style);
			}
		
			
			if (m_btnAchievement.m_bEnable)
			{
				if (m_Achievement_UnlockPlane.BtnClick()) 
				{
				}
				
				if (m_Achievement_UnlockZombie.BtnClick()) 
				{
				}
				
				if (m_Achievement_UnlockShip.BtnClick())
				{
				}
				
				if (m_Achievement_UnlockNinja.BtnClick())
				{
				}
				
				if (m_Achievement_UnlockMap.BtnClick())
				{
				}
			}
			else
			{
				m_Achievement_UnlockPlane.m_bEnable		= false;
				m_Achievement_UnlockZombie.m_bEnable	= false;
				m_Achievement_UnlockShip.m_bEnable		= false;
				m_Achievement_UnlockNinja.m_bEnable		= false;
				m_Achievement_UnlockMap.m_bEnable		= false;
			}
			
			
		
		if (bShowDiscountPic)
		{
			if (StartTime < 3.5f)
			{
				if (Time.time > OffBlingTime + OffBlingRate)
				{
					m_Discount.m_bEnable = true;
				}
				
				
				if (Time.time > OffBlingTime + OffBlingRate*2)
				{
					OffBlingTime = Time.time;
					m_Discount.m_bEnable = false;
				}
				
			}else
			{
				m_Discount.m_bEnable = true;
			}
			
		}else{
			m_Discount.m_bEnable = false;
		}
	}
	
	// Global Function
	void ShowDiscount()
	{
		if (DiscountPos > 0)
		{
			switch(DiscountPrice)
			{
				case 10:
					m_Discount.m_BtnTexNormal = texDiscount_10;
					m_Discount.m_BtnTexClicked = texDiscount_10;
					break;
				case 20:
					m_Discount.m_BtnTexNormal = texDiscount_20;
					m_Discount.m_BtnTexClicked = texDiscount_20;
					break;
				case 30:
					m_Discount.m_BtnTexNormal = texDiscount_30;
					m_Discount.m_BtnTexClicked = texDiscount_30;
					break;
				case 50:
					m_Discount.m_BtnTexNormal = texDiscount_50;
					m_Discount.m_BtnTexClicked = texDiscount_50;
					break;
				default:
					m_Discount.m_BtnTexNormal = texDiscount_10;
					m_Discount.m_BtnTexClicked = texDiscount_10;
					break;
			}
			
			switch(DiscountPos)
			{
				case 2:
					m_Discount.m_BtnPos	= new Vector2(342.384f, 63.712f);
					break;
				case 3:
					m_Discount.m_BtnPos	= new Vector2(379.488f, 244.384f);
					break;
				case 4:
					m_Discount.m_BtnPos	= new Vector2(87.744f, 238.176f);
					break;
				case 5:
					m_Discount.m_BtnPos	= new Vector2(248.112f, 187.264f);
					break;
				default:
					break;
			}
		}
	}
	
	void CheckVersion()
	{
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		// iphone3
		if (SWidth == 480 && SHeight == 320)
		{
			Globle.iphoneVersion = "iphone3";
		}
		// iphone4
		if (SWidth == 960 && SHeight == 640)
		{
			Globle.iphoneVersion = "iphone4";
		}
		// Ipad
		if (SWidth == 1024 && SHeight == 768)
		{
			Globle.iphoneVersion = "ipad";
		}
	}
	
	
	void OpenShop()
	{
		audio.clip = Audio_Button;
		audio.Play();
		
		m_Discount.m_bEnable = false;
		
		if (CurrentShop == "Plane") m_btn_Buyscene_sky.m_bEnable = true;
		if (CurrentShop == "Zombie") m_btn_Buyscene_zombie.m_bEnable = true;
		if (CurrentShop == "Ship") m_btn_Buyscene_ship.m_bEnable = true;
		if (CurrentShop == "Ninja") m_btn_Buyscene_ninja.m_bEnable = true;
		if (CurrentShop == "Princess") m_btn_Buyscene_princess.m_bEnable = true;
		m_btn_NormalTip_Back.m_bEnable = true;
		m_btn_Buy.m_bEnable = true;
		m_btn_Shop.m_bEnable = true;
		m_btn_NormalTip_Back.m_BtnPos.x = 80;
		m_btn_NormalTip_Back.m_BtnPos.y = 10;
		
		SetNumber();
	}
	
	void OpenPrincessShop()
	{
		audio.clip = Audio_Button;
		audio.Play();
		
		m_Discount.m_bEnable = false;
		
		m_btn_Buyscene_princess.m_bEnable = true;
		m_btn_NormalTip_Back.m_bEnable = true;
		m_btn_NormalTip_Back.m_BtnPos.x = 80;
		m_btn_NormalTip_Back.m_BtnPos.y = 10;
		
		if (PlayerPrefs.GetInt("Key_01") == 1)
			{m_btn_Key01.m_bEnable = true;}
		if (PlayerPrefs.GetInt("Key_02") == 1)
			{m_btn_Key02.m_bEnable = true;}
		if (PlayerPrefs.GetInt("Key_03") == 1)
			{m_btn_Key03.m_bEnable = true;}
		if (PlayerPrefs.GetInt("Key_04") == 1)
			{m_btn_Key04.m_bEnable = true;}
		if (PlayerPrefs.GetInt("Key_05") == 1)
			{m_btn_Key05.m_bEnable = true;}
	}
	
	void CloseShop()
	{
		if (DiscountPos > 0)
		{
			m_Discount.m_bEnable = true;
		}
		
		m_btn_NormalTip_Back.m_bEnable = false;
		m_btn_Buy.m_bEnable = false;
		m_btn_Shop.m_bEnable = false;
		
		m_btn_Buyscene_sky.m_bEnable = false;
		m_btn_Buyscene_zombie.m_bEnable = false;
		m_btn_Buyscene_ship.m_bEnable = false;
		m_btn_Buyscene_ninja.m_bEnable = false;
		m_btn_Buyscene_princess.m_bEnable = false;
		
		m_btn_Ge.m_bEnable = false;
		m_btn_Shi.m_bEnable = false;
		m_btn_Bai.m_bEnable = false;
		m_btn_Qian.m_bEnable = false;
		m_btn_Wan.m_bEnable = false;
		
		m_Map_02_Ge.m_bEnable = false;
		m_Map_02_Shi.m_bEnable = false;
		m_Map_02_Bai.m_bEnable = false;
		m_Map_02_Qian.m_bEnable = false;
		
		m_btn_Key01.m_bEnable	= false;
		m_btn_Key02.m_bEnable	= false;
		m_btn_Key03.m_bEnable	= false;
		m_btn_Key04.m_bEnable	= false;
		m_btn_Key05.m_bEnable	= false;
	}
	
	void SkinModeMainCamera_UnlockPlane()
	{
		m_btnAchievement.m_bEnable		= true;
		AchievementShowTime				= Time.time;
		
		description						= "  I can fly!";
		
		m_Achievement_UnlockPlane.m_bEnable		= true;
		
	}
	
	void SkinModeMainCamera_UnlockZombie()
	{
		m_btnAchievement.m_bEnable		= true;
		AchievementShowTime				= Time.time;
		
		description						= "    Brain!";
		
		m_Achievement_UnlockZombie.m_bEnable		= true;
	}
	
	void SkinModeMainCamera_UnlockShip()
	{
		m_btnAchievement.m_bEnable		= true;
		AchievementShowTime				= Time.time;
		
		description						= "Alien Explorer";
		
		m_Achievement_UnlockShip.m_bEnable		= true;
	}
	
	void SkinModeMainCamera_UnlockNinja()
	{
		m_btnAchievement.m_bEnable		= true;
		AchievementShowTime				= Time.time;
		
		description						= "Dodge Ninja";
		
		m_Achievement_UnlockNinja.m_bEnable		= true;
	}
	
	void SkinModeMainCamera_UnlockMap()
	{
		m_btnAchievement.m_bEnable		= true;
		AchievementShowTime				= Time.time;
		
		description						= "Dodge Island";
		
		m_Achievement_UnlockMap.m_bEnable		= true;
	}
	
	void BuyScene()
	{
		
		if (CurrentShop == "Plane")
		{
			if (PlayerPrefs.GetInt("Wonderful")>=Map_02_Price) 
			{
				// Play the Sound
				audio.clip = Audio_Cash;
				audio.Play();
				
				PlayerPrefs.SetInt("LockedPlane", 1);
				m_btn_Lock_Plane.m_bEnable = false;
				
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful")-Map_02_Price);
				m_btn_Buy.m_bEnable = false;
				
				if(PlayerPrefs.GetInt("Achievement_UnlockPlane") == 0 && GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_UnlockPlane");
					CheckAchievement();
				}
				
				
				CloseShop();
				
				if (PlayerPrefs.GetInt("DiscountPos") == 2)
				{
					// Reset
					m_Discount.m_bEnable = false;
					bShowDiscountPic = false;
				}
			}
			else if (PlayerPrefs.GetInt("Wonderful")<Map_02_Price)
			{
				// Play the Sound
				audio.clip = Audio_Cancel;
				audio.Play();
				
				CoinBling = true;
				CoinBlingTime = Time.time;
				CoinBlingStopTime = Time.time;
				NotEnoughMoney();
			}
		}
		
		// Buy Zombie
		if (CurrentShop == "Zombie")
		{
			if (PlayerPrefs.GetInt("Wonderful")>=Map_03_Price) 
			{
				// Play the Sound
				audio.clip = Audio_Cash;
				audio.Play();
				
				PlayerPrefs.SetInt("LockedZombie", 1);
				m_btn_Lock_Zombie.m_bEnable = false;
				
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful")-Map_03_Price);
				m_btn_Buy.m_bEnable = false;
				
				// Unlock Zombie Achievement
				if(PlayerPrefs.GetInt("Achievement_UnlockZombie") == 0 && GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_UnlockZombie");
					CheckAchievement();
				}
				
				CloseShop();
				
				if (PlayerPrefs.GetInt("DiscountPos") == 3)
				{
					// Reset
					m_Discount.m_bEnable = false;
					bShowDiscountPic = false;
				}
			}
			else if (PlayerPrefs.GetInt("Wonderful")<Map_03_Price)
			{
				// Play the Sound
				audio.clip = Audio_Cancel;
				audio.Play();
				
				CoinBling = true;
				CoinBlingTime = Time.time;
				CoinBlingStopTime = Time.time;
				NotEnoughMoney();
			}
		}
		
		
		// Buy Ship
		if (CurrentShop == "Ship")
		{
			if (PlayerPrefs.GetInt("Wonderful") >= Map_04_Price) 
			{
				// Play the Sound
				audio.clip = Audio_Cash;
				audio.Play();
				
				PlayerPrefs.SetInt("LockedFish", 1);
				m_btn_Lock_Fish.m_bEnable = false;
				
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful")-Map_04_Price);
				m_btn_Buy.m_bEnable = false;
				
				// Unlock Ship Achievement
				if(PlayerPrefs.GetInt("Achievement_UnlockShip") == 0 && GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_UnlockShip");
					CheckAchievement();
				}
				
				CloseShop();
				
				if (PlayerPrefs.GetInt("DiscountPos") == 4)
				{
					// Reset
					m_Discount.m_bEnable = false;
					bShowDiscountPic = false;
				}
			}
			else if (PlayerPrefs.GetInt("Wonderful")<Map_04_Price)
			{
				// Play the Sound
				audio.clip = Audio_Cancel;
				audio.Play();
				
				CoinBling = true;
				CoinBlingTime = Time.time;
				CoinBlingStopTime = Time.time;
				NotEnoughMoney();
			}
		}
		
		
		// Buy Ninja
		if (CurrentShop == "Ninja")
		{
			if (PlayerPrefs.GetInt("Wonderful") >= Map_05_Price) 
			{
				// Play the Sound
				audio.clip = Audio_Cash;
				audio.Play();
				
				PlayerPrefs.SetInt("LockedNinja", 1);
				m_btn_Lock_Ninja.m_bEnable = false;
				
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful")-Map_05_Price);
				m_btn_Buy.m_bEnable = false;
				
				// Unlock Ninja Achievement
				if(PlayerPrefs.GetInt("Achievement_UnlockNinja") == 0 && GameCenter != null)
				{
					GameCenter.SendMessage("GameCenterPost_UnlockNinja");
					CheckAchievement();
				}
				
				CloseShop();
				
				if (PlayerPrefs.GetInt("DiscountPos") == 5)
				{
					// Reset
					m_Discount.m_bEnable = false;
					bShowDiscountPic = false;
				}
			}
			else if (PlayerPrefs.GetInt("Wonderful")<Map_05_Price)
			{
				// Play the Sound
				audio.clip = Audio_Cancel;
				audio.Play();
				
				CoinBling = true;
				CoinBlingTime = Time.time;
				CoinBlingStopTime = Time.time;
				NotEnoughMoney();
			}
		}
		
	}
	
	// The effect of Coin Osciallation
	private float CoinBlingRate;
	float CoinBlingTime;
	float CoinBlingStopTime;
	private bool CoinBling;
	
	void NotEnoughMoney()
	{
		GUIStyle style = new GUIStyle();
		GUIStyle label = new GUIStyle();
		GUIStyle mylabel = new GUIStyle();
		GUIStyle ipad = new GUIStyle();
		
		style.font = myFont_normal_ip4;
		label.font = myFont_small_ip4;
		if (Globle.iphoneVersion == "iphone3")
		{
			style.font = myFont_normal;
			label.font = myFont_small;
		}
		if (Globle.iphoneVersion == "iphone4")
		{
			style.font = myFont_normal_ip4;
			label.font = myFont_small_ip4;
		}
		if (Globle.iphoneVersion == "ipad")
		{
			style.font = myFont_normal_ip4;
			label.font = myFont_small_ip4;
		}
		
		style.normal.textColor = Color.white;
		
		GUI.Label(new Rect(0.27f*(Screen.width), 0.86f*(Screen.height), 1f*SWidth, 0.3f*SHeight), "Not enough glod coins,", style);
		GUI.Label(new Rect(0.25f*(Screen.width), 0.9f*(Screen.height), 1f*SWidth, 0.3f*SHeight), "you can buy it in dodge shop.", style);
	}
	
	void CheckAchievement()
	{
		if(PlayerPrefs.GetInt("Achievement_UnlockNinja") == 1 && 
			PlayerPrefs.GetInt("Achievement_UnlockShip") == 1 && 
			PlayerPrefs.GetInt("Achievement_UnlockZombie") == 1 && 
			PlayerPrefs.GetInt("Achievement_UnlockPlane") == 1 && 
			PlayerPrefs.GetInt("Achievement_UnlockItem") == 0 && GameCenter != null)
			{
				GameCenter.SendMessage("GameCenterPost_UnlockMap");
			}
	}
	
	void SkinModeTest()
	{
		print ("SkinModeTest()");
	}
	
	void SetNumber()
	{
		int Price = 10;
		switch (CurrentShop)
		{
			case "Plane":
				Price = Map_02_Price;
				break;
			case "Zombie":
				Price = Map_03_Price;
				break;
			case "Ship":
				Price = Map_04_Price;
				break;
			case "Ninja":
				Price = Map_05_Price;
				break;
			default:
				break;
		}
		
		m_Map_02_Ge.m_bEnable = true;
		switch ( Price% 10)
		{
			case 0:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_0;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_0;
					break;
				}
			case 1:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_1;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_1;
					break;
				}
			case 2:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_2;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_2;
					break;
				}
			case 3:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_3;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_3;
					break;
				}
			case 4:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_4;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_4;
					break;
				}
			case 5:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_5;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_5;
					break;
				}
			case 6:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_6;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_6;
					break;
				}
			case 7:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_7;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_7;
					break;
				}
			case 8:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_8;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_8;
					break;
				}
			case 9:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_9;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_9;
					break;
				}
			default:
				{
					m_Map_02_Ge.m_BtnTexNormal = texNumber_0;
					m_Map_02_Ge.m_BtnTexClicked = texNumber_0;
					break;
				}
		}
		
		if ( Price >= 10)
		{
			m_Map_02_Shi.m_bEnable = true;
			switch ( (Price / 10) % 10)
			{
				case 0:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_0;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_1;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_2;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_3;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_4;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_5;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_6;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_7;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_8;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_9;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_Map_02_Shi.m_BtnTexNormal = texNumber_0;
						m_Map_02_Shi.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_Map_02_Shi.m_bEnable = false;
		}
		
		if ( Price >= 100)
		{
			m_Map_02_Bai.m_bEnable = true;
			switch ( (Price / 100) % 10)
			{
				case 0:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_0;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_1;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_2;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_3;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_4;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_5;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_6;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_7;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_8;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_9;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_Map_02_Bai.m_BtnTexNormal = texNumber_0;
						m_Map_02_Bai.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_Map_02_Bai.m_bEnable = false;
		}
		
		if ( Price >= 1000)
		{
			m_Map_02_Qian.m_bEnable = true;
			switch ( (Price / 1000) % 10)
			{
				case 0:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_0;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_1;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_2;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_3;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_4;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_5;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_6;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_7;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_8;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_9;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_Map_02_Qian.m_BtnTexNormal = texNumber_0;
						m_Map_02_Qian.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_Map_02_Qian.m_bEnable = false;
		}
		
		// Player Coin
		
		Coin = PlayerPrefs.GetInt("Wonderful");
		
		m_btn_Ge.m_bEnable = true;
		switch ( Coin% 10)
		{
			case 0:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_0;
					m_btn_Ge.m_BtnTexClicked = texNumber_0;
					break;
				}
			case 1:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_1;
					m_btn_Ge.m_BtnTexClicked = texNumber_1;
					break;
				}
			case 2:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_2;
					m_btn_Ge.m_BtnTexClicked = texNumber_2;
					break;
				}
			case 3:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_3;
					m_btn_Ge.m_BtnTexClicked = texNumber_3;
					break;
				}
			case 4:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_4;
					m_btn_Ge.m_BtnTexClicked = texNumber_4;
					break;
				}
			case 5:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_5;
					m_btn_Ge.m_BtnTexClicked = texNumber_5;
					break;
				}
			case 6:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_6;
					m_btn_Ge.m_BtnTexClicked = texNumber_6;
					break;
				}
			case 7:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_7;
					m_btn_Ge.m_BtnTexClicked = texNumber_7;
					break;
				}
			case 8:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_8;
					m_btn_Ge.m_BtnTexClicked = texNumber_8;
					break;
				}
			case 9:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_9;
					m_btn_Ge.m_BtnTexClicked = texNumber_9;
					break;
				}
			default:
				{
					m_btn_Ge.m_BtnTexNormal = texNumber_0;
					m_btn_Ge.m_BtnTexClicked = texNumber_0;
					break;
				}
		}
		
		if ( Coin >= 10)
		{
			m_btn_Shi.m_bEnable = true;
			switch ( (Coin / 10) % 10)
			{
				case 0:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_0;
						m_btn_Shi.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_1;
						m_btn_Shi.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_2;
						m_btn_Shi.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_3;
						m_btn_Shi.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_4;
						m_btn_Shi.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_5;
						m_btn_Shi.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_6;
						m_btn_Shi.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_7;
						m_btn_Shi.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_8;
						m_btn_Shi.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_9;
						m_btn_Shi.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_btn_Shi.m_BtnTexNormal = texNumber_0;
						m_btn_Shi.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_btn_Shi.m_bEnable = false;
		}
		
		if ( Coin >= 100)
		{
			m_btn_Bai.m_bEnable = true;
			switch ( (Coin / 100) % 10)
			{
				case 0:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_0;
						m_btn_Bai.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_1;
						m_btn_Bai.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_2;
						m_btn_Bai.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_3;
						m_btn_Bai.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_4;
						m_btn_Bai.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_5;
						m_btn_Bai.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_6;
						m_btn_Bai.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_7;
						m_btn_Bai.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_8;
						m_btn_Bai.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_9;
						m_btn_Bai.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_btn_Bai.m_BtnTexNormal = texNumber_0;
						m_btn_Bai.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_btn_Bai.m_bEnable = false;
		}
		
		if ( Coin >= 1000)
		{
			m_btn_Qian.m_bEnable = true;
			switch ( (Coin / 1000) % 10)
			{
				case 0:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_0;
						m_btn_Qian.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_1;
						m_btn_Qian.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_2;
						m_btn_Qian.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_3;
						m_btn_Qian.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_4;
						m_btn_Qian.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_5;
						m_btn_Qian.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_6;
						m_btn_Qian.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_7;
						m_btn_Qian.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_8;
						m_btn_Qian.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_9;
						m_btn_Qian.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_btn_Qian.m_BtnTexNormal = texNumber_0;
						m_btn_Qian.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_btn_Qian.m_bEnable = false;
		}
		
		if ( Coin >= 10000)
		{
			m_btn_Wan.m_bEnable = true;
			switch ( (Coin / 10000) % 10)
			{
				case 0:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_0;
						m_btn_Wan.m_BtnTexClicked = texNumber_0;
						break;
					}
				case 1:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_1;
						m_btn_Wan.m_BtnTexClicked = texNumber_1;
						break;
					}
				case 2:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_2;
						m_btn_Wan.m_BtnTexClicked = texNumber_2;
						break;
					}
				case 3:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_3;
						m_btn_Wan.m_BtnTexClicked = texNumber_3;
						break;
					}
				case 4:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_4;
						m_btn_Wan.m_BtnTexClicked = texNumber_4;
						break;
					}
				case 5:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_5;
						m_btn_Wan.m_BtnTexClicked = texNumber_5;
						break;
					}
				case 6:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_6;
						m_btn_Wan.m_BtnTexClicked = texNumber_6;
						break;
					}
				case 7:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_7;
						m_btn_Wan.m_BtnTexClicked = texNumber_7;
						break;
					}
				case 8:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_8;
						m_btn_Wan.m_BtnTexClicked = texNumber_8;
						break;
					}
				case 9:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_9;
						m_btn_Wan.m_BtnTexClicked = texNumber_9;
						break;
					}
				default:
					{
						m_btn_Wan.m_BtnTexNormal = texNumber_0;
						m_btn_Wan.m_BtnTexClicked = texNumber_0;
						break;
					}
			}
		}else
		{
			m_btn_Wan.m_bEnable = false;
		}
	}
	
	void Map(Gui_AlphaButton infoMap)
	{
		float ChangeSizeRate = 3000f * Time.deltaTime;
		// Close animation
		if(infoMap.m_bEnable && m_btn_Close) 
		{
			m_Closing = true;
			
			if (infoMap.m_BtnSize.x > 0) {
				infoMap.m_BtnSize.x -= ChangeSizeRate;}
			if (infoMap.m_BtnSize.y > 0) {
				infoMap.m_BtnSize.y -= ChangeSizeRate;}
			
			if (infoMap.m_BtnSize.y <= 0 && infoMap.m_BtnSize.x <= 0) {
				infoMap.m_bEnable = false;
				m_btn_Close = false;
				m_Closing = false;
			}
		}
			
		if (infoMap.m_bEnable && !m_btn_Close && !m_Closing)
		{
			if (infoMap.m_BtnSize.x < NormalTip_Aircraft_Width) {
				infoMap.m_BtnSize.x += ChangeSizeRate;}
			else {infoMap.m_BtnSize.x = NormalTip_Aircraft_Width;}
			
			if (infoMap.m_BtnSize.y < NormalTip_Aircraft_Height) {
				infoMap.m_BtnSize.y += ChangeSizeRate;}
			else {infoMap.m_BtnSize.y = NormalTip_Aircraft_Height;}
			
			if (infoMap.m_BtnSize.y == NormalTip_Aircraft_Height && infoMap.m_BtnSize.x == NormalTip_Aircraft_Width) {
				m_btn_NormalTip_Back.m_bEnable = true;
				m_btn_NormalTip_Start.m_bEnable = true;
			}
		}
	}
}
