/*
 * Places and sizes a GUITexture countdown banner in viewport coordinates according to the device
 * string in Globle.iphoneVersion. Its pixel sizes on "iphone4" and "ipad" are twice those on
 * "iphone3". An unmatched string leaves the prefab's own layout. ChangeToGo swaps in the "Go"
 * texture and layout, and RemoveMe sets Globle.FinishGravity before destroying the object.
 */
using System;
using UnityEngine;

[Serializable]
public class GravityCorrectingScript : MonoBehaviour
{
	public Texture2D GoTexture;

	public void Start()
	{
		if (Globle.iphoneVersion == "iphone3")
		{
			transform.position = new Vector3(0.23f, 0.6f);
			guiTexture.pixelInset = new Rect(0f, 0f, 256f, 41f);
		}
		if (Globle.iphoneVersion == "iphone4")
		{
			transform.position = new Vector3(0.22f, 0.6f);
			guiTexture.pixelInset = new Rect(0f, 0f, 512f, 82f);
		}
		if (Globle.iphoneVersion == "ipad")
		{
			transform.position = new Vector3(0.22f, 0.6f);
			guiTexture.pixelInset = new Rect(0f, 0f, 512f, 82f);
		}
	}

	public void Update()
	{
	}

	public void ChangeToGo()
	{
		guiTexture.texture = GoTexture;
		if (Globle.iphoneVersion == "iphone3")
		{
			transform.position = new Vector3(0.4f, 0.594f);
			guiTexture.pixelInset = new Rect(0f, 0f, 86f, 46f);
		}
		if (Globle.iphoneVersion == "iphone4")
		{
			transform.position = new Vector3(0.4f, 0.594f);
			guiTexture.pixelInset = new Rect(0f, 0f, 172f, 92f);
		}
		if (Globle.iphoneVersion == "ipad")
		{
			transform.position = new Vector3(0.4f, 0.594f);
			guiTexture.pixelInset = new Rect(0f, 0f, 172f, 92f);
		}
	}

	public void RemoveMe()
	{
		Globle.FinishGravity = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
