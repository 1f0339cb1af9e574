// Stand-in for the Unity engine's loop: the build's scenes, the loaded scene's objects, frames,
// time, logging, saved settings and scene loading. Nothing is simulated or drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		static List<(string name, Action create)> scenes;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static int loadedLevel;

		// Takes the scenes in build order and loads the first, as the engine does when it starts.
		public static void Start (List<(string name, Action create)> buildOrder) {
			scenes = buildOrder;
			Load (0);
		}

		// Ends the loaded scene's objects and creates the new scene's.
		internal static void Load (int index) {
			objects.Clear ();
			loadedLevel = index;
			scenes [index].create ();
		}

		internal static void Load (string name) {
			Load (scenes.FindIndex (s => s.name == name));
		}

		// One frame: Start once for each script of an active object, then FixedUpdate and Update.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			foreach (string step in new[] { "Start", "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour script in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ()) {
					if (!script.gameObject.activeSelf || !objects.Contains (script.gameObject) || (step == "Start" && script.started)) {
						continue;
					}
					if (step == "Start") {
						script.started = true;
					}
					script.Call (step, null);
				}
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void LoadLevel (int index) {
			Engine.Load (index);
		}

		public static void LoadLevel (string name) {
			Engine.Load (name);
		}

		// No browser here: the address is printed.
		public static void OpenURL (string url) {
			Console.WriteLine ("Open " + url);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue) {
			return prefs.TryGetValue (key, out object value) && value is T found ? found : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (int sceneBuildIndex) {
			Engine.Load (sceneBuildIndex);
		}
	}
}
