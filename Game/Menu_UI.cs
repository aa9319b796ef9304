/*
 * Builds and animates a landscape main menu whose buttons sit in a 480x320 layout and drift with
 * arrow-key or accelerometer tilt. Start writes first-run shop prices and reward counters to
 * PlayerPrefs, then creates each Gui_AlphaButton from the inspector textures, turning fractional
 * positions into layout pixels and halving most sizes. Update moves buttons by tilt inside
 * per-button limits and, once a mode is chosen, slides the menu off to the left while a loading
 * panel slides in. OnGUI polls each button's BtnClick, starts the async scene load and toggles
 * sound; the STAGE string, LoadNormal and EnterGameCenter, shared between Update and OnGUI, decide
 * which motion branch runs.
 */
using UnityEngine;

public class Menu_UI : MonoBehaviour {

	/// <summary>
	/// Inspector values: each Position_X/Y pair is a fraction of the 480x320 layout, scaled in
	/// Start, and each Width/Height pair is a pixel size that Start halves with RetinaOffset for
	/// all buttons except the window and NPC ones.
	/// </summary>
	public Texture2D texNPC;
	public int NPC_Width;
	public int NPC_Height;
	public float NPC_Position_X;
	public float NPC_Position_Y;
	
	/// <summary>
	/// Font pairs chosen on every OnGUI call from Globle.iphoneVersion; the _ip4 pair is used for
	/// any value other than "iphone3".
	/// </summary>
	public Font myFont_large;
	public Font myFont_normal;
	
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	
	public Texture2D texWindow;
	public int WindowWidth;
	public int WindowHeight;
	public float Window_Position_X;
	public float Window_Position_Y;
	
	public Transform MoreGamePre;
			
	public Texture2D texDiscount;
	public int DiscountWidth;
	public int DiscountHeight;
	public float DiscountPosition_X;
	public float DiscountPosition_Y;
	
	public Texture2D texMoreGamePic;
	public int MoreGamePicWidth;
	public int MoreGamePicHeight;
	public float MoreGamePicPosition_X;
	public float MoreGamePicPosition_Y;
	
	public Texture2D texMoreGameApp;

	public Texture2D texCoin;
	public Texture2D texCoinClick;
	public int CoinWidth;
	public int CoinHeight;
	public float CoinPosition_X;
	public float CoinPosition_Y;
	
	
	
	public Texture2D texMoreGame;
	public Texture2D texMoreGameClick;
	public int MoreGameWidth;
	public int MoreGameHeight;
	public float MoreGamePosition_X;
	public float MoreGamePosition_Y;

	public Texture2D texNormal_Wind;
	public Texture2D texNormal_WindClick;
	public int NormalWidth;
	public int NormalHeight;
	public float NormalPosition_X;
	public float NormalPosition_Y;
	
	public Texture2D texClassical_Wind;
	public Texture2D texClassical_WindClick;
	public int ClassicalWidth;
	public int ClassicalHeight;
	public float ClassicalPosition_X;
	public float ClassicalPosition_Y;	
	
	public Texture2D texOpenFeint_Wind;
	public Texture2D texOpenFeint_WindClick;
	public int OpenFeintWidth;
	public int OpenFeintHeight;
	public float OpenFeintPosition_X;
	public float OpenFeintPosition_Y;
	
	public Texture2D texSound_Wind;
	public Texture2D texSound_WindClick;
	public int SoundWidth;
	public int SoundHeight;
	public float SoundPosition_X;
	public float SoundPosition_Y;	
	public Texture2D texLoading_Wind;
	
	public int LoadingWidth;
	public int LoadingHeight;
	public float LoadingPosition_X;
	public float LoadingPosition_Y;
	
	public Texture2D texAchievement_Wind;
	public Texture2D texAchievement_WindWindClick;
	public int AchievementWidth;
	public int AchievementHeight;
	public float AchievementPosition_X;
	public float AchievementPosition_Y;
	
	public Texture2D texLeaderboard_Wind;
	public Texture2D texLeaderboard_WindClick;
	public int LeaderboardWidth;
	public int LeaderboardHeight;
	public float LeaderboardPosition_X;
	public float LeaderboardPosition_Y;
	
	public Texture2D texBack_Wind;
	public Texture2D texBack_WindClick;
	public int BackWidth;
	public int BackHeight;
	public float BackPosition_X;
	public float BackPosition_Y;
	
	public string LoadLevelName;
	
	/// <summary>
	/// Built in Start; Update and OnGUI dereference them without null checks, so they depend on
	/// Start having run.
	/// </summary>
	private Gui_AlphaButton m_btnNormal;
	private Gui_AlphaButton m_btnClassical;
	
	
	private Gui_AlphaButton m_btnOpenFeint;
	private Gui_AlphaButton m_btnSound;
	private Gui_AlphaButton m_btnLoading;
	private Gui_AlphaButton m_btnMoreGame;	
	private Gui_AlphaButton m_btnCoin;
	private Gui_AlphaButton m_btnAchievement;
	private Gui_AlphaButton m_btnLeaderboard;
	private Gui_AlphaButton m_btnBack;
	
	private Gui_AlphaButton m_btnMoreGamePic;
	private Gui_AlphaButton m_btnDiscount;	
	private Gui_AlphaButton m_btnGameApp_01;	
	private Gui_AlphaButton m_btnGameApp_02;	
							
	private Gui_AlphaButton m_btnWindow;	
	private Gui_AlphaButton m_btnNPC;		
		
	public int StartX;
	public int StartY;
	
	// Accelerometer Base On
	private float AccelerationBaseX = 0;
	private	float AccelerationBaseY = 0;
	private	float AccelerationBaseZ = 0;
	
	/// <summary>
	/// Tilt input for the current frame: -1, 0 or 1 from the keyboard axes on PC, or scaled
	/// accelerometer offsets on iphone; Update turns it into per-frame position offsets.
	/// </summary>
	private float Horizontal = 0;
	private float Vertical = 0;
	
	/// <summary>
	/// Clips played through this object's AudioSource; Audio_CancelButton is played only by
	/// PlayButtonSound.
	/// </summary>
	public AudioClip Audio_Button;
	public AudioClip Audio_CancelButton;
	public GameObject AudioResource;
	
	bool retina;
	/// <summary>
	/// Logical layout size set in Start to 480x320; every fractional position and clamp in Update
	/// is multiplied by these, e.g. 0.3f * SWidth = 144.
	/// </summary>
	int SWidth;
	int SHeight;
	
	/// <summary>
	/// Size scale for buttons, set to 0.5 in Start, so a 200x80 inspector size gives a 100x40
	/// button.
	/// </summary>
	float RetinaOffset;
	
	/// <summary>
	/// Menu phase: "Free" lets the main buttons follow tilt and be clamped, "GameCenter_Free" does
	/// the same for Achievement, Leaderboard and Back, and the return slide in Update sets it back
	/// to "Free".
	/// </summary>
	string STAGE;
	
	/// <summary>
	/// Seconds added in Update while the rate or reward condition holds; Start resets it to 0 when
	/// the stored reward count has reached its threshold and Rate is negative.
	/// </summary>
	float StartTime;
	
	GameObject GameCenter;	
	
	/// <summary>
	/// RateRate is compared with the stored "Rate" count in Update; the RewardRate field is not
	/// read there, since Start and Update compare against the "RewardRate" key in PlayerPrefs.
	/// </summary>
	int RateRate = 10;
	int RewardRate = 10;
	
	/// <summary>
	/// Set by the first mode button click in OnGUI, so no second scene load can start and the sound
	/// toggle stops responding while loading.
	/// </summary>
	bool isLoadNewScene;
	
	/// <summary>
	/// Multiplier on the 500 px/s base slide speed in Update; 3 gives 1500 px/s, about 25 px per
	/// frame at 60 fps.
	/// </summary>
	float CloudMoveSpeed;
	/// <summary>
	/// LoadNormal true means a mode was chosen and the main buttons are sliding off; Start sets
	/// EnterGameCenter to false.
	/// </summary>
	bool LoadNormal;
	bool EnterGameCenter;
	int RandomMode;
	/// <summary>
	/// ShowRateWindow and ShowReward must both be false for the two mode buttons in OnGUI to react.
	/// </summary>
	bool ShowMoreGame;
	bool ShowReward;
	bool ShowRateWindow;
	bool loadAchievement;
	bool loadLeaderboard;
	bool bIsUseAccelerationAdjust = true;
	float AccelerationAdjustTime = 1.4f;

	// Use this for initialization
	void Start () {
		// Must run before CheckAchievement, which skips its message when no object of this name
		// was found and GameCenter is null.
		GameCenter = GameObject.Find("GameCenterPost");
		CheckAchievement();
		
		
		
		print ("PlayTime:   " + PlayerPrefs.GetInt("PlayTime"));
		
		// PlayerPrefs.GetInt yields 0 for a missing key, so a fresh install sees Reward 0 and
		// PlayTime 0 and skips the increment; once PlayTime is positive each menu start adds one,
		// e.g. 19 becomes 20.
		if(PlayerPrefs.GetInt ("Reward") >= 0 && PlayerPrefs.GetInt("PlayTime") > 0)
		{
			PlayerPrefs.SetInt ("Reward" , PlayerPrefs.GetInt ("Reward")+1);	
		}
				
		// Runs before the Tuition block below writes RewardRate, so on a first run the stored
		// RewardRate still reads 0.
		if(PlayerPrefs.GetInt ("Reward") >= PlayerPrefs.GetInt("RewardRate") && PlayerPrefs.GetInt ("Rate") < 0)
		{
			StartTime = 0;	
		}
		
		// While Tuition reads 0, every menu start rewrites the item and map prices, the discount
		// settings and a new random RewardRate, so those keys are reset until Tuition changes.
		if(PlayerPrefs.GetInt("Tuition") == 0)
		{
			
			PlayerPrefs.SetInt("DiscountPos",2);
			PlayerPrefs.SetInt("DiscountNumber",20);		
	
			PlayerPrefs.SetInt("g_Level_01_Item_01_Price",10);
			PlayerPrefs.SetInt("g_Level_01_Item_02_Price",20);	
			PlayerPrefs.SetInt("g_Level_01_Item_03_Price",30);
			PlayerPrefs.SetInt("g_Level_02_Item_01_Price",20);	
			PlayerPrefs.SetInt("g_Level_02_Item_02_Price",30);	
			PlayerPrefs.SetInt("g_Level_02_Item_03_Price",50);
			PlayerPrefs.SetInt("g_Level_03_Item_01_Price",30);	
			PlayerPrefs.SetInt("g_Level_03_Item_02_Price",50);	
			PlayerPrefs.SetInt("g_Level_03_Item_03_Price",80);
			PlayerPrefs.SetInt("g_Level_04_Item_01_Price",50);	
			PlayerPrefs.SetInt("g_Level_04_Item_02_Price",80);	
			PlayerPrefs.SetInt("g_Level_04_Item_03_Price",100);
			PlayerPrefs.SetInt("g_Level_05_Item_01_Price",100);	
			PlayerPrefs.SetInt("g_Level_05_Item_02_Price",200);	
			PlayerPrefs.SetInt("g_Level_05_Item_03_Price",300);
			
			PlayerPrefs.SetInt("Map_02_Price", 20);
			PlayerPrefs.SetInt("Map_03_Price" , 50);
			PlayerPrefs.SetInt("Map_04_Price", 100);
			PlayerPrefs.SetInt("Map_05_Price", 200);
			
	
				
			int temp = 0;
			
			// Integer Random.Range excludes its upper bound, so temp is 0 to 4 and the default
			// case is not reached; e.g. 2 gives a RewardRate of 40, while 3 and 4 both give 50.
			temp = Random.Range (0, 5);
		
			// Written first so a RewardRate is stored before the switch picks the final value.
			PlayerPrefs.SetInt ("RewardRate", 20) ;
				
			switch(temp)
			{
			case 0:
				PlayerPrefs.SetInt ("RewardRate", 20) ;
				break;
			
			case 1:
				PlayerPrefs.SetInt ("RewardRate", 30) ;
				break;
			
			case 2:
				PlayerPrefs.SetInt ("RewardRate", 40) ;
				break;
			
			case 3:
				PlayerPrefs.SetInt ("RewardRate", 50) ;
				break;
			
			case 4:
				PlayerPrefs.SetInt ("RewardRate", 50) ;
				break;
				
			default:
				break;
			}	
		}		
		
		// Runs once per install: isFirstPosition reads 0 only until it is set to 1 here, and the
		// shared tilt baselines start at zero so raw accelerometer values are used as read.
		if(PlayerPrefs.GetInt("isFirstPosition") == 0)
		{				
			PlayerPrefs.SetInt ("Position" , 2);
			Globle.g_AccelerationBaseX = 0;
			Globle.g_AccelerationBaseY = 0;
			PlayerPrefs.SetInt("isFirstPosition",1);
		}
		
		// Locks the screen to landscape-left and turns off all four autorotation directions.
		iPhoneSettings.screenOrientation =   iPhoneScreenOrientation.LandscapeLeft;
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
		
		retina = true;
		Input.multiTouchEnabled = false;
		
		
		CloudMoveSpeed = 3;
		
		LoadNormal = false;
		EnterGameCenter = false;
		
		isLoadNewScene = false;
		
		Globle_Menu.isQuickPlay = false;
		
		// Restores normal time so Time.deltaTime, which scales every slide and tilt step in
		// Update, is neither zero nor slowed.
		Time.timeScale = 1f;
		Application.targetFrameRate = 60;
		
		// 橫版
		SWidth = 480;
		SHeight = 320;
		
		ShowMoreGame = false;
		
		
		STAGE = "Free";
		
		// iphone4
		
		RetinaOffset = 0.5f;
						
		// Each button's position is the fractional inspector value times the layout size, e.g.
		// NormalPosition_X 0.3 gives x = 144; every button gets an alpha threshold of 0.
		m_btnNormal 		= new Gui_AlphaButton();
		m_btnNormal.m_BtnTexNormal		= texNormal_Wind;
		m_btnNormal.m_BtnTexClicked	= texNormal_WindClick;
		m_btnNormal.m_BtnPos		= new Vector2(NormalPosition_X * SWidth , NormalPosition_Y * SHeight);
		m_btnNormal.m_fAlphaThreshold  = 0f;
		m_btnNormal.m_BtnSize		= new Vector2(NormalWidth * RetinaOffset,NormalHeight * RetinaOffset);
		m_btnNormal.m_bEnable   = true;	
		
		m_btnClassical 		= new Gui_AlphaButton();
		m_btnClassical.m_BtnTexNormal		= texClassical_Wind;
		m_btnClassical.m_BtnTexClicked	= texClassical_WindClick;
		m_btnClassical.m_BtnPos		= new Vector2(ClassicalPosition_X * SWidth, ClassicalPosition_Y * SHeight);
		m_btnClassical.m_fAlphaThreshold  = 0f;
		m_btnClassical.m_BtnSize		= new Vector2(ClassicalWidth * RetinaOffset, ClassicalHeight * RetinaOffset);
		m_btnClassical.m_bEnable   = true;		
		
		// No normal texture is set here; the sound block below assigns texSound_Wind or
		// texSound_WindClick from the current sound state.
		m_btnSound 		= new Gui_AlphaButton();
		m_btnSound.m_BtnTexClicked	= texSound_WindClick;
		m_btnSound.m_BtnPos		= new Vector2(SoundPosition_X * SWidth , SoundPosition_Y * SHeight);
		m_btnSound.m_fAlphaThreshold  = 0f;
		m_btnSound.m_BtnSize		= new Vector2(SoundWidth * RetinaOffset , SoundHeight * RetinaOffset);
		m_btnSound.m_bEnable   = true;	
		
		m_btnOpenFeint 		= new Gui_AlphaButton();
		m_btnOpenFeint.m_BtnTexNormal	= texOpenFeint_Wind;
		m_btnOpenFeint.m_BtnTexClicked	= texOpenFeint_WindClick;
		m_btnOpenFeint.m_BtnPos			= new Vector2(OpenFeintPosition_X * SWidth, OpenFeintPosition_Y * SHeight);
		m_btnOpenFeint.m_fAlphaThreshold  = 0f;
		m_btnOpenFeint.m_BtnSize		= new Vector2(OpenFeintWidth * RetinaOffset , OpenFeintHeight * RetinaOffset);
		m_btnOpenFeint.m_bEnable   = true;	
		
		m_btnLoading 		= new Gui_AlphaButton();
		m_btnLoading.m_BtnTexNormal		= texLoading_Wind;
		m_btnLoading.m_BtnTexClicked	= texLoading_Wind;
		// Starts disabled at x = SWidth (480), the right edge of the layout; Update slides it in
		// once a mode is chosen.
		m_btnLoading.m_BtnPos			= new Vector2(SWidth,LoadingPosition_Y * SHeight);
		m_btnLoading.m_fAlphaThreshold  = 0f;
		m_btnLoading.m_BtnSize			= new Vector2(LoadingWidth * RetinaOffset , LoadingHeight * RetinaOffset);
		m_btnLoading.m_bEnable   = false;	
		
		m_btnMoreGame 		= new Gui_AlphaButton();
		m_btnMoreGame.m_BtnTexNormal	= texMoreGame;
		m_btnMoreGame.m_BtnTexClicked	= texMoreGameClick;
		m_btnMoreGame.m_BtnPos			= new Vector2(MoreGamePosition_X * SWidth , MoreGamePosition_Y * SHeight);
		m_btnMoreGame.m_fAlphaThreshold  = 0f;
		m_btnMoreGame.m_BtnSize			= new Vector2(MoreGameWidth * RetinaOffset , MoreGameHeight * RetinaOffset);
		m_btnMoreGame.m_bEnable   = true;	
		
		m_btnCoin 			= new Gui_AlphaButton();
		m_btnCoin.m_BtnTexNormal		= texCoin;
		m_btnCoin.m_BtnTexClicked		= texCoinClick;
		m_btnCoin.m_BtnPos				= new Vector2(CoinPosition_X * SWidth , CoinPosition_Y * SHeight);
		m_btnCoin.m_fAlphaThreshold		= 0f;
		m_btnCoin.m_BtnSize				= new Vector2(CoinWidth * RetinaOffset , CoinHeight * RetinaOffset);
		m_btnCoin.m_bEnable				= true;	
		
		m_btnAchievement 	= new Gui_AlphaButton();
		m_btnAchievement.m_BtnTexNormal	= texAchievement_Wind;
		m_btnAchievement.m_BtnTexClicked	= texAchievement_WindWindClick;
		m_btnAchievement.m_BtnPos			= new Vector2(AchievementPosition_X * SWidth , AchievementPosition_Y * SHeight);
		m_btnAchievement.m_fAlphaThreshold  = 0f;
		m_btnAchievement.m_BtnSize			= new Vector2(AchievementWidth * RetinaOffset , AchievementHeight * RetinaOffset);
		m_btnAchievement.m_bEnable   = true;	
		
		m_btnLeaderboard 	= new Gui_AlphaButton();
		m_btnLeaderboard.m_BtnTexNormal	= texLeaderboard_Wind;
		m_btnLeaderboard.m_BtnTexClicked	= texLeaderboard_WindClick;
		m_btnLeaderboard.m_BtnPos			= new Vector2(LeaderboardPosition_X * SWidth , LeaderboardPosition_Y * SHeight);
		m_btnLeaderboard.m_fAlphaThreshold  = 0f;
		m_btnLeaderboard.m_BtnSize			= new Vector2(LeaderboardWidth * RetinaOffset , LeaderboardHeight * RetinaOffset);
		// Leaderboard and Back start disabled, while Achievement starts enabled.
		m_btnLeaderboard.m_bEnable   = false;	
		
		m_btnBack 			= new Gui_AlphaButton();
		m_btnBack.m_BtnTexNormal	= texBack_Wind;
		m_btnBack.m_BtnTexClicked	= texBack_WindClick;
		m_btnBack.m_BtnPos			= new Vector2(BackPosition_X * SWidth , BackPosition_Y * SHeight);
		m_btnBack.m_fAlphaThreshold  = 0f;
		m_btnBack.m_BtnSize			= new Vector2(BackWidth * RetinaOffset , BackHeight * RetinaOffset);
		m_btnBack.m_bEnable     = false;
		
		m_btnMoreGamePic	= new Gui_AlphaButton();
		m_btnMoreGamePic.m_BtnTexNormal		= texMoreGamePic;
		m_btnMoreGamePic.m_BtnTexClicked	= texMoreGamePic;		
		m_btnMoreGamePic.m_BtnPos			= new Vector2(MoreGamePicPosition_X * SWidth , MoreGamePicPosition_Y * SHeight);
		m_btnMoreGamePic.m_fAlphaThreshold  = 0f;
		m_btnMoreGamePic.m_BtnSize			= new Vector2(MoreGamePicWidth * RetinaOffset,MoreGamePicHeight * RetinaOffset);
		m_btnMoreGamePic.m_bEnable   = true;
		
		m_btnDiscount		= new Gui_AlphaButton();
		m_btnDiscount.m_BtnTexNormal		= texDiscount;
		m_btnDiscount.m_BtnTexClicked		= texDiscount;		
		m_btnDiscount.m_BtnPos			= new Vector2(DiscountPosition_X * SWidth , DiscountPosition_Y * SHeight);
		m_btnDiscount.m_fAlphaThreshold  = 0f;
		m_btnDiscount.m_BtnSize			= new Vector2(DiscountWidth * RetinaOffset, DiscountHeight * RetinaOffset);
		m_btnDiscount.m_bEnable   = true;
		
		m_btnWindow		= new Gui_AlphaButton();
		m_btnWindow.m_BtnTexNormal		= texWindow;
		m_btnWindow.m_BtnTexClicked		= texWindow;		
		m_btnWindow.m_BtnPos			= new Vector2(Window_Position_X * SWidth, Window_Position_Y * SHeight);
		m_btnWindow.m_fAlphaThreshold  = 0f;
		// The window and NPC images keep their inspector sizes without RetinaOffset scaling.
		m_btnWindow.m_BtnSize			= new Vector2(WindowWidth, WindowHeight);
		m_btnWindow.m_bEnable   = true;
		
		m_btnNPC		= new Gui_AlphaButton();
		m_btnNPC.m_BtnTexNormal		= texNPC;
		m_btnNPC.m_BtnTexClicked	= texNPC;		
		m_btnNPC.m_BtnPos			= new Vector2(NPC_Position_X * SWidth , NPC_Position_Y * SHeight);
		m_btnNPC.m_fAlphaThreshold  = 0f;
		m_btnNPC.m_BtnSize			= new Vector2(NPC_Width, NPC_Height);
		m_btnNPC.m_bEnable   		= true;
		
				
		
		
		// The shared sound flag sets both this object's AudioSource volume and the button texture,
		// texSound_Wind when on and the clicked texture when off; the toggle in OnGUI keeps the
		// same mapping.
		if(Globle_Menu.SoundOn == true)
		{
		
			// Unity's object test skips the message when no AudioResource is assigned in the
			// inspector.
			if(AudioResource)
			{
				AudioResource.SendMessage("TurnOn");
			}
			
			m_btnSound.m_BtnTexNormal			= texSound_Wind;
			audio.volume = 1;
			
		}
		else
		{
			if(AudioResource)
			{
				AudioResource.SendMessage("TurnOff");
			}
		
					
			m_btnSound.m_BtnTexNormal			= texSound_WindClick;
			audio.volume = 0;
		}
		
		// bIsUseAccelerationAdjust is true from its declaration, so the tilt at start-up is
		// recorded into the AccelerationBase fields.
		if(bIsUseAccelerationAdjust == true)
		{
			// Accelerator
			AccelerationBaseX = Input.acceleration.x;
			AccelerationBaseY = Input.acceleration.y;
			AccelerationBaseZ = Input.acceleration.z;	
		}			
		
		loadAchievement = false;
		loadLeaderboard = false;
		
		
		
	}
	
	/// <summary>
	/// Re-enables the four main menu buttons; ShowMoreGameFunction below disables the same four.
	/// </summary>
	public void BackToMenu()
	{
		m_btnNormal.m_bEnable = true;
		m_btnClassical.m_bEnable = true;
		m_btnSound.m_bEnable = true;
		m_btnOpenFeint.m_bEnable = true;
	}
	
	private void ShowMoreGameFunction()
	{
		m_btnNormal.m_bEnable = false;
		m_btnClassical.m_bEnable = false;
		m_btnSound.m_bEnable = false;
		m_btnOpenFeint.m_bEnable = false;
	}
	
	// Update is called once per frame
	void Update () {
		// These use Horizontal and Vertical from the previous frame, because the input is read
		// further down in Update.
		float Visual_X = 0;
		float Visual_Y = 0;
		
		// With no stored keys, Reward 0 >= RewardRate 0 holds, so StartTime grows from the first
		// frame; with Rate 10 and PlayTime 3 it grows through the first clause.
		if((PlayerPrefs.GetInt("Rate") >= RateRate && PlayerPrefs.GetInt("PlayTime") > 0)  || (PlayerPrefs.GetInt ("Reward") >= PlayerPrefs.GetInt("RewardRate")))
		{
			StartTime += Time.deltaTime;
		}
		
// **************** FOR Test only ******************
		 if(Application.isEditor && Input.GetKeyDown("c"))
		{
			PlayerPrefs.DeleteAll();		
		}
		
		
// ********** Camera Position *************************
	
		Visual_X = -Horizontal * 10 * Time.deltaTime;
		Visual_Y = Vertical * 10 * Time.deltaTime;
		
		float MoveSpeed = 500 * Time.deltaTime;
		MoveSpeed = MoveSpeed * CloudMoveSpeed;
		
		
		
		// && binds tighter than ||, so this runs when the loading panel is enabled with LoadNormal
		// set, or whenever EnterGameCenter is true.
		if(m_btnLoading.m_bEnable == true && LoadNormal == true || EnterGameCenter == true )
		{
			// The loading panel slides left from 480 and is pinned at x = 150; at 25 px per frame
			// the 330 px trip takes 14 frames, the last step overshooting and being clamped.
			if(m_btnLoading.m_BtnPos.x > 150)
			{
				m_btnLoading.m_BtnPos.x -= MoveSpeed;
			}
			
			if(m_btnLoading.m_BtnPos.x < 150)
			{
				m_btnLoading.m_BtnPos.x = 150;
			} 
			
			// 0.3f * SWidth - SWidth is -336, so the main buttons keep sliding until x reaches
			// -336, left of the screen.
			if(m_btnNormal.m_BtnPos.x > 0.3f * SWidth - SWidth)
			{
				m_btnNormal.m_BtnPos.x -= MoveSpeed;
			}
			
			if(m_btnClassical.m_BtnPos.x > 0.3f * SWidth - SWidth)
			{
				m_btnClassical.m_BtnPos.x -= MoveSpeed;				
			}
						
			if(m_btnOpenFeint.m_BtnPos.x > 0.3f * SWidth - SWidth)
			{
				m_btnOpenFeint.m_BtnPos.x -= MoveSpeed;
			}
			
				// Only the EnterGameCenter path with LoadNormal false brings Achievement,
				// Leaderboard and Back in, stopping once at or below x = 192 (Back at 211.2); when
				// Achievement drops below 192 the phase becomes "GameCenter_Free".
				if(LoadNormal == false && STAGE != "GameCenter_Free")
				{
					if(m_btnAchievement.m_BtnPos.x > 0.4f * SWidth)
					{
						m_btnAchievement.m_BtnPos.x -= MoveSpeed;
					}
					
					if(m_btnLeaderboard.m_BtnPos.x > 0.4f * SWidth)
					{
						m_btnLeaderboard.m_BtnPos.x -= MoveSpeed;
					}
					
					if(m_btnBack.m_BtnPos.x > 0.44f * SWidth)
					{
						m_btnBack.m_BtnPos.x -= MoveSpeed;
					}
					
					if(m_btnAchievement.m_BtnPos.x < 0.4f * SWidth)
					{
						STAGE = "GameCenter_Free";
					}
					
				}
		}
		
		
			
		
		// Return slide from the game-center phase, entered once Normal is left of x = 240 with
		// EnterGameCenter off: the three side buttons slide right toward x = 672, and Achievement
		// is disabled once past 384.
		if(EnterGameCenter == false && m_btnNormal.m_BtnPos.x < 0.5f * SWidth)
		{				
			if(STAGE == "GameCenter_Free")
			{				
					// Only after Achievement is disabled do the main buttons come back: Normal is
					// re-enabled and each of the three slides right until x reaches 144.
					if(m_btnAchievement.m_bEnable == false)
					{
						
						if(m_btnNormal.m_bEnable == false)
						{
							m_btnNormal.m_bEnable = true;
						}
						
						if(m_btnNormal.m_BtnPos.x < 0.3f * SWidth )
						{
							m_btnNormal.m_BtnPos.x += MoveSpeed;
						}
						
						// Resets an out-of-range Normal position: x above 432 goes to 168, and y
						// outside 32 to 288 goes to 112.
						if(m_btnNormal.m_BtnPos.x > 0.9f * SWidth)
						{
							m_btnNormal.m_BtnPos.x = 0.35f * SWidth;
						}
						
						if(m_btnNormal.m_BtnPos.y > 0.9f * SHeight)
						{
							m_btnNormal.m_BtnPos.y = 0.35f * SHeight;
						}
						
						if(m_btnNormal.m_BtnPos.y < 0.1f * SHeight)
						{
							m_btnNormal.m_BtnPos.y = 0.35f * SHeight;
						}
						
						
						
						if(m_btnClassical.m_BtnPos.x < 0.3f * SWidth )
						{
							m_btnClassical.m_BtnPos.x += MoveSpeed;
						}										
						
						if(m_btnOpenFeint.m_BtnPos.x < 0.3f * SWidth )
						{
							m_btnOpenFeint.m_BtnPos.x += MoveSpeed;
						}
						
						// When all three main buttons are at or past x = 144 the phase returns to
						// "Free", which turns tilt following and clamping back on.
						if(m_btnClassical.m_BtnPos.x >= 0.3f * SWidth && m_btnNormal.m_BtnPos.x >= 0.3f * SWidth && m_btnOpenFeint.m_BtnPos.x >= 0.3f * SWidth)
						{
							STAGE = "Free";
						}
						
					}
				
					if(m_btnAchievement.m_BtnPos.x > 0.8f * SWidth)
					{
						m_btnAchievement.m_bEnable = false;
					}
					
					if(m_btnAchievement.m_BtnPos.x < 0.4f * SWidth + SWidth)
					{
						m_btnAchievement.m_BtnPos.x += MoveSpeed;
					}
					
					if(m_btnLeaderboard.m_BtnPos.x < 0.4f * SWidth + SWidth)
					{
						m_btnLeaderboard.m_BtnPos.x += MoveSpeed;
					}
					
					if(m_btnBack.m_BtnPos.x < 0.44f * SWidth + SWidth)
					{
						m_btnBack.m_BtnPos.x += MoveSpeed;
					}
					
				
					
			}
			
			
				
		}		
		
		
		


// **************** Detect Player Input **************************

		
		if(Globle.Version == "PC")
		{
			// Raw axis values, -1, 0 or 1 for keys, with no smoothing.
			Horizontal 		= Input.GetAxisRaw("Horizontal");
			Vertical		= Input.GetAxisRaw("Vertical");
		}
		


		
		if(Globle.Version == "iphone")
		{

			// Device axes are swapped and scaled by 5 for the landscape screen, measured from the
			// Globle baselines; e.g. a y reading 0.2 above baseline gives Horizontal 1.
			Horizontal 		= 	(Input.acceleration.y - Globle.g_AccelerationBaseY) * 5;
			Vertical		=	-(Input.acceleration.x - Globle.g_AccelerationBaseX) * 5;
		}
		
		
		// Normal follows tilt at double strength; its limits are applied in the clamp block below.
		if(STAGE == "Free")
		{
			m_btnNormal.m_BtnPos.y += Visual_Y * 2;			
			m_btnNormal.m_BtnPos.x += Visual_X * 2;
		}
		
		// In the game-center phase the three buttons move together horizontally within x 120 to
		// 288, and each is held in its own y band: Achievement 80 to 128, Leaderboard 144 to 176,
		// Back 208 to 224.
		if(EnterGameCenter == true && STAGE == "GameCenter_Free")
		{
			m_btnAchievement.m_BtnPos.x += Visual_X * 2;
			m_btnLeaderboard.m_BtnPos.x += Visual_X * 2;
			m_btnBack.m_BtnPos.x += Visual_X * 2;
			
		
	
			
			if(m_btnAchievement.m_BtnPos.x < 0.25f * SWidth)
			{
				m_btnAchievement.m_BtnPos.x = 0.25f * SWidth;
			}
			
			if(m_btnLeaderboard.m_BtnPos.x < 0.25f * SWidth)
			{
				m_btnLeaderboard.m_BtnPos.x = 0.25f * SWidth;
			}				
			
			if(m_btnBack.m_BtnPos.x < 0.25f * SWidth)
			{
				m_btnBack.m_BtnPos.x = 0.25f * SWidth;
			}
			
			if(m_btnAchievement.m_BtnPos.x > 0.6f * SWidth)
			{
				m_btnAchievement.m_BtnPos.x = 0.6f * SWidth;
			}
			
			if(m_btnLeaderboard.m_BtnPos.x > 0.6f * SWidth)
			{
				m_btnLeaderboard.m_BtnPos.x = 0.6f * SWidth;
			}				
			
			if(m_btnBack.m_BtnPos.x > 0.6f * SWidth)
			{
				m_btnBack.m_BtnPos.x = 0.6f * SWidth;
			}				
					
			
			
			if(m_btnAchievement.m_BtnPos.y < 0.25f * SHeight)
			{
				m_btnAchievement.m_BtnPos.y = 0.25f * SHeight;
			}
			
			if(m_btnLeaderboard.m_BtnPos.y < 0.45f * SHeight)
			{
				m_btnLeaderboard.m_BtnPos.y = 0.45f * SHeight;
			}
			
			if(m_btnBack.m_BtnPos.y < 0.65f * SHeight)
			{
				m_btnBack.m_BtnPos.y = 0.65f * SHeight;
			}
			
			if(m_btnAchievement.m_BtnPos.y > 0.4f * SHeight)
			{
				m_btnAchievement.m_BtnPos.y = 0.4f * SHeight;
			}
			
			if(m_btnLeaderboard.m_BtnPos.y > 0.55f * SHeight)
			{
				m_btnLeaderboard.m_BtnPos.y = 0.55f * SHeight;
			}
			
			if(m_btnBack.m_BtnPos.y > 0.7f * SHeight)
			{
				m_btnBack.m_BtnPos.y = 0.7f * SHeight;
			}				
	
	
		}
		
		
		
		// Clamping applies only while Normal is at or right of 0.1 * SWidth (48) and no scene is
		// loading, so these clamps cannot pull the buttons back on screen during the slide-off.
		if(m_btnNormal.m_BtnPos.x >= 0.1f * SWidth && STAGE == "Free" && LoadNormal == false)
		{
			
				
		
		
				// Normal is held to x 120 to 240 and y 112 to 128.
				if(m_btnNormal.m_BtnPos.x < 0.25f * SWidth)
				{
					m_btnNormal.m_BtnPos.x = 0.25f * SWidth;
				}
				
				if(m_btnNormal.m_BtnPos.x > 0.5f * SWidth)
				{
					m_btnNormal.m_BtnPos.x = 0.5f * SWidth;
				}
				
				if(m_btnNormal.m_BtnPos.y > 0.4f * SHeight)
				{
					m_btnNormal.m_BtnPos.y = 0.4f * SHeight;
				}
			
				if(m_btnNormal.m_BtnPos.y < 0.35f * SHeight)
				{
					m_btnNormal.m_BtnPos.y = 0.35f * SHeight;
				}
				
				// Classical moves at 1.5 times and OpenFeint at 2.2 times while Normal moves at 2
				// times, so they drift by different amounts, each in its own box: Classical x
				// 129.6 to 240, y 166.4 to 192; OpenFeint x 144 to 216, y 217.6 to 246.4.
				m_btnClassical.m_BtnPos.x += Visual_X * 1.5f;				
				m_btnClassical.m_BtnPos.y += Visual_Y * 1.5f;
							
				
				if(m_btnClassical.m_BtnPos.x < 0.27f * SWidth)
				{
					m_btnClassical.m_BtnPos.x = 0.27f * SWidth;
				}
				
				if(m_btnClassical.m_BtnPos.x > 0.5f * SWidth)
				{
					m_btnClassical.m_BtnPos.x = 0.5f * SWidth;
				}
				
				if(m_btnClassical.m_BtnPos.y < 0.52f * SHeight)
				{
					m_btnClassical.m_BtnPos.y = 0.52f * SHeight;
				}
				
				if(m_btnClassical.m_BtnPos.y > 0.6f * SHeight)
				{
					m_btnClassical.m_BtnPos.y = 0.6f * SHeight;
				}
				
			
								
				m_btnOpenFeint.m_BtnPos.x += Visual_X * 2.2f;				
				m_btnOpenFeint.m_BtnPos.y += Visual_Y * 2.2f;
				
				
				if(m_btnOpenFeint.m_BtnPos.x < 0.3f * SWidth)
				{
					m_btnOpenFeint.m_BtnPos.x = 0.3f * SWidth;
				}
				
				if(m_btnOpenFeint.m_BtnPos.x > 0.45f * SWidth)
				{
					m_btnOpenFeint.m_BtnPos.x = 0.45f * SWidth;
				}
				
				if(m_btnOpenFeint.m_BtnPos.y < 0.68f * SHeight)
				{
					m_btnOpenFeint.m_BtnPos.y = 0.68f * SHeight;
				}
				
				if(m_btnOpenFeint.m_BtnPos.y > 0.77f * SHeight)
				{
					m_btnOpenFeint.m_BtnPos.y = 0.77f * SHeight;
				}
				
			
			
			
				
		}
		
}
		
	
	/// <summary>
	/// Plays the cancel clip through this object's AudioSource, replacing the clip set by the last
	/// button click.
	/// </summary>
	public void PlayButtonSound()
	{
		audio.clip = Audio_CancelButton;
		audio.Play();
	}
		
		
void OnGUI()
    {
		// Styles are rebuilt on every GUI call; fonts default to the _ip4 pair and switch to the
		// other pair only for "iphone3".
		GUIStyle normalStyle = new GUIStyle();
		GUIStyle largeStyle = new GUIStyle();
		
		GUIStyle myCenteredStyle = new GUIStyle();
		GUIStyle myCenteredStyle2 = new GUIStyle();
		
		largeStyle.font 	= myFont_large_ip4;
		normalStyle.font	= myFont_normal_ip4;
		
		if(Globle.iphoneVersion == "iphone3")
		{
			normalStyle.font	= myFont_normal;
			largeStyle.font 	= myFont_large;
		}
		
		if(Globle.iphoneVersion == "iphone4")
		{
			normalStyle.font	= myFont_normal_ip4;
			largeStyle.font		= myFont_large_ip4;
		}
		
		if(Globle.iphoneVersion == "ipad")
		{
			normalStyle.font	= myFont_normal_ip4;
			largeStyle.font		= myFont_large_ip4;
		}
		
		// A mode choice needs no load in progress and both the rate and reward window flags false.
		if(m_btnNormal.BtnClick()&& isLoadNewScene == false && ShowRateWindow == false && ShowReward == false)
		{
			
			audio.clip = Audio_Button;
			audio.Play();
		
			// Sets the flags that Update reads to slide the menu off and the loading panel in.
			isLoadNewScene = true;
			m_btnLoading.m_bEnable = true;
			
			LoadNormal = true;
			
			// Tuition 0 sends the player to the "Story" scene, otherwise to "SkinMode";
			// LoadLevelAsync returns at once, so the slide animation plays while the scene loads.
			if(PlayerPrefs.GetInt("Tuition") == 0)
			{
				Application.LoadLevelAsync("Story");
			}
			else
			{
				Application.LoadLevelAsync("SkinMode");
			}
			
		}
		
		if(m_btnClassical.BtnClick() && isLoadNewScene == false && ShowRateWindow == false && ShowReward == false)
		{
			audio.clip = Audio_Button;
			audio.Play();
		
			isLoadNewScene = true;
			m_btnLoading.m_bEnable = true;
			
			LoadNormal = true;
			
			Application.LoadLevelAsync("MainMenu_Classical");
		}
		
		// The sound toggle works until a scene load starts; it flips the shared flag, the volume
		// and the button texture together so they match what Start sets.
		if(m_btnSound.BtnClick() && isLoadNewScene == false)
		{
			audio.clip = Audio_Button;
			audio.Play();
			
			if(Globle_Menu.SoundOn == true)
			{
				if(AudioResource)
				{
					AudioResource.SendMessage("TurnOff");
				}
				
				
				Globle_Menu.SoundOn = false;
				audio.volume = 0;
				m_btnSound.m_BtnTexNormal		= texSound_WindClick;
				
			}
			else
			{
				if(AudioResource)
				{
					AudioResource.SendMessage("TurnOn");
				}
				
				audio.volume = 1;
				Globle_Menu.SoundOn = true;
				m_btnSound.m_BtnTexNormal		= texSound_Wind;
			}
		}
		
		
		
		
		if(m_btnLoading.BtnClick())
		{
			
		}
		
		// Achievement and Leaderboard clicks only play the button clip; each is gated on the
		// other's load flag, and Start sets both flags false.
		if(m_btnAchievement.BtnClick() && loadLeaderboard == false)
		{
			audio.clip = Audio_Button;
			audio.Play();
		}
		
		if(m_btnLeaderboard.BtnClick() && loadAchievement == false)
		{
			audio.clip = Audio_Button;
			audio.Play();
		}	
		
		if(m_btnMoreGamePic.BtnClick())
		{
								 
		}
    }
	
	/// <summary>
	/// Sets the four lock flags and their four tip flags to 1 in PlayerPrefs.
	/// </summary>
	private void UnlockFunction()
	{
		PlayerPrefs.SetInt ("LockedPlaneTips" , 1);
		PlayerPrefs.SetInt ("LockedZombieTips" , 1);
		PlayerPrefs.SetInt ("LockedFishTips" , 1);
		PlayerPrefs.SetInt ("LockedNinjaTips" , 1);
		
		PlayerPrefs.SetInt ("LockedPlane" , 1);
		PlayerPrefs.SetInt ("LockedZombie" , 1);
		PlayerPrefs.SetInt ("LockedFish" , 1);
		PlayerPrefs.SetInt ("LockedNinja" , 1);
		
	}
	
	/// <summary>
	/// Sends the unlock message only when all 15 Item_0x_Level_0y flags (three items by five
	/// levels) are 1, Achievement_UnlockItem is still 0 and a GameCenterPost object was found; this
	/// method does not write the Achievement_UnlockItem flag.
	/// </summary>
	private void CheckAchievement()
	{		
		if(PlayerPrefs.GetInt("Item_01_Level_01") == 1
		 && PlayerPrefs.GetInt("Item_01_Level_02") == 1
		 && PlayerPrefs.GetInt("Item_01_Level_03") == 1
		 && PlayerPrefs.GetInt("Item_01_Level_04") == 1
		 && PlayerPrefs.GetInt("Item_01_Level_05") == 1
		 && PlayerPrefs.GetInt("Item_02_Level_01") == 1
		 && PlayerPrefs.GetInt("Item_02_Level_02") == 1
		 && PlayerPrefs.GetInt("Item_02_Level_03") == 1
		 && PlayerPrefs.GetInt("Item_02_Level_04") == 1
		 && PlayerPrefs.GetInt("Item_02_Level_05") == 1
		 && PlayerPrefs.GetInt("Item_03_Level_01") == 1
		 && PlayerPrefs.GetInt("Item_03_Level_02") == 1
		 && PlayerPrefs.GetInt("Item_03_Level_03") == 1
		 && PlayerPrefs.GetInt("Item_03_Level_04") == 1
		 && PlayerPrefs.GetInt("Item_03_Level_05") == 1
		 && PlayerPrefs.GetInt("Achievement_UnlockItem") == 0
		 && GameCenter != null)
		{
			GameCenter.SendMessage("GameCenterPost_UnlockItem");
		}
	}
}
