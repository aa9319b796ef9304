/*
 * Moves a spawned bullet from a random point near the edge of a rectangle toward the object tagged
 * Player, and destroys it once it leaves that rectangle. The constructor copies the bounds from
 * Globle. Start picks the spawn point through RandomPosition, fixes the travel direction and sets
 * the sprite's facing. Update then advances the bullet each frame, steers trace clones toward the
 * player and steps a sprite-sheet animation on two levels. Behaviour is chosen by the clone's
 * GameObject name and the loaded level name, and Bullet_Normal clones decrement
 * Globle.CurrentBulletCount when they leave the bounds.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_Normal : MonoBehaviour {
		
        GameObject Player;
		private float X_Min_Bullet;
        private float X_Max_Bullet;
        private float Y_Min_Bullet;
        private float Y_Max_Bullet;
		/// <summary>
		/// Aim vector set in Start; Update normalizes it every frame, so it only sets the heading
		/// and currentSpeed sets the pace.
		/// </summary>
		public  Vector3 DirectionVector;
        /// <summary>
        /// Amount added to or subtracted from each normalized direction component per frame for
        /// trace clones; zero turns homing off.
        /// </summary>
        public  float TraceParameter;
        public  float currentSpeed;
        float StopTraceTime;
		private float x;
        private float y;
		/// <summary>
		/// Starts at 0 and only gains 0.0001 in RandomPosition; Start uses it as the direction's z
		/// and Update pins the bullet's position to it.
		/// </summary>
		private float z;

        public float VectorOffset;
		/////////////////////// New Add //////////////////
	   public float spriteSheetTotalRow;  
	   public float spriteSheetCount = 1;
	   /// <summary>
	   /// Time the frame last advanced; SheetTimerRate below is the number of seconds between
	   /// frames.
	   /// </summary>
	   public float SheetTime;
	   public float SheetTimerRate;
        public float SheetTime_Idle;
        public float SheetTimerRate_Idle;
        /// <summary>
        /// Set in Start only on Level_04 and Level_06; true when the bullet flies right.
        /// </summary>
        public bool Direction_right;
////////////////////////////////////////////////////////////////

        float BlingTime;
        /// <summary>
        /// Seconds between x-scale flips on Level_01.
        /// </summary>
        float BlingDuration = 0.3f;
        
        // Use this for initialization

        public Bullet_Normal()
        {
            // The *_Normal bounds are read when the component instance is constructed, before
            // Start runs.
            X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
            X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
            Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
            Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
           
        }
		public void Start () {
	
            //子彈效果開啟時間
            BlingTime = Time.time;
            spriteSheetCount = 1;
            Player = GameObject.FindWithTag ("Player");//追蹤玩家
            // Must run before the aim is computed, because the direction is measured from the new
            // position.
            RandomPosition ();//做出子彈隨機出生位置

            DirectionVector = Vector3.zero;//子彈方向
            // Each bullet keeps its own VectorOffset. Accurate and trace clones aim exactly at the
            // player. Others get a spread in [-2, 2) added to both x and y, so the shot can miss.
            if (gameObject.name != "Bullet_Accurate(Clone)" && gameObject.name != "Bullet_Trace(Clone)")//亂數散射單位
            VectorOffset = Random.value * 4 - 2;
            else
            {
                VectorOffset = 0;
            }
			// Example: player at (3,1), bullet at (0,0) and offset 0.5 give a direction of (3.5,
			// 1.5, z).
			DirectionVector = new Vector3 (Player.transform.position.x - transform.position.x + VectorOffset, 
			                               Player.transform.position.y - transform.position.y + VectorOffset, 
			                               z);  //子彈Z軸不更動

            // On these two levels the sprite is mirrored by flipping the x scale instead of being
            // rotated.
            if (Application.loadedLevelName == "Level_04" || Application.loadedLevelName == "Level_06")   //關卡地圖為此時 子彈旋轉不作用
            {
                // For this clone on Level_06 an x of exactly 0 counts as left; in the other branch
                // 0 counts as right.
                if (Application.loadedLevelName == "Level_06" && gameObject.name == "Bullet_SlowSpped3(Clone)")
                {
                    if (DirectionVector.x <= 0)//子彈飛向左
                    {
                        // The sign check stops a second flip from undoing the first, so the scale
                        // ends negative when heading left and positive when heading right.
                        if(transform.localScale.x >0)
                        transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z); 
                        Direction_right = false;
                    }

                    else//子彈飛向右
                    {
                        if (transform.localScale.x < 0)
                        transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z); 
                        Direction_right = true;
                    }
                }
	            else{
	                if (DirectionVector.x < 0)//子彈飛向左
                    {
                        if (transform.localScale.x > 0)
                            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
                        Direction_right = false;
	                }
                    else//子彈飛向右
                    {
                        if (transform.localScale.x < 0)
                            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
	                    Direction_right = true;
	                }
	            }

            } 
            if(Application.loadedLevelName!="Level_04" && Application.loadedLevelName!="Level_06")
            {
                // Uses the true player position without VectorOffset, so the facing can differ
                // slightly from the travel direction.
                Vector3 vectotToTarget = Player.transform.position - transform.position;//射向玩家的向量
                Quaternion quaternion = Quaternion.LookRotation(vectotToTarget.normalized);//VectortoQuaternion
                // Keeps only the z and w parts of the look rotation, dropping x and y.
                transform.rotation = new Quaternion(0, 0, quaternion.z, quaternion.w);//讓子彈面向玩家，所以Quaternion.x 與 Quaternion.y設為0 
                Vector3 euler = transform.eulerAngles;//UnityQuaternion欲轉換為UnityAngle  :利用if、elseif 決定UnityAngle，將Quaternion轉eulerAngle，由Y軸決定                                 
                float angle = 0.0f; Vector3 axis = new Vector3();quaternion.ToAngleAxis(out angle, out axis);
                // Subtracts 90 degrees from z, and adds 180 when the rotation axis has a negative
                // y.
                euler.z -= 90;if (axis.y < 0) euler.z += 180;//要搭配-90偏移
                transform.eulerAngles = euler;
            }
			
			///////////// 追蹤子彈進行時間判定 
			if(this.gameObject.name=="Bullet_Trace(Clone)"){
                // Homing stops once 5 to 9 seconds, drawn once here, have passed.
                StopTraceTime = Time.time + Random.Range (5,10);
	        }
		}
		// Update is called once per frame
		public void Update () {//子彈效果
            transform.position = new Vector3(transform.position.x, transform.position.y, z);
            ///// 以下 關卡為 尖鼻陸地     進階鋸齒狀刀 以及          召喚大招爆風刀 一發射則需要有鋸齒狀爆風特效 
            if (Application.loadedLevelName == "Level_01" && Time.time > BlingTime + BlingDuration)
            {
                // Mirrors the sprite once every BlingDuration seconds, counted from BlingTime,
                // which Start sets.
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z); //特效效果 X軸反向
                BlingTime = Time.time;
            }
           
            // Distance for this frame, so the movement does not depend on the frame rate.
            float speed = currentSpeed * Time.deltaTime;
            // Renormalizing each frame rescales the previous frame's homing change back to unit
            // length.
            DirectionVector.Normalize();
			
			/////////////////// 判斷如何開始追蹤或停止追蹤
			if(TraceParameter >0 &&this.gameObject.name=="Bullet_Trace(Clone)" && Time.time > StopTraceTime){
               // With TraceParameter at zero the last direction is kept, so the bullet goes on
               // straight.
               TraceParameter=0;
			}
	        if(this.gameObject.name=="Bullet_Trace(Clone)"){
				// Looks the player up by name here, while Start finds it by tag.
				GameObject target = GameObject.Find("Player");
				if(transform.position.x < target.transform.position.x){
					// Example: a direction of (0.6, 0.8) with TraceParameter 0.1 and the player up
					// and to the right becomes (0.7, 0.9), which is normalized on the next frame.
					DirectionVector.x =  DirectionVector.x + TraceParameter;
				}
				else{
					DirectionVector.x =  DirectionVector.x - TraceParameter;
				}
				
				if(transform.position.y < target.transform.position.y){
					DirectionVector.y =  DirectionVector.y + TraceParameter;
				}
				else{
					DirectionVector.y =  DirectionVector.y - TraceParameter;
				}
	            // Flips the x scale so the sprite faces the current horizontal heading.
	            if (DirectionVector.x >= 0)//子彈飛向右
	            {
	                if(transform.localScale.x <0)
	                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z); //當子彈飛向右 X軸反向 使品質檢查圖片與位一直
	                
 
	            }
	            else
	            {
	                if(transform.localScale.x >0)
	                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z); //當子彈飛向左 X軸反向 使品質檢查圖片與位一直
                    
	            }
	            
				
			}
			/////////////////// 
			
            transform.Translate(DirectionVector * speed,Space.World);
				transform.position = new Vector3 (transform.position.x, transform.position.y, z);
			// When out of bounds, destroys the parent if there is one and otherwise the bullet
			// itself.
			if (transform.position.y < Y_Min_Bullet 
			    || transform.position.y > Y_Max_Bullet 
			    || transform.position.x > X_Max_Bullet 
			    || transform.position.x < X_Min_Bullet) 			//如果出範圍
				if (transform.parent) {							//如果有父物件
                    if (transform.parent.gameObject)					//如果為父物件被刪除此行判讀式只多判斷BUG子彈一直射
                    {
                        // The count drops only when the destroyed object is named
                        // Bullet_Normal(Clone).
                        if (transform.parent.gameObject.name == "Bullet_Normal(Clone)") Globle.CurrentBulletCount--;
                        Destroy(transform.parent.gameObject);
                    }
					
				} else {									//沒有後父物件(因為有子彈砲台 會造成父子彈的射擊刪除上面條件式錯誤以及子彈飛不見 建議同後面的子彈做法，所以刪除上面條件式)
                    if (gameObject.name == "Bullet_Normal(Clone)") Globle.CurrentBulletCount--; 
                    Destroy (gameObject);						//刪除本身
				}

            if (Application.loadedLevelName == "Level_04" || Application.loadedLevelName == "Level_06")
            {
                //材料是以橫向排序 所有進度會是時間x橫向排數(直接參考拆解後材料)
                if (Time.time > SheetTime + SheetTimerRate)
                {
                    spriteSheetCount += 1;
                    SheetTime = Time.time;

                }
                // Wraps the frame index; with 4 frames the count runs 1, 2, 3, 4, and 5 resets it
                // to 1.
                if (spriteSheetCount > spriteSheetTotalRow)//判定時間
                {
                    spriteSheetCount = 1;
                }
                {
                    // The x offset is -count/rows; for example, frame 2 of 4 gives -0.5 with a
                    // scale of 0.25, and the y offset stays 1. Both branches below set the same
                    // scale and offset.
                    Vector2 size = new Vector2(-spriteSheetCount / spriteSheetTotalRow, 1);
                    if (Direction_right)
                    {
                        renderer.material.SetTextureScale("_MainTex", new Vector2(1 / spriteSheetTotalRow, 1));
                        renderer.material.SetTextureOffset("_MainTex", size);
                    }
                    else
                    {
                        renderer.material.SetTextureScale("_MainTex", new Vector2(1 / spriteSheetTotalRow, 1));
                        renderer.material.SetTextureOffset("_MainTex", size);
                    }
                }
                ////////////////////////////////////////////////////////////////		
            }
		}
        ///////////////////////////////////////////////////////////
        // 子彈在地圖上 兩對頭邊Random函數
        public void RandomPosition(){
             
			int RandomBirth;
			float randomX;
			// Integer Random.Range excludes the upper bound, so RandomBirth is 0 to 3, one case
			// for each edge.
			RandomBirth = Random.Range (0,4);
			// Random.value lies in [0,1], so the spawn point moves up to one unit inward from the
			// chosen edge.
			randomX = Random.value;

  			switch (RandomBirth) {
  			case 0:	//上
				// The position along the edge is drawn anywhere between the bounds.
				x = Random.Range(X_Min_Bullet,X_Max_Bullet);  //亂數Ｘ強制限制地圖內
  				y = Y_Max_Bullet ;
				y -= randomX;
  				break;
  			case 1:	//右
				y = Random.Range(Y_Min_Bullet,Y_Max_Bullet);  //亂數Ｙ強制限制地圖內
				x = X_Max_Bullet;
				x -= randomX;
  				break;
  			case 2:	//下
				x = Random.Range(X_Min_Bullet,X_Max_Bullet);  //亂數Ｘ強制限制地圖內
  				y = Y_Min_Bullet ;
				y += randomX;
  				break;
  			case 3:	//左
				y = Random.Range(Y_Min_Bullet,Y_Max_Bullet);  //亂數Ｙ強制限制地圖內
				x = X_Min_Bullet;
				x += randomX;
  				break;
  			default:
  				return;
  			}

			// Called once from Start, this raises z from 0 to 0.0001.
			z += 0.0001f;				//因為有大量子彈判讀式 所以必須有不同Z軸 避免誤判

			// Sets x and then y while keeping the current z; Update later replaces z.
			transform.position = new Vector3 (x, transform.position.y, transform.position.z);
            transform.position = new Vector3(transform.position.x, y, transform.position.z);

            
		}
        //////////////////////////////////////////////////////////////
	}
