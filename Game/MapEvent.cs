/*
 * Flips the shared Globle.MapEvent flag: EventEnd sets it to true and EventBegin sets it to false.
 */
using UnityEngine;

[System.Serializable]
public class MapEvent : MonoBehaviour
{

    public MapEvent ()
    {
    }

    public void  Update ()
    {
    }

    public void  EventEnd ()
    {
        Globle.MapEvent = true;
    }

    public void  EventBegin ()
    {
        Globle.MapEvent = false;
    }
}
