// A plain stand-in for the Unity engine, which can't be had here.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 { public float x, y; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion { }

	public static class Time { public static float deltaTime, time; }

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key) => values.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public class Object {
		float destroyTime = float.PositiveInfinity;

		/// <summary>
		/// Here a destroyed object turns false as soon as Time.time reaches the set time, so t 0
		/// acts at once, while Unity waits until the current update loop ends; destroying a
		/// component or a parent leaves that component and the children alive here, unlike Unity.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) { obj.destroyTime = Time.time + t; }

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = original.Copy (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static implicit operator bool (Object obj) {
			Object o = obj is Component c ? c.gameObject : obj;
			return o != null && Time.time < o.destroyTime;
		}
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.Find (c => c is T) as T;

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// A message that no component has is ignored here, while Unity by default logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = (GameObject)MemberwiseClone ();
			copy.components = components.ConvertAll (c => c.CopyTo (copy));
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.children = new List<Transform> ();
			copy.transform.parent = parent;
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public bool CompareTag (string tag) => gameObject.tag == tag;

		internal Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Material { public Vector2 mainTextureOffset; }

	public class MeshRenderer : Component { public Material material = new Material (); }

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition, localScale = new Vector3 (1f, 1f, 1f);
		public Quaternion rotation;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove (this);
				(parentTransform = value)?.children.Add (this);
			}
		}

		/// <summary>
		/// Parent rotation and scale are ignored here, unlike Unity.
		/// </summary>
		public Vector3 position {
			get => parent != null ? parent.position + localPosition : localPosition;
			set => localPosition = parent != null ? value - parent.position : value;
		}

		public void Translate (Vector3 translation) { localPosition += translation; }
	}

	// Orthographic, 10 units high; the screen's bottom edge is y 0.
	public class Camera : Component {
		public static Camera main;

		public Vector3 WorldToScreenPoint (Vector3 position) => (position - transform.position + new Vector3 (5f, 5f, 0f)) * 10f;
	}
}
