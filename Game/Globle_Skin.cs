/*
 * Holds four static integer score slots shared across scenes; NonSerialized keeps them out of
 * serialization, and Update does nothing each frame.
 */
using UnityEngine;

[System.Serializable]
public class Globle_Skin : MonoBehaviour
{

	// 遊戲分數
	[System.NonSerialized]//隱藏public變數
	public static int BestScore;
	[System.NonSerialized]//隱藏public變數
	public static int MostWonderful;
	[System.NonSerialized]//隱藏public變數
	public static int XML_BestScore;
	[System.NonSerialized]//隱藏public變數
	public static int XML_MostWonderful;

	public void Update()
	{
	}
}
