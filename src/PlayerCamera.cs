/*
 * Moves the camera sideways with the runner and reports the camera's world-space view bounds.
 * Awake computes the bounds once from the orthographic size and the screen aspect. Start
 * subscribes to screen changes, and it resets for play or only sets the background color in demo
 * mode. In demo mode Update scrolls ahead of the runner master. Otherwise it follows the runner's
 * x.
 */
using UnityEngine;

public class PlayerCamera : MonoBehaviour {

	public GameResetter gameResetter;
	public RunnerMaster runnerMaster;

	Bounds bounds;
	bool calculatedCameraStartPos = false;
	bool introDone = false;
	bool firstTick = true;
	
    float demoPositionX = 0;

	void Start() {
        GameEngine.screenPropertiesChanged += OnScreenPropertiesChanged;
		if (gameResetter.demoMode == false) {
			Reset();
		} else {
            AdjustColor();
		}
	}

    public void OnScreenPropertiesChanged() {
        GameEngineSingleton<GameEngineCamera>.Instance.UpdateCameraFOV_VerticalMinus(Camera.main);
    }

	void Awake() {
		CalculateBounds();
	}

	public Bounds GetBounds () {
		return bounds;
	}

	public float GetScreenX (float worldX) {
		// Maps a world x to an x measured from the camera's left edge: with the camera at 10 and a
		// half width of 5, world x 12 gives 12 - 10 + 5 = 7.
		return worldX - gameObject.transform.position.x + bounds.extents.x;
	}

	public void Reset() {
		calculatedCameraStartPos = false;
		introDone = false;
		firstTick = true;
        demoPositionX = 0;
        AdjustColor();
    }
	
    void AdjustColor() {
    	Camera.main.backgroundColor = ColorManager.Instance.GetCameraBackgroundColor();
    }

	void Update () {
        if (gameResetter.colorWasReset) {
            AdjustColor();
            gameResetter.colorResetsDone += 1;
            // The shared flag is cleared only when the counter equals 2 exactly.
            if (gameResetter.colorResetsDone == 2) {
                gameResetter.colorWasReset = false;
            }
        }

		if (gameResetter.demoMode) {
            float mX = runnerMaster.transform.position.x + demoPositionX;
		    demoPositionX += Defs.TITLE_SCROLL_SPEED * Time.deltaTime;
		    Vector3 l = gameObject.transform.position;
		    l.x = mX;
		    gameObject.transform.position = l;
		} else {
			// While the tutorial holds the camera or the stage is completed, the camera stays
			// where it is.
			if (gameResetter.tutorialStep != TutorialStep.HoldCamera && gameResetter.stageCompleted == false) {
		        float mX = runnerMaster.GetRunnerPositionX();
			    Vector3 l = gameObject.transform.position;
			    l.x = mX;
			    gameObject.transform.position = l;
			}
		}
	}

	void CalculateBounds() {
		float screenRatio = (float)Screen.width/Screen.height;
	    float camHeight = Camera.main.orthographicSize * 2;
    	bounds = new Bounds(                                                              
        	GetComponent<Camera>().transform.position,
        	new Vector3(camHeight * screenRatio, camHeight, 0) );
	}
	
	public float GetCameraBoundExtendX () {
		return bounds.extents.x;
	}
	
	public float GetCameraBoundExtendY () {
		return bounds.extents.y;
	}
	
	public float GetCurrentScreenRightXWorldPosition () {
		return gameObject.transform.position.x + bounds.extents.x;
	}
}
