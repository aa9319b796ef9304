/*
 * Draws a fill bar in raw screen pixels with no reference-space scaling. The background and
 * optional title are drawn at their textures' native sizes, and the front strip is stretched to
 * m_fSlotCurLength wide. Update moves the length at m_fSlotSpeed pixels per second in the
 * direction named by the string m_strUpdateOp, clamps it to [0, m_fSlotMaxLength] and returns the
 * ratio, or -1 when disabled.
 */
using UnityEngine;

public class Gui_Slot
{
    public bool m_bEnable;
    public float m_fSlotMaxLength;
    public float m_fSlotCurLength;
    public float m_fSlotSpeed;
    public Vector2 m_vecSlotPos;

    public Texture2D m_texBackGround;
    public Texture2D m_texFront;
    public Texture2D m_texTitle;

    /// <summary>
    /// Only "ADD" and "SUB" move the length; any other string logs an error on every Update and
    /// leaves the length changed only by clamping.
    /// </summary>
    public string m_strUpdateOp = "ADD";
    public Vector2 m_vecDelta = new Vector2(0f,0f);
    public Vector2 m_vecTitleDelta = new Vector2(0f, 0f);

    public void Render()
    {
        if (!m_bEnable)
            return;

        Rect myRect;
        myRect = new Rect(m_vecSlotPos.x, m_vecSlotPos.y, 
                            m_texBackGround.width, m_texBackGround.height);
        GUI.DrawTexture(myRect, m_texBackGround);
        
        
        // The front strip is offset by m_vecDelta from the slot position and takes its height from
        // the front texture.
        myRect = new Rect(m_vecSlotPos.x + m_vecDelta.x, m_vecSlotPos.y + m_vecDelta.y,
                           m_fSlotCurLength, m_texFront.height);
        GUI.DrawTexture(myRect, m_texFront);

        // The title is optional and is skipped when unassigned.
        if (null != m_texTitle)
        {
            myRect = new Rect(m_vecSlotPos.x + m_vecTitleDelta.x, m_vecSlotPos.y + m_vecTitleDelta.y,
                           m_texTitle.width, m_texTitle.height);
            GUI.DrawTexture(myRect, m_texTitle);
        }
        
    }


    public void SetRatio(float ratio)
    {
        // The ratio is clamped to [0,1]; with a max of 200, a ratio of 0.25 gives 50 pixels.
        if (ratio < 0f)
            ratio = 0f;

        if (ratio > 1f)
            ratio = 1f;

        m_fSlotCurLength = m_fSlotMaxLength * ratio;
    }

    public float GetRatio()
    {
        return  m_fSlotCurLength / m_fSlotMaxLength;
    }
    public float Update()
    {
        if (!m_bEnable)
            return -1f;

        if ("ADD" == m_strUpdateOp)
        {
            m_fSlotCurLength += Time.deltaTime * m_fSlotSpeed;
        }
        else if ("SUB" == m_strUpdateOp)
        {
            m_fSlotCurLength -= Time.deltaTime * m_fSlotSpeed;
        }
        else
        {
            Debug.Log("Error: Slot Update Op Type Undefine");
        }

        if (m_fSlotCurLength < 0)
            m_fSlotCurLength = 0f;

        if (m_fSlotCurLength > m_fSlotMaxLength)
            m_fSlotCurLength = m_fSlotMaxLength;

        return m_fSlotCurLength / m_fSlotMaxLength;
    }
}
