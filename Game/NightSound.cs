using UnityEngine;

/// <summary>
/// Component with no behavior; Update is empty.
/// </summary>
[System.Serializable]
public class NightSound : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
	
	}
}
