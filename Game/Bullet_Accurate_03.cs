using UnityEngine;
using System.Collections;

/// <summary>
/// This script is used for generating accurate direction of the bullet.
/// </summary>

public class Bullet_Accurate_03 : MonoBehaviour 
{
	private float rotateAngle;
	public bool Direction_right;
	public IEnumerator  Start ()
	{
	    rotateAngle = 0;
		// Waits 0.1 s so the spawn position is set before it is checked.
		yield return new WaitForSeconds(0.1f);
		// Bullets starting left of x -0.44 are turned round to face the other way.
		if(transform.position.x < -0.44f)
		{
			transform.rotation = Quaternion.AngleAxis(180, -Vector3.forward);
		}
	}
	
	// Update is called once per frame
	public void Update (){
	}
}
