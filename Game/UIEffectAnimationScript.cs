/*
 * Sets the hitAnim clip to play once. OnAnimationOver destroys this object and also its parent, if
 * it has one.
 */
using System;
using UnityEngine;

[Serializable]
public class UIEffectAnimationScript : MonoBehaviour
{
    public void Start()
    {
        animation["hitAnim"].wrapMode = WrapMode.Once;
    }

    public void Update()
    {
    }

    public void OnAnimationOver()
    {
        if (transform.parent != null) GameObject.Destroy(transform.parent.gameObject);
        GameObject.Destroy(gameObject);
    }
}
