// Stand-in for UnityEngine.dll: the engine's static services (time, input, saved prefs, logging,
// scenes), its math types and the plain component holders that src/ uses. Not the engine: nothing
// renders, plays or reads a device; holders keep what they are told.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		// Game time: each frame adds Engine.frameTime times timeScale.
		public static float deltaTime, time, timeScale = 1f;
	}

	/// <summary>
	/// Only three key codes, where Unity's KeyCode has many, so the key command accepts only these
	/// names.
	/// </summary>
	public enum KeyCode { None, D, Escape }

	public static class Input
	{
		// The host presses a key for one frame, in which it is both down and up.
		public static bool GetKeyDown (KeyCode key) => Engine.pressed.Contains (key);
		public static bool GetKeyUp (KeyCode key) => Engine.pressed.Contains (key);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => values.TryGetValue (key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt (string key, int value) => values[key] = value;
		public static string GetString (string key, string defaultValue = "") => values.TryGetValue (key, out var v) && v is string s ? s : defaultValue;
		public static void SetString (string key, string value) => values[key] = value;
		public static void DeleteAll () => values.Clear ();
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// The upper bound is excluded, as in Unity's int overload.
		public static int Range (int min, int max) => min < max ? random.Next (min, max) : min;
	}

	// Log lines go to standard error, so what the host answers stays readable.
	public static class Debug
	{
		public static void Log (object message) => Console.Error.WriteLine (message);
		public static void LogWarning (object message) => Console.Error.WriteLine ("Warning: " + message);
		public static void LogError (object message) => Console.Error.WriteLine ("Error: " + message);
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel => Engine.sceneIndex;
		public static string loadedLevelName => Engine.sceneName;
		public static void LoadLevel (string name) => SceneManagement.SceneManager.LoadScene (name);
		public static void LoadLevel (int index) => LoadLevel (Engine.SceneName (index));
		/// <summary>
		/// OpenURL and Quit only log; in a built player Unity opens the link and quits.
		/// </summary>
		public static void OpenURL (string url) => Debug.Log ("Application.OpenURL: " + url);
		public static void Quit () => Debug.Log ("Application.Quit");
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one => new Vector3 (1f, 1f, 1f);
		public static Vector3 forward => new Vector3 (0f, 0f, 1f);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		// Approximate, as in Unity.
		public static bool operator == (Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
		public override string ToString () => $"({x}, {y}, {z})";

		internal static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion (0f, 0f, 0f, 1f);

		// Turns the forward axis to the direction, with the world's up kept up.
		public static Quaternion LookRotation (Vector3 forward)
		{
			float yaw = MathF.Atan2 (forward.x, forward.z) / 2f, pitch = -MathF.Asin (forward.y / forward.magnitude) / 2f;
			float sy = MathF.Sin (yaw), cy = MathF.Cos (yaw), sp = MathF.Sin (pitch), cp = MathF.Cos (pitch);
			return new Quaternion (cy * sp, sy * cp, -sy * sp, cy * cp);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0f ? -1f : 1f;
			float angle = MathF.Acos (Math.Min (dot * sign, 1f)), sin = MathF.Sin (angle);
			float p = sin < 1e-5f ? 1f - t : MathF.Sin ((1f - t) * angle) / sin;
			float q = (sin < 1e-5f ? t : MathF.Sin (t * angle) / sin) * sign;
			return new Quaternion (p * a.x + q * b.x, p * a.y + q * b.y, p * a.z + q * b.z, p * a.w + q * b.w);
		}

		public static Vector3 operator * (Quaternion r, Vector3 v)
		{
			var u = new Vector3 (r.x, r.y, r.z);
			var t = Vector3.Cross (u, v) * 2f;
			return v + t * r.w + Vector3.Cross (u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color (1f, 0f, 0f, 1f);
		public static Color white => new Color (1f, 1f, 1f, 1f);
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 forward => rotation * Vector3.forward;

		// True for this transform and for those below it.
		internal bool Under (Transform t)
		{
			for (var p = this; p != null; p = p.parent)
				if (p == t)
					return true;
			return false;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) => bools[name] = value;
		public bool GetBool (string name) => bools.TryGetValue (name, out var v) && v;
	}

	public class Animation : Behaviour
	{
		string playing;
		/// <summary>
		/// playing stays set, so IsPlaying stays true for the last clip played, where in Unity a
		/// clip stops at its end.
		/// </summary>
		public void Play (string animation) => playing = animation;
		public bool IsPlaying (string animation) => playing == animation;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void PlayOneShot (AudioClip clip) => isPlaying = true;
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material[] materials;
	}

	public class Camera : Behaviour { }
	public struct RaycastHit { }

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid (Vector2 sp, Camera eventCamera);
	}

	public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		// The swap happens at the end of the frame; the last scene asked for wins.
		public static void LoadScene (string sceneName) => Engine.pendingScene = sceneName;
		public static Scene GetActiveScene () => new Scene { name = Engine.sceneName };
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		// CrossFadeAlpha keeps the alpha it fades to.
		public float alpha = 1f;
		/// <summary>
		/// The alpha is set at once and the duration and ignoreTimeScale are ignored, where Unity
		/// fades over the duration.
		/// </summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Button : Behaviour { }
	public class Slider : Behaviour { }
}
