/*
 * Spins a slow bullet about the z axis. Start waits 0.1 s so the bullet has been placed, then
 * picks the spin direction from its x position and draws a speed; Update accumulates the angle.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 慢速子弹
/// </summary>   
 
 [System.Serializable]
public class Bullet_SlowSpeed_02 : MonoBehaviour
{
    private float rotateAngle;
    public bool Direction_right;
    public int temp;
    public Bullet_SlowSpeed_02()
    {
    }

    // Use this for initialization
    IEnumerator Start()
    {
        rotateAngle = 0;

        //"Bullet_Normal_02"对子弹"Bullet_SlowSpeed"的生成位置有要求
        //方向的判断要在生成之后，所以需要添加时间延迟
        yield return new WaitForSeconds(0.1f);

        //由"Bullet_Normal_02"代码控制子弹生成位置
        //靠近右侧生成向左的子弹
        if (transform.position.x < -0.44f)
            Direction_right = true;
        else
            Direction_right = false;

        temp = UnityEngine.Random.Range(180, 270);
    }

    // Update is called once per frame
    void Update()
    {
        // Until Start resumes, temp is 0 and the angle stays 0. After that it grows by 180 to 269
        // degrees per second.
        rotateAngle += temp * Time.deltaTime;
        if (Direction_right)
            transform.rotation = Quaternion.AngleAxis(rotateAngle, -Vector3.forward);
        else
            transform.rotation = Quaternion.AngleAxis(rotateAngle, Vector3.forward);
    }
}
