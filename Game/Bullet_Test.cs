/*
 * Empty component; its constructor, Start and Updata have no bodies.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_Test : MonoBehaviour
{

    public Bullet_Test ()
    {
    }

    public void  Start ()
    {
    }

    public void  Updata ()
    {
    }
}
