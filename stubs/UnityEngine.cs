// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call, run as
// Unity runs them, and Host, the few members the example and the tests use to do Unity's part:
// build a scene by name, run frames, click an object by name, read the prefs, objects and labels.
// Nothing is drawn; a click is on one named object, not on a point of the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray { }

	public struct RaycastHit {
		public BoxCollider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public struct Matrix4x4 { }

	public enum FontStyle { Normal, Bold }

	public class GUIStyle {
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class HideInInspector : Attribute { }

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal bool kept;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}
		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour) Host.call (component as MonoBehaviour, "Awake");
			return component;
		}
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return gameObject.GetComponent<Camera> (); } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
		public string name { get { return gameObject.name; } }
	}

	public class Camera : Behaviour {
		// The camera of the first active object tagged MainCamera.
		public static Camera main {
			get {
				var found = Host.objects.FirstOrDefault (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null);
				return found == null ? null : found.GetComponent<Camera> ();
			}
		}
		/// <summary>
		/// The position is ignored and the ray is empty, unlike Unity, which casts a ray from the
		/// camera through that screen point.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 position) { return new Ray (); }
	}

	public class BoxCollider : Behaviour { }

	public class SpriteRenderer : Behaviour { }

	public class GUITexture : Behaviour {
		public Rect pixelInset;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) { Debug.Log (message); }
		public static void DontDestroyOnLoad (Component target) { target.gameObject.kept = true; }
		public void Invoke (string methodName, float time) { Host.later (this, methodName, null, time); }
		public void CancelInvoke (string methodName) { Host.pending.RemoveAll (p => p.owner == this && p.method == methodName); }
		public void StartCoroutine (IEnumerator routine) { Host.resume (this, routine); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Time {
		/// <summary>
		/// This is a fixed 0.02 s, unlike Unity, where it is the real time the last frame took.
		/// </summary>
		public static float deltaTime { get { return Host.frameMs / 1000f; } }
	}

	public static class Screen {
		/// <summary>
		/// These are plain fields fixed at 1280 x 720, unlike Unity, which reports the real screen
		/// size through read-only properties.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		public static Color contentColor;
		/// <summary>
		/// Nothing is drawn and the style is ignored; unlike Unity, the text is only recorded in
		/// Host.labels.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { Host.labels.Add ("label at (" + position.x + ", " + position.y + "): " + text); }
	}

	public static class Input {
		/// <summary>
		/// This is always zero here, unlike Unity, which gives the pointer's position in pixels.
		/// </summary>
		public static Vector3 mousePosition { get { return new Vector3 (); } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && Host.clicked != null; }
	}

	public static class Physics {
		// The ray hits the clicked object while it is active and has an enabled collider.
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity) {
			var target = Host.clicked == null ? null : Host.target (Host.clicked);
			hit = new RaycastHit { collider = target == null ? null : target.GetComponent<BoxCollider> () };
			return target != null;
		}
	}

	public static class Application {
		// As in Unity, the scene changes at the start of the next frame.
		public static void LoadLevel (string name) {
			if (Host.scenes.ContainsKey (name)) Host.nextScene = name;
			else Debug.Log ("Level '" + name + "' couldn't be loaded because it is not in the build");
		}
		public static float GetStreamProgressForLevel (string levelName) { return Host.scenes.ContainsKey (levelName) ? 1 : 0; }
		public static void OpenURL (string url) { Console.WriteLine ("open URL: " + url); }
	}

	public static class PlayerPrefs {
		public static bool HasKey (string key) { return Host.prefs.ContainsKey (key); }
		public static int GetInt (string key) { object value; return Host.prefs.TryGetValue (key, out value) && value is int ? (int)value : 0; }
		public static string GetString (string key) { object value; return Host.prefs.TryGetValue (key, out value) && value is string ? (string)value : ""; }
		public static void SetInt (string key, int value) { Host.prefs[key] = value; }
		public static void SetFloat (string key, float value) { Host.prefs[key] = value; }
	}

	// Unity's part, for the example and the tests.
	public static class Host {
		public const int frameMs = 20;
		public static int now;
		public static string scene, nextScene, clicked;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> (StringComparer.OrdinalIgnoreCase);
		public static List<GameObject> objects = new List<GameObject> ();
		public static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static List<string> labels = new List<string> ();
		internal static List<Pending> pending = new List<Pending> ();

		internal class Pending {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public int due;
		}

		public static void reset () {
			now = 0;
			scene = nextScene = clicked = null;
			scenes.Clear ();
			objects.Clear ();
			prefs.Clear ();
			labels.Clear ();
			pending.Clear ();
			Prime31.GoogleIABManager.reset ();
		}

		public static void load (string name) {
			Application.LoadLevel (name);
			frame ();
		}

		public static void wait (float seconds) {
			for (int ms = 0; ms < seconds * 1000 - 1; ms += frameMs) frame ();
		}

		// Clicks the object of that name for one frame; false when nothing active answers to it.
		public static bool click (string name) {
			if (target (name) == null) return false;
			clicked = name;
			frame ();
			clicked = null;
			return true;
		}

		internal static GameObject target (string name) {
			return objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy && o.GetComponent<BoxCollider> () != null && o.GetComponent<BoxCollider> ().enabled);
		}

		public static void frame () {
			if (nextScene != null) {
				scene = scenes.Keys.First (k => string.Equals (k, nextScene, StringComparison.OrdinalIgnoreCase));
				nextScene = null;
				objects.RemoveAll (o => !o.kept);
				pending.RemoveAll (p => !p.owner.gameObject.kept);
				Console.WriteLine ("[scene] " + scene);
				scenes[scene] ();
			}
			now += frameMs;
			foreach (var b in behaviours ().Where (b => !b.started)) {
				b.started = true;
				call (b, "Start");
			}
			foreach (var b in behaviours ().Where (b => b.started)) call (b, "Update");
			foreach (var p in pending.Where (p => p.due <= now).ToList ()) {
				pending.Remove (p);
				if (p.method != null) call (p.owner, p.method);
				else resume (p.owner, p.routine);
			}
			labels.Clear ();
			foreach (var b in behaviours ()) call (b, "OnGUI");
		}

		static List<MonoBehaviour> behaviours () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		internal static void later (MonoBehaviour owner, string method, IEnumerator routine, float seconds) {
			pending.Add (new Pending { owner = owner, method = method, routine = routine, due = now + (int)Math.Round (seconds * 1000) });
		}

		// Runs a coroutine to its next yield; a WaitForSeconds brings it back after that time, anything
		// else next frame.
		internal static void resume (MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext ()) return;
			var wait = routine.Current as WaitForSeconds;
			later (owner, null, routine, wait == null ? 0 : wait.seconds);
		}

		// Calls an event function by name, private or not; an exception is printed and the game goes
		// on, as in Unity.
		internal static void call (MonoBehaviour owner, string method) {
			var found = owner.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null) return;
			try {
				found.Invoke (owner, null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}
}
