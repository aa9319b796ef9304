/*
 * Spins a bullet about the screen axis at a random rate from MinimumSpeed up to, but not
 * including, MaximumSpeed. The spin direction is chosen by which side of x = -0.44 the bullet
 * occupies 0.1 seconds after it spawns.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Bullet_SlowSpeed_03 : MonoBehaviour
{
	private float rotateAngle;

	public bool Direction_right;

	public int MaximumSpeed;

	public int MinimumSpeed;

	private int spinSpeed;

	public IEnumerator Start()
	{
		rotateAngle = 0;
		// The delay lets the spawner's positioning take effect first; until then spinSpeed is 0,
		// so Update does not rotate.
		yield return new WaitForSeconds(0.1f);
		if (transform.position.x < -0.44f)
		{
			Direction_right = true;
		}
		else
		{
			Direction_right = false;
		}
		spinSpeed = UnityEngine.Random.Range(MinimumSpeed, MaximumSpeed);
	}

	public void Update()
	{
		rotateAngle += spinSpeed * Time.deltaTime;
		if (Direction_right)
		{
			// Turning about -forward makes the spin clockwise.
			transform.rotation = Quaternion.AngleAxis(rotateAngle, -Vector3.forward);
		}
		else
		{
			transform.rotation = Quaternion.AngleAxis(rotateAngle, Vector3.forward);
		}
	}
}
