// Stand-in for the Unity engine, not Unity itself: what src/Assets calls, and what the engine's part needs to drive the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform> ();
		public Transform parent {
			get;
			set {
				field?.children.Remove (this);
				field = value;
				value?.children.Add (this);
			}
		}
		public int childCount => children.Count;
		public Transform GetChild (int index) => children[index];
	}

	public class GameObject {
		// the loaded scene's objects; the engine's part clears it
		public static readonly List<GameObject> scene = new List<GameObject> ();
		public string name, tag;
		public readonly Transform transform = new Transform ();
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			scene.Add (this);
		}

		public static GameObject Find (string name) => scene.Find (o => o.name == name);

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		// calls the method of that name, private ones too, on each component, with the value where it takes one
		public void SendMessage (string methodName, object value = null) {
			foreach (var component in components) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				// A method no component has is skipped silently here, while Unity by default logs
				// an error.
				method?.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public record struct Vector3 (float x, float y, float z);

	public enum KeyCode { E }

	public static class Input {
		// the keys going down and up this frame, set by the engine's part
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> (), keysUp = new HashSet<KeyCode> ();
		public static bool GetKeyDown (KeyCode key) => keysDown.Contains (key);
		public static bool GetKeyUp (KeyCode key) => keysUp.Contains (key);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// This only records the name; Unity also loads the scene.
		/// </summary>
		public static void LoadLevel (string name) => loadedLevelName = name;
	}
}
