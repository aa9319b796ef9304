/*
 * Implements a GUI button whose rect is given in 480×320 reference units and scaled to the screen.
 * BtnClick must be called on every OnGUI pass: it reads Event.current, keeps the press state in
 * m_bIsClicked across events, and draws either the pressed or the normal texture. MouseInBtn is a
 * separate hit test that also rejects points over pixels of m_BtnTexNormal whose alpha is below
 * m_fAlphaThreshold.
 */
using UnityEngine;

public class Gui_AlphaButton
{
    public bool m_bIsClicked;
    public bool m_bEnable;
    public Vector2 m_BtnPos;
    public Vector2 m_BtnSize;
    public Texture2D m_BtnTexNormal;
    public Texture2D m_BtnTexClicked;
    /// <summary>
    /// Compared with Color.a, which runs from 0 to 1; pixels below it count as outside the button.
    /// </summary>
    public float m_fAlphaThreshold;

    public bool m_bActive = true;
    private float m_fTimer;

    public bool BtnClick()
    {
        if (!m_bEnable)
            return false;

        Vector2 myPos;
        Vector2 mySize;
        Rect myRect;
        myPos = GenSize(m_BtnPos);
        mySize = GenSize(m_BtnSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);

        // A press starts only on a mouse-down inside the scaled rect while the button is active.
        if (Event.current.type == EventType.MouseDown)
        {
            if (GUI_Common.CheckRect(Event.current.mousePosition, myRect) && m_bActive)
            {
                m_bIsClicked = true;
            }
        }
        // Clearing m_bActive cancels a press; only a release inside the rect of an active button
        // returns true.
        if (Event.current.type == EventType.MouseUp || !m_bActive)
        {
            m_bIsClicked = false;
            if (m_bActive && GUI_Common.CheckRect(Event.current.mousePosition, myRect))
            {
                // On the release that counts as a click, the method returns before drawing
                // anything for that event.
                return true;
            }
        }

        // While pressed, the clicked texture is drawn; the normal texture is drawn only when it is
        // assigned.
        if (m_bIsClicked)
        {   
            GUI.DrawTexture(myRect, m_BtnTexClicked);
            return false;
        }
        else
        {
            if (m_BtnTexNormal)
                GUI.DrawTexture(myRect, m_BtnTexNormal);
        }

        return false;
    }

    public bool MouseInBtn()
    {
        Vector2 myPos;
        Vector2 mySize;
        Rect myRect;
        myPos = GenSize(m_BtnPos);
        mySize = GenSize(m_BtnSize);
        myRect = new Rect(myPos.x, myPos.y, mySize.x, mySize.y);
        // The rect test runs first, so the texture is read only for points inside the button.
        if (!GUI_Common.CheckRect(Event.current.mousePosition, myRect))
            return false;
        
        // The offset within the scaled rect is mapped to texture pixels, with y flipped because
        // GetPixel's y axis runs from the bottom. GetPixel also needs a readable texture.
        Vector2 ScreenToPixel = new Vector2((Event.current.mousePosition.x - myPos.x) / mySize.x * m_BtnTexNormal.width,
                                               (1 - (Event.current.mousePosition.y - myPos.y) / mySize.y) * m_BtnTexNormal.height);

        // Example: with a scaled rect at x 50 and width 100, a mouse at x 100 and a 64-pixel-wide
        // texture, the pixel column is 32; a pixel alpha of 0.2 against a threshold of 0.5 returns
        // false.
        if (m_BtnTexNormal.GetPixel((int)ScreenToPixel.x, (int)ScreenToPixel.y).a < m_fAlphaThreshold)
            return false;
        return true;
    }
    Vector2 GenSize(Vector2 size)
    {
        return new Vector2(size.x / 480 * Screen.width, size.y / 320 * Screen.height);
    }
    
}
