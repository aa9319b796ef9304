/*
 * Keeps a bubble particle effect attached beside tPlayer, mirrored and offset behind the player's
 * facing. It is visible only while the static Player flags Item_Player_HighSpeed or YangQiPing are
 * set. Start uses a 0.5 horizontal offset and Update uses 0.4, both 0.6 below the player.
 */
using System;
using UnityEngine;

[Serializable]
public class Particles_PaoPao : MonoBehaviour
{
	public Transform tPlayer;

	public void Start()
	{
		// Facing left makes scale x positive and puts the effect to the player's right, and facing
		// right does the reverse.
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
		// Emission stops at zero lives, and nothing in this script turns it back on.
		if (Player.Lives == 0)
		{
			particleEmitter.enabled = false;
		}
		if (!Player.DirectionRight)
		{
			if (transform.localScale.x < 0)
			{
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			}
			transform.position = new Vector3(tPlayer.transform.position.x + 0.4f, transform.position.y, transform.position.z);
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			}
			transform.position = new Vector3(tPlayer.transform.position.x - 0.4f, transform.position.y, transform.position.z);
		}
		transform.position = new Vector3(transform.position.x, tPlayer.transform.position.y - 0.6f, transform.position.z);
	}
}
