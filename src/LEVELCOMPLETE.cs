/*
 * Counts one delivery when a collider tagged "destination" enters this trigger. It increments a
 * shared static counter, plays a sound, and then turns its own collider off so the same object is
 * not counted again.
 */
using UnityEngine;
[System.Serializable]
public class LEVELCOMPLETE : MonoBehaviour {
	public AudioClip crashed_sound; 	
	public void Start () {
		crashed_sound = (AudioClip)Resources.Load("sound/container_sound");
	}
	public void Update () {
		
	}	
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "destination"){
			PlayerCar_Script22.target++;
			this.audio.PlayOneShot(crashed_sound);
			Invoke("DisableCollider", 0);
		}
	}
	
	public void DisableCollider(){
		transform.collider.isTrigger = false;		
		transform.collider.enabled = false;
	}
	
}
