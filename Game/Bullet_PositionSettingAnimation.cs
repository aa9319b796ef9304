/*
 * Does not move the bullet; it only reads input, despawns the bullet and animates it. Each frame
 * it reads arrow keys or device tilt to decide which way the sprite faces. It destroys the bullet,
 * or its parent, once it leaves the rectangle copied from Globle's normal-bullet bounds in the
 * constructor. On Level_04 and Level_06 it steps a horizontal sprite strip. Start must run first,
 * because it records the tilt baseline and resets the frame counter that Update uses.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullet_PositionSettingAnimation : MonoBehaviour
{
    public Bullet_PositionSettingAnimation() {X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;spriteSheetCount = 1;}

    private float X_Min_Bullet;

    private float X_Max_Bullet;

    private float Y_Min_Bullet;

    private float Y_Max_Bullet;

    public Vector3 DirectionVector;

    public float currentSpeed;

    private float x;

    private float y;

    private float z;

    public float AccelerationBaseX;

    public float AccelerationBaseY;

    public float AccelerationBaseZ;

    [NonSerialized]
    public static float VectorOffset;

    public float spriteSheetTotalRow;

    public float spriteSheetCount;

    public float SheetTime;

    public float SheetTimerRate;

    public float SheetTime_Idle;

    public float SheetTimerRate_Idle;

    public float SheetCount;

    public bool Direction_right;

    public void Start()
    {
        DirectionVector = Vector3.zero;
        // Captures the tilt at start as a zero point, so later tilt is measured relative to how
        // the device was held when the bullet appeared.
        AccelerationBaseX = Input.acceleration.x;
        AccelerationBaseY = Input.acceleration.y;
        AccelerationBaseZ = Input.acceleration.z;
        SheetCount = 0;
    }

    public void Update()
    {
        // This counts frames, not time: it grows by 0.01 per Update, so the frame rate sets the
        // animation speed.
        SheetCount += 0.01f;
        DirectionVector.Normalize();
        float horizontal = 0;
        float vertical;
        if (Globle.Version == "PC") {
            horizontal = Input.GetAxisRaw("Horizontal");
            vertical = Input.GetAxisRaw("Vertical");
        }
        // In the iphone version, live tilt minus the Start baseline, times 5, becomes the input.
        // The branch depends on whether the device is face down or its z acceleration is positive.
        // Any other version leaves horizontal at 0, so the facing never changes.
        if (Globle.Version == "iphone") if (Input.deviceOrientation == DeviceOrientation.FaceDown) {
            horizontal = (Input.acceleration.y - AccelerationBaseY) * 5f;
            vertical = (-(Input.acceleration.x - AccelerationBaseX)) * 5f;
        }else if (Input.acceleration.z > 0) {
            horizontal = (-(Input.acceleration.y - AccelerationBaseY)) * 5f;
            vertical = (-(2 + Input.acceleration.x + AccelerationBaseX)) * 5f;
        }else {
            horizontal = (-(Input.acceleration.y - AccelerationBaseY)) * 5f;
            vertical = (Input.acceleration.x - AccelerationBaseX) * 5f;
        }
        // Zero input keeps the last facing.
        if (horizontal > 0) Direction_right = true;
        if (horizontal < 0) Direction_right = false;
        // The else belongs to the parent check. Once out of bounds, a bullet with a parent loses
        // the whole parent object; a bullet without one destroys itself. Only objects named
        // Bullet_Normal(Clone) lower the shared count.
        if (transform.position.y < Y_Min_Bullet || (transform.position.y > Y_Max_Bullet || (transform.position.x > X_Max_Bullet || transform.position.x < X_Min_Bullet))) if (transform.parent) {
            if (transform.parent.gameObject) {
                if (transform.parent.gameObject.name == "Bullet_Normal(Clone)") Globle.CurrentBulletCount--;
                GameObject.Destroy(transform.parent.gameObject);
            }
        }else {
            if (gameObject.name == "Bullet_Normal(Clone)") Globle.CurrentBulletCount--;
            GameObject.Destroy(gameObject);
        }
        Vector2 offset;
        if (Application.loadedLevelName == "Level_04" || Application.loadedLevelName == "Level_06") {
            // Advances one frame once SheetCount has grown SheetTimerRate past the last switch,
            // and wraps to 1 after the last frame.
            if (SheetCount > SheetTime + SheetTimerRate) {
                spriteSheetCount += 1;
                SheetTime = SheetCount;
            }
            if (spriteSheetCount > spriteSheetTotalRow) spriteSheetCount = 1;
            // Example: with 4 frames, frame 2 gives offset -0.5 and scale 0.25. Facing left uses
            // scale -0.25 to mirror the same frame.
            offset = new Vector2((-spriteSheetCount) / spriteSheetTotalRow, 1f);
            if (Direction_right) {
                renderer.material.SetTextureScale("_MainTex", new Vector2((1) / spriteSheetTotalRow, 1f));
                renderer.material.SetTextureOffset("_MainTex", offset);
            }else {
                renderer.material.SetTextureScale("_MainTex", new Vector2((-1) / spriteSheetTotalRow, 1f));
                renderer.material.SetTextureOffset("_MainTex", offset);
            }
        }
    }
}
