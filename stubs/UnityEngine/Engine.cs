// Stand-in for the Unity engine (4.x API): its clock, input, screen, preferences, log, application and GUI.
// Engine is the stand-in's own: the current scene, coroutines and the log, which example/ drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> log = new List<string> ();
		public static List<string> draws = new List<string> ();
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		internal static bool clickUsed;

		class Routine
		{
			public IEnumerator steps;
			public float resumeAt;
		}

		static List<Routine> routines = new List<Routine> ();
		static Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]> ();

		// A fresh run, for tests, before the first level loads: no preferences, time, input or log.
		public static void Reset ()
		{
			log.Clear ();
			PlayerPrefs.ints.Clear ();
			Time.time = 0;
			Time.timeScale = 1;
			Input.held = Input.wasHeld = false;
			Input.keys.Clear ();
			Input.lastKeys.Clear ();
			Application.quitting = false;
		}

		// Replaces the current scene with the level that levels holds under that name.
		public static void Load (string level)
		{
			objects.Clear ();
			routines.Clear ();
			Application.levelToLoad = null;
			levels[level] ();
		}

		public static bool quit { get { return Application.quitting; } }

		// The mouse in pixels from the top left, as the GUI's rects are.
		public static void Mouse (float x, float y, bool held)
		{
			Input.mousePosition = new Vector3 (x, Screen.height - y, 0);
			Input.held = held;
		}

		public static void Key (KeyCode key, bool held)
		{
			if (held)
				Input.keys.Add (key);
			else
				Input.keys.Remove (key);
		}

		// One frame of 0.02 s, scaled by Time.timeScale.
		public static void Frame ()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			for (int i = 0; i < objects.Count; i++)
				foreach (Component c in objects[i].components.ToArray ())
					if (c is MonoBehaviour && !((MonoBehaviour)c).started) {
						((MonoBehaviour)c).started = true;
						Call (c, "Start", null);
					}
			foreach (GameObject g in objects) {
				Rigidbody body = g.rigidbody;
				if (body == null || body.isKinematic)
					continue;
				if (body.useGravity)
					body.velocity.y -= 9.81f * Time.deltaTime;
				g.transform.position = g.transform.position + body.velocity * Time.deltaTime;
			}
			if (Input.GetMouseButtonDown (0)) {
				Input.pressPosition = Input.mousePosition;
				MouseDown ();
			}
			Each ("Update");
			foreach (Routine r in routines.ToArray ())
				if (Time.time >= r.resumeAt)
					Resume (r);
			draws.Clear ();
			clickUsed = false;
			Each ("OnGUI");
			if (Application.levelToLoad != null)
				Load (Application.levelToLoad);
			Input.wasHeld = Input.held;
			Input.lastKeys = new HashSet<KeyCode> (Input.keys);
		}

		// OnMouseDown goes to the nearest object whose sphere the ray from the main camera through the mouse passes through.
		static void MouseDown ()
		{
			if (Camera.main == null)
				return;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			GameObject nearest = null;
			float best = float.MaxValue, distance;
			foreach (GameObject g in objects) {
				SphereCollider sphere = g.GetComponent<SphereCollider> ();
				if (sphere != null && sphere.Hit (ray, out distance) && distance < best) {
					best = distance;
					nearest = g;
				}
			}
			if (nearest != null)
				nearest.SendMessage ("OnMouseDown");
		}

		// Every script of the scene, in the order the objects were made; each starts from the identity GUI matrix.
		static void Each (string method)
		{
			for (int i = 0; i < objects.Count; i++)
				foreach (Component c in objects[i].components.ToArray ()) {
					GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));
					Call (c, method, null);
				}
		}

		// Each line starts with Time.time, and goes to standard output.
		public static void Log (object message)
		{
			string line = FormattableString.Invariant ($"{Time.time:F2} {message}");
			log.Add (line);
			Console.WriteLine (line);
		}

		// Calls every method of that name on a script, with the value where it takes one.
		internal static bool Call (Component c, string method, object value)
		{
			if (!(c is MonoBehaviour))
				return false;
			MethodInfo[] found;
			if (!methods.TryGetValue ((c.GetType (), method), out found))
				methods[(c.GetType (), method)] = found = Array.FindAll (c.GetType ().GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
					m => m.Name == method && m.GetParameters ().Length <= 1);
			foreach (MethodInfo m in found)
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			return found.Length > 0;
		}

		// Runs up to the first yield at once; after WaitForSeconds(s) it resumes once Time.time has moved on by s.
		internal static void Run (IEnumerator steps)
		{
			Routine r = new Routine { steps = steps };
			routines.Add (r);
			Resume (r);
		}

		static void Resume (Routine r)
		{
			if (!r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal static void Draw (string kind, object what, Rect position)
		{
			draws.Add (kind + " " + what + " " + position);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static Vector3 pressPosition;
		internal static bool held, wasHeld;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> (), lastKeys = new HashSet<KeyCode> ();

		public static bool GetMouseButtonDown (int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKeyDown (KeyCode key) { return keys.Contains (key) && !lastKeys.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return !keys.Contains (key) && lastKeys.Contains (key); }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Log (message); }
	}

	public static class Application
	{
		internal static string levelToLoad;
		internal static bool quitting;

		public static void LoadLevel (string name)
		{
			Engine.Log ("Application.LoadLevel " + name);
			levelToLoad = name;
		}

		public static void OpenURL (string url) { Engine.Log ("Application.OpenURL " + url); }

		public static void Quit ()
		{
			Engine.Log ("Application.Quit");
			quitting = true;
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static int depth;

		public static void DrawTexture (Rect position, Texture image) { Engine.Draw ("DrawTexture", image, position); }

		public static void Label (Rect position, string text, GUIStyle style) { Engine.Draw ("Label", text + " " + style, position); }

		// True in the frame of the release, when the press and the release both fell inside the rect;
		// the first button to take a click uses it up.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Engine.Draw ("Button", text + style, position);
			if (Engine.clickUsed || !Input.GetMouseButtonUp (0))
				return false;
			Vector3 press = matrix.Unmap (Input.pressPosition.x, Screen.height - Input.pressPosition.y);
			Vector3 release = matrix.Unmap (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			Engine.clickUsed = position.Contains (press) && position.Contains (release);
			return Engine.clickUsed;
		}
	}
}
