/*
 * Fits an orthographic camera to the current screen aspect.
 */
using UnityEngine;

public class GameEngineCamera : GameEngineSingleton<GameEngineCamera> {
	public void UpdateCameraFOV_VerticalMinus (Camera cam) {
		// Keeps the visible half-width at 80/9 units: 1920x1080 gives size 5, while 1080x1920
		// gives about 15.80.
		cam.orthographicSize = 5 * 16f / 9 * Screen.height / Screen.width;
	}
}
