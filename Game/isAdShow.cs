/*
 * On scene start, forces landscape-left orientation and decides from the level name and the iOS
 * major version whether to clear Globle.iAdVisible. ShowAd returns true only for MainMenu,
 * SkinMode and Shop, and it sets ios4 as a side effect. The flag is cleared when exactly one of
 * the two is true: a version 4 or later device in another scene, or an older device in one of
 * those three scenes.
 */
using UnityEngine;

public class isAdShow : MonoBehaviour 
{
	string LevelName;
	bool bShowAd;
	
	bool ios4;
	

	void Awake()
	{		
		
		
	}
	
	// Use this for initialization
	void Start () 
	{
		
		iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeLeft;
		LevelName = Application.loadedLevelName;
		bShowAd = false;
			
		
		
		if(ShowAd() == true)
		{
			if(ios4 == true)
			{				
			}
			else
			{
			Globle.iAdVisible = false;
			}
		}	

	if(ShowAd() == false)
	{
		if(ios4 == true)
		{
			print("4444444444444444444444 dont show");
			Globle.iAdVisible = false;
		}
		else 
		{
			print("3333333333333333333333333 dont show");
		}
		}
}	

	
	void Update () 
	{
		
	}

	bool ShowAd()
	{
		string ver = string.Empty;
		ver = iPhoneSettings.systemVersion;
		
		// With an empty version string, ios4 keeps its previous value, which is false by default.
		if (ver != string.Empty)
		{
			print(ver[0]);
			
			// ios4 means version 4 or later: a first digit of 4 to 9, or a two-digit major
			// version such as "10.x".
			switch (ver[0])
			{						
			case '4':
			case '5':
			case '6':
			case '7':
			case '8':
			case '9':
				ios4 = true;
				break;
			default:
				// For example, "3.1.3" has '.' at index 1 and gives false, while "10.0" has '0'
				// there and gives true.
				ios4 = ver.Length > 1 && char.IsDigit(ver[1]);	
				break;
            }	
		}
		
		switch(LevelName)
		{
			
		case "MainMenu":
			return true;
		
		case "SkinMode":
			return true;
		
		case "Shop":
			return true;
		default:
			return false;
		}
	}
	
	
}
