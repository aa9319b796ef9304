/*
 * Moves the object each frame from keyboard axes on PC or from accelerometer tilt on iphone. It
 * writes that input to Globle.Horizontal and Globle.Vertical, translates the object, and then
 * clamps its x and y to bounds taken from Globle. Start pushes z back by an offset that depends on
 * the level. Accelerometer baselines are copied from Globle only after they have been used, so a
 * new calibration takes effect one frame later.
 */
using UnityEngine;

public class PositionSetting_Bullet : MonoBehaviour {

    /// <summary>
    /// Calibration offsets subtracted from the raw acceleration. They stay 0 until the first Update
    /// copies them from Globle.
    /// </summary>
    private float AccelerationBaseX;
    private float AccelerationBaseY;
    private float AccelerationBaseZ;

    float Horizontal;
    float Vertical;
    float PlayerSpeed;

    //角色最小X移動範圍
    float X_Min_Bullet = Globle.g_X_Min_Bullet - 2 + 1.9f;
    //角色最大X移動範圍
    float X_Max_Bullet = Globle.g_X_Max_Bullet - 1.3f;
    //角色最小Y移動範圍
    float Y_Min_Bullet = Globle.g_Y_Min_Bullet + 0.8f;
    //角色最大Y移動範圍
    float Y_Max_Bullet = Globle.g_Y_Max_Bullet - 0.8f;

    float Sensibility;
    float Sensibility_Min;
    float Sensibility_Max;
    // Use this for initialization
    void Start () {
        PlayerSpeed = 3f;      
        Sensibility = Globle.g_Sensibility;
        Sensibility_Max = Globle.g_Sensibility_Max;
        Sensibility_Min = Globle.g_Sensibility_Min;
        
        // The result is 1 by default and 2 on Level_04. Level_03 gets 4, because the check below
        // runs after the first one and overrides it. For example, z 0 becomes -4 on Level_03.
        int offset;
        if (Application.loadedLevelName != "Level_04") offset = 1;
        else offset = 2;
        if (Application.loadedLevelName == "Level_03") offset = 4;
        transform.position = new Vector3
            (transform.position.x,transform.position.y,
             transform.position.z - offset);
    }
	
	// Update is called once per frame
	void Update () {

        if (Globle.Version == "PC")
        {
            // Raw axes are already -1, 0 or 1, so no clamping is applied on PC. If Version matches
            // neither branch, the previous frame's values are reused.
            Horizontal = Input.GetAxisRaw("Horizontal");
            Vertical = Input.GetAxisRaw("Vertical");
        }
        if (Globle.Version == "iphone")
        {
             if (Input.deviceOrientation == DeviceOrientation.FaceDown)
             {
                 Horizontal = (Input.acceleration.y - AccelerationBaseY) * 5;
                 Vertical = -(Input.acceleration.x - AccelerationBaseX) * 5;
             }
                else
                {
                    // With z above 0, Vertical uses x plus the baseline, offset by 2, not their
                    // difference. For example, x -1 with a baseline of 0 gives -(2-1)*5 = -5.
                    if (Input.acceleration.z > 0)
                    {
                        Horizontal = -(Input.acceleration.y - AccelerationBaseY) * 5;
                        Vertical = -(2 + Input.acceleration.x + AccelerationBaseX) * 5;
                    }
                    else
                    {
                        Horizontal = -(Input.acceleration.y - AccelerationBaseY) * 5;
                        Vertical = (Input.acceleration.x - AccelerationBaseX) * 5;
                    }
                }

            // Only values beyond ±Sensibility_Max snap to ±1. If Sensibility_Max is 2, then 1.5
            // stays 1.5 and 2.5 becomes 1.
            if (Horizontal > Sensibility_Max) Horizontal = 1;
            if (Horizontal < -Sensibility_Max) Horizontal = -1;
            if (Vertical > Sensibility_Max) Vertical = 1;
            if (Vertical < -Sensibility_Max) Vertical = -1;
        }
        Globle.Horizontal = Horizontal;
        Globle.Vertical = Vertical;

        // The step is per frame, not scaled by deltaTime. For example, 1*3*0.02 moves 0.06 units
        // each frame.
        float MoveHorizontal = Horizontal * PlayerSpeed * 0.02f;
        float MoveVertical = Vertical * PlayerSpeed * 0.02f;
        

        AccelerationBaseX = Globle.g_AccelerationBaseX;
        AccelerationBaseY = Globle.g_AccelerationBaseY;
        AccelerationBaseZ = Globle.g_AccelerationBaseZ;

        transform.Translate(Vector3.right * MoveHorizontal);
        // On Level_02, vertical input moves the object along local forward instead of up.
        if (Application.loadedLevelName=="Level_02")
        {
            transform.Translate(Vector3.forward * MoveVertical);
        }
        else
        {
            transform.Translate(Vector3.up * MoveVertical);
        }
        
        
        //限制區間
        if (transform.position.y < Y_Min_Bullet)
            gameObject.transform.position =
                new Vector3(transform.position.x, Y_Min_Bullet, //Y
                    gameObject.transform.position.z);
        // The bounds are checked on world x and y after a local-space Translate, and z is never
        // limited.
        if (transform.position.y > Y_Max_Bullet)
            gameObject.transform.position =
                new Vector3(transform.position.x, Y_Max_Bullet, //Y
                    gameObject.transform.position.z);
        if (transform.position.x > X_Max_Bullet)
            gameObject.transform.position =
                new Vector3(X_Max_Bullet, transform.position.y, //Y
                    gameObject.transform.position.z);
        if (transform.position.x < X_Min_Bullet)
            gameObject.transform.position =
               new Vector3(X_Min_Bullet, transform.position.y, //Y
                   gameObject.transform.position.z);
	}

    /// <summary>
    /// Target x and y for ResetPosition, which keeps the current z.
    /// </summary>
    public float RestX;
    public float RestY;
    void DestroyBullet()
    {
        print(transform.position);
        Destroy(gameObject);
    }

    void ResetPosition()
    {
        gameObject.transform.position = new Vector3
            (RestX, RestY, gameObject.transform.position.z);
    }
}
