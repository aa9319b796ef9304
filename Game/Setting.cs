/*
 * Tuning screen for the shared game settings. Start copies the values from Globle into private
 * fields, and OnGUI draws a labelled slider for each field except the two bullet add rates.
 * Sliders edit only those copies. APPLY writes all ten back to Globle and returns to MainMenu,
 * BACK returns without writing, and Default resets the copies to fixed values.
 */
using System;
using UnityEngine;

[Serializable]
public class Setting : MonoBehaviour
{
    private float hSliderValue;

    private float PlayerSpeed;

    private int MaxBullet;

    private int MaxBullet_Classical;

    private float BulletSpeed_Normal;

    private float BulletSpeed_Classical;

    private float BulletAddRate_Normal;

    private float BulletAddRate_Classical;

    private float Sensibility_Min;

    private float Sensibility_Max;

    public GameObject other;

    public void Start()
    {
        // Copies are edited so that leaving through BACK changes nothing in Globle.
        hSliderValue = Globle.g_Sensibility;
        PlayerSpeed = Globle.g_PlayerNormal;
        MaxBullet = Globle.g_MaxBullet;
        MaxBullet_Classical = Globle.g_MaxBullet_Classical;
        BulletSpeed_Normal = Globle.g_BulletSpeed_Normal;
        BulletSpeed_Classical = Globle.g_BulletSpeed_Classical;
        BulletAddRate_Classical = Globle.BulletAddRate_Classical;
        BulletAddRate_Normal = Globle.BulletAddRate_Normal;
        Sensibility_Min = Globle.g_Sensibility_Min;
        Sensibility_Max = Globle.g_Sensibility_Max;
    }

    public void Update()
    {
    }

    public void OnGUI()
    {
        // Each setting is a label showing the current value above its slider. Origins scale with
        // the screen, but label sizes are fixed pixels, so long labels may clip on small screens.
        GUI.Label(new Rect(0.1f * Screen.width, 0.05f * Screen.height, 250f, 250f), "Zhong Li Ling Min Du:\t\t" + hSliderValue.ToString("f2"));
        hSliderValue = GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.1f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), hSliderValue, 0f, 3f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.15f * Screen.height, 250f, 250f), "Player Speed:\t\t" + PlayerSpeed.ToString("f2"));
        PlayerSpeed = GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.2f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), PlayerSpeed, 1f, 5f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.25f * Screen.height, 250f, 250f), "Initial Bullet Number(Normal Mode):\t\t" + MaxBullet.ToString());
        // The int cast truncates the slider value, for example 7.9 becomes 7, so bullet counts
        // change in whole steps from 0 to 100.
        MaxBullet = (int)GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.3f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), MaxBullet, 0f, 100f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.35f * Screen.height, 350f, 250f), "Initial Bullet Number(Classical Mode):\t\t" + MaxBullet_Classical.ToString());
        MaxBullet_Classical = (int)GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.4f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), MaxBullet_Classical, 0f, 100f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.45f * Screen.height, 350f, 250f), "Bullet Speed(Normal Mode):\t\t" + BulletSpeed_Normal.ToString());
        BulletSpeed_Normal = GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.5f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), BulletSpeed_Normal, 0f, 10f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.55f * Screen.height, 350f, 250f), "Bullet Speed(Classical Mode):\t\t" + BulletSpeed_Classical.ToString());
        BulletSpeed_Classical = GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.6f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), BulletSpeed_Classical, 0f, 10f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.65f * Screen.height, 350f, 250f), "Sensibility_Min:\t\t" + Sensibility_Min.ToString());
        Sensibility_Min = GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.7f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), Sensibility_Min, 0f, 2f);
        GUI.Label(new Rect(0.1f * Screen.width, 0.75f * Screen.height, 350f, 250f), "Sensibility_Max:\t\t" + Sensibility_Max.ToString());
        Sensibility_Max = GUI.HorizontalSlider(new Rect(0.1f * Screen.width, 0.8f * Screen.height, 0.5f * Screen.width, 0.1f * Screen.height), Sensibility_Max, 0f, 10f);
        // Screen.width / 5 is integer division, for example 1023 gives 204. BACK loads MainMenu
        // and discards the edited copies.
        if (GUI.Button(new Rect(0.8f * Screen.width, 0.8f * Screen.height, Screen.width / 5, Screen.height / 10), "BACK")) Application.LoadLevel("MainMenu");
        // The add rates have no slider, so APPLY writes back the values read in Start unless
        // Default changed them.
        if (GUI.Button(new Rect(0.8f * Screen.width, 0.6f * Screen.height, Screen.width / 5, Screen.height / 10), "APPLY")) {
            Globle.g_Sensibility = hSliderValue;
            Globle.g_PlayerNormal = PlayerSpeed;
            Globle.g_MaxBullet = MaxBullet;
            Globle.g_MaxBullet_Classical = MaxBullet_Classical;
            Globle.g_BulletSpeed_Normal = BulletSpeed_Normal;
            Globle.g_BulletSpeed_Classical = BulletSpeed_Classical;
            Globle.BulletAddRate_Classical = BulletAddRate_Classical;
            Globle.BulletAddRate_Normal = BulletAddRate_Normal;
            Globle.g_Sensibility_Min = Sensibility_Min;
            Globle.g_Sensibility_Max = Sensibility_Max;
            Application.LoadLevel("MainMenu");
        }
        // Default resets only the copies; APPLY must follow for Globle to change.
        if (GUI.Button(new Rect(0.8f * Screen.width, 0.4f * Screen.height, Screen.width / 5, Screen.height / 10), "Default")) {
            hSliderValue = 0.8f;
            PlayerSpeed = 3.0f;
            MaxBullet = 8;
            MaxBullet_Classical = 24;
            BulletSpeed_Normal = 3.0f;
            BulletSpeed_Classical = 2.4f;
            BulletAddRate_Classical = 5;
            BulletAddRate_Normal = 2;
            Sensibility_Min = 0.1f;
            Sensibility_Max = 0.8f;
        }
    }
}
