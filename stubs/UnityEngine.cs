// Stand-in for the Unity engine (UnityEngine): objects, their tree and components, and the
// behaviours whose messages Host calls. Only what src/, example/ and tests/ call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyedSelf;

		public virtual string name { get; set; }

		internal virtual bool destroyed => destroyedSelf;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);

		public static implicit operator bool (Object o) => o != null;

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject original works here: a component original reaches Spawn as null
			// and fails. Unity instead clones the component's whole object and returns the copied
			// component.
			return Spawn (original as GameObject, null, position) as T;
		}

		public static T Instantiate<T> (T original, Transform parent) where T : Object
		{
			return Spawn (original as GameObject, parent, null) as T;
		}

		static GameObject Spawn (GameObject original, Transform parent, Vector3? position)
		{
			GameObject copy = original.Copy (parent);
			copy.name = original.name + "(Clone)";
			if (position != null)
				copy.transform.position = position.Value;
			Host.Wake (copy);
			return copy;
		}

		public static void Destroy (Object o) => Host.Destroy (o);

		/// <summary>
		/// A component argument throws on the cast, unlike Unity, which accepts a component and
		/// keeps its object.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) => ((GameObject)o).kept = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, prefab;
		internal double activatedAt = Host.time;

		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.objects.Add (this);
		}

		// A name with '/' is a path up the tree, as in Unity: "Parent/Child" is a Child under a Parent.
		public static GameObject Find (string name) => Host.objects.FirstOrDefault (o => ("/" + Path (o)).EndsWith ("/" + name, System.StringComparison.Ordinal) && Host.Live (o));

		static string Path (GameObject o) => o.transform.parent == null ? o.name : Path (o.transform.parent.gameObject) + "/" + o.name;

		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			if (value)
				activatedAt = Host.time;
			Host.Wake (this);
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			Host.Wake (this);
			return component;
		}

		public void SendMessage (string method) => Host.Send (this, method, true);

		public void SendMessage (string method, object value) => Host.Send (this, method, true, value);

		// Copies the whole tree with its components (the work of Instantiate).
		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject (name) { activeSelf = activeSelf };
			copy.transform.SetParent (parent, false);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components.Skip (1))
				copy.components.Add (c.CopyTo (copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		internal override bool destroyed => destroyedSelf || gameObject.destroyedSelf;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public void SendMessage (string method) => gameObject.SendMessage (method);

		internal virtual Component CopyTo (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent { get => parentField; set => SetParent (value); }
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale);

		// World position = parent's position + parent's scale x local position; no rotation.
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + Vector3.Scale (parent.lossyScale, localPosition);
			set {
				if (parent == null) {
					localPosition = value;
					return;
				}
				Vector3 d = value - parent.position, s = parent.lossyScale;
				localPosition = new Vector3 (s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public void SetParent (Transform newParent) => SetParent (newParent, true);

		public void SetParent (Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			parentField?.children.Remove (this);
			parentField = newParent;
			newParent?.children.Add (this);
			if (worldPositionStays)
				position = world;
			Host.Wake (gameObject);
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get => on;
			set {
				if (on == value)
					return;
				on = value;
				if (this is MonoBehaviour)
					Host.Wake (gameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		internal override Component CopyTo (GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo (owner);
			copy.awoken = copy.started = copy.live = false;
			return copy;
		}

		public void Invoke (string method, float time) => Host.After (time, this, () => Host.Call (this, method));

		public void StartCoroutine (string method) => Host.Call (this, method);

		public static void print (object message) => Debug.Log (message);
	}
}
