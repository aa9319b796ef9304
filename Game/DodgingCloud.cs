/*
 * Runs one falling cloud like Cloud, except that its size pulse runs without waiting for the
 * player. Start randomises the size with the larger value on x, the fall speed and which axis
 * pulses, then calls DoSomething on the child Rainbow. Update destroys the cloud 4 units below the
 * player's lower bound and freezes it while Globle.GameOverUI is set. Otherwise it moves the cloud
 * down and pulses the chosen axis between its base size and 1.1 times that.
 */
using UnityEngine;
using System;

    [System.Serializable]
public class DodgingCloud : MonoBehaviour
{
    public float Scale_X_Max;//Scale_X 最大值
    public float Scale_X_Min;
    public float Scale_Y_Max;
    public float Scale_Y_Min;
    public float CloudSpeed_Max;
    public float CloudSpeed_Min;
    public float ScaleSpeed;

    private float CloudSpeed;
    private float Scale_X;
    private float Scale_Y;
    private string ScaleStage_X;
    private string ScaleStage_Y;
    private int RandomStage;
    private Rainbow RainbowScript;
    private float Y_Min_Player;

    public DodgingCloud() => Y_Min_Player = Globle.g_Y_Min_Player;

    // Use this for initialization
    void Start()
    {

        //生成一个大小随机的预制体
        Scale_X = UnityEngine.Random.Range(Scale_X_Min, Scale_X_Max);
        Scale_Y = UnityEngine.Random.Range(Scale_Y_Min, Scale_Y_Max);

        //为确保生成的图形比较接近圆形，选取两个随机数较大的为横向尺寸
        if (Scale_X < Scale_Y)
        {
            float temp;
            temp = Scale_X;
            Scale_X = Scale_Y;
            Scale_Y = temp;
        }

        //给预制体赋以不同的尺寸
        var scale = transform.localScale;
        scale.x = Scale_X;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = Scale_Y;
        transform.localScale = scale;

        //随机选定预制体的下落速度
        CloudSpeed = UnityEngine.Random.Range(CloudSpeed_Min, CloudSpeed_Max);

        //给随机选择一种放大模式
        RandomStage = UnityEngine.Random.Range(0, 2);
        // The stage left unset stays null, so its axis never pulses.
        if (RandomStage == 0) ScaleStage_Y = "Enlarge";
        else ScaleStage_X = "Enlarge";

        RainbowScript = (Rainbow)gameObject.GetComponentInChildren(typeof(Rainbow));
        RainbowScript.DoSomething();

    }

    // Update is called once per frame
    void Update()
    {
        //边界控制
        if (transform.position.y < Y_Min_Player - 4)
            Destroy(gameObject);

        if (Globle.GameOverUI)
            return;

        //向下运动
        transform.Translate(new Vector3(0, -1, 0) * CloudSpeed * Time.deltaTime, Space.World);

        //逐渐变宽
        if (ScaleStage_X == "Enlarge")
        {
            var scale = transform.localScale;
            scale.x += Scale_X * ScaleSpeed;
            transform.localScale = scale;
            if (transform.localScale.x >= Scale_X * 1.1f)   //直接用绝对值增加的话不会达到1.1倍大小的1/20时限时
                ScaleStage_X = "Reduce";
        }
        //逐渐变窄
        if (ScaleStage_X == "Reduce")
        {
            var scale = transform.localScale;
            scale.x -= Scale_X * ScaleSpeed;
            transform.localScale = scale;
            // Shrinking stops at or below the base size and flips back to Enlarge. The Enlarge
            // block runs earlier in Update, so growth resumes next frame. A full cycle takes about
            // 0.2 / ScaleSpeed frames, for example 20 frames for ScaleSpeed 0.01.
            if (transform.localScale.x <= Scale_X)
                ScaleStage_X = "Enlarge";
        }
        //逐渐变高
        if (ScaleStage_Y == "Enlarge")
        {
            var scale = transform.localScale;
            scale.y += Scale_Y * ScaleSpeed;
            transform.localScale = scale;
            if (transform.localScale.y >= Scale_Y * 1.1f)
                ScaleStage_Y = "Reduce";
        }
        //逐渐变矮
        if (ScaleStage_Y == "Reduce")
        {
            var scale = transform.localScale;
            scale.y -= Scale_Y * ScaleSpeed;
            transform.localScale = scale;
            if (transform.localScale.y <= Scale_Y)
                ScaleStage_Y = "Enlarge";
        }


    }
}
