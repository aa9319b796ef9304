/*
 * Moves the attached object between depth z -1 (open) and z 6 (close) and keeps x. In the Level_06
 * scene it also lifts y by 1.5 on open and drops it by 1.5 on close.
 */
using UnityEngine;

public class PositionSetting_Background : MonoBehaviour 
{	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void PositionSetting_Open()
	{
		if (Application.loadedLevelName == "Level_06")
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1.5f, -1f);
		} else
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -1f);
		}
	}

	void PositionSetting_Close()
	{
		if (Application.loadedLevelName == "Level_06")
		{
			// This undoes the 1.5 lift only if the calls alternate. Two opens in a row in Level_06
			// leave y 3 higher.
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 1.5f, 6f);
		} else
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 6f);
		}	
	}
}
