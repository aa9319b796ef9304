/*
 * Shows or hides one world-space life icon by comparing the static Player.Lives with the number in
 * the object's name. Start moves any of the five Life_0N objects 0.8 units right when the screen
 * is exactly 1024 by 768. Update then enables Life_0N's renderer only while Lives is at least N,
 * so with 3 lives Life_01 to Life_03 are drawn and Life_04 and Life_05 are hidden.
 */
using UnityEngine;

[System.Serializable]
public class Life : MonoBehaviour
{
	//
	private int SWidth;
	private int SHeight;

	// Use this for initialization
	public void Start()
	{
	   //
		SWidth = Screen.width;
		SHeight = Screen.height;
		// The size is read once in Start and must match exactly; any other size, such as 768 by
		// 1024, keeps the authored position.
		if(SWidth==1024&&SHeight==768)
		{
			//
		if (this.gameObject.name == "Life_01")
		{
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x +0.8f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
		if (this.gameObject.name == "Life_02")
		{
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x +0.8f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
		if (this.gameObject.name == "Life_03")
		{
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x +0.8f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
		if (this.gameObject.name == "Life_04")
		{
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x +0.8f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
		if (this.gameObject.name == "Life_05")
		{
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x +0.8f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
		}
//
	}

	// Update is called once per frame
	public void Update()
	{
		// An object with none of the five names keeps its renderer state, and Lives of 0 or below
		// hides all five.
		if (this.gameObject.name == "Life_01")
		{
			if (Player.Lives < 1)
			{
				this.gameObject.renderer.enabled = false;
			}
			else
			{
				this.gameObject.renderer.enabled = true;
			}
		}
		//
		if (this.gameObject.name == "Life_02")
		{
			if (Player.Lives < 2)
			{
				this.gameObject.renderer.enabled = false;
			}
			else
			{
				this.gameObject.renderer.enabled = true;
			}
		}
//
		if (this.gameObject.name == "Life_03")
		{
			if (Player.Lives < 3)
			{
				this.gameObject.renderer.enabled = false;
			}
			else
			{
				this.gameObject.renderer.enabled = true;
			}
		}
//
		if (this.gameObject.name == "Life_04")
		{
			if (Player.Lives < 4)
			{
				this.gameObject.renderer.enabled = false;
			}
			else
			{
				this.gameObject.renderer.enabled = true;
			}
		}
//
		if (this.gameObject.name == "Life_05")
		{
			if (Player.Lives < 5)
			{
				this.gameObject.renderer.enabled = false;
			}
			else
			{
				this.gameObject.renderer.enabled = true;
			}
		}
	}
}
