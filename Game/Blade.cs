/*
 * Each frame the blade is placed on the Player transform, pushed 0.7 units toward the side given
 * by Globle.Horizontal, lowered 0.12 units and tilted 30 degrees toward that side. When a collider
 * tagged "Bullet" enters its trigger while the player is not protected or broken, it destroys the
 * bullet, spawns an explosion, updates the shared Globle counters and pulses the NinjaShadow
 * component. Start resets Globle.Block and caches that component.
 */
using UnityEngine;

[System.Serializable]
public class Blade : MonoBehaviour {
	public GameObject NinjaShadow;
	private NinjaShadow NinjaShadowScript;
	public Transform Player;
	public GameObject ExplosionPrefab;
	bool VectorRight;
	
	public void  Start () {
		// Starting as facing right means the first frames with no input put the blade on the
		// right.
		VectorRight = true;
		Globle.Block = 0;
		if (NinjaShadow)
			NinjaShadowScript = (NinjaShadow)NinjaShadow.GetComponent("NinjaShadow");
			else
				print("NinjaShadow is null");
		}
	
	public void  Update () {//player 
		 // The three copies leave the blade exactly on the player, so the offsets below start
		 // fresh each frame instead of piling up.
		 float pos_z = Player.position.z;
		 transform.position = new Vector3(transform.position.x, transform.position.y, pos_z);
		 
		 float pos_y = Player.position.y;
		 transform.position = new Vector3(transform.position.x, pos_y, transform.position.z);
		 
		 float pos_x = Player.position.x;
		 transform.position = new Vector3(pos_x, transform.position.y, transform.position.z);
		 
		
		if(Globle.Horizontal>0)
		{;
			float ps_x = transform.position.x+0.7f;
			transform.position = new Vector3(ps_x, transform.position.y, transform.position.z);
			VectorRight = true;
		}
		if(Globle.Horizontal<0)
		{
			float ps_x = transform.position.x-0.7f;
			transform.position = new Vector3(ps_x, transform.position.y, transform.position.z);
			VectorRight = false;
		}
		// With no input the stored VectorRight keeps the last side; after a left press the blade
		// stays 0.7 left of the player.
		if(Globle.Horizontal==0)
		if(VectorRight)
		{
			float ps_x = transform.position.x+0.7f;
			transform.position = new Vector3(ps_x, transform.position.y, transform.position.z);
		}
		else
		{
			float ps_x = transform.position.x-0.7f;
			transform.position = new Vector3(ps_x, transform.position.y, transform.position.z);
		}
		
		//Down
		 float ps_y = transform.position.y-0.12f;
		 transform.position = new Vector3(transform.position.x, ps_y, transform.position.z);
		
		//rotate
		
		if(VectorRight)
			transform.rotation = Quaternion.AngleAxis (30, -Vector3.forward);
		else
			transform.rotation = Quaternion.AngleAxis (-30, -Vector3.forward);	
		
	}
	
	public void  OnTriggerEnter ( Collider otherObject   ){
		Player PlayerScript = (Player)Player.gameObject.GetComponent("Player");
		// Any of these player flags skips the hit, so the bullet survives and no score is given.
		if(global::Player.invincibility || global::Player.Get_ItemInvincibilityTime || global::Player.GetHit)
			return;
		if (otherObject.tag == "Bullet" && !global::Player.broken) {
			// Play a sound if there is one attached to the audio source
			if(Globle_Menu.SoundOn)
				audio.Play();
			// Destroyed bullet
			Destroy(otherObject.gameObject);
			
			// Instantiate explosion
			Instantiate(ExplosionPrefab, otherObject.transform.position, Quaternion.identity);
			++Globle.Block;
			// Each block adds 50 points and keeps the block display up for two seconds from now.
			Globle.Score+=50;
			Globle.BlockShowTime=Time.time+2.0f;
			Globle.CurrentBulletCount--;
			if(NinjaShadowScript)
				NinjaShadowScript.SmallEnlarge();
				else
				print("NinjaShadowScript is null");
		}
	}
}
