/*
 * Keeps a trigger volume offset from the player and awards a "Wonderful" bonus when a bullet or
 * fireball leaves it without hitting the player.
 */
using System;
using UnityEngine;

[Serializable]
public class Wonderful : MonoBehaviour
{
	public Transform Player;

	public float Offset_x;

	public float Offset_y;

	public float Offset_z;

	private float WonderfulTime;

	public void Start()
	{
		// Starting the timer at spawn means no bonus can be scored during the first second.
		WonderfulTime = Time.time;
		if (Globle_Menu.SoundOn && Application.loadedLevelName != "Level_06" && Application.loadedLevelName != "ClassicalLevel")
		{
			audio.volume = 0.8f;
		}
	}

	public void Update()
	{
		// Snapped to the player's position, then shifted by the offset: position = player + offset.
		transform.position = Player.position;
		transform.position = new Vector3(transform.position.x + Offset_x, transform.position.y + Offset_y, transform.position.z + Offset_z);
	}

	public void OnTriggerExit(Collider otherObject)
	{
		// No bonus while the player is invincible, holds the invincibility item, or has just been
		// hit.
		if (global::Player.invincibility || global::Player.Get_ItemInvincibilityTime || global::Player.GetHit)
		{
			return;
		}
		if (otherObject.tag != "Bullet" && otherObject.tag != "FireBall")
		{
			return;
		}
		// One-second cooldown: if the last award was at 10.0, an exit at 10.5 is ignored and one
		// at 11.2 counts.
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
		// Keeps the HUD banner visible for two seconds after the award.
		Globle.WonderfulShowTime = Time.time + 2f;
		Globle.Score += 100;
		// A lifetime counter kept across sessions; a missing key reads as 0, so the first award
		// stores 1.
		PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") + 1);
	}
}
