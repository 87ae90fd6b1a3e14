using UnityEngine;

/// <summary>
/// Plays the scene's sounds by clip name ("Jump", "Hit") through the AudioSource beside it.
/// </summary>
public class AudioManager : MonoBehaviour {

	static AudioManager instance;
	public static AudioManager Instance{
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(AudioManager)) as AudioManager;
			}
			return instance;
		}
	}
	public AudioClip[] clips;

	public void PlayAudioPlay(string name)
	{
		foreach (AudioClip clip in clips) {
			if (clip.name == name) {
				GetComponent<AudioSource> ().PlayOneShot (clip);
			}
		}
	}
}
