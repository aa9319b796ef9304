/*
 * Aims the bullet at where the player stood 0.1 seconds after spawning, mirrors the sprite to face
 * that way, and steps a horizontal sprite-sheet animation every frame. Start records the
 * bullet-to-player offset once. Update rebuilds the direction from that offset plus the
 * VectorOffset of the Bullet_Normal component. Without that component the direction stays zero, so
 * a right-facing sprite is never flipped.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet_Move_02
 : MonoBehaviour
{
	private  GameObject  Player;

	public  float  spriteSheetTotalRow ;

	public  float  spriteSheetCount ;

	public  float  SheetTime ;

	public  float  SheetTimerRate ;

	public  float  SheetTime_Idle ;

	public  float  SheetTimerRate_Idle ;

	public  bool  Direction_right ;
	public  Vector3  DirectionVector ;
	private  Bullet_Normal  Bullet_Normal_Script ;

	private  float  offset_X;

	private  float  offset_Y;

	public Bullet_Move_02 (){
		spriteSheetCount = 1;
	}

	public  IEnumerator  Start (){
		yield return  new WaitForSeconds (0.1f);
		this.Player = GameObject.FindWithTag("Player");
		DirectionVector = Vector3.zero;
		// The offset points from the bullet to the player; until these lines run, both offsets are
		// zero.
		offset_X = this.Player.transform.position.x - this.transform.position.x;
		offset_Y = this.Player.transform.position.y - this.transform.position.y;
		DirectionVector = new Vector3( offset_X, offset_Y, 0);
	}
	
	public void  Update (){
		Bullet_Normal_Script = (Bullet_Normal) GetComponent("Bullet_Normal");
		DirectionVector = Vector3.zero;
		if( Bullet_Normal_Script )
            DirectionVector = new Vector3(offset_X + Bullet_Normal_Script.VectorOffset, offset_Y + Bullet_Normal_Script.VectorOffset, 0);
			
		// A flip happens only when the sign of the direction and the sign of scale x disagree, so
		// the magnitude of the scale is kept and Direction_right changes only on a flip. A zero x
		// counts as rightward.
		if (DirectionVector.x < 0) {
			if (transform.localScale.x > 0) {	
				float XData = -transform.localScale.x;
				Vector3 scaleData = transform.localScale;
				scaleData.x = XData;
				transform.localScale = scaleData;
				Direction_right = false;
			}
		}
		
		
		else if (transform.localScale.x < 0) {
			float XData2 = -transform.localScale.x;
			Vector3 scaleData2 = transform.localScale;
			scaleData2.x = XData2;
			transform.localScale = scaleData2;
			Direction_right = true;		
			
		}
		
		// Advances one frame once SheetTimerRate seconds have passed since the last advance;
		// frames run from 1 to spriteSheetTotalRow and then wrap back to 1.
		if (Time.time > SheetTime + SheetTimerRate) {
			spriteSheetCount +=1;
			SheetTime = Time.time;
		}
	
	
		if (spriteSheetCount > spriteSheetTotalRow)
			spriteSheetCount = 1;		
		
		Vector2 spriteSheetIndex;
		// For example, 4 frames at frame 2 give a texture scale of 0.25 and an x offset of -0.5.
		spriteSheetIndex = new Vector2(-spriteSheetCount/spriteSheetTotalRow, 1);
		
		if (Direction_right){
			renderer.material.SetTextureScale("_MainTex", new Vector2( 1/spriteSheetTotalRow, 1));
			renderer.material.SetTextureOffset("_MainTex", spriteSheetIndex);
		}
		else{
			renderer.material.SetTextureScale("_MainTex", new Vector2( 1/spriteSheetTotalRow, 1));
			renderer.material.SetTextureOffset("_MainTex", spriteSheetIndex);
		}
	}
}
