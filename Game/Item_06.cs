/*
 * When a collider tagged Player_Thin enters, unless Player.invincibility is set, this object's
 * Player returns to normal speed, a 5 by 2.4 scale and sprite row 0.75. Globle.getItem rises by
 * one, Player.BigSize is cleared, and the entering object is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class Item_06 : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider otherObject)
    {
        Player player = (Player)gameObject.GetComponent("Player");
        if (Player.invincibility) return;
        if (otherObject.tag == "Player_Thin") {
            player.PlayerSpeed = player.PlayerNormalSpeed;
            Globle.getItem++;
            GameObject.Destroy(otherObject.gameObject);
            player.spriteSheetCountLine = 0.75f;
            int width = 5;
            Vector3 scale = player.transform.localScale;
            scale.x = width;
            player.transform.localScale = scale;
            float height = 2.4f;
            Vector3 newScale = player.transform.localScale;
            newScale.y = height;
            player.transform.localScale = newScale;
            Player.BigSize = 0;
        }
    }
}
