/*
 * Spawns clouds just above the player area, with an interval that depends on Globle.surviveTime.
 * Each time the interval has passed since the last spawn, it picks a random x and instantiates
 * either a Cloud or a DodgingCloud there.
 */
using UnityEngine;
using System;

/// <summary>
/// CloudEmiiter
/// </summary>
[System.Serializable]
public class CloudEmiiter : MonoBehaviour
{ 
    public GameObject Cloud;
    public GameObject DodgingCloud;
    public float Rate_01;
    public float Rate_02;
    public float Rate_03;
    public float Rate_04;
    private GameObject crate;
    //允许生成的范围
    private float X_Min_Player;//X方向限制下限
    private float X_Max_Player;//X方向限制上限
    private float Y_Min_Player;
    private float Y_Max_Player;
    private float CreateTime;
    private float Timer;
    private float x;
    private float y;
    private float Rate;

    public CloudEmiiter()
    {
        X_Min_Player = Globle.g_X_Min_Player;
        X_Max_Player = Globle.g_X_Max_Player;
        Y_Min_Player = Globle.g_Y_Min_Player;
        Y_Max_Player = Globle.g_Y_Max_Player;
    }

    // Use this for initialization
    void Start()
    {
        CreateTime = Time.time;
        Timer = Time.time;
        x = UnityEngine.Random.Range(X_Min_Player, X_Max_Player);
        // Spawn height stays fixed 2 units above the player's upper bound; only x is redrawn per
        // spawn.
        y = Y_Max_Player + 2;
        Rate = Rate_01;
    }

    // Update is called once per frame
    void Update()
    {
        Timer += Time.deltaTime;

        // Thresholds are checked in ascending order, so the last one passed wins. At surviveTime
        // 25, Rate is Rate_03.
        if (Globle.surviveTime > 10)
            Rate = Rate_02;
        if (Globle.surviveTime > 20)
            Rate = Rate_03;
        if (Globle.surviveTime > 40)
            Rate = Rate_04;

        // Timer starts at Time.time and adds deltaTime, so it tracks game time. With CreateTime 10
        // and Rate 3, the next cloud appears once Timer passes 13.
        if (Timer > CreateTime + Rate)
        {
            x = UnityEngine.Random.Range(X_Min_Player, X_Max_Player);

            //生成云朵   
            float randomNum;
            randomNum = 0;
            randomNum = UnityEngine.Random.value;

            // 40% of spawns are Cloud at depth -0.5; the rest are DodgingCloud at depth 0.6.
            if (randomNum < 0.4f)
                crate = (GameObject)Instantiate(Cloud, new Vector3(x, y, -0.5f), Quaternion.Euler(0, 0, 0));
            else
                //DodgingCloud看起来在前，但实际在后
                crate = (GameObject)Instantiate(DodgingCloud, new Vector3(x, y, 0.6f), Quaternion.Euler(0, 0, 0));

            CreateTime = Time.time;

        }
    }
}
