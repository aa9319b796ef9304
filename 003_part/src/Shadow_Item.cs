using UnityEngine;

public class Shadow_Item : MonoBehaviour {
	
	public GameObject Shadow;
	
	// Use this for initialization
	void Start () {
		
		GameObject shadowInstance = null;
		float x,y;
		
		x = y = 0;
		
		x = transform.position.x;
		y = transform.position.y;
		
		// Spawns 0.2 below the item at z 0.2, e.g. item (3,1) gives (3,0.8,0.2); it is unparented.
		shadowInstance = (GameObject)Instantiate(Shadow, new Vector3(x, y-0.2f, 0.2f), Quaternion.Euler(0, 0, 0));
	}
	
	// Update is called once per frame
	void Update () {
		if(!this)
			Destroy(Shadow.gameObject);
	}
}
