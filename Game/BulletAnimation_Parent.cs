/*
 * Applies the same facing rule as BulletAnimation.Start, but only once and with no delay or
 * animation. A player to the left gives a positive localScale.x and Direction_right false; any
 * other case gives a negative scale and Direction_right true. A scale that already matches is left
 * unchanged.
 */
using UnityEngine;

public class BulletAnimation_Parent : MonoBehaviour
{
	GameObject Player;
	
	public bool Direction_right = false;	
	public Vector3 DirectionVector;
	
	public static float VectorOffset;
	
	private float x , y , z;
	
    // Use this for initialization
    void Start ()
	{
		Player = GameObject.FindWithTag("Player");
	
		DirectionVector = new Vector3(0, 0, 0);
	
		// The static VectorOffset is added to both axes, and z is the unassigned field's default
		// 0.
		DirectionVector = new Vector3(Player.transform.position.x - gameObject.transform.position.x + VectorOffset,
		                              Player.transform.position.y - gameObject.transform.position.y + VectorOffset,
		                              z);
		
		if(DirectionVector.x < 0)
		{
			if(gameObject.transform.localScale.x < 0)
			{
				float flippedX = -gameObject.transform.localScale.x;
				Vector3 scale = gameObject.transform.localScale;
				scale.x = flippedX;
				gameObject.transform.localScale = scale;
				
				Direction_right = false;
			}
		}
		else
		{
			if(gameObject.transform.localScale.x > 0)
			{
				float flippedX = -gameObject.transform.localScale.x;
				Vector3 scale = gameObject.transform.localScale;
				scale.x = flippedX;
				gameObject.transform.localScale = scale;
				
				Direction_right = true;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
