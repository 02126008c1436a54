/*
 * Tapping a stink object plays a sound, decrements DataStinkValue, empties its slot in
 * DataStinkNumber and destroys the object named StinkComponent.
 */
using UnityEngine;

public class StinkScript : Data
{
	public int StinkNumber;
	public string StinkComponent=string.Empty;

	void OnMouseDown ()
	{
		AudioManager music = GameObject.Find ("music").GetComponent<AudioManager> ();
		audioClip = Resources.Load<AudioClip> ("Sound/S001");
		music.Play (audioClip, trans);
		DataStinkValue--;
		DataStinkNumber[StinkNumber]=string.Empty;
		Destroy(GameObject.Find(StinkComponent));
	}
}
