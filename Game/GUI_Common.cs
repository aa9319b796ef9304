using UnityEngine;

/// <summary>
/// Shared helpers for the immediate-mode GUI buttons.
/// </summary>
public class GUI_Common
{
    /// <summary>
    /// True when a GUI point (y down from the top) lies inside the rect, edges included.
    /// </summary>
    public static bool CheckRect(Vector2 pos, Rect rect)
    {
        return pos.x >= rect.x && pos.x <= rect.x + rect.width
            && pos.y >= rect.y && pos.y <= rect.y + rect.height;
    }
}
