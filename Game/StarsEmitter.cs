/*
 * At Start, scatters MaxStars copies of the Stars prefab at random points in the player area at z
 * 0.4. Each copy then moves itself.
 */
using UnityEngine;

public class StarsEmitter : MonoBehaviour
{
	private float X_Min = Globle.g_X_Min_Player;
	private float X_Max = Globle.g_X_Max_Player;
	private float Y_Min = Globle.g_Y_Min_Player;
	private float Y_Max = Globle.g_Y_Max_Player;
	
	public GameObject Stars;
	
	public int MaxStars;
	
	public void Start()
	{
		InitStars();
	}
	
	public void Update ()
	{
	}
	
	public void InitStars()
	{
		float x = 0;
		float y = 0;
		
		GameObject star;
		
		for (int i = 0; i < MaxStars; i = i + 1)
		{
			x = Random.Range(X_Min,X_Max);
			y = Random.Range(Y_Min,Y_Max);
			
			star = Instantiate(this.Stars,new Vector3(x,y,0.4f), this.Stars.transform.rotation) as GameObject;
		}
	}
}
