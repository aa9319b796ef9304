using UnityEngine;

public class CamaraAspect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Forces a 3:2 aspect, which matches the 480 by 320 layout used elsewhere.
		Camera.main.aspect = 1.5f;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
