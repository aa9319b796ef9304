using UnityEngine;

public class Shadow_Item : MonoBehaviour {
	
	public GameObject Shadow;
	GameObject shadowInstance;
	
	// Use this for initialization
	void Start () {
		
		shadowInstance = null;
		float x,y;
		
		x = y = 0;
		
		x = transform.position.x;
		y = transform.position.y;
		
		// Spawns 0.2 below the item at z 0.2, e.g. item (3,1) gives (3,0.8,0.2); it is unparented.
		shadowInstance = (GameObject)Instantiate(Shadow, new Vector3(x, y-0.2f, 0.2f), Quaternion.Euler(0, 0, 0));
	}
	
	// The shadow goes with the item.
	void OnDestroy () {
		if(shadowInstance)
			Destroy(shadowInstance);
	}
}
