/*
 * When a collider tagged "crash" enters this trigger, it flags the player car as crashed and plays
 * the crash sound loaded in Start.
 */
using UnityEngine;
[System.Serializable]
public class Container_crashed : MonoBehaviour {

	public AudioClip crashed_sound; 	
	public void Start () {
		crashed_sound = (AudioClip)Resources.Load("sound/crashed");
	}
	public void Update () {		
	}	
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "crash"){
			PlayerCar_Script22.isCrashed = true;
			this.audio.PlayOneShot(crashed_sound);
		}
	}		
	
}
