/*
 * Keeps a shadow under a bullet, copying its position each frame with y lowered by offset and z
 * raised 0.011, and hides it once the bullet is gone.
 */
using UnityEngine;

public class Shadow_bullet : MonoBehaviour {
	
	public Transform Bullet;
	
	public float offset;
	
	// Update is called once per frame
	void Update () {
		if(Bullet)
		{
			// A bullet at (2, 1, 0) with offset 0.3 puts the shadow at (2, 0.7, 0.011).
			transform.position = new Vector3(transform.position.x, transform.position.y, Bullet.position.z);
			transform.position = new Vector3(transform.position.x, Bullet.position.y, transform.position.z);
			transform.position = new Vector3(Bullet.position.x, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y-offset, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+0.011f);
		}
		else
			renderer.enabled = false;
	}
}
