// Stand-in for the Unity engine: only the members the game's scripts call. The host (example/, tests/) plays
// the engine's part: it makes the objects, sends Awake/Start/OnMouseDown, advances Time and loads the scenes asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal virtual bool alive => true;

		// as in Unity, an object that is gone compares equal to null
		public static bool operator == (Object a, Object b) => a is null || !a.alive ? b is null || !b.alive : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => base.Equals (o);
		public override int GetHashCode () => base.GetHashCode ();

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keptOnLoad = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public override string ToString () => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class GameObject : Object
	{
		// the objects of the loaded scene(s); the host drops those not kept when it loads a scene
		public static readonly List<GameObject> scene = new List<GameObject> ();

		public readonly List<Component> components = new List<Component> ();
		public readonly Transform transform = new Transform ();
		public bool activeSelf = true;
		public bool keptOnLoad;

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			scene.Add (this);
			foreach (var type in components) {
				var c = (Component)Activator.CreateInstance (type);
				c.gameObject = this;
				this.components.Add (c);
			}
		}

		internal override bool alive => scene.Contains (this);

		public GameObject gameObject => this;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		// calls the method on every component that has it, private ones too; says whether any had it
		public bool SendMessage (string methodName)
		{
			bool found = false;
			foreach (var c in components.ToList ())
				found |= c.Call (methodName);
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool alive => gameObject.alive;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		internal bool Call (string methodName)
		{
			var m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			m?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time)
		{
			float due = Time.time + time;
			Time.queue.Insert (Time.queue.FindLastIndex (q => q.due <= due) + 1, (due, this, methodName));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public static class Time
	{
		public static float time;
		internal static readonly List<(float due, MonoBehaviour target, string method)> queue = new List<(float, MonoBehaviour, string)> ();

		// for the host: lets the seconds pass, running each Invoke whose time comes, in order (no threads, no real waiting)
		public static void Advance (float seconds)
		{
			float end = time + seconds;
			while (queue.Count > 0 && queue[0].due <= end) {
				var q = queue[0];
				queue.RemoveAt (0);
				time = q.due;
				if (q.target != null)
					q.target.Call (q.method);
			}
			time = end;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static string GetString (string key) => prefs.TryGetValue (key, out var v) && v is string s ? s : "";
		public static int GetInt (string key) => prefs.TryGetValue (key, out var v) && v is int i ? i : 0;
		public static void SetString (string key, string value) => prefs[key] = value;
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static void Save () { }
		public static void DeleteAll () => prefs.Clear ();
	}

	public static class Application
	{
		// the scene a script asked for; the host loads it once the current call returns
		public static string levelToLoad;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("[browser] opens " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class GUILayout
	{
		// for the host: the text of the button the user pressed
		public static string pressed;

		public static void Label (string text) => Debug.Log ("[gui] " + text);
		public static void BeginHorizontal () { }
		public static void EndHorizontal () { }

		public static bool Button (string text)
		{
			Debug.Log ("[gui button] " + text);
			return text == pressed;
		}
	}

	// blank placeholders for the game's art and sound
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("[audio] plays " + clip.name);
		}
	}

	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
