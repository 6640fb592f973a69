// Stand-in for the Unity engine (4.x API): game objects, their components and the assets that scripts hold.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString () { return name; }

		// Copies a game object and each of its components into the current scene at that position.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and the rotation is ignored; Unity copies any
			// object and applies it.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Add ((Component)c.MemberwiseClone ());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T AddComponent<T> () where T : Component, new () { return (T)Add (new T ()); }

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public static GameObject Find (string name) { return Engine.objects.Find (g => g.name == name); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find (g => g.tag == tag); }

		// Calls every method of that name on the object's scripts, as the engine does.
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= Engine.Call (c, methodName, value);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.Run (routine); }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity = true, freezeRotation;
		public Vector3 velocity, angularVelocity;
		public float mass = 1;

		public void AddForce (float x, float y, float z) { velocity = velocity + new Vector3 (x, y, z) * (0.02f / mass); }
	}

	public class AudioSource : Component
	{
		public bool loop;
		public AudioClip clip;

		public void Play () { Engine.Log (gameObject.name + " AudioSource.Play " + clip); }
		public void Stop () { Engine.Log (gameObject.name + " AudioSource.Stop " + clip); }
		public void PlayOneShot (AudioClip clip, float volumeScale) { Engine.Log (gameObject.name + " AudioSource.PlayOneShot " + clip); }
	}

	public class Animation : Component
	{
		public void Play () { Engine.Log (gameObject.name + " Animation.Play"); }
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		// The distance along the ray at which it enters the sphere around the object's position.
		internal bool Hit (Ray ray, out float distance)
		{
			Vector3 toCentre = transform.position - ray.origin;
			distance = Vector3.Dot (toCentre, ray.direction);
			return distance > 0 && Vector3.Dot (toCentre, toCentre) - distance * distance <= radius * radius;
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		/// <summary>
		/// The first object with a Camera here; Unity takes the enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				GameObject g = Engine.objects.Find (o => o.GetComponent<Camera> () != null);
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}

		// The camera looks along +z from its position; the screen point is in pixels from the bottom left.
		public Ray ScreenPointToRay (Vector3 position)
		{
			float half = (float)Math.Tan (fieldOfView * Math.PI / 360);
			float x = (position.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2 - 1) * half;
			return new Ray (transform.position, new Vector3 (x, y, 1));
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
		public Material material;
	}

	public class Material : Object
	{
		public Color color;
	}

	public class GUIStyle
	{
		public string name;

		public override string ToString () { return name; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
