// The engine's part: holds the scenes "Menu" and "GameScene", starts in "Menu", reads commands from
// standard input, one a line, and runs frames. Art is blank placeholders named after the fields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
	static float mouseX, mouseY;

	public static void Main ()
	{
		Start ();
		string line;
		// Stops at the end of input as well as after Application.Quit, so a command script need
		// not end with a quit.
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	public static void Start ()
	{
		// Click coordinates in commands and tests assume this 800 by 1280 screen.
		Screen.width = 800;
		Screen.height = 1280;
		Engine.levels["Menu"] = MenuScene;
		Engine.levels["GameScene"] = GameScene;
		// Two background prefabs for each of six stages: BGn and BGnB.
		for (int n = 1; n <= 6; n++) {
			Prefab ("BG" + n).AddComponent<Renderer> ();
			Prefab ("BG" + n + "B").AddComponent<Renderer> ();
		}
		for (int n = 1; n <= 5; n++) {
			GameObject ball = Prefab ("ballPre" + n);
			Art (ball.AddComponent<BallMove> ());
			// A ball rests on the floor until BallMove turns its gravity on in a throw.
			ball.AddComponent<Rigidbody> ().useGravity = false;
			ball.AddComponent<AudioSource> ();
			ball.AddComponent<Renderer> ();
			// The mouse can pick only objects with a SphereCollider, so this radius sets how near
			// a press must fall to the ball.
			ball.AddComponent<SphereCollider> ().radius = 0.25f;
		}
		Engine.Load ("Menu");
		// The first frame runs every Start and one OnGUI, so the menu's music and ad requests
		// happen before any command.
		Engine.Frame ();
	}

	// A prefab is kept outside the scene, where Find and FindWithTag never see it.
	static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		// The constructor puts every GameObject into the scene, so the prefab is taken out again.
		// A second prefab of the same name replaces the first.
		Engine.objects.Remove (prefab);
		return prefabs[name] = prefab;
	}

	// Every Texture, GUIStyle and AudioClip field gets a blank one named after the field; a Texture array gets six.
	static T Art<T> (T script) where T : MonoBehaviour
	{
		// Only public fields are filled; fields of other types are left as they are.
		foreach (FieldInfo f in typeof (T).GetFields ())
			if (f.FieldType == typeof (GUIStyle))
				f.SetValue (script, new GUIStyle { name = f.Name });
			else if (f.FieldType == typeof (Texture))
				f.SetValue (script, new Texture { name = f.Name });
			else if (f.FieldType == typeof (AudioClip))
				f.SetValue (script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof (Texture[])) {
				Texture[] six = new Texture[6];
				for (int i = 0; i < 6; i++)
					six[i] = new Texture { name = f.Name + "[" + i + "]" };
				f.SetValue (script, six);
			}
		return script;
	}

	static void Music (GameObject g)
	{
		g.AddComponent<AudioSource> ().clip = new AudioClip { name = "music" };
	}

	static void MenuScene ()
	{
		GameObject menu = new GameObject ("Menu");
		Art (menu.AddComponent<Menu> ());
		Music (menu);
		new GameObject ("admob_banner").AddComponent<Ads> ();
		new GameObject ("admob_inter").AddComponent<Ads> ();
	}

	static void GameScene ()
	{
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (1.1f, 0, -10);
		GameObject clock = new GameObject ("timeTXT");
		TextMesh text = clock.AddComponent<TextMesh> ();
		// show reads the font's material colour, so a TextMesh needs both.
		text.font = new Font { material = new Material () };
		clock.AddComponent<Renderer> ();
		clock.AddComponent<TimeScript> ();
		GameObject clockBG = new GameObject ("TimeBG");
		clockBG.AddComponent<Renderer> ();
		clockBG.AddComponent<RenderOrder> ();
		GameObject controller = new GameObject ("GameController");
		GameController game = Art (controller.AddComponent<GameController> ());
		Music (controller);
		// timeTXT is a TextMesh field, which the loop below does not fill.
		game.timeTXT = text;
		new GameObject ("uad").AddComponent<Ads> ();
		GameObject hoop = new GameObject ("hoop_final");
		hoop.transform.position = new Vector3 (1.190253f, 0.5f, 4);
		hoop.AddComponent<Renderer> ();
		GameObject basket = new GameObject ("Basket");
		basket.tag = "Basket";
		basket.AddComponent<Animation> ();
		basket.AddComponent<Basket> ();
		new GameObject ("Hitt").AddComponent<Collider> ();
		new GameObject ("HoopBack").AddComponent<Collider> ();
		Art (new GameObject ("Texturess").AddComponent<Texturess> ());
		// Each public GameObject field of GameController gets the prefab of its name, else the
		// scene object of its name, else null.
		foreach (FieldInfo f in typeof (GameController).GetFields ())
			if (f.FieldType == typeof (GameObject))
				f.SetValue (game, prefabs.ContainsKey (f.Name) ? prefabs[f.Name] : GameObject.Find (f.Name));
	}

	static void Frame ()
	{
		if (!Engine.quit)
			Engine.Frame ();
	}

	static float Number (string text)
	{
		// Invariant culture, so "0.02" parses the same whatever the machine's locale.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// A mouse at X,Y in pixels from the top left, or where it was when the command gives none.
	static void Mouse (string[] a, bool held)
	{
		if (a.Length == 3) {
			mouseX = Number (a[1]);
			mouseY = Number (a[2]);
		}
		Engine.Mouse (mouseX, mouseY, held);
		Frame ();
	}

	public static void Command (string line)
	{
		string[] a = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		switch (a[0]) {
		case "click":
			// A click is a press frame then a release frame, so GetMouseButtonDown and
			// GetMouseButtonUp each see it once.
			Mouse (a, true);
			Mouse (a, false);
			break;
		case "press":
		case "move":
			Mouse (a, true);
			break;
		case "release":
			Mouse (a, false);
			break;
		case "key":
			// An unknown key name or a missing argument throws and ends the run.
			KeyCode key = (KeyCode)Enum.Parse (typeof (KeyCode), a[1]);
			Engine.Key (key, true);
			Frame ();
			Engine.Key (key, false);
			Frame ();
			break;
		case "wait":
			// Seconds become 0.02 s frames, rounded: "wait 40" runs 2000 frames. Frames run at any
			// timeScale, but game time moves only by 0.02 × timeScale each.
			for (int n = (int)Math.Round (Number (a[1]) / 0.02f); n > 0; n--)
				Frame ();
			break;
		case "trigger":
			// The first object with tag a[1] gets the collider of the object named a[2]. A missing
			// object throws.
			GameObject.FindWithTag (a[1]).SendMessage ("OnTriggerEnter", GameObject.Find (a[2]).GetComponent<Collider> ());
			Frame ();
			break;
		case "collide":
			GameObject.FindWithTag (a[1]).SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.Find (a[2]) });
			Frame ();
			break;
		case "place":
			GameObject.FindWithTag (a[1]).transform.position = new Vector3 (Number (a[2]), Number (a[3]), Number (a[4]));
			Frame ();
			break;
		case "show":
			// Prints the GUI draws of the last frame, then every object with a Renderer, with a
			// TextMesh's text and colour.
			foreach (string draw in Engine.draws)
				Console.WriteLine (draw);
			foreach (GameObject g in Engine.objects) {
				Renderer r = g.GetComponent<Renderer> ();
				TextMesh t = g.GetComponent<TextMesh> ();
				if (r != null)
					Console.WriteLine (g.name + " " + g.tag + " " + g.transform.position + " " + r.sortingLayerName + " " + r.sortingOrder
						+ (t == null ? "" : " \"" + t.text + "\" " + t.font.material.color));
			}
			break;
		}
	}
}
