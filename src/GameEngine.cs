/*
 * Watches the screen size each frame and raises a static event when it differs from the last size
 * seen.
 */
using UnityEngine;

public class GameEngine : MonoBehaviour {
	public static event Action screenPropertiesChanged;
	int screenWidth, screenHeight;

	void Update () {
		// Both fields start at 0, so the first Update always raises the event.
		if (Screen.width != screenWidth || Screen.height != screenHeight) {
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			screenPropertiesChanged?.Invoke();
		}
	}
}
