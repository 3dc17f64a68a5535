/*
 * Moves a lifter up or down in world space at one unit per second from the Vertical axis, refusing
 * each direction while it sits within a band around its upper or lower marker.
 */
using UnityEngine;

[System.Serializable]

public class CraneLiftController : MonoBehaviour
{
	public GameObject lefter;
	public GameObject uppercollider_area;
	public GameObject lowercollider_area;
	
	bool upper_boolean = true;
	bool lower_boolean = true;	
	
	void Start ()
	{
	}
	
	void Update ()
	{
		
		if (Input.GetAxis("Vertical") > 0 && upper_boolean)
			lefter.transform.Translate (Vector3.up * Time.deltaTime, Space.World);
			
		if(Input.GetAxis("Vertical") < 0 && lower_boolean )
			lefter.transform.Translate (-Vector3.up * Time.deltaTime, Space.World);
		
		// Bands are ±0.1 around the upper marker and ±1.2 around the lower; flags update after the
		// move, so they apply from the next frame.
		if( lefter.transform.position.y <= (uppercollider_area.transform.position.y+0.1f) && lefter.transform.position.y >= (uppercollider_area.transform.position.y-0.1f) )
		{
			upper_boolean=false;
		}
		else
		{
			upper_boolean=true;
		}
		
		if( lefter.transform.position.y <= (lowercollider_area.transform.position.y+1.2f) && lefter.transform.position.y >= (lowercollider_area.transform.position.y-1.2f) )
		{
			lower_boolean=false;
		}
		else
		{
			lower_boolean=true;
		}
	}
}
