/*
 * Plays a sound effect: each clip plays on a new object named "Sound: " + the clip's name, under
 * the emitter when one is given, and the object goes when the clip ends.
 */
using UnityEngine;

public class AudioManager : Data
{
	public void Play (AudioClip clip, Transform emitter)
	{
		GameObject SoundGO=new GameObject("Sound: "+clip.name);
		if(emitter!=null) SoundGO.transform.parent=emitter;
		AudioSource source=SoundGO.AddComponent<AudioSource>();
		source.clip=clip;
		source.Play();
		Destroy(SoundGO,clip.length);
	}
}
