// Stand-in for the Unity engine's static services: Time, PlayerPrefs (in memory), Application,
// Screen, Input (values that the host sets), Debug, and small types the scripts name.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt (string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat (string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
		public static string GetString (string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt (string key, int value) => values[key] = value;
		public static void SetFloat (string key, float value) => values[key] = value;
		public static void SetString (string key, string value) => values[key] = value;
		public static bool HasKey (string key) => values.ContainsKey(key);
		/// <summary>
		/// Writes nothing in this stub, unlike Unity, which saves the prefs to disk.
		/// </summary>
		public static void Save () { }
		public static void DeleteAll () => values.Clear();
	}

	public static class Application {
		/// <summary>
		/// Settable here so a host or test can name the open scene; Unity's loadedLevelName is
		/// read-only.
		/// </summary>
		public static string loadedLevelName { get; set; } = "";

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
			PlayerLoop.EndScene();
		}

		public static void OpenURL (string url) => Debug.Log("OpenURL " + url);
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		/// <summary>
		/// Settable here, unlike Unity, where width and height are read-only.
		/// </summary>
		public static int width { get; set; }
		public static int height { get; set; }
		public static bool fullScreen { get; private set; }
		public static ScreenOrientation orientation { get; set; }

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public class Gyroscope {
		public bool enabled;
		public Quaternion attitude;
	}

	public static class Input {
		public static bool isGyroAvailable;
		public static readonly Gyroscope gyro = new Gyroscope();
		public static Vector3 acceleration;
		public static bool[] mouseButtons = new bool[3], mouseButtonsUp = new bool[3];

		public static bool GetMouseButton (int button) => mouseButtons[button];
		public static bool GetMouseButtonUp (int button) => mouseButtonsUp[button];
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public class GUIStyle { }

	public class UnassignedReferenceException : Exception {
		public UnassignedReferenceException (string message) : base(message) { }
	}

	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) { }
	}
}
