/*
 * Drives the player avatar across several level scenes, choosing behaviour by the loaded scene
 * name. Start resets shared static and Globle state and sets lives, speed and movement bounds;
 * Update turns keyboard axes or device tilt into Horizontal and Vertical, moves, clamps and
 * animates the avatar, and ends timed item effects; OnTriggerEnter handles pickups, bullets,
 * fireballs, keys and cakes. When Lives reaches zero, the trigger handler calls GetBestScore and
 * then DestroyShip, which saves play time and coins to PlayerPrefs, may roll a new shop discount
 * through CounterDiscount, and sends UpdateHighScore. In Level_04, Boxed, OutOfBox and Shark form
 * a trapped state that the player escapes by reversing direction.
 */
using UnityEngine; 
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour 
{
	public GameObject KeyExplosion;
	/// <summary>
	/// Threshold compared against the PlayTime accumulated in PlayerPrefs; DestroyShip runs
	/// CounterDiscount once that total passes it and then resets the total to zero.
	/// </summary>
	private int RandomDidcountRate = 20;
	public GameObject PlayerRender;
	public GameObject AudioResource;
	public AudioClip Audio_Die;
	public AudioClip Audio_Item;
	public AudioClip Audio_Item_2;
	public AudioClip Audio_Item_3;
	public AudioClip Audio_Hit;
	public AudioClip Audio_WuDi;
	public AudioClip Audio_Key;
	public GameObject ExplosionPrefab;
	public GameObject CharactorStatus;
	public GameObject objBloodUI;
	public float PlayerSpeed;
	public float PlayerNormalSpeed;
	public float PlayerHighSpeed;
	[System.NonSerialized]
	public static float Horizontal;
	[System.NonSerialized]
	public static float Vertical;
	[System.NonSerialized]
	public static bool FinishGravity = new bool();
	[System.NonSerialized]
	public static bool Item_Metal = new bool();
	[System.NonSerialized]
	public static bool YangQiPing = new bool();
	public string state = "Playing";
	private bool isPause = new bool();
	[System.NonSerialized]
	public static float Duration = 5f;
	[System.NonSerialized]
	public static bool broken = new bool();
	[System.NonSerialized]
	public static bool DirectionRight = new bool();
	/// <summary>
	/// Delay in seconds between the death explosion and setting Globle.GameOverUI and freezing
	/// time.
	/// </summary>
	private float shipInvisbleTime = 0.5f;
	[System.NonSerialized]
	public static int ItemTest = new int();
	[System.NonSerialized]
	public static bool invincibility = new bool();
	/// <summary>
	/// Static, so it keeps its value across scene loads until Start sets it again for the level.
	/// </summary>
	[System.NonSerialized]
	public static int Lives = new int();
	[System.NonSerialized]
	public static float surviveTime = new float();
	private float ItemHighSpeedTime;
	private float ItemInvincibilityTime;
	public float ItemPlayerSlowTime;
	public float ItemSlowMotionTime;
	[System.NonSerialized]
	public static bool Item_Player_HighSpeed = new bool();
	[System.NonSerialized]
	public static bool Get_ItemInvincibility = new bool();
	[System.NonSerialized]
	public static bool Get_ItemPlayerSlow = new bool();
	[System.NonSerialized]
	public static bool Get_ItemSlowMotion = new bool();
	private Vector3 inputMovement = new Vector3();
	private float GetHitTime = new float();
	/// <summary>
	/// How long a hit keeps the avatar blinking and invincible, measured from GetHitTime.
	/// </summary>
	public float GetHitTime_Duration = new float();
	[System.NonSerialized]
	public static bool GetHit = new bool();
	/// <summary>
	/// Frame counter for the hit blink, cycling from 1 to 11: the renderer is hidden for about the
	/// first five counts and shown for the rest.
	/// </summary>
	private int GetHitBlingNum = new int();
	private int GetHitBlingNum_Max = new int();
	[System.NonSerialized]
	public static bool Get_ItemInvincibilityTime = new bool();
	public float AccelerationBaseX = new float();
	public float AccelerationBaseY = new float();
	public float AccelerationBaseZ = new float();
	private bool bIsUseAccelerationAdjust = true;
	private float AccelerationAdjustTime = 1.4f;
	private float Sensibility = new float();
	private float Sensibility_Min = new float();
	private float Sensibility_Max = new float();
	private string LevelName;
	[System.NonSerialized]
	public static int addWonderful = new int();
	private int Player_counter = new int();
	/// <summary>
	/// Frames that must pass between score ticks. It starts at 11 to delay the first point and is
	/// then set to 1, so later points come every third frame.
	/// </summary>
	private int Score_Rate = new int();
	public bool bHide = new bool();
	public float spriteSheetTotalRow = new float();
	public float spriteSheetTotalLie = new float();
	/// <summary>
	/// 1-based index of the current sprite-sheet frame. It wraps back to 1 after
	/// spriteSheetTotalRow.
	/// </summary>
	public float spriteSheetCount = 1;
	public float spriteSheetCountLine = new float();
	public float SheetTime = new float();
	public float SheetTimerRate = new float();
	public float SheetTime_Idle = new float();
	public float SheetTimerRate_Idle = new float();
	public float Recover_Rate = new float();
	private float Recover_Time = new float();
	private float BloodTime = new float();
	public float BloodTimeRate = new float();
	public float ScaleARG = new float();
	/// <summary>
	/// Hurt counts hits taken. BigRate and Big gate how many cakes are needed per growth step; with
	/// BigRate set to 1, every eaten cake grows the avatar.
	/// </summary>
	private int HurtRate = new int();
	private int Hurt = new int();
	private int BigRate = new int();
	private int Big = new int();
	[System.NonSerialized]
	public static int BigSize = new int();
	private float BigSizeTime = new float();
	private bool TouchOn = new bool();
	private bool NextStage = new bool();
	[System.NonSerialized]
	public static float Accelerationadjust = new float();
	[System.NonSerialized]
	public static int BestScore = new int();
	public bool bBoxed = new bool();
	/// <summary>
	/// Level_04 trapped-state bookkeeping. SharkTimes counts direction reversals, and LastSharkX
	/// and LastSharkY hold the sign of the last counted direction on each axis.
	/// </summary>
	private float SharkStart = new float();
	private float SharkRate = 0.5f;
	private float SharkTimer = new float();
	private int SharkTimes = new int();
	private int LastSharkX = new int();
	private int LastSharkY = new int();

	/// <summary>
	/// Order matters: LimitRange must run before Update clamps the position, and every static flag
	/// is reset here because static values survive from a previous scene or run.
	/// </summary>
	public void  Start ()
	{
		if(Application.isEditor)
			Globle.Version = "PC";
		else
			Globle.Version = "iphone";
		// Every per-level branch in this class compares against this scene name, so renaming a
		// scene silently changes its behaviour.
		LevelName = Application.loadedLevelName;
		PlayerNormalSpeed = Globle.g_PlayerNormal;
		if(LevelName == "ClassicalLevel")
		{
			PlayerNormalSpeed = Globle.g_PlayerNormal_Classical;
		}
		QualitySettings.maxQueuedFrames = 60;
		if(Globle_Menu.SoundOn)
			audio.volume = 1;
		else
			audio.volume = 0;
		LimitRange();
		GetHitTime = Time.time;
		GetHit = false;
		Item_Metal = false;
		if(LevelName == "Level_04")
		{
			YangQiPing = true;
			bBoxed = false;
			SharkStart = 0;
			SharkRate = 0.5f;
			SharkTimer = 0;
			SharkTimes = 0;
			// Starting both axes at -1 means the first rightward or upward input while boxed
			// already counts as a reversal in Shark.
			LastSharkX = 0 - 1;
			LastSharkY = 0 - 1;
		}
		if(LevelName == "Level_03")
			Item_Metal = false;
		Globle.broken = false;
		Globle.FinishGravity = false;
		FinishGravity = false;
		DirectionRight = true;
		// Stores the tilt at startup as the neutral pose. Update later replaces these values with
		// the Globle calibration every frame.
		if(bIsUseAccelerationAdjust)
		{
			AccelerationBaseX = Input.acceleration.x;
			AccelerationBaseY = Input.acceleration.y;
			AccelerationBaseZ = Input.acceleration.z;
		}
		iPhoneSettings.screenCanDarken = false;
		Globle.FinishCreate = false;
		ItemTest = 9;
		// Lives by scene: ClassicalLevel 1, Level_03 5, Level_06 10, and 3 everywhere else.
		Lives = 3;
		if(LevelName != "ClassicalLevel")
		{
			if(LevelName == "Level_03")
				Lives = 5;
			else
				Lives = 3;
		}
		else
			Lives = 1;
		if(LevelName == "Level_06")
			Lives = 10;
		Time.timeScale = 1;
		Globle.Wonderful = 0;
		Globle.FeverWonderful = 0;
		Globle.showScore = false;
		Globle.GameOverUI = false;
		broken = false;
		invincibility = false;
		surviveTime = 0;
		GetHitBlingNum = 0;
		Globle.LifeAdd = false;
		Globle.BlingTime = 0;
		Globle.FinishUpdateHighScore = false;
		Globle.Additional_Score = 0;
		Globle.g_ClassicalScore = 0;
		Globle.surviveTime = 0;
		Globle.Score = 0;
		Globle.ScoreMultiplier = 1;
		Globle.FeverMultiplier = 1;
		Globle.addWonderful = 0;
		Globle.WonderfulCoins = 0;
		Globle.getItem = 0;
		Get_ItemInvincibilityTime = false;
		Item_Player_HighSpeed = false;
		Globle.LevelName = LevelName;
		// These two levels use a sprite mirrored on X. Update inverts the texture scale sign for
		// them to match.
		if((LevelName == "Level_03") || (LevelName == "Level_07"))
		{
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
		}
		HurtRate = 1;
		Hurt = 0;
		BigRate = 1;
		Big = 0;
		BigSize = 0;
		BigSizeTime = 0;
		// A zero from Globle leaves the speed set in the Inspector in place.
		if(PlayerNormalSpeed != 0)
			PlayerSpeed = PlayerNormalSpeed;
		Sensibility = Globle.g_Sensibility;
		Sensibility_Max = Globle.g_Sensibility_Max;
		Sensibility_Min = Globle.g_Sensibility_Min;
		Player_counter = 0;
		Score_Rate = 11;
	}

	/// <summary>
	/// Each frame: the Level_04 escape check, then the pause check, then survival time and score,
	/// then input and movement, and finally the expiry of timed effects and the hit blink.
	/// </summary>
	public void  Update ()
	{
		// Runs before the pause check, so boxed reversals are counted even while paused.
		if(LevelName == "Level_04")
			Shark();
		FinishGravity = Globle.FinishGravity;
		if(Globle.bPause || (Time.timeScale == 0))
			return;
		// After death, a touch followed by a release with no touches sets NextStage.
		if((Input.touchCount > 0) && (!TouchOn && broken))
			TouchOn = true;
		if(Input.touchCount == 0 && TouchOn)
			NextStage = true;
		if(!broken)
		{
			surviveTime += Time.deltaTime;
			Globle.surviveTime += Time.deltaTime;
			if(Player_UI.FinishGracity)
			{
				// Scoring is frame-based, not time-based. The counter must exceed Score_Rate
				// before points are added, and the points per tick grow with FeverWonderful: 1, 2,
				// 3, then 5 for level 3 and up.
				if(Player_counter > Score_Rate)
				{
					if(Globle.FeverWonderful == 0)
					{
						Score_Rate = 1;
						Globle.Score += 1;
					}
					if(Globle.FeverWonderful == 1)
					{
						Score_Rate = 1;
						Globle.Score += 2;
					}
					if(Globle.FeverWonderful == 2)
					{
						Score_Rate = 1;
						Globle.Score += 3;
					}
					if(Globle.FeverWonderful >= 3)
					{
						Score_Rate = 1;
						Globle.Score += 5;
					}
					Player_counter = 0;
				}
				else
					Player_counter += 1;
			}
		}
		// The C key toggles invincibility on or off directly, independent of items.
		if(Input.GetKeyDown("c"))
		{
			if(!invincibility)
				invincibility = true;
			else
				invincibility = false;
		}
		if(state != "Explosion")
		{
			if(Globle.Version == "PC")
			{
				Horizontal = Input.GetAxisRaw("Horizontal");
				Vertical = Input.GetAxisRaw("Vertical");
			}
			AccelerationBaseX = Globle.g_AccelerationBaseX;
			AccelerationBaseY = Globle.g_AccelerationBaseY;
			AccelerationBaseZ = Globle.g_AccelerationBaseZ;
			if(Globle.Version == "iphone")
			{
				if(Input.deviceOrientation == DeviceOrientation.FaceDown)
				{
					// Face down, the Y tilt drives Horizontal and the negated X tilt drives
					// Vertical, each offset by the calibrated base and multiplied by 5.
					Horizontal = (Input.acceleration.y - AccelerationBaseY) * 5;
					Vertical = -(Input.acceleration.x - AccelerationBaseX) * 5;
				}
				else
				{
					if(Input.acceleration.z > 0)
					{
						Horizontal = -(Input.acceleration.y - AccelerationBaseY) * 5;
						// Adding 2 re-centres the X reading when the device faces the other way (z
						// > 0). For example, with x = -1.9 and base -0.1, the result is -(2 - 1.9
						// - 0.1) * 5 = 0.
						Vertical = -(2 + Input.acceleration.x + AccelerationBaseX) * 5;
					}
					else
					{
						// Accelerationadjust scales vertical tilt by how far the device leans: 1
						// below z -0.6, 2 above z -0.3, and linear in between. For example, z =
						// -0.45 gives 1 + 0.15 * 3.33 = 1.5. At exactly -0.6 or -0.3, none of the
						// three tests match and the previous value is kept.
						if(Input.acceleration.z < -(0.6f))
						{
							Accelerationadjust = 1;
						}
						if(Input.acceleration.z > -(0.3f))
						{
							Accelerationadjust = 2;
						}
						if(((Input.acceleration.z > -(0.6f))) && ((Input.acceleration.z < -(0.3f))))
						{
							Accelerationadjust = 1 + (0.6f + Input.acceleration.z) * (1/0.3f);
						}
						Horizontal = -(Input.acceleration.y - AccelerationBaseY) * 5;
						Vertical = (Input.acceleration.x - AccelerationBaseX) * 5 * Accelerationadjust;
						if(Vertical > 2)
							Vertical = 2;
						if(Vertical < -2)
							Vertical = -2;
					}
				}
				// Values past Sensibility_Max snap to ±1, not to the limit itself. Values inside
				// the ±Sensibility_Min dead zone become 0, except in the levels listed, which keep
				// small tilts.
				if(Horizontal > Sensibility_Max)
					Horizontal = 1;
				if(Horizontal < -Sensibility_Max)
					Horizontal = -1;
				if(((Horizontal <= -Sensibility_Min) || (Horizontal >= Sensibility_Min)) || (LevelName == "Level_02") || (LevelName == "ClassicalLevel"))
				{
				}
				else
					Horizontal = 0;
				if(Vertical > Sensibility_Max)
					Vertical = 1;
				if(Vertical < -Sensibility_Max)
					Vertical = -1;
				if(((Vertical <= -Sensibility_Min) || (Vertical >= Sensibility_Min)) || (LevelName == "Level_02") || (LevelName == "Level_04") || (LevelName == "ClassicalLevel"))
				{
				}
				else
					Vertical = 0;
			}
			Globle.Horizontal = Horizontal;
			Globle.Vertical = Vertical;
			float HMove;
			float VMove;
			Quaternion TargetRot = new Quaternion();
			float RotSmooth = 0;
			// Speed is per second, scaled by frame time. ClassicalLevel and the side-view levels
			// move in the XY plane, while Level_02 maps Vertical onto -Z because its avatar is
			// rotated 90 degrees about X.
			HMove = Horizontal * PlayerSpeed * Time.deltaTime;
			VMove = Vertical * PlayerSpeed * Time.deltaTime;
			if(LevelName == "ClassicalLevel")
			{
				transform.Translate(Vector3.right * HMove);
				transform.Translate(Vector3.up * VMove);
				float Player_RotSpeed = 30;
				// Banks the model up to 60 degrees: 30 degrees per unit of input, so full input of
				// 1 gives 30 and the ±60 clamp only applies to larger inputs.
				float Rotation = Horizontal * Player_RotSpeed;
				if(Rotation > 60)
					Rotation = 60;
				if(Rotation < -60)
					Rotation = -60;
				TargetRot = Quaternion.Euler(0, -Rotation, 0);
				RotSmooth = 30;
			}
			if((((LevelName == "Level_01") || (LevelName == "Level_03")) || (LevelName == "Level_04")) || (LevelName == "Level_05") || (LevelName == "Level_06") || (LevelName == "Level_07"))
			{
				transform.Translate(Vector3.right * HMove);
				transform.Translate(Vector3.up * VMove);
			}
			if(LevelName == "Level_02")
			{
				transform.Translate(Vector3.right * HMove);
				transform.Translate(-Vector3.forward * VMove);
				float Player_RotSpeed = 30;
				float Rotation = Horizontal * Player_RotSpeed;
				if(Rotation > 60)
					Rotation = 60;
				if(Rotation < -60)
					Rotation = -60;
				TargetRot = Quaternion.Euler(90, -Rotation, 0);
				RotSmooth = 30;
			}
			// In levels outside both rotation branches, TargetRot stays at its default and
			// RotSmooth stays at 0, so the Slerp leaves the rotation unchanged.
			transform.rotation = Quaternion.Slerp(transform.rotation, TargetRot, Time.deltaTime * RotSmooth);
			// Z is forced each frame: 1.2 when hidden and 0 otherwise, so the depth never drifts
			// from movement.
			if(bHide)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, 1.2f);
			}
			else
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, 0);
			}
			inputMovement = new Vector3(Horizontal, 0, Vertical);
			Vector3 normalizeMove = inputMovement.normalized;
			if(((LevelName == "Level_01") || (LevelName == "Level_03")) || (LevelName == "Level_04") || (LevelName == "Level_05") || (LevelName == "Level_07"))
			{
				// Frames advance every SheetTimerRate while moving, but only every
				// SheetTimerRate_Idle when input is zero, which gives a slower idle animation.
				if(Time.time > SheetTime + SheetTimerRate)
				{
					if((Horizontal == 0) && (Vertical == 0))
					{
						if(Time.time > SheetTime_Idle + SheetTimerRate_Idle)
						{
							spriteSheetCount += 1;
							SheetTime_Idle = Time.time;
						}
					}
					else
					{
						spriteSheetCount += 1;
						SheetTime = Time.time;
					}
				}
				if(spriteSheetCount > spriteSheetTotalRow)
					spriteSheetCount = 1;
				if(spriteSheetCount == 0)
					spriteSheetCount = spriteSheetTotalRow;
				Vector2 LPosition;
				// The offset selects the frame along a single-row strip. For example, with 4
				// frames and count 2, the offset is -0.5. A negative texture scale flips the frame
				// to face the other way.
				LPosition = new Vector2(-spriteSheetCount / (spriteSheetTotalRow), 1);
				if((LevelName == "Level_03") || (LevelName == "Level_07"))
				{
					if(Horizontal > 0)
					{
						DirectionRight = true;
						renderer.material.SetTextureScale("_MainTex", new Vector2(-1 / spriteSheetTotalRow, 1));
						renderer.material.SetTextureOffset("_MainTex", LPosition);
					}
					if(Horizontal < 0)
					{
						DirectionRight = false;
						renderer.material.SetTextureScale("_MainTex", new Vector2(1 / spriteSheetTotalRow, 1));
						renderer.material.SetTextureOffset("_MainTex", LPosition);
					}
				}
				else
				{
					if(Horizontal > 0)
					{
						DirectionRight = true;
						renderer.material.SetTextureScale("_MainTex", new Vector2(1 / spriteSheetTotalRow, 1));
						renderer.material.SetTextureOffset("_MainTex", LPosition);
					}
					if(Horizontal < 0)
					{
						DirectionRight = false;
						renderer.material.SetTextureScale("_MainTex", new Vector2(-1 / spriteSheetTotalRow, 1));
						renderer.material.SetTextureOffset("_MainTex", LPosition);
					}
				}
				if(Horizontal == 0)
					renderer.material.SetTextureOffset("_MainTex", LPosition);
			}
			// Clamps against the shared Globle bounds that LimitRange chose in Start.
			if(transform.position.x < Globle.g_X_Min_Player)
				transform.position = new Vector3(Globle.g_X_Min_Player, transform.position.y, transform.position.z);
			else
				if(transform.position.x > Globle.g_X_Max_Player)
					transform.position = new Vector3(Globle.g_X_Max_Player, transform.position.y, transform.position.z);
			if(transform.position.y < Globle.g_Y_Min_Player)
				transform.position = new Vector3(transform.position.x, Globle.g_Y_Min_Player, transform.position.z);
			else
				if(transform.position.y > Globle.g_Y_Max_Player)
					transform.position = new Vector3(transform.position.x, Globle.g_Y_Max_Player, transform.position.z);
		}
		// Each timed effect compares its start time with Time.time, which scales with timeScale.
		if(Get_ItemSlowMotion && (Time.time > ItemSlowMotionTime + (Duration / 2)))
		{
			Time.timeScale = 1;
			Get_ItemSlowMotion = false;
		}
		// Level_04 is excluded because there speed is restored by hits, Boxed, OutOfBox and Shark.
		if((Item_Player_HighSpeed && (Time.time > ItemHighSpeedTime + Duration)) && (LevelName != "Level_04"))
		{
			PlayerSpeed = PlayerNormalSpeed;
			Item_Player_HighSpeed = false;
		}
		if(Get_ItemPlayerSlow && (Time.time > ItemPlayerSlowTime + Duration))
		{
			PlayerSpeed = PlayerNormalSpeed;
			Get_ItemPlayerSlow = false;
		}
		Shader material_player;
		// During the hit window the avatar is made invincible and semi-transparent and blinks by
		// toggling the renderer. Some levels switch to a transparent shader so the alpha takes
		// effect.
		if((GetHit && (Time.time < GetHitTime_Duration + GetHitTime)) && (!broken))
		{
			invincibility = true;
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.65f);
			if(((LevelName == "Level_02") || (LevelName == "Level_01")) || (LevelName == "Level_05"))
			{
				material_player = Shader.Find("Transparent/Diffuse");
				renderer.material.shader = material_player;
			}
			if(GetHitBlingNum < 5)
				renderer.enabled = false;
			if(GetHitBlingNum > 5)
				renderer.enabled = true;
			if(GetHitBlingNum > 10)
				GetHitBlingNum = 0;
			GetHitBlingNum++;
		}
		// When the window ends, the level's normal shader is restored. Invincibility is kept if
		// the invincibility item is still running, and in Level_05 the item's fainter look is
		// reapplied.
		if((GetHit && (Time.time > GetHitTime_Duration + GetHitTime)) && (!broken))
		{
			GetHit = false;
			renderer.enabled = true;
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 1);
			if(LevelName == "Level_02")
			{
				material_player = Shader.Find("Diffuse");
				renderer.material.shader = material_player;
			}
			if((LevelName == "Level_05") || (LevelName == "Level_01"))
			{
				material_player = Shader.Find("Transparent/Cutout/Diffuse");
				renderer.material.shader = material_player;
			}
			if(!Get_ItemInvincibilityTime)
				invincibility = false;
			else
				if(LevelName == "Level_05")
				{
					material_player = Shader.Find("Transparent/Diffuse");
					renderer.material.shader = material_player;
					renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.3f);
				}
		}
		// Reapplied every frame in Level_02, so the item look persists over the blink restore
		// above.
		if(Get_ItemInvincibilityTime && (LevelName == "Level_02"))
		{
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.65f);
			material_player = Shader.Find("Transparent/Diffuse");
			renderer.material.shader = material_player;
		}
		// Item invincibility cannot end while a hit blink is running. It ends on the first frame
		// after both have finished.
		if(Get_ItemInvincibilityTime && (!GetHit && (Time.time > ItemInvincibilityTime + Duration)))
		{
			invincibility = false;
			Get_ItemInvincibilityTime = false;
			if(LevelName == "Level_02")
			{
				material_player = Shader.Find("Diffuse");
				renderer.material.shader = material_player;
			}
			if(LevelName == "Level_05")
			{
				material_player = Shader.Find("Transparent/Cutout/Diffuse");
				renderer.material.shader = material_player;
				renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 1);
			}
		}
	}
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which allows the wait before the
	/// game-over flags. Every tag test below runs in sequence on the same object. Destroy is
	/// deferred to the end of the frame, so later tag checks still read a destroyed object.
	/// </summary>
	public IEnumerator  OnTriggerEnter ( Collider otherObject  )
	{
		// While the invincibility item is active, bullets and fireballs are absorbed for points
		// instead of hurting, outside Level_05 and Level_02. A bullet adds 10 to Additional_Score
		// and lowers the live bullet count, and a fireball adds 50 to Score directly.
		if(Get_ItemInvincibilityTime == true)
		{
			if((otherObject.tag == "Bullet") || (otherObject.tag == "FireBall"))
			{
				if((LevelName != "Level_05") && (LevelName != "Level_02"))
				{
					if(LevelName == "Level_03")
						audio.clip = Audio_Item_3;
					else
						audio.clip = Audio_Hit;
					audio.Play();
					Destroy(otherObject.gameObject);
					Instantiate(ExplosionPrefab, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), Quaternion.identity);
					if(otherObject.tag != "FireBall")
					{
						Globle.CurrentBulletCount--;
						Globle.Additional_Score += 10;
					}
					else
						Globle.Score += 50;
				}
			}
		}
		if(otherObject.tag == "Player_HighSpeed")
		{
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time + 2f;
			audio.clip = Audio_Item;
			if(LevelName == "Level_04")
				audio.clip = Audio_Item_3;
			audio.Play();
			Destroy(otherObject.gameObject);
			PlayerSpeed = PlayerHighSpeed;
			ItemHighSpeedTime = Time.time;
			Globle.getItem++;
			Item_Player_HighSpeed = true;
			if(LevelName == "Level_04")
				YangQiPing = true;
			ItemEmiiter.DestroyShadow();
		}
		if(otherObject.tag == "Key")
		{
			audio.clip = Audio_Key;
			audio.Play();
			Instantiate(KeyExplosion, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), Quaternion.identity);
			// Each key prefab clone sets its own flag. Once all five flags are 1, LockedPrincess
			// is set.
			if(otherObject.transform.name == "Key_01(Clone)")
				PlayerPrefs.SetInt("Key_01", 1);
			if(otherObject.transform.name == "Key_02(Clone)")
				PlayerPrefs.SetInt("Key_02", 1);
			if(otherObject.transform.name == "Key_03(Clone)")
				PlayerPrefs.SetInt("Key_03", 1);
			if(otherObject.transform.name == "Key_04(Clone)")
				PlayerPrefs.SetInt("Key_04", 1);
			if(otherObject.transform.name == "Key_05(Clone)")
				PlayerPrefs.SetInt("Key_05", 1);
			if(((((PlayerPrefs.GetInt("Key_01") == 1) && (PlayerPrefs.GetInt("Key_02") == 1)) && (PlayerPrefs.GetInt("Key_03") == 1)) && (PlayerPrefs.GetInt("Key_04") == 1)) && (PlayerPrefs.GetInt("Key_05") == 1))
				PlayerPrefs.SetInt("LockedPrincess", 1);
			Destroy(otherObject.gameObject);
		}
		if(otherObject.tag == "Player_Invincibility")
		{
			audio.clip = Audio_Item;
			audio.Play();
			Globle.Score += 50;
			Globle.ItemShowTime = Time.time + 2f;
			Get_ItemInvincibilityTime = true;
			Destroy(otherObject.gameObject);
			invincibility = true;
			ItemInvincibilityTime = Time.time;
			Globle.getItem++;
			Shader material_player;
			if(LevelName == "Level_02")
			{
				material_player = Shader.Find("Transparent/Diffuse");
				renderer.material.shader = material_player;
				renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.3f);
			}
			if(LevelName == "Level_05")
			{
				material_player = Shader.Find("Transparent/Diffuse");
				renderer.material.shader = material_player;
				renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.3f);
			}
			ItemEmiiter.DestroyShadow();
		}
		// Damage needs the Playing state and no invincibility, so hits during the blink window or
		// the item are ignored.
		if((otherObject.tag == "Bullet") && (state == "Playing") && (!invincibility))
		{
			Hurt++;
			// In Level_04 the hit blink starts only without YangQiPing. In Level_03 it starts only
			// without Item_Metal.
			if(LevelName == "Level_04")
			{
				if(!YangQiPing)
				{
					GetHit = true;
					GetHitTime = Time.time;
				}
			}
			else
			{
				if(LevelName == "Level_03")
				{
					if(!Item_Metal)
					{
						GetHit = true;
						GetHitTime = Time.time;
					}
				}
				else
				{
					GetHit = true;
					GetHitTime = Time.time;
				}
			}
			// In Level_04, a shielded hit while free only strips the shield and boosts, leaving
			// speed at PlayerNormalSpeed - 1 with no life lost. While boxed, it costs a life and
			// counts as two hurts.
			if((LevelName == "Level_04") && (Item_Player_HighSpeed || YangQiPing))
			{
				audio.clip = Audio_Hit;
				audio.Play();
				if(!bBoxed)
				{
					PlayerSpeed = PlayerNormalSpeed - 1;
					Item_Player_HighSpeed = false;
					YangQiPing = false;
				}
				else
				{
					GetHit = true;
					GetHitTime = Time.time;
					Hurt = Hurt + 1;
					Lives--;
				}
			}
			else if((LevelName == "Level_03") && (Item_Metal))
			{
				audio.clip = Audio_Item_3;
				audio.Play();
				// Metal absorbs the hit: a slow bullet removes 2 HP and any other bullet removes
				// 1. At 0 HP the metal ends and HP is refilled to 4 for the next pickup.
				if(otherObject.transform.name == "Bullet_SlowSpeed(Clone)")
				{
					Globle.Metal_HP -= 2;
					if(Globle.Metal_HP < 0)
						Globle.Metal_HP = 0;
				}
				else
					Globle.Metal_HP--;
				if(Globle.Metal_HP <= 0)
				{
					Item_Metal = false;
					Globle.Metal_HP = 4;
				}
			}
			else
			{
				// An unshielded hit resets the fever level. In Level_03 a slow bullet costs two
				// lives, with Lives floored at 0.
				if((otherObject.transform.name == "Bullet_SlowSpeed(Clone)") && (LevelName == "Level_03"))
				{
					Lives -= 2;
					if(Lives < 0)
						Lives = 0;
					Globle.FeverWonderful = 0;
				}
				else
				{
					Lives--;
					Globle.FeverWonderful = 0;
				}
				audio.clip = Audio_Hit;
				audio.Play();
			}
			if(CharactorStatus)
			{
				// Sends lives as a fraction, for example 3 lives as 0.3, to every ChangeHpRate
				// receiver on this object and its children.
				gameObject.BroadcastMessage("ChangeHpRate", Lives * 0.1f);
			}
			Instantiate(ExplosionPrefab, transform.position, Quaternion.identity);
			// In ClassicalLevel the bullet is not destroyed on contact.
			if((LevelName != "ClassicalLevel") && (otherObject.tag != "FireBall"))
				Destroy(otherObject.gameObject);
			print("Lives:    " + Lives);
			// Death order: remove the render object, read the stored best score, run DestroyShip,
			// show the score, wait shipInvisbleTime, then raise the game-over UI and freeze time.
			if(Lives <= 0)
			{
				Destroy(PlayerRender);
				GetBestScore();
				DestroyShip();
				Globle.showScore = true;
				yield return new WaitForSeconds(shipInvisbleTime);
				Globle.GameOverUI = true;
				Time.timeScale = 0;
				yield break;
			}
		}
		// Fireballs always cost exactly one life and start the hit blink, with no level-specific
		// shields.
		if((otherObject.tag == "FireBall") && (state == "Playing") && (!invincibility))
		{
			Hurt = Hurt + 1;
			GetHit = true;
			GetHitTime = Time.time;
			Lives--;
			audio.clip = Audio_Hit;
			audio.Play();
			if(Lives <= 0)
			{
				Destroy(PlayerRender);
				GetBestScore();
				DestroyShip();
				Globle.showScore = true;
				yield return new WaitForSeconds(shipInvisbleTime);
				Globle.GameOverUI = true;
				Time.timeScale = 0;
				yield break;
			}
		}
		if((otherObject.tag == "Cake") && (state == "Playing"))
		{
			// Growth stops once spriteSheetCountLine reaches 0. Each step costs 0.25 of it, so a
			// starting value of 1 allows four steps. Each step also lowers speed by 0.5 and scales
			// X and Y by ScaleARG.
			if(spriteSheetCountLine > 0)
			{
				Big = Big + 1;
				if(Big % BigRate == 0)
				{
					PlayerSpeed -= 0.5f;
					spriteSheetCountLine -= 0.25f;
					transform.localScale = new Vector3(transform.localScale.x * ScaleARG, transform.localScale.y, transform.localScale.z);
					transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y * ScaleARG, transform.localScale.z);
					BloodTime = Time.time;
					Big = 0;
					BigSize++;
					BigSizeTime = Time.time;
				}
			}
			Destroy(otherObject.gameObject);
			Globle.CurrentBulletCount--;
			Recover_Time = Time.time;
		}
	}
	/// <summary>
	/// Rolls the next shop discount into PlayerPrefs. It first undoes the previous discount by
	/// restoring base prices, then builds a weighted pool of buyable targets, picks one, and
	/// applies a random percentage to that target's stored price.
	/// </summary>
	public void  CounterDiscount ()
	{
		int RandomTemp;
		// A previous item discount (0 or negative) restores all item base prices. A previous map
		// discount (2 to 5) restores only that map's base price, and only while the map is still
		// locked.
		if(PlayerPrefs.GetInt("DiscountPos") <= 0)
		{
			PlayerPrefs.SetInt("g_Level_01_Item_01_Price", 10);
			PlayerPrefs.SetInt("g_Level_01_Item_02_Price", 20);
			PlayerPrefs.SetInt("g_Level_01_Item_03_Price", 30);
			PlayerPrefs.SetInt("g_Level_02_Item_01_Price", 20);
			PlayerPrefs.SetInt("g_Level_02_Item_02_Price", 30);
			PlayerPrefs.SetInt("g_Level_02_Item_03_Price", 50);
			PlayerPrefs.SetInt("g_Level_03_Item_01_Price", 30);
			PlayerPrefs.SetInt("g_Level_03_Item_02_Price", 50);
			PlayerPrefs.SetInt("g_Level_03_Item_03_Price", 80);
			PlayerPrefs.SetInt("g_Level_04_Item_01_Price", 50);
			PlayerPrefs.SetInt("g_Level_04_Item_02_Price", 80);
			PlayerPrefs.SetInt("g_Level_04_Item_03_Price", 100);
			PlayerPrefs.SetInt("g_Level_05_Item_01_Price", 100);
			PlayerPrefs.SetInt("g_Level_05_Item_02_Price", 200);
			PlayerPrefs.SetInt("g_Level_05_Item_03_Price", 300);
		}
		else
		{
			RandomTemp = PlayerPrefs.GetInt("DiscountPos");
			if(RandomTemp == 2)
			{
				if(PlayerPrefs.GetInt("LockedPlane") == 0)
					PlayerPrefs.SetInt("Map_02_Price", 20);
			}
			else
				if(RandomTemp == 3)
				{
					if(PlayerPrefs.GetInt("LockedZombie") == 0)
						PlayerPrefs.SetInt("Map_03_Price", 50);
				}
				else
					if(RandomTemp == 4)
					{
						if(PlayerPrefs.GetInt("LockedFish") == 0)
							PlayerPrefs.SetInt("Map_04_Price", 100);
					}
					else
						if(RandomTemp == 5)
						{
							if(PlayerPrefs.GetInt("LockedNinja") == 0)
								PlayerPrefs.SetInt("Map_05_Price", 200);
						}
		}
		int RandomPos = 0;
		int i;
		UnityScript.Lang.Array DiscountArray = new UnityScript.Lang.Array();
		// Unowned items are pushed twice and locked maps once, so items are twice as likely to be
		// picked. An item code is the negated level times 10 plus the item number, for example -23
		// for level 2, item 3.
		if(PlayerPrefs.GetInt("Item_01_Level_01") == 0)
		{
			DiscountArray.Push(-11);
			DiscountArray.Push(-11);
		}
		if(PlayerPrefs.GetInt("Item_02_Level_01") == 0)
		{
			DiscountArray.Push(-12);
			DiscountArray.Push(-12);
		}
		if(PlayerPrefs.GetInt("Item_03_Level_01") == 0)
		{
			DiscountArray.Push(-13);
			DiscountArray.Push(-13);
		}
		// A level's items enter the pool only once its map is unlocked. While the map is locked,
		// the map itself is the candidate.
		if(PlayerPrefs.GetInt("LockedPlane") == 0)
			DiscountArray.Push(2);
		else
		{
			if(PlayerPrefs.GetInt("Item_01_Level_02") == 0)
			{
				DiscountArray.Push(-21);
				DiscountArray.Push(-21);
			}
			if(PlayerPrefs.GetInt("Item_02_Level_02") == 0)
			{
				DiscountArray.Push(-22);
				DiscountArray.Push(-22);
			}
			if(PlayerPrefs.GetInt("Item_03_Level_02") == 0)
			{
				DiscountArray.Push(-23);
				DiscountArray.Push(-23);
			}
		}
		if(PlayerPrefs.GetInt("LockedZombie") == 0)
			DiscountArray.Push(3);
		else
		{
			if(PlayerPrefs.GetInt("Item_01_Level_03") == 0)
			{
				DiscountArray.Push(-31);
				DiscountArray.Push(-31);
			}
			if(PlayerPrefs.GetInt("Item_02_Level_03") == 0)
			{
				DiscountArray.Push(-32);
				DiscountArray.Push(-32);
			}
			if(PlayerPrefs.GetInt("Item_03_Level_03") == 0)
			{
				DiscountArray.Push(-33);
				DiscountArray.Push(-33);
			}
		}
		if(PlayerPrefs.GetInt("LockedFish") == 0)
			DiscountArray.Push(4);
		else
		{
			if(PlayerPrefs.GetInt("Item_01_Level_04") == 0)
			{
				DiscountArray.Push(-41);
				DiscountArray.Push(-41);
			}
			if(PlayerPrefs.GetInt("Item_02_Level_04") == 0)
			{
				DiscountArray.Push(-42);
				DiscountArray.Push(-42);
			}
			if(PlayerPrefs.GetInt("Item_03_Level_04") == 0)
			{
				DiscountArray.Push(-43);
				DiscountArray.Push(-43);
			}
		}
		if(PlayerPrefs.GetInt("LockedNinja") == 0)
			DiscountArray.Push(5);
		else
		{
			if(PlayerPrefs.GetInt("Item_01_Level_05") == 0)
			{
				DiscountArray.Push(-51);
				DiscountArray.Push(-51);
			}
			if(PlayerPrefs.GetInt("Item_02_Level_05") == 0)
			{
				DiscountArray.Push(-52);
				DiscountArray.Push(-52);
			}
			if(PlayerPrefs.GetInt("Item_03_Level_05") == 0)
			{
				DiscountArray.Push(-53);
				DiscountArray.Push(-53);
			}
		}
		// With nothing left to buy, DiscountPos is set to 0, so the next call takes the
		// restore-all-items branch.
		if(DiscountArray.length == 0)
		{
			print("Nothing to buy");
			PlayerPrefs.SetInt("DiscountPos", 0);
			Globle.g_DiscountPos = PlayerPrefs.GetInt("DiscountPos");
			Globle.g_DiscountNumber = PlayerPrefs.GetInt("DiscountNumber");
		}
		else
		{
			// Adds "no discount" zeros. The bound is re-read after each push, so the added zeros
			// count toward it: 6 entries give 2 zeros (8 total), 9 give 4 (13 total), and 1 or 2
			// entries give none.
			for(i = 0; i < DiscountArray.length / 3; i++)
			{
				DiscountArray.Push(0);
			}
			RandomPos = Random.Range(0, DiscountArray.length);
			PlayerPrefs.SetInt("DiscountPos", (int)DiscountArray[RandomPos]);
			// Random.Range with int arguments excludes the maximum, so the result is 0 to 10: 10%
			// off with chance 5/11, 20% with 3/11, 30% with 2/11, and 50% with 1/11.
			RandomTemp = Random.Range(0, 11);
			if(RandomTemp >= 0 && RandomTemp <= 4)
				PlayerPrefs.SetInt("DiscountNumber", 10);
			if(RandomTemp >= 5 && RandomTemp <= 7)
				PlayerPrefs.SetInt("DiscountNumber", 20);
			if(RandomTemp >= 8 && RandomTemp <= 9)
				PlayerPrefs.SetInt("DiscountNumber", 30);
			if(RandomTemp == 10)
				PlayerPrefs.SetInt("DiscountNumber", 50);
			// Rebuilds the price key from a negative code: -23 / 10 * -1 = 2 and -23 % 10 * -1 =
			// 3, giving g_Level_02_Item_03_Price. The new price is truncated, for example 50 at
			// 20% off becomes 40.
			if(PlayerPrefs.GetInt("DiscountPos") < 0)
				PlayerPrefs.SetInt("g_Level_0" + PlayerPrefs.GetInt("DiscountPos") / 10 * - 1 + "_Item_0" + PlayerPrefs.GetInt("DiscountPos") % 10 * - 1 + "_Price", (int)(PlayerPrefs.GetInt("g_Level_0" + PlayerPrefs.GetInt("DiscountPos") / 10 * - 1 + "_Item_0" + PlayerPrefs.GetInt("DiscountPos") % 10 * - 1 + "_Price") * (1 - (PlayerPrefs.GetInt("DiscountNumber") * 0.01f))));
			else
			{
				RandomTemp = PlayerPrefs.GetInt("DiscountPos");
				if(RandomTemp == 2)
					PlayerPrefs.SetInt("Map_02_Price", (int)(PlayerPrefs.GetInt("Map_02_Price") * (1 - (PlayerPrefs.GetInt("DiscountNumber") * 0.01f))));
				else
					if(RandomTemp == 3)
						PlayerPrefs.SetInt("Map_03_Price", (int)(PlayerPrefs.GetInt("Map_03_Price") * (1 - (PlayerPrefs.GetInt("DiscountNumber") * 0.01f))));
					else
						if(RandomTemp == 4)
							PlayerPrefs.SetInt("Map_04_Price", (int)(PlayerPrefs.GetInt("Map_04_Price") * (1 - (PlayerPrefs.GetInt("DiscountNumber") * 0.01f))));
						else
							if(RandomTemp == 5)
								PlayerPrefs.SetInt("Map_05_Price", (int)(PlayerPrefs.GetInt("Map_05_Price") * (1 - (PlayerPrefs.GetInt("DiscountNumber") * 0.01f))));
			}
			Globle.g_DiscountPos = PlayerPrefs.GetInt("DiscountPos");
			Globle.g_DiscountNumber = PlayerPrefs.GetInt("DiscountNumber");
		}
	}
	/// <summary>
	/// Ends the run. It also banks coins into PlayerPrefs, so calling it twice for one death would
	/// bank twice.
	/// </summary>
	public void  DestroyShip ()
	{
		// Each death adds the survival time plus 10 to PlayTime. With the threshold of 20, a
		// 5-second run brings the total to 15, and a following 3-second run brings it to 28, which
		// triggers a discount roll.
		PlayerPrefs.SetFloat("PlayTime", PlayerPrefs.GetFloat("PlayTime") + surviveTime + 10f);
		// Reward is incremented only while it is zero or above, so a negative stored value stops
		// it from counting.
		if(PlayerPrefs.GetInt("Reward") >= 0)
			PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward") + 1);
		if(PlayerPrefs.GetFloat("PlayTime") > RandomDidcountRate)
		{
			CounterDiscount();
			PlayerPrefs.SetFloat("PlayTime", 0);
		}
		// Quick-play bonus is whole seconds divided by 10 in ClassicalLevel and by 20 elsewhere,
		// capped at 10. For example, 57.8 seconds in ClassicalLevel gives 5.
		if(Globle_Menu.isQuickPlay)
		{
			if(LevelName == "ClassicalLevel")
				Globle.addWonderful = Mathf.FloorToInt(surviveTime) / 10;
			else
				Globle.addWonderful = Mathf.FloorToInt(surviveTime) / 20;
			if(Globle.addWonderful > 10)
				Globle.addWonderful = 10;
			Globle.WonderfulCoins += Globle.addWonderful;
		}
		audio.clip = Audio_Die;
		audio.Play();
		// Setting broken stops survival time and scoring in Update and enables the
		// touch-to-continue check. The Explosion state stops movement input and further damage.
		broken = true;
		Globle.broken = true;
		state = "Explosion";
		gameObject.renderer.enabled = false;
		// Absorbed-bullet bonuses are folded into Score only here, at death, before the per-level
		// score copy.
		Globle.Score += Globle.Additional_Score;
		if(LevelName == "Level_01")
			Globle.Score_Mogu = Globle.Score;
		if(LevelName == "Level_02")
			Globle.Score_Plane = Globle.Score;
		if(LevelName == "Level_03")
			Globle.Score_Zombie = Globle.Score;
		if(LevelName == "Level_04")
			Globle.Score_Fish = Globle.Score;
		if(LevelName == "Level_05")
			Globle.Score_Ninja = Globle.Score;
		if(LevelName == "Level_06")
			Globle.Score_Princess = Globle.Score;
		// Survival bracket coins stack on top of any quick-play coins. In ClassicalLevel the award
		// rises by one per 10 seconds and jumps to 20 at 120 seconds or more. Elsewhere, for
		// example, 130 seconds gives 3.
		if(LevelName == "ClassicalLevel")
		{
			if((surviveTime >= 10) && (surviveTime < 20))
				Globle.WonderfulCoins += 1;
			if((surviveTime >= 20) && (surviveTime < 30))
				Globle.WonderfulCoins += 2;
			if((surviveTime >= 30) && (surviveTime < 40))
				Globle.WonderfulCoins += 3;
			if((surviveTime >= 40) && (surviveTime < 50))
				Globle.WonderfulCoins += 4;
			if((surviveTime >= 50) && (surviveTime < 60))
				Globle.WonderfulCoins += 5;
			if((surviveTime >= 60) && (surviveTime < 70))
				Globle.WonderfulCoins += 6;
			if((surviveTime >= 70) && (surviveTime < 80))
				Globle.WonderfulCoins += 7;
			if((surviveTime >= 80) && (surviveTime < 90))
				Globle.WonderfulCoins += 8;
			if((surviveTime >= 90) && (surviveTime < 100))
				Globle.WonderfulCoins += 9;
			if((surviveTime >= 100) && (surviveTime < 110))
				Globle.WonderfulCoins += 10;
			if((surviveTime >= 110) && (surviveTime < 120))
				Globle.WonderfulCoins += 11;
			if(surviveTime >= 120)
				Globle.WonderfulCoins += 20;
		}
		else
		{
			if((surviveTime >= 20) && (surviveTime < 40))
				Globle.WonderfulCoins += 1;
			if((surviveTime >= 40) && (surviveTime < 60))
				Globle.WonderfulCoins += 1;
			if((surviveTime >= 60) && (surviveTime < 80))
				Globle.WonderfulCoins += 2;
			if((surviveTime >= 80) && (surviveTime < 100))
				Globle.WonderfulCoins += 2;
			if((surviveTime >= 100) && (surviveTime < 120))
				Globle.WonderfulCoins += 3;
			if((surviveTime >= 120) && (surviveTime < 150))
				Globle.WonderfulCoins += 3;
			if((surviveTime >= 150) && (surviveTime < 180))
				Globle.WonderfulCoins += 4;
			if(surviveTime >= 180)
				Globle.WonderfulCoins += 10;
		}
		// WonderfulCoins already includes the quick-play coins added above, so both sources are
		// saved in this single write.
		PlayerPrefs.SetInt("Wonderful", PlayerPrefs.GetInt("Wonderful") + Globle.WonderfulCoins);
		SendMessage("UpdateHighScore");
	}
	/// <summary>
	/// Removes the first object named Shadow(Clone), if one exists. Nothing happens when none is
	/// found.
	/// </summary>
	public void  DestroyShadow ()
	{
		GameObject objShadow = null;
		objShadow = GameObject.Find("Shadow(Clone)") as GameObject;
		if(objShadow)
			Destroy(objShadow);
	}
	public void  TurnOff ()
	{
		audio.volume = 0;
	}
	public void  TurnOn ()
	{
		audio.volume = 1;
	}
	/// <summary>
	/// Reads the saved best score for this level before DestroyShip sends UpdateHighScore.
	/// ClassicalLevel and Level_07 have no branch, so BestScore keeps its previous static value.
	/// </summary>
	public void  GetBestScore ()
	{
		if(LevelName == "Level_01")
			BestScore = PlayerPrefs.GetInt("Score_Mogu_01");
		if(LevelName == "Level_02")
			BestScore = PlayerPrefs.GetInt("Score_Plane_01");
		if(LevelName == "Level_03")
			BestScore = PlayerPrefs.GetInt("Score_Zombie_01");
		if(LevelName == "Level_04")
			BestScore = PlayerPrefs.GetInt("Score_Fish_01");
		if(LevelName == "Level_05")
			BestScore = PlayerPrefs.GetInt("Score_Ninja_01");
		if(LevelName == "Level_06")
			BestScore = PlayerPrefs.GetInt("Score_Princess_01");
    }
	/// <summary>
	/// Copies either the classical or the normal bounds into the shared Globle player and bullet
	/// limits. Level_06 and Level_07 match neither branch and keep whatever limits Globle already
	/// holds.
	/// </summary>
	public void  LimitRange ()
	{
		if(LevelName == "ClassicalLevel")
		{
			Globle.g_X_Min_Player = Globle.g_X_Min_Player_Classical;
			Globle.g_X_Max_Player = Globle.g_X_Max_Player_Classical;
			Globle.g_Y_Min_Player = Globle.g_Y_Min_Player_Classical;
			Globle.g_Y_Max_Player = Globle.g_Y_Max_Player_Classical;
			Globle.g_X_Min_Bullet = Globle.g_X_Min_Bullet_Classical;
			Globle.g_X_Max_Bullet = Globle.g_X_Max_Bullet_Classical;
			Globle.g_Y_Min_Bullet = Globle.g_Y_Min_Bullet_Classical;
			Globle.g_Y_Max_Bullet = Globle.g_Y_Max_Bullet_Classical;
			// A 1024x768 screen overrides only the player's X range, leaving Y and the bullet
			// bounds as copied.
			if((Screen.width == 1024) && (Screen.height == 768))
			{
				Globle.g_X_Min_Player = 0 - 5.4f;
				Globle.g_X_Max_Player = 5.4f;
			}
		}
		if(((((LevelName == "Level_01") || (LevelName == "Level_02")) || (LevelName == "Level_03")) || (LevelName == "Level_04")) || (LevelName == "Level_05"))
		{
			Globle.g_X_Min_Player = Globle.g_X_Min_Player_Normal;
			Globle.g_X_Max_Player = Globle.g_X_Max_Player_Normal;
			Globle.g_Y_Min_Player = Globle.g_Y_Min_Player_Normal;
			Globle.g_Y_Max_Player = Globle.g_Y_Max_Player_Normal;
			Globle.g_X_Min_Bullet = Globle.g_X_Min_Bullet_Normal;
			Globle.g_X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
			Globle.g_Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal;
			Globle.g_Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal;
			if((Screen.width == 1024) && (Screen.height == 768))
			{
				Globle.g_X_Min_Player = 0 - 6;
				Globle.g_X_Max_Player = 6;
			}
		}
    }
	/// <summary>
	/// Traps the avatar in Level_04 at a quarter of normal speed, whether or not YangQiPing is set;
	/// for example, 8 becomes 2. Shark then counts reversals until it is freed.
	/// </summary>
	public void  Boxed ()
	{
		if(LevelName == "Level_04")
		{
			if(YangQiPing)
				PlayerSpeed = PlayerNormalSpeed / 4;
			else
				PlayerSpeed = PlayerNormalSpeed / 4;
			bBoxed = true;
			SharkStart = Time.time;
		}
	}
	/// <summary>
	/// Releases the trap directly and restores normal speed, without clearing any Bubble objects.
	/// </summary>
	public void  OutOfBox ()
	{
		if(LevelName == "Level_04")
		{
			bBoxed = false;
			PlayerSpeed = PlayerNormalSpeed;
		}
	}
	/// <summary>
	/// Called from Update every frame in Level_04. While boxed, each change of sign on either axis
	/// counts as one reversal, and input of exactly 0 neither counts nor resets the last direction.
	/// </summary>
	public void  Shark ()
	{
		if(!bBoxed)
			return;
		if((Horizontal > 0) && (LastSharkX < 0) || ((Horizontal < 0) && (LastSharkX > 0)))
		{
			SharkTimes++;
			if(Horizontal > 0)
				LastSharkX = 1;
			if(Horizontal < 0)
				LastSharkX = 0 - 1;
		}
		if((Vertical > 0) && (LastSharkY < 0) || ((Vertical < 0) && (LastSharkY > 0)))
		{
			SharkTimes++;
			if(Vertical > 0)
				LastSharkY = 1;
			if(Vertical < 0)
				LastSharkY = 0 - 1;
		}
		// After more than 30 reversals the avatar is freed. Speed is restored to normal if
		// YangQiPing is set, otherwise to one less than normal, and the count is reset.
		if(SharkTimes > 30)
		{
			bBoxed = false;
			if(YangQiPing)
				PlayerSpeed = PlayerNormalSpeed;
			else
				PlayerSpeed = PlayerNormalSpeed - 1;
			SharkTimes = 0;
			GameObject[] objs;
			objs = GameObject.FindGameObjectsWithTag("Bubble") as GameObject[];
			Bubble BubbleScript;
			BubbleScript = null;
			// Clears Boxing on every object tagged Bubble, which expects each of them to carry a
			// Bubble component.
			foreach(GameObject Item in objs)
			{
				BubbleScript = Item.GetComponent(typeof(Bubble)) as Bubble;
				if(BubbleScript.Boxing)
					BubbleScript.Boxing = false;
			}
		}
	}
}
