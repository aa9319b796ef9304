using UnityEngine;

/// <summary>
/// Rotates 20 degrees about z every frame, so speed depends on frame rate.
/// </summary>
public class ZiZhuan : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName == "Level_02")
			transform.Rotate (Vector3.forward*20);
		else
			transform.Rotate (Vector3.forward*20);
	}
}
