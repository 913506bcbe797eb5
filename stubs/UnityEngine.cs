// Stand-in for the Unity engine, which is not rebuilt: only the members that the scripts, the example and the tests call.
#pragma warning disable CS0660, CS0661
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		bool destroyed;

		/// <summary>
		/// Only the component list is cloned, shallowly, and the rotation is ignored, unlike Unity,
		/// which copies the whole child hierarchy and applies the rotation.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			foreach (var component in source.components) {
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy as T;
		}

		/// <summary>
		/// Removal happens at once in this stub, whereas Unity destroys objects at the end of the
		/// current frame.
		/// </summary>
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}

		public static bool operator == (Object a, Object b) {
			return Gone(a) ? Gone(b) : ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		static bool Gone (Object obj) {
			return obj is null || obj.destroyed;
		}

		internal static void Call (object target, string method, params object[] args) {
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform = new Transform();

		public GameObject (string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find (string name) {
			return scene.Find(obj => obj.name == name);
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void BroadcastMessage (string methodName, object value, SendMessageOptions options) {
			foreach (var obj in scene.ToList())
				for (var t = obj.transform; t != null; t = t.parent)
					if (t == transform)
						foreach (var component in obj.components) Call(component, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform {
		public Vector3 position;
		/// <summary>
		/// Starts at zero in this stub, unlike Unity, whose default scale is one on each axis.
		/// </summary>
		public Vector3 localScale;
		public Transform parent;
	}

	public class Camera : Component {
		public static Camera main;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public int sortingOrder;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion {
		/// <summary>
		/// All fields are zero in this stub, unlike Unity's identity, whose w is one.
		/// </summary>
		public static Quaternion identity;
	}

	public struct Color {
		public float a;
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs(f);
		public static float Clamp (float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public static class Time {
		public static float deltaTime { get; private set; }
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void Step (float seconds) {
			deltaTime = seconds;
			foreach (var obj in GameObject.scene.ToList())
				foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList()) {
					if (started.Add(behaviour)) Object.Call(behaviour, "Start");
					Object.Call(behaviour, "Update");
				}
		}
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public Color color;
	}
}

namespace UnityEngine.SceneManagement {
	public class SceneManager { }
}
