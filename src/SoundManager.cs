using UnityEngine;

public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Plays the clip Resources/soundName from a new AudioSource on this object.
	/// </summary>
	public void AddFxSound(string soundName, float volume, bool loop)
	{
		AudioSource source = gameObject.AddComponent<AudioSource>();
		source.clip = Resources.Load(soundName) as AudioClip;
		source.volume = volume;
		source.loop = loop;
		source.Play();
	}
}
