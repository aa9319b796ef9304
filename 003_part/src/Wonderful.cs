using System;
using UnityEngine;

/// <summary>
/// Follows the player at a fixed offset and counts a Wonderful each time a bullet or fireball
/// leaves its trigger.
/// </summary>
[Serializable]
public class Wonderful : MonoBehaviour
{
	public Transform Player;

	public float Offset_x;

	public float Offset_y;

	public float Offset_z;

	private float WonderfulTime;

	public new virtual void Start()
	{
		WonderfulTime = Time.time;
		if (Globle_Menu.SoundOn && Application.loadedLevelName != "Level_06" && Application.loadedLevelName != "ClassicalLevel")
		{
			audio.volume = 0.8f;
		}
	}

	public new virtual void Update()
	{
		// Each axis is first snapped to the player's position and then shifted by its offset,
		// giving position = player + offset.
		float cameraCurrentPosition_z = Player.position.z;
		Vector3 position = transform.position;
		position.z = cameraCurrentPosition_z;
		transform.position = position;
		float cameraCurrentPosition_y = Player.position.y;
		Vector3 position2 = transform.position;
		position2.y = cameraCurrentPosition_y;
		transform.position = position2;
		float cameraCurrentPosition_x = Player.position.x;
		Vector3 position3 = transform.position;
		position3.x = cameraCurrentPosition_x;
		transform.position = position3;
		float num = transform.position.x + Offset_x;
		Vector3 position4 = transform.position;
		position4.x = num;
		transform.position = position4;
		float num2 = transform.position.y + Offset_y;
		Vector3 position5 = transform.position;
		position5.y = num2;
		transform.position = position5;
		float num3 = transform.position.z + Offset_z;
		Vector3 position6 = transform.position;
		position6.z = num3;
		transform.position = position6;
	}

	public new virtual void OnTriggerExit(Collider otherObject)
	{
		// Near misses do not count while the player is invincible or already hit.
		if (global::Player.invincibility || global::Player.Get_ItemInvincibilityTime || global::Player.GetHit)
		{
			return;
		}
		if (!(((Component)otherObject).tag == "Bullet") && !(((Component)otherObject).tag == "FireBall"))
		{
			return;
		}
		// Enforces at least 1 s between rewards. Start sets the timer, so nothing counts in the
		// first second.
		if (global::Player.broken || Time.time <= WonderfulTime + 1f)
		{
			return;
		}
		if (Globle_Menu.SoundOn && Application.loadedLevelName != "Level_06" && Application.loadedLevelName != "ClassicalLevel")
		{
			audio.Play();
		}
		WonderfulTime = Time.time;
		Globle.Wonderful++;
		Globle.FeverWonderful++;
		// Keeps the overlay's Wonderful label visible for 2 s.
		Globle.WonderfulShowTime = Time.time + 2f;
		Globle.Score += 100;
		// A lifetime total kept across sessions in PlayerPrefs; a missing key reads as 0.
		PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") + 1);
	}

	public virtual void Main()
	{
	}
}
