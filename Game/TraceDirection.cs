/*
 * Keeps this object facing the Player, found by name in Start, by flipping the sign of its x scale
 * and keeping its magnitude. The scale is negative when the object is at or to the right of the
 * player, and positive when it is to the left.
 */
using UnityEngine;
using System;

[Serializable]
public class TraceDirection : MonoBehaviour
{

	
	public GameObject tPlayer;
	
	// Use this for initialization
	public void  Start ()
	{
		tPlayer = GameObject.Find ("Player");
		
		print (tPlayer.transform.position);
	}
	
	// Update is called once per frame
	public void  Update (){
		if (transform.position.x >= tPlayer.transform.position.x)
		{
			if (transform.localScale.x >0)
			{
				float sX = -transform.localScale.x;
				
				Vector3 scale = transform.localScale;
				scale.x = sX;
				
				transform.localScale = scale;
				
			}
		}
		else
		{
			if (transform.localScale.x <0)
			{
				float sX = -transform.localScale.x;
				
				Vector3 scale = transform.localScale;
				scale.x = sX;				
				transform.localScale = scale;
			}
			
		}
	
	}
}
