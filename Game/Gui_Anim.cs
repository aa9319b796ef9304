/*
 * Plays a frame sequence once. m_arrIndex lists which m_arrFrames entries are shown and in what
 * order. Update steps one index forward each time the accumulated time exceeds m_fFramesInterval,
 * and stops on the first listed frame after the last one. Render draws the current frame in a rect
 * scaled from 480×320 reference units. Init must run before Render so that m_curFrame holds a
 * frame.
 */
using UnityEngine;

public class Gui_Anim
{
    public Texture2D[] m_arrFrames;
    public int m_iFramesNum;

    public int[] m_arrIndex;
    public int m_iIndexNum;

    public Vector2 m_vecPos;
    public Vector2 m_vecSize;
    public bool m_bEnable;
    public float m_fFramesInterval;

    private Texture2D m_curFrame;
    private int m_icurIndex;
    float m_fTimer;

    public void Init()
    {
        // Needs m_arrIndex to hold at least one entry.
        m_curFrame = m_arrFrames[m_arrIndex[0]];
    }

    public void Update()
    {
        if (!m_bEnable)
            return;

        m_fTimer += Time.deltaTime;

        if (m_fTimer > m_fFramesInterval)
        {
            // Resetting to 0 instead of subtracting the interval drops any leftover time, so each
            // Update advances at most one frame.
            m_fTimer = 0;

            // After the last index the animation rests on the first listed frame and turns off;
            // setting m_bEnable again replays it.
            if (m_icurIndex + 1 == m_arrIndex.Length)
            {
                m_icurIndex = 0;
                m_curFrame = m_arrFrames[m_arrIndex[m_icurIndex]];
                m_bEnable = false;

                return;
            }
            else
            {
                m_icurIndex++;
                m_curFrame = m_arrFrames[m_arrIndex[m_icurIndex]];
            }
        }
    }
    public void Render()
    {
        if (!m_bEnable)
            return;

        Vector2 myPos;
        Vector2 mySize;
        Rect myRect;
        myPos = GenSize(m_vecPos);
        mySize = GenSize(m_vecSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);

        GUI.DrawTexture(myRect, m_curFrame);
    }

    public void Reset()
    {
        m_icurIndex = 0;
        // Resets to m_arrFrames[0] directly rather than through m_arrIndex[0], so the frame shown
        // can differ from the one Init chose when the first index is not 0.
        m_curFrame = m_arrFrames[m_icurIndex];
    }

    Vector2 GenSize(Vector2 vec)
    {
        return new Vector2((vec.x / 480) * Screen.width, (vec.y / 320) * Screen.height);
    }
    float GenWidth(float wth)
    {
        return (wth / 480) * Screen.width;
    }
}
