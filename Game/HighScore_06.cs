/*
 * Draws the five-entry best-score table from PlayerPrefs and waits for a tap or the space key to
 * load MainMenu_06 asynchronously. The row at Globle.Position_Score blinks. That value is set by
 * the high-score update, which leaves -1 when no new entry was made, so no row blinks then. Start
 * must run before OnGUI to capture the device string, screen size and blink start.
 */
using System;
using UnityEngine;

[Serializable]
public class HighScore_06 : MonoBehaviour
{
    public HighScore_06() {Position_Score = -1;}

    public Font myFont_large;

    public Font myFont_normal;

    public Font myFont_large_ip4;

    public Font myFont_normal_ip4;

    public Font myFont_small;

    private int Position_Score;

    public float BlingBlingRate;

    private float BlingTime;

    private int SWidth;

    private int SHeight;

    private bool Loaded;

    private string iphoneVersion;

    public void Start()
    {
        iphoneVersion = Globle.iphoneVersion;
        SWidth = Screen.width;
        SHeight = Screen.height;
        Loaded = false;
        // Time.time follows timeScale, so resetting it to 1 keeps the blink running if an earlier
        // scene paused the game.
        Time.timeScale = 1f;
        BlingTime = Time.time;
    }

    public void OnGUI()
    {
        GUIStyle titleStyle = new GUIStyle();
        GUIStyle textStyle = new GUIStyle();
        // Fonts are chosen per device string. Any other value leaves both styles on the default
        // font.
        if (iphoneVersion == "iphone3") {
            titleStyle.font = myFont_large;
            textStyle.font = myFont_normal;
        }
        if (iphoneVersion == "iphone4") {
            titleStyle.font = myFont_large_ip4;
            textStyle.font = myFont_normal_ip4;
        }
        if (iphoneVersion == "ipad") {
            titleStyle.font = myFont_large_ip4;
            textStyle.font = myFont_normal_ip4;
        }
        titleStyle.normal.textColor = Color.white;
        textStyle.normal.textColor = Color.white;
        if (titleStyle != null && textStyle != null) {
            // Positions use the live Screen size, while rect sizes use SWidth and SHeight taken in
            // Start.
            GUI.Label(new Rect(0.3f * Screen.width, 0.1f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "BESTSCORE", titleStyle);
            // The highlighted row is hidden for BlingBlingRate seconds after BlingTime and then
            // shown. Once twice the rate has passed, BlingTime restarts. Example: a rate of 0.5
            // and BlingTime 10 hide the row until 10.5 and show it until 11, then the cycle
            // restarts.
            if (Globle.Position_Score == 0) {
                if (Time.time > BlingTime + BlingBlingRate) {
                    if (Time.time > BlingTime + BlingBlingRate * 2) BlingTime = Time.time;
                    GUI.Label(new Rect(0.3f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "1st", textStyle);
                    // Scores are read from PlayerPrefs on every OnGUI call; a key never written
                    // shows 0.
                    GUI.Label(new Rect(0.5f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_01").ToString(), textStyle);
                }
            }else {
                GUI.Label(new Rect(0.3f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "1st", textStyle);
                GUI.Label(new Rect(0.5f * Screen.width, 0.3f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_01").ToString(), textStyle);
            }
            // The remaining rows repeat the same pattern one tenth of the screen lower, each with
            // its own PlayerPrefs key.
            if (Globle.Position_Score == 1) {
                if (Time.time > BlingTime + BlingBlingRate) {
                    if (Time.time > BlingTime + BlingBlingRate * 2) BlingTime = Time.time;
                    GUI.Label(new Rect(0.3f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "2nd", textStyle);
                    GUI.Label(new Rect(0.5f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_02").ToString(), textStyle);
                }
            }else {
                GUI.Label(new Rect(0.3f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "2nd", textStyle);
                GUI.Label(new Rect(0.5f * Screen.width, 0.4f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_02").ToString(), textStyle);
            }
            if (Globle.Position_Score == 2) {
                if (Time.time > BlingTime + BlingBlingRate) {
                    if (Time.time > BlingTime + BlingBlingRate * 2) BlingTime = Time.time;
                    GUI.Label(new Rect(0.3f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "3rd", textStyle);
                    GUI.Label(new Rect(0.5f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_03").ToString(), textStyle);
                }
            }else {
                GUI.Label(new Rect(0.3f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "3rd", textStyle);
                GUI.Label(new Rect(0.5f * Screen.width, 0.5f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_03").ToString(), textStyle);
            }
            if (Globle.Position_Score == 3) {
                if (Time.time > BlingTime + BlingBlingRate) {
                    if (Time.time > BlingTime + BlingBlingRate * 2) BlingTime = Time.time;
                    GUI.Label(new Rect(0.3f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "4th", textStyle);
                    GUI.Label(new Rect(0.5f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_04").ToString(), textStyle);
                }
            }else {
                GUI.Label(new Rect(0.3f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "4th", textStyle);
                GUI.Label(new Rect(0.5f * Screen.width, 0.6f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_04").ToString(), textStyle);
            }
            if (Globle.Position_Score == 4) {
                if (Time.time > BlingTime + BlingBlingRate) {
                    if (Time.time > BlingTime + BlingBlingRate * 2) BlingTime = Time.time;
                    GUI.Label(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "5th", textStyle);
                    GUI.Label(new Rect(0.5f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_05").ToString(), textStyle);
                }
            }else {
                GUI.Label(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "5th", textStyle);
                GUI.Label(new Rect(0.5f * Screen.width, 0.7f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), PlayerPrefs.GetInt("Score_Princess_05").ToString(), textStyle);
            }
            // The footer switches to loading... as soon as Loaded is set, while the async load
            // runs.
            if (!Loaded) GUI.Label(new Rect(0.3f * Screen.width, 0.9f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "tap to continue", textStyle); else GUI.Label(new Rect(0.35f * Screen.width, 0.9f * Screen.height, 0.7f * SWidth, 0.3f * SHeight), "loading...", textStyle);
        }
        // In the editor, the c key erases every PlayerPrefs key, including all five saved scores.
        if (Application.isEditor && Input.GetKeyDown("c")) PlayerPrefs.DeleteAll();
        // OnGUI can run several times a frame. The Loaded check makes the level load start only
        // once and ignores further taps.
        if (Input.touchCount > 0 || Input.GetKeyDown("space")) if (!Loaded) {
            Application.LoadLevelAsync("MainMenu_06");
            Loaded = true;
        }
    }
}
