using UnityEngine;

/// <summary>
/// Empty placeholder; Update does nothing each frame.
/// </summary>
public class Note : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}
}
