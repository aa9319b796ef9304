/*
 * Empty component; its constructor and Update have no bodies.
 */
using UnityEngine;

[System.Serializable]
public class YinZhang : MonoBehaviour
{

    public YinZhang ()
    {
    }

    public void  Update ()
    {
    }
}
