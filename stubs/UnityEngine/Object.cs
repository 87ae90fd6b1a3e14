// Stand-in for the Unity 4 engine: objects, components, transforms and their copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Each object keeps its own name here, so a component's name is not its GameObject's; in
		/// Unity the two are the same value.
		/// </summary>
		public string name;
		internal bool destroyed;

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : !Dead (b) && ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		internal object Clone () { return MemberwiseClone (); }

		/// <summary>
		/// Copies the object with its children and components; fields of the copy that point into
		/// the original's hierarchy point into the copy's.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			// An Object that is neither a GameObject nor a Component throws an
			// InvalidCastException here, while Unity can copy other kinds of Object too.
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object> ();
			GameObject copy = go.Copy (null, map);
			copy.transform.position = go.transform.position;
			foreach (object c in map.Values) {
				for (Type t = c.GetType (); c is Component && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c);
						if (v is Object && map.ContainsKey (v))
							f.SetValue (c, map [v]);
					}
			}
			if (copy.activeSelf && !Host.building)
				Host.Changed (copy, true);
			return (Object)map [original];
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject g in Host.objects.ToArray ())
				if (!g.asset && g.activeInHierarchy)
					foreach (Component c in g.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}

		/// <summary>
		/// A component is only flagged, so it compares equal to null at once but stays in its
		/// GameObject's list; Unity removes it after the current frame's update.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject)
				Host.Kill ((GameObject)obj);
			else
				obj.destroyed = true;
		}

		/// <summary>
		/// Keeps the root object of the given object or component across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			Transform t = (target as GameObject ?? ((Component)target).gameObject).transform;
			while (t.parent != null)
				t = t.parent;
			t.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		bool active = true;
		internal bool asset, keep;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy && !asset)
				Host.Changed (this, value);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T[] GetComponents<T> () where T : Component { return components.FindAll (c => c is T).ConvertAll (c => (T)c).ToArray (); }

		/// <summary>
		/// Public List fields start empty, as Unity's serializer makes them. Awake waits while a
		/// scene is being built, so the scene can set the fields first.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.go = this;
			components.Add (c);
			foreach (FieldInfo f in typeof(T).GetFields ())
				if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition () == typeof(List<>) && f.GetValue (c) == null)
					f.SetValue (c, Activator.CreateInstance (f.FieldType));
			if (c is Behaviour && !Host.building && !asset && activeInHierarchy)
				Host.Wake ((Behaviour)(Component)c, true);
			return c;
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject g in Host.objects)
				if (!g.asset && g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		internal GameObject Copy (Transform parent, Dictionary<object, object> map)
		{
			var g = (GameObject)Clone ();
			g.asset = g.keep = false;
			g.components = new List<Component> ();
			map [this] = g;
			Host.objects.Add (g);
			foreach (Component c in components) {
				var n = (Component)c.Clone ();
				n.go = g;
				map [c] = n;
				g.components.Add (n);
				if (n is Behaviour)
					((Behaviour)n).awoken = ((Behaviour)n).started = false;
			}
			g.transform = (Transform)map [transform];
			g.transform.children = new List<Transform> ();
			g.transform.p = parent;
			if (parent != null)
				parent.children.Add (g.transform);
			foreach (Transform child in transform.children)
				child.gameObject.Copy (g.transform, map);
			return g;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public T GetComponent<T> () where T : Component { return go.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, started;

		public bool enabled {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				if (awoken && go.activeInHierarchy)
					Host.Call (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Returns null, while Unity returns a Coroutine for the started routine.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Host.StartCoroutine (this, routine);
			return null;
		}
	}

	/// <summary>
	/// Position only: no rotation or scale. position is world, localPosition is from the parent.
	/// </summary>
	public class Transform : Component
	{
		internal Transform p;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;

		public Transform parent {
			get { return p; }
			set {
				Vector3 world = position;
				if (p != null)
					p.children.Remove (this);
				p = value;
				if (p != null)
					p.children.Add (this);
				position = world;
			}
		}

		public Vector3 position {
			get { return p == null ? localPosition : p.position + localPosition; }
			set { localPosition = p == null ? value : value - p.position; }
		}

		public Vector3 right { get { return Vector3.right; } }
	}

	public class Coroutine { }
	public class YieldInstruction { }
	public class AsyncOperation : YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
