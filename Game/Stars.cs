/*
 * Moves one background star downward at a randomly chosen speed. When it drops below the player
 * area, it wraps to the opposite height with a fresh x. Start gives it a random tint biased toward
 * red.
 */
using UnityEngine;

public class Stars : MonoBehaviour
{
	private float X_Min = Globle.g_X_Min_Player;
	private float X_Max = Globle.g_X_Max_Player;
	private float Y_Min = Globle.g_Y_Min_Player;
	private float Y_Max = Globle.g_Y_Max_Player;
	
	private Color StarsColor;
	public float StarSpeed = 0.5f;
	private bool isPause;
	
	public void DidPause ( bool p ) {
		isPause = p;
	}
	
	public void Start()
	{
		float r = 0.0f;
		float g = 0.0f;
		float b = 0.0f;
		
		r = Random.value;
		g = Random.value;
		b = Random.value;
		
		// Red ranges from 0.3 to 1.3, so stars lean warm.
		r += 0.3f;
		
		StarsColor = new Color(r,g,b);
		
		float starSpeed = 0;
		
		starSpeed = Random.value;
		// About 20% of stars move at 0.4, about 10% at 0.8, and the rest at 0.1.
		if (starSpeed < 0.2f) {
			StarSpeed = 0.4f;
		} else if (starSpeed > 0.9f) {
			StarSpeed = 0.8f;
		} else {
			StarSpeed = 0.1f;
		}
	}
	
	public void Update ()
	{
		// Stars freeze once lives reach zero.
		if (Player.Lives == 0 ) {
			return;
		}
		
		float moveBy = StarSpeed * Time.deltaTime;
		
		transform.Translate(Vector3.down * moveBy);
		
		if (transform.position.y < Y_Min)
		{
			// Negating y moves the star to the top only when the range is centred on zero; for
			// example, -5.01 becomes 5.01.
			float newY = -transform.position.y;
			Vector3 newPos = transform.position;
			newPos.y = newY;
			transform.position = newPos;
			
			float tempX = Random.Range(X_Min,X_Max);
			float newX = tempX;
			Vector3 newPos2 = transform.position;
			newPos2.x = newX;
			transform.position = newPos2;
		}
		
		if (StarsColor != null )
		{
			renderer.material.color = StarsColor;
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
	}
}
