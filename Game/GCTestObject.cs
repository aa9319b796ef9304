/*
 * Names its GameObject after its class; receiveTime shows incoming strings in statusText.
 */
using UnityEngine;

public class GCTestObject : MonoBehaviour {
    
    public GUIText statusText;
    void Awake()
    {
        gameObject.name = GetType().ToString();   
    }

    public void receiveTime(string data)
    {
        statusText.text = data;
    }
}
