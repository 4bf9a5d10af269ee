/*
 * Stand-in for the Unity player: it holds the objects of the loaded scenes and runs their scripts.
 * One frame is one fixed step of 0.02 s: Start where due, FixedUpdate, Update, OnGUI, then due
 * coroutines and delayed destroys. Also here: Time, Screen, Input, WaitForSeconds and
 * SceneManager, whose scenes are built by code that the host registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, int due)> routines = new List<(MonoBehaviour, IEnumerator, int)> ();
		static readonly List<(Object obj, int due)> destroys = new List<(Object, int)> ();
		static readonly BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static int frameCount;
		internal static bool touched;
		internal static Vector2 touchPosition;
		internal static KeyCode key = KeyCode.None;

		static void Send (MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo m = null;
			for (Type t = script.GetType (); m == null && t != typeof (MonoBehaviour); t = t.BaseType) {
				m = t.GetMethod (message, flags | BindingFlags.DeclaredOnly);
			}
			if (m != null) m.Invoke (script, args);
		}

		static bool Live (MonoBehaviour s)
		{
			return s && s.enabled && s.gameObject.activeInHierarchy;
		}

		internal static void Added (MonoBehaviour script)
		{
			scripts.Add (script);
			Send (script, "Awake");
		}

		static void Started (MonoBehaviour s)
		{
			if (s.started) return;
			s.started = true;
			Send (s, "Start");
		}

		static void Phase (string message)
		{
			foreach (MonoBehaviour s in scripts.ToList ()) {
				if (!Live (s)) continue;
				Started (s);
				if (Live (s)) Send (s, message);
			}
		}

		/// <summary>Runs one frame; a touch at point, or a key, lasts for this frame only.</summary>
		public static void Frame (Vector2? point = null, KeyCode down = KeyCode.None)
		{
			touched = point.HasValue;
			touchPosition = point ?? touchPosition;
			key = down;
			foreach (MonoBehaviour s in scripts.ToList ()) {
				if (Live (s)) Started (s);
			}
			Phase ("FixedUpdate");
			Phase ("Update");
			Phase ("OnGUI");
			touched = false;
			key = KeyCode.None;
			frameCount++;
			foreach (var r in routines.ToList ()) {
				if (r.due > frameCount) continue;
				routines.Remove (r);
				if (r.owner) Step (r.owner, r.routine);
			}
			foreach (var d in destroys.ToList ()) {
				if (d.due > frameCount) continue;
				destroys.Remove (d);
				DestroyNow (d.obj);
			}
		}

		public static void Run (float seconds)
		{
			for (int i = Frames (seconds); i > 0; i--) {
				Frame ();
			}
		}

		static int Frames (float seconds)
		{
			return (int)Math.Ceiling (seconds / Time.fixedDeltaTime - 0.001);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Step (owner, routine);
		}

		static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext ()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add ((owner, routine, frameCount + Math.Max (1, wait == null ? 1 : Frames (wait.seconds))));
		}

		internal static void Destroy (Object obj, float t)
		{
			destroys.Add ((obj, frameCount + Frames (t)));
		}

		static void DestroyNow (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null) {
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform) {
				DestroyNow (child.gameObject);
			}
			go.transform.parent = null;
			go.destroyed = true;
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			objects.Remove (go);
			scripts.RemoveAll (s => s.gameObject == go);
		}

		/// <summary>Ends every object of the current scene but those kept by DontDestroyOnLoad.</summary>
		internal static void Unload ()
		{
			foreach (GameObject go in objects.ToList ()) {
				if (go && go.transform.parent == null && !go.keep) DestroyNow (go);
			}
		}

		/// <summary>The app goes to the background (true) or comes back (false).</summary>
		public static void Pause (bool pause)
		{
			foreach (MonoBehaviour s in scripts.ToList ()) {
				Send (s, "OnApplicationPause", pause);
			}
		}

		public static void Quit ()
		{
			foreach (MonoBehaviour s in scripts.ToList ()) {
				Send (s, "OnApplicationQuit");
			}
		}

		/// <summary>Every live object, in the order they were made, for the host's "show".</summary>
		public static IEnumerable<GameObject> Objects ()
		{
			return objects.ToList ();
		}
	}

	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get { return fixedDeltaTime; } }
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Player.touched;
		}

		public static Touch GetTouch (int index)
		{
			return new Touch { position = Player.touchPosition };
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Player.key == key;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene builders, by scene name; the host registers them.</summary>
		public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();

		public static void LoadScene (string name)
		{
			Player.Unload ();
			builders [name] ();
		}
	}
}
