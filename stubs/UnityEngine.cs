// Stand-in for the Unity engine, which can't be had here: the members that the game's scripts
// call, in their plainest working form, and Engine, the engine's own part that example/ drives
// (scenes in build order, frames, keys).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Copies the object, its children and its scripts' field values into the current scene;
		/// the copies get Awake once placed.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).copy (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.wake ();
			return copy;
		}

		public static void Destroy (Object obj)
		{
			((GameObject)obj).remove ();
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform ();
		readonly List<Component> components = new List<Component> ();

		/// <summary>
		/// A new object belongs to the current scene.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy {
			get {
				return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			(c as MonoBehaviour)?.send ("Awake");
			return c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T GetComponent<T> ()
		{
			return GetComponents<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method by name, public or not, on each script of this object, as Unity does.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour m in GetComponents<MonoBehaviour> ())
				m.send (methodName, value == null ? new object[0] : new[] { value });
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		internal GameObject copy (Transform parent)
		{
			GameObject o = new GameObject (parent == null ? name + "(Clone)" : name);
			o.tag = tag;
			o.activeSelf = activeSelf;
			o.transform.position = transform.position;
			o.transform.rotation = transform.rotation;
			if (parent != null)
				o.transform.parent = parent;
			foreach (Component c in components)
				o.components.Add (c.copy (o));
			foreach (Transform child in transform.children)
				child.gameObject.copy (o.transform);
			return o;
		}

		internal void wake ()
		{
			foreach (MonoBehaviour m in GetComponents<MonoBehaviour> ())
				m.send ("Awake");
			foreach (Transform child in transform.children)
				child.gameObject.wake ();
		}

		internal void remove ()
		{
			Engine.objects.Remove (this);
			foreach (Transform child in transform.children)
				child.gameObject.remove ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get {
				return gameObject.transform;
			}
		}

		internal Component copy (GameObject to)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = to;
			if (c is MonoBehaviour m)
				m.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls a message method by name; an exception inside it is written out as Unity's
		/// console does, and the frame goes on.
		/// </summary>
		internal void send (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (this, args);
			} catch (Exception e) {
				e = e.InnerException ?? e;
				Console.WriteLine (e.GetType ().Name + ": " + e.Message + " (" + GetType ().Name + "." + method + ")");
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get {
				return parentTransform;
			}
			set {
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate (float x, float y, float z)
		{
			position = position + rotation * new Vector3 (x, y, z);
		}

		/// <summary>
		/// Turns about the object's own axes, by degrees.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public class Collider : Component
	{
	}

	public class Canvas : Behaviour
	{
	}

	public sealed class SerializeField : Attribute
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up {
			get {
				return new Vector3 (0, 1, 0);
			}
		}

		internal float magnitude {
			get {
				return MathF.Sqrt (x * x + y * y + z * z);
			}
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		internal static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float distance = way.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + way * (maxDistanceDelta / distance);
		}

		public override string ToString ()
		{
			return "(" + x.ToString ("F2") + ", " + y.ToString ("F2") + ", " + z.ToString ("F2") + ")";
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get {
				return new Quaternion (0, 0, 0, 1);
			}
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		/// <summary>
		/// Turns by z, then x, then y degrees, in Unity's order.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return about (new Vector3 (0, 1, 0), y) * about (new Vector3 (1, 0, 0), x) * about (new Vector3 (0, 0, 1), z);
		}

		static Quaternion about (Vector3 axis, float degrees)
		{
			float half = degrees * MathF.PI / 360;
			Vector3 v = axis * MathF.Sin (half);
			return new Quaternion (v.x, v.y, v.z, MathF.Cos (half));
		}

		/// <summary>
		/// The rotation whose z axis is forward and whose y axis is as near upwards as it can be;
		/// a zero forward gives identity.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			if (forward.magnitude == 0)
				return identity;
			Vector3 f = forward * (1 / forward.magnitude);
			Vector3 r = Vector3.Cross (upwards, f);
			r = r * (1 / r.magnitude);
			Vector3 u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0) {
				float s = MathF.Sqrt (trace + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = MathF.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = MathF.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = MathF.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		/// <summary>
		/// Turns from a toward b along the shorter arc; t is clamped to 0 to 1.
		/// </summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				dot = -dot;
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			}
			float wa = 1 - t, wb = t;
			if (dot < 0.9995f) {
				float angle = MathF.Acos (dot), sin = MathF.Sin (angle);
				wa = MathF.Sin ((1 - t) * angle) / sin;
				wb = MathF.Sin (t * angle) / sin;
			}
			Quaternion q = new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float length = MathF.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public override string ToString ()
		{
			return "(" + x.ToString ("F5") + ", " + y.ToString ("F5") + ", " + z.ToString ("F5") + ", " + w.ToString ("F5") + ")";
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// The frame's time times timeScale, so a time scale of 0 freezes every timer.
		/// </summary>
		public static float deltaTime {
			get {
				return Engine.frameTime * timeScale;
			}
		}
	}

	/// <summary>
	/// Keeps its values in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, object> saved = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return saved.TryGetValue (key, out object value) && value is int i ? i : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}

		public static string GetString (string key)
		{
			return saved.TryGetValue (key, out object value) && value is string s ? s : "";
		}

		public static void SetString (string key, string value)
		{
			saved[key] = value;
		}
	}

	public static class Application
	{
		public static int loadedLevel {
			get {
				return Engine.loaded;
			}
		}

		/// <summary>
		/// Takes effect at the end of the current frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel (string name)
		{
			LoadLevel (Engine.names.IndexOf (name));
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		/// <summary>
		/// True for a key pressed for this frame only.
		/// </summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// The engine's own part: the scenes in build order, the objects of the current one, and the
	/// frames that send the scripts their messages.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<string> names = new List<string> ();
		static List<Action> builds = new List<Action> ();
		internal static int loaded, pending = -1;
		internal static float frameTime;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static bool quit;

		/// <summary>
		/// Registers the scenes in build order, each with what makes its objects.
		/// </summary>
		public static void scenes (params (string name, Action build)[] list)
		{
			names = list.Select (s => s.name).ToList ();
			builds = list.Select (s => s.build).ToList ();
		}

		/// <summary>
		/// Drops the current scene's objects and makes the new scene's, which get Awake as they
		/// are added and Start once all are made.
		/// </summary>
		public static void load (int index)
		{
			Console.WriteLine ("scene " + names[index]);
			objects = new List<GameObject> ();
			loaded = index;
			builds[index] ();
			run (false);
		}

		/// <summary>
		/// Sends Start once to each enabled script on an active object that has not had it, then
		/// Update; a scene load asked for in the frame happens at its end.
		/// </summary>
		public static void frame (float seconds)
		{
			frameTime = seconds;
			run (true);
			keys.Clear ();
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				load (index);
			}
		}

		public static void press (KeyCode key)
		{
			keys.Add (key);
		}

		static void run (bool update)
		{
			foreach (GameObject o in objects.ToArray ())
				foreach (MonoBehaviour m in o.GetComponents<MonoBehaviour> ())
					if (m.enabled && o.activeInHierarchy && objects.Contains (o)) {
						if (!m.started) {
							m.started = true;
							m.send ("Start");
						}
						if (update)
							m.send ("Update");
					}
		}
	}
}
