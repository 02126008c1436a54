/*
 * A pickup that is destroyed once its parent rises to local y >= 40, or when something collides
 * with it. A collision plays a sound, attaches a new "Buff" object with BuffScript to the current
 * bird, and increments the shared BuffValue.
 */
using UnityEngine;

public class Buff : Data {
	public int BuffNumber;
	public string BuffParentName=string.Empty;
	void Update () {
		if (GameObject.Find (BuffParentName).transform.localPosition.y >= 40f) {
			Destroy (GameObject.Find ("Buff" + BuffNumber));				
		}		
	}	
	void OnCollisionEnter (){
		AudioManager MyAudio = GameObject.Find ("Music").GetComponent<AudioManager> ();
		audioClip = (AudioClip)Resources.Load ("Sound/S009");
		MyAudio.Play (audioClip, trans);
		GameObject BuffGO = new GameObject ("Buff");
		BuffGO.transform.parent = GameObject.Find ("bird" + BirdValue).transform;
		BuffGO.AddComponent<BuffScript> ().enabled = true;
		// BuffValue is incremented before the new BuffScript's Start runs, so the first pickup
		// sees the value 1.
		BuffValue++;
		Destroy (GameObject.Find ("Buff" + BuffNumber));
	}
}
