/*
 * Moves one fireball in a straight line, from the side named by FireBallType across to the
 * opposite side. It spins the ball as it goes and destroys it once it passes the far bound.
 */
using System;
using UnityEngine;

[Serializable]
public class FireBall_Normal : MonoBehaviour
{
	GameObject Player;
	
	public string FireBallType;
	/// <summary>
	/// Unwidened bounds: a ball spawned 2 units outside them is destroyed only after it crosses the
	/// whole area.
	/// </summary>
	float X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
	float X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
	float Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
	float Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
	public Vector3 DirectionVector;
	public float TraceParameter;
	public float currentSpeed;
	float StopTraceTime;
	float x;
	float y;
	float z;
	public int MaximumSpeed;
	public int MinimumSpeed;
	int RotationSpeed;
	
	public float spriteSheetTotalRow;
	public float spriteSheetCount = 1;
	public float SheetTime;
	public float SheetTimerRate;
	public float SheetTime_Idle;
	public float SheetTimerRate_Idle;
	public bool Direction_right;
	
	float BlingTime;
	float BlingDuration = 0.3f;
	
	float rotateAngle;
	
	public static float VectorOffset = 0;
	
	void Start()
	{
		DirectionVector = Vector3.zero;
		
		// z starts at 0, so every ball uses depth -0.2; Update forces this each frame, replacing
		// the emitter's per-ball offsets.
		z -= 0.2f;
		
		DirectionVector = new Vector3(0, 0, z);
		// The direction points away from the spawn side, for example "Left" gives +x. An unknown
		// type keeps only the z component.
		switch(FireBallType)
		{
		case "Left":
			DirectionVector = new Vector3(1, 0, z);
			break;
		case "Down":
			DirectionVector = new Vector3(0, 1, z);
			break;
		case "Right":
			DirectionVector = new Vector3(-1, 0, z);
			break;
		case "Up":
			DirectionVector = new Vector3(0, -1, z);
			break;
		}
		
		rotateAngle = 0;
		RotationSpeed = UnityEngine.Random.Range(MinimumSpeed, MaximumSpeed);
	}
	
	void Update()
	{
		float _SpeedTime;
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
		_SpeedTime = currentSpeed * Time.deltaTime;
			
		DirectionVector.Normalize();
			
		transform.Translate(DirectionVector *_SpeedTime, Space.World);
			
		string RunSwitch = this.FireBallType;
		switch(RunSwitch)
		{
		case "Left":
			if(transform.position.x > X_Max_Bullet)
				Destroy(gameObject);
			break;
		case "Down":
			if(transform.position.y > Y_Max_Bullet)
				Destroy(gameObject);
			break;
		case "Right":
			if(transform.position.x < X_Min_Bullet)
				Destroy(gameObject);
			break;
		case "Up":
			if(transform.position.y < Y_Min_Bullet)
				Destroy(gameObject);
			break;
		}
		
		// Range(int, int) excludes MaximumSpeed. "Right" balls use the negated angle, so they spin
		// the opposite way.
		rotateAngle += RotationSpeed * Time.deltaTime;
		if(FireBallType == "Right")
			transform.rotation = Quaternion.AngleAxis(-rotateAngle, -Vector3.forward);
		else
			transform.rotation = Quaternion.AngleAxis(rotateAngle, -Vector3.forward);
	}
}
