/*
 * Builds one AudioSource per assigned clip on this object at start, for the button and photo
 * sounds that other scripts play. A source stays null when its clip is unassigned.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	[HideInInspector]
	public AudioSource ButtonAudioSource;
	[HideInInspector]
	public AudioSource photoAudioSource;

	public AudioClip photoAudioClip;
	public AudioClip ButtonAudioClip;
	// Use this for initialization
	void Start () {
		if (ButtonAudioClip) {
			ButtonAudioSource = CreateAudioSource (ButtonAudioClip,this.gameObject);
		}
		if (photoAudioClip) {
			photoAudioSource = CreateAudioSource (photoAudioClip,this.gameObject);
		}

	}

	public void ButtonClick(){
		ButtonAudioSource.Play ();
	}

	/// <summary>
	/// Each returned source loops off, stays silent until played and uses linear distance rolloff.
	/// </summary>
	public AudioSource CreateAudioSource (AudioClip clip,GameObject gameObject){
		AudioSource audioSource = gameObject.AddComponent<AudioSource>(); 
		audioSource.clip = clip;
		audioSource.playOnAwake = false;
		audioSource.loop = false;
		audioSource.rolloffMode = AudioRolloffMode.Linear;
		audioSource.Stop ();
		return audioSource;
	}
}
