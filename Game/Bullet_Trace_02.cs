/*
 * Moves a bullet along a DirectionVector and currentSpeed set from outside, since Start does
 * nothing. While Globle.bulletType is "Trace" it steers the bullet toward the object named Player.
 * It destroys the bullet and decrements Globle.CurrentBulletCount once the bullet leaves the
 * shared bullet bounds.
 */
using UnityEngine;
using System;

/// <summary>
/// 子弹运动脚本
/// </summary>
    [System.Serializable]
public class Bullet_Trace_02 : MonoBehaviour
{
    private GameObject Player;
    private float X_Min_Bullet;//X方向限制下限
    private float X_Max_Bullet;//X方向限制上限
    private float Y_Min_Bullet;
    private float Y_Max_Bullet;
    public float TraceParameter;
    public Vector3 DirectionVector;
    public float currentSpeed;

    public Bullet_Trace_02()
    {
        X_Min_Bullet = Globle.g_X_Min_Bullet;
        X_Max_Bullet = Globle.g_X_Max_Bullet;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        float speed;
        speed = currentSpeed * Time.deltaTime;

        //初始化方向向量
        DirectionVector.Normalize();

        //追踪效果控制方向向量
        //是否追踪
        if (Globle.bulletType == "Trace")
        {
            //获取玩家位置
            GameObject player = GameObject.Find("Player");
            //根据玩家位置修正子弹方向
            //水平方向追踪
            if (transform.position.x < player.transform.position.x)
            {
                // After Normalize, each axis gains or loses TraceParameter toward the player, and
                // the next frame's Normalize scales the result back. A larger TraceParameter
                // therefore turns the bullet faster.
                DirectionVector.x -= TraceParameter * -1;
            }
            else
            {
                DirectionVector.x -= TraceParameter;
            }
            //垂直方向追踪
            if (transform.position.y < player.transform.position.y)
            {
                DirectionVector.y -= TraceParameter * -1;
            }
            else
            {
                DirectionVector.y -= TraceParameter;
            }
        }

        //子弹运动核心代码
        transform.Translate(DirectionVector * speed, Space.World);


        if (transform.position.y < Y_Min_Bullet
            || transform.position.y > Y_Max_Bullet
            || transform.position.x > X_Max_Bullet
            || transform.position.x < X_Min_Bullet)
        {
            // Destroy takes effect after the frame, so the decrement still runs. The count drops
            // for every bullet of this script that leaves the area.
            Destroy(gameObject);
            Globle.CurrentBulletCount--;
        }
    }
}
