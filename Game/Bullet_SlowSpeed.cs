/*
 * Straight-line bullet that faces the player once when spawned and moves each frame along its
 * normalized DirectionVector at currentSpeed. Update destroys it and lowers the shared Globle
 * count once it crosses the bounds copied from Globle at construction.
 */
using UnityEngine;

/// <summary>
/// 慢速子弹类
/// 
/// 1.生成位置
/// 2.直接朝向玩家
/// 3.缓慢朝向玩家运动
/// </summary>
[System.Serializable]
public class Bullet_SlowSpeed : MonoBehaviour
{

    GameObject Player;		// 玩家
    float X_Min_Bullet, X_Max_Bullet, Y_Min_Bullet, Y_Max_Bullet;	// 子弹销毁的边界
    public Vector3 DirectionVector;		// 运动方向
    public float currentSpeed;		// 速度

    public Bullet_SlowSpeed ()
    {
        // 初始化子弹销毁边界
        X_Min_Bullet = Globle.g_X_Min_Bullet;
        X_Max_Bullet = Globle.g_X_Max_Bullet;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet;
    }

    public void  Start ()
    {
        // 朝向玩家
        Player = GameObject.FindWithTag ("Player");		
        // The player is looked up by tag only here in Start, so the facing set below is never
        // updated afterwards.
        Vector3 Dir = Player.transform.position - transform.position;
        Quaternion rot = Quaternion.LookRotation (Dir.normalized);
        // Only the z and w parts of the look rotation are kept.
        transform.rotation = new Quaternion (0, 0, rot.z, rot.w);
		
        // 自身朝向，让弹头朝向玩家
        Vector3 CurrentEulerRotation = transform.eulerAngles;
        float angle;
        Vector3 axis;
        rot.ToAngleAxis (out angle, out axis);
        // Applies a -90° z offset, plus 180° when the rotation axis has negative y.
        CurrentEulerRotation.z -= 90;
        if (axis.y < 0)
            CurrentEulerRotation.z += 180;
        transform.eulerAngles = CurrentEulerRotation;
    }

    public void  Update ()
    {
        float moveDistance = currentSpeed * Time.deltaTime;
        DirectionVector.Normalize ();
        // Travel direction comes from DirectionVector alone; the facing set in Start does not
        // steer it.
        transform.Translate (DirectionVector * moveDistance, Space.World);
		
        if (transform.position.y < Y_Min_Bullet
            || transform.position.y > Y_Max_Bullet
            || transform.position.x > X_Max_Bullet
            || transform.position.x < X_Min_Bullet) {
            // Crossing any bound destroys the bullet and returns one to Globle.CurrentBulletCount.
            Destroy (gameObject);
            Globle.CurrentBulletCount--;
        }
    }
}
