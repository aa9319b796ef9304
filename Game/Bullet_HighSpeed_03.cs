using UnityEngine;

/// <summary>
/// This script is used for generating bullets with high speed
/// </summary>

public class Bullet_HighSpeed_03 : MonoBehaviour 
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
	
	/// <summary>
	/// Bounds are read from Globle at construction, so they must be set before the bullet is
	/// created.
	/// </summary>
	public Bullet_HighSpeed_03()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet;
		X_Max_Bullet = Globle.g_X_Max_Bullet;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet;
	}
	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
}
