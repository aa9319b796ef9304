/*
 * Drives one rising bubble. Start randomizes its size, speed and path. Update moves it up each
 * frame, either straight or weaving on a sine curve, pulses its width and height, and destroys it
 * or its parent once it passes above the bullet area. The trigger events link it to the Player
 * found by name in Start. The first overlap while the player is free calls Player.Boxed and
 * switches the bubble to chasing the player. Leaving the trigger calls OutOfBox and returns the
 * bubble to normal movement. Boxed is never reset, so each bubble can capture the player at most
 * once.
 */
using UnityEngine;
using System;

[Serializable]
public class Bubble : MonoBehaviour
{

	//每个生成的bullet 的尺寸
	public float Scale_Max;
	public float Scale_Min;
	private float fScale;
	
	//泡泡变大的速度
	public float ScaleSpeed;
	private string ScaleStage_X;
	private string ScaleStage_Y;
	
	private GameObject GO_RainbowParticle;
	private GameObject GO_Player;
	private Player PlayerScript;
	
	private float X_Min_Bullet;
	private float X_Max_Bullet;
	private float Y_Min_Bullet;
	private float Y_Max_Bullet;
	
	//泡泡追踪玩家的强度
	public float TraceParameter;
	private float currentSpeed;
	private float currentSinSpeed;
	public float MaxSpeed;
	public float MinSpeed;
	public float MaxSinSpeed;
	public float MinSinSpeed;
	
	// 追踪目的停止时间
	private float StopTraceTime;
	
	private float x;
	private float y;
	private float z;
	[NonSerialized]
	public static float VectorOffset;
	
	private float SinX;
	public bool Boxing;
	private bool Boxed;
	private int MoveStyle;
	
	private Vector3 DirectionVector;
	
	public Bubble()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
		X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
	}
	
	// Use this for initialization
	public void  Start ()
	{
		//0-垂直运动 1-正弦运动
		MoveStyle = UnityEngine.Random.Range (0,3);
		// With int arguments, Random.Range excludes the upper bound, so this yields 0, 1 or 2.
		// Clamping 2 to 1 makes sine movement twice as likely as straight movement (2/3 against
		// 1/3).
		if (MoveStyle>1)
			MoveStyle = 1;
		
		
		fScale = UnityEngine.Random.Range(Scale_Min,Scale_Max);
		Vector3 scaleTemp = transform.localScale;
		scaleTemp.x = fScale;
		transform.localScale = scaleTemp;
		scaleTemp = transform.localScale;
		// Height starts at half the width, so a bubble with fScale 2 begins 2 wide and 1 tall.
		scaleTemp.y = fScale/2;
		transform.localScale = scaleTemp;
		
		 currentSpeed = UnityEngine.Random.Range(MinSpeed,MaxSpeed);
		currentSinSpeed = UnityEngine.Random.Range(MinSinSpeed,MaxSinSpeed);
		
		float rateOne = Time.time;
		
		
		SinX = 0;
		
		//指向玩家的向量
		DirectionVector = Vector3.zero;
		
		// 追踪目的停止时间
		StopTraceTime = Time.time;
		
		//bubble 行为
		Boxing = false;
		Boxed = false;
		
		GO_Player = GameObject.Find ("Player");
		if (GO_Player)
			PlayerScript = (Player)GO_Player.GetComponent(typeof(Player));
		else
			print("Player is nulll");
		
		ScaleStage_Y = "Enlarge";
		ScaleStage_X = "Enlarge";
	}
	
	// Update is called once per frame
	public void  Update ()
	{
		
		Vector3 posTemp = transform.position;
		// z is never assigned in this class, so every frame puts the bubble back at depth 0.
		posTemp.z = z;
		transform.position = posTemp;
		
		 float step =currentSpeed * Time.deltaTime;
		
		if (Boxing)//如果包住 就追踪
		{		
			if (GO_Player)
				DirectionVector = new Vector3(GO_Player.transform.position.x-transform.position.x,GO_Player.transform.position.y-transform.position.y,transform.position.z);
			else
				print("GO_Player is null");
				
			DirectionVector.Normalize();
			// Chasing moves at three times the normal step along the unit direction to the player.
			// While boxing, the scale pulse and the top-edge removal below are skipped.
			transform.Translate(DirectionVector*step*3, Space.World);				
		}
		else
		{
			if (MoveStyle ==1)//正弦运动
		     {
			
				float sinStep = currentSinSpeed * Time.deltaTime;
				SinX = SinX + sinStep;
			
				// The vertical part stays at step, while the sideways part swings between -step
				// and +step as SinX grows by currentSinSpeed per second.
				transform.Translate(new Vector3(Mathf.Sin(SinX),1,0)*step, Space.World);
			 }
			 
			 if (MoveStyle ==0)//垂直运动
		     {
				transform.Translate(new Vector3(0,1,0)*step, Space.World);	
			 }
		        	
	
		
			if (transform.position.y>Y_Max_Bullet+ 3)
			{	
				// A child bubble destroys its whole parent instead of itself. The bullet counter
				// drops only for objects named Bullet_Normal(Clone). Destroy takes effect at the
				// end of the frame, so the scale code below still runs this frame.
				if (transform.parent)
				{
				if (transform.parent.gameObject)
					{
						if (transform.parent.gameObject.name == "Bullet_Normal(Clone)")
						{
							Globle.CurrentBulletCount--;
						}
						
						Destroy(transform.parent.gameObject);
					}
				}
				else 
				{
					if (gameObject.name == "Bullet_Normal(Clone)")
					{
						Globle.CurrentBulletCount--;
					}
					
					Destroy(gameObject);
				}	
			}
			
			if (ScaleStage_X == "Enlarge")
			{
				Vector3 sTemp = transform.localScale;
				// Growth is a fixed fraction of fScale per frame. With fScale 2 and ScaleSpeed
				// 0.01, the width climbs 0.02 a frame and reaches 2.6 (1.3 times) after 30 frames.
				sTemp.x = transform.localScale.x + fScale*ScaleSpeed;
				transform.localScale = sTemp;
				if (transform.localScale.x >= fScale *1.3f)
					ScaleStage_X = "Reduce";
			}
			
			// This check runs in the same frame as the Enlarge block, so the frame that switches
			// to Reduce also shrinks once straight away.
			if (ScaleStage_X == "Reduce")
			{
				Vector3 sTemp = transform.localScale;
				sTemp.x = transform.localScale.x - fScale*ScaleSpeed;
				transform.localScale = sTemp;
				if (transform.localScale.x <= fScale)
					ScaleStage_X = "Enlarge";
			}	
			
			
			if (ScaleStage_Y =="Enlarge")
			{
				Vector3 sTemp = transform.localScale;
				sTemp.y = transform.localScale.y + fScale/2*ScaleSpeed;
				transform.localScale = sTemp;
				if (transform.localScale.y >= fScale /2 *1.1f)
					ScaleStage_Y = "Reduce";
			}
			
			
			if (ScaleStage_Y =="Reduce")
			{
				Vector3 sTemp = transform.localScale;
				sTemp.y = transform.localScale.y - fScale/2*ScaleSpeed;
				transform.localScale = sTemp;
				if (transform.localScale.y <= fScale/2)
					ScaleStage_Y = "Enlarge";
			}
		}		
	}
	
	public void  OnTriggerEnter ( Collider otherObject  ){
		
		if (PlayerScript)
		{			
			// Any collider triggers this. Capture happens only while the player is not already
			// held and this bubble has never captured.
			if (!PlayerScript.bBoxed && !Boxed)
			{
				PlayerScript.Boxed();
				Boxing = true;
				Boxed = true;
			}
		}
	}
	
	public void  OnTriggerExit ( Collider otherObject  ){	
		if (PlayerScript)
		{
			if (Boxing)
			{
				// Only the bubble that is currently boxing releases the player.
				PlayerScript.OutOfBox();
				Boxing = false;
			}
		}
	}
	
}
