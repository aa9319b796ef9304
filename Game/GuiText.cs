/*
 * Start writes the text 9 into the referenced object's GUIText.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiText : MonoBehaviour
{
    public GameObject other;

    public void Start()
    {
        int number = 9;
        other.guiText.text = number.ToString();
    }

    public void Update()
    {
    }
}
