/*
 * Moves a bullet each frame along DirectionVector, scaling its speed by Globle.bulletType. For the
 * Trace type, it also steers the bullet toward the object named Player. The bullet stops moving
 * while Player.Lives is zero. Once it leaves the rectangle copied from Globle when the component
 * was created, it destroys itself and decrements Globle.CurrentBulletCount.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour {
	private float X_Min_Bullet = Globle.g_X_Min_Bullet_Classical;
	private float X_Max_Bullet = Globle.g_X_Max_Bullet_Classical;
	private float Y_Min_Bullet = Globle.g_Y_Min_Bullet_Classical;
	private float Y_Max_Bullet = Globle.g_Y_Max_Bullet_Classical;
	public Vector3 DirectionVector;
	public float currentSpeed;
	public bool vfs;
	public float TraceParameter;
	private float CurrentTraceParameter;
	public float VeryFastSpeed;
	private GameObject BulletPlayer;
	private int TraceTemp;

	void Start () {
		BulletPlayer = GameObject.Find("Player");
		currentSpeed = Globle.g_BulletSpeed_Classical;
		CurrentTraceParameter = TraceParameter;
	}
	void Update () {
		if(Player.Lives == 0){return;}
		// Steering grows with distance: within 3 units it uses the base TraceParameter, within 6
		// units 1.5 times it, and beyond that double.
		if(Vector3.Distance(BulletPlayer.transform.position,transform.position) <= 3){
			CurrentTraceParameter = TraceParameter;
		}else if(Vector3.Distance(BulletPlayer.transform.position,transform.position) <= 6){
			CurrentTraceParameter = TraceParameter * 1.5f;
		}else{
			CurrentTraceParameter = TraceParameter * 2;
		}
		float NowSpeed = currentSpeed;
		if(Globle.bulletType == "Normal"){
			NowSpeed = currentSpeed;
		}else if(Globle.bulletType == "HighSpeed" || Globle.bulletType == "HAA"){
			NowSpeed = currentSpeed * 1.2f;
		}else if(Globle.bulletType == "SlowSpeed"){
			NowSpeed = currentSpeed * 0.6f;
		}
		DirectionVector.Normalize();
		// Steering applies every sixth frame, as the counter runs from 1 to 6 before resetting.
		// That frame moves with the adjusted vector, and the next frame's Normalize restores unit
		// length.
		TraceTemp++;
		if(Globle.bulletType == "Trace" && TraceTemp > 5){
			TraceTemp = 0;
			if(transform.position.x < BulletPlayer.transform.position.x){
				DirectionVector.x = DirectionVector.x + CurrentTraceParameter;
			}else{
				DirectionVector.x = DirectionVector.x - CurrentTraceParameter;
			}
			if(transform.position.y < BulletPlayer.transform.position.y){
				DirectionVector.y = DirectionVector.y + CurrentTraceParameter;
			}else{
				DirectionVector.y = DirectionVector.y - CurrentTraceParameter;
			}
		}
		// vfs replaces any type multiplier with VeryFastSpeed times the base speed.
		if(vfs){
			NowSpeed = currentSpeed * VeryFastSpeed;
		}
		transform.Translate((DirectionVector * (NowSpeed * Time.deltaTime)), Space.World);
		if(transform.position.y >= Y_Min_Bullet && transform.position.y <= Y_Max_Bullet && transform.position.x <= X_Max_Bullet && transform.position.x >= X_Min_Bullet){
			return;
		}else{
			Destroy(gameObject);
			Globle.CurrentBulletCount--;
		}

	}
}
