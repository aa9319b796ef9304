/*
 * Shows a countdown banner in a GUITexture whose size is a fraction of the screen; for example, a
 * 960×640 screen gives a 96×96 start inset. ChangeTo2 swaps only the texture, ChangeTo1 also
 * shifts it right, ChangeToGo enlarges it, and RemoveMe sets Globle.FinishGravity and destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class GravityCorrectingScript_Classical : MonoBehaviour
{
	public Texture2D GoTexture;

	public Texture2D TwoTexture;

	public Texture2D OneTexture;

	public void Start()
	{
		guiTexture.pixelInset = new Rect(0f, 0f, 0.1f * Screen.width, 0.15f * Screen.height);
		transform.position = new Vector3(0.45f, 0.6f);
	}

	public void Update()
	{
	}

	public void ChangeToGo()
	{
		guiTexture.texture = GoTexture;
		guiTexture.pixelInset = new Rect(0f, 0f, 0.2f * Screen.width, 0.13f * Screen.height);
		transform.position = new Vector3(0.4f, 0.6f);
	}

	public void ChangeTo2()
	{
		guiTexture.texture = TwoTexture;
	}

	public void ChangeTo1()
	{
		guiTexture.texture = OneTexture;
		transform.position = new Vector3(0.46f, 0.6f);
	}

	public void RemoveMe()
	{
		Globle.FinishGravity = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
