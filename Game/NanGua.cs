/*
 * Shows a second sprite beside the player while Player.Get_ItemInvincibilityTime is set, using the
 * same follow logic as the metal shield with other offsets. Start sets the first mirroring and x
 * position. Update reapplies them each frame from Player.DirectionRight, hides the sprite when
 * lives reach 0 and drops its alpha to 0.65 while the player is hit.
 */
using UnityEngine;

[System.Serializable]
public class NanGua : MonoBehaviour
{
    public Transform tPlayer;
 
  
   public void Start ()
	{
		
		
		if (Player.DirectionRight == false)
		{
		
			if (transform.localScale.x < 0)
			{
				float tempvar = -transform.localScale.x;			
				Vector3 tempscale = transform.localScale;
				tempscale.x = tempvar;
				transform.localScale = tempscale;
			}
		
			float x = tPlayer.transform.position.x + 0.5f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				float tempvar = -transform.localScale.x;			
				Vector3 tempscale = transform.localScale;
				tempscale.x = tempvar;
				transform.localScale = tempscale;
			}
		
			float x = tPlayer.transform.position.x - 0.5f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
		}
		
	}
	
	
   public void Update ()
	{
      if (Player.Get_ItemInvincibilityTime)
		{
            gameObject.GetComponent<Renderer>().enabled = true;
		}
        else
		{
            gameObject.GetComponent<Renderer>().enabled = false;
		}
		
		
		// Runs after the item check so that a dead player overrides it.
		if (Player.Lives ==0)
		{
				gameObject.GetComponent<Renderer>().enabled = false;
		}
		
		
		// Facing left keeps the x scale positive and places the sprite 0.3 units left of the
		// player. Facing right negates the scale and places it 0.3 units right. Only x is set.
		if (Player.DirectionRight == false)
		{
		
			if (transform.localScale.x < 0)			
			{
				float tempvar = -transform.localScale.x;			
				Vector3 tempscale = transform.localScale;
				tempscale.x = tempvar;
				transform.localScale = tempscale;
			}
		
		
			float x = tPlayer.transform.position.x   -0.3f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				float tempvar = -transform.localScale.x;			
				Vector3 tempscale = transform.localScale;
				tempscale.x = tempvar;	
				transform.localScale = tempscale;
			}
		
		
			float x = tPlayer.transform.position.x   + 0.3f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
		}
		
		
		
		// Alpha is written every frame in both branches, so it returns to 1 on the first frame
		// after GetHit clears.
		if (Player.GetHit)
		{
			 float alphaVar = 0.65f;
			 Color c = GetComponent<Renderer>().material.color;
	      	 c.a = alphaVar;
	   		 GetComponent<Renderer>().material.color = c;
		}
		else
		{
			float alphaVar = 1.0f;
			 Color c = GetComponent<Renderer>().material.color;
	      	 c.a = alphaVar;
	   		 GetComponent<Renderer>().material.color = c;
		}
		
	}
}
