/*
 * After a 0.1 second delay, turns the object 180 degrees about the backward axis if it lies left
 * of x = -0.44.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet_Accurate_02
 : MonoBehaviour
{
	private  float  rotateAngle;

	public  bool  Direction_right ;

	public  IEnumerator  Start (){
		rotateAngle = 0;
		yield return  new WaitForSeconds (0.1f);
		if (transform.position.x < -0.44f)		transform.rotation = Quaternion.AngleAxis(180, -Vector3.forward);
	}
	
	public void  Update (){
	}
}
