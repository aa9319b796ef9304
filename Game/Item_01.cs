/*
 * Handles the player's item pickups. Each trigger contact is matched on the other collider's tag;
 * the matching branch applies that item's effect to the Player component on this object or to
 * Globle counters, destroys the pickup, and usually bumps Globle.getItem and clears the emitter's
 * shadow. Start sets the audio volume from Globle_Menu.SoundOn and, on Level_05 only, caches the
 * NinjaShadow script that the bullet-clearing and ball branches call into. Bullet clearing runs as
 * a delayed coroutine, started by a pickup or by pressing q.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Item_01
 : MonoBehaviour
{
	public  GameObject  NinjaShadow;

	private  NinjaShadow  NinjaShadowScript;

	public  AudioClip  Audio_Item;

	public  AudioClip  Audio_Item_02;

	public  float  PlayerSlowSpeed;

	public  float  BulletSlowSpeedScale;

	public  float  BulletHighSpeedScale;

	/// <summary>
	/// This value is compared against squared distance, so 25 clears bullets within 5 units.
	/// </summary>
	public  float  DestroyBulletDistance;

	public  GameObject  ExplosionPrefab;

	public  GameObject  boom;

	public  GameObject  bonus;

	public  GameObject  Life;

	public void  Start (){
		if ( Globle_Menu.SoundOn  )			TurnOn ();
		else			TurnOff ();
		
		if (Application.loadedLevelName == "Level_05")		{
			if ( NinjaShadow  )			NinjaShadowScript = (NinjaShadow) this.NinjaShadow.GetComponent("NinjaShadow");
			else			print ("NinjaShadow is null");
		}
	}
	
	public void  Update (){
		if ( Input.GetKeyDown ("q")  ) {
			StartCoroutine(DestroyBullet ());
		}
	}
	
	public void  OnTriggerEnter ( Collider otherObject  ) {
		Player Player = (Player) gameObject.GetComponent("Player");
		if ( Player.invincibility  ) {
		}
		
		// This check stands apart from the else-if chain below. Unlike most branches, it plays its
		// sound only when SoundOn is set.
		if ( otherObject.tag == "Player_SlowSpeed"  ) {
			if( Globle_Menu.SoundOn ){
				audio.clip = Audio_Item;
				audio.Play();
			}
			Player.PlayerSpeed = PlayerSlowSpeed;
			Globle.getItem ++;
			Destroy(otherObject.gameObject);
			Player.Get_ItemPlayerSlow = true;
			Player.ItemPlayerSlowTime = Time.time;
			ItemEmiiter.DestroyShadow();
			
		}
		
		//DestroyBullet
		if ( otherObject.tag == "Player_DestroyBullet"  ) {
			Globle.Score += 50;
			// The item display time is set two seconds ahead of now.
			Globle.ItemShowTime = Time.time + 2;
			StartCoroutine(DestroyBullet ());
			GameObject PlayerDestroyBullet = null;
			PlayerDestroyBullet = otherObject.gameObject;
			if ( (((PlayerDestroyBullet) ? 1 : 0) & ((this.boom) ? 1 : 0))!= 0  )				Instantiate(this.boom, PlayerDestroyBullet.transform.position, Quaternion.identity);
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			ItemEmiiter.DestroyShadow();
		}
		
		else if ( otherObject.tag == "Bullet_Slow"  ) {
			audio.clip = Audio_Item;
			audio.Play();
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time + 2;
			BulletSlow();
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			ItemEmiiter.DestroyShadow();
		}
		else if ( otherObject.tag == "Bullet_High"  ) {
			audio.clip = Audio_Item;
			audio.Play();
			BulletHigh();
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			ItemEmiiter.DestroyShadow();
		}
		else if ( otherObject.tag == "Player_Bonus"  ) {
			audio.clip = Audio_Item;
			audio.Play();
			Globle.Score += 300;
			Globle.ItemShowTime = Time.time + 2;
			Globle.addWonderful +=3;
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			ItemEmiiter.DestroyShadow();
			GameObject PlayerBonus = null;
			PlayerBonus = otherObject.gameObject;
			if( PlayerBonus && (this.bonus))
				Instantiate(this.bonus, PlayerBonus.transform.position, Quaternion.identity);
			
		}
		else if ( otherObject.tag == "Slow_Motion"  ) {
			audio.clip = Audio_Item;
			audio.Play();
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time + 2;
			// Halves time for everything scaled by Time.timeScale, not just the player; the pickup
			// time is recorded on Player alongside it.
			Time.timeScale = 0.5f;
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			Player.Get_ItemSlowMotion = true;
			Player.ItemSlowMotionTime = Time.time;
			ItemEmiiter.DestroyShadow();

		}
		else if ( otherObject.tag == "Player_Lives"  ) {
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time + 2;
			
			audio.clip = Audio_Item;
			audio.Play();
			Globle.LifeAdd = true;
			if ( ((this.Life) ? 1 : 0)!= 0  )			this.Life.SendMessage("PlayParticles");
			
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			// Lives rise by one only while below 5, so 5 is the cap. At the cap the pickup still
			// scores and is destroyed.
			if ( (int)((Player.Lives < 5) ? 1 : 0) != 0  )			Player.Lives ++;
			ItemEmiiter.DestroyShadow();
		}
		
		//Ball
		else if ( otherObject.tag == "Ball"  ) {
			// The ball sound plays only when sound is on and a clip is assigned.
			if ( (((Globle_Menu.SoundOn) ? 1 : 0) & ((Audio_Item_02) ? 1 : 0))!= 0  )			{
				audio.volume = 0.5f;
				audio.clip = Audio_Item_02;
				audio.Play();
				audio.volume = 1;
			}
			
			Globle.Score += 50;
			Destroy(otherObject.gameObject);
			ItemEmiiter.DestroyShadow_Ball();
			// Without the cached script (any level other than Level_05, or no NinjaShadow
			// assigned), only a message is printed.
			if ( ((NinjaShadowScript) ? 1 : 0)!= 0  )			NinjaShadowScript.StartCoroutine(NinjaShadowScript.GetBall ());
			else			print (" NinjaShadowScript is null");
		}
	}
	
	public  IEnumerator  DestroyBullet (){
		// The half-second wait comes before the search, so bullets spawned during it are caught as
		// well.
		yield return  new WaitForSeconds (0.5f);
		audio.clip = Audio_Item;
		audio.Play();
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Bullet");
		foreach (GameObject go in gos ) {
			Vector3 diff = go.transform.position - transform.position;
			float curDistance = diff.sqrMagnitude;
			if ( curDistance < DestroyBulletDistance  ) {
				Destroy(go);
				// Keeps the global live-bullet count in step with each bullet removed here.
				Globle.CurrentBulletCount --;
				// Unity defers Destroy to the end of the frame, so go's position is still readable
				// here.
				Instantiate(ExplosionPrefab, go.transform.position, Quaternion.identity);
			}
		}
		if (!NinjaShadowScript)		print (" NinjaShadowScript is null");
		else		NinjaShadowScript.BigEnlarge ();
	}
	
	//Effect functions
	
	public void  BulletSlow (){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Bullet");
		foreach (GameObject go in gos ) {
			Bullet_Normal BulletScript = (Bullet_Normal) go.GetComponent("Bullet_Normal");
			
			// Only bullets alive at this moment are affected, and repeated pickups stack: two
			// pickups at 0.5 leave bullets at a quarter speed.
			BulletScript.currentSpeed *= BulletSlowSpeedScale;
		}
	}
	
	public void  BulletHigh (){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Bullet");
		foreach (GameObject go in gos ) {
			Bullet_Normal BulletScript = (Bullet_Normal) go.GetComponent("Bullet_Normal");
			
			// Works the same way as BulletSlow, using BulletHighSpeedScale.
			BulletScript.currentSpeed *= BulletHighSpeedScale;
		}
	}
	
	public void  TurnOff (){
		audio.volume =0;
	}
	
	public void  TurnOn (){
		audio.volume =1;
	}
}
