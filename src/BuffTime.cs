using UnityEngine;

/// <summary>
/// A time pickup that behaves like Buff, but on collision it lowers the shared Speed once and adds
/// 8 to BuffTimeValue for each pickup.
/// </summary>
public class BuffTime : Data {
	public int BuffTimeNumber;
	public string BuffTimeParentName=string.Empty;
	void Update () {
		if (GameObject.Find (BuffTimeParentName).transform.localPosition.y >= 40f) {
			Destroy (GameObject.Find ("BuffTime" + BuffTimeNumber));				
		}		
	}	
	void OnCollisionEnter (){
		AudioManager MyAudio = GameObject.Find ("Music").GetComponent<AudioManager> ();
		audioClip = (AudioClip)Resources.Load ("Sound/S010");
		MyAudio.Play (audioClip, trans);
		// BuffTimeSwitch limits the 0.03 speed drop to the first pickup while it stays true. Later
		// pickups only add time.
		if (BuffTimeSwitch == false) {
			Speed -= 0.03f;
			BuffTimeSwitch = true;
		}
		BuffTimeValue+=8;
		Destroy (GameObject.Find ("BuffTime"+BuffTimeNumber));
	}
}
