/*
 * Spawns bullet prefabs during a level. Start builds an opening set in timed waves. Update then
 * keeps the shared count topped up at an interval that depends on that count, adds extra bullets
 * per scene as play time grows, and now and then fires a burst of one random special type.
 * CreateBullet instantiates the prefab chosen by Type / 10 and records the special type in
 * bulletType, which Update publishes to Globle.bulletType for the bullet scripts to read. Bullets
 * decrement Globle.CurrentBulletCount when they leave the bounds, but only Type 0 creations
 * increment it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BulletEmitter_01 : MonoBehaviour
{

    public GameObject Bullet_Normal = null;		// 普通
    public GameObject Bullet_HighSpeed = null;		// 高速
    public GameObject Bullet_SlowSpeed = null;		// 慢速
    public GameObject Bullet_Trace = null;		// 追踪

    public int CreateBulletTimes = 0;		// 初始化生成数
    public float WaitSecondsCreate = 0;		// 初始化时生成间隔时间
    public float CreateAreaParameter;		// 生成区域间隙
    public float AddBulletRate = 0;		// 增加速率
    private float nextAdd;		// 增加CD.
    public float Duration;		// 持续时间

    private float X_Min_Bullet, X_Max_Bullet, Y_Min_Bullet, Y_Max_Bullet;	// 生成子弹区域边界（靠近玩家的区域）
    private float X_Min_Player, X_Max_Player, Y_Min_Player, Y_Max_Player;	// 玩家活动区域边界

    public int MaxBulletCount;		// 最大子弹数
    /// <summary>
    /// Ceiling for MaxBulletCount. After the opening waves, MaxBulletCount grows by one every
    /// AddBulletRate seconds until it reaches this value.
    /// </summary>
    public int MaxBullet = 30;		// MAX_MaxBullet
    private int CurrentBulletCount;		// 当前生成的最大子弹数
    private float ChangeBulletTypeTime;		// 改变类型的时间
    private bool FinishCreate = false;		// 是否初始化完成
	
    /// <summary>
    /// Last special type set by CreateBullet. "Normal" means no special burst is active, and Update
    /// starts a new burst only in that state.
    /// </summary>
    private string bulletType = "Normal";

    private float CreateTime;
    public float CreateTimeCD;

    private float EmitterTime;

    /// <summary>
    /// Resets the shared count and type, waits WaitSecondsCreate once, then waits again before each
    /// of CreateBulletTimes waves. For example, 3 waves, 0.5 s and MaxBulletCount 8 give 4 bullets
    /// each at 1.0, 1.5 and 2.0 s, 12 in all. Until FinishCreate is set, Update neither tops up,
    /// bursts nor grows the cap.
    /// </summary>
    public IEnumerator Start ()
    {
        X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
        X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
        X_Min_Player = Globle.g_X_Min_Player_Normal;
        X_Max_Player = Globle.g_X_Max_Player_Normal;
        Y_Min_Player = Globle.g_Y_Min_Player_Normal;
        Y_Max_Player = Globle.g_Y_Max_Player_Normal;
        EmitterTime = 0;
        // Schedules the first type-change deadline; Update's else branch keeps rescheduling it
        // while the waves run.
        RandomTime ();

        Globle.CurrentBulletCount = 0;
        Globle.bulletType = bulletType;
		
        yield return new WaitForSeconds (WaitSecondsCreate);
        for (int i = 0; i<CreateBulletTimes; i++) {
            yield return new WaitForSeconds (WaitSecondsCreate);
            InitBullet ();
        }
        FinishCreate = true;
        RandomTime ();
        // Starts the top-up timer from the end of the waves.
        CreateTime = Time.time;
    }
	
    /// <summary>
    /// 程序开始执行时，初始化子弹数量
    /// </summary>
    public void  InitBullet ()
    {
        // Integer halving: MaxBulletCount 7 gives 3 normal bullets, and 0 or 1 gives none.
        for (int i = 0; i < MaxBulletCount/2; i++)
            CreateBullet (0);
    }
	
    // 更新子弹生成状态
    public void  Update ()
    {

        EmitterTime += Time.deltaTime;
        CurrentBulletCount = Globle.CurrentBulletCount;

        // Overwrites any inspector value every frame, and fewer live bullets give a shorter gap: 2
        // bullets give 0.2 s and 5 give 0.4 s.
        if (CurrentBulletCount < 0)
            CreateTimeCD = 0.1f;
        else if (CurrentBulletCount < 3)
            CreateTimeCD = 0.2f;
        else
            CreateTimeCD = 0.4f;
        // CreateBullet resets CreateTime, so the gap is measured from the last creation. The extra
        // bullets below are added in the same frame, on top of the one created here.
        if (CurrentBulletCount < MaxBulletCount && FinishCreate && Time.time > CreateTimeCD + CreateTime) { // 每一个CreateTimeCD时间创建一个子弹
            CreateBullet (0);
            
			// Extra bullets depend on the scene name and EmitterTime. In Level_03 at 100 s the 45
			// and 90 thresholds are passed, so each top-up creates 3 bullets.
			if(Application.loadedLevelName == "Level_03")
            {
				
				if (EmitterTime > 45f)
					CreateBullet (0);
				
				if (EmitterTime > 90f)
					CreateBullet (0);
				
				if (EmitterTime > 134f)
					CreateBullet (0);
				if(EmitterTime > 200f)
					CreateBullet (0);
            }
			
			// In these four scenes each top-up creates 1 + 2 = 3 bullets at 130 s. Level_06 below
			// uses 240 instead of 180 for its third extra.
			if(Application.loadedLevelName == "Level_01" ||Application.loadedLevelName == "Level_02" ||Application.loadedLevelName == "Level_04" ||Application.loadedLevelName == "Level_05")
            {
				if (EmitterTime > 60f)
					CreateBullet (0);
				
				if (EmitterTime > 120f)
					CreateBullet (0);
				
				if (EmitterTime > 180f)
					CreateBullet (0);
				
			}
			
			if(Application.loadedLevelName == "Level_06")
            {
				if (EmitterTime > 60f)
					CreateBullet (0);
				
				if (EmitterTime > 120f)
					CreateBullet (0);
				
				if (EmitterTime > 240f)
					CreateBullet (0);
			}
			
        }

        if (bulletType == "Normal" && FinishCreate && Time.time > ChangeBulletTypeTime) { // 改变生成的子弹的类型
            // Random.Range with ints excludes the upper bound, so type runs from 10 to 99 and type
            // / 10 in CreateBullet from 1 to 9. Types 0 and 10 never come from here.
            int type = Random.Range (10, 100);
            int tmpSize = MaxBulletCount / 2;
			
            // In Level_02 the burst size is half the live count rather than half the cap. Either
            // way it is capped at 5, and a size of 0 creates nothing and leaves bulletType at
            // "Normal".
            if(Application.loadedLevelName == "Level_02")
				tmpSize = CurrentBulletCount / 2;
			
            if (tmpSize > 5)
                tmpSize = 5;
            for (int i = 0; i < tmpSize; i++)
                CreateBullet (type);
			
            RandomTime ();
            // Publishes the type set by CreateBullet so Bullet_Trace can react to it.
            Globle.bulletType = bulletType;
        } else if (Time.time > ChangeBulletTypeTime) {
            bulletType = "Normal";
            Globle.bulletType = bulletType;
            RandomTime ();
        }
		
        //子弹自然增加机制
        if (Time.time > nextAdd && FinishCreate && MaxBulletCount < MaxBullet) {
            // nextAdd starts at 0, so the first increment happens on the first frame after the
            // waves. With a cap of 10, a limit of 30 and a rate of 5 s, the cap reaches 30 about
            // 95 s later.
            nextAdd = Time.time + AddBulletRate;
            MaxBulletCount++;
        }
    }

    // 依子弹类型传值，生成子弹
    public void  CreateBullet (int Type)
    {	
        // Set before the type check, so even an unmatched type restarts the top-up gap.
        CreateTime = Time.time;
        // Every bullet spawns at the same fixed point (10, 10, 0); only the rotation varies.
        float randomXPos = 10;
        float randomYPos = 10;
        float randomZPos = 0;
        GameObject Bullet = null;
		
        // Type / 10 picks the prefab: 0 Normal; 1, 4, 8 SlowSpeed; 2, 3, 9, 10 HighSpeed; 5, 6, 7
        // Trace. Any other value returns without spawning.
        int realType = Type / 10;
        if (realType == 0)
		{
			// Level_02 spawns Normal and Trace bullets with a fixed 270° x rotation instead of the
			// emitter's rotation.
			if(Application.loadedLevelName == "Level_02")
            	Bullet = (GameObject) (Instantiate (Bullet_Normal, new Vector3 (randomXPos, randomYPos, randomZPos), Quaternion.Euler (270, 0, 0)));
			else
            	Bullet = (GameObject) (Instantiate (Bullet_Normal, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
		}

        else if (realType == 1) { // 慢速追踪，单独发射
            Bullet = (GameObject) (Instantiate (Bullet_SlowSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "SlowSpeed";
        } else if (realType == 2) { // 快速追踪，单独发射
            Bullet = (GameObject) (Instantiate (Bullet_HighSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "HighSpeed";
        } else if (realType == 3) // 高速
        { // 随机高速
            Bullet = (GameObject) (Instantiate (Bullet_HighSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "HighSpeed";
        } else if (realType == 4) // 普通追踪
        { //四种普通追踪随机发射
            Bullet = (GameObject) (Instantiate (Bullet_SlowSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "SlowSpeed";
        } else if (realType == 5) { // 轨迹追踪，单独发射
            if(Application.loadedLevelName == "Level_02")
            	Bullet = (GameObject) (Instantiate (Bullet_Trace, new Vector3 (randomXPos, randomYPos, randomZPos), Quaternion.Euler(270,0,0)));
			else
            	Bullet = (GameObject) (Instantiate (Bullet_Trace, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
				
            bulletType = "Trace";
        } else if (realType == 6) { // 轨迹追踪，单独发射
            if(Application.loadedLevelName == "Level_02")
            	Bullet = (GameObject) (Instantiate (Bullet_Trace, new Vector3 (randomXPos, randomYPos, randomZPos), Quaternion.Euler(270,0,0)));
			else
            	Bullet = (GameObject) (Instantiate (Bullet_Trace, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "Trace";
        } else if (realType == 7) { // 轨迹追踪，单独发射
            if(Application.loadedLevelName == "Level_02")
            	Bullet = (GameObject) (Instantiate (Bullet_Trace, new Vector3 (randomXPos, randomYPos, randomZPos), Quaternion.Euler(270,0,0)));
			else
            	Bullet = (GameObject) (Instantiate (Bullet_Trace, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
				
            bulletType = "Trace";
        } else if (realType == 8) { // 随机慢速追踪，单独发射
            Bullet = (GameObject) (Instantiate (Bullet_SlowSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "SlowSpeed";
        } else if (realType == 9) { // 随机快速追踪，单独发射
            Bullet = (GameObject) (Instantiate (Bullet_HighSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "HighSpeed";
        } else if (realType == 10) // 高速
        { // 随机高速
            Bullet = (GameObject) (Instantiate (Bullet_HighSpeed, new Vector3 (randomXPos, randomYPos, randomZPos), transform.rotation));
            bulletType = "HighSpeed";
        } else
            return;
		
		
		
        // Only normal spawns are counted, and that count is what Update's top-up check compares
        // against MaxBulletCount.
        if (Type == 0) {
            CurrentBulletCount++;
            Globle.CurrentBulletCount++;
        }
    }
	
	
    public void  RandomTime ()
    {
        // The next type change falls a random 2 to Duration seconds from now; Duration 8 at time
        // 30 gives 32 to 38.
        ChangeBulletTypeTime = Random.Range (2f, Duration) + Time.time;
    }
}
