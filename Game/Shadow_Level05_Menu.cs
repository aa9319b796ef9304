using UnityEngine;

public class Shadow_Level05_Menu : MonoBehaviour {
	
	public Transform tPlayer;
	
	// Update is called once per frame
	void Update () {
		// Copies only the player's x, keeping the scene-placed height and depth.
		transform.position = new Vector3(tPlayer.transform.position.x, transform.position.y, transform.position.z);
		
		
	}
}
