/*
 * Applies the same rule to GUITexture icons named Life_01B to Life_05B, every frame: icon N is
 * enabled only while Player.Lives is at least N, so with 0 lives all five are hidden. Icons with
 * other names are left as they are.
 */
using UnityEngine;

[System.Serializable]
public class Life_GUITexture : MonoBehaviour
{
	// Update is called once per frame
	public void Update()
	{
		if (this.guiTexture.name == "Life_01B")
		{
			if (Player.Lives < 1)
			{
				this.guiTexture.enabled = false;
			}
			else
			{
				this.guiTexture.enabled = true;
			}
		}
		//
		if (this.guiTexture.name == "Life_02B")
		{
			if (Player.Lives < 2)
			{
				this.guiTexture.enabled = false;
			}
			else
			{
				this.guiTexture.enabled = true;
			}
		}
//
		if (this.guiTexture.name == "Life_03B")
		{
			if (Player.Lives < 3)
			{
				this.guiTexture.enabled = false;
			}
			else
			{
				this.guiTexture.enabled = true;
			}
		}
//
		if (this.guiTexture.name == "Life_04B")
		{
			if (Player.Lives < 4)
			{
				this.guiTexture.enabled = false;
			}
			else
			{
				this.guiTexture.enabled = true;
			}
		}
//
		if (this.guiTexture.name == "Life_05B")
		{
			if (Player.Lives < 5)
			{
				this.guiTexture.enabled = false;
			}
			else
			{
				this.guiTexture.enabled = true;
			}
		}
	}
}
