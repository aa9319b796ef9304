/*
 * Holds menu-scene state as static fields: sound, quick-play, character lock flags, login,
 * achievement and leaderboard flags, and purchase status shown to the player. When the component
 * starts, Start writes the device type into the shared Globle.iphoneVersion from the screen
 * resolution and sets isLand to true. Update does nothing.
 */
using UnityEngine;

public class Globle_Menu : MonoBehaviour
{

    public static bool SoundOn = true;

    public static bool isQuickPlay;

    private int SWidth;
    private int SHeight;

    void Start()
    {
        CheckVersion();
        Globle_Menu.isLand = true;
    }

    void Update()
    {   

    }

    /// <summary>
    /// Uses the same exact-resolution matching as Globle.CheckVersion and writes the same shared
    /// Globle.iphoneVersion field.
    /// </summary>
    void CheckVersion()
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

    public static string EnterShop = null;

    public static bool LockedPlane = false;
    public static bool LockedNinja = false;
    public static bool LockedFish = false;
    public static bool LockedZombie = false;

    public static bool isLogin = false;
    public static bool isLoadAchievement = false;
    public static bool isLeaderboard = false;
    public static bool isGameCenterAvailable = false;


    public static bool PurchaseLoading = false;
    public static string PurchaseState = null;
    public static float PurchaseStateShowTime = 0f;
    public static bool showState = false;


    /// <summary>
    /// Has no initializer, so it reads false until a Globle_Menu Start runs.
    /// </summary>
    public static bool isLand;

    public static int RequestListTimes = 0;
}
