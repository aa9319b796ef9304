/*
 * Drives an enemy bullet. Start places it just inside a random edge of the bullet area, aims it at
 * the object tagged Player with an optional random offset, and picks a spin rate. Update then pins
 * its depth, steers trace bullets toward the player, spins the bullet and moves it in world space.
 * It destroys the bullet once it leaves the area. The bullet kind is chosen by comparing the
 * object name with prefab clone names, so renaming a prefab changes which branches run.
 */
using UnityEngine;
using System;

/// <summary>
/// 子弹运动脚本
/// </summary>
    [System.Serializable]
public class Bullet_Normal_02 : MonoBehaviour
{
    private GameObject Player;
    private float X_Min_Bullet;//X方向限制下限
    private float X_Max_Bullet;//X方向限制上限
    private float Y_Min_Bullet;
    private float Y_Max_Bullet;
    public Vector3 DirectionVector;
    public float TraceParameter;
    public float currentSpeed;
    private float StopTraceTime;
    /// <summary>
    /// Spawn coordinates written by RandomPosition. z starts at 0 on each instance and becomes
    /// 0.0001 after one RandomPosition call; Update copies it into the position every frame.
    /// </summary>
    private float x;
    private float y;
    private float z;
    private float rotateAngle;
    private int RotationRate;
    public bool Direction_right;
    public int temp;
    public Bullet_Normal_02()
    {
        // The left limit sits 2 units beyond the shared bullet bound. A bullet may drift 2 units
        // further left before Update destroys it, and left-edge spawns start there too.
        X_Min_Bullet = Globle.g_X_Min_Bullet - 2f;
        X_Max_Bullet = Globle.g_X_Max_Bullet;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet;
    }

    // Use this for initialization
    void Start()
    {
        Player = GameObject.FindWithTag("Player");
        //子弹初始化位置
        RandomPosition();
        
        //初始化方向向量
        DirectionVector = Vector3.zero;

        //用于ACEEURATE加xy随机值，使之产生偏移
        float DeviationParameter;
        DeviationParameter = 0;
        // Bullets that are neither accurate nor trace get one value between -2 and 2, added to
        // both the x and y offsets, so the aim shifts along a diagonal. For example, 1.5 turns an
        // offset of (3, 4) into (4.5, 5.5).
        if (gameObject.name != "Bullet_Accurate(Clone)" && gameObject.name != "Bullet_Trace(Clone)")
            DeviationParameter = UnityEngine.Random.value * 4 - 2;
        else
            DeviationParameter = 0;
          
        //令子弹向着玩家的方向运动
        DirectionVector = new Vector3(Player.transform.position.x - transform.position.x + DeviationParameter,
            Player.transform.position.y - transform.position.y + DeviationParameter, z);
 

        //让高速子弹的模型与Z直线方向相同
        if (transform.name == "Bullet_HighSpeed(Clone)" || transform.name == "Bullet_HighSpeed")
        {
            // LookRotation points the high-speed bullet's local forward axis at the player, and
            // Update later spins it about that same axis.
            Vector3 ShootDirection = Player.transform.position - transform.position;
            Quaternion rotation_high = Quaternion.LookRotation(ShootDirection.normalized);
            transform.rotation = rotation_high;
        }

        // Spin speed in degrees per second; the integer Range excludes 500, giving 100 to 499.
        RotationRate = UnityEngine.Random.Range(100, 500);

        // End of a trace bullet's homing, 5 to 9 seconds after spawn, drawn once.
        if (gameObject.name == "Bullet_Trace(Clone)")
            StopTraceTime = Time.time + UnityEngine.Random.Range(5, 10);
     }

    // Update is called once per frame
    void Update()
    {
        /******************基本运动代码*****************/
        //运动层次控制(Z)
        var pos = transform.position;
        // Depth is reset to the stored z every frame before moving, whatever the z part of
        // DirectionVector adds.
        pos.z = z;
        transform.position = pos;

        float speed;
        speed = currentSpeed * Time.deltaTime;

        //关闭追踪效果
        if (TraceParameter > 0
            && gameObject.name == "Bullet_Trace(Clone)"
            && Time.time > StopTraceTime)
        {
            // Homing ends 5 to 9 seconds after spawn.
            TraceParameter = 0;
        }

        //初始化方向向量
        DirectionVector.Normalize();

        //追踪效果控制方向向量
        //是否追踪
        if (gameObject.name == "Bullet_Trace(Clone)")
        {
            //获取玩家位置
            GameObject player = GameObject.Find("Player");
            //根据玩家位置修正子弹方向
            //水平方向追踪
            if (transform.position.x < player.transform.position.x)
            {
                // Because the vector was just normalised, this adds TraceParameter toward the
                // player on each axis. With direction (1, 0), TraceParameter 0.1 and the player
                // above and to the right, x becomes 1.1 and y becomes 0.1. The next frame
                // normalises that back, so the turn builds up gradually.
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
        
        //定义子弹转动方向
        if (transform.name == "Bullet_HighSpeed(Clone)" || transform.name == "Bullet_HighSpeed") transform.Rotate(Vector3.forward * RotationRate * Time.deltaTime); //高速
        // Normal and trace bullets spin about local up, while high-speed and slow-speed ones spin
        // about local forward. Rotate works in self space and leaves DirectionVector unchanged.
        if (transform.name == "Bullet_Normal(Clone)") transform.Rotate(Vector3.up * RotationRate * Time.deltaTime);//平速
        if (transform.name == "Bullet_Trace(Clone)") transform.Rotate(Vector3.up * RotationRate * Time.deltaTime);//追踪
        if (transform.name == "Bullet_SlowSpeed(Clone)" || transform.name == "Bullet_SlowSpeed") transform.Rotate(Vector3.forward * RotationRate * Time.deltaTime);//减速


        //子弹运动核心代码
        transform.Translate(DirectionVector * speed, Space.World);
        /***********************************************/


        if(transform.position.y < Y_Min_Bullet
            || transform.position.y > Y_Max_Bullet
            || transform.position.x > X_Max_Bullet
            || transform.position.x < X_Min_Bullet)
        {
            //注意，这里只会减少普通子弹的数量
            //为了缓解玩家筛选子弹类型的压力
            if (gameObject.name == "Bullet_Normal(Clone)")
                Globle.CurrentBulletCount--;
            Destroy(gameObject);
        }
    }

    public void RandomPosition()
    {
        int number;
        number = 0;
        float temp;
        temp = 0;

        //比较精确的扩大范围方式
        //计算得到百分比数与范围宽度只之后使用随机范围，需要进行额外的计算工作。
        //并没有更高效，只是个人比较喜欢比较精确的方式
        //生成0-3之间整数
        number = UnityEngine.Random.Range(0, 4);
        //生成0-1之间随机小数
        temp = UnityEngine.Random.value;

        //按照上面生成的整数选择生成位置
        switch (number)
        {
            //s上边界
            //左右在应用x上添加小数法
            case 0:
                // Each edge case puts one coordinate on the bound, moved up to 1 unit inward by
                // temp, and draws the other at random along the edge. On the top edge with
                // Y_Max_Bullet 5 and temp 0.3, y is 4.7, so Update does not destroy the bullet at
                // once.
                x = UnityEngine.Random.Range(X_Min_Bullet, X_Max_Bullet);
                y = Y_Max_Bullet;
                y -= temp;              
                break;

            //有变界
            case 1:
                y = UnityEngine.Random.Range(Y_Min_Bullet, Y_Max_Bullet);
                x = X_Max_Bullet;
                x -= temp;
                break;

            //下边界
            //在y上添加小数           
            case 2:
                x = UnityEngine.Random.Range(X_Min_Bullet, X_Max_Bullet);
                y = Y_Min_Bullet;
                y += temp;
                break;

            //左边界
            case 3:
                y = UnityEngine.Random.Range(Y_Min_Bullet, Y_Max_Bullet);
                x = X_Min_Bullet;
                x += temp;
                break;
   
            default:
                return;
        }
        z += 0.0001f;

        //生成随机坐标后赋值提供给相关对象
        var pos = transform.position;
        pos.x = x;
        transform.position = pos;

        pos = transform.position;
        pos.y = y;
        transform.position = pos;
    }
}
