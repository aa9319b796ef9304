/*
 * Prints CUBE_CAKE whenever a collider tagged Cake enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class Princess_Cube : MonoBehaviour
{
    public void Update()
    {
    }

    public void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Cake") print("CUBE_CAKE");
    }
}
