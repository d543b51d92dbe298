/*
 * Awake makes the latest manager the static Instance; PlayOneShot plays a given clip on a given
 * source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager		Instance;
	public AudioSource				audioSourceGamePlay;
	public AudioClip				btnclick;

	void Awake () {
		Instance = this;
	}

	public void PlayOneShot(AudioSource _source, AudioClip _clip)
	{
		_source.PlayOneShot(_clip);
	}
}
