/*
 * Scrolls this renderer's main texture horizontally by a fixed step every frame, even when
 * timeScale is zero.
 */
using UnityEngine;

public class h : MonoBehaviour
{
	public float Speed;
	
	public float antToMoveUp = 0;
	
	public void Start () {
		antToMoveUp = 0;
	}
	
	public void Update()
	{
		antToMoveUp += 0.0007f;
		
		Vector2 offset = new Vector2 (-antToMoveUp/1,1);
		renderer.material.SetTextureOffset ("_MainTex", offset);
	}
}
