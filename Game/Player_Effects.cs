/*
 * Three components show or hide their own renderer every frame from static Player state. The
 * high-speed and invincibility effects follow item flags while lives remain, and the invincibility
 * effect also tracks tPlayer's x and y. The life effect appears when PlayParticles is called and
 * hides about two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class Player_HighSpeed_P : MonoBehaviour
{
    public void Update()
    {
        // Hidden once Lives reaches zero, even if the item flag stays set.
        if (Player.Item_Player_HighSpeed == true && Player.Lives > 0)
        {
            this.gameObject.renderer.enabled = true;
        }
        else
        {
            this.gameObject.renderer.enabled = false;
        }
    }
}

[System.Serializable]
public class Player_Invincibility_P : MonoBehaviour
{
    public GameObject tPlayer;

    public void Update()
    {
        if (Player.Get_ItemInvincibilityTime == true && Player.Lives > 0)
        {
            this.gameObject.renderer.enabled = true;
        }
        else
        {
            this.gameObject.renderer.enabled = false;
        }

        if (tPlayer)
        {
            // Only x and y are copied from tPlayer; z keeps its current value.
            Vector3 pos;
            pos = transform.position;
            pos.x = tPlayer.transform.position.x;
            transform.position = pos;
            pos = transform.position;
            pos.y = tPlayer.transform.position.y;
            transform.position = pos;
        }
    }
}

[System.Serializable]
public class Player_Life_P : MonoBehaviour
{
    private float LifeAddTime;
    private bool bPlayParticles;

    public void Update()
    {
        if (bPlayParticles == true)
        {
            // The timestamp is taken only when the renderer goes from hidden to shown, so repeated
            // PlayParticles calls while it is shown don't extend the time.
            if (this.gameObject.renderer.enabled == false)
            {
                this.gameObject.renderer.enabled = true;
                LifeAddTime = Time.time;
            }
        }

        // Example: shown at Time.time 10, it is hidden on the first frame after 12.
        if (Time.time > LifeAddTime + 2)
        {
            if (this.gameObject.renderer.enabled == true)
            {
                this.gameObject.renderer.enabled = false;
                bPlayParticles = false;
            }
        }
    }

    public void OnTriggerEnter(Collider otherObject)
    {

    }

    public void PlayParticles()
    {
        bPlayParticles = true;
    }
}
