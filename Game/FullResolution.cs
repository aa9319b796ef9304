/*
 * At start, stretches this object's GUITexture pixel inset to cover the whole screen from the
 * bottom-left corner.
 */
using UnityEngine;

[System.Serializable]
public class FullResolution : MonoBehaviour
{

    public FullResolution ()
    {
    }

    public void  Start ()
    {
        guiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
    }

    public void  Update ()
    {
    }
}
