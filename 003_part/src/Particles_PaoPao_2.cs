using System;
using Boo.Lang.Runtime;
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
		if (Player.Item_Player_HighSpeed || Player.YangQiPing)
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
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
			// Unlike Start and Particles_PaoPao, Update places the bubbles on the facing side and
			// 0.8 units below, so they jump after the first frame.
			float x2 = tPlayer.transform.position.x - 0.5f;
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
			float x4 = tPlayer.transform.position.x + 0.5f;
			Vector3 vector7 = transform.position;
			float num4 = vector7.x = x4;
			Vector3 vector8 = transform.position = vector7;
		}
		float y = tPlayer.transform.position.y - 0.8f;
		Vector3 vector9 = transform.position;
		float num5 = vector9.y = y;
		Vector3 vector10 = transform.position = vector9;
	}
	
	public void Main()
	{
	}
}
