/*
 * Moves a bullet along one of four axis directions chosen by iType. Once it passes the play-area
 * bound it is heading toward, it destroys itself, or its parent if it has one.
 */
using UnityEngine;

[System.Serializable]
public class SpecialBullet_Normal : MonoBehaviour
{
 
	private GameObject Player;		
	private float X_Min_Bullet;
	private float X_Max_Bullet;
	private float Y_Min_Bullet;
	private float Y_Max_Bullet;
    public Vector3 DirectionVector;
	public float currentSpeed;
    private float x;
    private float y;
    private float z;


    public int iType ;
	
	/// <summary>
	/// Bounds are copied from Globle with 2-unit margins on the low x, low y and high y sides; the
	/// high x bound has no margin.
	/// </summary>
	public SpecialBullet_Normal()
		{
			X_Min_Bullet = Globle.g_X_Min_Bullet_Normal - 2.0f;
			X_Max_Bullet = Globle.g_X_Max_Bullet_Normal;
			Y_Min_Bullet = Globle.g_Y_Min_Bullet_Normal - 2.0f;
			Y_Max_Bullet = Globle.g_Y_Max_Bullet_Normal  + 2.0f;
		}


    public void Start ()
	{
		DirectionVector = new Vector3 (0,0,0);
		
		
		// 0 is right, 1 up, 2 left and 3 down. Any other value keeps the zero vector, so the
		// bullet never moves and no bound check can remove it.
		switch (iType)
		{
		case 0:
			DirectionVector = new Vector3 (1, 0, 0);
			break;
		case 1:
			DirectionVector = new Vector3 (0, 1, 0);
			break; 
		case 2:
			DirectionVector = new Vector3 (-1, 0, 0);
			break;
		case 3:
			DirectionVector = new Vector3 (0, -1, 0);
			break;
		default:
			
			break;
		}
	}
   public void Update ()
	{
		float distance;

		Vector3 pos = transform.position;
		// The field z is never assigned, so this holds the bullet at z = 0 every frame.
		pos.z = z;
		transform.position = pos;

		// Frame-rate independent step: a speed of 6 with a 0.02 s frame moves the bullet 0.12
		// units.
		distance =currentSpeed * Time.deltaTime;

		DirectionVector.Normalize();
		transform.Translate(DirectionVector*distance,Space.World);
		// Each type checks only the bound in its own direction, so a bullet moved out of the area
		// another way stays alive. Destroying the parent removes the bullet along with it.
		if (transform.position.y < Y_Min_Bullet && iType ==3)
		{	
			if (transform.parent)
			{
				if (transform.parent.gameObject)
						Destroy(transform.parent.gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}
		
		if (transform.position.y > Y_Max_Bullet && iType ==1)
		{	
			if (transform.parent)
			{
				if (transform.parent.gameObject)
						Destroy(transform.parent.gameObject);
			}
			else
			{			
				Destroy(gameObject);
			}
		}
		
		if (transform.position.x > X_Max_Bullet && iType ==0)
		{	
			if (transform.parent)
			{
				if (transform.parent.gameObject)
					Destroy(transform.parent.gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}
		
		
		if (transform.position.x < X_Min_Bullet && iType ==2)
		{	
			if (transform.parent)
			{
				if (transform.parent.gameObject)
						Destroy(transform.parent.gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}

	}
}
