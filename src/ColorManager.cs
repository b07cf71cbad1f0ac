/*
 * Holds a fixed cycle of background colours and the index of the current one.
 */
using UnityEngine;

public class ColorManager : GameEngineSingleton<ColorManager> {
	Color[] backgroundColors = { new Color(0.2f, 0.5f, 0.8f), new Color(0.9f, 0.5f, 0.2f), new Color(0.3f, 0.7f, 0.4f) };
	int current;

	public void ResetColors () {
		// Advances cyclically: index 0 becomes 1, then 2, then wraps back to 0.
		current = (current + 1) % backgroundColors.Length;
	}

	public Color GetCameraBackgroundColor () {
		return backgroundColors[current];
	}
}
