/*
 * Moves a bullet each frame along DirectionVector. While Globle.bulletType is "Trace", it bends
 * that direction toward the object named Player. It is destroyed, and the shared count lowered,
 * once it leaves the bounds copied from Globle at construction.
 */
using UnityEngine;

/// <summary>
/// 追踪子弹类
/// 
/// 1.生成位置固定
/// 2.跟随玩家的位置变化生成朝向
/// </summary>
[System.Serializable]
public class Bullet_Trace : MonoBehaviour
{

    GameObject Player;		// 玩家
    float X_Min_Bullet, X_Max_Bullet, Y_Min_Bullet, Y_Max_Bullet;	// 子弹销毁的边界
    public float TraceParameter = 0;		// 球体轨迹跟踪参数
    public Vector3 DirectionVector;		// 运动方向
    public float currentSpeed;		// 速度
	
	
    public Bullet_Trace ()
    {
        // 初始化子弹销毁边界
        X_Min_Bullet = Globle.g_X_Min_Bullet;
        X_Max_Bullet = Globle.g_X_Max_Bullet;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet;
    }

    public void  Start ()
    {
    }

    public void  Update ()
    {
        // 计算运动方向
        float moveDistance = currentSpeed * Time.deltaTime;
        // Normalized before the nudge below, so the nudge is added to a unit vector and the sum is
        // normalized again on the next frame.
        DirectionVector.Normalize ();
		
        // When the emitter's phase returns to "Normal", bullets keep their last bent direction.
        // The player is found by name here, not by tag.
        if (Globle.bulletType == "Trace") {
            GameObject child = GameObject.Find ("Player");
            // A fixed step each frame, not scaled by deltaTime. Direction (1, 0, 0) with
            // TraceParameter 0.1 and the bullet above and right of the player gives (0.9, -0.1,
            // 0).
            if (transform.position.x >= child.transform.position.x)
                DirectionVector.x -= TraceParameter;
            else // <
                DirectionVector.x += TraceParameter;
			
            if (transform.position.y >= child.transform.position.y)
                DirectionVector.y -= TraceParameter;
            else // <
                DirectionVector.y += TraceParameter;
        }
        transform.Translate (DirectionVector * moveDistance, Space.World);
		
		
        if (transform.position.y < Y_Min_Bullet
            || transform.position.y > Y_Max_Bullet
            || transform.position.x > X_Max_Bullet
            || transform.position.x < X_Min_Bullet) {
            Destroy (gameObject);
            Globle.CurrentBulletCount--;
        }
    }
}
