/*
 * Empty behaviour: its OnGUI and Update callbacks do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_Lite : MonoBehaviour
{
    public void OnGUI()
    {
    }

    public void Update()
    {
    }
}
