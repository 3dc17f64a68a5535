/*
 * Handles a load once the crane hook lets go: it turns non-kinematic so physics drops it, and on
 * touching ground it freezes again, clears the hook's release flag and plays a landing sound.
 */
using UnityEngine;

[System.Serializable]

public class pickanddrope : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Isdroped;
	public GameObject arrow;
	bool Isarrowshow;
	public AudioClip crashed_sound;

	void Start ()
	{
		Isdroped=false;
		crashed_sound =  Resources.Load("sound/container_sound") as AudioClip;
	}
	
	void Update ()
	{
		// The arrow is active while Isarrowshow is false: at start and after entering a trigger,
		// hidden after leaving one.
		if(Isarrowshow)	
			arrow.SetActive(false);
		else
			arrow.SetActive(true );
		
		if(cranehook.IsReleas)
			transform.rigidbody.isKinematic=false;
	}	
	
	
	void OnCollisionEnter(Collision collision) 
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			if(contact.otherCollider.tag.Equals("ground"))
			{

				transform.rigidbody.isKinematic=true;
				cranehook.IsReleas=false;
				audio.PlayOneShot(crashed_sound);
			}
        }
	}
	
	void MakeKinematic(){
		transform.rigidbody.isKinematic=true;
	}
	
	void OnTriggerEnter(Collider other){
		Isarrowshow=false;
	}
	
	void OnTriggerExit(Collider collisionInfo){
		Isarrowshow=true;
	}
}
