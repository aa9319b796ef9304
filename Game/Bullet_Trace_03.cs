using UnityEngine;

/// <summary>
/// This script is used for generating bullet that follows the Player character posevery short period of time
//  and bullet will change its direction toward the character's latest position.
/// </summary>

public class Bullet_Trace_03 : MonoBehaviour 
{	
	private GameObject Player;
	// set the boundaries of the movement of the bullets
	private float X_Min_Bullet;
	private float X_Max_Bullet;
	private float Y_Min_Bullet;
	private float Y_Max_Bullet;
	/// <summary>
	/// Added to the direction each frame toward the player, so larger values turn faster.
	/// </summary>
	public float TraceParameter;	//to make the tracing effect changes
	
	//bullet's speed
	public Vector3 DirectionVector;
	public float currentSpeed;
	
	public Bullet_Trace_03()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet;
		X_Max_Bullet = Globle.g_X_Max_Bullet;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet;
	}
	
	// Use this for initialization
	public void  Start (){}
	
	// Update is called once per frame
	public void  Update (){
	
		//for movement
		float moveDistance = currentSpeed * Time.deltaTime;
		// Normalized before the tracing nudge, so the moved vector is not unit length that frame.
		DirectionVector.Normalize();
		

		// Tracing only happens while Globle.bulletType is "Trace"; otherwise it goes straight.
		if(Globle.bulletType == "Trace")
		{
			// Looked up every frame, and requires an object named Player.
			GameObject Player = GameObject.Find("Player");
			if(transform.position.x < Player.transform.position.x)	//to cast Player's postion if the bullet's x postion member is at left of Player
				DirectionVector.x = DirectionVector.x + TraceParameter;		//adjust for changing the tracing effect
			else
				DirectionVector.x = DirectionVector.x - TraceParameter;
			if(transform.position.y < Player.transform.position.y)	//to cast Player's postion if the bullet's y postion member is at bottom of Player
				DirectionVector.y = DirectionVector.y + TraceParameter;		//adjust for changing the tracing effect
			else
				DirectionVector.y = DirectionVector.y - TraceParameter;

		}
		transform.Translate(DirectionVector * moveDistance, Space.World);	//for bullet's movement
		
		//if the possition of bullet equals to range's boundary, then destroy.
		if((transform.position.y >= Y_Min_Bullet) && (transform.position.y <= Y_Max_Bullet) &&
			(transform.position.x <= X_Max_Bullet ) && (transform.position.x >= X_Min_Bullet))
		{
		}
		else
		{
			// Leaving the bounds destroys the bullet and lowers the live bullet count.
			Destroy(gameObject);
			Globle.CurrentBulletCount --;
		}
	}
}
