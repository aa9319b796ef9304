/*
 * Draws an HP bar by scaling the Blood object's width in proportion to the HP rate and shading it
 * from green toward red.
 */
using UnityEngine;

public class CharactorStatus_06 : MonoBehaviour
{
	public GameObject Blood;
	Vector3 BloodScale;
	
    // Use this for initialization
    void Start ()
	{
		// The base scale is captured here; if ChangeHpRate runs before Start, it multiplies a zero
		// vector.
		if(Blood != null)
			BloodScale = new Vector3(Blood.transform.localScale.x, Blood.transform.localScale.y, Blood.transform.localScale.z);
    }
	
    // Update is called once per frame
    void Update ()
	{
	}
	
	public void ChangeHpRate(float HpRate)
	{
		if(Blood != null)
		{	
			// For example, HpRate 0.5 gives red 0.75, green 0.75 and alpha 0.7.
			Blood.renderer.material.color = new Color((1 - HpRate)*1.5f, (HpRate*1.5f), 0, 0.7f);
			Blood.transform.localScale = new Vector3(BloodScale.x * HpRate, BloodScale.y, BloodScale.z);
		}
	}
}
