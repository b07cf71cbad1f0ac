/*
 * Gives each type one lazily made instance, created on a new GameObject on first access.
 */
using System.Reflection;
using UnityEngine;

public class GameEngineSingleton<T> : MonoBehaviour where T : Component, new() {
	static T instance;

	/// <summary>
	/// The object is named after the type's PrefabAttribute if it has one, otherwise after the
	/// type.
	/// </summary>
	public static T Instance => instance ??=
		new GameObject(typeof(T).GetCustomAttribute<PrefabAttribute>()?.name ?? typeof(T).Name).AddComponent<T>();
}
