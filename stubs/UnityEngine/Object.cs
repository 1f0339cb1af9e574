// Stand-in for the Unity engine's objects: a flat scene of game objects, no parenting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			Engine.objects.Remove (obj as GameObject);
		}

		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Calls the named method of this script, public or not, if it has one.
		internal void Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Calls the named method, public or not, on each script of this object, as the engine
		// does for triggers and collisions.
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				script.Call (methodName, value);
			}
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}
	}

	// position and localPosition are one, since nothing is parented.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion localRotation;

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 TransformDirection (Vector3 direction) {
			float angle = localRotation.angle;
			return new Vector3 (direction.x * MathF.Cos (angle) - direction.y * MathF.Sin (angle), direction.x * MathF.Sin (angle) + direction.y * MathF.Cos (angle), direction.z);
		}
	}
}
