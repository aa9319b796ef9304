/*
 * Moves a bullet in a straight line and removes it once it is past the screen bounds. The bounds
 * come from Globle at construction. Start turns the bullet once to face the player, and Update
 * moves it each frame along DirectionVector at currentSpeed.
 */
using UnityEngine;

/// <summary>
/// 精确子弹类
/// 
/// 1.生成位置固定
/// 2.直接朝向玩家运动
/// </summary>
[System.Serializable]
public class Bullet_Accurate : MonoBehaviour
{
    GameObject Player;		// 玩家
    float X_Min_Bullet, X_Max_Bullet, Y_Min_Bullet, Y_Max_Bullet;	// 子弹销毁的边界
    public Vector3 DirectionVector;		// 运动方向
    public float currentSpeed;		// 速度

    public Bullet_Accurate ()
    { // 初始化子弹销毁边界
        X_Min_Bullet = Globle.g_X_Min_Bullet;
        X_Max_Bullet = Globle.g_X_Max_Bullet;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet;
    }

    public void  Start ()
    {
        // 朝向玩家
        Player = GameObject.FindWithTag ("Player");		
        // Finds the object tagged Player. Start runs only once, so the facing is fixed at spawn
        // and does not follow later player movement.
        Vector3 Dir = Player.transform.position - transform.position;
        Quaternion rot = Quaternion.LookRotation (Dir.normalized);
        // Keeps only the z and w parts of the look rotation and drops x and y.
        transform.rotation = new Quaternion (0, 0, rot.z, rot.w);

        // 自身朝向，让弹头朝向玩家
        Vector3 CurrentEulerRotation = transform.eulerAngles;
        float angle;
        Vector3 axis;
        rot.ToAngleAxis (out angle, out axis);
        // Turns the bullet a further -90° about z, flipped by 180° when the look axis points down
        // in y.
        CurrentEulerRotation.z -= 90;
        if (axis.y < 0)
            CurrentEulerRotation.z += 180;
        transform.eulerAngles = CurrentEulerRotation;
    }

    public void  Update ()
    {
        float moveDistance = currentSpeed * Time.deltaTime;
        DirectionVector.Normalize ();
        // Movement follows DirectionVector, set on the component, not the rotation from Start.
        transform.Translate (DirectionVector * moveDistance, Space.World);
		
        if (transform.position.y < Y_Min_Bullet
            || transform.position.y > Y_Max_Bullet
            || transform.position.x > X_Max_Bullet
            || transform.position.x < X_Min_Bullet) {
            // Leaving any side of the bounds destroys the bullet and takes one off the shared
            // count.
            Destroy (gameObject);
            Globle.CurrentBulletCount--;
        }
    }
}
