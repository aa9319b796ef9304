/*
 * Drives the attached AudioSource for background music. Start mutes or unmutes it from
 * Globle_Menu.SoundOn, other objects can call bPause and bPlay by message, and playback stops
 * while the app is paused.
 */
using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{
	public void Start () {
		if (Globle_Menu.SoundOn) {
			TurnOn ();
		} else {
			TurnOff ();
		}
	}
	
	public void Update () {
		
	}
	
	public void bPause(){
		audio.Pause();
	}
	
	public void bPlay() {
		audio.Play();
	}
	
	public void TurnOff () {
		audio.volume = 0;
	}
	
	public void TurnOn () {
		audio.volume = 1;
		// In the Shop scene the unmuted volume is halved to 0.5.
		if (Application.loadedLevelName == "Shop") {
			audio.volume = 0.5f;
		}
	}
	
	public void OnApplicationPause (bool bPause) {
		
		if(audio) {
			if (bPause) {
				audio.Pause();
			} else {
				audio.Play();
			}
		}
	}
}
