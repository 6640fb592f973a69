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
		internal static bool clickUsed;

		class Routine
		{
			public IEnumerator steps;
			public float resumeAt;
		}

		static List<Routine> routines = new List<Routine> ();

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
			bool received = false;
			if (c is MonoBehaviour)
				foreach (MethodInfo m in c.GetType ().GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					if (m.Name == method && m.GetParameters ().Length <= 1) {
						m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
						received = true;
					}
			return received;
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
