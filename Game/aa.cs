/*
 * Shows five image buttons scattered over the screen, each loading a different MainMenu scene,
 * plus a Back button to MainMenu and a space-key shortcut to Normal_01. Button positions follow
 * the live screen size, while button sizes use the size cached in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class aa : MonoBehaviour
{
	public Font myFont_large;

	public Font myFont_normal;

	public Texture Normal_01_texture;

	public Texture Normal_02_texture;

	public Texture Normal_03_texture;

	public Texture Normal_04_texture;

	public Texture Normal_05_texture;

	public Texture Normal_06_texture;

	public Texture Normal_02_Locked_texture;

	public Texture Normal_03_Locked_texture;

	public Texture Normal_04_Locked_texture;

	private string iphoneVersion;

	private int SWidth;

	private int SHeight;

	public void Start()
	{
		// Copies the device tag once at start; later changes to Globle.iphoneVersion are not
		// picked up.
		iphoneVersion = Globle.iphoneVersion;
		SWidth = Screen.width;
		SHeight = Screen.height;
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		GUIStyle labelTextSetting = new GUIStyle();
		labelTextSetting.font = myFont_large;
		GUIStyle normalTextSetting = new GUIStyle();
		normalTextSetting.font = myFont_normal;
		labelTextSetting.normal.textColor = Color.blue;
		normalTextSetting.normal.textColor = Color.blue;
		// Each button is 30% of the cached width and height; at 960x640 this one starts at (192,
		// 128) and is 288x192 pixels.
		if (GUI.Button(new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Normal_01_texture, normalTextSetting))
		{
			Application.LoadLevel("MainMenu_01");
		}
		Texture normal = Normal_02_texture;
		if (GUI.Button(new Rect(0.6f * Screen.width, 0.1f * Screen.height, 0.3f * SWidth, 0.3f * SHeight), normal, normalTextSetting))
		{
			Application.LoadLevel("MainMenu_02");
		}
		normal = Normal_03_texture;
		if (GUI.Button(new Rect(0.7f * Screen.width, 0.6f * Screen.height, 0.3f * SWidth, 0.3f * SHeight), normal, normalTextSetting))
		{
			Application.LoadLevel("MainMenu_03");
		}
		normal = Normal_04_texture;
		if (GUI.Button(new Rect(0.1f * Screen.width, 0.5f * Screen.height, 0.3f * SWidth, 0.3f * SHeight), normal, normalTextSetting))
		{
			Application.LoadLevel("MainMenu_04");
		}
		if (GUI.Button(new Rect(0.4f * Screen.width, 0.4f * Screen.height, 0.3f * SWidth, 0.3f * SHeight), Normal_05_texture, normalTextSetting))
		{
			Application.LoadLevel("MainMenu_05");
		}
		if (Input.GetKeyDown("space"))
		{
			Application.LoadLevel("Normal_01");
		}
		// Integer division: at 960x640 the Back button sits at x=160, y=533 and is 96x128 pixels.
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height / 2 + Screen.height / 3, Screen.width / 10, Screen.height / 5), "Back"))
		{
			Application.LoadLevel("MainMenu");
		}
	}
}
