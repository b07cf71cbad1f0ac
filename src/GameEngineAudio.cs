/*
 * Plays a click clip and background music through a single AudioSource created when the component
 * wakes.
 */
using UnityEngine;

public class GameEngineAudio : GameEngineSingleton<GameEngineAudio> {
	public AudioClip clickSound, backgroundMusic;
	AudioSource source;

	void Awake () {
		// Every other method uses source, so they fail if Awake has not run.
		source = gameObject.AddComponent<AudioSource>();
	}

	public void Click () {
		source.PlayOneShot(clickSound);
	}

	public void PlayBackgroundMusic () {
		source.clip = backgroundMusic;
		source.Play();
	}

	public void StopBackgroundMusic () {
		source.Stop();
	}

	public bool IsBackgroundMusicPlaying () {
		return source.isPlaying;
	}
}
