/*
 * Shows a shield sprite beside the player while Player.Item_Metal is set. It mirrors the sprite
 * with the player's facing and swaps between an intact and a broken texture by Globle.Metal_HP.
 * Start resets the shield's health to 4 and places it. Update then reapplies the facing and offset
 * every frame, hides the shield once Player.Lives reaches 0 and fades it while the player is being
 * hit.
 */
using UnityEngine;

[System.Serializable]
public class Metal : MonoBehaviour
{
    public Transform tPlayer;

    public Texture GoodTexture;
    public Texture BreakTexture;

    [System.NonSerialized]
    public static int HP;
    private string State;

    public void Start ()
	{
		HP = 4;	
		Globle.Metal_HP = 4;
		
		State = "Good";
		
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
		// The two checks give hysteresis. Going from HP 4 to 3 keeps Good, and 2 or less breaks
		// the shield. A broken shield only looks good again once HP is back to exactly 4, so at 3
		// it stays Break.
		if ((State == "Good")&& (Globle.Metal_HP <3))
		{
			State = "Break";	
			GetComponent<Renderer>().material.mainTexture = BreakTexture;
		}
		
		if ((State == "Break")&& (Globle.Metal_HP == 4))
		{
			State = "Good";	
			GetComponent<Renderer>().material.mainTexture = GoodTexture;
		}



        if (Player.Item_Metal)
		{
            gameObject.GetComponent<Renderer>().enabled = true;
		}
        else
		{
            gameObject.GetComponent<Renderer>().enabled = false;
		}
			
		
		// Checked after the item flag, so a dead player hides the shield even while Item_Metal is
		// true.
		if (Player.Lives ==0)
		{
				gameObject.GetComponent<Renderer>().enabled = false;
		}
		
		
		
		// Only x is changed, so the shield keeps its own y and z; the sign of the x scale mirrors
		// the sprite to match the player's facing.
		if (Player.DirectionRight == true)
		{
			
			if (transform.localScale.x < 0)			
			{
				float tempvar = -transform.localScale.x;			
				Vector3 tempscale = transform.localScale;
				tempscale.x = tempvar;
				transform.localScale = tempscale;
			}
		
		
			float x = tPlayer.transform.position.x   -0.04f;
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

		
			float x = tPlayer.transform.position.x   + 0.05f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;	
			
		
		}
		
		// Renderer.material gives this renderer its own material instance, so the alpha change
		// affects only this shield.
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
