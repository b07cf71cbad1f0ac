/*
 * Builds a small scene by hand, linking components through public fields, then drives it with
 * Frame, which sends Update to three objects in a fixed order. Main runs a scripted session: demo
 * frames, music on and off, a reset into the tutorial, each tutorial step, Play, a switch to
 * portrait and a profile save. The static fields are shared state that the tests also use through
 * a static import. BuildScene must run before Frame, Step or the two properties, since they all
 * read those fields.
 */
using UnityEngine;
using static System.Console;

public static class Program {
	public static GameResetter resetter;
	public static RunnerMaster runnerMaster;
	public static PlayerCamera playerCamera;
	public static MenuTutorial menu;
	public static MusicBox music;
	static GameObject engine;

	/// <summary>
	/// Each call makes new objects and overwrites the fields, but singletons such as
	/// GameEngineAudio are created once per process, so a second call reuses them.
	/// </summary>
	public static void BuildScene () {
		resetter = new GameObject("GameResetter").AddComponent<GameResetter>();
		new GameObject("MenuManager").AddComponent<MenuManager>().gameResetter = resetter;
		runnerMaster = new GameObject("RunnerMaster").AddComponent<RunnerMaster>();
		runnerMaster.runner = new GameObject("Runner");
		GameObject cam = new GameObject("Camera");
		// Camera is added before PlayerCamera so that Camera.main already points at this camera
		// when PlayerCamera starts.
		cam.AddComponent<Camera>();
		playerCamera = cam.AddComponent<PlayerCamera>();
		playerCamera.gameResetter = resetter;
		playerCamera.runnerMaster = runnerMaster;
		GameObject m = new GameObject("MenuTutorial");
		m.AddComponent<SpriteRenderer>();
		m.AddComponent<ColorAdjuster>();
		menu = m.AddComponent<MenuTutorial>();
		menu.gameResetter = resetter;
		menu.playButton = new GameObject("PlayButton");
		menu.tutorialItemsJump = new[] { new GameObject("JumpHint") };
		menu.tutorialItemsFlip = new[] { new GameObject("FlipHint") };
		music = new GameObject("MusicBox").AddComponent<MusicBox>();
		engine = new GameObject("GameEngine");
		engine.AddComponent<GameEngine>();
		// Reading Instance creates the audio singleton on first use; its Awake adds the
		// AudioSource these clips are played through.
		GameEngineAudio.Instance.clickSound = new AudioClip { name = "click" };
		GameEngineAudio.Instance.backgroundMusic = new AudioClip { name = "music" };
		cam.SendMessage("Start");
	}

	/// <summary>
	/// GameEngine goes first, so a screen size change fires its event before the camera and menu
	/// update in that frame; inactive objects are skipped.
	/// </summary>
	public static void Frame () {
		foreach (GameObject g in new[] { engine, playerCamera.gameObject, menu.gameObject })
			if (g.activeSelf) g.SendMessage("Update");
	}

	public static string ItemsShown => $"hints {menu.tutorialItemsJump[0].activeSelf} {menu.tutorialItemsFlip[0].activeSelf}, play {menu.playButton.activeSelf}";
	public static float CameraX => playerCamera.transform.position.x;

	/// <summary>
	/// Puts the runner 3 units ahead of where it is, so over three calls its x goes 3, 6, 9 from 0,
	/// then runs one frame.
	/// </summary>
	public static void Step (TutorialStep step) {
		resetter.tutorialStep = step;
		runnerMaster.runner.transform.position = new Vector3(runnerMaster.GetRunnerPositionX() + 3, 0, 0);
		Frame();
	}

	static void Main () {
		BuildScene();
		for (int i = 0; i < 50; i++) Frame();
		WriteLine($"demo: camera x {CameraX}");
		music.PlayMusic();
		Write($"music: {music.IsPlaying()}, ");
		music.StopMusic();
		WriteLine($"stopped: {music.IsPlaying()}");
		resetter.ResetGame();
		menu.OnMenuShow();
		WriteLine($"tutorial: tint {menu.GetComponent<SpriteRenderer>().color}");
		foreach (TutorialStep step in new[] { TutorialStep.Jump, TutorialStep.Flip, TutorialStep.HoldCamera, TutorialStep.None }) {
			Step(step);
			WriteLine($" {step}: {ItemsShown}, camera x {CameraX}");
		}
		menu.PlayClicked();
		Frame();
		WriteLine($"play: menu {menu.gameObject.activeSelf}, {resetter.tutorialStep}, demo {resetter.demoMode}, camera x {CameraX}, background {Camera.main.backgroundColor}");
		WriteLine($"bounds: {playerCamera.GetScreenX(runnerMaster.GetRunnerPositionX())} {playerCamera.GetCurrentScreenRightXWorldPosition()} {playerCamera.GetCameraBoundExtendX()} {playerCamera.GetCameraBoundExtendY()}");
		// The next Frame sees a size that differs from the cached one and raises the screen change
		// event.
		Screen.width = 1080;
		Screen.height = 1920;
		Frame();
		WriteLine($"portrait: size {Camera.main.orthographicSize}");
		var plist = PlayerProfile.Instance.plist;
		// A missing key counts as 0; a value that is not an integer makes int.Parse throw.
		string starts = plist.GetValueOrDefault("starts", "0");
		plist["starts"] = (int.Parse(starts) + 1).ToString();
		PlayerProfile.Instance.gameObject.SendMessage("OnApplicationQuit");
		WriteLine($"profile: starts before {starts}");
	}
}
