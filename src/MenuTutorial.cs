/*
 * Shows tutorial hint objects step by step as the shared GameResetter's tutorial step advances,
 * and lets the player leave the tutorial through the play button. OnMenuShow hides every item
 * before the base show and the color pass. Update then polls the step each frame and toggles the
 * jump items, the flip items and the play button to match. PlayClicked clears the tutorial flag
 * and hands this menu to the MenuManager to start the game.
 */
using UnityEngine;

public class MenuTutorial : GameEngineMenu {
    public GameObject playButton;
    public GameResetter gameResetter;
    public GameObject[] tutorialItemsJump;
    public GameObject[] tutorialItemsFlip;

    public override void OnMenuShow () {
        // Starting from a blank menu keeps items left active by an earlier showing hidden until
        // Update picks the current step.
        DeactivateAllItems();
        base.OnMenuShow();
        ColorAdjuster ca = GetComponent<ColorAdjuster>();
        ca.AdjustMenuColors(gameObject);
    }

    /// <summary>
    /// Each step switches off the items of the step before; the default branch clears them all once
    /// the step leaves the known states.
    /// </summary>
    public override void Update() {
        switch (gameResetter.tutorialStep) {
            case TutorialStep.Jump:
                ActivateJumpTutorial(true);
                break;
            case TutorialStep.Flip:
                ActivateJumpTutorial(false);
                ActivateFlipTutorial(true);
                break;
            case TutorialStep.HoldCamera:
                ActivateFlipTutorial(false);
                // Nothing in this class turns the play button off again except DeactivateAllItems.
                playButton.SetActive(true);
                break;
            default:
                DeactivateAllItems();
                break;
        }
    }

    void DeactivateAllItems() {
        playButton.SetActive(false);
        ActivateJumpTutorial(false);
        ActivateFlipTutorial(false);
    }

    void ActivateJumpTutorial(bool activate) {
        for (int i = 0; i < tutorialItemsJump.Length; i++) {
            GameObject g = tutorialItemsJump[i];
            g.SetActive(activate);
        }
    }
    void ActivateFlipTutorial(bool activate) {
        for (int i = 0; i < tutorialItemsFlip.Length; i++) {
            GameObject g = tutorialItemsFlip[i];
            g.SetActive(activate);
        }
    }

	public void PlayClicked () {
        GameEngineSingleton<GameEngineAudio>.Instance.Click();
        gameResetter.isTutorial = false;
		MenuManager mm = GameObject.Find("MenuManager").GetComponent<MenuManager>();
		mm.StartGame(this);
	}

}
