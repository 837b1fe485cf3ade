// A stand-in for the Unity engine, not Unity itself: the objects, components and messages that the
// scripts in src/ use. Host runs them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		//copy the object into the scene at the position; the copy's Awake runs at once.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject) original).Copy (position);
			copy.transform.rotation = rotation;
			Host.Add (copy);
			return copy;
		}

		//the object and its children go at the end of the frame.
		public static void Destroy (Object obj) {
			if (obj != null)
				Host.destroyed.Add ((GameObject) obj);
		}

		//the object stays when the next level loads.
		public static void DontDestroyOnLoad (Object obj) {
			((GameObject) obj).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		public List<Component> components = new List<Component> ();
		//children's positions are offsets from this object until it is copied.
		public List<GameObject> children = new List<GameObject> ();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
		}

		public GUIText guiText {
			get { return GetComponent<GUIText> (); }
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T) c;
			return null;
		}

		public Component AddComponent (Type type) {
			Component c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		//only objects in the scene are found, never a prefab.
		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.scene.Find (g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Host.scene.FindAll (g => g.tag == tag).ToArray ();
		}

		//a copy with the tag, name, components and their field values, and the children at their offsets.
		internal GameObject Copy (Vector3 position) {
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.transform.position = position;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				c.CopyTo (copy);
			foreach (GameObject child in children)
				copy.children.Add (child.Copy (position + child.transform.position));
			return copy;
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource> (); }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal void CopyTo (GameObject go) {
			Component copy = (Component) MemberwiseClone ();
			copy.gameObject = go;
			go.components.Add (copy);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		//a message is found by name, private or public; a script without it ignores it.
		internal void Send (string message, params object[] args) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		//no sound device: the clip's name is printed.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Console.WriteLine ("sound: " + clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Sprite : Object {
	}

	public class Animator : Behaviour {
		public float speed = 1f;
	}

	public class Camera : Behaviour {
		//the Camera on the object tagged MainCamera.
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}
}
