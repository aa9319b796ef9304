using UnityEngine;


/// <summary>
/// A rainbow zone: a normal one fades in while the player stays inside and rewards once when fully
/// opaque; the one named DodgingRainbow hides the player and makes them invincible.
/// </summary>
public class Rainbow : MonoBehaviour
{
	public AudioClip Audio_ChargeUp;	//set audio clip for sound when player charge up
	public AudioClip Audio_ChargeFinish;	//set audio clip for sound when player charge up to 100%
	public GameObject GO_RainbowParticle; 	//for particle gameObject
	public bool PlayerEnter; 	//to detect player whether go into the area
	public float RainbowSpeed;	//speed of rainbow becomes visible
	private RainbowParticle RainbowParticleScript;	//for instance of RainbowParticle Script
	private float SoundPlayTimer;	//to play sound periadocaul
	public float SoundPlayTimerRate;	//interval between one sound and the next
	private bool DodgingRainbow;	//true if it is a dodging rainbow
	private GameObject GO_Player;	//for the instance of the player gameObject
	private Player PlayerScript;	//for the instance of the player script
	
	// Use this for initialization
	public void Start ()
	{
		// Starts fully transparent so charging begins from zero.
		float r = 0;
		Color tmp = renderer.material.color;  //set up a temporary variable for changing the color
		tmp.a = r;	//set the alphs channel = r;
		renderer.material.color= tmp;	//set the alphs channel = r;
		PlayerEnter = false;
		if(GO_RainbowParticle)	//if there is a particle attahced
			RainbowParticleScript = ((RainbowParticle)GO_RainbowParticle.GetComponent(typeof(RainbowParticle)));	//for instance the RainbowParticleScript
		SoundPlayTimer = Time.time;
		
		// The dodging behaviour is chosen only by this exact object name.
		if(transform.gameObject.transform.name == "DodgingRainbow")
			DodgingRainbow = true;
		else
			DodgingRainbow = false;
		
		GO_Player = GameObject.Find("Player");
		if(GO_Player)
			PlayerScript = ((Player)GO_Player.GetComponent(typeof(Player)));
		else
			print("Player is nulll");
	}
	
	// Update is called once per frame
	public void  Update (){
		
		if(PlayerEnter)	//if player enter the rainbow area
		{
			if(renderer.material.color.a < 1f)	//if the alpha < 1
			{
				// With RainbowSpeed 0.5 a full charge takes two seconds of staying inside; alpha
				// is kept on exit.
				float a = renderer.material.color.a + RainbowSpeed * Time.deltaTime;	//set a value for emulating the rainbow becomes visible
				Color tmp = renderer.material.color;	//set up a temporary variable for changing the color
				tmp.a = a;	//set the alphs channel = a;
				renderer.material.color= tmp;	//set the alphs channel = a;
				// Alpha passes 1 once, since the outer test stops further growth, so the reward is
				// given once per rainbow.
				if(renderer.material.color.a >= 1f)	//if rainbow is fully visible
				{
					// Requires GO_RainbowParticle to be set in Start.
					if(RainbowParticleScript.bRender == false)	//if bRender = false
						RainbowParticleScript.bRender = true;	//set bRender = true
					if(Globle_Menu.SoundOn)
					{
						audio.clip = Audio_ChargeFinish;	//set audioClip to Audio_ChargeFinish
						audio.Play ();	// play the audio
					}
					Globle.Wonderful += 1;		//add 1 to Wonderful number when get one wonderful
					Globle.FeverWonderful += 1;		//add 1 to FeverWonderful number when get one wonderful
					Globle.WonderfulShowTime = Time.time + 2;
					Globle.Score += 200;
				}
					
			}
		}
	}
	
	public void OnTriggerEnter (Collider otherObject){
		// Only the player charges a rainbow or hides in a dodging one.
		if(otherObject.tag != "Player")
			return;
		if(DodgingRainbow)	//if it is a dodging rainbow
		{
			Player.invincibility = true; //Set invincibility to true
			PlayerScript.bHide = true;//Set bHide to true for hiding Player
		}else
		{
			PlayerEnter = true;	//player enter the rainbow area
			// A nearly charged rainbow stays silent.
			if(renderer.material.color.a >= 0.9f)	//if the rainbow is visible, don't play the sound
				return;
			// Limits the charge sound to one per SoundPlayTimerRate seconds on repeated entry.
			if(Time.time > SoundPlayTimer + SoundPlayTimerRate)
			{
				SoundPlayTimer = Time.time;
				if(Globle_Menu.SoundOn)
				{
					audio.clip = Audio_ChargeUp;	//set audioClip to Audio_ChargeUp
					audio.Play ();	// play the audio	
				}
			}
		}
	}
	
	public void OnTriggerExit (Collider otherObject){
		if(otherObject.tag != "Player")
			return;
		if(DodgingRainbow)	//if it is a dodging rainbow
		{
			Player.invincibility = false; //Set invincibility to false
			PlayerScript.bHide = false; //Set bHide to false for showing Player
		}else
			PlayerEnter = false;	//PlayerEnter == false
	}
	
	public void  DoSomething (){}
}
