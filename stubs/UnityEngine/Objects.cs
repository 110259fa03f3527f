// Stand-in for the Unity engine (not rebuilt): the object model. Objects belong to the loaded scene
// (Host.objects); scripts are MonoBehaviours whose messages the Host's frame loop sends.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>Removes a component from its object at once; a script gets OnDestroy first.</summary>
		public static void Destroy (Object obj)
		{
			Component c = obj as Component;
			if (c != null && c.gameObject.components.Remove (c))
				Host.Destroyed (c);
		}
	}

	public class GameObject : Object
	{
		public string name;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public bool activeSelf { get; private set; }

		/// <summary>A new object is part of the loaded scene, active, with a Transform.</summary>
		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			MonoBehaviour script = c as MonoBehaviour;
			if (script != null)
				Host.scripts.Add (script);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		/// <summary>The first active object of the loaded scene with that name, or null.</summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy)
					return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	/// <summary>Children follow their parent's position (parents here are not rotated or scaled).</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position, as Unity's does.</summary>
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 p = position; parentTransform = value; position = p; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message) { Debug.Log (message); }

		/// <summary>Runs the routine to its first yield now; the Host resumes it on later frames.</summary>
		public void StartCoroutine (IEnumerator routine) { Host.Resume (this, routine); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Camera : Behaviour
	{
		public float depth;

		/// <summary>The first enabled camera on an active object of the loaded scene.</summary>
		public static Camera main {
			get {
				foreach (GameObject o in Host.objects) {
					Camera c = o.camera;
					if (c != null && c.enabled && o.activeInHierarchy)
						return c;
				}
				return null;
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>
		/// Pixels from the bottom left: localScale times the screen, centred on position times the
		/// screen, plus pixelInset.
		/// </summary>
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect (p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y,
				w + pixelInset.width, h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}
}
