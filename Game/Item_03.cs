/*
 * Handles pickups that touch this object, which carries the Player component and an AudioSource. A
 * Player_Defense pickup turns on the metal item and a Player_Lives pickup adds a life. Both add 50
 * score, show the item notice for 2 seconds, count the pickup and destroy the pickup object.
 * DestroyBullet is a coroutine that clears bullets near this object after a half-second delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Item_03 : MonoBehaviour
{
    public AudioClip Audio_Item;
	public AudioClip Audio_Item_2;

    public float PlayerSlowSpeed;
	

    public float BulletSlowSpeedScale;
	public float BulletHighSpeedScale;


    /// <summary>
    /// Compared against a squared distance, so a value of 9 clears bullets within 3 units.
    /// </summary>
    public float DestroyBulletDistance;


    public GameObject ExplosionPrefab;
    public GameObject boom;
    public GameObject bonus;
    public GameObject Life;


	
   public void Start ()
	{
	}	
	
	
   public void Update ()
	{
	
	


	}
	
	
   public void OnTriggerEnter (Collider otherObject)
	{
		Player Player = (Player) gameObject.GetComponent("Player");
		
		 
			if (otherObject.tag == "Player_Defense")
		{
			
           
			// Both pickups share one AudioSource, so the clip is swapped before Play and a new
			// pickup cuts off the previous sound.
			GetComponent<AudioSource>().clip = Audio_Item;
			GetComponent<AudioSource>().Play();
			
			Globle.getItem++;
			
            
            Destroy(otherObject.gameObject);
			Globle.Score+=50;
			Globle.ItemShowTime = Time.time + 2;
			Player.Item_Metal = true;
            
		ItemEmiiter.DestroyShadow();
		}
		
        if (otherObject.tag == "Player_Lives")
		{
			
          
			GetComponent<AudioSource>().clip = Audio_Item_2;
			GetComponent<AudioSource>().Play();
			

		  Globle.LifeAdd = true ;
		  Globle.Score+=50;
			Globle.ItemShowTime = Time.time + 2;
		if (Life)
			{
				Life.SendMessage("PlayParticles");
			}
            
            
            Destroy(otherObject.gameObject);
            
		Globle.getItem++;
		
		// Lives only rise while below 5, so a pickup never takes them past 5. At 5 the pickup is
		// still consumed and scored.
		if (Player.Lives <5)
		Player.Lives++;
			
		ItemEmiiter.DestroyShadow();
		}
		

    }

   public  IEnumerator DestroyBullet ()
	{
      	 yield return new WaitForSeconds(0.5f);
        
		GameObject[] gos ;
        gos = GameObject.FindGameObjectsWithTag("Bullet");
        
        Vector3 diff;
        float curDistance;

		
        int i = 0;
         foreach (GameObject go in gos)
		{
            diff = (go.transform.position - transform.position);
            curDistance = diff.sqrMagnitude; 
            
            if (curDistance < DestroyBulletDistance)
			{
                // Unity defers Destroy to the end of the frame, so gos[i] can still be read for
                // the explosion position two lines down. The index i keeps pace with the foreach,
                // so gos[i] is the same object as go.
                Destroy(gos[i]);
                Globle.CurrentBulletCount--;
                
				Instantiate(ExplosionPrefab,gos[i].transform.position,Quaternion.identity);
				
			}
			
			i++;
        }
		
        
    }
}
