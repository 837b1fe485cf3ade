// A stand-in for the Unity engine, not Unity itself: the host's part, for play/ and the tests. It
// gives a level name its builder, runs the frames, passes on clicks, contacts, touches and keys, and
// prints the screen as text, since there is no renderer, no physics and no sound device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace UnityEngine {

	public static class Host {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static List<GameObject> scene = new List<GameObject> ();
		public static string level = "";
		public static bool quit;
		internal static string loading;
		internal static List<GameObject> destroyed = new List<GameObject> ();

		//an empty scene at time 0.
		public static void Reset () {
			scene.Clear ();
			destroyed.Clear ();
			level = "";
			loading = null;
			quit = false;
			Time.time = 0f;
		}

		//the object and every object under it.
		static List<GameObject> Tree (GameObject go) {
			List<GameObject> all = new List<GameObject> { go };
			foreach (GameObject child in go.children)
				all.AddRange (Tree (child));
			return all;
		}

		static List<MonoBehaviour> Behaviours (IEnumerable<GameObject> objects) {
			return objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
		}

		//place an object and its children in the scene; their Awake runs at once.
		internal static void Add (GameObject go) {
			List<GameObject> all = Tree (go);
			scene.AddRange (all);
			foreach (MonoBehaviour b in Behaviours (all))
				b.Send ("Awake");
		}

		//the objects still in the scene leave it, and their OnDestroy runs.
		static void Remove (IEnumerable<GameObject> objects) {
			List<GameObject> gone = objects.Where (scene.Contains).Distinct ().ToList ();
			scene.RemoveAll (gone.Contains);
			foreach (MonoBehaviour b in Behaviours (gone))
				b.Send ("OnDestroy");
		}

		//one frame: the pending level, Start, FixedUpdate and Update, then the destroys.
		public static void Frame () {
			if (loading != null) {
				Remove (scene.Where (g => !g.kept).ToList ());
				level = loading;
				loading = null;
				levels [level] ();
			}
			List<MonoBehaviour> live = Behaviours (scene);
			foreach (MonoBehaviour b in live) {
				if (!b.started) {
					b.started = true;
					b.Send ("Start");
				}
			}
			foreach (MonoBehaviour b in live)
				b.Send ("FixedUpdate");
			foreach (MonoBehaviour b in live)
				b.Send ("Update");
			List<GameObject> ending = destroyed.SelectMany (Tree).ToList ();
			destroyed.Clear ();
			Remove (ending);
			Time.time += 1f / 60f;
			Input.touchCount = 0;
			Input.key = KeyCode.None;
		}

		//one finger on the screen for the next frame.
		public static void Touch () {
			Input.touchCount = 1;
		}

		//a key pressed for the next frame.
		public static void Key (KeyCode code) {
			Input.key = code;
		}

		public static void Click (GameObject go) {
			foreach (MonoBehaviour b in Behaviours (new[] { go }))
				b.Send ("OnMouseDown");
		}

		//both objects hear of the contact, each with the other.
		public static void Contact (GameObject a, GameObject b) {
			foreach (MonoBehaviour m in Behaviours (new[] { a }))
				m.Send ("OnCollisionEnter2D", new Collision2D { gameObject = b });
			foreach (MonoBehaviour m in Behaviours (new[] { b }))
				m.Send ("OnCollisionEnter2D", new Collision2D { gameObject = a });
		}

		//the level, the time, the music, then each object: tag or name, position, scale, text.
		public static string Screen () {
			bool playing = scene.Any (g => g.GetComponent<AudioSource> ()?.isPlaying == true);
			StringBuilder screen = new StringBuilder ();
			screen.AppendLine (level + "  " + Time.time.ToString ("0.00", CultureInfo.InvariantCulture) + " s  " + (playing ? "audio playing" : "audio silent"));
			foreach (GameObject g in scene) {
				screen.Append ("  " + (g.tag == "Untagged" ? g.name : g.tag) + " " + Show (g.transform.position));
				Vector3 scale = g.transform.localScale;
				if (scale.x != 1f || scale.y != 1f || scale.z != 1f)
					screen.Append (" scale " + Show (scale));
				if (g.guiText != null)
					screen.Append (" \"" + g.guiText.text + "\"");
				screen.AppendLine ();
			}
			return screen.ToString ();
		}

		static string Show (Vector3 v) {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
		}
	}
}
