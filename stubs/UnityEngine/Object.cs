/*
 * Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
 * MonoBehaviour, Transform and RectTransform, with only the members that src/ calls. Objects live
 * in the player (Player.cs), which runs their scripts frame by frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string mName = "";
		internal bool destroyed;

		public virtual string name { get { return mName; } set { mName = value; } }

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			Player.Destroy (obj, t);
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			// Unity keeps only root objects and warns when given a child. This stub instead marks
			// the child's root as kept, so the whole tree survives a load.
			GameObject go = obj as GameObject ?? (obj as Component).gameObject;
			go.transform.Root ().gameObject.keep = true;
		}
	}

	public enum PrimitiveType { Cube }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keep;
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			Type t = types.FirstOrDefault (typeof (Transform).IsAssignableFrom) ?? typeof (Transform);
			transform = (Transform)Activator.CreateInstance (t);
			transform.gameObject = this;
			components.Add (transform);
			Player.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			// Awake runs at once here even on an inactive object, unlike Unity, which waits until
			// the object is active. OnEnable is never sent in this stub.
			if (c is MonoBehaviour) {
				Player.Added ((MonoBehaviour)(object)c);
			}
			return c;
		}

		/// <summary>Finds an active object by name, or by a path such as "A/B" that ends in it.</summary>
		public static GameObject Find (string name)
		{
			string[] parts = name.Split ('/');
			foreach (GameObject go in Player.objects) {
				if (!go.activeInHierarchy) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts [i]) {
					t = t.parent;
					i--;
				}
				if (i < 0) return go;
			}
			return null;
		}

		public static GameObject CreatePrimitive (PrimitiveType type)
		{
			GameObject go = new GameObject (type.ToString ());
			go.AddComponent<MeshRenderer> ();
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Player.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 mLocalPosition;
		Transform mParent;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }

		public Vector3 position {
			// This stub ignores parent scale, unlike Unity. A child at local (1, 0, 0) under a
			// parent scaled 2 is 1 unit from the parent here and 2 units in Unity.
			get { return mParent == null ? mLocalPosition : mParent.position + mLocalPosition; }
			set { mLocalPosition = mParent == null ? value : value - mParent.position; }
		}

		public Transform parent {
			get { return mParent; }
			set {
				Vector3 world = position;
				if (mParent != null) mParent.children.Remove (this);
				mParent = value;
				if (mParent != null) mParent.children.Add (this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (c => c.name == name);
		}

		public void Translate (Vector3 translation)
		{
			mLocalPosition = mLocalPosition + translation;
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToList ().GetEnumerator ();
		}

		internal Transform Root ()
		{
			return mParent == null ? this : mParent.Root ();
		}
	}

	public class RectTransform : Transform
	{
	}
}
