using UnityEngine;
using System.Collections;

/// <summary>
/// On the main camera: FireBallEmitter runs ShakeCamera during the fireball warning, which jolts the
/// camera about its place each frame and then puts it back.
/// </summary>
[System.Serializable]
public class Shake : MonoBehaviour
{
	public float ShakeSeconds = 2;
	public float ShakeAmount = 0.2f;

	public IEnumerator ShakeCamera ()
	{
		Vector3 origin = transform.position;
		float endTime = Time.time + ShakeSeconds;
		while (Time.time < endTime)
		{
			transform.position = origin + new Vector3 (Random.Range (-ShakeAmount, ShakeAmount), Random.Range (-ShakeAmount, ShakeAmount), 0);
			yield return null;
		}
		transform.position = origin;
	}
}
