/*
 * Tints a menu sprite with the background colour that ColorManager currently holds.
 */
using UnityEngine;

public class ColorAdjuster : MonoBehaviour {
	public void AdjustMenuColors (GameObject menu) {
		// The menu object needs a SpriteRenderer, or GetComponent gives null and this throws.
		menu.GetComponent<SpriteRenderer>().color = ColorManager.Instance.GetCameraBackgroundColor();
	}
}
