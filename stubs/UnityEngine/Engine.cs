// A stand-in for the Unity engine, not Unity itself: values, time, input, levels, logs and
// PlayerPrefs, as the scripts in src/ use them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}
	}

	public static class Time {
		//seconds since the start; each frame adds 1/60.
		public static float time { get; internal set; }
	}

	public enum KeyCode {
		None,
		Escape,
	}

	public static class Input {
		//a touch or a key press holds for one frame.
		public static int touchCount { get; internal set; }
		internal static KeyCode key;

		public static bool GetKeyDown (KeyCode code) {
			return key == code;
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static float Range (float min, float max) {
			return min + (float) random.NextDouble () * (max - min);
		}

		//max is excluded.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do {
					v = new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f));
				} while (v.x * v.x + v.y * v.y + v.z * v.z > 1f);
				return v;
			}
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Handheld {
		//no vibrator: it is printed.
		public static void Vibrate () {
			Console.WriteLine ("vibrate");
		}
	}

	public static class Application {
		public static bool isLoadingLevel {
			get { return Host.loading != null; }
		}

		//the level is built at the start of the next frame; its name matches whatever its case.
		public static void LoadLevel (string name) {
			foreach (string level in Host.levels.Keys) {
				if (string.Equals (level, name, StringComparison.OrdinalIgnoreCase)) {
					Host.loading = level;
					return;
				}
			}
			Console.WriteLine ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void Quit () {
			Host.quit = true;
		}
	}

	public static class PlayerPrefs {
		//kept on disk in the working folder, a key and its value a line.
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read () {
			Dictionary<string, string> prefs = new Dictionary<string, string> ();
			if (File.Exists (file)) {
				foreach (string line in File.ReadAllLines (file)) {
					int tab = line.IndexOf ('\t');
					prefs [line.Substring (0, tab)] = line.Substring (tab + 1);
				}
			}
			return prefs;
		}

		public static void SetString (string key, string value) {
			Dictionary<string, string> prefs = Read ();
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "\t" + p.Value));
		}

		//a missing key gives "".
		public static string GetString (string key) {
			string value;
			return Read ().TryGetValue (key, out value) ? value : "";
		}

		public static void SetInt (string key, int value) {
			SetString (key, value.ToString ());
		}

		//a missing key gives 0.
		public static int GetInt (string key) {
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}

		public static bool HasKey (string key) {
			return Read ().ContainsKey (key);
		}

		public static void DeleteAll () {
			File.Delete (file);
		}
	}
}
