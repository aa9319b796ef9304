/*
 * Waits WaitSeconds from scene start, then loads the Loading scene; its constructor and Update
 * have empty bodies.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PelmevelLogo : MonoBehaviour
{

    public float WaitSeconds;

    public PelmevelLogo ()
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
