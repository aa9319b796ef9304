/*
 * Keeps a bubble effect attached to tPlayer and mirrored with the player's facing, shown only
 * during Item_Player_HighSpeed or YangQiPing. Start puts it 0.5 behind the facing direction and
 * 0.6 below the player. Update instead puts it 0.5 on the facing side and 0.8 below, so the first
 * frame moves it.
 */
using System;
using UnityEngine;

[Serializable]
public class Particles_PaoPao_2 : MonoBehaviour
{
	public Transform tPlayer;

	public void Start()
	{
		if (!Player.DirectionRight)
		{
			if (transform.localScale.x < 0)
			{
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			}
			transform.position = new Vector3(tPlayer.transform.position.x + 0.5f, transform.position.y, transform.position.z);
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			}
			transform.position = new Vector3(tPlayer.transform.position.x - 0.5f, transform.position.y, transform.position.z);
		}
		transform.position = new Vector3(transform.position.x, tPlayer.transform.position.y - 0.6f, transform.position.z);
	}

	public void Update()
	{
		if (Player.Item_Player_HighSpeed || Player.YangQiPing)
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
		// Zero lives disables emission, and nothing in this script enables it again.
		if (Player.Lives == 0)
		{
			particleEmitter.enabled = false;
		}
		// Facing left sets scale x positive and places the effect 0.5 to the player's left; facing
		// right flips both.
		if (!Player.DirectionRight)
		{
			if (transform.localScale.x < 0)
			{
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			}
			transform.position = new Vector3(tPlayer.transform.position.x - 0.5f, transform.position.y, transform.position.z);
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			}
			transform.position = new Vector3(tPlayer.transform.position.x + 0.5f, transform.position.y, transform.position.z);
		}
		transform.position = new Vector3(transform.position.x, tPlayer.transform.position.y - 0.8f, transform.position.z);
	}
}
