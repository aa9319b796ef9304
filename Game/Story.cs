/*
 * Plays a slideshow of tex_Story images on the attached GUITexture. A large tap area advances one
 * image per tap, and a corner Skip button jumps straight to build scene 2. A "tap to continue"
 * hint appears once ShowTipTime seconds pass without a tap. LoadMainMenu hides both buttons after
 * a load starts, so the load is requested only once.
 */
using UnityEngine;

public class Story : MonoBehaviour {
	public Texture2D[] tex_Story;
	private int Stage;
	public float ShowTipTime;
	private float Timer;
	public Texture2D texVirtualShopButton;
	public Texture2D Skip;
	public AudioClip Audio_Story01;
	public AudioClip Audio_Story02;
	
	private bool bShowTip;	
	public Font myFont_normal;
	public Font myFont_normal_ip4;

	GUIStyle stl_large = new GUIStyle();
	GUIStyle stl_normal = new GUIStyle();
	GUIStyle stl_normal_ip4 = new GUIStyle();
	
	private bool LoadMainMenu;
		
	void Start () 
	{
		LoadMainMenu = false;
		Stage = 0;
		bShowTip = false;
		Timer = Time.time;
		// Stretches the GUITexture over the whole screen. Start does not assign tex_Story[0], so
		// the first slide is whatever texture the GUITexture already holds.
		guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		
		
		if(Globle.iphoneVersion == "iphone3")
		{
			stl_normal.font = myFont_normal;
		}
		
		if(Globle.iphoneVersion == "iphone4" || Globle.iphoneVersion == "ipad")
		{
			stl_normal.font = myFont_normal_ip4;
		}
		stl_normal.normal.textColor =Color.white;
	}
	
	void Update () 
	{
		if(Time.time > Timer + ShowTipTime)
			bShowTip = true;
	}
	
	void OnGUI () 
	{
		 if (!LoadMainMenu&&GUI.Button(new Rect(0.05f * Screen.width, 0.05f * Screen.height, 0.80f * Screen.width, 0.80f * Screen.height), texVirtualShopButton, stl_large))
		{
			ShowNext();
		}
	
	if (!LoadMainMenu&&GUI.Button(new Rect(0.85f * Screen.width, 0.85f * Screen.height, 0.15f * Screen.width, 0.15f * Screen.height), Skip, stl_large))
		{
			Application.LoadLevelAsync(2);
			LoadMainMenu=true;
		}
	
		if (bShowTip)
		{
			GUI.Label(new Rect(0.05f * Screen.width, 0.9f * Screen.height, 0.7f * Screen.width, 0.3f * Screen.height), "tap to continue" , stl_normal);
		
		}
	}
	
	private void ShowNext()
	{
		Timer = Time.time;
		Stage ++;
		bShowTip = false;
		// Example: with three images, the third tap makes Stage 3 and loads scene 2 instead of
		// indexing past the array.
		if(Stage >= tex_Story.Length)
		{
			Application.LoadLevelAsync(2);
			LoadMainMenu=true;
		}
		else
		{
			if(Stage == 2)
			{
			}
			// Slide 1 gets black hint text; every other slide gets white.
			if(Stage == 1)
			{
				stl_normal.normal.textColor = Color.black;
			}
			else
			{
				stl_normal.normal.textColor =Color.white;
			}
			guiTexture.texture = tex_Story[Stage];
		}
	}
}
