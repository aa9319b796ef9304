/*
 * Walks a menu sprite back and forth between X_min and X_Max. Update moves it by PlayerSpeed and
 * bounces it at either edge. While the sprite is strictly inside the range, a new random direction
 * is picked every RandomMoveTimeDuration seconds. FrameSequence then picks the sprite frame,
 * mirroring it by the sign of the speed.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuPlayer : MonoBehaviour
{
    public MenuPlayer() {spriteSheetCount = 1;}

    public float PlayerSpeed;

    public float BasieSpeed;

    public float spriteSheetTotalRow;

    public float spriteSheetTotalLie;

    public float spriteSheetCount;

    public float spriteSheetCountLine;

    public float SheetTime;

    public float SheetTimerRate;

    public float SheetTime_Idle;

    public float SheetTimerRate_Idle;

    public float X_min;

    public float X_Max;

    public float RandomMoveTime;

    public float RandomMoveTimeDuration;

    public void Start()
    {
        Time.timeScale = 1f;
        RandomMove();
    }

    public void Update()
    {
        // Re-rolling only strictly inside the range keeps a random pick from undoing the bounce
        // below.
        if (Time.time > RandomMoveTime + RandomMoveTimeDuration) if (transform.position.x > X_min) if (transform.position.x < X_Max) RandomMove();
        float distance = PlayerSpeed * Time.deltaTime;
        transform.Translate(Vector3.right * distance);
        if (transform.position.x > X_Max) PlayerSpeed = -BasieSpeed;
        if (transform.position.x < X_min) PlayerSpeed = BasieSpeed;
        FrameSequence();
    }

    public void RandomMove()
    {
        if (Application.loadedLevelName == "MainMenu_01") return;
        // The integer Range excludes its upper bound, so this yields only -1 or 0, mapped to left
        // or right; the sprite is never stopped here. In MainMenu_01 it returns early, so the
        // inspector speed stays.
        int direction = UnityEngine.Random.Range(-1, 1);
        RandomMoveTime = Time.time;
        if (direction == -1) PlayerSpeed = -BasieSpeed; else if (direction == 0) PlayerSpeed = BasieSpeed;
    }

    public void FrameSequence()
    {
        // Frames count down and wrap from 0 to spriteSheetTotalRow. At zero speed, both the move
        // timer and the idle timer must have elapsed.
        if (Time.time > SheetTime + SheetTimerRate) if (PlayerSpeed == 0) {
            if (Time.time > SheetTime_Idle + SheetTimerRate_Idle) {
                spriteSheetCount -= 1;
                SheetTime_Idle = Time.time;
            }
        }else {
            spriteSheetCount -= 1;
            SheetTime = Time.time;
        }
        if (spriteSheetCount > spriteSheetTotalRow) spriteSheetCount = 1;
        if (spriteSheetCount == 0) spriteSheetCount = spriteSheetTotalRow;
        Vector2 offset = new Vector2((-spriteSheetCount) / spriteSheetTotalRow, 1f);
        if (PlayerSpeed > 0) {
            renderer.material.SetTextureScale("_MainTex", new Vector2((1) / spriteSheetTotalRow, 1f));
            renderer.material.SetTextureOffset("_MainTex", offset);
        }
        if (PlayerSpeed < 0) {
            renderer.material.SetTextureScale("_MainTex", new Vector2((-1) / spriteSheetTotalRow, 1f));
            renderer.material.SetTextureOffset("_MainTex", offset);
        }
        // At zero speed only the offset changes, keeping the last scale and its mirroring.
        if (PlayerSpeed == 0) renderer.material.SetTextureOffset("_MainTex", offset);
    }
}
