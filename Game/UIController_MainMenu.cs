/*
 * Toggles main-menu sound, loads the story scene and quits. Start matches the visible sound button
 * to the global AudioListener volume, and each sound handler sets that volume to 0 or 1 and swaps
 * which of the two button objects is active.
 */
using UnityEngine;

public class UIController_MainMenu : MonoBehaviour {
	
	public GameObject SoundOnButtonObj;
	public GameObject SoundOffButtonObj;
	public GameObject GetPointsButtonObj;
    public GameObject StoryButtonObj;
	
	private static UIController_MainMenu m_pIns;
	
	void Start ()
	{
		m_pIns = this;
		
		// Only exact volumes of 1 and 0 pick a button; any other volume leaves both objects as the
		// scene set them.
		if(AudioListener.volume == 1.0f) {
			SoundOnButtonObj.active = true;
			SoundOffButtonObj.active = false;
		}
		else if(AudioListener.volume == 0.0f) {
			SoundOffButtonObj.active = true;
			SoundOnButtonObj.active	= false;
		}
	}
    void Update()
    {


    }
	void Invoke_SoundOn()
	{
		Debug.Log("Sound On Controller");
		AudioListener.volume = 1;
		SoundOffButtonObj.active = false;
		SoundOnButtonObj.active	= true;
	}

    void Invoke_SoundOff()
	{
		Debug.Log("Sound Off Controller");
		AudioListener.volume = 0.0f;
		SoundOffButtonObj.active = true;
		SoundOnButtonObj.active	= false;
	}
    void Invoke_LoadStoryScene()
    {
        StoryButtonObj.active = false;

        Application.LoadLevelAsync("Story");
    }
	void Invoke_Quit()
	{
		Debug.Log("Quit");
		FlurryAndroid.onEndSession();
		Application.Quit();
	}
	
}
