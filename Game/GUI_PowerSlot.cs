/*
 * Implements a fill bar drawn with Unity's immediate-mode GUI, with all layout values in a 480×320
 * reference space that GenSize scales to the current screen. Update moves the fill length at
 * m_fSpeed units per second in the direction held by m_fOp, clamps it to [0, m_fMaxLength] and
 * returns the fill ratio. SetRatio sets the length directly instead. Render draws the background,
 * then the head and end caps when there is any fill, then the content strip, and must run inside
 * OnGUI because it calls GUI.DrawTexture.
 */
using UnityEngine;

public class GUI_PowerSlot
{
    public enum OperType
    {
        ADD,
        SUB
    }
    public GUI_PowerSlot.OperType m_OpType;
    public bool m_bEnable;
    public float m_fMaxLength;
    public float m_fCurLength;
    public float m_fSpeed;
    public Vector2 m_vecPos;
    public Vector2 m_vecBackGroundSize;
    public Vector2 m_vecDelta;
    public Vector2 m_vecHeadSize;
    public float m_fHeight;
    public Texture2D m_texBackGround;
    public Texture2D m_texHead;
    public Texture2D m_texEnd;
    public Texture2D m_texContent;
    /// <summary>
    /// Direction multiplier for Update: +1 grows the fill and -1 shrinks it. Only SetOpType changes
    /// it, so assigning m_OpType directly leaves the direction unchanged.
    /// </summary>
    public float m_fOp = 1.0f;

    public void Render()
    {
        if (!m_bEnable)
            return;

        Vector2 myPos;
        Vector2 mySize;
        Rect myRect;


        myPos = GenSize(m_vecPos);
        mySize = GenSize(m_vecBackGroundSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
        GUI.DrawTexture(myRect, m_texBackGround);


        // The caps are skipped once the fill is 0.1 reference units or less, but the content strip
        // below is still drawn.
        if (m_fCurLength > 0.1f)
        {
            myPos = GenSize(m_vecPos + m_vecDelta);
            mySize = GenSize(m_vecHeadSize);
            myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
            GUI.DrawTexture(myRect, m_texHead);


            // The end cap sits past the head width plus the current length, so it follows the
            // fill's right edge; with m_vecDelta (10,5), head width 4 and length 50 it lands 64
            // units right of m_vecPos.
            myPos = GenSize(m_vecPos + m_vecDelta + 
                            new Vector2(m_vecHeadSize.x,0) + new Vector2(m_fCurLength,0));

            mySize = GenSize(m_vecHeadSize);
            myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
            GUI.DrawTexture(myRect, m_texEnd);
        }

        // The content strip starts right after the head cap and is m_fCurLength wide and m_fHeight
        // tall.
        myPos = GenSize(m_vecPos + m_vecDelta + 
                        new Vector2(m_vecHeadSize.x,0));
        mySize = GenSize(new Vector2(m_fCurLength, m_fHeight));
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
        GUI.DrawTexture(myRect, m_texContent);
    }
    public void SetOpType(GUI_PowerSlot.OperType op)
    {
        m_OpType = op;
        if (m_OpType == GUI_PowerSlot.OperType.ADD)
        {
            m_fOp = 1.0f;
        }
        else if (m_OpType == GUI_PowerSlot.OperType.SUB)
        {
            m_fOp = -1.0f;
        }
    }
    public void SetRatio(float ratio)
    {
        // The ratio is clamped to [0,1]; with m_fMaxLength 100, a ratio of 1.5 gives a length of
        // 100.
        if (ratio < 0f)
            ratio = 0f;

        if (ratio > 1f)
            ratio = 1f;

        m_fCurLength = m_fMaxLength * ratio;
    }

    public float GetRatio()
    {
        // With m_fMaxLength of 0 this float division yields NaN or infinity.
        return m_fCurLength / m_fMaxLength;
    }

    public float Update()
    {
        // Returning -1 when disabled lets callers tell this apart from a real ratio in 0..1.
        if (!m_bEnable)
            return -1.0f;

        // With speed 20, a 0.05 s frame and m_fOp -1, the length drops by 1 unit.
        m_fCurLength += Time.deltaTime * m_fSpeed * m_fOp;

        if (m_fCurLength < 0.0f)
            m_fCurLength = 0.0f;

        if (m_fCurLength > m_fMaxLength)
            m_fCurLength = m_fMaxLength;

        return m_fCurLength / m_fMaxLength;
    }

    Vector2 GenSize(Vector2 vec)
    {
        // Maps the 480×320 reference space to pixels; x 240 on a 960-wide screen becomes 480.
        return new Vector2((vec.x / 480) * Screen.width, (vec.y / 320) * Screen.height);
    }
    float GenWidth(float wth)
    {
        return (wth / 480) * Screen.width;
    }
}
