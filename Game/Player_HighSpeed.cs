/*
 * Spins its object about the downward axis at 60 degrees per second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Player_HighSpeed
 : MonoBehaviour
{
	private  float  rotateAngle;

	public void  Start (){
		rotateAngle = 0;
	}
	
	public void  Update (){
		rotateAngle += 60 * Time.deltaTime;
		transform.rotation = Quaternion.AngleAxis(rotateAngle, -Vector3.up);
	}
}
