/*
 * Holds a direction vector and speed that other code sets, and copies the bullet bounds from
 * Globle in its constructor; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_HighSpeed_02
 : MonoBehaviour
{
	private  GameObject  Player;

	private  float  X_Min_Bullet;

	private  float  X_Max_Bullet;

	private  float  Y_Min_Bullet;

	private  float  Y_Max_Bullet;

	public  Vector3  DirectionVector ;

	public  float  currentSpeed ;

	public Bullet_HighSpeed_02 (){
		X_Min_Bullet = Globle.g_X_Min_Bullet;
		X_Max_Bullet = Globle.g_X_Max_Bullet;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet;
	}

	public void  Start (){
	}
	
	public void  Update (){
	}
}
