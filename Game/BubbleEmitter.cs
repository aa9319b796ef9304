/*
 * Spawns bubble prefabs just below the bullet area at an interval that shortens with survival
 * time, and plays one of two sounds each time. Start reads the bounds from Globle and sets the
 * volume from the menu sound flag. Update picks the interval and calls CreateBullet when it
 * elapses, then restamps CreateTime.
 */
using UnityEngine;
using System;

[Serializable]
public class BubbleEmitter : MonoBehaviour
{
	
	public AudioClip Audio_Bubble01;
	public AudioClip Audio_Bubble02;
	public GameObject Bubble;
	public float Rate_01;//子弹间隔
	public float Rate_02;
	public float Rate_03;
	public float Rate_04;
	public float Rate_05;
	
	private float X_Min_Bullet;
	private float X_Max_Bullet;
	private float Y_Min_Bullet;
	private float Y_Max_Bullet;
	
	private float X_Min_Player;
	private float X_Max_Player;
	private float Y_Min_Player;
	private float Y_Max_Player;
	
	private float CreateTime;
	private float Timer;
	private float Rate;
	
	public void  Start ()
	{ 
		
		if (Globle_Menu.SoundOn)
			TurnOn();
		else
			TurnOff();
			
		X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
		X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
		
		X_Min_Player = Globle.g_X_Min_Player_Normal;
		X_Max_Player = Globle.g_X_Max_Player_Normal;
		Y_Min_Player = Globle.g_Y_Min_Player_Normal;
		Y_Max_Player = Globle.g_Y_Max_Player_Normal;
		
		//子弹时间控制
		CreateTime = Time.time;
		Timer = Time.time;
		Rate = Rate_01;
	}
	
	// Update is called once per frame
	public void  Update ()
	{
		Timer = Timer+ Time.deltaTime;
		
		// Later thresholds overwrite earlier ones, so 45 seconds of survival selects Rate_03 and
		// anything over 120 selects Rate_05.
		if ( Globle.surviveTime > 20)
			Rate = Rate_02;
		
		if ( Globle.surviveTime > 30)
			Rate = Rate_03;
			
		if ( Globle.surviveTime > 60)
			Rate = Rate_04;
			
		if ( Globle.surviveTime > 120)
		    Rate = Rate_05;
			
		

		
		if (Timer > CreateTime + Rate)
		{		
			CreateBullet();
			CreateTime = Time.time;
		}
	}
	
	public void  CreateBullet (){
		
		CreateTime = Time.time;
		
		float tempX = 10;
		float tempY =10;
		float tempZ = 0;
		
		// X keeps one unit inside each side bound, and Y starts one unit below Y_Min_Bullet.
		tempX = UnityEngine.Random.Range(X_Min_Bullet+1,X_Max_Bullet-1);
		tempY = Y_Min_Bullet-1;
		
		//离玩家的距离
		tempZ = tempZ + 0.0001f;
		GameObject Bubble01 = null;
		Bubble01 = (GameObject)Instantiate(Bubble,new Vector3(tempX,tempY,tempZ),Quaternion.Euler(0,0,0));
		
		
		// Random.value >= 0.5 picks either clip with equal odds.
		if (UnityEngine.Random.value >=0.5f)
			audio.clip = Audio_Bubble01;
		else
			audio.clip = Audio_Bubble02;
			
		audio.Play();
	}
	
	public void  TurnOff (){
		audio.volume = 0;
	}
	
	public void  TurnOn (){
		audio.volume = 1;
	}
}
