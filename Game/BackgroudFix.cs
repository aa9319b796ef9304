/*
 * At start, if the screen is exactly 1024 by 768 pixels, sets this object's local x scale to a
 * fixed value and keeps y and z. Any other resolution leaves the scale unchanged.
 */
using UnityEngine;

[System.Serializable]
public class BackgroudFix : MonoBehaviour
{
    private int SWidth;
    private int SHeight;

    public BackgroudFix ()
    {
    }

    public void  Start ()
    {
        SWidth = Screen.width;
        SHeight = Screen.height;

        if (SWidth == 1024 && SHeight == 768)
            this.gameObject.transform.localScale = new Vector3 (-47.5f, this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z);
    }

    public void  Update ()
    {
    }
}
