/*
 * Destroys its GameObject once the position leaves the general bullet bounds copied from Globle,
 * decrementing Globle.CurrentBulletCount if the object is named Bullet_Normal(Clone).
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet_Range : MonoBehaviour {

		private float X_Min_Bullet;
        private float X_Max_Bullet;
        private float Y_Min_Bullet;
        private float Y_Max_Bullet;

        public Bullet_Range()
        {
            X_Min_Bullet = Globle.g_X_Min_Bullet;
            X_Max_Bullet = Globle.g_X_Max_Bullet;
            Y_Min_Bullet = Globle.g_Y_Min_Bullet;
            Y_Max_Bullet = Globle.g_Y_Max_Bullet;
           
        }
		// Use this for initialization
		public IEnumerator Start () {
			// Start only waits two seconds; this does not delay Update.
			yield return new WaitForSeconds (2);
		}
		
		// Update is called once per frame
		public void Update () {
			
			if (transform.position.y < Y_Min_Bullet 
			    || transform.position.y > Y_Max_Bullet 
			    || transform.position.x > X_Max_Bullet 
			    || transform.position.x < X_Min_Bullet) {
				Destroy (gameObject);
				if (gameObject.name == "Bullet_Normal(Clone)") Globle.CurrentBulletCount--;
			}
		}
	}
