/*
 * Points a bullet sprite at the player once and then animates it by stepping a texture offset
 * along a horizontal sprite strip. Start finds the object tagged "Player", measures the offset
 * from bullet to player, and flips localScale.x so that a positive x scale faces left and a
 * negative one faces right, recording the result in Direction_right. Update counts frames on a
 * timer and writes the material's texture scale and offset each frame.
 */
using UnityEngine;
using System.Collections;

public class BulletAnimation : MonoBehaviour
{
	GameObject Player;
	
	/// <summary>
	/// Number of frames across the strip; it divides the texture scale and offset, so zero yields
	/// infinite values.
	/// </summary>
	public float spriteSheetTotalRow;
    public float spriteSheetCount = 1;
	/// <summary>
	/// SheetTime is the Time.time of the last frame step, and SheetTimerRate is the gap in seconds
	/// between steps.
	/// </summary>
	public float SheetTime;
	public float SheetTimerRate;
	
	public float SheetTime_Idle;
	public float SheetTimerRate_Idle;
	
	public bool Direction_right = false;	
	public Vector3 DirectionVector;
	
	/// <summary>
	/// Static, so one value is shared by every bullet and is added to both the x and y of the aim
	/// vector.
	/// </summary>
	public static float VectorOffset;
	
	private float x , y , z;
	
    // Use this for initialization
    IEnumerator Start ()
	{
		Player = GameObject.FindWithTag("Player");
	
		DirectionVector = new Vector3(0, 0, 0);
	
		// Player position minus bullet position, plus the offset; z is the field's default 0
		// because nothing assigns it.
		DirectionVector = new Vector3(Player.transform.position.x - gameObject.transform.position.x + VectorOffset,
		                              Player.transform.position.y - gameObject.transform.position.y + VectorOffset,
		                              z);
		
		// A player on the left needs a positive x scale, so only a negative scale is flipped; the
		// else branch mirrors this for a player on the right.
		if(DirectionVector.x < 0)
		{
			if(gameObject.transform.localScale.x < 0)
			{
				float flippedX = -gameObject.transform.localScale.x;
				Vector3 scale = gameObject.transform.localScale;
				scale.x = flippedX;
				gameObject.transform.localScale = scale;
				
				Direction_right = false;
				
				// The wait and the single re-check happen only when a flip was made; an
				// already-correct scale ends the coroutine at once.
				yield return new WaitForSeconds(0.5f);
				
				print(Direction_right);
				
				DirectionVector = new Vector3(Player.transform.position.x - gameObject.transform.position.x + VectorOffset,
				                              Player.transform.position.y - gameObject.transform.position.y + VectorOffset,
				                              z);
				
				if(DirectionVector.x < 0)
				{
					if(gameObject.transform.localScale.x < 0)
					{
						float newX = -gameObject.transform.localScale.x;
						Vector3 newScale = gameObject.transform.localScale;
						newScale.x = newX;
						gameObject.transform.localScale = newScale;
						
						Direction_right = false;
					}
				}
				else
				{
					if(gameObject.transform.localScale.x > 0)
					{
						float newX = -gameObject.transform.localScale.x;
						Vector3 newScale = gameObject.transform.localScale;
						newScale.x = newX;
						gameObject.transform.localScale = newScale;
						
						Direction_right = true;
					}
				}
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
				
				yield return new WaitForSeconds(0.5f);
				
				DirectionVector = new Vector3(Player.transform.position.x - gameObject.transform.position.x + VectorOffset,
				                              Player.transform.position.y - gameObject.transform.position.y + VectorOffset,
				                              z);
				
				if(DirectionVector.x < 0)
				{
					if(gameObject.transform.localScale.x < 0)
					{
						float newX = -gameObject.transform.localScale.x;
						Vector3 newScale = gameObject.transform.localScale;
						newScale.x = newX;
						gameObject.transform.localScale = newScale;
						
						Direction_right = false;
					}
				}
				else
				{
					if(gameObject.transform.localScale.x > 0)
					{
						float newX = -gameObject.transform.localScale.x;
						Vector3 newScale = gameObject.transform.localScale;
						newScale.x = newX;
						gameObject.transform.localScale = newScale;
						
						Direction_right = true;
					}
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Advances one frame once more than SheetTimerRate seconds have passed since the last
		// step.
		if(Time.time > SheetTime + SheetTimerRate)
		{	
			spriteSheetCount += 1;
			SheetTime = Time.time;			
		}
				
		// Wraps back to frame 1; with 4 frames the count runs 1, 2, 3, 4, 1.
		if(spriteSheetCount > spriteSheetTotalRow)
		{
			spriteSheetCount = 1;
		}	
		
		// The offset is negative count over total: with 4 frames, frame 1 gives -0.25 and frame 4
		// gives -1.
		Vector2 spriteTile_active = new Vector2(-(spriteSheetCount)/spriteSheetTotalRow, 1);

		// Both branches write the same scale and offset, so the frame shown does not depend on
		// Direction_right.
		if(Direction_right == true)
		{
			
			renderer.material.SetTextureScale("_MainTex", new Vector2(1/spriteSheetTotalRow, 1));
			renderer.material.SetTextureOffset("_MainTex", spriteTile_active);
		}
		else
		{
			renderer.material.SetTextureScale("_MainTex", new Vector2(1/spriteSheetTotalRow, 1));
			renderer.material.SetTextureOffset("_MainTex", spriteTile_active);
		}
	}
}
