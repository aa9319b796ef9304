using UnityEngine;

/// <summary>
/// This script is used for testing only
/// </summary>

public class Bullet_Test_03 : MonoBehaviour 
{
	public void  Start ()
	{
		// Fixed 50 degree clockwise rotation about z.
		transform.rotation = Quaternion.AngleAxis(50, -Vector3.forward);
	}
	
	public void Updata (){}
}
