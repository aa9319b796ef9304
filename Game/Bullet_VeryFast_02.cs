/*
 * Sends a bullet in a straight line along DirectionVector at currentSpeed, both set from outside.
 * It destroys the bullet and decrements Globle.CurrentBulletCount when it leaves the bullet
 * bounds. Start only orients the model toward the player.
 */
using UnityEngine;
using System;

/// <summary>
/// 子弹运动脚本
/// </summary>
  [System.Serializable]
public class Bullet_VeryFast_02 : MonoBehaviour
{
    private GameObject Player;
    private float X_Min_Bullet;//X方向限制下限
    private float X_Max_Bullet;//X方向限制上限
    private float Y_Min_Bullet;
    private float Y_Max_Bullet;
    public Vector3 DirectionVector;
    public float currentSpeed;
    public Bullet_VeryFast_02()
    {
        X_Min_Bullet = Globle.g_X_Min_Bullet;
        X_Max_Bullet = Globle.g_X_Max_Bullet;
        Y_Min_Bullet = Globle.g_Y_Min_Bullet;
        Y_Max_Bullet = Globle.g_Y_Max_Bullet;
    }

    // Use this for initialization
    void Start()
    {
        Player = GameObject.FindWithTag("Player");

        // The facing computed here never feeds DirectionVector, which alone decides the movement.
        Vector3 ShootDirection = Player.transform.position - transform.position;
        Quaternion rotation_high = Quaternion.LookRotation(ShootDirection.normalized);
        // Only the z and w parts of the look rotation are kept. The resulting Euler z is then
        // shifted by -90 degrees, plus 180 more when the look rotation's axis has a negative y.
        transform.rotation = new Quaternion(0, 0, rotation_high.z, rotation_high.w);

        Vector3 rotationEuler = transform.eulerAngles;
        float angle;
        Vector3 axis;
        rotation_high.ToAngleAxis(out angle, out axis);
        rotationEuler.z -= 90;
        if (axis.y < 0)
        {
            rotationEuler.z = rotationEuler.z + 180;
        }
        transform.eulerAngles = rotationEuler;

    }

    // Update is called once per frame
    void Update()
    {
        float speed;
        speed = currentSpeed * Time.deltaTime;

        //初始化方向向量
        DirectionVector.Normalize();

        //子弹运动核心代码
        transform.Translate(DirectionVector * speed, Space.World);


        if (transform.position.y < Y_Min_Bullet
            || transform.position.y > Y_Max_Bullet
            || transform.position.x > X_Max_Bullet
            || transform.position.x < X_Min_Bullet)
        {
            Destroy(gameObject);
            Globle.CurrentBulletCount--;
        }
    }
}
