/*
 * Turns this object once, in Start, so its forward axis points directly away from target; negating
 * the offset gives the away direction.
 */
using UnityEngine;

[System.Serializable]
public class RotationTest : MonoBehaviour
{
 
	public Transform target; 
  
  	public void Start()
                 {
 
                 Vector3 relativePos = target.position - transform.position;
  
                     
                     var rotation = Quaternion.LookRotation(-relativePos);                  
                     transform.rotation = rotation; 
                 }
				 
				 
   public void Updata ()
	{

		
	}
}
