using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Particles_PaoPao : MonoBehaviour
{
	public Transform tPlayer;

	public void Start()
	{
		// The bubbles are placed on the side opposite the player's facing, 0.5 units out and 0.6
		// units below, with the sprite mirrored to match.
		if (!Player.DirectionRight)
		{
			if (transform.localScale.x < 0)
			{
				float x = -transform.localScale.x;
				Vector3 vector = transform.localScale;
				float num = vector.x = x;
				Vector3 vector2 = transform.localScale = vector;
			}
			float x2 = tPlayer.transform.position.x + 0.5f;
			Vector3 vector3 = transform.position;
			float num2 = vector3.x = x2;
			Vector3 vector4 = transform.position = vector3;
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				float x3 = -transform.localScale.x;
				Vector3 vector5 = transform.localScale;
				float num3 = vector5.x = x3;
				Vector3 vector6 = transform.localScale = vector5;
			}
			float x4 = tPlayer.transform.position.x - 0.5f;
			Vector3 vector7 = transform.position;
			float num4 = vector7.x = x4;
			Vector3 vector8 = transform.position = vector7;
		}
		float y = tPlayer.transform.position.y - 0.6f;
		Vector3 vector9 = transform.position;
		float num5 = vector9.y = y;
		Vector3 vector10 = transform.position = vector9;
	}

	public void Update()
	{
		// The bubbles show only while the high-speed item or YangQiPing is active.
		if (Player.Item_Player_HighSpeed || Player.YangQiPing)
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
		// Emission stops once lives reach 0 and is never re-enabled here.
		if (Player.Lives == 0)
		{
			particleEmitter.enabled = false;
		}
		if (!Player.DirectionRight)
		{
			if (transform.localScale.x < 0)
			{
				float x = -transform.localScale.x;
				Vector3 vector = transform.localScale;
				float num = vector.x = x;
				Vector3 vector2 = transform.localScale = vector;
			}
			// Update uses a 0.4 offset while Start uses 0.5, so the bubbles shift slightly after
			// the first frame.
			float x2 = tPlayer.transform.position.x + 0.4f;
			Vector3 vector3 = transform.position;
			float num2 = vector3.x = x2;
			Vector3 vector4 = transform.position = vector3;
		}
		else
		{
			if (transform.localScale.x > 0)
			{
				float x3 = -transform.localScale.x;
				Vector3 vector5 = transform.localScale;
				float num3 = vector5.x = x3;
				Vector3 vector6 = transform.localScale = vector5;
			}
			float x4 = tPlayer.transform.position.x - 0.4f;
			Vector3 vector7 = transform.position;
			float num4 = vector7.x = x4;
			Vector3 vector8 = transform.position = vector7;
		}
		float y = tPlayer.transform.position.y - 0.6f;
		Vector3 vector9 = transform.position;
		float num5 = vector9.y = y;
		Vector3 vector10 = transform.position = vector9;
	}
	
	public void Main()
	{
	}
}
