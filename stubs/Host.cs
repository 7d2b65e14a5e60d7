// Stand-in for the Unity engine's player loop, and the host interface that example/ and tests/
// use in Unity's place: register the build's scenes, run frames, set pointer and keys, read the
// GUI labels and log lines, and reset all state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Host
	{
		const double Step = 0.02;

		class Timer
		{
			public Object owner;
			public double at;
			public Action act;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double at;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static double time;
		static double fixedTime;
		static int frame;
		static bool building;
		static List<Timer> timers = new List<Timer> ();
		static List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static List<(string name, Action build)> scenes = new List<(string, Action)> ();
		internal static int loaded = -1, pending = -1;

		/// <summary>Every line that the game logged, played or showed, in order.</summary>
		public static List<string> Lines = new List<string> ();

		/// <summary>The labels of the last OnGUI pass.</summary>
		public static List<string> Labels = new List<string> ();

		/// <summary>The live objects of the scene and the kept ones, in creation order.</summary>
		public static IEnumerable<GameObject> Objects => objects.Where (Live);

		/// <summary>Sets the state of a fresh start: the static fields of the stand-ins and of the given assemblies.</summary>
		public static void Reset (params Assembly[] assemblies)
		{
			foreach (Type t in assemblies.Append (typeof (Host).Assembly).SelectMany (a => a.GetTypes ())) {
				if (t.ContainsGenericParameters || t.IsDefined (typeof (CompilerGeneratedAttribute)))
					continue;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
				if (t.TypeInitializer == null)
					continue;
				// A type initializer runs again only when called from IL.
				DynamicMethod rerun = new DynamicMethod ("Rerun", null, null, t, true);
				ILGenerator il = rerun.GetILGenerator ();
				il.Emit (OpCodes.Call, t.TypeInitializer);
				il.Emit (OpCodes.Ret);
				rerun.Invoke (null, null);
			}
		}

		/// <summary>Registers the build's scenes, in build-index order.</summary>
		public static void Scenes (params (string name, Action build)[] list) => scenes.AddRange (list);

		/// <summary>Makes an object that no scene holds: never updated or found; Instantiate copies it.</summary>
		public static GameObject Prefab (string name)
		{
			GameObject prefab = new GameObject (name) { prefab = true };
			objects.Remove (prefab);
			return prefab;
		}

		public static void Pointer (Vector3 screen, bool down)
		{
			Input.mousePosition = screen;
			Input.held = down;
		}

		public static void Key (KeyCode key, bool down)
		{
			if (down)
				Input.keys.Add (key);
			else
				Input.keys.Remove (key);
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Step); i > 0; i--)
				Frame ();
		}

		internal static void Log (string line)
		{
			Console.WriteLine (line);
			Lines.Add (line);
		}

		internal static int Index (string scene) => scenes.FindIndex (s => s.name == scene);

		internal static string SceneName => scenes [loaded].name;

		internal static void Request (int index)
		{
			if (index < 0 || index >= scenes.Count)
				Debug.LogError ("Scene " + index + " couldn't be loaded because it has not been added to the build settings");
			else
				pending = index;
		}

		/// <summary>Loads a scene now: destroys every object that is not kept, then builds the scene.</summary>
		public static void Load (int index)
		{
			pending = -1;
			foreach (GameObject o in objects.ToArray ())
				if (Root (o).prefab)
					objects.Remove (o);
				else if (o.transform.parent == null && !o.kept)
					Destroy (o);
			touching.Clear ();
			loaded = index;
			building = true;
			try {
				scenes [index].build ();
			} finally {
				building = false;
			}
			foreach (GameObject o in objects.ToArray ())
				if (o.transform.parent == null)
					Wake (o);
		}

		/// <summary>One frame: Start, FixedUpdate steps, Update, Invoke and coroutines, triggers, OnGUI, then a requested load.</summary>
		public static void Frame ()
		{
			frame++;
			Time.deltaTime = (float)Step * Time.timeScale;
			time += Time.deltaTime;
			Time.time = (float)time;
			foreach (MonoBehaviour b in Behaviours ())
				if (b.live && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			while (fixedTime + Step <= time + 1e-9) {
				fixedTime += Step;
				float delta = Time.deltaTime;
				Time.deltaTime = (float)Step;
				Each ("FixedUpdate");
				Time.deltaTime = delta;
			}
			Each ("Update");
			foreach (Timer t in timers.ToArray ())
				if (t.at <= time + 1e-6) {
					timers.Remove (t);
					if (!t.owner.destroyed)
						t.act ();
				}
			foreach (Routine r in routines.ToArray ())
				if (routines.Contains (r) && r.frame < frame && r.at <= time + 1e-6)
					Resume (r);
			Triggers ();
			Labels.Clear ();
			Each ("OnGUI");
			Input.wasHeld = Input.held;
			Input.wasKeys = new HashSet<KeyCode> (Input.keys);
			if (pending >= 0)
				Load (pending);
		}

		static MonoBehaviour[] Behaviours () => objects.ToArray ().SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToArray ();

		static void Each (string message)
		{
			foreach (MonoBehaviour b in Behaviours ())
				if (b.live && b.started)
					Call (b, message);
		}

		static GameObject Root (GameObject o) => o.transform.parent == null ? o : Root (o.transform.parent.gameObject);

		internal static bool Live (GameObject o) => !o.destroyedSelf && o.activeInHierarchy && !Root (o).prefab;

		// Brings the behaviours of a tree in line with its state: Awake once when first live,
		// OnEnable/OnDisable as they go live or not; a scene's builder holds this back until it returns.
		internal static void Wake (GameObject o)
		{
			if (building)
				return;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ()) {
				if (Live (o) && !b.destroyedSelf && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
				bool on = Live (o) && !b.destroyedSelf && b.awoken && b.enabled;
				if (on != b.live) {
					b.live = on;
					Call (b, on ? "OnEnable" : "OnDisable");
				}
				if (!Live (o))
					routines.RemoveAll (r => r.owner == b);
			}
			foreach (Transform child in o.transform.children.ToArray ())
				Wake (child.gameObject);
		}

		internal static void Destroy (Object target)
		{
			if (target is GameObject o) {
				if (o.destroyedSelf)
					return;
				o.transform.parent?.children.Remove (o.transform);
				Mark (o);
				Wake (o);
			} else if (target is Component c && !c.destroyedSelf) {
				c.destroyedSelf = true;
				c.gameObject.components.Remove (c);
				if (c is MonoBehaviour b && b.live) {
					b.live = false;
					Call (b, "OnDisable");
				}
			}
		}

		static void Mark (GameObject o)
		{
			o.destroyedSelf = true;
			objects.Remove (o);
			foreach (Transform child in o.transform.children)
				Mark (child.gameObject);
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		static MethodInfo Method (Type type, string name)
		{
			if (!methods.TryGetValue ((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
				methods [(type, name)] = m;
			}
			return m;
		}

		// Calls a message by name, private ones too; one that returns IEnumerator runs as a coroutine.
		// An exception is logged and the frame goes on, as in Unity.
		internal static bool Call (MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Method (b.GetType (), name);
			if (m == null)
				return false;
			try {
				object result = m.Invoke (b, m.GetParameters ().Length == 0 ? null : args);
				if (result is IEnumerator steps)
					StartRoutine (b, steps);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + b.GetType ().Name + "." + name + ")");
			}
			return true;
		}

		// SendMessage: every behaviour of an active object, enabled or not; inactive objects get nothing.
		internal static void Send (GameObject o, string name, bool required, params object[] args)
		{
			if (!Live (o))
				return;
			bool received = false;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ())
				received |= !b.destroyed && Call (b, name, args);
			if (required && !received)
				Debug.LogError ("SendMessage " + name + " has no receiver!");
		}

		internal static void After (float delay, Object owner, Action act)
		{
			timers.Add (new Timer { owner = owner, at = time + delay, act = act });
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Resume (r);
		}

		static void Resume (Routine r)
		{
			bool more = false;
			if (!r.owner.destroyed) {
				try {
					more = r.steps.MoveNext ();
				} catch (Exception e) {
					Debug.LogError (e.GetType ().Name + ": " + e.Message + " (" + r.owner.GetType ().Name + " coroutine)");
				}
			}
			r.frame = frame;
			r.at = r.steps.Current is WaitForSeconds w ? time + w.seconds : time;
			if (!more)
				routines.Remove (r);
		}

		// OnTriggerEnter2D, once, to both objects when a trigger and another enabled collider start to overlap.
		static void Triggers ()
		{
			Collider2D[] all = objects.Where (Live).SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.enabled).ToArray ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++) {
					Collider2D a = all [i], b = all [j];
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps (b))
						continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b)))
						continue;
					Send (a.gameObject, "OnTriggerEnter2D", false, b);
					Send (b.gameObject, "OnTriggerEnter2D", false, a);
				}
			touching = now;
		}
	}
}
