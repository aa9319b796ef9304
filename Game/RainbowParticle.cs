using UnityEngine;


/// <summary>
/// Shows the particle and keeps it on the rainbow's x and y while bRender is set.
/// </summary>
public class RainbowParticle : MonoBehaviour
{
	public GameObject GO_Rainbow;  //for rainbow gameObject
	public bool bRender;	//to determine whether let the particle render
	
	// Use this for initialization
	public void Start (){bRender = false;}
	
	// Update is called once per frame
	public void  Update ()
	{
		if(bRender)
		{
			float x = GO_Rainbow.transform.position.x;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);	//To let the particle move with the rainbow
			float y = GO_Rainbow.transform.position.y;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);	//To let the particle move with the rainbow
		}
		// Only toggles the renderer when it differs from bRender.
		if(bRender && !gameObject.renderer.enabled)
		{
			gameObject.renderer.enabled = true;	//turn on the particle since bRender is true;
		}
		if(!bRender && gameObject.renderer.enabled)
				gameObject.renderer.enabled = false;	//turn off the particle since bRender is false;
	}
}
