// Stand-in for the Unity engine (UnityEngine): maths, time, input, camera, screen, scenes,
// PlayerPrefs, log, 2D colliders, and plain stand-ins for audio and drawing (devices and a
// renderer are not rebuilt: Play writes a line naming the clip). Only what is called.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 Scale (Vector3 a, Vector3 b) => new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		public override string ToString () => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		/// <summary>
		/// Gives all four components zero, unlike Unity's identity, which has w = 1.
		/// </summary>
		public static Quaternion identity => new Quaternion ();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static int FloorToInt (float f) => (int)Math.Floor (f);
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// The maximum is excluded.
		public static int Range (int min, int max) => max <= min ? min : random.Next (min, max);
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time;
	}

	public enum KeyCode
	{
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public static class Input
	{
		internal static bool held, wasHeld;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> (), wasKeys = new HashSet<KeyCode> ();

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// The button argument is ignored, so every button number reads the one held flag, unlike
		/// Unity, which tracks each mouse button apart.
		/// </summary>
		public static bool GetMouseButtonDown (int button) => held && !wasHeld;
		public static bool GetMouseButtonUp (int button) => !held && wasHeld;
		public static bool GetMouseButton (int button) => held;
		public static bool GetKeyDown (KeyCode key) => keys.Contains (key) && !wasKeys.Contains (key);
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float aspect = (float)Screen.width / Screen.height;

		/// <summary>
		/// Takes the first enabled Camera on a live object whatever its tag, unlike Unity, which
		/// looks only at cameras tagged MainCamera.
		/// </summary>
		public static Camera main => Host.objects.Where (Host.Live).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		// Reachable unless a test sets it.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int loadedLevel => Host.loaded;
		public static string loadedLevelName => Host.SceneName;
		public static void LoadLevel (int index) => Host.Request (index);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) => values.TryGetValue (key, out object v) && v is int i ? i : 0;
		public static void SetInt (string key, int value) => values [key] = value;
		public static string GetString (string key) => values.TryGetValue (key, out object v) && v is string s ? s : "";
		public static void SetString (string key, string value) => values [key] = value;
		public static void DeleteAll () => values.Clear ();
		/// <summary>
		/// Does nothing, so values live only in memory, unlike Unity, which writes them to disk.
		/// </summary>
		public static void Save () { }

		/// <summary>For the host: every saved key and value.</summary>
		public static IEnumerable<string> All => values.Select (p => p.Key + "=" + p.Value);
	}

	public static class Debug
	{
		public static void Log (object message) => Host.Log (message?.ToString ());
		public static void LogError (object message) => Host.Log ("error: " + message);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class HideInInspector : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type)
		{
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		public Vector2 size = new Vector2 (1, 1);

		// World-space box: centre and half size, scaled by the object's scale.
		(Vector3 centre, Vector3 half) Box ()
		{
			Vector3 scale = transform.lossyScale;
			return (transform.position + Vector3.Scale (scale, offset), new Vector3 (Math.Abs (scale.x * size.x) / 2, Math.Abs (scale.y * size.y) / 2));
		}

		public bool OverlapPoint (Vector2 point)
		{
			var (c, h) = Box ();
			return Math.Abs (point.x - c.x) <= h.x && Math.Abs (point.y - c.y) <= h.y;
		}

		internal bool Overlaps (Collider2D other)
		{
			var (c, h) = Box ();
			var (d, k) = other.Box ();
			return Math.Abs (c.x - d.x) < h.x + k.x && Math.Abs (c.y - d.y) < h.y + k.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) => this.name = name;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false once a clip that
		/// does not loop ends.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
			Host.Log ("sound: " + clip?.name + (loop ? " (loop)" : ""));
		}

		public void PlayDelayed (float delay)
		{
			if (delay <= 0)
				Play ();
			else
				Host.After (delay, this, Play);
		}

		public void Stop () => isPlaying = false;
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Animator : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;

		// Alive for its duration after its object was last activated.
		public bool IsAlive (bool withChildren) => Host.time - gameObject.activatedAt < duration;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		public static void Label (Rect position, string text, GUIStyle style) => Host.Labels.Add (text);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The load happens at the end of the frame.
		public static void LoadScene (string name)
		{
			if (Host.Index (name) < 0)
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else
				Host.Request (Host.Index (name));
		}

		public static void LoadScene (int index) => Host.Request (index);
	}
}
