/*
 * Forwards background music play, stop and is-playing calls to the shared GameEngineAudio
 * instance, keeping no state of its own.
 */
using UnityEngine;

public class MusicBox : MonoBehaviour {

	public void PlayMusic () {
        GameEngineSingleton<GameEngineAudio>.Instance.PlayBackgroundMusic();
	}

	public void StopMusic () {
        GameEngineSingleton<GameEngineAudio>.Instance.StopBackgroundMusic();
	}
	
	public bool IsPlaying () {
        return GameEngineSingleton<GameEngineAudio>.Instance.IsBackgroundMusicPlaying();
	}
}
