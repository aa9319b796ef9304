/*
 * Draws the best-score screen with Unity's immediate-mode GUI: a "BestScore" title and five ranked
 * rows whose scores are read from PlayerPrefs keys Score_Ninja_01 to Score_Ninja_05. Each text is
 * drawn in white and again in black, offset 2 pixels right and down. The row whose index equals
 * Globle.Position_Score blinks on a timer kept in BlingTime, while the other rows draw on every
 * call. Fonts follow the device string copied from Globle.iphoneVersion in Start. A touch or the
 * space key starts an asynchronous load of MainMenu_05 once, guarded by Loaded, which also
 * switches the footer text to a loading message.
 */
using UnityEngine;

[System.Serializable]
public class HighScore_05 : MonoBehaviour {
	public Font myFont_large;
	public Font myFont_normal;
	public Font myFont_large_ip4;
	public Font myFont_normal_ip4;
	private int Position_Score = -1;
	/// <summary>
	/// Length in seconds of each blink phase; the highlighted row is hidden for one phase and shown
	/// for the next.
	/// </summary>
	public float BlingBlingRate;
	private float BlingTime;
	private int SWidth;
	private int SHeight;
	/// <summary>
	/// Set once loading starts; it blocks repeat load calls and selects the footer text.
	/// </summary>
	private bool Loaded;
	private string iphoneVersion;
	public void  Start (){
	iphoneVersion = Globle.iphoneVersion;
	// Label widths and heights use these Start-time sizes, while label positions use the current
	// Screen size on every call.
	SWidth = Screen.width;
	SHeight = Screen.height;
	Loaded=false;
	// Resets the time scale to 1 so Time.time advances; at a scale of 0 the blink timer would
	// never move.
	Time.timeScale = 1;
	// Starting the timer now makes the highlighted row begin in its hidden phase.
	BlingTime = Time.time;
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, so the styles are rebuilt on every call and all
	/// drawing and input checks repeat each time.
	/// </summary>
	public void  OnGUI (){
	GUIStyle myStyle1 = new GUIStyle();
	GUIStyle myStyle2 = new GUIStyle();
	GUIStyle myShadow1 = new GUIStyle();
	GUIStyle myShadow2 = new GUIStyle();
		GUIStyle buttonStyle = new GUIStyle();
		GUIStyle buttonStyle_ = new GUIStyle();
		GUIStyle buttonStyle1 = new GUIStyle();
		GUIStyle buttonStyle1_ = new GUIStyle();
	// A version string matching none of the three cases leaves the styles on the default font;
	// iphone4 and ipad share the same fonts.
	if(iphoneVersion=="iphone3")
	{
		myStyle1.font = myFont_large;
		myShadow1.font = myFont_large; //set the font to write with
		myStyle2.font = myFont_normal;
		myShadow2.font = myFont_normal; //set the font to write with
	}
	if(iphoneVersion=="iphone4")
	{
		myStyle1.font = myFont_large_ip4;
		myShadow1.font = myFont_large_ip4; //set the font to write with
		myStyle2.font = myFont_normal_ip4;
		myShadow2.font = myFont_normal_ip4; //set the font to write with		
	}
	if(iphoneVersion=="ipad")
	{
		myStyle1.font = myFont_large_ip4;
		myShadow1.font = myFont_large_ip4; //set the font to write with
		myStyle2.font = myFont_normal_ip4;
		myShadow2.font = myFont_normal_ip4; //set the font to write with
	}

	
	myStyle1.normal.textColor = Color.white;
	myStyle2.normal.textColor = Color.white;
	myShadow1.normal.textColor = Color.black;
	myShadow2.normal.textColor = Color.black;

	

	if(myStyle1!=null && myStyle2!=null && myShadow1!=null && myShadow2!=null)
	{
	// Write Top here 
	GUI.Label(new Rect((0.35f)*Screen.width,(0.1f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"BestScore",myStyle1);
	// The black copy sits 2 pixels right and down of the white label, giving every text a drop
	// shadow.
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.1f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"BestScore",myShadow1);
	//BestList
	if(Globle.Position_Score==0)
	{
	// The trailing semicolon makes this branch empty, so nothing is drawn for the first
	// BlingBlingRate seconds after BlingTime.
	if(Time.time <= BlingTime + BlingBlingRate);
	else
	{
		// Between one and two rates the row shows; past two rates BlingTime jumps to now, the row
		// still draws once, then hides again. With rate 0.5 and BlingTime 10, the row is hidden
		// until 10.5, shown until 11.0, then the cycle restarts.
		if(Time.time <= BlingTime + BlingBlingRate*2);
		else
			BlingTime=Time.time;
	GUI.Label(new Rect((0.35f)*Screen.width,(0.3f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"1st",myStyle2);
	// PlayerPrefs.GetInt returns 0 for a key that was never saved, so empty slots show 0.
	GUI.Label(new Rect((0.55f)*Screen.width,(0.3f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_01").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.3f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"1st",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.3f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_01").ToString(),myShadow2);		
	}
	}
	else
	{
	// Rows that are not highlighted draw on every call; each rank sits 0.1 of the screen height
	// below the one above, starting at 0.3.
	GUI.Label(new Rect((0.35f)*Screen.width,(0.3f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"1st",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.3f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_01").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.3f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"1st",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.3f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_01").ToString(),myShadow2);
	}
	
	if(Globle.Position_Score==1)
	{
	if(Time.time <= BlingTime + BlingBlingRate);
	else
	{
		if(Time.time <= BlingTime + BlingBlingRate*2);
		else
			BlingTime=Time.time;
	GUI.Label(new Rect((0.35f)*Screen.width,(0.4f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"2nd",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.4f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_02").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.4f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"2nd",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.4f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_02").ToString(),myShadow2);		
	}
	}
	else
	{
	GUI.Label(new Rect((0.35f)*Screen.width,(0.4f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"2nd",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.4f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_02").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.4f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"2nd",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.4f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_02").ToString(),myShadow2);
	}
	if(Globle.Position_Score==2)
	{
	if(Time.time <= BlingTime + BlingBlingRate);
	else
	{
		if(Time.time <= BlingTime + BlingBlingRate*2);
		else
			BlingTime=Time.time;
	GUI.Label(new Rect((0.35f)*Screen.width,(0.5f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"3rd",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.5f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_03").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.5f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"3rd",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.5f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_03").ToString(),myShadow2);
}
	}
	else
	{
	GUI.Label(new Rect((0.35f)*Screen.width,(0.5f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"3rd",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.5f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_03").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.5f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"3rd",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.5f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_03").ToString(),myShadow2);
	}
	
	if(Globle.Position_Score==3)
	{
	if(Time.time <= BlingTime + BlingBlingRate);
	else
	{
		if(Time.time <= BlingTime + BlingBlingRate*2);
		else
			BlingTime=Time.time;
	GUI.Label(new Rect((0.35f)*Screen.width,(0.6f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"4th",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.6f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_04").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.6f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"4th",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.6f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_04").ToString(),myShadow2);		
	}
	}
	else
	{
	GUI.Label(new Rect((0.35f)*Screen.width,(0.6f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"4th",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.6f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_04").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.6f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"4th",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.6f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_04").ToString(),myShadow2);
	}
	
	if(Globle.Position_Score==4)
	{
	if(Time.time <= BlingTime + BlingBlingRate);
	else
	{
		if(Time.time <= BlingTime + BlingBlingRate*2);
		else
			BlingTime=Time.time;
	GUI.Label(new Rect((0.35f)*Screen.width,(0.7f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"5th",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.7f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_05").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.7f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"5th",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.7f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_05").ToString(),myShadow2);		
}
	}
	else
	{
	GUI.Label(new Rect((0.35f)*Screen.width,(0.7f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"5th",myStyle2);
	GUI.Label(new Rect((0.55f)*Screen.width,(0.7f)*Screen.height,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_05").ToString(),myStyle2);
	GUI.Label(new Rect((0.35f)*Screen.width + 2,(0.7f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),"5th",myShadow2);
	GUI.Label(new Rect((0.55f)*Screen.width + 2,(0.7f)*Screen.height + 2,0.7f*SWidth,0.3f*SHeight),PlayerPrefs.GetInt("Score_Ninja_05").ToString(),myShadow2);
	}

	// Write Bottom here 

	if(!Loaded)
	GUI.Label(new Rect((0.35f)*Screen.width,(0.9f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"Tap to continue",myShadow2);
	else
	GUI.Label(new Rect((0.37f)*Screen.width,(0.9f)*Screen.height,0.7f*SWidth,0.3f*SHeight),"LOADING...",myShadow2);

	}


// In the editor, pressing c clears every saved PlayerPrefs value, including all five stored
// scores.
if (Application.isEditor && Input.GetKeyDown("c"))
	PlayerPrefs.DeleteAll();
	


// touchCount stays above zero while a finger is held, so without the Loaded guard the load would
// start again on every call.
if (Input.touchCount>0 || Input.GetKeyDown("space"))
    {
	if(!Loaded)
	{
		Application.LoadLevelAsync("MainMenu_05");
		Loaded=true;
	}
	}
	
	}
}
