/*
 * Shows five image buttons in a row around the screen centre, each loading a different MainMenu
 * scene, plus a Back button to MainMenu. The space key jumps straight to the Normal_01 scene. It
 * also logs the shared skin best score on every GUI call.
 */
using System;
using UnityEngine;

[Serializable]
public class SkinMode : MonoBehaviour
{
	public Font myFont_large;

	public Font myFont_normal;

	public Texture Normal_01_texture;

	public Texture Normal_02_texture;

	public Texture Normal_03_texture;

	public Texture Normal_04_texture;

	public Texture Normal_05_texture;

	public Texture Normal_02_Locked_texture;

	public Texture Normal_03_Locked_texture;

	public Texture Normal_04_Locked_texture;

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
		// Divisors for button size: each image button is a quarter of the screen wide and a fifth
		// high; with 960x640 that is 240x160 pixels.
		int width = 4;
		int height = 5;
		// The left edges step by a fixed 100 pixels from centre minus 250, so at 960 wide they
		// start at 230, 330, 430, 530 and 630, while each button is 240 wide.
		if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2, Screen.width / width, Screen.height / height), Normal_01_texture, normalTextSetting))
		{
			print("normal_01" + Time.time);
			Application.LoadLevel("MainMenu_01");
		}
		Texture normal = Normal_02_texture;
		if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2, Screen.width / width, Screen.height / height), normal, normalTextSetting))
		{
			print("normal_02" + Time.time);
			Application.LoadLevel("MainMenu_02");
		}
		normal = Normal_03_texture;
		if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2, Screen.width / width, Screen.height / height), normal, normalTextSetting))
		{
			print("normal_03" + Time.time);
			Application.LoadLevel("MainMenu_03");
		}
		normal = Normal_04_texture;
		if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2, Screen.width / width, Screen.height / height), normal, normalTextSetting))
		{
			print("normal_04" + Time.time);
			Application.LoadLevel("MainMenu_04");
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 150, Screen.height / 2, Screen.width / width, Screen.height / height), Normal_05_texture, normalTextSetting))
		{
			print("normal_01" + Time.time);
			Application.LoadLevel("MainMenu_05");
		}
		// Checked inside OnGUI, which runs several times per frame, so the key test is evaluated
		// on each GUI event of the frame the key goes down.
		if (Input.GetKeyDown("space"))
		{
			Application.LoadLevel("Normal_01");
		}
		// Integer division places Back a third of the screen left of centre and a third below it;
		// at 960x640 that is x=160, y=533, size 96x32.
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height / 2 + Screen.height / 3, Screen.width / 10, Screen.height / 20), "Back"))
		{
			Application.LoadLevel("MainMenu");
		}
		print("Skin_Mode   " + Globle_Skin.BestScore);
	}
}
