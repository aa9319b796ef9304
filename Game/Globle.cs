/*
 * Holds game-wide state as static fields, so values persist across scene loads and are shared by
 * every Globle instance. It stores tuning values per play mode (player speed, bullet counts,
 * speeds and add rates, and player and bullet bounds for Classical and Normal), score counters
 * with ten-slot arrays per mode, and many flags read elsewhere. When the component starts, Start
 * resets a set of per-round values, writes fixed shop prices to PlayerPrefs and picks
 * iphoneVersion from the exact screen resolution. CheckVersion repeats only the resolution step.
 */
using UnityEngine;

public class Globle : MonoBehaviour
{
    public static string Version="PC";
    public static bool broken=false;
    public static bool iAdVisible = false;
    /// <summary>
    /// Nothing in this class clamps g_Sensibility to the Min and Max values below.
    /// </summary>
    public static float g_Sensibility = 0.8f;
    public static float g_Sensibility_Min = 0.1f;
    public static float g_Sensibility_Max = 10f;
    public static float g_AccelerationBaseX = 0f;
    public static float g_AccelerationBaseY = 0f;
    public static float g_AccelerationBaseZ = 0f;

    //Player
    public static float g_PlayerNormal = 4.0f;
    public static float g_PlayerNormal_Classical = 2.2f;

    //Bullet
    public static int g_MaxBullet = 8;
    public static int g_MaxBullet_Classical = 24;
    public static float g_BulletSpeed_Classical = 2.2f;
    public static float g_BulletSpeed_Normal = 3.0f;
    public static float BulletAddRate_Normal = 5.0f;
    public static float BulletAddRate_Classical = 2.0f;

    //Player
    public static float g_X_Min_Player = -7.06f;
    /// <summary>
    /// These player and bullet bounds, and the _Classical and _Normal sets further down, are only
    /// stored here; this class never copies any of them into the unsuffixed X_Min_Player and
    /// X_Min_Bullet fields, which start at 0.
    /// </summary>
    public static float g_X_Max_Player = 7.06f;
    public static float g_Y_Min_Player = -4.68f;
    public static float g_Y_Max_Player = 4.556f;


    //Bullet
    public static float g_X_Min_Bullet = -8.0f;
    public static float g_X_Max_Bullet = 8.0f;
    public static float g_Y_Min_Bullet = -6.0f;
    public static float g_Y_Max_Bullet = 6.0f;

    public static bool invincibility = false;

    public static int Wonderful = 0;
    public static int FeverWonderful = 0;
    public static float WonderfulShowTime = 0f;


    public static float ItemShowTime = 0f;
    public static float BlockShowTime = 0f;

    public static int Score_Classical = 0;
    /// <summary>
    /// Each mode's array has ten slots allocated once and zero-filled; nothing in this class writes
    /// to them.
    /// </summary>
    public static float[] Score_Classical_Array = new float[10];

    public static int Score_Mogu = 0;
    public static float[] Score_Mogu_Array = new float[10];

    public static int Score_Plane = 0;
    public static float[] Score_Plane_Array = new float[10];

    public static int Score_Zombie = 0;
    public static float[] Score_Zombie_Array = new float[10];

    public static int Score_Fish = 0;
    public static float[] Score_Fish_Array = new float[10];

    public static int Score_Ninja = 0;
    public static float[] Score_Ninja_Array = new float[10];

    public static int Score_Princess = 0;
    public static float[] Score_Princess_Array = new float[10];

    public static int Score_Total = 0;

    public static int Score = 0;
    public static int Additional_Score = 0;
    public static int getItem = 0;

    public static string bulletType = "Normal";
    public static int CurrentBulletCount = 0;

    public static bool showScore = false;
    public static bool bPause = false;

    public static bool bPositionSetting = false;

    public static int CurrentCakeCount = 0;
    public static int EatCakeNumber = 0;
    public static int ScoreNumber = 5;

    /// <summary>
    /// Keeps this default unless Start or CheckVersion sees one of three exact resolutions.
    /// </summary>
    public static string iphoneVersion = "iphone4";
    public static bool TapjoyFeatureNeedShow = true;

    public static int TapjoyTotalPoints = 0;

    //CLASSICAL
    public static float g_X_Max_Player_Classical = 6.1f;
    public static float g_X_Min_Player_Classical = -6.1f;
    public static float g_Y_Min_Player_Classical = -4f;
    public static float g_Y_Max_Player_Classical = 4f;

    //Bullet
    public static float g_X_Min_Bullet_Classical = -7.0f;
    public static float g_X_Max_Bullet_Classical = 7.0f;
    public static float g_Y_Min_Bullet_Classical = -5.0f;
    public static float g_Y_Max_Bullet_Classical = 5.0f;

    //Normal
    public static float g_X_Max_Player_Normal = 7.1f;
    public static float g_X_Min_Player_Normal = -7.1f;
    public static float g_Y_Min_Player_Normal = -4.4f;
    public static float g_Y_Max_Player_Normal = 4.4f;

    //Bullet
    public static float g_X_Min_Bullet_Normal = -8.5f;
    public static float g_X_Max_Bullet_Normal = 8.5f;
    public static float g_Y_Min_Bullet_Normal = -5.5f;
    public static float g_Y_Max_Bullet_Normal = 5.5f;

    public void Start()
    {
        // Start resets only the values listed here; statics such as the score fields, bulletType,
        // CurrentBulletCount and FeverMultiplier keep whatever they held from earlier play.
        Globle.iAdVisible = false;
        // Runs on every Start, so the stored prices are overwritten with the fixed values each
        // time.
        ItemPrice();
        Globle.g_PlayerTime = 0;
        g_DiscountPos = 1;
        g_DiscountNumber = 10;
        MapEvent = false;
        Wonderful = 0;
        FeverWonderful = 0;
        WonderfulShowTime = 0f;
        ItemShowTime = 0f;
        // ScoreMultiplier has no initializer, so it reads 0 until this line runs.
        ScoreMultiplier = 1.0f;

        Globle.Block = 0;

        Globle.FinishCreate = false;
        Globle.FinishGravity = false;

        Globle.GameCenter_Submit = false;
        Globle.bPause = false;

        // Only exact matches change iphoneVersion: 480×320, 960×640 or 1024×768. A portrait
        // 320×480 or any other size keeps the previous value.
        SWidth = Screen.width;
        SHeight = Screen.height;
        if (SWidth == 480 && SHeight == 320)
        {
            Globle.iphoneVersion = "iphone3";
        }

        if (SWidth == 960 && SHeight == 640)
        {
            Globle.iphoneVersion = "iphone4";
        }

        
  
        if (SWidth == 1024 && SHeight == 768)
        {
            Globle.iphoneVersion = "ipad";
        }


    }
    /// <summary>
    /// Repeats the resolution match from Start without resetting any other state.
    /// </summary>
    public void CheckVersion()
    {
        SWidth = Screen.width;
        SHeight = Screen.height;
        if (SWidth == 480 && SHeight == 320)
        {
            Globle.iphoneVersion = "iphone3";
        }

        if (SWidth == 960 && SHeight == 640)
        {
            Globle.iphoneVersion = "iphone4";
        }



        if (SWidth == 1024 && SHeight == 768)
        {
            Globle.iphoneVersion = "ipad";
        }
    }

    /// <summary>
    /// Writes fixed prices under string keys: three items for each of five levels, and maps 02 to
    /// 05. No key is written for a first map.
    /// </summary>
    private void ItemPrice()
    {
        PlayerPrefs.SetInt("g_Level_01_Item_01_Price",10);
        PlayerPrefs.SetInt("g_Level_01_Item_02_Price", 20);
        PlayerPrefs.SetInt("g_Level_01_Item_03_Price",30);

        PlayerPrefs.SetInt("g_Level_02_Item_01_Price", 20);
        PlayerPrefs.SetInt("g_Level_02_Item_02_Price", 30);
        PlayerPrefs.SetInt("g_Level_02_Item_03_Price", 50);

        PlayerPrefs.SetInt("g_Level_03_Item_01_Price", 30);
        PlayerPrefs.SetInt("g_Level_03_Item_02_Price", 50);
        PlayerPrefs.SetInt("g_Level_03_Item_03_Price",80);

        PlayerPrefs.SetInt("g_Level_04_Item_01_Price", 50);
        PlayerPrefs.SetInt("g_Level_04_Item_02_Price", 80);
        PlayerPrefs.SetInt("g_Level_04_Item_03_Price", 100);

        PlayerPrefs.SetInt("g_Level_05_Item_01_Price", 100);
        PlayerPrefs.SetInt("g_Level_05_Item_02_Price", 200);
        PlayerPrefs.SetInt("g_Level_05_Item_03_Price", 300);

        PlayerPrefs.SetInt("Map_02_Price", 20);
        PlayerPrefs.SetInt("Map_03_Price", 50);
        PlayerPrefs.SetInt("Map_04_Price", 100);
        PlayerPrefs.SetInt("Map_05_Price", 200);

    }

    public static float surviveTime = 0f;

    public static float ScoreMultiplier;
    /// <summary>
    /// FeverMultiplier has no initializer and Start does not set it, so it stays 0 unless assigned
    /// elsewhere.
    /// </summary>
    public static float FeverMultiplier;

    public static bool GameCenter_Submit = false;

    public static bool Item_01_Level_01 = false;
    public static bool Item_02_Level_01 = false;
    public static bool Item_03_Level_01 = false;

    /// <summary>
    /// These active bounds start at 0 and are not assigned anywhere in this class.
    /// </summary>
    public static float X_Min_Player = 0f;
    public static float X_Max_Player = 0f;
    public static float Y_Min_Player = 0f;
    public static float Y_Max_Player = 0f;
    public static float nothing = 0f;
    public static float X_Min_Bullet = 0f;
    public static float X_Max_Bullet = 0f;
    public static float Y_Min_Bullet = 0f;
    public static float Y_Max_Bullet = 0f;
    


    public static int Block = 0;
    public static string LevelName = null;
    public static string MenuName = null;
    public static bool FinishCreate = false;
    public static bool FinishGravity = false;

    public static float Horizontal = 0;
    public static float Vertical = 0;

    /// <summary>
    /// Instance fields used only as scratch by the resolution checks.
    /// </summary>
    private int SWidth;
    private int SHeight;

    public static bool MapEvent = false;
    public static float g_PlayerTime = 0f;

    public static float g_fPauseTime = 0f;

    /// <summary>
    /// Without initializers these are 0 until Start sets them to 1 and 10.
    /// </summary>
    public static int g_DiscountPos;
    public static int g_DiscountNumber;

    public static bool GameOverUI = false;

    /// <summary>
    /// A separate field from FinishGravity; Start resets FinishGravity but not this one.
    /// </summary>
    public static bool FinishGraity = false;

    public static bool LifeAdd = false;

    /// <summary>
    /// Has no initializer, so it starts at 0.
    /// </summary>
    public static int Metal_HP;

    public static int BlingTime = 0;

    public static int Position_Score = 0;

    public static bool FinishUpdateHighScore = false;

    public static float g_ClassicalScore = 0;


    public static int WonderfulCoins = 0;
    public static int addWonderful = 0;


}
