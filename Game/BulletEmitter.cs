/*
 * Spawns bullets along the four edges of the classical play area and aims each one at the player.
 * The Start coroutine copies the bounds and the bullet cap from Globle, then releases
 * CreateBulletTimes timed waves. Only after those waves does Update refill bullets whenever the
 * shared Globle.CurrentBulletCount is below the cap, and the cap grows by one every AddBulletRate
 * seconds. Update also cycles a timed bullet type through Globle.bulletType, and CreateBullet
 * reads that type to decide whether the aim gets random spread.
 */
using System.Collections;
using UnityEngine;

public class BulletEmitter : MonoBehaviour
{
	public GameObject Bullet_Classical;
	public Transform Player;
	
	public int CreateBulletTimes;
	public float WaitSecondsCreate;
	public float CreateAreaParameter;
	public float AddBulletRate;
	private float nextAdd = 0;
	
	private float X_Min_Bullet;
	private float X_Max_Bullet;
	private float Y_Min_Bullet;
	private float Y_Max_Bullet;
	
	private float X_Min_Player;
	private float X_Max_Player;
	private float Y_Min_Player;
	private float Y_Max_Player;
	
	public int MaxBulletCount;
	
	private int CurrentBulletCount;
	private float RandomOffset;
	
	private float ChangeBulletTypeTime;
	
	private bool FinishCreate = false;
	
	/// <summary>
	/// Earliest time a pair of vfs bullets may be added. It is first set five seconds after Start,
	/// then AddBulletRate*4 seconds after each pair.
	/// </summary>
	private float VFS_nextAdd = 0;
	
	private string bulletType = "Normal";
	
	public float Duration;
	
	public IEnumerator Start ()
	{
		X_Min_Bullet = Globle.g_X_Min_Bullet_Classical;
		X_Max_Bullet = Globle.g_X_Max_Bullet_Classical;
		Y_Min_Bullet = Globle.g_Y_Min_Bullet_Classical;
		Y_Max_Bullet = Globle.g_Y_Max_Bullet_Classical;
		
		X_Min_Player = Globle.g_X_Min_Player_Classical;
		X_Max_Player = Globle.g_X_Max_Player_Classical;
		Y_Min_Player = Globle.g_Y_Min_Player_Classical;
		Y_Max_Player = Globle.g_Y_Max_Player_Classical;
		
		MaxBulletCount = Globle.g_MaxBullet_Classical;
		RandomTime ();
		
		Globle.CurrentBulletCount = 0;
		
		VFS_nextAdd = Time.time + 5;
		
		Globle.bulletType = bulletType;
		
		// This extra wait before the loop means the first wave appears after two WaitSecondsCreate
		// intervals.
		yield return new WaitForSeconds(WaitSecondsCreate);
		
		for ( int i = 0; i < CreateBulletTimes; i++) {
			yield return new WaitForSeconds(WaitSecondsCreate);
			InitBullet();
		}
		
		FinishCreate = true;
	}
	
	public void InitBullet ()
	{
		// Positions 0..3 cover all four edges. Each wave puts MaxBulletCount/(4*CreateBulletTimes)
		// bullets on each edge, using integer division. For example, a cap of 40 with 2 waves
		// gives 5 bullets per edge, or 20 per wave.
		for (int i = 0; i <= 3 ; i++ ) {
			for ( int j = 0; j < MaxBulletCount/(4*CreateBulletTimes) ; j++) {
				CreateBullet(i,false);
			}
		}
	}
	
	public void Update() {
		
		// The shared counter is authoritative, so the local copy is overwritten every frame.
		CurrentBulletCount = Globle.CurrentBulletCount;
		
		if (CurrentBulletCount < MaxBulletCount && FinishCreate) {
		
			int whichPosition = 1;			
			// Integer Random.Range excludes its maximum, so this yields 1..4. The value 4 maps to
			// edge 0 through the modulo in CreateBullet.
			whichPosition = Random.Range(1,5);
			
			CreateBullet(whichPosition ,false);
			
			float random = Random.value;
			// About a 5% chance per refill frame, once the cooldown has passed, to add two vfs
			// bullets. whichPosition+1 can be 5, which wraps to edge 1.
			if ((random > 0.95f) && (Time.time > VFS_nextAdd)) {
				
				CreateBullet(whichPosition ,true);
				CreateBullet(whichPosition+1 ,true);
				VFS_nextAdd = Time.time + AddBulletRate*4;
			}
		}
		
		if (bulletType == "Normal") {
			int whichBT = 0;
			int maxBT = 100;
			// Yields 1..99, so the tens digit used by RandomType is 0..9.
			whichBT = Random.Range(1,maxBT);
			
			if (Time.time > ChangeBulletTypeTime ) {
				RandomType(whichBT);
				RandomTime();
				Globle.bulletType = bulletType;
			}
		} else if (Time.time > ChangeBulletTypeTime ) {
			bulletType = "Normal";
			Globle.bulletType = bulletType;
			RandomTime();
		}
		
		if (Time.time > nextAdd) {
			nextAdd = Time.time + AddBulletRate;
			// Each raise lets Update spawn one more bullet. For example, with AddBulletRate 2 the
			// cap climbs by about 30 per minute.
			MaxBulletCount++;
		}
	}
	
	public void RandomType(int Type)
	{
		// The tens digit picks the type and its Duration; for example, 67 gives digit 6, which is
		// Accurate for 4 seconds. Values 1..5 give SlowSpeed, while 6..9 leave both fields
		// unchanged.
		int TypeNumber = Type/10;
		
		if (TypeNumber == 0) {
			if ( Type <= 5) {
				bulletType = "SlowSpeed";
				Duration = 0;
			}
		} else if (TypeNumber == 1) {
			bulletType = "Trace";
			Duration = 3;
		} else if (TypeNumber == 2) {
			bulletType = "HighSpeed";
			Duration = 4;
		} else if (TypeNumber == 3) {
			bulletType = "HighSpeed";
			Duration = 4;
		} else if (TypeNumber == 4) {
			bulletType = "Normal";
			Duration = 4;
		} else if (TypeNumber == 5) {
			bulletType = "Trace";
			Duration = 5;
		} else if (TypeNumber == 6) {
			bulletType = "Accurate";
			Duration = 4;
		} else if (TypeNumber == 7) {
			bulletType = "Accurate";
			Duration = 5;
		} else if (TypeNumber == 8) {
			bulletType = "Accurate";
			Duration = 5;
		} else if (TypeNumber == 9) {
			bulletType = "HAA";
			Duration = 3;
		} else if (TypeNumber == 10) {
			bulletType = "Normal";
			Duration = 3;
		} else {
			return;
		}
		
		Globle.bulletType = bulletType;
	}
	
	public void CreateBullet (int Position, bool vfs) 
	{	
		float x = 0;
		float y = 0;
		float z = 0;
		
		GameObject bullet ;
		
		int branch = 0;
		
		RandomOffset = Random.value;
		
		// Edge 0 is the top, 1 the right, 2 the bottom and 3 the left. The bullet starts inside
		// that edge by RandomOffset, which is up to one unit.
		branch = Position % 4;
		
		if (branch == 0) {
			x = Random.Range (X_Min_Bullet,X_Max_Bullet);
			y = Y_Max_Bullet;
			y -= RandomOffset;
		} else if (branch == 1) {
			y = Random.Range (Y_Min_Bullet,Y_Max_Bullet);
			x = X_Max_Bullet;
			x -= RandomOffset;
		} else if (branch == 2) {
			x = Random.Range (X_Min_Bullet,X_Max_Bullet);
			y = Y_Min_Bullet;
			y += RandomOffset;
		} else if (branch == 3) {
			y = Random.Range (Y_Min_Bullet,Y_Max_Bullet);
			x = X_Min_Bullet;
			x += RandomOffset;
		} else {
			return;
		}
		
		z += 0.0001f;
		
		bullet = (GameObject)Instantiate (Bullet_Classical, new Vector3(x,y,z),Quaternion.Euler(0,0,0));
		CurrentBulletCount++;
		Globle.CurrentBulletCount++;
		
		Bullet bulletComponent = bullet.GetComponent ("Bullet") as Bullet; 
		
		
		if (null != bulletComponent) {
			bulletComponent.DirectionVector = Vector3.zero;
			
			float random = 0.0f;
			// For types other than Accurate and HAA, the same random shift in [-2,2) is added to
			// both axes of the aim. Accurate and HAA aim exactly at the player's position at spawn
			// time.
			if (Globle.bulletType != "Accurate" && Globle.bulletType != "HAA"){
				random = Random.value * 4 - 2;
			} else {
				random = 0;
			}
			
			// The direction is the unnormalised offset from the spawn point to the player, with z
			// carried over from the spawn.
			bulletComponent.DirectionVector = new Vector3( Player.position.x - x + random ,  Player.position.y - y+random , z );
			
			if (vfs) {
				bulletComponent.vfs = true;
			}
		}
		
	}
	
	public void RandomTime ()
	{
		// The next switch time is now plus the current Duration plus 0..10 seconds of jitter.
		// Duration keeps its last value after the type reverts to Normal.
		ChangeBulletTypeTime = Random.Range(0f,10f) + Time.time + Duration;
	}
}
