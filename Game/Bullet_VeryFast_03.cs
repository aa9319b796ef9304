using UnityEngine;

/// <summary>
/// This script is used for generating bullets with very fast speed
/// </summary>

public class Bullet_VeryFast_03 : MonoBehaviour 
{	
	private GameObject Player;
	// set the boundaries of the movement of the bullets
	private float X_Min_Bullet;
	private float X_Max_Bullet;
	private float Y_Min_Bullet;
	private float Y_Max_Bullet;
	
	//bullet's speed
	public Vector3 DirectionVector;
	public float currentSpeed;
	
	public Bullet_VeryFast_03()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet;
		X_Max_Bullet = Globle.g_X_Max_Bullet;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet;
	}
	// Use this for initialization
	public void  Start (){
	
		Player = GameObject.FindWithTag("Player");
		
		// Aims at the player tagged Player at spawn; the heading is not updated later.
		Vector3 diff = Player.transform.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(diff.normalized);
		// Keeps only the z and w parts, so the bullet turns only in the screen plane.
		transform.rotation = new Quaternion(0, 0, rotation.z, rotation.w);
		Vector3 eulerAngle = transform.eulerAngles;	//set eulerAngle to no Quaternions
		float angle;
		Vector3 axis;
		rotation.ToAngleAxis (out angle, out axis);
		// Subtracts 90 degrees from the aimed angle, and a negative rotation axis y adds 180 to
		// flip it.
		eulerAngle.z -= 90;
		if(axis.y < 0)
			eulerAngle.z += 180;
		transform.eulerAngles = eulerAngle;
	}
	
	// Update is called once per frame
	public void  Update (){
	
		float moveDistance = currentSpeed * Time.deltaTime;
		DirectionVector.Normalize();
		// Movement follows DirectionVector, not the rotation set in Start.
		transform.Translate(DirectionVector * moveDistance, Space.World);	//for bullet's movement
		
		//if the possition of bullet equals to range's boundary, then destroy.
		if((transform.position.y >= Y_Min_Bullet) && (transform.position.y <= Y_Max_Bullet) &&
			(transform.position.x <= X_Max_Bullet ) && (transform.position.x >= X_Min_Bullet))
		{
		}
		else
		{
			// Out of bounds bullets are removed and the bullet count lowered.
			Destroy(gameObject);
			Globle.CurrentBulletCount --;
		}
	}
}
