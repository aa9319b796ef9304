/*
 * Pulses a texture by growing a scale factor from 1 toward m_fTargetScale at m_fScaleSpeed per
 * second, then snapping it back to 1 and repeating. The image stays centred on its start rect
 * while it scales. Start copies the start position and size and turns updates on; Stop restores
 * the start rect and freezes updates. Render draws the current rect scaled from 480×320 reference
 * units.
 */
using UnityEngine;

public class Gui_ScaleAnim
{
    public float m_fCurScale = 1f;
    public float m_fScaleSpeed = 0.2f;

    public float m_fTargetScale;
    public Vector2 m_vecStartPos;
    public Vector2 m_vecStartSize;

    public Vector2 m_vecCurPos;
    public Vector2 m_vecCurSize;

    public Texture2D m_Texture;

    public bool m_bUpdate = true;
    public bool m_bEnable = true;

    public void Start()
    {
        m_vecCurPos = m_vecStartPos;
        m_vecCurSize = m_vecStartSize;

        m_bUpdate = true;
    }
    public void Update()
    {
        if (!m_bUpdate)
            return;

        if (!m_bEnable)
            return;

        // Once the scale reaches or passes the target, it snaps back to 1 on the next Update, so
        // the pulse loops; a target of 1 or less holds the scale at 1.
        if (m_fCurScale < m_fTargetScale)
        {
            m_fCurScale += m_fScaleSpeed * Time.deltaTime;
        }
        else
        {
            m_fCurScale = 1f;
        }

        m_vecCurSize = m_vecStartSize * m_fCurScale;
        // Shifting the position by half the growth keeps the centre fixed: start size (40,20) at
        // scale 1.5 gives size (60,30), and the position moves up and left by (10,5).
        Vector2 delta = (m_fCurScale - 1f) * 0.5f * m_vecStartSize;
        m_vecCurPos = m_vecStartPos - delta;
    }

    public void Render()
    {
        if (!m_bEnable)
            return;

        Vector2 myPos;
        Vector2 mySize;
        Rect myRect;
        myPos = GenSize(m_vecCurPos);
        mySize = GenSize(m_vecCurSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);

        GUI.DrawTexture(myRect, m_Texture);
    }

    /// <summary>
    /// Neither Stop nor Start resets m_fCurScale, so a restart continues from the last scale.
    /// </summary>
    public void Stop()
    {
        m_vecCurPos = m_vecStartPos;
        m_vecCurSize = m_vecStartSize;
        m_bUpdate = false;
    }

    Vector2 GenSize(Vector2 vec)
    {
        return new Vector2((vec.x / 480) * Screen.width, (vec.y / 320) * Screen.height);
    }
}
