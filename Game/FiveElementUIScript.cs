/*
 * Drives the menu overlay of each level scene through Unity's immediate-mode GUI: a control that
 * loads the level, a help and first-run tutorial panel, an item shop selling three items per
 * level, and a one-time purchase suggestion. Start builds every Gui_AlphaButton once, placing most
 * of them by fractions of a 480x320 layout, and reads item prices, the stored discount and the
 * tutorial flag from PlayerPrefs. Update only refreshes the screen size and advances timers. OnGUI
 * does the work on each GUI pass: it polls buttons, flips their m_bEnable flags, writes purchases
 * and the "Wonderful" coin balance back to PlayerPrefs, and starts asynchronous scene loads. The
 * shop panel's own enable flag is the shared "shop open" state that SetNumber, SetNameDescription
 * and the blink timers test, while balance and prices appear as one texture button per digit,
 * chosen by SetNumber and SetItemNumber.
 */
using UnityEngine;

/// <summary>
/// Every click sound goes through the component's legacy audio property, so the GameObject needs an
/// AudioSource; Start sets its volume once from Globle_Menu.SoundOn.
/// </summary>
public class FiveElementUIScript : MonoBehaviour {
	
	//10.75	
	public int NPC_Width = 57;
	/// <summary>
	/// Unlike most buttons here, the NPC keeps its full pixel size and is placed by fractions of
	/// the live screen size (SWidth, SHeight) rather than of 480x320.
	/// </summary>
	public int NPC_Height = 49;
	public float NPC_Position_X = 0.085f;
	public float NPC_Position_Y = 0.17f;
	
	public Texture2D texNPC;
	
	public Font WindowFont_large;
	public Font WindowFont_large_ip4;
	/// <summary>
	/// Size of the suggestion window picture; on "iphone3" Start enlarges it by 1.2, so 380x180
	/// becomes 456x216.
	/// </summary>
	public int WindowWidth = 380;
	public int WindowHeight = 180;
	public float Window_Position_X = 0.05f;
	public float Window_Position_Y = 0.1f;
	public Texture2D texWindow;
	
	
	//10.10
	int DiscountPos;
	/// <summary>
	/// DiscountPos and DiscountPrice are read from PlayerPrefs in Start. ShowDiscount takes the
	/// level from DiscountPos divided by -10 and the item slot from its last digit. Only the prices
	/// 10, 20, 30 and 50 have their own badge texture; any other value uses the 10 texture.
	/// </summary>
	int DiscountPrice;
	public Texture2D texDiscount_10;
	public Texture2D texDiscount_20;
	public Texture2D texDiscount_30;
	public Texture2D texDiscount_50;
	/// <summary>
	/// Badge size in texture pixels; Start halves it, as it does for the shop panel and the item
	/// shop button.
	/// </summary>
	public int DiscountWidth;
	public int DiscountHeight;
	
	//10.02
	public Texture2D texVirtualShopButton;
	/// <summary>
	/// Set in Start; the two Classical-scene buttons that draw texVirtualShopButton compute their
	/// rectangles from Screen.width and Screen.height instead.
	/// </summary>
	int texVirtualShopButtonWidth;
	int texVirtualShopButtonHeight;
	float texVirtualShopButtonX;
	float texVirtualShopButtonY;
	
	
	//0.17	
	GameObject GameCenter;
	/// <summary>
	/// Start hides this object, opening the shop from its button shows it, and closing the panel
	/// hides it again. The "Buy Now" path of the suggestion window does not touch it.
	/// </summary>
	public GameObject GetPointsButtonObj;
	
	//0.16
	public GameObject QuitButtonObj;
	/// <summary>
	/// Scene objects toggled through .active rather than Gui_AlphaButton flags. Quit and Wonderful
	/// are hidden whenever the tutorial or the shop covers the menu. The sound and story objects
	/// are hidden for good once the left control is clicked.
	/// </summary>
	public GameObject WonderfulButtonObj;
	public GameObject StoryButtonObj;
	public GameObject SoundOnButtonObj;
	public GameObject SoundOffButtonObj;
	
	
	//0.15
	public Texture2D tex_CoinsShop;
	/// <summary>
	/// Balance panel behind the balance digits; its clicked texture differs, and its size is halved
	/// in Start.
	/// </summary>
	public Texture2D tex_CoinsShopClick;
	public int CoinsShop_Width;
	public int CoinsShop_Height;
	
	//0.14
	public Font myFont_large;
	/// <summary>
	/// Two font sets. OnGUI and the style helpers start from the _ip4 set and switch to this plain
	/// set only when Globle.iphoneVersion is "iphone3".
	/// </summary>
	public Font myFont_normal;
	public Font myFont_small;
	
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	public Font myFont_small_ip4;
	
	/// <summary>
	/// Destroyed just before each scene load this script starts, from the left control or the two
	/// Classical buttons.
	/// </summary>
	public GameObject TempObject;
	
	
	//0.13
	public AudioClip Audio_Button;
	/// <summary>
	/// Cash plays on a successful purchase, Close on a failed one, CloseButton on closing panels
	/// and suggestion choices, and Button on opening things.
	/// </summary>
	public AudioClip Audio_Close;
	public AudioClip Audio_CloseButton;
	public AudioClip Audio_Cash;
	public AudioClip Audio_Discount;
	
	
	//0.10 Rotation Left Button
	public Texture2D texRotationLeft;
	/// <summary>
	/// Left control: Start places it from StartX/StartY, and clicking it outside MainMenu_Classical
	/// freezes time and loads LoadLevelName.
	/// </summary>
	public Texture2D texRotationLeftClick;
	public int StartWidth;
	public int StartHeight;
	public float StartX;
	public float StartY;
	
	//0.10 Rotation Right Button
	public Texture2D texRotationRight;
	/// <summary>
	/// Right control: Start places it from BackX/BackY, and its enable flag is switched together
	/// with the left control's wherever panels open or close.
	/// </summary>
	public Texture2D texRotationRightClick;
	public int BackWidth;
	public int BackHeight;
	public float BackX;
	public float BackY;
    //0.10 Help Button
    public Texture2D texHelp;
    /// <summary>
    /// Help opens the same tutorial panel as the first run; Start disables it in
    /// MainMenu_Classical, and OnGUI disables it once a scene load has begun.
    /// </summary>
    public int HelpWidth;
    public int HelpHeight;
    public float HelpX;
    public float HelpY;
	//0.10 Tutorial
	public Texture2D texTutorial;
	/// <summary>
	/// Tutorial picture; it is enabled together with m_btnClose, which is the only way to dismiss
	/// it.
	/// </summary>
	public int TutorialWidth;
	public int TutorialHeight;
	public float TutorialX;
	public float TutorialY;
	
	//Normal Tip Back
	public Texture2D NormalTip_Back;
	/// <summary>
	/// Texture and placement of m_btnClose, the single close control shared by the tutorial and the
	/// item shop.
	/// </summary>
	public int NormalTip_Back_Width;
	public int NormalTip_Back_Height;
	public float NormalTip_Back_Position_X;
	public float NormalTip_Back_Position_Y;
	
	//0.10 Item Shop Button
	public Texture2D ItemShop_Button;
	public Texture2D ItemShop_ButtonClick;
	/// <summary>
	/// Private fixed size of the item shop button; Start halves it to 67.5x57.5.
	/// </summary>
	int ItemShop_Button_Width = 135;
	int ItemShop_Button_Height = 115; 
	public float ItemShop_Button_Position_X;
	public float ItemShop_Button_Position_Y;
	
	//0.10 Item shop Buy Button
	public Texture2D Item_shop_BuyButton;
	/// <summary>
	/// One texture shared by the three buy buttons. Their positions are fixed numbers in Start (y
	/// 240, one under each item), not taken from the position fields here.
	/// </summary>
	public int Item_shop_BuyButton_Width;
	public int Item_shop_BuyButton_Height;
	public float Item_shop_BuyButton_Position_X;
	public float Item_shop_BuyButton_Position_Y;
	
	//0.10 Item Shop
	public Texture2D ItemShop;
	/// <summary>
	/// Shop panel. Its m_bEnable flag doubles as the "shop is open" state read by OnGUI, SetNumber
	/// and SetNameDescription.
	/// </summary>
	public int ItemShop_Width;
	public int ItemShop_Height;
	public float ItemShop_Position_X;
	public float ItemShop_Position_Y;
	
	//0.10 Item_01
	public Texture2D Item_001;
	/// <summary>
	/// Item pictures; they are enabled when the shop opens and disabled when it closes, and are
	/// never hidden after a purchase.
	/// </summary>
	public int Item_001_Width;
	public int Item_001_Height;
	public float Item_001_Position_X;
	public float Item_001_Position_Y;
	
	//0.10 Item_02
	public Texture2D Item_002;
	public int Item_002_Width;
	public int Item_002_Height;
	public float Item_002_Position_X;
	public float Item_002_Position_Y;
	
	//0.10 Item_03
	public Texture2D Item_003;
	public int Item_003_Width;
	public int Item_003_Height;
	public float Item_003_Position_X;
	public float Item_003_Position_Y;
	
	/// <summary>
	/// Balance last read by SetNumber; SuggestionFunction uses a local of the same name instead.
	/// </summary>
	int Coin;
	//0.10 Number
	public Texture2D texNumber_0;
	/// <summary>
	/// Number_Width and Number_Height size every digit button in the script, halved.
	/// </summary>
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
	/// Coin icon placed before each price and in the top tip; the multiplication-sign icon sits
	/// between it and the price digits.
	/// </summary>
	public Texture2D tex_Coins;
	public Texture2D tex_Multiplication;
	
	/// <summary>
	/// Each Gui_AlphaButton holds a normal and clicked texture, a position, a size, an alpha
	/// threshold and an enable flag. This script only sets those fields and polls BtnClick.
	/// </summary>
	Gui_AlphaButton m_btnRotLeft;
	Gui_AlphaButton m_btnRotRight;
	Gui_AlphaButton m_btnHelp;
	Gui_AlphaButton m_btnTutorial;
	Gui_AlphaButton m_btnClose;
	
	/// <summary>
	/// Item shop opener and the three buy buttons; a buy button is enabled only when the shop opens
	/// and that item's bought flag is still 0.
	/// </summary>
	Gui_AlphaButton m_btnItemShop_Button;
	Gui_AlphaButton m_btnItem_shop_BuyButton_01;
	Gui_AlphaButton m_btnItem_shop_BuyButton_02;
	Gui_AlphaButton m_btnItem_shop_BuyButton_03;
	
	/// <summary>
	/// Shop panel and the three item pictures.
	/// </summary>
	Gui_AlphaButton m_btn_Shop;
	Gui_AlphaButton m_btnItem_001;
	Gui_AlphaButton m_btnItem_002;
	Gui_AlphaButton m_btnItem_003;
	
	//0.10 Coin Number
	Gui_AlphaButton m_btn_Ge;
	/// <summary>
	/// Balance digits. Start places them 14.4 apart from right to left (367.2, 352.8, 338.4, 324.0,
	/// 309.6). SetNumber gives Ge the last digit and each next button the next digit to the left,
	/// up to Wan for the fifth.
	/// </summary>
	Gui_AlphaButton m_btn_Shi;
	Gui_AlphaButton m_btn_Bai;
	Gui_AlphaButton m_btn_Qian;
	Gui_AlphaButton m_btn_Wan;
	
	
	
	/// <summary>
	/// Price digits per item, filled by SetItemNumber in the same right-to-left order as the
	/// balance digits.
	/// </summary>
	Gui_AlphaButton m_Item_01_Ge;
	Gui_AlphaButton m_Item_01_Shi;
	Gui_AlphaButton m_Item_01_Bai;
	Gui_AlphaButton m_Item_01_Qian;
	
	Gui_AlphaButton m_Item_02_Ge;
	Gui_AlphaButton m_Item_02_Shi;
	Gui_AlphaButton m_Item_02_Bai;
	Gui_AlphaButton m_Item_02_Qian;
	
	Gui_AlphaButton m_Item_03_Ge;
	Gui_AlphaButton m_Item_03_Shi;
	Gui_AlphaButton m_Item_03_Bai;
	Gui_AlphaButton m_Item_03_Qian;
	
	//0.10 Coins And Multiplication
	Gui_AlphaButton m_Coins_01;
	/// <summary>
	/// Coin and multiplication-sign icons of the three price rows; SetItemNumber moves them left
	/// when a price reaches four digits.
	/// </summary>
	Gui_AlphaButton m_Coins_02;
	Gui_AlphaButton m_Coins_03;
	
	Gui_AlphaButton m_Multiplication_01;
	Gui_AlphaButton m_Multiplication_02;
	Gui_AlphaButton m_Multiplication_03;
	
	
	
	//0.10 Coins Shop
	Gui_AlphaButton m_CoinsShop;
	
	//0.10 Tips
	Gui_AlphaButton m_TipsCoins;
	
	//0.10 Discount
	Gui_AlphaButton m_Discount;
	
    /// <summary>
    /// Window and NPC of the suggestion dialog; their clicks are polled only while ShowWindow is
    /// set.
    /// </summary>
    Gui_AlphaButton m_btnWindow;
    Gui_AlphaButton m_btnNPC;


    /// <summary>
    /// LoadLevelName is the scene the left control loads. LoadLevelNameShort builds the per-level
    /// PlayerPrefs keys, e.g. "03" gives "Item_01_Level_03", and is compared with the level decoded
    /// from DiscountPos.
    /// </summary>
    public string LoadLevelName;
    public string LoadLevelNameShort;

    /// <summary>
    /// Filled in Start from the per-level price keys; in scenes the switch there does not list,
    /// they stay 0.
    /// </summary>
    int Item_01_Price;
	int Item_02_Price;
	int Item_03_Price;
	/// <summary>
	/// Screen size in pixels: set first by CheckVersion during Start and then refreshed each
	/// Update.
	/// </summary>
	int SWidth;
	int SHeight;
	/// <summary>
	/// Set by ShowDiscount when the stored discount belongs to this level; nothing in the script
	/// clears it again.
	/// </summary>
	bool bShowDiscountPic = false;
	/// <summary>
	/// Seconds since Start, advanced in Update; it limits the discount badge blink to its first 3
	/// seconds.
	/// </summary>
	float StartTime = 0;
	/// <summary>
	/// True only when Start has just shown the first-run tutorial; it keeps the rotate and quit
	/// controls hidden at the end of Start.
	/// </summary>
	bool tuition;
	private float Horizontal = 0f;
	private float Vertical = 0f;
	/// <summary>
	/// Set once a scene load begins. From then on, each OnGUI pass keeps the left, right and help
	/// controls and the quit object off.
	/// </summary>
	private bool Loaded = false;
	/// <summary>
	/// Accumulates in Update while WaitForSecondOpenShip is set and ShopOpened is not;
	/// SuggestionFunction sets WaitForSecondOpenShip.
	/// </summary>
	float WaitForSecondOpenShipTime = 0;
	bool ShopOpened = false;
	bool WaitForSecondOpenShip = false;
	
	
	//Suggestion
	float SuggestionTime = 0;
	/// <summary>
	/// SuggestionTime counts up in Update until OnGUI sees it pass 0.2 s, sets Suggestioned and
	/// runs SuggestionFunction once.
	/// </summary>
	bool Suggestioned = false;
	bool Suggestion = false;
	float testPositionY = 0;
	float testPositionX = 0.5f;
	/// <summary>
	/// Message of the suggestion window; the SkinMode branch of SuggestionFunction replaces it with
	/// the new-level text.
	/// </summary>
	string Tips = "You have enough coins to purchase\n new item.";
	/// <summary>
	/// Scene named by the last matching suggestion; compared with the current scene to decide
	/// WaitForSecondOpenShip.
	/// </summary>
	string MoveToScene = "";
	/// <summary>
	/// Half-period of the "Item Shop" label blink: the label is hidden for 0.5 s, drawn for the
	/// next 0.5 s, then the cycle restarts.
	/// </summary>
	float ItemShopBlingRate = 0.5f;
	/// <summary>
	/// Keeps a second scene load from starting; the left control, the Classical buttons and the
	/// short-balance purchase path all check or set it.
	/// </summary>
	bool isLoadNewScene = false;
	/// <summary>
	/// Key fragment of the suggested purchase, e.g. "Item_02_Level_01"; "No, Thanks" prefixes it
	/// with "NeverSuggestBuy", which SuggestionFunction reads.
	/// </summary>
	string ItemName = "";
	/// <summary>
	/// Style for the suggestion window text and buttons; it is a fresh default GUIStyle with no
	/// font assigned here.
	/// </summary>
	GUIStyle Suggestion_stl_large = new GUIStyle();
	
	//CoinBling
	bool CoinBling = false;
	/// <summary>
	/// CoinBling is set by a failed purchase and blinks the balance panel and digits for 3 s. The
	/// rate is the half-period of that blink, 0.2 s off then 0.2 s on.
	/// </summary>
	float CoinBlingRate = 0.2f;
	/// <summary>
	/// CoinBlingTime starts the current blink cycle and moves forward each cycle; CoinBlingStopTime
	/// keeps the time of the failed purchase to end the blink after 3 s.
	/// </summary>
	float CoinBlingTime;	
	float CoinBlingStopTime;
	/// <summary>
	/// Cycle start times for the "Item Shop" label and the discount badge blinks; Start sets both
	/// to the current time.
	/// </summary>
	float ItemShopBlingTime;
	float OffBlingTime;
	
	/// <summary>
	/// Half-period of the discount badge blink during its first 3 seconds.
	/// </summary>
	float OffBlingRate = 0.2f;
	
	/// <summary>
	/// Start sets it false; it is read only in Update's StartTime condition, where false keeps
	/// StartTime advancing.
	/// </summary>
	bool Counter;
	
	/// <summary>
	/// Item names and descriptions per level, refreshed by SetNameDescription on each pass while
	/// the shop is open.
	/// </summary>
	string ItemName01;
	string ItemName02;
	string ItemName03;
	string ItemDescription01;
	string ItemDescription02;
	string ItemDescription03;
	
	/// <summary>
	/// Runs once before the first GUI pass. It builds every button with all but the item shop
	/// opener, the rotate controls, the tip coin and the window and NPC disabled, then applies the
	/// first-run tutorial and loads this scene's prices. The order matters: CheckVersion sets
	/// SWidth/SHeight before the window and NPC are placed.
	/// </summary>
	void Start (){
		
		// Hidden until the player opens the shop from its button.
		GetPointsButtonObj.active = false;
			
		
		// PlayerPrefs.GetInt returns 0 for an unset key, so with no stored discount DiscountPos is
		// 0 and ShowDiscount shows nothing.
		DiscountPos = PlayerPrefs.GetInt("DiscountPos");
		DiscountPrice = PlayerPrefs.GetInt("DiscountNumber");
		StartTime = 0;
		
		// Null when no object of that name exists; CheckAchievement tests for that before sending.
		GameCenter = GameObject.Find("GameCenterPost");
		
		// Must run before the window and NPC positions below, which multiply by SWidth and
		// SHeight; those stay 0 until CheckVersion or Update sets them.
		CheckVersion();
	
		
		Loaded = false;
		
		// Positions are fractions of a 480x320 layout, e.g. StartX 0.5 and StartY 0.25 put the
		// button at (240, 80).
		m_btnRotLeft = new Gui_AlphaButton();
		m_btnRotLeft.m_BtnTexNormal = texRotationLeft;
		m_btnRotLeft.m_BtnTexClicked = texRotationLeftClick;
		m_btnRotLeft.m_BtnPos = new Vector2(StartX * 480,StartY * 320);
		m_btnRotLeft.m_fAlphaThreshold = 0;
		m_btnRotLeft.m_BtnSize = new Vector2(StartWidth,StartHeight);
		m_btnRotLeft.m_bEnable = true;
		
		m_btnRotRight = new Gui_AlphaButton();
		m_btnRotRight.m_BtnTexNormal = texRotationRight;
		m_btnRotRight.m_BtnTexClicked = texRotationRightClick;
		m_btnRotRight.m_BtnPos = new Vector2(BackX * 480,BackY * 320);
		m_btnRotRight.m_fAlphaThreshold = 0;
		m_btnRotRight.m_BtnSize = new Vector2(BackWidth,BackHeight);
		m_btnRotRight.m_bEnable = true;
		
        m_btnHelp = new Gui_AlphaButton();
        m_btnHelp.m_BtnTexNormal = texHelp;
        m_btnHelp.m_BtnTexClicked = texHelp;
        m_btnHelp.m_BtnPos = new Vector2(HelpX * 480, HelpY * 320);
        m_btnHelp.m_fAlphaThreshold = 0;
        m_btnHelp.m_BtnSize = new Vector2(HelpWidth, HelpHeight);
        // Help is off in MainMenu_Classical, and that scene has no tutorial either, since the
        // first-run branch below also excludes it.
        if (Application.loadedLevelName != "MainMenu_Classical") {
            m_btnHelp.m_bEnable = true;
        }
        else {
            m_btnHelp.m_bEnable = false;
        }
		m_btnTutorial = new Gui_AlphaButton();
		m_btnTutorial.m_BtnTexNormal = texTutorial;
		m_btnTutorial.m_BtnTexClicked = texTutorial;
		m_btnTutorial.m_BtnPos = new Vector2(TutorialX * 480, TutorialY * 320);
		m_btnTutorial.m_fAlphaThreshold = 0;
		m_btnTutorial.m_BtnSize = new Vector2(TutorialWidth, TutorialHeight);
		// Hidden until either the first-run check below or the help button enables it.
		m_btnTutorial.m_bEnable = false;
		
		// Shared close control, enabled together with the tutorial or the shop; its click handler
		// in OnGUI closes both.
		m_btnClose = new Gui_AlphaButton();
		m_btnClose.m_BtnTexNormal = NormalTip_Back;
		m_btnClose.m_BtnTexClicked = NormalTip_Back;
		m_btnClose.m_BtnPos = new Vector2(NormalTip_Back_Position_X * 480, NormalTip_Back_Position_Y * 320);
		m_btnClose.m_fAlphaThreshold = 0;
		m_btnClose.m_BtnSize = new Vector2(NormalTip_Back_Width, NormalTip_Back_Height);
		m_btnClose.m_bEnable = false;
		
		m_btnItemShop_Button = new Gui_AlphaButton();
		m_btnItemShop_Button.m_BtnTexNormal = ItemShop_Button;
		m_btnItemShop_Button.m_BtnTexClicked = ItemShop_ButtonClick;
		m_btnItemShop_Button.m_BtnPos = new Vector2(ItemShop_Button_Position_X * 480,ItemShop_Button_Position_Y * 320);
		m_btnItemShop_Button.m_fAlphaThreshold = 0;
		// The private 135x115 size halves to 67.5x57.5.
		m_btnItemShop_Button.m_BtnSize = new Vector2(ItemShop_Button_Width * 0.5f,ItemShop_Button_Height * 0.5f);
		m_btnItemShop_Button.m_bEnable = true;
		
		m_btnItem_shop_BuyButton_01 = new Gui_AlphaButton();
		m_btnItem_shop_BuyButton_01.m_BtnTexNormal = Item_shop_BuyButton;
		m_btnItem_shop_BuyButton_01.m_BtnTexClicked = Item_shop_BuyButton;
		// Buy buttons sit at fixed positions with x 116.544, 215.232 and 315.696, all at y 240,
		// under the three items.
		m_btnItem_shop_BuyButton_01.m_BtnPos = new Vector2(116.544f,240);
		m_btnItem_shop_BuyButton_01.m_fAlphaThreshold = 0;
		m_btnItem_shop_BuyButton_01.m_BtnSize = new Vector2(Item_shop_BuyButton_Width,Item_shop_BuyButton_Height);
		m_btnItem_shop_BuyButton_01.m_bEnable = false;
		
		m_btnItem_shop_BuyButton_02 = new Gui_AlphaButton();
		m_btnItem_shop_BuyButton_02.m_BtnTexNormal = Item_shop_BuyButton;
		m_btnItem_shop_BuyButton_02.m_BtnTexClicked = Item_shop_BuyButton;
		m_btnItem_shop_BuyButton_02.m_BtnPos = new Vector2(215.232f,240);
		m_btnItem_shop_BuyButton_02.m_fAlphaThreshold = 0;
		m_btnItem_shop_BuyButton_02.m_BtnSize = new Vector2(Item_shop_BuyButton_Width,Item_shop_BuyButton_Height);
		m_btnItem_shop_BuyButton_02.m_bEnable = false;
		
		m_btnItem_shop_BuyButton_03 = new Gui_AlphaButton();
		m_btnItem_shop_BuyButton_03.m_BtnTexNormal = Item_shop_BuyButton;
		m_btnItem_shop_BuyButton_03.m_BtnTexClicked = Item_shop_BuyButton;
		m_btnItem_shop_BuyButton_03.m_BtnPos = new Vector2(315.696f,240);
		m_btnItem_shop_BuyButton_03.m_fAlphaThreshold = 0;
		m_btnItem_shop_BuyButton_03.m_BtnSize = new Vector2(Item_shop_BuyButton_Width,Item_shop_BuyButton_Height);
		m_btnItem_shop_BuyButton_03.m_bEnable = false;
		
		m_btn_Shop = new Gui_AlphaButton();
		m_btn_Shop.m_BtnTexNormal = ItemShop;
		m_btn_Shop.m_BtnTexClicked = ItemShop;
		m_btn_Shop.m_BtnPos = new Vector2(ItemShop_Position_X * 480,ItemShop_Position_Y * 320);
		m_btn_Shop.m_fAlphaThreshold = 0;
		// Panel size is halved like the other shop textures.
		m_btn_Shop.m_BtnSize = new Vector2(ItemShop_Width * 0.5f,ItemShop_Height * 0.5f);
		m_btn_Shop.m_bEnable = false;
		
		// Item pictures use their full size and fractional positions; only their enable flags
		// change later.
		m_btnItem_001 = new Gui_AlphaButton();
		m_btnItem_001.m_BtnTexNormal = Item_001;
		m_btnItem_001.m_BtnTexClicked = Item_001;
		m_btnItem_001.m_BtnPos = new Vector2(Item_001_Position_X * 480,Item_001_Position_Y * 320);
		m_btnItem_001.m_fAlphaThreshold = 0;
		m_btnItem_001.m_BtnSize = new Vector2(Item_001_Width,Item_001_Height);
		m_btnItem_001.m_bEnable = false;
		
		m_btnItem_002 = new Gui_AlphaButton();
		m_btnItem_002.m_BtnTexNormal = Item_002;
		m_btnItem_002.m_BtnTexClicked = Item_002;
		m_btnItem_002.m_BtnPos = new Vector2(Item_002_Position_X * 480,Item_002_Position_Y * 320);
		m_btnItem_002.m_fAlphaThreshold = 0;
		m_btnItem_002.m_BtnSize = new Vector2(Item_002_Width,Item_002_Height);
		m_btnItem_002.m_bEnable = false;
		
		m_btnItem_003 = new Gui_AlphaButton();
		m_btnItem_003.m_BtnTexNormal = Item_003;
		m_btnItem_003.m_BtnTexClicked = Item_003;
		m_btnItem_003.m_BtnPos = new Vector2(Item_003_Position_X * 480,Item_003_Position_Y * 320);
		m_btnItem_003.m_fAlphaThreshold = 0;
		m_btnItem_003.m_BtnSize = new Vector2(Item_003_Width,Item_003_Height);
		m_btnItem_003.m_bEnable = false;
		
		m_btn_Ge = new Gui_AlphaButton();
		// Digit buttons get no texture here; SetNumber and SetItemNumber assign one before
		// enabling them.
		m_btn_Ge.m_BtnPos = new Vector2(367.2f,75.264f);
		m_btn_Ge.m_fAlphaThreshold = 0;
		m_btn_Ge.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_btn_Ge.m_bEnable = false;
		
		m_btn_Shi = new Gui_AlphaButton();
		m_btn_Shi.m_BtnPos = new Vector2(352.8f,75.264f);
		m_btn_Shi.m_fAlphaThreshold = 0;
		m_btn_Shi.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_btn_Shi.m_bEnable = false;
		
		m_btn_Bai = new Gui_AlphaButton();
		m_btn_Bai.m_BtnPos = new Vector2(338.4f,75.264f);
		m_btn_Bai.m_fAlphaThreshold = 0;
		m_btn_Bai.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_btn_Bai.m_bEnable = false;
		
		m_btn_Qian = new Gui_AlphaButton();
		m_btn_Qian.m_BtnPos = new Vector2(324.0f,75.264f);
		m_btn_Qian.m_fAlphaThreshold = 0;
		m_btn_Qian.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_btn_Qian.m_bEnable = false;
		
		
		m_btn_Wan = new Gui_AlphaButton();
		m_btn_Wan.m_BtnPos = new Vector2(309.6f,75.264f);
		m_btn_Wan.m_fAlphaThreshold = 0;
		m_btn_Wan.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_btn_Wan.m_bEnable = false;
		
		// Price digits for item 1; item 2's and item 3's rows below repeat this layout about 100
		// units further right.
		m_Item_01_Ge = new Gui_AlphaButton();
		m_Item_01_Ge.m_BtnPos = new Vector2(169.968f,214.848f);
		m_Item_01_Ge.m_fAlphaThreshold = 0;
		m_Item_01_Ge.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_01_Ge.m_bEnable = false;
		
		m_Item_01_Shi = new Gui_AlphaButton();
		m_Item_01_Shi.m_BtnPos = new Vector2(158.448f,214.656f);
		m_Item_01_Shi.m_fAlphaThreshold = 0;
		m_Item_01_Shi.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_01_Shi.m_bEnable = false;
		
		m_Item_01_Bai = new Gui_AlphaButton();
		m_Item_01_Bai.m_BtnPos = new Vector2(148.848f,214.656f);
		m_Item_01_Bai.m_fAlphaThreshold = 0;
		m_Item_01_Bai.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_01_Bai.m_bEnable = false;
		
		m_Item_01_Qian = new Gui_AlphaButton();
		m_Item_01_Qian.m_BtnPos = new Vector2(139.248f,214.656f);
		m_Item_01_Qian.m_fAlphaThreshold = 0;
		m_Item_01_Qian.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_01_Qian.m_bEnable = false;
			
		// Coin icon and multiplication sign for item 1's price row; SetItemNumber moves both 9.6
		// units left when the price reaches 1000.
		m_Coins_01 = new Gui_AlphaButton();
		m_Coins_01.m_BtnTexNormal = tex_Coins;
		m_Coins_01.m_BtnTexClicked = tex_Coins;
		m_Coins_01.m_BtnPos = new Vector2(116.352f,213.216f);
		m_Coins_01.m_fAlphaThreshold = 0;
		m_Coins_01.m_BtnSize = new Vector2(28.0f,27.5f);
		m_Coins_01.m_bEnable = false;
		
		m_Multiplication_01 = new Gui_AlphaButton();
		m_Multiplication_01.m_BtnTexNormal = tex_Multiplication;
		m_Multiplication_01.m_BtnTexClicked = tex_Multiplication;
		m_Multiplication_01.m_BtnPos = new Vector2(138.528f,216.448f);
		m_Multiplication_01.m_fAlphaThreshold = 0;
		m_Multiplication_01.m_BtnSize = new Vector2(17.5f,18f);
		m_Multiplication_01.m_bEnable = false;
		
		m_Item_02_Ge = new Gui_AlphaButton();
		m_Item_02_Ge.m_BtnPos = new Vector2(269.808f,214.848f);
		m_Item_02_Ge.m_fAlphaThreshold = 0;
		m_Item_02_Ge.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_02_Ge.m_bEnable = false;
		
		m_Item_02_Shi = new Gui_AlphaButton();
		m_Item_02_Shi.m_BtnPos = new Vector2(260.064f,214.656f);
		m_Item_02_Shi.m_fAlphaThreshold = 0;
		m_Item_02_Shi.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_02_Shi.m_bEnable = false;
		
		m_Item_02_Bai = new Gui_AlphaButton();
		m_Item_02_Bai.m_BtnPos = new Vector2(249.936f,214.656f);
		m_Item_02_Bai.m_fAlphaThreshold = 0;
		m_Item_02_Bai.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_02_Bai.m_bEnable = false;
		
		m_Item_02_Qian = new Gui_AlphaButton();
		m_Item_02_Qian.m_BtnPos = new Vector2(240.336f,214.656f);
		m_Item_02_Qian.m_fAlphaThreshold = 0;
		m_Item_02_Qian.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_02_Qian.m_bEnable = false;

		m_Coins_02 = new Gui_AlphaButton();
		m_Coins_02.m_BtnTexNormal = tex_Coins;
		m_Coins_02.m_BtnTexClicked = tex_Coins;
		m_Coins_02.m_BtnPos = new Vector2(215.088f,213.216f);
		m_Coins_02.m_fAlphaThreshold = 0;
		m_Coins_02.m_BtnSize = new Vector2(28.0f,27.5f);
		m_Coins_02.m_bEnable = false;
		
		m_Multiplication_02 = new Gui_AlphaButton();
		m_Multiplication_02.m_BtnTexNormal = tex_Multiplication;
		m_Multiplication_02.m_BtnTexClicked = tex_Multiplication;
		m_Multiplication_02.m_BtnPos = new Vector2(237.264f,216.448f);
		m_Multiplication_02.m_fAlphaThreshold = 0;
		m_Multiplication_02.m_BtnSize = new Vector2(17.5f,18f);
		m_Multiplication_02.m_bEnable = false;
		
		m_Item_03_Ge = new Gui_AlphaButton();
		m_Item_03_Ge.m_BtnPos = new Vector2(368.304f,214.848f);
		m_Item_03_Ge.m_fAlphaThreshold = 0;
		m_Item_03_Ge.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_03_Ge.m_bEnable = false;
		
		m_Item_03_Shi = new Gui_AlphaButton();
		m_Item_03_Shi.m_BtnPos = new Vector2(358.08f,214.656f);
		m_Item_03_Shi.m_fAlphaThreshold = 0;
		m_Item_03_Shi.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_03_Shi.m_bEnable = false;
		
		m_Item_03_Bai = new Gui_AlphaButton();
		m_Item_03_Bai.m_BtnPos = new Vector2(347.856f,214.656f);
		m_Item_03_Bai.m_fAlphaThreshold = 0;
		m_Item_03_Bai.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_03_Bai.m_bEnable = false;
		
		m_Item_03_Qian = new Gui_AlphaButton();
		m_Item_03_Qian.m_BtnPos = new Vector2(338.256f,214.656f);
		m_Item_03_Qian.m_fAlphaThreshold = 0;
		m_Item_03_Qian.m_BtnSize = new Vector2(Number_Width * 0.5f,Number_Height * 0.5f);
		m_Item_03_Qian.m_bEnable = false;
		
		m_Coins_03 = new Gui_AlphaButton();
		m_Coins_03.m_BtnTexNormal = tex_Coins;
		m_Coins_03.m_BtnTexClicked = tex_Coins;
		m_Coins_03.m_BtnPos = new Vector2(311.616f,213.216f);
		m_Coins_03.m_fAlphaThreshold = 0;
		m_Coins_03.m_BtnSize = new Vector2(28.0f,27.5f);
		m_Coins_03.m_bEnable = false;
		
		m_Multiplication_03 = new Gui_AlphaButton();
		m_Multiplication_03.m_BtnTexNormal = tex_Multiplication;
		m_Multiplication_03.m_BtnTexClicked = tex_Multiplication;
		m_Multiplication_03.m_BtnPos = new Vector2(335.952f,216.448f);
		m_Multiplication_03.m_fAlphaThreshold = 0;
		m_Multiplication_03.m_BtnSize = new Vector2(17.5f,18f);
		m_Multiplication_03.m_bEnable = false;
		
		m_CoinsShop = new Gui_AlphaButton();
		m_CoinsShop.m_BtnTexNormal = tex_CoinsShop;
		m_CoinsShop.m_BtnTexClicked = tex_CoinsShopClick;
		// Balance panel behind the five balance digits at y 75.264; it starts hidden and is
		// enabled with the shop.
		m_CoinsShop.m_BtnPos = new Vector2(122.784f,69.92f);
		m_CoinsShop.m_fAlphaThreshold = 0;
		m_CoinsShop.m_BtnSize = new Vector2(CoinsShop_Width * 0.5f,CoinsShop_Height * 0.5f);
		m_CoinsShop.m_bEnable = false;
		
		// These four values are written here only and are not read elsewhere in the script.
		texVirtualShopButtonWidth = 400;
		texVirtualShopButtonHeight = 120;
		texVirtualShopButtonX = 0.2318f;
		texVirtualShopButtonY = 0.1875f;
		
		//Tips Coins
		m_TipsCoins = new Gui_AlphaButton();
		// Coin icon beside the top tip; OnGUI keeps it enabled outside MainMenu_Classical and
		// MainMenu_06 unless the tutorial is showing.
		m_TipsCoins.m_BtnTexNormal = tex_Coins;
		m_TipsCoins.m_BtnTexClicked = tex_Coins;
		m_TipsCoins.m_BtnPos = new Vector2(283.2f,3.2f);
		m_TipsCoins.m_fAlphaThreshold = 0;
		m_TipsCoins.m_BtnSize = new Vector2(28.0f,27.5f);
		m_TipsCoins.m_bEnable = true;
		
		m_Discount = new Gui_AlphaButton();
		m_Discount.m_fAlphaThreshold = 0;
		// The badge gets its texture and position from ShowDiscount or the close handler; only its
		// size is fixed here.
		m_Discount.m_BtnSize = new Vector2(DiscountWidth * 0.5f,DiscountHeight * 0.5f);
		
		//NPC + Window
		m_btnWindow = new Gui_AlphaButton();
		m_btnWindow.m_BtnTexNormal = texWindow;
		m_btnWindow.m_BtnTexClicked = texWindow;
		// Uses the live screen size: on 960x640, Window_Position_X 0.05 gives x 48 and
		// Window_Position_Y 0.1 gives y 64.
		m_btnWindow.m_BtnPos = new Vector2(Window_Position_X * SWidth,Window_Position_Y * SHeight);
		m_btnWindow.m_fAlphaThreshold = 0;
		// On "iphone3" the window is enlarged by 1.2, e.g. 380x180 becomes 456x216.
		if(Globle.iphoneVersion == "iphone3"){
		m_btnWindow.m_BtnSize = new Vector2(WindowWidth * 1.2f, WindowHeight * 1.2f);
		}else{
		m_btnWindow.m_BtnSize = new Vector2(WindowWidth,WindowHeight);
		}
		m_btnWindow.m_bEnable = true;
		
		
		m_btnNPC = new Gui_AlphaButton();
		m_btnNPC.m_BtnTexNormal = texNPC;
		m_btnNPC.m_BtnTexClicked = texNPC;
		// On "iphone3" the NPC is shifted by 0.06 and 0.11 of the screen: on 480x320 that gives
		// (0.145*480, 0.28*320) = (69.6, 89.6) instead of (40.8, 54.4).
		if(Globle.iphoneVersion == "iphone3"){
		m_btnNPC.m_BtnPos = new Vector2((NPC_Position_X + 0.06f) * SWidth,(NPC_Position_Y + 0.11f) * SHeight);
		}else{
		m_btnNPC.m_BtnPos = new Vector2(NPC_Position_X * SWidth,NPC_Position_Y * SHeight);
		}
		m_btnNPC.m_fAlphaThreshold = 0;
		m_btnNPC.m_BtnSize = new Vector2(NPC_Width,NPC_Height);
		m_btnNPC.m_bEnable = true;
		
		// m_btn_Shop is still disabled at this point, so SetNumber returns at once; the balance
		// digits are filled only when the shop opens.
		SetNumber();
		
		// Volume is set once per scene, so clips played later without a SoundOn check are still
		// silent when sound is off.
		if(Globle_Menu.SoundOn == true)
			audio.volume = 1;
		else
			audio.volume = 0;
			
		CoinBling = false;
		CoinBlingRate = 0.2f;
		
		// Both blink cycles start counting from scene start.
		ItemShopBlingTime = Time.time;
		OffBlingTime = Time.time;
		WaitForSecondOpenShipTime = 0;
		
		
		
		// First visit to a level menu: "Tuition" is 0, or unset, which reads as 0. The tutorial
		// and close button come up, the rotate controls, quit and Wonderful objects are hidden,
		// and the flag is set to 1 so this happens only once. The saved balance is also set to 0.
		if((PlayerPrefs.GetInt("Tuition") == 0) && (Application.loadedLevelName != "MainMenu_Classical"))
		{
			
			tuition = true;
			PlayerPrefs.SetInt("Tuition",1);
			m_btnTutorial.m_bEnable = true;
			m_btnClose.m_bEnable = true;
			QuitButtonObj.active = false;
			m_btnRotRight.m_bEnable = false;
			m_btnRotLeft.m_bEnable = false;
			WonderfulButtonObj.active = false;
			PlayerPrefs.SetInt("Wonderful",0);
			
		}
		// Keeps StartTime advancing in Update, which the discount blink relies on.
		Counter = false;
		
		// Each level menu reads its own three price keys, e.g. "g_Level_02_Item_03_Price" in
		// MainMenu_02. Unset keys read as 0, which makes that item affordable at any balance.
		switch(Application.loadedLevelName){
		
			case "MainMenu_01":
				Item_01_Price = PlayerPrefs.GetInt("g_Level_01_Item_01_Price");
				Item_02_Price = PlayerPrefs.GetInt("g_Level_01_Item_02_Price");
				Item_03_Price = PlayerPrefs.GetInt("g_Level_01_Item_03_Price");
				break;
				
			case "MainMenu_02":
				Item_01_Price = PlayerPrefs.GetInt("g_Level_02_Item_01_Price");
				Item_02_Price = PlayerPrefs.GetInt("g_Level_02_Item_02_Price");
				Item_03_Price = PlayerPrefs.GetInt("g_Level_02_Item_03_Price");
				break;
				
			case "MainMenu_03":
				Item_01_Price = PlayerPrefs.GetInt("g_Level_03_Item_01_Price");
				Item_02_Price = PlayerPrefs.GetInt("g_Level_03_Item_02_Price");
				Item_03_Price = PlayerPrefs.GetInt("g_Level_03_Item_03_Price");
				break;
				
			case "MainMenu_04":
				Item_01_Price = PlayerPrefs.GetInt("g_Level_04_Item_01_Price");
				Item_02_Price = PlayerPrefs.GetInt("g_Level_04_Item_02_Price");
				Item_03_Price = PlayerPrefs.GetInt("g_Level_04_Item_03_Price");
				// Logs the loaded price twice: once from the field and once straight from
				// PlayerPrefs.
				print(Item_01_Price);
				print(PlayerPrefs.GetInt("g_Level_04_Item_01_Price"));
				break;
				
			case "MainMenu_05":
				Item_01_Price = PlayerPrefs.GetInt("g_Level_05_Item_01_Price");
				Item_02_Price = PlayerPrefs.GetInt("g_Level_05_Item_02_Price");
				Item_03_Price = PlayerPrefs.GetInt("g_Level_05_Item_03_Price");
				break;
			
			
		}
		
		// These rotate and quit controls stay hidden while the first-run tutorial shows; closing
		// it enables them.
		if(!tuition){
			m_btnRotLeft.m_bEnable = true;
			m_btnRotRight.m_bEnable = true;
			QuitButtonObj.active = true;
		}
	}
	
	/// <summary>
	/// Per-frame bookkeeping only; all drawing, clicks and purchases happen in OnGUI.
	/// </summary>
	void Update(){
		
		
		// Kept current every frame so positions computed from SWidth/SHeight in OnGUI follow
		// resolution changes.
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		// Time.deltaTime is scaled, so once a load sets Time.timeScale to 0, this timer and the
		// other two here stop advancing.
		if(bShowDiscountPic ||(Counter == false))
			StartTime += Time.deltaTime;
		
		// Advances only between SuggestionFunction setting WaitForSecondOpenShip and ShopOpened
		// becoming true.
		if(WaitForSecondOpenShip  && !ShopOpened){
		WaitForSecondOpenShipTime += Time.deltaTime;
		}
		
		// Stops once OnGUI has run the suggestion check and set Suggestioned.
		if(!Suggestioned)
			SuggestionTime += Time.deltaTime;
		
		// Debug key, in the editor only: pressing C sets the saved balance to 0.
		if(Application.isEditor && Input.GetKeyDown("c")){
			PlayerPrefs.SetInt("Wonderful",0);
		}
	}
	
	bool bClick = false;
	bool ShowWindow;
	
	/// <summary>
	/// Runs on every GUI event, often several times a frame. Each pass picks fonts, draws labels,
	/// polls each button, applies its effect through enable flags and PlayerPrefs, and runs the
	/// blink timers. Handlers run in a fixed order, and later ones test flags that earlier ones
	/// have just changed in the same pass.
	/// </summary>
	void OnGUI(){
		
		// While an advert is showing, nothing is drawn or polled here, so no click can reach the
		// menu underneath.
		if (PGAdvertise.sharedInstance.IsShowing())
		{
			return;
		}
	
	
		// Reset each pass; set only when the item shop opens, so that the close check later in the
		// same pass ignores the close button that was just enabled.
		bClick = false;
		
		//0.13 Suggestion Time
		if((SuggestionTime > 0.2f) && !Suggestioned){
			// One-shot: the flag is set before the call, so the suggestion check runs exactly once
			// per scene, about 0.2 s after load.
			Suggestioned = true;
			SuggestionFunction();
		}
		
		
		//0.10
		if(Application.isEditor && Input.GetKeyDown(KeyCode.R)){
			// Editor-only key that clears the three bought flags of level "03".
			PlayerPrefs.SetInt("Item_01_Level_03",0);
			PlayerPrefs.SetInt("Item_02_Level_03",0);
			PlayerPrefs.SetInt("Item_03_Level_03",0);
		}
		
		//0.13
		if(Input.GetKeyDown(KeyCode.T)){
			// Key T writes 9000 to the saved balance.
			PlayerPrefs.SetInt("Wonderful", 9000);
		}
		
		//0.14
		GUIStyle stl_large = new GUIStyle();
		// Fresh styles each pass; only stl_small and stl_normal are used below, stl_large only as
		// the Classical buttons' style.
		GUIStyle stl_normal = new GUIStyle();
		GUIStyle stl_small = new GUIStyle();
		
		GUIStyle stl_large_ip4 = new GUIStyle();
		GUIStyle stl_normal_ip4 = new GUIStyle();
		GUIStyle stl_small_ip4 = new GUIStyle();
		
		
		// The _ip4 fonts are the default; only "iphone3" switches to the plain set, and the
		// "iphone4" and "ipad" branches reassign the same _ip4 fonts.
		stl_large.font = myFont_large_ip4;
		stl_normal.font = myFont_normal_ip4;
		stl_small.font = myFont_small_ip4;
		
		if(Globle.iphoneVersion == "iphone3"){
			stl_large.font = myFont_large;
			stl_normal.font = myFont_normal;
			stl_small.font = myFont_small;
		}
		
		if(Globle.iphoneVersion == "iphone4"){
			stl_large.font = myFont_large_ip4;
			stl_normal.font = myFont_normal_ip4;
			stl_small.font = myFont_small_ip4;
		}
		if(Globle.iphoneVersion == "ipad"){
			stl_large.font = myFont_large_ip4;
			stl_normal.font = myFont_normal_ip4;
			stl_small.font = myFont_small_ip4;
		}
		
		// The blinking "Item Shop" label appears only in scenes that have the item shop, and is
		// drawn in black on MainMenu_03, white elsewhere.
		if(Application.loadedLevelName != "MainMenu_Classical" && Application.loadedLevelName != "MainMenu_06"){
			if(Application.loadedLevelName != "MainMenu_03")
				stl_small.normal.textColor = Color.white;
			else
				stl_small.normal.textColor = Color.black;
				
			// With ItemShopBlingTime T, the label is drawn from T+0.5 s to T+1.0 s and only while
			// the shop opener is enabled, so it vanishes while the shop is open.
			if((Time.time > (ItemShopBlingTime + ItemShopBlingRate)) && m_btnItemShop_Button.m_bEnable)
				GUI.Label(new Rect(0.04f * SWidth,0.2f * SHeight,0.5f * SWidth, 0.5f * SHeight), "Item Shop", stl_small);
			// Past T+1.0 s the cycle restarts: 0.5 s hidden, then 0.5 s shown.
			if((Time.time > (ItemShopBlingTime + ItemShopBlingRate * 2.0f))){
				ItemShopBlingTime = Time.time;
			}
		}
		
		
		// Re-applied every pass after a load starts, so no later handler can turn these controls
		// back on.
		if(Loaded){
			m_btnRotLeft.m_bEnable = false;
			m_btnRotRight.m_bEnable = false;
			QuitButtonObj.active = false;
            m_btnHelp.m_bEnable = false;
		}
		
		// Clicking the left control always hides the sound and story objects; outside
		// MainMenu_Classical it also starts loading LoadLevelName, guarded by isLoadNewScene so it
		// happens only once.
		if(!ShowWindow && m_btnRotLeft.BtnClick() && !isLoadNewScene && !ShowWindow){
			SoundOnButtonObj.active = false;
			SoundOffButtonObj.active = false;
			StoryButtonObj.active = false;
			Debug.Log("MainMenu_Classical");
			
			if(Application.loadedLevelName != "MainMenu_Classical"){
				// With timeScale at 0, Time.time and Time.deltaTime stop advancing, so every blink
				// timer in the script freezes while the next scene loads.
				Time.timeScale = 0.0f;		
				Destroy(TempObject);
				Loaded = true;
				if(Globle_Menu.SoundOn == true)
				{
					audio.clip = Audio_Button;
					audio.Play();
				}
				isLoadNewScene = true;
				// Asynchronous: this scene keeps running its GUI until the new one replaces it,
				// which is why Loaded and isLoadNewScene are set first.
				Application.LoadLevelAsync(LoadLevelName);
			}
		}
		
		// Help works only while the shop is closed and no suggestion window is up. It shows the
		// tutorial and close button and hides the same controls the first-run tutorial hides,
		// without touching the saved balance.
		if(m_btnHelp.BtnClick() && !m_btn_Shop.m_bEnable && !ShowWindow){
			if(Globle_Menu.SoundOn == true)
			{
				audio.clip = Audio_Button;
				audio.Play();
			}
			m_btnTutorial.m_bEnable = true;
			m_btnClose.m_bEnable = true;
			QuitButtonObj.active = false;
			m_btnRotRight.m_bEnable = false;
			m_btnRotLeft.m_bEnable = false;
			WonderfulButtonObj.active = false;
		}
		
		// Tutorial clicks are polled but have no effect; only the close button dismisses it.
		if(m_btnTutorial.BtnClick()){
			
			
		}
		
		// Opens the item shop. It requires a scene with a shop, the shop closed, the tutorial
		// closed and no suggestion window showing.
		if(Application.loadedLevelName != "MainMenu_Classical" && Application.loadedLevelName != "MainMenu_06" && m_btnItemShop_Button.BtnClick() && !m_btn_Shop.m_bEnable && !m_btnTutorial.m_bEnable && !ShowWindow){
			
			// Tells the close handler further down this pass to ignore m_btnClose, which is
			// enabled a few lines below.
			bClick = true;
			// The opener is disabled while the shop is open, which also hides the blinking "Item
			// Shop" label; the close handler re-enables it.
			m_btnItemShop_Button.m_bEnable = false;
			audio.clip = Audio_Button;
			audio.Play();
			
			GetPointsButtonObj.active = true;
			
			// Runs before the panel appears, so a discount for this level picks its badge texture
			// and item position now.
			ShowDiscount();
			
			// The shop panel flag must be on before SetNumber below, which returns early while it
			// is off.
			m_btn_Shop.m_bEnable = true;
			m_btnClose.m_bEnable = true;
			m_btnItem_001.m_bEnable = true;
			m_btnItem_002.m_bEnable = true;
			m_btnItem_003.m_bEnable = true;
			// A bought flag of 1 in "Item_0N_Level_" + LoadLevelNameShort keeps that item's buy
			// button off, so a bought item cannot be bought twice.
			if(PlayerPrefs.GetInt("Item_01_Level_" +  LoadLevelNameShort) == 0){
				m_btnItem_shop_BuyButton_01.m_bEnable = true;
			}
			if(PlayerPrefs.GetInt("Item_02_Level_" + LoadLevelNameShort) == 0){
				m_btnItem_shop_BuyButton_02.m_bEnable = true;
			}
			if(PlayerPrefs.GetInt("Item_03_Level_" + LoadLevelNameShort) == 0){
				m_btnItem_shop_BuyButton_03.m_bEnable = true;
			}
			// Rotate controls and quit are hidden while the shop covers the menu; the close
			// handler restores them.
			m_btnRotRight.m_bEnable = false;
			m_btnRotLeft.m_bEnable = false;
			
			QuitButtonObj.active = false;
			
			// Balance panel, filled with digits by the SetNumber call below.
			m_CoinsShop.m_bEnable = true;
			
			// Price rows first, then the balance; both depend on values loaded in Start and on the
			// bought flags.
			SetItemNumber();
			SetNumber();
		
		}
		
		if(m_btn_Shop.BtnClick()){
		}
		
		
		// Buy button for item 1. Enough coins complete the purchase; too few start the Shop scene
		// load and a 3 s blink of the balance.
		if(m_btnItem_shop_BuyButton_01.BtnClick() && !ShowWindow){
			
			//0.10
			if(PlayerPrefs.GetInt("Wonderful") >= Item_01_Price){
				
				// Success path, e.g. balance 500 and price 300: the bought flag is set, the
				// balance becomes 200, the achievement is checked and the digits are redrawn.
				audio.clip = Audio_Cash;
				audio.Play();
			
				// The bought flag is written before the achievement check below, which reads all
				// fifteen flags.
				PlayerPrefs.SetInt("Item_01_Level_" + LoadLevelNameShort,1);
				
				// The buy button goes away at once, so a second click on the same pass or later
				// cannot charge again.
				m_btnItem_shop_BuyButton_01.m_bEnable = false;
						
				//0.13
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") - Item_01_Price);
				
				// After the flag is written, so buying the last of the fifteen items triggers the
				// achievement message.
				CheckAchievement();
				
				// Redraws the balance digits from the reduced PlayerPrefs value.
				SetNumber();
				
				// Hides item 1's price row, matching what SetItemNumber does for items already
				// bought when the shop opens.
				m_Item_01_Ge.m_bEnable = false;
				m_Item_01_Shi.m_bEnable = false;
				m_Item_01_Bai.m_bEnable = false;
				m_Item_01_Qian.m_bEnable = false;
				
				m_Coins_01.m_bEnable = false;
				m_Multiplication_01.m_bEnable = false;
			}else{
				// When the balance is short, the Shop scene load is started at once, and only once.
				// The sound and blink that follow only run for as long as this scene stays alive.
				if(!isLoadNewScene) Application.LoadLevelAsync("Shop");
				// Set even if a load had already started, so no further scene load starts from
				// this scene.
				isLoadNewScene = true;
				// Always true on this path, since the outer test failed; the blink and sound below
				// run on every short click.
				if(PlayerPrefs.GetInt("Wonderful") < Item_01_Price){
		
					// Plays the Close clip and starts a blink whose cycle and 3 s limit both count
					// from now.
					audio.clip = Audio_Close;
					audio.Play();
					CoinBling = true;
					CoinBlingTime = Time.time;
					CoinBlingStopTime = Time.time;
					
					
					NotEnoughMoney();
				}
			}
		}
		
		// Same flow as item 1, using item 2's price, bought key and price row.
		if(m_btnItem_shop_BuyButton_02.BtnClick() && !ShowWindow){
			
			//0.10
			if(PlayerPrefs.GetInt("Wonderful") >= Item_02_Price){
				
				// Success: Cash clip, bought flag, reduced balance, achievement check, balance
				// redraw, then item 2's price row hidden.
				audio.clip = Audio_Cash;
				audio.Play();
				
				PlayerPrefs.SetInt("Item_02_Level_" + LoadLevelNameShort,1);
				
				m_btnItem_shop_BuyButton_02.m_bEnable = false;
				
				//0.13
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") - Item_02_Price);
				
				CheckAchievement();
				SetNumber();
				
				m_Item_02_Ge.m_bEnable = false;
				m_Item_02_Shi.m_bEnable = false;
				m_Item_02_Bai.m_bEnable = false;
				m_Item_02_Qian.m_bEnable = false;
				
				m_Coins_02.m_bEnable = false;
				m_Multiplication_02.m_bEnable = false;
			}else{
				// Short balance: the Shop load starts once, then the Close clip and the 3 s blink
				// run as for item 1.
				if(!isLoadNewScene) Application.LoadLevelAsync("Shop");
				isLoadNewScene = true;
				if(PlayerPrefs.GetInt("Wonderful") < Item_02_Price){
		
					audio.clip = Audio_Close;
					audio.Play();
					CoinBling = true;
					CoinBlingTime = Time.time;
					CoinBlingStopTime = Time.time;
					NotEnoughMoney();
				}
			}
		}
		
		// Same flow as item 1, using item 3's price, bought key and price row.
		if(m_btnItem_shop_BuyButton_03.BtnClick() && !ShowWindow){
			
			//0.10
			if(PlayerPrefs.GetInt("Wonderful") >= Item_03_Price){
				
				// Success: Cash clip, bought flag, reduced balance, achievement check, balance
				// redraw, then item 3's price row hidden.
				audio.clip = Audio_Cash;
				audio.Play();
				PlayerPrefs.SetInt("Item_03_Level_" + LoadLevelNameShort,1);
				
				m_btnItem_shop_BuyButton_03.m_bEnable = false;
				
				//0.13
				PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") - Item_03_Price);
				
				CheckAchievement();
				
				SetNumber();
				
				m_Item_03_Ge.m_bEnable = false;
				m_Item_03_Shi.m_bEnable = false;
				m_Item_03_Bai.m_bEnable = false;
				m_Item_03_Qian.m_bEnable = false;
				
				m_Coins_03.m_bEnable = false;
				m_Multiplication_03.m_bEnable = false;
			}else{
				// Short balance: the Shop load starts once, then the Close clip and the 3 s blink
				// run as for item 1.
				if(!isLoadNewScene) Application.LoadLevelAsync("Shop");
				isLoadNewScene = true;
				if(PlayerPrefs.GetInt("Wonderful") < Item_03_Price){
		
					audio.clip = Audio_Close;
					audio.Play();
					CoinBling = true;
					CoinBlingTime = Time.time;
					CoinBlingStopTime = Time.time;
					NotEnoughMoney();
				}
			}
		}
		
		
		
		//0.13
		if(m_btn_Ge.BtnClick()){
		}
		if(m_btn_Shi.BtnClick()){
		}
		if(m_btn_Bai.BtnClick()){
		}
		if(m_btn_Qian.BtnClick()){
		}
		if(m_btn_Wan.BtnClick()){
		}
		
		if(m_Item_01_Ge.BtnClick()){
		}
		if(m_Item_01_Shi.BtnClick()){
		}
		if(m_Item_01_Bai.BtnClick()){
		}
		if(m_Item_01_Qian.BtnClick()){
		}
		if(m_Coins_01.BtnClick()){
		}
		if(m_Multiplication_01.BtnClick()){
		}
		
		if(m_Item_02_Ge.BtnClick()){
		}
		if(m_Item_02_Shi.BtnClick()){
		}
		if(m_Item_02_Bai.BtnClick()){
		}
		if(m_Item_02_Qian.BtnClick()){
		}
		if(m_Coins_02.BtnClick()){
		}
		if(m_Multiplication_02.BtnClick()){
		}
		
		if(m_Item_03_Ge.BtnClick()){
		}
		if(m_Item_03_Shi.BtnClick()){
		}
		if(m_Item_03_Bai.BtnClick()){
		}
		if(m_Item_03_Qian.BtnClick()){
		}
		if(m_Coins_03.BtnClick()){
		}
		if(m_Multiplication_03.BtnClick()){
		}
		
		// Runs every pass but does nothing while the shop is closed; its strings are only
		// assigned, not drawn here.
		SetNameDescription();
		
		//--------------CoinsShopBuy CoinBling
		if(!m_btn_Shop.m_bEnable){
			// Closing the shop ends any running blink; the close handler has already disabled the
			// balance digits and panel.
			CoinBling = false;			
		}
		
		
			
		// Blink cycle, e.g. with CoinBlingTime T: from T to T+0.2 s the panel and digits are off,
		// from T+0.2 to T+0.4 they are on, and past T+0.4 the cycle restarts at the current time.
		if(CoinBling){
			// The inner test restarts the cycle but still falls through to the "on" branch for
			// that pass.
			if(Time.time > (CoinBlingTime + CoinBlingRate)){
				if(Time.time > (CoinBlingTime + CoinBlingRate * 2)){
					CoinBlingTime = Time.time;
				}
					m_btn_Ge.m_bEnable = true;
					m_CoinsShop.m_bEnable = true;
					// Digit thresholds match SetNumber, so after a blink the same digits are on as
					// before, e.g. a balance of 250 turns on Ge, Shi and Bai but not Qian or Wan.
					if(PlayerPrefs.GetInt("Wonderful") >= 10)
						m_btn_Shi.m_bEnable = true;
					if(PlayerPrefs.GetInt("Wonderful") >= 100)
						m_btn_Bai.m_bEnable = true;
					if(PlayerPrefs.GetInt("Wonderful") >= 1000)
						m_btn_Qian.m_bEnable = true;
					if(PlayerPrefs.GetInt("Wonderful") >= 10000)
						m_btn_Wan.m_bEnable = true;
					
			}else{
					
					m_btn_Ge.m_bEnable = false;
					m_btn_Shi.m_bEnable = false;
					m_btn_Bai.m_bEnable = false;
					m_btn_Qian.m_bEnable = false;
					m_btn_Wan.m_bEnable = false;
				
					m_CoinsShop.m_bEnable = false;
			}
			
			// Three seconds after the failed purchase the blink stops and the panel and digits are
			// left on.
			if(Time.time > (CoinBlingStopTime + 3.0f)){
				CoinBling = false;
				
				m_btn_Ge.m_bEnable = true;
				m_CoinsShop.m_bEnable = true;
				if(PlayerPrefs.GetInt("Wonderful") >= 10)
					m_btn_Shi.m_bEnable = true;
				if(PlayerPrefs.GetInt("Wonderful") >= 100)
					m_btn_Bai.m_bEnable = true;
				if(PlayerPrefs.GetInt("Wonderful") >= 1000)
					m_btn_Qian.m_bEnable = true;
				if(PlayerPrefs.GetInt("Wonderful") >= 10000)
					m_btn_Wan.m_bEnable = true;
					
			}
			
			
			NotEnoughMoney();
		}
		
		

		
		// While the shop is open, "GOT" labels in black mark bought items, one per item column at
		// x 0.2796, 0.4921 and 0.7042 of the screen width.
		if(m_btn_Shop.m_bEnable){
			stl_normal.normal.textColor = Color.black;

			// The same bought key that keeps the buy button off when the shop opens.
			if(PlayerPrefs.GetInt("Item_01_Level_" +  LoadLevelNameShort) == 1){
				GUI.Label(new Rect(0.2796f * SWidth,0.6863f * SHeight,0.5f * SWidth, 0.5f * SHeight), "GOT", stl_normal);
			}
			
			if(PlayerPrefs.GetInt("Item_02_Level_" +  LoadLevelNameShort) == 1){
				GUI.Label(new Rect(0.4921f * SWidth,0.6863f * SHeight,0.5f * SWidth, 0.5f * SHeight), "GOT", stl_normal);
			}
			
			if(PlayerPrefs.GetInt("Item_03_Level_" +  LoadLevelNameShort) == 1){
				 GUI.Label(new Rect(0.7042f * SWidth,0.6863f * SHeight,0.5f * SWidth, 0.5f * SHeight), "GOT", stl_normal);
			}
		}
		
		//0.13
		if(Input.GetKeyDown("h")){
		}
		
		// Single close action for both the tutorial and the shop. It is skipped on the pass that
		// opened the shop, because bClick is set then.
		if(!bClick && m_btnClose.BtnClick()){
			
			//0.10
			GetPointsButtonObj.active = false;
			
			//0.10
			if(bShowDiscountPic){
				// After closing, a discount for this level leaves its badge on, moved to a fixed
				// spot near the top-left at (3.744, 37.952).
				m_Discount.m_bEnable = true;
				m_Discount.m_BtnPos = new Vector2(3.744f,37.952f);
			}else{
				m_Discount.m_bEnable = false;
			}
			if(Globle_Menu.SoundOn == true)
			{
				audio.clip = Audio_CloseButton;
				audio.Play();
			}
			
			// Turns off every shop and tutorial element, whichever of the two was open.
			m_btnTutorial.m_bEnable = false;
			m_btnClose.m_bEnable = false;
			m_btn_Shop.m_bEnable = false;
			m_btnItem_001.m_bEnable = false;
			m_btnItem_002.m_bEnable = false;
			m_btnItem_003.m_bEnable = false;
			m_btnItem_shop_BuyButton_01.m_bEnable = false;
			m_btnItem_shop_BuyButton_02.m_bEnable = false;
			m_btnItem_shop_BuyButton_03.m_bEnable = false;
			
			// Restores the quit object and rotate controls that the tutorial or shop hid.
			QuitButtonObj.active = true;
			m_btnRotRight.m_bEnable = true;
			m_btnRotLeft.m_bEnable = true;
			
			m_btn_Ge.m_bEnable = false;
			m_btn_Shi.m_bEnable = false;
			m_btn_Bai.m_bEnable = false;
			m_btn_Qian.m_bEnable = false;
			m_btn_Wan.m_bEnable = false;
				
			m_CoinsShop.m_bEnable = false;
			
			// m_btn_Shop was just disabled, so SetNumber returns at once; the balance digits were
			// already turned off above.
			SetNumber();
			// Hides all three price rows, including those of unbought items.
			CloseNumber();
			// Re-enables the shop opener, which also makes the "Item Shop" label blink again; the
			// Wonderful object comes back too.
			m_btnItemShop_Button.m_bEnable = true;
			WonderfulButtonObj.active = true;
			
		}
		
		// MainMenu_Classical has no shop or rotate load; two texture buttons load other scenes
		// instead. They are drawn only when no load has started and no suggestion window is
		// showing.
		if((Application.loadedLevelName == "MainMenu_Classical") && !ShowWindow && !isLoadNewScene){
			// Bottom-left button: freezes time, destroys TempObject, clears Globle.bPause and
			// loads "MainMenu".
			if(GUI.Button(new Rect(0.01f * Screen.width,0.78f * Screen.height,0.2f * Screen.width,0.2f * Screen.height),texVirtualShopButton,stl_large)){
				
				Time.timeScale = 0.0f;
				Destroy(TempObject);
				Loaded = true;
				if(Globle_Menu.SoundOn == true)
				{
					audio.clip = Audio_Button;
					audio.Play();
				}
				isLoadNewScene = true;
				// Cleared before the load, so the next scene does not start paused.
				Globle.bPause = false;
				Application.LoadLevelAsync("MainMenu");
				
			}
			
			// Centre button: same steps as the bottom-left one, without touching Globle.bPause,
			// and it loads "ClassicalLevel".
			if(GUI.Button(new Rect(0.38f * Screen.width,0.58f * Screen.height,0.25f * Screen.width,0.25f * Screen.height),texVirtualShopButton,stl_large)){
				Time.timeScale = 0.0f;
				Destroy(TempObject);
				Loaded = true;
				if(Globle_Menu.SoundOn == true)
				{
					audio.clip = Audio_Button;
					audio.Play();
				}
				isLoadNewScene = true;
				Application.LoadLevelAsync("ClassicalLevel");
			}
		}
		
		
		// The "GOT" labels above used black; the tutorial tip below needs white.
		stl_normal.normal.textColor = Color.white;
		// With the tutorial closed, the tip coin icon is on in scenes with a shop. With it open,
		// outside MainMenu_Classical, the survival tip text is drawn at the top and the icon is
		// hidden.
		if(!m_btnTutorial.m_bEnable){
			if(Application.loadedLevelName != "MainMenu_Classical" && Application.loadedLevelName != "MainMenu_06"){
				m_TipsCoins.m_bEnable = true;
			}
		}else{
			
			if(Application.loadedLevelName != "MainMenu_Classical"){
			// The label width of 1.5 screens only bounds the text, letting the two lines run
			// without wrapping.
			GUI.Label(new Rect(0.214f * SWidth,0.01f * SHeight,1.5f * SWidth, 0.5f * SHeight), "The longer you survive \nthe more gold coin you can get.", stl_normal);
				m_TipsCoins.m_bEnable = false;
			}
		}
		
		if(m_TipsCoins.BtnClick()){
			
		}
		
		if(m_Discount.BtnClick()){
			
		}
		
		// The badge blinks for the first 3 s after scene start and then stays on. Since StartTime
		// counts from Start, a shop opened after 3 s shows a steady badge straight away.
		if(bShowDiscountPic){
			
			//0.10
			if(StartTime < 3){
					
				// With OffBlingTime T, the badge turns on after T+0.2 s; past T+0.4 s it is turned
				// off again and a new cycle starts.
				if(Time.time > (OffBlingTime + OffBlingRate)){
			
					m_Discount.m_bEnable = true;
				}
				
				// When both tests pass on the same pass, this one runs last, so the badge ends
				// that pass off.
				if(Time.time > (OffBlingTime + OffBlingRate * 2)){
					OffBlingTime = Time.time;
					
					m_Discount.m_bEnable = false;
				}
			
			}else{
				
				// After the first 3 s the badge is kept on for as long as bShowDiscountPic holds.
				m_Discount.m_bEnable = true;
			}
		}
		
		
		//20
		if(ShowWindow){
			
			// Suggestion window: NPC and window picture, the Tips message and three choices. Each
			// choice plays the CloseButton clip and clears ShowWindow.
			if(m_btnWindow.BtnClick()){
			
			}
			
			if(m_btnNPC.BtnClick()){
			
			}
			
			
		// Text and buttons use Suggestion_stl_large, whose font is left at the default.
		GUI.Label(new Rect(0.3f * Screen.width,0.35f * Screen.height, 1.7f * SWidth, 1.3f * SHeight), Tips, Suggestion_stl_large);
		
		// "Remind me later" only closes the window; nothing is stored, so the suggestion can come
		// up again on a later scene load.
		if(GUI.Button(new Rect(0.16f * Screen.width, 0.6f * Screen.height, 0.25f * SWidth, 0.2f * SHeight), "Remind me later",Suggestion_stl_large)) {
			
			audio.clip = Audio_CloseButton;
			audio.Play();
			ShowWindow = false;
		}
		
		// "Buy Now" opens the item shop the same way its own button does, without bClick or
		// GetPointsButtonObj, and clears JumpTime.
		if(GUI.Button(new Rect(0.46f * Screen.width, 0.6f * Screen.height, 0.15f * SWidth, 0.2f * SHeight), "Buy Now",Suggestion_stl_large)){
			
			audio.clip = Audio_CloseButton;
			audio.Play();
			//Show Items
			
		ShowDiscount();
			
		// As in the opener, the panel flag goes on before SetNumber so the balance digits get
		// filled.
		m_btn_Shop.m_bEnable = true;
		m_btnClose.m_bEnable = true;
		m_btnItem_001.m_bEnable = true;
		m_btnItem_002.m_bEnable = true;
		m_btnItem_003.m_bEnable = true;
		if(PlayerPrefs.GetInt("Item_01_Level_" +  LoadLevelNameShort) == 0){
			m_btnItem_shop_BuyButton_01.m_bEnable = true;
		}
		if(PlayerPrefs.GetInt("Item_02_Level_" + LoadLevelNameShort) == 0){
			m_btnItem_shop_BuyButton_02.m_bEnable = true;
		}
		if(PlayerPrefs.GetInt("Item_03_Level_" + LoadLevelNameShort) == 0){
			m_btnItem_shop_BuyButton_03.m_bEnable = true;
		}
		m_btnRotRight.m_bEnable = false;
		m_btnRotLeft.m_bEnable = false;
		
		QuitButtonObj.active = false;
		
		m_CoinsShop.m_bEnable = true;
		
		SetItemNumber();
		SetNumber();	
		
		// JumpTime 0 keeps SuggestionFunction from setting WaitForSecondOpenShip on a later check.
		PlayerPrefs.SetInt("JumpTime",0);
		
		ShowWindow = false;
		}
		
		// "No, Thanks" stores a never-suggest flag for the suggested item so SuggestionFunction
		// skips it from then on.
		if(GUI.Button(new Rect(0.66f * Screen.width, 0.6f * Screen.height, 0.17f * SWidth, 0.2f * SHeight), "No, Thanks",Suggestion_stl_large)){
			audio.clip = Audio_CloseButton;
			audio.Play();
			// E.g. ItemName "Item_02_Level_01" writes "NeverSuggestBuyItem_02_Level_01" = 1, the
			// exact key SuggestionFunction tests for that item.
			PlayerPrefs.SetInt("NeverSuggestBuy" + ItemName,1);
			print(ItemName);
			if((ItemName == null)){
				print("nul");
			}
			ShowWindow = false;
			
		}	
			
		}
	//20
	
	}
	
	//0.13
	void ShowDiscount(){
		
			// Only a negative stored DiscountPos, -(level*10+item), shows a discount, and only in
			// that level's menu. 0, which is also what an unset key returns, means no discount badge.
			if(DiscountPos < 0 && "0" + DiscountPos / -10 == LoadLevelNameShort){
				// Example: DiscountPos -32 gives -32 / -10 = 3, so the test compares "03" with
				// LoadLevelNameShort; if they match, the badge goes over item 2, since -32 % 10 is
				// -2.
				bShowDiscountPic = true;
			    
				
				// Badge texture by percentage: 10, 20, 30 and 50 each have a texture, and any
				// other stored value shows the 10 texture.
				switch(DiscountPrice){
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
				
				//10.30
				switch(DiscountPos % 10){
					
					// In C# the remainder of a negative number is negative, so the cases are -1,
					// -2 and -3 for items 1 to 3. Any other last digit leaves the badge where it
					// was.
					case -1:
						m_Discount.m_BtnPos = new Vector2(155.568f, 175.71199f);
						break;
					case -2:
						m_Discount.m_BtnPos = new Vector2(254.688f, 175.71199f);
						break;
					case -3:
						m_Discount.m_BtnPos = new Vector2(355.584f, 175.71199f);
						break;
				}
			} 
	}
	
	//0.14
	void DiscountPriceFunction(){
		
				// Same item-slot placement as the end of ShowDiscount, without the level check or
				// texture choice: -1, -2 and -3 put the badge over items 1, 2 and 3.
				switch(DiscountPos % 10){
					
					case -1:
						m_Discount.m_BtnPos = new Vector2(155.568f, 175.71199f);
						break;
					case -2:
						m_Discount.m_BtnPos = new Vector2(254.688f, 175.71199f);
						break;
					case -3:
						m_Discount.m_BtnPos = new Vector2(355.584f, 175.71199f);
						break;
				}
	}
	
	/// <summary>
	/// Builds the same font-selected local styles as OnGUI and sets a text colour on one of them;
	/// nothing here draws or writes any field.
	/// </summary>
	void NotEnoughMoney(){
		
		GUIStyle stl_large = new GUIStyle();
		GUIStyle stl_normal = new GUIStyle();
		GUIStyle stl_small = new GUIStyle();
		
		GUIStyle stl_large_ip4 = new GUIStyle();
		GUIStyle stl_normal_ip4 = new GUIStyle();
		GUIStyle stl_small_ip4 = new GUIStyle();
		
		
		// Default _ip4 fonts, replaced with the plain set only on "iphone3".
		stl_large.font = myFont_large_ip4;
		stl_normal.font = myFont_normal_ip4;
		stl_small.font = myFont_small_ip4;
		
		if(Globle.iphoneVersion == "iphone3"){
			stl_large.font = myFont_large;
			stl_normal.font = myFont_normal;
			stl_small.font = myFont_small;
		}
		
		if(Globle.iphoneVersion == "iphone4"){
			stl_large.font = myFont_large_ip4;
			stl_normal.font = myFont_normal_ip4;
			stl_small.font = myFont_small_ip4;
		}
		if(Globle.iphoneVersion == "ipad"){
			stl_large.font = myFont_large_ip4;
			stl_normal.font = myFont_normal_ip4;
			stl_small.font = myFont_small_ip4;
		}
			stl_normal.normal.textColor = Color.white;
	}
	
	/// <summary>
	/// Sends the unlock-item message to the object found as "GameCenterPost" once all fifteen item
	/// flags (three items in each of five levels) are 1. Achievement_UnlockItem must still be 0 and
	/// the object must exist.
	/// </summary>
	void CheckAchievement(){
		// All conditions are chained with &&, so the first false one ends the test; a missing
		// GameCenter object means no message.
		if(
			(PlayerPrefs.GetInt("Item_01_Level_01") == 1)	&&
			(PlayerPrefs.GetInt("Item_01_Level_02") == 1)	&&
			(PlayerPrefs.GetInt("Item_01_Level_03") == 1)	&&
			(PlayerPrefs.GetInt("Item_01_Level_04") == 1)	&&
			(PlayerPrefs.GetInt("Item_01_Level_05") == 1)	&&
			(PlayerPrefs.GetInt("Item_02_Level_01") == 1)	&&
			(PlayerPrefs.GetInt("Item_02_Level_02") == 1)	&&
			(PlayerPrefs.GetInt("Item_02_Level_03") == 1)	&&
			(PlayerPrefs.GetInt("Item_02_Level_04") == 1)	&&
			(PlayerPrefs.GetInt("Item_02_Level_05") == 1)	&&
			(PlayerPrefs.GetInt("Item_03_Level_01") == 1)	&&
			(PlayerPrefs.GetInt("Item_03_Level_02") == 1)	&&
			(PlayerPrefs.GetInt("Item_03_Level_03") == 1)	&&
			(PlayerPrefs.GetInt("Item_03_Level_04") == 1)	&&
			(PlayerPrefs.GetInt("Item_03_Level_05") == 1)	&&
			(PlayerPrefs.GetInt("Achievement_UnlockItem") == 0)	&&
			(GameCenter != null)
		)
		{
			// SendMessage calls a method of that name on the object's components; this script only
			// sends it and does not set Achievement_UnlockItem itself.
			GameCenter.SendMessage("GameCenterPost_UnlockItem");
		}
	}
	
	//0.13
	void SetNameDescription(){
			
		// Does nothing while the shop is closed. While it is open, it picks the three names and
		// descriptions for the current scene; MainMenu_01 to _05 each have a set, and other scenes
		// keep the previous values.
		if(m_btn_Shop.m_bEnable){
			
			// Local styles built with the same font choice as OnGUI; none of them is used in this
			// method.
			GUIStyle stl_large = new GUIStyle();
		GUIStyle stl_normal = new GUIStyle();
		GUIStyle stl_small = new GUIStyle();
		
		GUIStyle stl_large_ip4 = new GUIStyle();
		GUIStyle stl_normal_ip4 = new GUIStyle();
		GUIStyle stl_small_ip4 = new GUIStyle();
	
	
		stl_large.font = myFont_large_ip4;
		stl_normal.font = myFont_normal_ip4;
		stl_small.font = myFont_small_ip4;
		
		if(Globle.iphoneVersion == "iphone3"){
			stl_large.font = myFont_large;
			stl_normal.font = myFont_normal;
			stl_small.font = myFont_small;
		}
		
		if(Globle.iphoneVersion == "iphone4"){
			stl_large.font = myFont_large_ip4;
			stl_normal.font = myFont_normal_ip4;
			stl_small.font = myFont_small_ip4;
		}
		if(Globle.iphoneVersion == "ipad"){
			stl_large.font = myFont_large_ip4;
			stl_normal.font = myFont_normal_ip4;
			stl_small.font = myFont_small_ip4;
		}

			// Each scene name is tested separately; at most one of these blocks matches.
			if(Application.loadedLevelName == "MainMenu_01"){
				
				ItemName01 = "Bottle Green";
				ItemName02 = "Bottle Red";
				ItemName03 = "Bottle Yellow";
				
				ItemDescription01 = "speed up ";
				ItemDescription02 = "invincibility";
				ItemDescription03 = "life + 1";
			}
			if(Application.loadedLevelName == "MainMenu_02"){
				
				ItemName01 = "S skill";
				ItemName02 = "B skill";
				ItemName03 = "P skill";
				
				ItemDescription01 = "slow down";
				ItemDescription02 = "bomb";
				ItemDescription03 = "invinsibility";
			}
			if(Application.loadedLevelName == "MainMenu_03"){
				
				ItemName01 = "bandage";
				ItemName02 = "shield";
				ItemName03 = "metal pail";
				
				ItemDescription01 = "Life + 1";
				ItemDescription02 = "invincibility";
				ItemDescription03 = "resist attack";
			}
			if(Application.loadedLevelName == "MainMenu_04"){
				
				ItemName01 = "treasure";
				ItemName02 = "pearl";
				ItemName03 = "OXRB";
				
				ItemDescription01 = "bonus";
				ItemDescription02 = "invincibility";
				ItemDescription03 = "speed up";
			}
			if(Application.loadedLevelName == "MainMenu_05"){
				
				ItemName01 = "Boots";
				ItemName02 = "explosive";
				ItemName03 = "reclusion";
				
				ItemDescription01 = "speed up";
				ItemDescription02 = "bomb";
				ItemDescription03 = "invinsibility";
			}
		}
	}
	
	//0.10
	void SetItemNumber(){
		
				// Fills the three price rows from Item_01_Price to Item_03_Price. The icons and
				// last digits are enabled first, then each higher digit only when the price
				// reaches it, and bought items have their whole row hidden again at the end.
				m_Coins_01.m_bEnable = true;
				m_Multiplication_01.m_bEnable = true;
				
				m_Coins_02.m_bEnable = true;
				m_Multiplication_02.m_bEnable = true;
				
				m_Coins_03.m_bEnable = true;
				m_Multiplication_03.m_bEnable = true;
				
				// The last digit of each price is always shown, so a price of 0 shows a single 0.
				m_Item_01_Ge.m_bEnable = true;
				m_Item_02_Ge.m_bEnable = true;
				m_Item_03_Ge.m_bEnable = true;
				
				if(Item_01_Price >= 1000){
				}
				// Example: price 250 gives 0 here, 5 for Shi (250 % 100 / 10), 2 for Bai (250 %
				// 1000 / 100), and leaves Qian off because 250 < 1000.
				switch(Item_01_Price % 10){
					case 0:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_0;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_0;
						break;
					case 1:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_1;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_1;
						break;
					case 2:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_2;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_2;
						break;
					case 3:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_3;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_3;
						break;
					case 4:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_4;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_4;
						break;
					case 5:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_5;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_5;
						break;
					case 6:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_6;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_6;
						break;
					case 7:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_7;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_7;
						break;
					case 8:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_8;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_8;
						break;
					case 9:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_9;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_9;
						break;	
					// Reached only for a negative price, whose remainder is negative; it shows 0.
					default:
						m_Item_01_Ge.m_BtnTexNormal = texNumber_0;
						m_Item_01_Ge.m_BtnTexClicked = texNumber_0;
						break;		
				}
				
				
				
				// Each higher digit is enabled only when the price has it, so 75 shows two digits
				// with no leading zeros.
				if(Item_01_Price >= 10){
					
					m_Item_01_Shi.m_bEnable = true;
					
					// % 100 keeps the last two digits and / 10 takes the first of them, e.g. 1234
					// gives 34 and then 3.
					switch(Item_01_Price % 100 / 10){
					
						case 0:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_0;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_1;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_2;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_3;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_4;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_5;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_6;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_7;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_8;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_9;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_01_Shi.m_BtnTexNormal = texNumber_0;
							m_Item_01_Shi.m_BtnTexClicked = texNumber_0;
							break;		
					}
					
				}else{
					m_Item_01_Shi.m_bEnable = false;
				}
				// Hundreds test: 100 or more turns Bai on, and it picks % 1000 / 100, e.g. 1234
				// gives 2.
				if(Item_01_Price >= 100){
					
					m_Item_01_Bai.m_bEnable = true;
					
					// Integer division drops the lower digits, e.g. 1234 % 1000 = 234 and 234 /
					// 100 = 2.
					switch(Item_01_Price % 1000 / 100){
					
						case 0:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_0;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_1;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_2;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_3;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_4;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_5;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_6;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_7;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_8;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_9;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_01_Bai.m_BtnTexNormal = texNumber_0;
							m_Item_01_Bai.m_BtnTexClicked = texNumber_0;
							break;		
					}
					
				}else{
					m_Item_01_Bai.m_bEnable = false;
				}
				// Four-digit prices also turn on Qian, e.g. 1234 shows 1 here; higher digits are
				// not displayed, so 12345 shows as 2345.
				if(Item_01_Price >= 1000){
					
					m_Item_01_Qian.m_bEnable = true;
					
					switch(Item_01_Price % 10000 / 1000){
					
						case 0:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_0;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_1;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_2;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_3;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_4;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_5;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_6;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_7;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_8;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_9;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_01_Qian.m_BtnTexNormal = texNumber_0;
							m_Item_01_Qian.m_BtnTexClicked = texNumber_0;
							break;		
					}
					// A four-digit price moves the coin icon and multiplication sign 9.6 units
					// left (116.352 to 106.752) to clear the extra digit. They are not moved back
					// when the price is lower.
					m_Coins_01.m_BtnPos = new Vector2(106.752f, 213.216f);
					m_Multiplication_01.m_BtnPos = new Vector2(128.928f, 216.448f);
				}else{
					// Below 1000 the icons keep the positions Start gave them.
					m_Item_01_Qian.m_bEnable = false;	
				}
				
				
				// Item 2's row follows the same digit rules as item 1.
				switch(Item_02_Price % 10){
					case 0:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_0;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_0;
						break;
					case 1:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_1;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_1;
						break;
					case 2:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_2;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_2;
						break;
					case 3:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_3;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_3;
						break;
					case 4:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_4;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_4;
						break;
					case 5:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_5;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_5;
						break;
					case 6:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_6;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_6;
						break;
					case 7:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_7;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_7;
						break;
					case 8:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_8;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_8;
						break;
					case 9:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_9;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_9;
						break;	
					default:
						m_Item_02_Ge.m_BtnTexNormal = texNumber_0;
						m_Item_02_Ge.m_BtnTexClicked = texNumber_0;
						break;		
				}
				
				
				
				// Item 2's tens digit, enabled from a price of 10.
				if(Item_02_Price >= 10){
					
					m_Item_02_Shi.m_bEnable = true;
					
					switch(Item_02_Price % 100 / 10){
					
						case 0:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_0;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_1;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_2;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_3;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_4;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_5;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_6;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_7;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_8;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_9;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_02_Shi.m_BtnTexNormal = texNumber_0;
							m_Item_02_Shi.m_BtnTexClicked = texNumber_0;
							break;		
					}
				}else{
						m_Item_02_Shi.m_bEnable = false;
				}
				// Item 2's hundreds digit, enabled from a price of 100.
				if(Item_02_Price >= 100){
					
						m_Item_02_Bai.m_bEnable = true;
						
					switch(Item_02_Price % 1000 / 100){
					
						case 0:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_0;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_1;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_2;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_3;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_4;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_5;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_6;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_7;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_8;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_9;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_02_Bai.m_BtnTexNormal = texNumber_0;
							m_Item_02_Bai.m_BtnTexClicked = texNumber_0;
							break;		
					}
					
				}else{
					m_Item_02_Bai.m_bEnable = false;
				}
				if(Item_02_Price >= 1000){
					
						m_Item_02_Qian.m_bEnable = true;
					// Item 2's icons move left for four-digit prices, from 215.088 to 205.488.
					m_Coins_02.m_BtnPos = new Vector2(205.48799f, 213.216f);
					m_Multiplication_02.m_BtnPos = new Vector2(227.664f, 216.448f);
					switch(Item_02_Price % 10000 / 1000){
					
						case 0:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_0;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_1;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_2;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_3;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_4;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_5;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_6;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_7;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_8;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_9;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_02_Qian.m_BtnTexNormal = texNumber_0;
							m_Item_02_Qian.m_BtnTexClicked = texNumber_0;
							break;		
					}
				}else{
					m_Item_02_Qian.m_bEnable = false;	
				}	
				
				// Item 3's row follows the same digit rules as item 1.
				switch(Item_03_Price % 10){
					case 0:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_0;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_0;
						break;
					case 1:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_1;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_1;
						break;
					case 2:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_2;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_2;
						break;
					case 3:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_3;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_3;
						break;
					case 4:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_4;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_4;
						break;
					case 5:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_5;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_5;
						break;
					case 6:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_6;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_6;
						break;
					case 7:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_7;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_7;
						break;
					case 8:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_8;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_8;
						break;
					case 9:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_9;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_9;
						break;	
					default:
						m_Item_03_Ge.m_BtnTexNormal = texNumber_0;
						m_Item_03_Ge.m_BtnTexClicked = texNumber_0;
						break;		
				}
				
				
				
				// Item 3's tens digit, enabled from a price of 10.
				if(Item_03_Price >= 10){
					
					m_Item_03_Shi.m_bEnable = true;
					
					switch(Item_03_Price % 100 / 10){
					
						case 0:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_0;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_1;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_2;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_3;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_4;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_5;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_6;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_7;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_8;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_9;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_03_Shi.m_BtnTexNormal = texNumber_0;
							m_Item_03_Shi.m_BtnTexClicked = texNumber_0;
							break;		
					}
				}else{
						m_Item_03_Shi.m_bEnable = false;
				}
				// Item 3's hundreds digit, enabled from a price of 100.
				if(Item_03_Price >= 100){
					
						m_Item_03_Bai.m_bEnable = true;
						
					switch(Item_03_Price % 1000 / 100){
					
						case 0:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_0;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_1;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_2;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_3;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_4;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_5;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_6;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_7;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_8;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_9;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_03_Bai.m_BtnTexNormal = texNumber_0;
							m_Item_03_Bai.m_BtnTexClicked = texNumber_0;
							break;		
					}
					
				}else{
					m_Item_03_Bai.m_bEnable = false;
				}
				if(Item_03_Price >= 1000){
					
						m_Item_03_Qian.m_bEnable = true;
					// Item 3's icons move left for four-digit prices, from 311.616 to 306.72.
					m_Coins_03.m_BtnPos = new Vector2(306.72f, 213.216f);
					m_Multiplication_03.m_BtnPos = new Vector2(326.832f, 216.448f);
					switch(Item_03_Price % 10000 / 1000){
					
						case 0:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_0;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_0;
							break;
						case 1:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_1;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_1;
							break;
						case 2:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_2;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_2;
							break;
						case 3:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_3;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_3;
							break;
						case 4:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_4;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_4;
							break;
						case 5:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_5;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_5;
							break;
						case 6:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_6;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_6;
							break;
						case 7:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_7;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_7;
							break;
						case 8:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_8;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_8;
							break;
						case 9:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_9;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_9;
							break;	
						default:
							m_Item_03_Qian.m_BtnTexNormal = texNumber_0;
							m_Item_03_Qian.m_BtnTexClicked = texNumber_0;
							break;		
					}
				}else{
					m_Item_03_Qian.m_bEnable = false;	
				}
				
				// Runs after all digits are set, so a bought item's row ends hidden whatever its
				// price; the "GOT" label in OnGUI takes its place.
				if(PlayerPrefs.GetInt("Item_01_Level_" + LoadLevelNameShort) == 1){
					m_Coins_01.m_bEnable = false;
					m_Multiplication_01.m_bEnable = false;
					m_Item_01_Ge.m_bEnable = false;
					m_Item_01_Shi.m_bEnable = false;
					m_Item_01_Bai.m_bEnable = false;
					m_Item_01_Qian.m_bEnable = false;
				}
				if(PlayerPrefs.GetInt("Item_02_Level_" + LoadLevelNameShort) == 1){
					m_Coins_02.m_bEnable = false;
					m_Multiplication_02.m_bEnable = false;
					m_Item_02_Ge.m_bEnable = false;
					m_Item_02_Shi.m_bEnable = false;
					m_Item_02_Bai.m_bEnable = false;
					m_Item_02_Qian.m_bEnable = false;
				}
				if(PlayerPrefs.GetInt("Item_03_Level_" + LoadLevelNameShort) == 1){
					m_Coins_03.m_bEnable = false;
					m_Multiplication_03.m_bEnable = false;
					m_Item_03_Ge.m_bEnable = false;
					m_Item_03_Shi.m_bEnable = false;
					m_Item_03_Bai.m_bEnable = false;
					m_Item_03_Qian.m_bEnable = false;
				}
	}
	
	/// <summary>
	/// Hides all three price rows at once, digits and icons alike; the close handler calls it after
	/// hiding the shop panel.
	/// </summary>
	void CloseNumber(){
			
						m_Item_01_Ge.m_bEnable = false;
						m_Item_01_Shi.m_bEnable = false;
						m_Item_01_Bai.m_bEnable = false;
						m_Item_01_Qian.m_bEnable = false;
						
						m_Coins_01.m_bEnable = false;
						m_Multiplication_01.m_bEnable = false;
						
						m_Item_02_Ge.m_bEnable = false;
						m_Item_02_Shi.m_bEnable = false;
						m_Item_02_Bai.m_bEnable = false;
						m_Item_02_Qian.m_bEnable = false;
						
						m_Coins_02.m_bEnable = false;
						m_Multiplication_02.m_bEnable = false;
						
						m_Item_03_Ge.m_bEnable = false;
						m_Item_03_Shi.m_bEnable = false;
						m_Item_03_Bai.m_bEnable = false;
						m_Item_03_Qian.m_bEnable = false;
						
						m_Coins_03.m_bEnable = false;
						m_Multiplication_03.m_bEnable = false;
					
	}
	
	//0.13
	void SetNumber(){
		
		if(Coin >= 1000){
		}
		
		// Nothing happens while the shop panel is closed, so callers that want digits must enable
		// m_btn_Shop first; the digits themselves are turned off elsewhere.
		if(!m_btn_Shop.m_bEnable){
			return;
		}
		
		// The displayed balance always comes from PlayerPrefs, so a purchase that has just written
		// the new value shows straight away.
		Coin = PlayerPrefs.GetInt("Wonderful");
		//using Number with texture
		//0.10
		m_btn_Ge.m_bEnable = true;
				// Example: a balance of 1234 gives 4 here, 3 for Shi, 2 for Bai, 1 for Qian, and
				// leaves Wan off because 1234 < 10000.
				switch(Coin % 10){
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
					// Reached only for a negative balance, whose remainder is negative; it shows
					// 0.
					default:
						m_btn_Ge.m_BtnTexNormal = texNumber_0;
						m_btn_Ge.m_BtnTexClicked = texNumber_0;
						break;		
				}
				
				
				
				// Tens digit, enabled from 10; below that only one digit shows, so 7 displays as
				// 7, not 07.
				if(Coin >= 10){
					
					m_btn_Shi.m_bEnable = true;
					
					// E.g. 1234 % 100 = 34 and 34 / 10 = 3.
					switch(Coin % 100 / 10){
					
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
				// Hundreds digit, enabled from 100.
				if(Coin >= 100){
					
					m_btn_Bai.m_bEnable = true;
					
					// E.g. 1234 % 1000 = 234 and 234 / 100 = 2.
					switch(Coin % 1000 / 100){
					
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
				// Thousands digit, enabled from 1000.
				if(Coin >= 1000){
					
					m_btn_Qian.m_bEnable = true;
					
					switch(Coin % 10000 / 1000){
					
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
				// Fifth digit, enabled from 10000; only five digits are displayed, so 123456 shows
				// as 23456.
				if(Coin >= 10000){
					m_btn_Wan.m_bEnable = true;
					// E.g. 23456 % 100000 = 23456 and 23456 / 10000 = 2.
					switch(Coin % 100000 / 10000){
					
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
	
	//0.10
	void CheckVersion(){
		// Also initialises SWidth/SHeight for Start, which places the window and NPC before Update
		// has run.
		SWidth = Screen.width;
		SHeight = Screen.height;
		
		// Only exact resolutions map to a device string: 480x320 to "iphone3", 960x640 to
		// "iphone4" and 1024x768 to "ipad". Any other size leaves Globle.iphoneVersion as it was.
		if(SWidth == 480 && SHeight == 320){
			Globle.iphoneVersion = "iphone3";
		
		}
		
		if(SWidth == 960 && SHeight == 640){
			Globle.iphoneVersion = "iphone4";
		}
		
		if(SWidth == 1024 && SHeight == 768){
			Globle.iphoneVersion = "ipad";
		}
	}
	
	/// <summary>
	/// Chooses at most one purchase to suggest for the current scene. Candidates must not be
	/// dismissed, not yet bought or unlocked, and affordable; the level menus 02 to 05 also require
	/// their level to be unlocked. CompareCoin starts at 0 and rises to each match's price, so a
	/// later candidate wins only if it costs at least as much.
	/// </summary>
	void SuggestionFunction(){
		// Running threshold: it ends as the price of the chosen candidate, or stays 0 if none
		// matched.
		int CompareCoin = 0;
		
		// Fresh read of the saved balance into a local that hides the Coin field.
		int Coin = PlayerPrefs.GetInt("Wonderful");
		
		string levelName = Application.loadedLevelName;
		
		// Scenes not listed here leave MoveToScene and ItemName unchanged, so nothing new is
		// suggested.
		switch(levelName){
			case "MainMenu_01":
		
			// Example: balance 500 and prices 100, 300 and 200. Item 1 matches (100 >= 0) and sets
			// CompareCoin 100, item 2 matches (300 >= 100) and sets 300, and item 3 fails (200 <
			// 300), so ItemName ends as "Item_02_Level_01".
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_01_Level_01")) == 0	&&
				(PlayerPrefs.GetInt("Item_01_Level_01") == 0)	&&
				(PlayerPrefs.GetInt("g_Level_01_Item_01_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_01_Item_01_Price"))
				){
					MoveToScene = "MainMenu_01";
					CompareCoin = PlayerPrefs.GetInt("g_Level_01_Item_01_Price");
					ItemName = "Item_01_Level_01";
			}
			// Item 2 replaces an earlier match only when its price is at least that match's price.
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_02_Level_01") == 0)	&&
				(PlayerPrefs.GetInt("Item_02_Level_01") == 0) && 
				(PlayerPrefs.GetInt("g_Level_01_Item_02_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("g_Level_01_Item_02_Price"))
				){
					MoveToScene = "MainMenu_01";
					CompareCoin = PlayerPrefs.GetInt("g_Level_01_Item_02_Price");
					ItemName = "Item_02_Level_01";
			}
			// Item 3 is tested last, so it wins any tie on price.
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_03_Level_01") == 0)	&&
				(PlayerPrefs.GetInt("Item_03_Level_01") == 0) && 
				(PlayerPrefs.GetInt("g_Level_01_Item_03_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("g_Level_01_Item_03_Price"))
				){
					MoveToScene = "MainMenu_01";
					CompareCoin = PlayerPrefs.GetInt("g_Level_01_Item_03_Price");
					ItemName = "Item_03_Level_01";
			}
			
			break;
			
			
			case "MainMenu_02":
		
			// Level 02's items are suggested only when "LockedPlane" is 1; the SkinMode branch
			// treats 0 in that key as a level still to buy.
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_01_Level_02") == 0)	&&
				(PlayerPrefs.GetInt("LockedPlane") == 1)	&&
				(PlayerPrefs.GetInt("Item_01_Level_02") == 0)	&&
				(PlayerPrefs.GetInt("g_Level_02_Item_01_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_02_Item_01_Price"))
				){
					MoveToScene = "MainMenu_02";
					CompareCoin = PlayerPrefs.GetInt("g_Level_02_Item_01_Price");
					ItemName = "Item_01_Level_02";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_02_Level_02") == 0)	&&
				(PlayerPrefs.GetInt("LockedPlane") == 1)	&&
				(PlayerPrefs.GetInt("Item_02_Level_02") == 0)	&& 
				(PlayerPrefs.GetInt("g_Level_02_Item_02_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_02_Item_02_Price"))
				){
					MoveToScene = "MainMenu_02";
					CompareCoin = PlayerPrefs.GetInt("g_Level_02_Item_02_Price");
					ItemName = "Item_02_Level_02";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_03_Level_02") == 0)	&&
				(PlayerPrefs.GetInt("LockedPlane") == 1)	&&
				(PlayerPrefs.GetInt("Item_03_Level_02") == 0) && 
				(PlayerPrefs.GetInt("g_Level_02_Item_03_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("g_Level_02_Item_03_Price"))
				){
					MoveToScene = "MainMenu_02";
					CompareCoin = PlayerPrefs.GetInt("g_Level_02_Item_03_Price");
					ItemName = "Item_03_Level_02";
			}
			
			break;
			
			
			// Level 03 uses the same rules, gated on "LockedZombie" being 1.
			case "MainMenu_03":
		
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_01_Level_03") == 0)	&&
				(PlayerPrefs.GetInt("LockedZombie") == 1)	&&
				(PlayerPrefs.GetInt("Item_01_Level_03") == 0)	&&
				(PlayerPrefs.GetInt("g_Level_03_Item_01_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_03_Item_01_Price"))
				){
					MoveToScene = "MainMenu_03";
					CompareCoin = PlayerPrefs.GetInt("g_Level_03_Item_01_Price");
					ItemName = "Item_01_Level_03";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_02_Level_03") == 0)	&&
				(PlayerPrefs.GetInt("LockedZombie") == 1)	&&
				(PlayerPrefs.GetInt("Item_02_Level_03") == 0)	&& 
				(PlayerPrefs.GetInt("g_Level_03_Item_02_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_03_Item_02_Price"))
				){
					MoveToScene = "MainMenu_03";
					CompareCoin = PlayerPrefs.GetInt("g_Level_03_Item_02_Price");
					ItemName = "Item_02_Level_03";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_03_Level_03") == 0)	&&
				(PlayerPrefs.GetInt("LockedZombie") == 1)	&&
				(PlayerPrefs.GetInt("Item_03_Level_03") == 0) && 
				(PlayerPrefs.GetInt("g_Level_03_Item_03_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("g_Level_03_Item_03_Price"))
				){
					MoveToScene = "MainMenu_03";
					CompareCoin = PlayerPrefs.GetInt("g_Level_03_Item_03_Price");
					ItemName = "Item_03_Level_03";
			}
			
			break;
			
			
			// Level 04 uses the same rules, gated on "LockedFish" being 1.
			case "MainMenu_04":
		
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_01_Level_04") == 0)	&&
				(PlayerPrefs.GetInt("LockedFish") == 1)	&&
				(PlayerPrefs.GetInt("Item_01_Level_04") == 0)	&&
				(PlayerPrefs.GetInt("g_Level_04_Item_01_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_04_Item_01_Price"))
				){
					MoveToScene = "MainMenu_04";
					CompareCoin = PlayerPrefs.GetInt("g_Level_04_Item_01_Price");
					ItemName = "Item_01_Level_04";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_02_Level_04") == 0)	&&
				(PlayerPrefs.GetInt("LockedFish") == 1)	&&
				(PlayerPrefs.GetInt("Item_02_Level_04") == 0)	&& 
				(PlayerPrefs.GetInt("g_Level_04_Item_02_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_04_Item_02_Price"))
				){
					MoveToScene = "MainMenu_04";
					CompareCoin = PlayerPrefs.GetInt("g_Level_04_Item_02_Price");
					ItemName = "Item_02_Level_04";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_03_Level_04") == 0)	&&
				(PlayerPrefs.GetInt("LockedFish") == 1)	&&
				(PlayerPrefs.GetInt("Item_03_Level_04") == 0) && 
				(PlayerPrefs.GetInt("g_Level_04_Item_03_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("g_Level_04_Item_03_Price"))
				){
					MoveToScene = "MainMenu_04";
					CompareCoin = PlayerPrefs.GetInt("g_Level_04_Item_03_Price");
					ItemName = "Item_03_Level_04";
			}
			
			break;
			
			
			// Level 05 uses the same rules, gated on "LockedNinja" being 1.
			case "MainMenu_05":
		
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_01_Level_05") == 0)	&&
				(PlayerPrefs.GetInt("LockedNinja") == 1)	&&
				(PlayerPrefs.GetInt("Item_01_Level_05") == 0)	&&
				(PlayerPrefs.GetInt("g_Level_05_Item_01_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_05_Item_01_Price"))
				){
					MoveToScene = "MainMenu_05";
					CompareCoin = PlayerPrefs.GetInt("g_Level_05_Item_01_Price");
					ItemName = "Item_01_Level_05";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_02_Level_05") == 0)	&&
				(PlayerPrefs.GetInt("LockedNinja") == 1)	&&
				(PlayerPrefs.GetInt("Item_02_Level_05") == 0)	&& 
				(PlayerPrefs.GetInt("g_Level_05_Item_02_Price") >= CompareCoin)	&&
				(Coin >= PlayerPrefs.GetInt("g_Level_05_Item_02_Price"))
				){
					MoveToScene = "MainMenu_05";
					CompareCoin = PlayerPrefs.GetInt("g_Level_05_Item_02_Price");
					ItemName = "Item_02_Level_05";
			}
			if((PlayerPrefs.GetInt("NeverSuggestBuyItem_03_Level_05") == 0)	&&
				(PlayerPrefs.GetInt("LockedNinja") == 1)	&&
				(PlayerPrefs.GetInt("Item_03_Level_05") == 0) && 
				(PlayerPrefs.GetInt("g_Level_05_Item_03_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("g_Level_05_Item_03_Price"))
				){
					MoveToScene = "MainMenu_05";
					CompareCoin = PlayerPrefs.GetInt("g_Level_05_Item_03_Price");
					ItemName = "Item_03_Level_05";
			}
			
			break;
			
			
			// In SkinMode the candidates are levels rather than items: a level whose Locked key is
			// 0 and whose "Map_0N_Price" the balance covers. The most expensive such level wins,
			// again with ties going to the later one.
			case "SkinMode":
			
			// ItemName becomes the Locked key itself, so "No, Thanks" writes e.g.
			// "NeverSuggestBuyLockedPlane", which this test reads.
			if((PlayerPrefs.GetInt("NeverSuggestBuyLockedPlane") == 0) &&
				(PlayerPrefs.GetInt("LockedPlane") == 0) &&
				(PlayerPrefs.GetInt("Map_02_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("Map_02_Price"))
			){
				MoveToScene = "SkinMode";
				CompareCoin = PlayerPrefs.GetInt("Map_02_Price");
				// A level candidate also switches the window message to the new-level text.
				Tips = "You have enough coins to purchase\n new level.";
				ItemName = "LockedPlane";
			}
			
			if((PlayerPrefs.GetInt("NeverSuggestBuyLockedZombie") == 0) &&
				(PlayerPrefs.GetInt("LockedZombie") == 0) &&
				(PlayerPrefs.GetInt("Map_03_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("Map_03_Price"))
			){
				MoveToScene = "SkinMode";
				CompareCoin = PlayerPrefs.GetInt("Map_03_Price");
				Tips = "You have enough coins to purchase\n new level.";
				ItemName = "LockedZombie";
			}
			
			if((PlayerPrefs.GetInt("NeverSuggestBuyLockedFish") == 0) &&
				(PlayerPrefs.GetInt("LockedFish") == 0) &&
				(PlayerPrefs.GetInt("Map_04_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("Map_04_Price"))
			){
				MoveToScene = "SkinMode";
				CompareCoin = PlayerPrefs.GetInt("Map_04_Price");
				Tips = "You have enough coins to purchase\n new level.";
				ItemName = "LockedFish";
			}
			
			
			if((PlayerPrefs.GetInt("NeverSuggestBuyLockedNinja") == 0) &&
				(PlayerPrefs.GetInt("LockedNinja") == 0) &&
				(PlayerPrefs.GetInt("Map_05_Price") >= CompareCoin) &&
				(Coin >= PlayerPrefs.GetInt("Map_05_Price"))
			){
				MoveToScene = "SkinMode";
				CompareCoin = PlayerPrefs.GetInt("Map_05_Price");
				Tips = "You have enough coins to purchase\n new level.";
				ItemName = "LockedNinja";
			}
			
			break;
		}
		
		// Only when the suggestion belongs to the current scene and JumpTime is positive; "Buy
		// Now" sets JumpTime to 0, which stops this on later checks.
		if((MoveToScene == Application.loadedLevelName) && (PlayerPrefs.GetInt("JumpTime") > 0)){
			// Starts the WaitForSecondOpenShipTime counter in Update.
			WaitForSecondOpenShip = true;
		}
	}
	
	/// <summary>
	/// Starts loading the Shop scene asynchronously with no isLoadNewScene check or other state
	/// change.
	/// </summary>
	void Invoke_Shop(){
			Application.LoadLevelAsync("Shop");
	}
}
