/*
 * Periodically spawns a line of special bullets along one random screen edge, with a gap left open
 * in it. Start copies the bullet bounds from Globle and sets the first rate. Update switches to
 * later rates as survival time grows and calls CreateBullet when one is due. CreateBullet picks
 * the bullet kind and count, then the edge, lays the bullets out at even spacing along it, and
 * passes the edge index to each bullet.
 */
using UnityEngine;

[System.Serializable]
public class SpecialBulletEmitter
 : MonoBehaviour
{
    public GameObject Bullet_Normal, Bullet_HighSpeed, Bullet_SlowSpeed, Bullet_Trace;

	public float  Rate_01 ;  //Level 1-6

	public float  Rate_02 ;

	public float  Rate_03 ;

	public float  Rate_04 ;

	public float  Rate_05 ;

	public float  Rate_06 ;


	private float  X_Min_Bullet;

	private float  X_Max_Bullet;

	private float  Y_Min_Bullet;

	private float  Y_Max_Bullet;
	private float  X_Min_Player;

	private float  X_Max_Player;

	private float  Y_Min_Player;

	private float  Y_Max_Player;

	private  float  CreateTime ;

	private  float  Timer ;

	private  float  Rate ;

	private  int  SpecialBulletNumber ;

	public  int  NormalSpecialBulletNumber ;

	public  int  HighSpecialBulletNumber ;

	public  int  SlowSpecialBulletNumber ;

	public  int  TraceSpecialBulletNumber ;

	
	public void  Start (){
		X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
		X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
		
		
		X_Min_Player = Globle.g_X_Min_Player_Normal;
		X_Max_Player = Globle.g_X_Max_Player_Normal;
		Y_Min_Player = Globle.g_Y_Min_Player_Normal;
		Y_Max_Player = Globle.g_Y_Max_Player_Normal;
		CreateTime = Time.time;
		
		Timer = Time.time;
		Rate = Rate_01;
	}
	
	public void  Update (){
		Timer += Time.deltaTime;
		// The checks run in ascending order, so the last threshold passed wins; for example, a
		// surviveTime of 45 gives Rate_03.
		if (Globle.surviveTime > 20)			Rate = Rate_02;
		if (Globle.surviveTime > 30)			Rate = Rate_03;
		if (Globle.surviveTime > 60)			Rate = Rate_04;
		if (Globle.surviveTime > 120)			Rate = Rate_05;
		if (Globle.surviveTime > 240)			Rate = Rate_06;
		
        // Timer starts at Time.time and advances by deltaTime, so a new line appears about Rate
        // seconds after the previous one.
        if (Timer > CreateTime + Rate) CreateBullet();
	}
	
	public void  CreateBullet (){
		CreateTime = Time.time;
		float XData = 0;
		float YData = 0;
		float ZData = 0;
		int Direction;
		Direction = UnityEngine.Random.Range(0,4);
		float Gap = 0;
		int PlayerPosition;
		// Values 0 to 2 all choose the normal kind, so normal lines come up half the time. Each
		// kind has its own bullet count and start offset.
		PlayerPosition = UnityEngine.Random.Range(0, 6);
		switch(PlayerPosition){
			case 0:
			case 1:
			case 2:
                SpecialBulletNumber = NormalSpecialBulletNumber;
				YData = Y_Min_Bullet + 1;
				XData = X_Min_Bullet -1;
			break;
			
			
			case 3:
			SpecialBulletNumber = HighSpecialBulletNumber;
				YData = Y_Min_Bullet -1;
				XData = X_Min_Bullet -2;
			break;
			
			case 4:
				SpecialBulletNumber = SlowSpecialBulletNumber;
				YData = Y_Min_Bullet;
				XData = X_Min_Bullet;
			break;
			
			case 5:
			SpecialBulletNumber = TraceSpecialBulletNumber;
				YData = Y_Min_Bullet - 1;
				XData = X_Min_Bullet - 1;
			break;
		}
		
		// Direction 0 places the line left of X_Min, 1 below Y_Min, 2 right of X_Max and 3 above
		// Y_Max. Gap spreads the count across the matching span, while the other coordinate keeps
		// the kind's offset.
		switch (Direction){
			case 0:
				// For example, a vertical span of 10 with 10 bullets gives a Gap of 1.
				Gap = (Y_Max_Bullet - Y_Min_Bullet) / SpecialBulletNumber;
				XData  = X_Min_Bullet - 5;
			break;
			
			case 1:
				Gap = (X_Max_Bullet - X_Min_Bullet) / SpecialBulletNumber;
				YData = Y_Min_Bullet - 5;
			break;
			
			case 2:
				Gap = (Y_Max_Bullet - Y_Min_Bullet) / SpecialBulletNumber;
				XData = X_Max_Bullet + 5;
			break;
			
			case 3:
				Gap = (X_Max_Bullet - X_Min_Bullet) / SpecialBulletNumber;
				YData = Y_Max_Bullet + 5;
			break;
		}
		ZData = -8.1f;
		int NoBullet;
		// The integer Range excludes its upper bound, so the opening index runs from 2 to count-3;
		// with 10 bullets, that is 2 to 7.
		NoBullet = UnityEngine.Random.Range(2,SpecialBulletNumber -2);
		for( int i=0; i< SpecialBulletNumber; i++){
           
			GameObject SpecialBullet = null;
			// Normal lines skip three neighbouring slots, high-speed and trace lines skip two, and
			// slow lines skip one, leaving a hole around NoBullet.
			switch (PlayerPosition){
                case 0:
                    if (i != NoBullet && i != NoBullet + 1 && i != NoBullet - 1)
                        SpecialBullet = (GameObject)Instantiate(Bullet_Normal, new Vector3(XData, YData, ZData), Quaternion.Euler(0, 0, 0));

				break;
				
				case 1:
                    if (i != NoBullet && i != NoBullet + 1 && i != NoBullet - 1)
                        SpecialBullet = (GameObject)Instantiate(Bullet_Normal, new Vector3(XData, YData, ZData), Quaternion.Euler(0, 0, 0));
				break;
				
				case 2:
                    if (i != NoBullet && i != NoBullet + 1 && i != NoBullet - 1)
                        SpecialBullet = (GameObject)Instantiate(Bullet_Normal, new Vector3(XData, YData, ZData), Quaternion.Euler(0, 0, 0));
				break;
								
				case 3:
                    if (i != NoBullet && i != NoBullet + 1)
                        SpecialBullet = (GameObject)Instantiate(Bullet_HighSpeed, new Vector3(XData, YData, ZData), Quaternion.Euler(0, 0, 0));
				break;
				
				case 4:
                    if (i != NoBullet)
                        SpecialBullet = (GameObject)Instantiate(Bullet_SlowSpeed, new Vector3(XData, YData, ZData), Quaternion.Euler(0, 0, 0));
				break;
				
				case 5:
                    if (i != NoBullet && i != NoBullet + 1)
                        SpecialBullet = (GameObject)Instantiate(Bullet_Trace, new Vector3(XData, YData, ZData), Quaternion.Euler(0, 0, 0));
				break;
			}
			
			
			SpecialBullet_Normal BulletScript = null;
			if( SpecialBullet )
				BulletScript = (SpecialBullet_Normal) SpecialBullet.GetComponentInChildren(typeof(SpecialBullet_Normal));
			if( BulletScript )
				BulletScript.iType = Direction;
			
			switch(Direction){
				case 0:
				YData += Gap;
				break;
				
				case 1:
				XData += Gap;
				break;
				
				case 2:
				YData += Gap;
				break;
				
				case 3:
				XData += Gap;
				break;
			}
			
		}
		
		
		
	}
}
