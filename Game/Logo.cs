/*
 * Waits WaitSeconds after the scene starts, then loads the Loading scene; Update has an empty
 * body.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Logo : MonoBehaviour
{

    public float WaitSeconds;

    public Logo ()
    {
    }

    public IEnumerator Start ()
    {
        yield return new WaitForSeconds (WaitSeconds);
        Application.LoadLevel ("Loading");
    }

    public void  Update ()
    {
    }
}
