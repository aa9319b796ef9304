/*
 * Draws one texture at its native pixel size with its top-left corner at m_vecTexPos, unscaled; it
 * must be called from OnGUI.
 */
using UnityEngine;

public class Gui_Texture
{

    public Texture2D m_texture;
    public Vector2 m_vecTexPos;

    public void Render()
    {
        Rect myRect;
        myRect = new Rect(m_vecTexPos.x, m_vecTexPos.y,
                           m_texture.width, m_texture.height);
        GUI.DrawTexture(myRect, m_texture);
    }
}
