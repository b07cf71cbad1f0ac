/*
 * A base menu whose showing activates its object and whose Update does nothing.
 */
using UnityEngine;

public class GameEngineMenu : MonoBehaviour {
	public virtual void OnMenuShow () {
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Empty here, so subclasses decide what happens per frame.
	/// </summary>
	public virtual void Update () {
	}
}
