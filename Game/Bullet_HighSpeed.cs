using UnityEngine;

/// <summary>
/// 高速子弹类
/// 
/// 1.生成位置随机
/// 2.高速运动
/// </summary>
[System.Serializable]
public class Bullet_HighSpeed : MonoBehaviour
{

    GameObject Player;		// 玩家
    float X_Min_Bullet, X_Max_Bullet, Y_Min_Bullet, Y_Max_Bullet;	// 子弹销毁的边界
    public Vector3 DirectionVector;		// 运动方向
    public float currentSpeed;		// 速度

    public Bullet_HighSpeed ()
    { // 初始化子弹销毁边界
        // Bounds are copied at construction; Start and Update are empty, so this bullet moves only
        // if something else moves it.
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
    }
}
