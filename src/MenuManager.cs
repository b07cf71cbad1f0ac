/*
 * Starts a game from a menu by hiding that menu and then resetting.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	public GameResetter gameResetter;

	public void StartGame (GameEngineMenu menu) {
		menu.gameObject.SetActive(false);
		gameResetter.ResetGame();
	}
}
