// A plain stand-in for the Unity engine, the host: only what the game calls. No sound device here.
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z);
	public record struct Color(float r, float g, float b);

	public struct Bounds {
		public Vector3 extents;
		public Bounds (Vector3 center, Vector3 size) => extents = new Vector3(size.x / 2, size.y / 2, size.z / 2);
	}

	public class HideInInspector : Attribute { }
	public static class Screen { public static int width = 1920, height = 1080; }
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Application { public static string persistentDataPath = Path.GetTempPath(); }
	public class Transform { public Vector3 position; }

	public class GameObject {
		static List<GameObject> all = new();
		List<Component> components = new();
		public string name;
		public Transform transform = new();
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			all.Add(this);
		}

		public static GameObject Find (string name) => all.FindLast(g => g.activeSelf && g.name == name);
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			// Only Awake runs here; Unity also calls Start before a component's first Update,
			// which this stub never does, so Program sends Start itself.
			Call(component, "Awake");
			return component;
		}

		public void SendMessage (string methodName, params object[] value) {
			foreach (Component c in components.ToArray()) Call(c, methodName, value);
		}

		static void Call (Component c, string methodName, params object[] value) =>
			c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value);
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }
	public class SpriteRenderer : Component { public Color color; }
	public class AudioClip { public string name; }

	public class Camera : Component {
		public static Camera main;
		public Color backgroundColor;
		public float orthographicSize = 5;
		/// <summary>
		/// Each new Camera becomes main here, whereas Unity picks the main camera by its MainCamera
		/// tag.
		/// </summary>
		public Camera () => main = this;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
		public void PlayOneShot (AudioClip clip) => Console.WriteLine("(sound) " + clip.name);
	}
}
