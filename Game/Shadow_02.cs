/*
 * Moves a shadow along with the player on Level_01 and hides it once Player.Lives reaches zero.
 */
using UnityEngine;

public class Shadow_02 : MonoBehaviour {
	
	public Transform tPlayer;
	
	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName == "Level_01")
		{
			// Trails 0.1 units behind the facing side; y and z keep their own values.
			if(Player.DirectionRight)
			{
				transform.position = new Vector3(tPlayer.transform.position.x - 0.1f, transform.position.y, transform.position.z);
			}
			else
			{
				transform.position = new Vector3(tPlayer.transform.position.x + 0.1f, transform.position.y, transform.position.z);
			}
		}
		
		if(Player.Lives == 0)
			renderer.enabled = false;
	}
	
}
