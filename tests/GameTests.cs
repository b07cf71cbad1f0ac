/*
 * Tests the scene that Program builds, one behaviour per test, through its static helpers. xUnit
 * makes a new instance for each test, so the constructor gives every test a fresh storage folder
 * and newly built objects. Static state such as Screen sizes and singletons is not reset between
 * tests.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests {
	public GameTests () {
		// A separate folder per test keeps profile files saved in one test from being loaded by
		// another.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		BuildScene();
	}

	/// <summary>
	/// Find returns the most recently created active object with that name, so messages go to the
	/// newest profile.
	/// </summary>
	static PlayerProfile NewProfile () => new GameObject("PlayerProfile").AddComponent<PlayerProfile>();

	[Fact]
	public void HintsFollowTheStep () {
		Step(TutorialStep.Jump);
		Step(TutorialStep.Flip);
		// Each Step moves the runner 3 further and runs a frame; HoldCamera hides both hints and
		// shows Play, and None hides Play too.
		Step(TutorialStep.HoldCamera);
		Assert.Equal("hints False False, play True", ItemsShown);
		Step(TutorialStep.None);
		Assert.Equal("hints False False, play False", ItemsShown);
	}

	[Fact]
	public void PlayStartsAFreeRun () {
		resetter.tutorialStep = TutorialStep.HoldCamera;
		menu.PlayClicked();
		Assert.False(menu.gameObject.activeSelf || resetter.demoMode);
		// The test expects None, although ResetGame alone would give Jump while isTutorial is
		// true.
		Assert.Equal(TutorialStep.None, resetter.tutorialStep);
	}

	[Fact]
	public void MusicPlaysAndStops () {
		music.PlayMusic();
		Assert.True(music.IsPlaying());
		music.StopMusic();
		Assert.False(music.IsPlaying());
	}

	[Fact]
	public void CameraFollowsTheRunnerUntilHeld () {
		resetter.ResetGame();
		// The runner goes to 3, 6 and then 9 over the three steps, while the camera is expected to
		// stay at 3 from HoldCamera onwards.
		Step(TutorialStep.None);
		Step(TutorialStep.HoldCamera);
		Assert.Equal(3, CameraX);
		resetter.stageCompleted = true;
		Step(TutorialStep.None);
		Assert.Equal(3, CameraX);
	}

	[Fact]
	public void DemoScrollsFromTheRunnerMaster () {
		// This moves RunnerMaster's own transform, not the runner's, and the test expects a camera
		// x of 10.04 to four decimals.
		runnerMaster.transform.position = new Vector3(10, 0, 0);
		Frame();
		Frame();
		Assert.Equal(10 + Defs.TITLE_SCROLL_SPEED * Time.deltaTime, CameraX, 4);
	}

	[Fact]
	public void ResetSetsTheNextBackgroundForTwoFrames () {
		resetter.ResetGame();
		Frame();
		Frame();
		Color before = Camera.main.backgroundColor;
		// A second reset advances ColorManager's index again, so the background must change; the
		// flag still holds after one frame but not after two.
		resetter.ResetGame();
		Frame();
		Assert.NotEqual(before, Camera.main.backgroundColor);
		Assert.True(resetter.colorWasReset);
		Frame();
		Assert.False(resetter.colorWasReset);
	}

	[Fact]
	public void ScreenXOfTheLeftEdgeIsZero () {
		// With 1920x1080 the left edge is -5 times 1920/1080, about -8.889 world units.
		Assert.Equal(0, playerCamera.GetScreenX(-5f * Screen.width / Screen.height), 4);
	}

	[Fact]
	public void ScreenChangeRefitsTheCamera () {
		Screen.width = 1080;
		Screen.height = 1920;
		Frame();
		// Height over width is 16/9 in portrait, so GameEngineCamera should give about 15.802.
		Assert.Equal(5 * 16f / 9 * 16 / 9, Camera.main.orthographicSize, 3);
	}

	[Fact]
	public void ProfileSavedOnPauseIsLoaded () {
		NewProfile().plist["best"] = "42";
		// The true argument is passed through SendMessage's parameter array to OnApplicationPause.
		GameObject.Find("PlayerProfile").SendMessage("OnApplicationPause", true);
		Assert.Equal("42", NewProfile().plist["best"]);
	}

	[Fact]
	public void MissingOrChangedProfileLoadsEmpty () {
		NewProfile().plist["best"] = "42";
		GameObject.Find("PlayerProfile").SendMessage("OnApplicationQuit");
		string path = GameEngineStorage.GetAbsoluteStoragePath("playerProfile_v1.plist");
		// The edit keeps the JSON valid but breaks its match with the stored hash line, so the
		// test expects an empty list.
		File.WriteAllText(path, File.ReadAllText(path).Replace("42", "43"));
		Assert.Empty(NewProfile().plist);
	}
}
