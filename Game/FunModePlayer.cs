/*
 * Runs the player object of a Unity scene. Start resets the static fields and the shared Globle
 * values for the loaded level. Update then turns keyboard axes or accelerometer tilt into movement
 * clamped to the Globle bounds, animates the sprite sheet or princess model, and ends timed item
 * effects. OnTriggerEnter reacts to tagged colliders: items, bullets and cakes change lives, size,
 * speed and score. When lives run out it calls DestroyShip, which stores play time, reward and
 * coin totals in PlayerPrefs and may roll a shop discount through CounterDiscount. Static fields
 * keep their values across scene loads until Start resets them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FunModePlayer : MonoBehaviour{
	
	/// <summary>
	/// Seconds of accumulated PlayTime that DestroyShip waits for before it calls CounterDiscount
	/// and resets PlayTime to 0.
	/// </summary>
	int RandomDidcountRate = 10;
	
	public GameObject PlayerRender;
	public	GameObject AudioResource;
	
	public AudioClip	Audio_Die;
	public AudioClip	Audio_Hit;
	public AudioClip	Audio_Eat;
	
	public GameObject ExplosionPrefab;
	public GameObject CharactorStatus;//Screen 純字串
    public GameObject objBloodUI;
	public float PlayerSpeed;
	public float PlayerNormalSpeed;
	public float PlayerHighSpeed;
	/// <summary>
	/// Movement axes for the current frame, usually in -1..1. They come from the input axes on PC
	/// or from tilt in the accelerometer branch, and are copied to Globle each frame.
	/// </summary>
	static public float Horizontal;
	static public float Vertical;
	/// <summary>
	/// "Playing" lets bullets and cakes take effect in OnTriggerEnter; DestroyShip sets
	/// "Explosion", which freezes all movement in Update.
	/// </summary>
	public string state = "Playing";
	
	private bool isPause;
	/// <summary>
	/// Seconds, in scaled time, between death and showing the game-over UI.
	/// </summary>
	private float shipInvisbleTime = .5f;
	
	static public  bool FinishGravity = false;
	static public  bool broken = false;
	static public  bool DirectionRight = true;
	static public  int ItemTest = 9;
	static public  bool invincibility = false;
	/// <summary>
	/// Reset by Start to 3, to 1 in ClassicalLevel and to 10 in Level_06. The HP bar receives Lives
	/// * 0.1, so 10 lives gives a full rate of 1.0.
	/// </summary>
	static public  int Lives = 3;
	static public  float surviveTime=0f;
	/// <summary>
	/// Pickup timestamps: each item effect ends once Time.time passes its stamp plus Duration, or
	/// Duration / 2 for slow motion.
	/// </summary>
	float ItemHighSpeedTime = 0;
	float ItemInvincibilityTime = 0;
	public	float ItemPlayerSlowTime = 0;
	public	float ItemSlowMotionTime = 0;
	static public  bool Item_Player_HighSpeed = false;
	static public  bool Get_ItemInvincibility = false;
	static public  bool Get_ItemPlayerSlow = false;
	static public  bool Get_ItemSlowMotion = false;
	
	Vector3 inputMovement;
	/// <summary>
	/// Time of the last damaging hit; Update keeps invincibility on until GetHitTime_Duration
	/// seconds after it.
	/// </summary>
	float GetHitTime = 0.0f;
	public	float GetHitTime_Duration = 0.0f;
	static public bool GetHit = false;
	int GetHitBlingNum = 0;
	int GetHitBlingNum_Max = 0;
	//Store Variable
	static public  bool Get_ItemInvincibilityTime = false;
	public float AccelerationBaseX = 0;
	public float AccelerationBaseY = 0;
	public float AccelerationBaseZ = 0;
	//Accelerationadjust
	private bool bIsUseAccelerationAdjust = true;
	private float AccelerationAdjustTime = 1.4f;
    //吃到蛋糕emiiter
    public GameObject EatEffect1;
    public GameObject EatEffect2;
    public float EatEffectTime=1f;
	/// <summary>
	/// Tilt thresholds copied from Globle in Start. Values under Sensibility_Min become 0 as a dead
	/// zone, and values over Sensibility_Max snap to ±1.
	/// </summary>
	private float Sensibility;
	private float Sensibility_Min;
	private float Sensibility_Max;
	private string LevelName;
	
	/// <summary>
	/// Upper limit for BigSize when eating cakes; ChangePrincessSize has scale vectors for sizes 1
	/// to 9 only.
	/// </summary>
	public	int 		MAX_FAT_SIZE = 9;
	public	GameObject	PrincessModel_thin;
	public	GameObject	PrincessModel_mid;
	public	GameObject	PrincessModel_fat;
	private	GameObject	PrincessModel;
	
	/// <summary>
	/// Model scale for each BigSize from 1 to 9, applied by ChangePrincessSize.
	/// </summary>
	public	Vector3		PrincessScaleVec1 = new Vector3(7.3f,7.0f,7.3f);
	public	Vector3		PrincessScaleVec2 = new Vector3(8.2f,7.3f,8.2f);
	public	Vector3		PrincessScaleVec3 = new Vector3(9f,7.5f,9f);
	public	Vector3		PrincessScaleVec4 = new Vector3(7.6f,7.6f,7.6f);
	public	Vector3		PrincessScaleVec5 = new Vector3(8.2f,7.8f,8.2f);
	public	Vector3		PrincessScaleVec6 = new Vector3(9f,8.0f,9f);
	public	Vector3		PrincessScaleVec7 = new Vector3(7.6f,8.0f,7.6f);
	public	Vector3		PrincessScaleVec8 = new Vector3(8.0f,8.45f,8.0f);
	public	Vector3		PrincessScaleVec9 = new Vector3(9.0f,9.0f,9.0f);
	
	/// <summary>
	/// Number of frames across the sprite sheet; spriteSheetCount cycles through
	/// 1..spriteSheetTotalRow.
	/// </summary>
	public	float		spriteSheetTotalRow = 3.0f;
	public	float		spriteSheetTotalLie = 1.0f;
	public	float		spriteSheetCount = 1;
	public	float		spriteSheetCountLine = 0.0f;
	
	/// <summary>
	/// Last frame-advance times. Moving advances a frame every SheetTimerRate seconds, while idle
	/// also waits SheetTimerRate_Idle.
	/// </summary>
	public	float		SheetTime = 0.0f;
	public	float		SheetTimerRate = 0.2f;
	public	float		SheetTime_Idle = 0.0f;
	public	float		SheetTimerRate_Idle = 0.7f;
	
	/// <summary>
	/// Level_06: seconds without eating after which BigSize shrinks by one step.
	/// </summary>
	public	float		Recover_Rate = 4.0f;
	private	float		Recover_Time = 0f;
	private	float		BloodTime = 0f;
	/// <summary>
	/// Interval between BloodUI popups while BigSize &gt; 3. Update sets it to 0.3 for sizes above
	/// 6 and to 2.0 otherwise.
	/// </summary>
	public	float		BloodTimeRate = 2.0f;
	
	public	float		ScaleARG = 1f;
	
	/// <summary>
	/// Level_06 takes a life only when Hurt is a multiple of HurtRate; at 1, every hit counts.
	/// </summary>
	private	int			HurtRate = 1;
	private	int			Hurt = 0;
	
	/// <summary>
	/// Fatness step from 1 upward. Eating raises it, time and Level_06 recovery lower it, and it
	/// drives scale, speed, score rate and bleeding.
	/// </summary>
	static public int	BigSize = 1;
	private	float		BigSizeTime = 0;
	static	public		bool YangQiPing = false;
	
	/// <summary>
	/// After the player is broken, a touch followed by a release sets NextStage.
	/// </summary>
	private bool		TouchOn = false;
	private	bool		NextStage = false;
	private	int			Player_counter = 0;
	/// <summary>
	/// Frames counted between score points; 0 at first, so the first point comes on the second
	/// frame.
	/// </summary>
	private int			Score_Rate = 0;
	
	/// <summary>
	/// Resets every static and Globle value a round depends on, because statics survive from the
	/// previous scene.
	/// </summary>
	public void Start () {
	
		if( Globle_Menu.SoundOn )	this.GetComponent<AudioSource>().volume = 1.0f;
		else						this.GetComponent<AudioSource>().volume = 0.0f;
		
		// LevelName has to be read before LimitRange and all the level checks below.
		LevelName = Application.loadedLevelName;
		
		// Sets the Level_06 movement and bullet bounds. Other levels keep whatever Globle already
		// holds.
		LimitRange();
		// Update and OnTriggerEnter use PrincessModel's Animation every frame, so it must be set
		// before the first Update.
		PrincessModel = PrincessModel_thin;
		Globle.Score = 0;
		BloodTime = Time.time;

		DirectionRight = true;
		
		// Records the resting tilt. Update copies Globle.g_AccelerationBase* over these fields
		// every frame.
		if( this.bIsUseAccelerationAdjust )	{
			AccelerationBaseX = Input.acceleration.x;
			AccelerationBaseY = Input.acceleration.y;
			AccelerationBaseZ = Input.acceleration.z;
		}
		
		Globle.FinishCreate = false;
		
		ItemTest = 9;//item

		if( LevelName != "ClassicalLevel" )Lives = 3;
		else Lives = 1;
		
		// Overrides the 3 set just above, so Level_06 starts with 10 lives.
		if( LevelName == "Level_06" )	Lives = 10;
		
		// Undoes the timeScale of 0 that the death sequence leaves behind.
		Time.timeScale = 1f;
		Globle.GameOverUI = false;
		Globle.showScore = false;
		broken = false;
		invincibility = false;
		surviveTime = 0f;
		GetHitBlingNum = 0;

		Globle.broken				= false;
		Globle.FinishGravity		= false;
		
		FunModePlayer.FinishGravity	= false;
		Globle.BlingTime 			= 0;
		
		Globle.FeverWonderful 		= 0;
		Globle.WonderfulCoins		= 0;

		Globle.EatCakeNumber		= 0;
		
		
		Get_ItemInvincibilityTime 	= false;
		Item_Player_HighSpeed		= false;
		
		
		Globle.LevelName = LevelName;
		// Mirrors the player horizontally in Level_03 by negating its x scale.
		if( LevelName == "Level_03" ){
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
		}
		
		HurtRate	= 1;
		Hurt		= 0;
		
		BigSize = 1;
		BigSizeTime = 0f;
		
		// A zero PlayerNormalSpeed keeps the speed set in the Inspector.
		if( this.PlayerNormalSpeed != 0 ) this.PlayerSpeed = this.PlayerNormalSpeed;
		
		{
			Sensibility			= Globle.g_Sensibility;
			Sensibility_Max		= Globle.g_Sensibility_Max;
			Sensibility_Min		= Globle.g_Sensibility_Min;
		
		}
		
		Player_counter = 0;
}

	static public float Duration = 5.0f;
	
	/// <summary>
	/// Each frame: syncs flags, counts score, moves and animates the player unless exploded, ends
	/// item and hit timers, then applies the Level_06 size and life rules.
	/// </summary>
	public void Update () {
		FunModePlayer.FinishGravity = Globle.FinishGravity;
		
		if( Input.touchCount > 0 && TouchOn == false && broken == true ) TouchOn = true;
		if( Input.touchCount == 0 && TouchOn == true ) NextStage = true;
		
		// EatEffectTime starts at 1, so the eat effects are hidden one second after the scene
		// starts and one second after each cake.
		if( EatEffectTime > 0) {
			EatEffectTime -= Time.deltaTime;
						
			if( EatEffectTime <= 0) {
				EatEffect1.SetActive(false);
				EatEffect2.SetActive(false);
			}
		}
		
		//分數
		if ( broken == false) {
			surviveTime	+= Time.deltaTime;
			
			if ( Player_UI.FinishGracity ) {
				// Player_counter climbs by one per frame; once it exceeds Score_Rate, one point is
				// scored and it resets. With Score_Rate 10 that is a point every 12 frames; at
				// BigSize 9 the rate is 2, so a point every 4 frames. FeverWonderful rises 0→3
				// across the size tiers.
				if (Player_counter > Score_Rate) {
					
					if( BigSize <= 3  ){
						this.Score_Rate	= 10;
						Globle.FeverWonderful = 0;
					}
					if( BigSize > 3 && BigSize <= 6
					  ){
						this.Score_Rate = 10;
						Globle.FeverWonderful = 1;
					}
					if( BigSize > 6 && BigSize < 9 ){
						this.Score_Rate = 5;
						Globle.FeverWonderful = 2;
					}
					if( BigSize == 9 ){
						this.Score_Rate = 2;
						Globle.FeverWonderful = 3;
					}
					
					Player_counter = 0;
					Globle.Score += 1;
				}
				else
					Player_counter ++;
			}
			
		}
		
		//Invincibility
		if (Input.GetKeyDown ("c"))
		if (!invincibility) invincibility = true;
		else invincibility = false;
		
		
		// Once DestroyShip sets "Explosion", all input, movement, clamping and animation below
		// stop.
		if (state != "Explosion") { 
		
			Quaternion rot = default(Quaternion);
			float speedRot = 0f;
		
			// Raw axes give only -1, 0 or 1, with no smoothing.
			if( Globle.Version == "PC" ) {
				Horizontal = Input.GetAxisRaw ("Horizontal");
				Vertical = Input.GetAxisRaw ("Vertical");
			}
			// Takes the tilt baseline from Globle every frame, so a recalibration there applies at
			// once.
			AccelerationBaseX = Globle.g_AccelerationBaseX;
			AccelerationBaseY = Globle.g_AccelerationBaseY;
			AccelerationBaseZ = Globle.g_AccelerationBaseZ;
			//IPhone
			if( Globle.Version == "iphone" ){
				
				// Device lying face down: tilt along y drives horizontal movement and x drives
				// vertical, both with a gain of 5 relative to the baseline.
				if( Input.deviceOrientation == DeviceOrientation.FaceDown ){
					Horizontal = (Input.acceleration.y									 - AccelerationBaseY )*5f; //左右兩側旋轉，讓玩家水平左右移動
					Vertical = -(Input.acceleration.x - 								 AccelerationBaseX )*5f; //前後兩側旋轉，讓玩家垂直上下移動
					
				} else if( Input.acceleration.z > 0 ){
				
					// Face up (z > 0): horizontal is inverted, and vertical adds 2 to x along with
					// the baseline.
					Horizontal = -(Input.acceleration.y									 - AccelerationBaseY )*5f; //左右兩側旋轉，讓玩家水平左右移動
					Vertical = -(Input.acceleration.x + 2								 + AccelerationBaseX )*5f; //前後兩側旋轉，讓玩家垂直上下移動						
				
				} else {
				
					// Accelerationadjust scales vertical tilt: 1 when z < -0.6, 2 when z > -0.3,
					// and linear between. For z = -0.45 it is 1 + 0.15 * 3.333 = 1.5. At exactly
					// -0.6 or -0.3, no branch matches and the previous value stays.
					if (Input.acceleration.z < -0.6f ){	
						Accelerationadjust	= 1f;
					}
					if (Input.acceleration.z > -0.3f){
						Accelerationadjust	= 2;
					}
					if (Input.acceleration.z                                              > -0.6f && Input.acceleration.z < -0.3f){
						Accelerationadjust	= 1 + (0.6f+Input.acceleration.z)*3.333333f;
					}
					
					Horizontal 	= -(Input.acceleration.y		 		 		         - AccelerationBaseY )*5f; //左右兩側旋轉，讓玩家水平左右移動
					Vertical 	=  (Input.acceleration.x				 		         - AccelerationBaseX )*5f*Accelerationadjust; //前後兩側旋轉，讓玩家垂直上下移動		
					// Vertical is capped at ±2 here, before the sensibility rules.
					if (Vertical > 2) 		Vertical = 2;
					if (Vertical < -2) 		Vertical = -2;
				}
				
				// Above Sensibility_Max the value snaps to exactly ±1. For example, with a max of
				// 0.8, an input of 0.9 becomes 1, while 0.7 passes through unchanged.
				if (Horizontal > Sensibility_Max) 	Horizontal = 1;//1
				if (Horizontal < -Sensibility_Max) 	Horizontal = -1;//-1
				// Dead zone. Level_02 and ClassicalLevel keep small horizontal tilts instead of
				// zeroing them.
				if ( !( Horizontal >= Sensibility_Min || Horizontal <= -Sensibility_Min ) && LevelName != "Level_02" && LevelName != "ClassicalLevel")
					Horizontal=0;
				
				if (Vertical > Sensibility_Max) 	Vertical = 1;//1
				if (Vertical < -Sensibility_Max) 	Vertical = -1;//-1
				// Same dead zone for vertical, which is also skipped in Level_04.
				if ( !( Vertical >= Sensibility_Min || Vertical <= -Sensibility_Min ) && LevelName != "Level_02" && LevelName != "Level_04" && LevelName != "ClassicalLevel")
					Vertical=0;
				
				//vertical,horizontal value get
			}
			
			// Published for other scripts that read Globle.Horizontal and Globle.Vertical.
			Globle.Horizontal = Horizontal;
			Globle.Vertical = Vertical;
			
			// Displacement for this frame, for example 1 * speed 5 * 0.02 s = 0.1 units.
			float tempH			= Horizontal * this.PlayerSpeed * Time.deltaTime;
			float tempV			= Vertical * this.PlayerSpeed * Time.deltaTime;
			
			// Translate works in local space here. The ship banks by -30° per unit of Horizontal,
			// limited to ±60°.
			if( LevelName == "ClassicalLevel" ){
				this.transform.Translate(Vector3.right * tempH);
				this.transform.Translate(Vector3.up * tempV);
				
				float g = 30f;
				float p = Horizontal * g;
				
				if ( p > 60 )	p = 60;
				if ( p < -60 ) 	p = -60;
				
				rot				= Quaternion.Euler ( 0,-p, 0);
				speedRot		= 30.0f;
			}
			
			// These levels only translate; rot and speedRot keep their initial values.
			if( LevelName == "Level_01" || LevelName == "Level_03" || LevelName == "Level_04" || LevelName == "Level_05" || LevelName == "Level_06" ){
				this.transform.Translate(Vector3.right * tempH);
				this.transform.Translate(Vector3.up * tempV);
			}
			
			
			// Level_02 maps vertical input to -forward, plus the same bank as ClassicalLevel but
			// with a 90° X tilt.
			if( LevelName == "Level_02" ){
				this.transform.Translate(Vector3.right * tempH);
				this.transform.Translate(- Vector3.forward * tempV);
				
				float g = 30f;
				float p = Horizontal * g;
				
				if ( p > 60 )	p = 60;
				if ( p < -60 ) 	p = -60;
				
				rot				= Quaternion.Euler (90,-p, 0);
				speedRot		= 30.0f;				
			}
			
			// With speedRot 0 the Slerp factor is 0, so the rotation does not change.
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rot, Time.deltaTime * speedRot);
			
			
			// Pins the player to the z = 0 plane after the local-space moves.
			float zValue = 0;
			this.transform.position = new Vector3( this.transform.position.x, this.transform.position.y, zValue );
			
			inputMovement = new Vector3(Horizontal, 0, Vertical);
			Vector3 adjustedInput = inputMovement.normalized;
			
			if( LevelName == "Level_01" || LevelName == "Level_03" || LevelName == "Level_04" || LevelName == "Level_05"){
				
				// A frame advances while moving once SheetTimerRate has passed. When idle,
				// SheetTime_Idle and SheetTimerRate_Idle must also have elapsed, so idle frames
				// advance more slowly.
				if ( Time.time > (SheetTime + SheetTimerRate) ) {
					if( Horizontal == 0 && Vertical == 0 ){
						if ( Time.time > (SheetTime_Idle + SheetTimerRate_Idle) ) {
							spriteSheetCount ++;
							SheetTime_Idle = Time.time;
						}
					}else{
						spriteSheetCount ++;
						SheetTime = Time.time;
							
					}
				}
				
				// Wraps the frame counter, for example 4 → 1 with a 3-frame sheet.
				if( spriteSheetCount > spriteSheetTotalRow ) spriteSheetCount = 1;
				if( spriteSheetCount == 0 ) spriteSheetCount = spriteSheetTotalRow;
							
				// One frame is 1 / spriteSheetTotalRow of the texture width, offset by -count /
				// spriteSheetTotalRow. Moving left uses a negative x scale to mirror the sheet.
				if( Horizontal > 0 ) {
					DirectionRight = true;
					((Renderer)this.GetComponent<Renderer>()).material.SetTextureScale("_MainTex", new Vector2( 1.0f/ spriteSheetTotalRow,1.0f) );
					((Renderer)this.GetComponent<Renderer>()).material.SetTextureOffset("_MainTex",
						new Vector2(-spriteSheetCount/spriteSheetTotalRow, 1.0f ) 
					);
				}if( Horizontal < 0 ) { DirectionRight = false;
					((Renderer)this.GetComponent<Renderer>()).material.SetTextureScale("_MainTex", new Vector2(-1.0f/ spriteSheetTotalRow,1.0f) );
					((Renderer)this.GetComponent<Renderer>()).material.SetTextureOffset("_MainTex",
						new Vector2(-spriteSheetCount/spriteSheetTotalRow, 1.0f ) 
					);
				}
				// With no horizontal input only the offset changes, so the last facing and mirror
				// stay in place.
				if( Horizontal == 0 ) {
					((Renderer)this.GetComponent<Renderer>()).material.SetTextureOffset("_MainTex",
						new Vector2( -spriteSheetCount/spriteSheetTotalRow, 1.0f ) 
					);
				}
				
			}
			
			// Per-size player bounds for Level_06. Size 1 replaces LimitRange's ±8 x range with ±7
			// on the first frame. Sizes above 3 keep whatever bounds were set last.
			if( LevelName == "Level_06" ){
				int currentSize = FunModePlayer.BigSize;
				switch(currentSize){
				case 1:
						Globle.g_X_Min_Player = -7f;
						Globle.g_X_Max_Player = 7f;
						Globle.g_Y_Min_Player = -4.0f;
						Globle.g_Y_Max_Player = 4.8f;
					break;
				case 2:
						Globle.g_X_Min_Player = -6.9f;
						Globle.g_X_Max_Player = 6.9f;
						Globle.g_Y_Min_Player = -3.9f;
						Globle.g_Y_Max_Player = 4.7f;
						
					break;
				case 3:
						Globle.g_X_Min_Player = -6.8f;
						Globle.g_X_Max_Player = 6.8f;
						Globle.g_Y_Min_Player = -3.8f;
						Globle.g_Y_Max_Player = 4.6f;
					break;
				default: break;
				}
				// Turns the princess model, not the player, toward the main input direction, with
				// a 0.3 threshold. With no clear input it faces 180°.
				if( Horizontal > 0.3f ) rot  = Quaternion.Euler( 0,130, 0);
				else if( Horizontal < -0.3f ) rot  = Quaternion.Euler( 0,230, 0);
				else if( Vertical > 0.3f ) rot  = Quaternion.Euler( 0,0, 0);
				else rot  = Quaternion.Euler( 0,180, 0);
				speedRot  = 30.0f;
				this.PrincessModel.transform.rotation = Quaternion.Slerp(this.PrincessModel.transform.rotation,rot,Time.deltaTime * speedRot);
			}
			// Clamps the position into the Globle player bounds on x and y in every level.
			if(this.transform.position.x <   Globle.g_X_Min_Player)	 this.transform.position = new Vector3( Globle.g_X_Min_Player, this.transform.position.y, this.transform.position.z );
			else if( this.transform.position.x > Globle.g_X_Max_Player )	 this.transform.position = new Vector3( Globle.g_X_Max_Player, this.transform.position.y, this.transform.position.z );
			
			if(this.transform.position.y <   Globle.g_Y_Min_Player)	 this.transform.position = new Vector3( this.transform.position.x, Globle.g_Y_Min_Player, this.transform.position.z );
			else if( this.transform.position.y > Globle.g_Y_Max_Player )	 this.transform.position = new Vector3( this.transform.position.x, Globle.g_Y_Max_Player, this.transform.position.z );
			
			//Princess Animation
			if(PrincessModel.GetComponent<Animation>().IsPlaying("eat")==false&&PrincessModel.GetComponent<Animation>().IsPlaying("bak")==false&&PrincessModel.GetComponent<Animation>().IsPlaying("die")==false){
				float	error		= 0.1f;
				if (Horizontal < -error || Horizontal > error || Vertical < -error || Vertical > error)
					PrincessModel.GetComponent<Animation>().Play("walk");
				else
					PrincessModel.GetComponent<Animation>().Play("idle");	
			}
		}
		
		//降低遊戲速度
		if( Get_ItemSlowMotion == true ) if( Time.time > (ItemSlowMotionTime+Duration/2) ){ 
			// Slow motion lasts only Duration / 2, then game speed returns to normal.
			Time.timeScale = 1f;
			Get_ItemSlowMotion = false;
		}
		//加速
		if( Item_Player_HighSpeed == true ) if( Time.time > (ItemHighSpeedTime+Duration) ) {
			// In Level_04 the speed boost does not time out; a bullet hit ends it in
			// OnTriggerEnter.
			if( LevelName != "Level_04" ){
				PlayerSpeed = PlayerNormalSpeed;
				Item_Player_HighSpeed = false;
			}
		}
		//降低移動速度
		if( Get_ItemPlayerSlow == true ) if( Time.time > (ItemPlayerSlowTime+Duration) ) {
			// The player-slow effect ends after Duration and restores the normal speed.
			PlayerSpeed = PlayerNormalSpeed;
			Get_ItemPlayerSlow = false;
		}
		//無敵
		if( Get_ItemInvincibilityTime == true && GetHit == false ) if( Time.time > (ItemInvincibilityTime+Duration) ) {
			// The invincibility item expires only when no hit window is running, so a hit cannot
			// lose its invulnerability early. The level shaders go back to opaque.
			invincibility = false;
			Get_ItemInvincibilityTime = false;
			
			if( LevelName == "Level_02" ){
				var material_player = Shader.Find("Diffuse");
				this.GetComponent<Renderer>().material.shader = material_player;
			}
			
			if( LevelName == "Level_05" ){
				var material_player = Shader.Find("Transparent/Cutout/Diffuse");
				this.GetComponent<Renderer>().material.shader = material_player;
				
				float a = 1.0f;
				Color b = this.GetComponent<Renderer>().material.color;
				b.a = a;
				this.GetComponent<Renderer>().material.color = b;
				print(" 1.0 :   "+ItemInvincibilityTime+"Duration:  "+Duration );
			}
			
		}
		
		// While the hit window lasts, invincibility is forced on every frame.
		if(GetHit == true ) if( Time.time <= (this.GetHitTime + this.GetHitTime_Duration) ) invincibility = true;
		// At the end of the window, invincibility stays on if the item is still active, and
		// Level_05 restores its 0.3 alpha look.
		if(GetHit == true ) if( Time.time > (this.GetHitTime + this.GetHitTime_Duration) ) {
			GetHit = false;
			
			if( Get_ItemInvincibilityTime == false ) invincibility = false;
			else if( LevelName == "Level_05" ){
				var material_player = Shader.Find("Transparent/Diffuse");
				this.GetComponent<Renderer>().material.shader = material_player;
				float a = 0.3f;
				Color b = this.GetComponent<Renderer>().material.color;
				b.a = a;
				this.GetComponent<Renderer>().material.color = b;
			}
		}
		
		//回血
		if( BigSize > 1 ) if( Time.time > (this.Recover_Time + this.Recover_Rate) ) if( LevelName == "Level_06" ) {
			// Level_06 shrink: checked before the decrement, so 7 → 6 drops fat to mid and 4 → 3
			// drops mid to thin. This mirrors the swaps when growing. Speed and
			// spriteSheetCountLine undo what one cake added.
			if( BigSize == 7 || BigSize == 4){
				if( this.PrincessModel == this.PrincessModel_mid ) this.ChangePrincessModel(1);
				else if( this.PrincessModel == this.PrincessModel_fat ) this.ChangePrincessModel(2);	
			}
			
			this.PlayerSpeed += 0.1f;
			this.spriteSheetCountLine+=0.25f;
			
			Recover_Time = Time.time;
			BigSize --;
			this.ChangePrincessSize( BigSize );
			
		}
		
		//平常掉血
		if( BigSize > 3 ) if( Time.time > (BloodTime + BloodTimeRate) ) if( Lives > 0){
			// Above size 3 a floating "10" pops up every BloodTimeRate seconds, adding 10 bonus
			// score each time. Lives are not changed here.
			BloodUI();
			BloodTime = Time.time;
		}
		
		//改被擊中一下掉血量
		if( BigSize > 6 ) this.BloodTimeRate = 0.3f;
		else this.BloodTimeRate = 2.0f;
		
		//加血
		if( BigSize > 6 ) if( Time.time > ( this.BigSizeTime + 2 )){
			// At size 7 or more, each 2 seconds without a cake or hit adds a life, up to 10, and
			// updates the HP bar.
			if( Lives < 10 && Lives > 0){
				Lives ++;
				this.gameObject.BroadcastMessage("ChangeHpRate",Lives * 0.1f);
			}
			this.BigSizeTime = Time.time;
		}
		
	}
	
	
	/// <summary>
	/// The switch reads the static BigSize, not FatSize, so BigSize must already hold the new size.
	/// Both callers pass BigSize itself. Sizes outside 1–9 leave the scale as it is.
	/// </summary>
	public void ChangePrincessSize( int FatSize ){
		
		switch(BigSize){
		case 1:
				PrincessModel.transform.localScale = PrincessScaleVec1;
			break;
		case 2:
				PrincessModel.transform.localScale = PrincessScaleVec2;
			break;
		case 3:
				PrincessModel.transform.localScale = PrincessScaleVec3;
			break;
		case 4:
				PrincessModel.transform.localScale = PrincessScaleVec4;
			break;
		case 5:
				PrincessModel.transform.localScale = PrincessScaleVec5;
			break;
		case 6:
				PrincessModel.transform.localScale = PrincessScaleVec6;
			break;
		case 7:
				PrincessModel.transform.localScale = PrincessScaleVec7;
			break;
		case 8:
				PrincessModel.transform.localScale = PrincessScaleVec8;
			break;
		case 9:
				PrincessModel.transform.localScale = PrincessScaleVec9;
			break;
		default: break;
		}
		
	}
	
	/// <summary>
	/// Swaps the active model by enabling only one SkinnedMeshRenderer: 1 thin, 2 mid, 3 fat. Case
	/// 4 hides all three but leaves PrincessModel, which Update still animates and turns,
	/// unchanged.
	/// </summary>
	public void ChangePrincessModel( int FatLevel ){
			
		SkinnedMeshRenderer GetPrincessModel_thin = (SkinnedMeshRenderer)PrincessModel_thin.GetComponentInChildren(typeof(SkinnedMeshRenderer));
		SkinnedMeshRenderer GetPrincessModel_mid = (SkinnedMeshRenderer)PrincessModel_mid.GetComponentInChildren(typeof(SkinnedMeshRenderer));
		SkinnedMeshRenderer GetPrincessModel_fat = (SkinnedMeshRenderer)PrincessModel_fat.GetComponentInChildren(typeof(SkinnedMeshRenderer));
		switch(FatLevel){
		case 1:
				PrincessModel = this.PrincessModel_thin;
				GetPrincessModel_thin.enabled = true;
				GetPrincessModel_mid.enabled = false;
				GetPrincessModel_fat.enabled = false;
			break;
		case 2:
				PrincessModel = this.PrincessModel_mid;
				GetPrincessModel_thin.enabled = false;
				GetPrincessModel_mid.enabled = true;
				GetPrincessModel_fat.enabled = false;
			break;
		case 3:
				PrincessModel = this.PrincessModel_fat;
				GetPrincessModel_thin.enabled = false;
				GetPrincessModel_mid.enabled = false;
				GetPrincessModel_fat.enabled = true;
			break;
		case 4:
				GetPrincessModel_thin.enabled = false;
				GetPrincessModel_mid.enabled = false;
				GetPrincessModel_fat.enabled = false;
			break;
		default: break;
				
		}
	}
	
//----------------------------------------------

	public IEnumerator OnTriggerEnter (Collider otherObject) {
	
		//Bullet_Lazer
		if( invincibility == true && otherObject.tag == "Bullet" && LevelName != "Level_05" ){
			Destroy(otherObject.gameObject);
			
			Instantiate(ExplosionPrefab,transform.position,Quaternion.identity);
			//這邊被撞到有特效
			Globle.Additional_Score += 100;
		}
		
			// Speed boost. YangQiPing also blocks the hit flash, and in Level_04 it lets the
			// player absorb one hit.
			if(otherObject.tag == "Player_HighSpeed"){
			
			Destroy(otherObject.gameObject);
			
			PlayerSpeed = PlayerHighSpeed;
			ItemHighSpeedTime = Time.time;
			Globle.getItem ++;
			Item_Player_HighSpeed = true;
			FunModePlayer.YangQiPing = true;
			ItemEmiiter.DestroyShadow();
		}
		
		// Invincibility item, timed from ItemInvincibilityTime. Level_02 and Level_05 switch to a
		// transparent shader to show it.
		if(otherObject.tag == "Player_Invincibility" ){
			 
			Get_ItemInvincibilityTime = true;
			Destroy(otherObject.gameObject);
			
			invincibility = true;
			ItemInvincibilityTime = Time.time;
			Globle.getItem ++;
			
			if( LevelName == "Level_02" ){
				var material_player = Shader.Find("Transparent/Diffuse");
				this.GetComponent<Renderer>().material.shader = material_player;
			}
			
			if( LevelName == "Level_05" ){
				var material_player = Shader.Find("Transparent/Diffuse");
				this.GetComponent<Renderer>().material.shader = material_player;
				
				float a = 0.3f;
				Color b = this.GetComponent<Renderer>().material.color;
				b.a = a;
				this.GetComponent<Renderer>().material.color = b;
				print(" 0.30 :   "+ItemInvincibilityTime );
			}
			
			ItemEmiiter.DestroyShadow();
		}
		
		//受傷程式
		if (otherObject.tag == "Bullet" && state == "Playing"&& !invincibility) {
	
			// Damage path: only while "Playing" and not invincible. Lives fall here, or in
			// Level_06 only when HurtRate allows.
			this.Hurt ++;
			
			
			// Starts the hit window that Update turns into invincibility, unless YangQiPing is
			// set.
			if( !YangQiPing ){
				//MakeShipBink
				GetHit = true;
				this.GetHitTime = Time.time;
			}
			
			if( LevelName != "Level_06" ){
				// In Level_04 an active boost absorbs the hit: speed drops to normal minus 1, both
				// flags clear, and no life is lost.
				if( LevelName == "Level_04" ){
					if( Item_Player_HighSpeed == true || YangQiPing == true ) {
						PlayerSpeed = PlayerNormalSpeed - 1;
						Item_Player_HighSpeed	= false;
						YangQiPing				= false;
					}else{
						Lives--;
					}
				}else{
					Lives--;
				}
					
			} else {
				// Level_06 plays the knock-back clip. Resetting BigSizeTime restarts the 2-second
				// life regain.
				this.PrincessModel.GetComponent<Animation>().Play("bak");
				
				if( this.Hurt % this.HurtRate == 0 ) {
					this.GetComponent<AudioSource>().clip = this.Audio_Hit;
					this.GetComponent<AudioSource>().Play();
					
					Lives--;
					
					this.Hurt = 0;
				}
				this.BigSizeTime = Time.time;
				// The die clip and removal of PlayerRender happen only when lives reach exactly 0.
				if( Lives == 0 ) {
					this.PrincessModel.GetComponent<Animation>().Play("die");
					Destroy( PlayerRender);
				}
			}
			
			// Updates the HP bar whenever CharactorStatus is assigned, using Lives * 0.1.
			if ( this.CharactorStatus ) this.gameObject.BroadcastMessage("ChangeHpRate",Lives * 0.1f);
			
			Instantiate(ExplosionPrefab,transform.position,Quaternion.identity);
			
			// ClassicalLevel leaves bullets in play after they hit.
			if( LevelName != "ClassicalLevel" )Destroy(otherObject.gameObject);
			// Death sequence: read the best score, finish the ship, show the score, and wait in
			// scaled time. Level_06 waits an extra 1.5 s for the die clip. The game-over UI comes
			// on and timeScale goes to 0 only after the waits.
			if (Lives <= 0) {
				this.GetBestScore();
				DestroyShip();
				Globle.showScore=true;
				yield return new WaitForSeconds(shipInvisbleTime);
				if( LevelName == "Level_06" )yield return new WaitForSeconds(1.5f);
				Globle.GameOverUI = true;
				Time.timeScale = 0.0f;
				yield break;
			}
			
		}
		
	
		//吃到蛋糕
		if(otherObject.tag == "Cake" && state == "Playing") {
		
			// Each cake plays the eat sound and adds 100 score and 200 bonus.
			this.GetComponent<AudioSource>().clip = this.Audio_Eat;
			this.GetComponent<AudioSource>().Play();
			
			Globle.Additional_Score += 200;
			Globle.Score += 100;
			Globle.EatCakeNumber += 1;
			
			// Checked before the increment: 3 → 4 swaps thin to mid, and 6 → 7 swaps mid to fat.
			// Each size step costs 0.1 speed. At MAX_FAT_SIZE the player stops growing but still
			// scores.
			if( BigSize < this.MAX_FAT_SIZE ) {
				if( BigSize == 3 || BigSize == 6 ){
					if( this.PrincessModel == this.PrincessModel_thin ) this.ChangePrincessModel(2);
					else if( this.PrincessModel == this.PrincessModel_mid ) this.ChangePrincessModel(3);
				}
					
				BigSize ++;
				
				this.ChangePrincessSize( BigSize );
				
				this.spriteSheetCountLine-=0.25f;
				
				this.PlayerSpeed -= 0.1f;
			}
			
			
			// Both timers restart, so shrinking and life regain wait their full intervals after
			// each cake.
			this.BigSizeTime = Time.time;
			

			Destroy(otherObject.gameObject);//Cake Remove
			// The emitter counts live cakes, so this count drops with the eaten one.
			Globle.CurrentCakeCount --;
			
			this.Recover_Time = Time.time;
			PrincessModel.GetComponent<Animation>().Play("eat");
			
			//吃到蛋糕emiiter
			EatEffectTime = 1.0f;
			EatEffect1.SetActive(true);
			EatEffect2.SetActive(true);
		} 
	}
	
	
	/// <summary>
	/// Spawns a floating score number above the player and adds 10 bonus. It does nothing when
	/// objBloodUI is unassigned.
	/// </summary>
	public void BloodUI() {
		if (objBloodUI == null)
			return;
		
		Globle.Additional_Score += 10;
		
		int bloodAmount = 10;
		// The empty holder sits 2 units above the player at 3× scale; parenting the popup to it
		// gives the popup that scale.
		GameObject bloodHolder = new GameObject();
		bloodHolder.transform.position = new Vector3(this.transform.position.x, this.transform.position.y+2.0f, this.transform.position.z);
		bloodHolder.transform.localScale = new Vector3(3,3,3);	
		GameObject BloodUI = (GameObject) Instantiate(objBloodUI, objBloodUI.transform.position, objBloodUI.transform.rotation);
		BloodUI.transform.parent = bloodHolder.transform;
		
		MeshRenderer meshRenderer = (MeshRenderer)BloodUI.GetComponent("MeshRenderer");
		if (meshRenderer != null)
			meshRenderer.enabled = true;
		TextMesh textMesh = (TextMesh)BloodUI.GetComponent("TextMesh");
		if (textMesh != null)
			if (bloodAmount < 0)
				textMesh.text = "+" + (-bloodAmount);
			else
				textMesh.text = "" + bloodAmount;
		BloodUI.GetComponent<Renderer>().material.color = Color.yellow;
		BloodUI.GetComponent<Animation>().Play("hitAnim");
		
	}
	
	
	/// <summary>
	/// Rolls the next shop discount. It first undoes the previous one, then draws a target from a
	/// weighted pool of unbought items and locked maps and applies a random percentage to its
	/// stored price.
	/// </summary>
	public void CounterDiscount() {
		
		int temp_counter = 0;
		
		// DiscountPos 0 or below means no discount or an item discount, so all item prices reset
		// to their base values. A positive value restores that map's base price if the map is
		// still locked.
		if(PlayerPrefs.GetInt("DiscountPos") <= 0)
		{
			PlayerPrefs.SetInt("g_Level_01_Item_01_Price",10);
			PlayerPrefs.SetInt("g_Level_01_Item_02_Price",20);
			PlayerPrefs.SetInt("g_Level_01_Item_03_Price",30);
			
			PlayerPrefs.SetInt("g_Level_02_Item_01_Price",20);
			PlayerPrefs.SetInt("g_Level_02_Item_02_Price",30);
			PlayerPrefs.SetInt("g_Level_02_Item_03_Price",50);
			
			PlayerPrefs.SetInt("g_Level_03_Item_01_Price",30);
			PlayerPrefs.SetInt("g_Level_03_Item_02_Price",50);
			PlayerPrefs.SetInt("g_Level_03_Item_03_Price",80);
			
			PlayerPrefs.SetInt("g_Level_04_Item_01_Price",50);
			PlayerPrefs.SetInt("g_Level_04_Item_02_Price",80);
			PlayerPrefs.SetInt("g_Level_04_Item_03_Price",100);
			
			PlayerPrefs.SetInt("g_Level_05_Item_01_Price",100);
			PlayerPrefs.SetInt("g_Level_05_Item_02_Price",200);
			PlayerPrefs.SetInt("g_Level_05_Item_03_Price",300);
		}else{
			temp_counter = PlayerPrefs.GetInt("DiscountPos");
			switch(temp_counter){
			case 2:
				if(PlayerPrefs.GetInt("LockedPlane")==0)
				PlayerPrefs.SetInt("Map_02_Price",20);
				break;
			case 3:
				if(PlayerPrefs.GetInt("LockedZombie")==0)
				PlayerPrefs.SetInt("Map_03_Price",50);
				break;
			case 4:
				if(PlayerPrefs.GetInt("LockedFish")==0)
				PlayerPrefs.SetInt("Map_04_Price",100);
				break;
			case 5:
				if(PlayerPrefs.GetInt("LockedNinja")==0)
				PlayerPrefs.SetInt("Map_05_Price",200);
				break;
			default:break;
			}
			
		}
		
		
		int times = 0;
		List<int> array = new List<int>();
		// Each unbought Level_01 item enters the pool twice, as -(10 * level + item), for example
		// -12.
		if( PlayerPrefs.GetInt("Item_01_Level_01") == 0 ) {
			array.Add(-11);	array.Add(-11);
		}if( PlayerPrefs.GetInt("Item_02_Level_01") == 0 ){
			array.Add(-12);	array.Add(-12);
		}if( PlayerPrefs.GetInt("Item_03_Level_01") == 0 ) {
			array.Add(-13);	array.Add(-13);
		}
		
		
		// A locked map enters once as its number; once unlocked, its three items enter twice each
		// instead.
		if( PlayerPrefs.GetInt("LockedPlane") == 0 ) array.Add(2);
		else{
			if( PlayerPrefs.GetInt("Item_01_Level_02") == 0 ) {
				array.Add(-21);array.Add(-21);
			}if( PlayerPrefs.GetInt("Item_02_Level_02") == 0 ){
				array.Add(-22);array.Add(-22);
			}if( PlayerPrefs.GetInt("Item_03_Level_02") == 0 ){
				array.Add(-23);array.Add(-23);
			}
		}
		
		if( PlayerPrefs.GetInt("LockedZombie") == 0 ) array.Add(3);
		else{
			if( PlayerPrefs.GetInt("Item_01_Level_03") == 0 ) {
				array.Add(-31);array.Add(-31);
			}if( PlayerPrefs.GetInt("Item_02_Level_03") == 0 ){
				array.Add(-32);array.Add(-32);
			}if( PlayerPrefs.GetInt("Item_03_Level_03") == 0 ){
				array.Add(-33);array.Add(-33);
			}
		}
		
		if( PlayerPrefs.GetInt("LockedFish") == 0 ) array.Add(4);
		else{
			if( PlayerPrefs.GetInt("Item_01_Level_04") == 0 ) {
				array.Add(-41);array.Add(-41);
			}if( PlayerPrefs.GetInt("Item_02_Level_04") == 0 ){
				array.Add(-42);array.Add(-42);
			}if( PlayerPrefs.GetInt("Item_03_Level_04") == 0 ){
				array.Add(-43);array.Add(-43);
			}
		}
		
		if( PlayerPrefs.GetInt("LockedNinja") == 0 ) array.Add(5);
		else{
			if( PlayerPrefs.GetInt("Item_01_Level_05") == 0 ) {
				array.Add(-51);array.Add(-51);
			}if( PlayerPrefs.GetInt("Item_02_Level_05") == 0 ){
				array.Add(-52);array.Add(-52);
			}if( PlayerPrefs.GetInt("Item_03_Level_05") == 0 ){
				array.Add(-53);array.Add(-53);
			}
		}
		
		if( array.Count == 0 ) print(" Nothing to buy");
		else{
			// Pads with zero entries, where drawing 0 means no discount. The bound grows as zeros
			// are added: starting from 6 entries, the loop adds 2 zeros (8 / 3 = 2 stops it).
			for( var i = 0; i < array.Count/3; i++ ) array.Add(0);
			
			times = Random.Range(0 , array.Count);
			PlayerPrefs.SetInt("DiscountPos",array[times]);
			
			// Random.Range with ints excludes 11, so this draws 0..10: 10% off with chance 5/11,
			// 20% with 3/11, 30% with 2/11 and 50% with 1/11.
			times = Random.Range(0 , 11);
			if( times >= 0 && times <=4 ) PlayerPrefs.SetInt("DiscountNumber",10);
			if( times >= 5 && times <=7 ) PlayerPrefs.SetInt("DiscountNumber",20);
			if( times >= 8 && times <=9 ) PlayerPrefs.SetInt("DiscountNumber",30);
			if( times == 10 ) PlayerPrefs.SetInt("DiscountNumber",50);
			
			// Negative codes decode with C# truncation: -32 / 10 * -1 = 3 and -32 % 10 * -1 = 2,
			// giving g_Level_03_Item_02_Price. A 20% discount turns 50 into 40, with the result
			// cut to an int.
			if( PlayerPrefs.GetInt("DiscountPos") < 0 ) PlayerPrefs.SetInt("g_Level_0"+PlayerPrefs.GetInt("DiscountPos")/10*-1+"_Item_0"+PlayerPrefs.GetInt("DiscountPos")%10*-1+"_Price",(int)(PlayerPrefs.GetInt("g_Level_0"+PlayerPrefs.GetInt("DiscountPos")/10*-1+"_Item_0"+PlayerPrefs.GetInt("DiscountPos")%10*-1+"_Price")*(1f-PlayerPrefs.GetInt("DiscountNumber")*0.01f)));
				else{
				
					// Positive codes discount a map price, for example Map_03_Price 50 at 30% →
					// 35.
					temp_counter = PlayerPrefs.GetInt("DiscountPos");
					switch(temp_counter){
						case 2:
						PlayerPrefs.SetInt("Map_02_Price",(int)(PlayerPrefs.GetInt("Map_02_Price")*(1f-PlayerPrefs.GetInt("DiscountNumber")*0.01f)));
						break;
						case 3:
						PlayerPrefs.SetInt("Map_03_Price",(int)(PlayerPrefs.GetInt("Map_03_Price")*(1f-PlayerPrefs.GetInt("DiscountNumber")*0.01f)));
						break;
						case 4:
						PlayerPrefs.SetInt("Map_04_Price",(int)(PlayerPrefs.GetInt("Map_04_Price")*(1f-PlayerPrefs.GetInt("DiscountNumber")*0.01f)));
						break;
						case 5:
						PlayerPrefs.SetInt("Map_05_Price",(int)(PlayerPrefs.GetInt("Map_05_Price")*(1f-PlayerPrefs.GetInt("DiscountNumber")*0.01f)));
						break;
						default:break;
					}
				}
			
			

			
			// Exposes the chosen discount to Globle for other scripts.
			Globle.g_DiscountPos = PlayerPrefs.GetInt("DiscountPos");
			Globle.g_DiscountNumber = PlayerPrefs.GetInt("DiscountNumber");
		}
        		
	}
	
	
	
	
	/// <summary>
	/// Ends the round: stores play time and reward, may roll a discount, plays the death sound,
	/// hides the player and pays out coins.
	/// </summary>
	public void DestroyShip() {
		
		PlayerPrefs.SetFloat("PlayTime",PlayerPrefs.GetFloat("PlayTime") + surviveTime);
		
		//CounterReward
		if( PlayerPrefs.GetInt("Reward") >= 0 ) {
			PlayerPrefs.SetInt("Reward",PlayerPrefs.GetInt("Reward")+1);
			print( PlayerPrefs.GetInt("Reward") );
		}
		
		//RandomDidcount
		if(PlayerPrefs.GetFloat("PlayTime") > RandomDidcountRate){
			CounterDiscount();
			PlayerPrefs.SetFloat("PlayTime" , 0);
		}
		
		AudioResource.SendMessage("bPause");
		this.GetComponent<AudioSource>().clip = this.Audio_Die;
		this.GetComponent<AudioSource>().Play();
		
		// broken stops scoring in Update; "Explosion" stops movement and blocks further bullet and
		// cake handling.
		broken = true;
		state = "Explosion";
		if(gameObject.GetComponent<Renderer>() != null ) gameObject.GetComponent<Renderer>().enabled = false;
		
		if( Globle_Menu.isQuickPlay ){
			// Quick play pays one coin per full 30 s survived, up to 10; for example, 95 s pays 3.
			Globle.addWonderful = Mathf.FloorToInt(surviveTime/30);
			if( Globle.addWonderful > 10 ) Globle.addWonderful = 10;
			Globle.WonderfulCoins += Globle.addWonderful;
		}
		
		// The score tiers do not overlap, so only one bonus applies: 1, 1, 2, 3 or 8 coins.
		if( Globle.Score >= 1000 && Globle.Score < 2000 )  Globle.WonderfulCoins += 1;
		if( Globle.Score >= 2000 && Globle.Score < 3000 )  Globle.WonderfulCoins += 1;
		if( Globle.Score >= 3000 && Globle.Score < 4000 )  Globle.WonderfulCoins += 2;
		if( Globle.Score >= 4000 && Globle.Score < 6000 )  Globle.WonderfulCoins += 3;
		if( Globle.Score >= 6000 )  Globle.WonderfulCoins += 8;
		
		// Adds this round's coins to the stored Wonderful total.
		PlayerPrefs.SetInt("Wonderful",PlayerPrefs.GetInt("Wonderful") + Globle.WonderfulCoins);
		
		Globle.Score_Princess = Globle.Score;
		
		// Sent to this object's own components.
		this.SendMessage("UpdateHighScore");
	}
	
	/// <summary>
	/// Removes at most one object named "Shadow(Clone)", which is the default name of an
	/// instantiated "Shadow" prefab.
	/// </summary>
	public void DestroyShadow() {
		GameObject obj = null;
		obj = GameObject.Find("Shadow(Clone)");
		if (obj) Destroy(obj);	
	}
	
	public void TurnOff() {
		this.GetComponent<AudioSource>().volume = 0.0f;
	}
	
	public void TurnOn() {
		this.GetComponent<AudioSource>().volume = 1f;
	}
	
	/// <summary>
	/// Loads the stored score into the static BestScore; it is 0 if the key was never saved.
	/// </summary>
	public void GetBestScore() {
		BestScore = PlayerPrefs.GetInt("Score_Princess_01");
	}
		
	/// <summary>
	/// Sets movement and bullet bounds for Level_06 only. A 1024×768 screen narrows the player's x
	/// range to ±6.6.
	/// </summary>
	public void LimitRange() {
		
		if( LevelName == "Level_06" ){
			Globle.g_X_Min_Player = -8f;
			Globle.g_X_Max_Player = 8f;
			Globle.g_Y_Min_Player = -5.0f;
			Globle.g_Y_Max_Player = 5.0f;
			
			Globle.g_X_Min_Bullet = -8.5f;
			Globle.g_X_Max_Bullet = 8.5f;
			Globle.g_Y_Min_Bullet = -5.5f;
			Globle.g_Y_Max_Bullet = 5.5f;
		
			if( Screen.width == 1024 && Screen.height == 768){
				Globle.g_X_Min_Player = -6.6f;
				Globle.g_X_Max_Player = 6.6f;
			}
		}
	}
	
	/// <summary>
	/// Vertical tilt gain from the face-up branch of Update. It is static, so it keeps its value
	/// between frames and rounds.
	/// </summary>
	[System.NonSerialized]
	static public float Accelerationadjust = 0.0f;
	/// <summary>
	/// Best stored score, filled by GetBestScore just before DestroyShip runs.
	/// </summary>
	[System.NonSerialized]	static public int BestScore = 0;

}
