/*
 * Awake does setup each time this component loads. It rewrites fixed item prices in PlayerPrefs,
 * applies first-run defaults, locks landscape orientation, disables multi-touch, and sets time
 * scale and frame rate.
 */
using UnityEngine;

[System.Serializable]
public class InitData : MonoBehaviour
{

    public InitData ()
    {
    }

    public void  Awake ()
    {
        // Written on every Awake, so stored prices go back to these values on each load.
        PlayerPrefs.SetInt ("g_Level_01_Item_01_Price", 100);
        PlayerPrefs.SetInt ("g_Level_01_Item_02_Price", 200);
        PlayerPrefs.SetInt ("g_Level_01_Item_03_Price", 300);

        PlayerPrefs.SetInt ("g_Level_02_Item_01_Price", 100);
        PlayerPrefs.SetInt ("g_Level_02_Item_02_Price", 200);
        PlayerPrefs.SetInt ("g_Level_02_Item_03_Price", 300);

        PlayerPrefs.SetInt ("g_Level_03_Item_01_Price", 100);
        PlayerPrefs.SetInt ("g_Level_03_Item_02_Price", 200);
        PlayerPrefs.SetInt ("g_Level_03_Item_03_Price", 300);

        PlayerPrefs.SetInt ("g_Level_04_Item_01_Price", 100);
        PlayerPrefs.SetInt ("g_Level_04_Item_02_Price", 200);
        PlayerPrefs.SetInt ("g_Level_04_Item_03_Price", 300);

        PlayerPrefs.SetInt ("g_Level_05_Item_01_Price", 100);
        PlayerPrefs.SetInt ("g_Level_05_Item_02_Price", 200);
        PlayerPrefs.SetInt ("g_Level_05_Item_03_Price", 300);
		
		
		// A missing key reads as 0, so this block runs on first launch, and the flag set below
		// stops it from running again.
		if(PlayerPrefs.GetInt("isFirstPosition") == 0){
			PlayerPrefs.SetInt ("Position", 2);
			Globle.g_AccelerationBaseX = 0; // g_AccelerationBaseX 控制选手的方向左右
			Globle.g_AccelerationBaseY = 0; // g_AccelerationBaseY 控制选手的方向上下

			PlayerPrefs.SetInt ("isFirstPosition", 1);
		}
		// Fixes landscape-left orientation and turns off all four autorotation flags.
		iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeLeft;
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
		Input.multiTouchEnabled = false;
		// Restores normal game speed whatever time scale was set before.
		Time.timeScale = 1;

        Application.targetFrameRate = 60;
		
		// An unset or zero Tuition also zeroes Wonderful on each load.
		if(PlayerPrefs.GetInt("Tuition") == 0)
			PlayerPrefs.SetInt("Wonderful",0);
		
   }
   
    public void  Start ()
    {
       
    }

    public void  Update ()
    {
    }
}
