/*
 * Destroys its own game object when removeMe runs; Start and Update are empty.
 */
using UnityEngine;

public class MendingScript : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void removeMe(){

		Destroy(gameObject);
	}
}
