/*
 * Holds the game's mode flags and tutorial step, and puts them back to a fresh-run state on reset.
 */
using UnityEngine;

public class GameResetter : MonoBehaviour {
	public TutorialStep tutorialStep;
	public bool isTutorial = true;
	public bool demoMode = true;
	public bool stageCompleted;
	public bool colorWasReset;
	public int colorResetsDone;

	public void ResetGame () {
		demoMode = false;
		stageCompleted = false;
		// With isTutorial true, which is the default, a reset restarts the tutorial at Jump.
		tutorialStep = isTutorial ? TutorialStep.Jump : TutorialStep.None;
		// Each reset moves the background to the next colour in the cycle, raises colorWasReset
		// and zeroes the counter.
		ColorManager.Instance.ResetColors();
		colorWasReset = true;
		colorResetsDone = 0;
	}
}
