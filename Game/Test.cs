/*
 * Builds a UnityScript array of four numbers, sorts and reverses it, then logs the string "12"
 * built by concatenation.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Test : MonoBehaviour
{
	public void Start()
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		array.Push(45);
		array.Push(2439);
		array.Push(4);
		array.Push(88);
		array.Sort();
		array.Reverse();
		string s = string.Empty;
		s = "1";
		s = s + "2";
		print(s);
	}

	public void Update()
	{
	}
}
