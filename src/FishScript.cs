/*
 * A gold fish on the course, named "Fish"+FishValue. Touching it plays a sound, counts one more
 * fish in Distance and removes it.
 */
using UnityEngine;

public class FishScript : Data
{
	public int FishValue;

	void OnCollisionEnter ()
	{
		AudioManager music = GameObject.Find ("Music").GetComponent<AudioManager> ();
		audioClip = Resources.Load<AudioClip> ("Sound/S003");
		music.Play (audioClip, trans);//吃魚音效
		Distance++;
		Destroy (GameObject.Find ("Fish" + FishValue));
	}
}
