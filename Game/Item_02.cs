/*
 * Applies item pickups to the player this component is attached to and clears bullets around it.
 * OnTriggerEnter matches the touched object's tag to an effect, then destroys the item, counts it
 * in Globle.getItem and removes the item's shadow; the bullet-clearing effect runs as a delayed
 * coroutine, and the two bullet-speed effects rescale every object tagged Bullet.
 */
using UnityEngine;
using System.Collections;

public class Item_02 : MonoBehaviour 
{
	public AudioClip Audio_Item;
	public float	 PlayerSlowSpeed;
	public float	 BulletSlowSpeedScale; 	//Bullet Slow item
	public float	 BulletHighSpeedScale; 	//Bullet High item
	/// <summary>
	/// Compared with the squared distance in DestroyBullet, so it is a squared radius: a value of 4
	/// clears bullets within 2 units.
	/// </summary>
	public float	 DestroyBulletDistance;
	public GameObject ExplosionPrefab;
	public GameObject boom;
	public GameObject bonus;
	public void  Start (){}
	
	// Update is called once per frame
	public void  Update (){
		// The q key fires the same bullet clearing as the item.
		if(Input.GetKeyDown("q"))
		 StartCoroutine_Auto(DestroyBullet());
	}
	
	public void OnTriggerEnter(Collider otherObject)
	{
		// The Player component is read from this object itself, so this script has to sit on the
		// player.
		Player PlayerScript = ((Player)gameObject.GetComponent("Player"));
		if(otherObject.tag=="Player_SlowSpeed")
		{
			audio.clip= Audio_Item;
			audio.Play();
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time +  2f;
			PlayerScript.PlayerSpeed=PlayerSlowSpeed;
			Globle.getItem ++;
			Destroy(otherObject.gameObject);
			
			Player.Get_ItemPlayerSlow = true;
			PlayerScript.ItemPlayerSlowTime = Time.time;
			//cancel the shadow of item///
			ItemEmiiter.DestroyShadow();
		}
		if(otherObject.tag=="Player_DestroyBullet")
		{
			
			audio.clip= Audio_Item;
			audio.Play();
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time +  2f;
			GameObject original = null;
			// The effect goes where the touched item was.
			original = otherObject.gameObject;
			if(original && boom)
				Instantiate(boom,original.transform.position, Quaternion.identity);
			Destroy(otherObject.gameObject);

			Globle.getItem ++;
			///cancel the shadow of item///
			ItemEmiiter.DestroyShadow();
			StartCoroutine_Auto(DestroyBullet());
		}
		if(otherObject.tag=="Bullet_Slow")
		{
			audio.clip= Audio_Item;
			audio.Play();
			BulletSlow();
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			///cancel the shadow of item
			ItemEmiiter.DestroyShadow();
		}
		if(otherObject.tag=="Bullet_High")
		{
			BulletHigh();
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			///cancel the shadow of item
			ItemEmiiter.DestroyShadow();
		}
		if(otherObject.tag=="Player_Bonus")
		{
			audio.clip= Audio_Item;
			audio.Play();
			Globle.Additional_Score += 10000;
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			///cancel the shadow of item
			ItemEmiiter.DestroyShadow();
			// Destroy takes effect after the current frame's update, so the item's position can
			// still be read here after the Destroy call above.
			GameObject original = null;
			original = otherObject.gameObject;
			if(original && bonus)
				Instantiate(bonus,original.transform.position, Quaternion.identity);
		}
		if(otherObject.tag=="Slow_Motion")
		{
			audio.clip= Audio_Item;
			audio.Play();
			// Halves game time for everything; HighScore_02.Start sets it back to 1.
			Time.timeScale = 0.5f;
			Destroy(otherObject.gameObject);
			
			Globle.getItem ++;
			Player.Get_ItemSlowMotion = true;
			PlayerScript.ItemSlowMotionTime = Time.time;
			///cancel the shadow of item///
			ItemEmiiter.DestroyShadow();
		} 
		if(otherObject.tag=="Player_Lives")
		{
			audio.clip= Audio_Item;
			audio.Play();
			Destroy(otherObject.gameObject);
			Globle.getItem ++;
			Player.Lives ++;
			print(Player.Lives);
			ItemEmiiter.DestroyShadow();
			
			}
	}
	
	
	
	public System.Collections.IEnumerator DestroyBullet ()
	{
		yield return new WaitForSeconds(0.5f);	//wait 0.5 seconds
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Bullet");
		foreach(GameObject go in gos)
		{
			Vector3 diff = go.transform.position - transform.position;
			float curDistance = diff.sqrMagnitude;
			if(curDistance >= DestroyBulletDistance)
				continue;
			
			// Each removed bullet lowers Globle.CurrentBulletCount, keeping it in step with the
			// count the bullet scripts lower when they leave the play area.
			Destroy(go);
			Globle.CurrentBulletCount --;
			Instantiate(ExplosionPrefab, go.transform.position, Quaternion.identity);
		}
	}
	
	public void  BulletSlow (){
	
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Bullet");
		
		Bullet_Normal_02 Script; 	//Bullet Slow item
		foreach(GameObject go in gos)
		{
			// Clones of the trace bullet keep their speed; Unity names instantiated copies with a
			// (Clone) suffix.
			if(go.transform.name != "Bullet_Trace(Clone)")
			{
				Script = ((Bullet_Normal_02)go.GetComponent("Bullet_Normal_02"));	//Bullet Slow item
				// Speeds are multiplied, so pickups compound: two slow items with a scale of 0.5
				// leave a bullet at a quarter of its speed.
				Script.currentSpeed *= BulletSlowSpeedScale;	//Bullet Slow item
			}
		}
	}
	
	public void  BulletHigh (){
	
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Bullet");
		
		Bullet_Normal_02 Script;
		foreach(GameObject go in gos)
		{
			// Unlike BulletSlow, this scales trace bullets as well.
			Script = ((Bullet_Normal_02)go.GetComponent("Bullet_Normal_02"));
			Script.currentSpeed *= BulletHighSpeedScale;
		}
	}
	
	public void  TurnOff ()
	{
		audio.volume = 0;
	}
	
	public void  TurnOn (){
		audio.volume = 1;
	}
}
