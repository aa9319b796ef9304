/*
 * Draws the instruction and loading text for the main menu scenes and records which menu is
 * active. Start resets timeScale, stores the scene name in Globle.MenuName and calls CheckVersion.
 * CheckVersion sets Globle.iphoneVersion from the exact screen resolution, and the font choice
 * here and in the lose and high-score screens reads that value. Update flips loaded once
 * ButtonScript is gone, after which OnGUI adds a loading label. OnGUI rebuilds its styles on each
 * call and chooses text, colour and layout by scene name.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {
	/// <summary>
	/// Its disappearance is the loading signal: Unity's bool conversion is false for a destroyed or
	/// unassigned object, and Update sets loaded at that point.
	/// </summary>
	public GameObject ButtonScript;
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_small;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	public Font myFont_small_ip4;
	private int SWidth;
	private int SHeight;
	/// <summary>
	/// Only ever set to true, so the loading label stays until the scene changes.
	/// </summary>
	private bool loaded = false;
	void Start () {
		Time.timeScale = 1;
		Globle.MenuName = Application.loadedLevelName;
		CheckVersion();
		
	}

	void Update (){
		if(!ButtonScript && !loaded)loaded = true;
	}

	void OnGUI(){
		GUIStyle CustomStyle = new GUIStyle();
		GUIStyle CustomStyle_2 = new GUIStyle();
		GUIStyle CustomStyle_3 = new GUIStyle();
		GUIStyle CustomStyle_4 = new GUIStyle();
		GUIStyle CustomStyle_5 = new GUIStyle();
		GUIStyle CustomStyle_6 = new GUIStyle();
		// The ip4 fonts are the default; the checks below replace them only for the three known
		// device strings.
		CustomStyle.font = myFont_large_ip4;
		CustomStyle_2.font = myFont_normal_ip4;
		CustomStyle_3.font = myFont_small_ip4;
		if(CustomStyle == null || CustomStyle_2 == null || CustomStyle_4 == null || CustomStyle_5 == null)return;
		if(Globle.iphoneVersion == "iphone3"){
	 		CustomStyle.font = myFont_large;
	 		CustomStyle_2.font = myFont_normal;
	 		CustomStyle_3.font = myFont_small;
		}
		if(Globle.iphoneVersion == "iphone4"){
			CustomStyle.font = myFont_large_ip4;
			CustomStyle_2.font = myFont_normal_ip4;
			CustomStyle_3.font = myFont_small_ip4;
		}
			if(Globle.iphoneVersion == "ipad"){
			CustomStyle.font = myFont_large_ip4;
			CustomStyle_2.font = myFont_normal_ip4;
			CustomStyle_3.font = myFont_small_ip4;
		}	
		// The SETTING button appears only in the scene named MainMenu, in the bottom-right corner
		// at 20% by 10% of the screen.
		if(Application.loadedLevelName == "MainMenu"){
			if(GUI.Button(new Rect (Screen.width * 0.8f, Screen.height * 0.9f, Screen.width * 0.2f, Screen.height * 0.1f), "SETTING"))Application.LoadLevel("Setting");
		}

		string text;
		// Each menu scene has its own block, and only the block whose name matches draws anything.
		// Instruction text uses the small style, CustomStyle_3.
		if(Application.loadedLevelName == "MainMenu_Classical"){
			CustomStyle.normal.textColor = Color.white;
			CustomStyle_2.normal.textColor = Color.white;
			CustomStyle_3.normal.textColor = Color.white;
			text = "Use tilt to control";
			GUI.Label(new Rect (Screen.width * 0.21f, Screen.height * 0.6f, 0.7f * SWidth, 0.3f * SHeight), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "LOADING...", CustomStyle_3);
		}

		if(Application.loadedLevelName == "MainMenu_01"){
			CustomStyle.normal.textColor = Color.white;
			CustomStyle_2.normal.textColor = Color.white;
			CustomStyle_3.normal.textColor = Color.white;
			text = "use tilt to control, tap to pause";
			GUI.Label(new Rect (Screen.width * 0.21f, Screen.height * 0.65f, 0.7f * SWidth, 0.3f * SHeight), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "loading...", CustomStyle_3);
		}
		if(Application.loadedLevelName == "MainMenu_02"){
			CustomStyle.normal.textColor = Color.blue;
			CustomStyle_2.normal.textColor = Color.blue;
			CustomStyle_3.normal.textColor = Color.white;
			text = "use tilt to control, tap to pause";
			GUI.Label(new Rect (Screen.width * 0.21f, Screen.height * 0.62f, 0.7f * SWidth, 0.3f * SHeight), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "loading...", CustomStyle_3);
		}
		if(Application.loadedLevelName == "MainMenu_03"){
			// While PGAdvertise reports an ad showing, nothing further is drawn in this scene on
			// that call.
			if(PGAdvertise.sharedInstance.IsShowing())return;
			CustomStyle.normal.textColor = Color.white;
			CustomStyle_2.normal.textColor = Color.white;
			CustomStyle_3.normal.textColor = Color.white;
			text = "use tilt to control, tap to pause";
			GUI.Label(new Rect (Screen.width * 0.21f, Screen.height * 0.6f, 0.7f * SWidth, 0.3f * SHeight), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "loading...", CustomStyle_3);
		}
		if(Application.loadedLevelName == "MainMenu_04"){
			if(PGAdvertise.sharedInstance.IsShowing())return;
			CustomStyle.normal.textColor = Color.white;
			CustomStyle_2.normal.textColor = Color.white;
			CustomStyle_3.normal.textColor = Color.white;
			text = "USE TILT TO CONTROL, TAP TO PAUSE";
			// Unlike the other scenes, this label is sized from the live Screen size and placed
			// near the bottom, at 90% of height.
			GUI.Label(new Rect (Screen.width * 0.25f, Screen.height * 0.9f, 0.9f * Screen.width, 0.2f * Screen.height), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "LOADING...", CustomStyle_3);
		}
		if(Application.loadedLevelName == "MainMenu_05"){
			CustomStyle.normal.textColor = Color.blue;
			CustomStyle_2.normal.textColor = Color.blue;
			CustomStyle_3.normal.textColor = Color.white;
			text = "Use tilt to control, tap to pause";
			GUI.Label(new Rect (Screen.width * 0.21f, Screen.height * 0.57f, 0.7f * SWidth, 0.3f * SHeight), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "Loading...", CustomStyle_3);
		}
		// MainMenu_06 shows no instruction text and draws its loading label in the normal-size
		// style.
		if(Application.loadedLevelName == "MainMenu_06"){
			CustomStyle.normal.textColor = Color.white;
			CustomStyle_2.normal.textColor = Color.white;
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "loading...", CustomStyle_2);
		}
		if(Application.loadedLevelName == "MainMenu_07"){
			CustomStyle.normal.textColor = Color.white;
			CustomStyle_2.normal.textColor = Color.white;
			CustomStyle_3.normal.textColor = Color.white;
			text = "use tilt to control, tap to pause";
			GUI.Label(new Rect (Screen.width * 0.21f, Screen.height * 0.6f, 0.7f * SWidth, 0.3f * SHeight), text, CustomStyle_3);
			if(loaded)GUI.Label(new Rect (Screen.width * 0.4f, Screen.height * 0.75f, 0.7f * SWidth, 0.3f * SHeight), "loading...", CustomStyle_3);
		}

	}
	/// <summary>
	/// Maps three landscape resolutions to device strings: 480x320 to iphone3, 960x640 to iphone4
	/// and 1024x768 to ipad. Any other size, including these sizes in portrait, leaves
	/// Globle.iphoneVersion as it was. It also refreshes SWidth and SHeight, which the label sizes
	/// use.
	/// </summary>
	public void CheckVersion(){
		SWidth = Screen.width;
		SHeight = Screen.height;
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
}
