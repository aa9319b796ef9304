/*
 * Draws an HP bar in three layers: a base background, a fill strip with a head cap, and a top
 * frame drawn last so it covers the fill's edges. All positions are in 480×320 reference units and
 * are scaled to the screen. m_slotDir sets the side the fill grows from: LEFT anchors the fill at
 * m_vecPos + m_vecDelta and extends it rightward, while RIGHT keeps its right edge at m_vecDelta
 * plus m_fMaxLength and extends it leftward. SetRatio sets the length, and Update does nothing
 * beyond its enable check.
 */
using UnityEngine;

public class Gui_HpSlot
{
    public enum SlotDirection
    {
        LEFT,
        RIGHT
    }

    public SlotDirection m_slotDir;

    public Texture2D m_texBackGroundBase;
    public Texture2D m_texBackGroundTop;
    public Texture2D m_texContent;
    public Texture2D m_texHead;

    public Vector2 m_vecPos;

    public Vector2 m_vecDelta;
    public Vector2 m_vecBackGroundSize;
    public Vector2 m_vecHeadSize;
    public float m_fSlotHeight;
    public float m_fCurLength;
    public float m_fMaxLength;

    public bool m_bEnable = true;

    public void Update()
    {
        if (!m_bEnable)
            return;
    }

    public void Render()
    {
        if (!m_bEnable)
            return;

        Vector2 myPos;
        Vector2 mySize;
        Rect myRect;

        // The base background is drawn first, under the fill.
        myPos = GenSize(m_vecPos);
        mySize = GenSize(m_vecBackGroundSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
        GUI.DrawTexture(myRect, m_texBackGroundBase);

        // At 0.1 units or less, both the fill and the head are skipped and only the two frame
        // layers are drawn.
        if (m_fCurLength > 0.1f)
        {
            if (m_slotDir == SlotDirection.LEFT)
            {
                // With LEFT, the head starts just past the fill's right end; a length of 30 puts
                // it 30 units right of the fill's start.
                myPos = GenSize(m_vecPos + m_vecDelta + new Vector2(m_fCurLength, 0));
                mySize = GenSize(m_vecHeadSize);
            }
            else if (m_slotDir == SlotDirection.RIGHT)
            {
                // With RIGHT, the head sits just left of the fill's start; with max 100, current
                // 30 and head width 6, the fill begins at 70 and the head at 64, both measured
                // from m_vecPos + m_vecDelta.
                myPos = GenSize(m_vecPos + m_vecDelta + 
                                new Vector2(m_fMaxLength - m_fCurLength,0) +
                                new Vector2(-m_vecHeadSize.x,0));
                mySize = GenSize(m_vecHeadSize);
            }

            myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);

            GUI.DrawTexture(myRect, m_texHead);

            if (m_slotDir == SlotDirection.LEFT)
            {
                myPos = GenSize(m_vecPos + m_vecDelta);
                mySize = GenSize(new Vector2(m_fCurLength, m_fSlotHeight));
            }
            else if (m_slotDir == SlotDirection.RIGHT)
            {
                myPos = GenSize(m_vecPos + m_vecDelta +
                                new Vector2(m_fMaxLength - m_fCurLength, 0));
                mySize = GenSize(new Vector2(m_fCurLength, m_fSlotHeight));
            }
            myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);

            GUI.DrawTexture(myRect, m_texContent);
        }

        // The top frame is drawn after the fill so it covers its edges.
        myPos = GenSize(m_vecPos);
        mySize = GenSize(m_vecBackGroundSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
        GUI.DrawTexture(myRect, m_texBackGroundTop);
    }

    public void SetRatio(float ratio)
    {
        // The ratio is not clamped here: 1.2 with a max of 100 gives 120, which is wider than the
        // background.
        m_fCurLength = m_fMaxLength * ratio;
    }

    Vector2 GenSize(Vector2 vec)
    {
        return new Vector2((vec.x /480) * Screen.width, (vec.y / 320) * Screen.height);
    }
    float GenWidth(float wth)
    {
        return (wth / 480) * Screen.width;
    }
}
