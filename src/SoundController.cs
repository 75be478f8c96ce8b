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

	public AudioSource CreateAudioSource (AudioClip clip,GameObject gameObject){
		AudioSource oldaudioSource = gameObject.AddComponent<AudioSource>(); 
		oldaudioSource.clip = clip;
		oldaudioSource.playOnAwake = false;
		oldaudioSource.loop = false;
		oldaudioSource.rolloffMode = AudioRolloffMode.Linear;
		oldaudioSource.Stop ();
		return oldaudioSource;
	}
}
