using UnityEngine;

/// <summary>
/// Component with no behavior; Update and Main are empty.
/// </summary>
[System.Serializable]
public class NightSound : MonoBehaviour {

	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main() {}
}
