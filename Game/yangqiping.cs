/*
 * Keeps a sprite beside tPlayer by copying the player's x with a small offset and mirroring its x
 * scale to match Player.DirectionRight. The renderer is shown only while Player's high-speed or
 * YangQiPing flag is set, and hidden at zero lives. It is drawn at 0.65 alpha while Player.GetHit
 * is set.
 */
using UnityEngine;
using System;

[Serializable]
public class yangqiping : MonoBehaviour
{

	//这个通过逻辑关系 最后放到player上面去
	public Transform tPlayer;
	
	// Use this for initialization
	public void  Start ()
	{

		// Start places the sprite once, and the first Update then repositions and re-mirrors it
		// with its own offsets.
		if (!Player.DirectionRight)//朝左
		{			
			if (transform.localScale.x < 0) 
			{
				float sX = -transform.localScale.x;
		     	Vector3 sTemp = transform.localScale;
				sTemp.x = sX;
				transform.localScale = sTemp;
			}
		
		 Vector3 pTemp = transform.position;
		 pTemp.x = tPlayer.position.x+0.25f;
		 transform.position = pTemp;
		}
		else
		{
			if (transform.localScale.x > 0) 
			{
				float sX = -transform.localScale.x;
		     	Vector3 sTemp = transform.localScale;
				sTemp.x = sX;
				transform.localScale = sTemp;
			
			}
		
		 Vector3 pTemp = transform.position;
		 pTemp.x = tPlayer.position.x-0.35f;
		 transform.position = pTemp;
		}
	}
	
	// Update is called once per frame
	public void  Update (){
		//高速移动时状态
		if (Player.Item_Player_HighSpeed || Player.YangQiPing)
			gameObject.renderer.enabled = true;
		else
			gameObject.renderer.enabled = false;
		
		// This check comes after the flag test, so zero lives hides the sprite even at high speed.
		if (Player.Lives == 0)
			gameObject.renderer.enabled = false;
		
		if (!Player.DirectionRight)
		{			
			
			if (transform.localScale.x >0) 
			{
				float sX = -transform.localScale.x;
		     	Vector3 sTemp = transform.localScale;
				sTemp.x = sX;
				transform.localScale = sTemp;
			}
		
			// Facing left, the sprite sits 0.05 right of the player with a negative x scale.
			// Facing right, it sits 0.05 left with a positive one. Only x follows the player.
			Vector3 pTemp = transform.position;
			pTemp.x = tPlayer.position.x+0.05f;
			transform.position = pTemp;
		}
		else
		{
			if (transform.localScale.x <0) 
			{
				float sX = -transform.localScale.x;
		     	Vector3 sTemp = transform.localScale;
				sTemp.x = sX;
				transform.localScale = sTemp;
			}
		
		 Vector3 pTemp = transform.position;
		 pTemp.x = tPlayer.position.x-0.05f;
		 transform.position = pTemp;
		
		}
		
		
		
		//被敌人打中状态
		if (Player.GetHit)
		{	
			// Alpha is rewritten every frame, so the sprite is opaque again as soon as GetHit
			// clears.
			float sAlpha = 0.65f;
			Color sColor = renderer.material.color;
			sColor.a = sAlpha;
			renderer.material.color = sColor;
		}
		else
		{
			float sAlpha = 1;
			Color sColor = renderer.material.color;
			sColor.a = sAlpha;
			renderer.material.color = sColor;
		}

	}
}
