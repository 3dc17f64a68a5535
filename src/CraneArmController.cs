/*
 * Drives a crane arm from keys and on-screen buttons: one object tilts about its local z axis,
 * another slides along its local x axis, and the base turns about the vertical. Update applies key
 * input first, then recomputes three stop flags from distances to marker objects. Those flags gate
 * the matching key moves and the GUI buttons that OnGUI draws after Update in the same frame.
 */
using UnityEngine;


[System.Serializable]

public class CraneArmController : MonoBehaviour
{
	public GameObject lefterrotation;
	public GameObject lefterposition;
	public GameObject  @base;
	public GameObject  uppercollider_area;
	public GameObject  lowercollider_area;
	public GameObject  uperlimit;
	public GameObject  downlimit;
	public GameObject  detactionobject;
	
	
	bool  upper_boolean = true;
	/// <summary>
	/// Stop flags, where true means the move is allowed: lower_boolean gates the -z tilt,
	/// upperlimit_boolean gates +x sliding and downlimit_boolean gates -x sliding. Update rewrites
	/// them every frame.
	/// </summary>
	bool  lower_boolean = true;	
	bool  upperlimit_boolean = true;
	bool  downlimit_boolean = true;

	/// <summary>
	/// Passed to Rotate as the angle, so each frame a turn input is held rotates by 0.08 degrees
	/// about the given axis.
	/// </summary>
	float  rotationspeed = 0.08f;

	/// <summary>
	/// Screen size cached once in Start; every GUI rectangle in crancontrolls is a fraction of
	/// these, so later resolution changes do not move the controls.
	/// </summary>
	int  w;
	int  h;
	public GUIStyle AramLUpTexture;
	public GUIStyle AramLDownTexture;
	public GUIStyle AramLHUpTexture;
	public GUIStyle AramLHDownTexture;
	public GUIStyle bodyCLTexture;
	public GUIStyle bodyCRTexture;


	public Texture2D  lengtexture;
	public Texture2D  highttexture;
	public Texture2D  movetexture;
	public AudioClip liftersound;
	
		/// <summary>
		/// Loads control artwork and the lifting sound from Resources and fills the
		/// inspector-assigned button styles, with hover and active sharing one texture per button.
		/// A missing asset leaves the field null through the as cast.
		/// </summary>
		void Start ()
		{
				w = Screen.width;
				h = Screen.height;
				lengtexture =  Resources.Load("controlls/Length") as Texture2D;
				
				highttexture =  Resources.Load("controlls/height") as Texture2D;
				movetexture =  Resources.Load("controlls/move") as Texture2D;
				
				liftersound =  Resources.Load("sound/Lifting") as AudioClip;
				
				AramLUpTexture.normal.background = Resources.Load("controlls/up") as Texture2D;
				AramLUpTexture.hover.background = Resources.Load("controlls/Top-Hov") as Texture2D;
				AramLUpTexture.active.background = Resources.Load("controlls/Top-Hov") as Texture2D;
				
				AramLDownTexture.normal.background = Resources.Load("controlls/down") as Texture2D;
				AramLDownTexture.hover.background = Resources.Load("controlls/Down-Hov") as Texture2D;
				AramLDownTexture.active.background = Resources.Load("controlls/Down-Hov") as Texture2D;
				
				AramLHUpTexture.normal.background = Resources.Load("controlls/up") as Texture2D;
				AramLHUpTexture.hover.background = Resources.Load("controlls/Top-Hov") as Texture2D;
				AramLHUpTexture.active.background = Resources.Load("controlls/Top-Hov") as Texture2D;
				
				AramLHDownTexture.normal.background = Resources.Load("controlls/down") as Texture2D;
				AramLHDownTexture.hover.background = Resources.Load("controlls/Down-Hov") as Texture2D;	
				AramLHDownTexture.active.background = Resources.Load("controlls/Down-Hov") as Texture2D;
				
				bodyCLTexture.normal.background = Resources.Load("controlls/Left") as Texture2D;
				bodyCLTexture.hover.background = Resources.Load("controlls/left-Hov") as Texture2D;
				bodyCLTexture.active.background = Resources.Load("controlls/left-Hov") as Texture2D;
				
				bodyCRTexture.normal.background = Resources.Load("controlls/Right") as Texture2D;
				bodyCRTexture.hover.background = Resources.Load("controlls/Right-Hov") as Texture2D;
				bodyCRTexture.active.background = Resources.Load("controlls/Right-Hov") as Texture2D;
				
		}
		
		
		
		
		/// <summary>
		/// Key moves run before the stop flags are recomputed, so a flag changed here blocks key
		/// input from the next frame and this frame's OnGUI buttons.
		/// </summary>
		void  Update ()
		{
				if (Input.GetKey("u"))
				{
						lefterrotation.transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime, rotationspeed);
				}				
				if (Input.GetKey("h") && upperlimit_boolean)
				{
						// Slides 0.5 units per second along the object's own x axis, about 0.0083
						// per frame at 60 frames a second, far narrower than the stop bands below.
						lefterposition.transform.Translate(new Vector3(0.5f, 0, 0) * Time.deltaTime, Space.Self);
				}

				if (Input.GetKey("l") && downlimit_boolean )
				{
						lefterposition.transform.Translate(-new Vector3(0.5f, 0, 0) * Time.deltaTime, Space.Self);
				}

				if (Input.GetKey("d") && lower_boolean )
				{
						lefterrotation.transform.Rotate(-new Vector3(0, 0, 1) * Time.deltaTime, rotationspeed);
				}
				if (Input.GetKey("."))
				{
						@base.transform.Rotate(Vector3.up * Time.deltaTime, rotationspeed);
				}
				if (Input.GetKey(","))
				{
						@base.transform.Rotate(-Vector3.up * Time.deltaTime, rotationspeed);
				}
				
				// rotation.z is the quaternion component, not an angle in degrees. The arm counts
				// as at its lower stop within 0.0004 of lowercollider_area's component, a band wider
				// than one press changes it (at most about 0.0007), and only lowering is blocked there.
				if (lefterrotation.transform.rotation.z <= (lowercollider_area.transform.rotation.z + 0.0004f) && lefterrotation.transform.rotation.z >= (lowercollider_area.transform.rotation.z - 0.0004f))
				{					
						lower_boolean = false;
				}
				else
				{
						lower_boolean = true;
				}
				// Stops compare the world x of detactionobject with the markers: a downlimit at
				// 3.0 refuses -x sliding anywhere from 2.8 to 3.2, while +x sliding stays open to
				// leave the band.
				if (detactionobject.transform.position.x <= (downlimit.transform.position.x + 0.2f) && detactionobject.transform.position.x >= (downlimit.transform.position.x - 0.2f))
				{
						print ("reaced");
						downlimit_boolean = false;
				
				}
				else
				{
						downlimit_boolean = true;
				}
				// Same test with a wider ±0.3 band around uperlimit, refusing +x sliding.
				if (detactionobject.transform.position.x <= (uperlimit.transform.position.x + 0.3f) && detactionobject.transform.position.x >= (uperlimit.transform.position.x - 0.3f))
				{
						upperlimit_boolean = false;
				}
				else
				{
						upperlimit_boolean = true;
				}
		}
		
		/// <summary>
		/// Controls are drawn only while the static ISControlls flag on PlayerCar_Script22 is set;
		/// the keyboard input in Update works regardless.
		/// </summary>
		void  OnGUI ()
		{
			if(PlayerCar_Script22.ISControlls)
				crancontrolls ();
		}
		

		/// <summary>
		/// Draws three backdrop images, then six repeat buttons over them, each moving the same
		/// object as a key in Update and playing the lifting sound. RepeatButton stays true while
		/// pressed, so moves add up like a held key.
		/// </summary>
		public void  crancontrolls ()
		{
				// On a 1280x720 screen this backdrop starts at 1067.5, 419 and measures 102.4 by
				// 230.4.
				GUI.DrawTexture(new Rect(0.834f * w, 0.582f * h, 0.08f * w, 0.32f * h), lengtexture);
				GUI.DrawTexture(new Rect(0.626f * w, 0.582f * h, 0.08f * w, 0.32f * h), highttexture);
				GUI.DrawTexture(new Rect(0.097f * w, 0.7f * h, 0.185f * w, 0.2f * h), movetexture);			
		
				if (GUI.RepeatButton(new Rect(0.84f * w, 0.65f * h, 0.07f * w, 0.1f * h), "",AramLUpTexture))
				{
					if(upperlimit_boolean)
					{
						lefterposition.transform.Translate(new Vector3(0.5f, 0, 0) * Time.deltaTime, Space.Self);
						// PlayOneShot needs an AudioSource on this object and starts a new
						// overlapping copy on each call while held.
						audio.PlayOneShot(liftersound);
					}
				}
				if (GUI.RepeatButton(new Rect(0.84f * w, 0.8f * h, 0.07f * w, 0.1f * h), "", AramLDownTexture))
				{
					if(downlimit_boolean )
					{
						print ("hello");
						lefterposition.transform.Translate(-new Vector3(0.5f, 0, 0) * Time.deltaTime, Space.Self);
						audio.PlayOneShot(liftersound);
					}
				}
				if (GUI.RepeatButton(new Rect(0.63f * w, 0.65f * h, 0.07f * w, 0.1f * h), "", AramLHUpTexture))
				{
						lefterrotation.transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime, rotationspeed);
						audio.PlayOneShot(liftersound);
				}
				
				if (GUI.RepeatButton(new Rect(0.63f * w, 0.8f * h, 0.07f * w, 0.1f * h), "", AramLHDownTexture))
				{
						if (lower_boolean)
						{
								lefterrotation.transform.Rotate(-new Vector3(0, 0, 1) * Time.deltaTime, rotationspeed);
								audio.PlayOneShot(liftersound);
						}
				}
				if (GUI.RepeatButton(new Rect(0.1f * w, 0.76f * h, 0.08f * w, 0.14f * h), "",bodyCLTexture ))
				{
						@base.transform.Rotate(-Vector3.up * Time.deltaTime, rotationspeed);
						audio.PlayOneShot(liftersound);
				}
				if (GUI.RepeatButton(new Rect(0.2f * w, 0.76f * h, 0.08f * w, 0.14f * h), "", bodyCRTexture))
				{
						@base.transform.Rotate(Vector3.up * Time.deltaTime, rotationspeed);
						audio.PlayOneShot(liftersound);
				}
		}
}
