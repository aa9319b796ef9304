/*
 * Scrolls this renderer's main texture upward by a fixed step each frame, and pauses while
 * timeScale is zero.
 */
using UnityEngine;

public class BG : MonoBehaviour
{
	private float antToMoveUp = 0;
	
	public void Start () {
		antToMoveUp = 0;
	}
	
	public void Update()
	{
		if (Time.timeScale == 0 ) {
			return;
		}
		
		antToMoveUp += 0.0006f;
		Vector2 offset = new Vector2 (1,(antToMoveUp)/1);
		renderer.material.SetTextureOffset ("_MainTex", offset);
	}
}
