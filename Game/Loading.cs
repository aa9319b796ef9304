/*
 * Waits WaitSeconds after the scene starts, then loads the MainMenu scene; Update has an empty
 * body.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading : MonoBehaviour
{

    public float WaitSeconds;

    public Loading ()
    {
    }

    public IEnumerator Start ()
    {
        yield return new WaitForSeconds (WaitSeconds);
        Application.LoadLevel ("MainMenu");
    }

    public void  Update ()
    {
    }
}
