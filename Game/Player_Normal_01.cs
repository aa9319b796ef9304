/*
 * Gives its object a per-frame Update that does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Player_Normal_01
 : MonoBehaviour
{
	public void  Update (){
	}
}
