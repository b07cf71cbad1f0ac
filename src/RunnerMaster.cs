/*
 * Gives the runner object's horizontal position.
 */
using UnityEngine;

public class RunnerMaster : MonoBehaviour {
	public GameObject runner;

	public float GetRunnerPositionX () {
		// runner must be set first, or this throws.
		return runner.transform.position.x;
	}
}
