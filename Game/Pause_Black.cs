/*
 * Darkens this object's material by raising its alpha while the game is paused, outside position
 * setting, or while the score is shown, and fades it back out otherwise. Fade-in speeds up each
 * frame, while fade-out steps evenly.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Pause_Black : MonoBehaviour
{
    /// <summary>
    /// Alpha added per fade-in frame; it grows by 0.003 every frame, so from alpha 0 the alpha goes
    /// 0.003, 0.009, 0.018.
    /// </summary>
    private float translation;
    /// <summary>
    /// Alpha ceiling for the score-screen darkening.
    /// </summary>
    public float GameOverToDark_P;

    void Update()
    {
        if (Globle.showScore == false) {
            if (Globle.bPause && Globle.bPositionSetting == false)
            {
                translation += 0.003f;
                // The cap is checked before adding, so alpha can end slightly above 0.4.
                if (this.gameObject.renderer.material.color.a < 0.4f)
                {
                    Color color = this.gameObject.renderer.material.color;
                    color.a = this.gameObject.renderer.material.color.a + translation;
                    transform.renderer.material.color = color;
                }
            }
            else
            {
                // Reset so the next fade-in starts slowly again.
                translation = 0;
                if (gameObject.renderer.material.color.a > 0)
                {
                    Color color = this.gameObject.renderer.material.color;
                    color.a = this.gameObject.renderer.material.color.a - 0.01f;
                    transform.renderer.material.color = color;
                }

            }
        } else
        {
            translation += 0.003f;
            if (this.gameObject.renderer.material.color.a < GameOverToDark_P)
            {
                Color color = this.gameObject.renderer.material.color;
                color.a = this.gameObject.renderer.material.color.a + translation;
                transform.renderer.material.color = color;
            }
        }
    }
}
