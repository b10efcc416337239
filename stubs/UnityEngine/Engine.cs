// Stand-in for UnityEngine.dll, the engine the game's scripts run in; Unity itself is not rebuilt.
// It holds only the members that src/ uses, working as Unity does where a job rests on it: objects
// and components, the messages Unity sends by name, Invoke and coroutines on scaled game time, and
// scenes swapped at the end of a frame. Engine is the host's side: the example and the tests
// register scene builders, load scenes, run frames and press keys through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool Alive => !destroyed;

		// False for null and for destroyed objects, as in Unity.
		public static implicit operator bool (Object o) => o is not null && o.Alive;

		// Clones a prefab object with copies of its components; the clone joins the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var prefab = (GameObject)original;
			var clone = new GameObject (prefab.name + "(Clone)") { tag = prefab.tag, active = prefab.active };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var c in prefab.components)
				clone.Attach (c.Clone ());
			Engine.Wake (clone);
			return clone;
		}

		public static void Destroy (Object obj, float t = 0f) =>
			Engine.Schedule (new Engine.Timer { owner = obj, due = Engine.clock + t, destroy = true });
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && Alive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// Sends OnEnable (Awake the first time) or OnDisable to each object whose state changes.
		public void SetActive (bool value)
		{
			if (active == value)
				return;
			var tree = Engine.objects.Where (g => g.transform.Under (transform)).ToList ();
			var before = tree.Select (g => g.activeInHierarchy).ToList ();
			active = value;
			for (int i = 0; i < tree.Count; i++)
				if (before[i] && !tree[i].activeInHierarchy)
					Engine.Sleep (tree[i]);
				else if (!before[i] && tree[i].activeInHierarchy)
					Engine.Wake (tree[i]);
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();
		public T AddComponent<T> () where T : Component, new () => (T)Attach (new T ());

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// As an animation event does: calls the method on every script of the object.
		public void SendMessage (string methodName)
		{
			foreach (var b in GetComponents<MonoBehaviour> ())
				Engine.Send (b, methodName);
		}

		// Only active objects of the scene are found, as in Unity.
		public static GameObject Find (string name) => Engine.Live.FirstOrDefault (g => g.name == name);
		public static GameObject FindWithTag (string tag) => Engine.Live.FirstOrDefault (g => g.tag == tag);
		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);
		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.Live.Where (g => g.tag == tag).ToArray ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal override bool Alive => !destroyed && gameObject.Alive;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		internal virtual Component Clone () => (Component)MemberwiseClone ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Clone ()
		{
			var c = (MonoBehaviour)base.Clone ();
			c.awoken = c.started = false;
			return c;
		}

		public void Invoke (string methodName, float time) =>
			Engine.Schedule (new Engine.Timer { owner = this, method = methodName, due = Engine.clock + time });

		public void InvokeRepeating (string methodName, float time, float repeatRate) =>
			Engine.Schedule (new Engine.Timer { owner = this, method = methodName, due = Engine.clock + time, repeat = repeatRate });

		public void CancelInvoke () => Engine.Cancel (this, null);
		public void CancelInvoke (string methodName) => Engine.Cancel (this, methodName);

		// Runs the routine up to its first yield at once, then on later frames.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Engine.Step (new Engine.Timer { owner = this, routine = routine });
			return new Coroutine ();
		}

		public static void print (object message) => Debug.Log (message);
	}

	public class Coroutine { }
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public static class Engine
	{
		public const float frameTime = 0.05f;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		internal static string sceneName, pendingScene;
		internal static int sceneIndex, frameCount;
		// Game time in double, so that timers stay exact over a long run.
		internal static double clock;
		static readonly List<Timer> timers = new List<Timer> ();
		static readonly Dictionary<string, (int index, Action build)> scenes = new Dictionary<string, (int, Action)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static bool building;

		internal class Timer
		{
			public Object owner;
			public string method;
			public IEnumerator routine;
			public double due, repeat = -1.0;
			public int frame;
			public bool destroy, dead;
		}

		internal static IEnumerable<GameObject> Live => objects.Where (g => g.activeInHierarchy);

		// The scene's objects, active or not, in the order they were made.
		public static IReadOnlyList<GameObject> Objects => objects;
		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.values;

		public static void Register (string name, int buildIndex, Action build) => scenes[name] = (buildIndex, build);

		internal static string SceneName (int buildIndex) => scenes.FirstOrDefault (s => s.Value.index == buildIndex).Key;

		// Takes a built object out of the scene, as a prefab asset is.
		public static GameObject Prefab (GameObject go)
		{
			objects.Remove (go);
			return go;
		}

		// Destroys every object of the scene, builds the named one and wakes its active objects.
		public static bool Load (string name)
		{
			pendingScene = null;
			if (!scenes.TryGetValue (name, out var scene))
			{
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return false;
			}
			foreach (var g in Live.ToList ())
				Sleep (g);
			objects.ForEach (g => g.destroyed = true);
			objects.Clear ();
			timers.Clear ();
			sceneName = name;
			sceneIndex = scene.index;
			building = true;
			try { scene.build (); }
			finally { building = false; }
			foreach (var g in objects.ToList ())
				Wake (g);
			return true;
		}

		// One frame: Start for new scripts, Update, then due invokes, coroutines and destroys; a
		// requested scene is swapped in last.
		public static void Frame ()
		{
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			foreach (var b in Scripts ())
				if (!b.started && Running (b))
				{
					b.started = true;
					Send (b, "Start");
				}
			foreach (var b in Scripts ())
				if (b.started && Running (b))
					Send (b, "Update");
			foreach (var t in timers.OrderBy (t => t.due).ToList ())
				if (!t.dead && t.due <= clock + 1e-6 && t.frame < frameCount)
					Fire (t);
			timers.RemoveAll (t => t.dead);
			pressed.Clear ();
			if (pendingScene != null)
				Load (pendingScene);
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / frameTime); i++)
				Frame ();
		}

		public static void Press (KeyCode key)
		{
			pressed.Add (key);
			Frame ();
		}

		static List<MonoBehaviour> Scripts () => Live.SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToList ();
		static bool Running (MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		internal static void Wake (GameObject g)
		{
			if (building || !objects.Contains (g))
				return;
			foreach (var b in g.GetComponents<MonoBehaviour> ())
			{
				if (!b.awoken && g.activeInHierarchy)
				{
					b.awoken = true;
					Send (b, "Awake");
				}
				if (b.enabled && g.activeInHierarchy)
					Send (b, "OnEnable");
			}
		}

		// OnDisable; an inactive object's coroutines stop, its invokes go on.
		internal static void Sleep (GameObject g)
		{
			if (building || !objects.Contains (g))
				return;
			foreach (var b in g.GetComponents<MonoBehaviour> ())
			{
				if (b.enabled)
					Send (b, "OnDisable");
				timers.ForEach (t => t.dead |= t.owner == b && t.routine != null);
			}
		}

		internal static void Schedule (Timer t) => timers.Add (t);

		internal static void Cancel (MonoBehaviour b, string method) =>
			timers.ForEach (t => t.dead |= t.owner == b && t.method != null && (method == null || t.method == method));

		static void Fire (Timer t)
		{
			if (t.routine != null)
			{
				Step (t);
				return;
			}
			if (t.repeat > 0.0)
				t.due += t.repeat;
			else
				t.dead = true;
			if (t.destroy)
				DestroyNow (t.owner as GameObject);
			else if (Method (t.owner.GetType (), t.method) == null)
				Debug.LogError ("Trying to Invoke method: " + t.owner.GetType ().Name + "." + t.method + " couldn't be called.");
			else
				Send ((MonoBehaviour)t.owner, t.method);
		}

		internal static void Step (Timer t)
		{
			t.dead = true;
			try
			{
				if (!t.routine.MoveNext ())
					return;
			}
			catch (Exception e)
			{
				Debug.LogError (e);
				return;
			}
			var wait = t.routine.Current as WaitForSeconds;
			Schedule (new Timer { owner = t.owner, routine = t.routine, due = clock + (wait?.seconds ?? 0f), frame = frameCount });
		}

		static void DestroyNow (GameObject g)
		{
			if (g == null || !objects.Contains (g))
				return;
			foreach (var child in objects.Where (c => c != g && c.transform.Under (g.transform)).ToList ())
				DestroyNow (child);
			if (g.activeInHierarchy)
				Sleep (g);
			timers.ForEach (t => t.dead |= t.owner == g || (t.owner is Component c && c.gameObject == g));
			g.destroyed = true;
			objects.Remove (g);
		}

		// Calls a message by name, private ones too; a thrown exception is logged and the frame goes on.
		internal static void Send (MonoBehaviour b, string method)
		{
			var m = Method (b.GetType (), method);
			if (m == null)
				return;
			try
			{
				if (m.Invoke (b, null) is IEnumerator routine)
					b.StartCoroutine (routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError (e.InnerException);
			}
		}

		static MethodInfo Method (Type type, string name)
		{
			if (!methods.TryGetValue ((type, name), out var m))
			{
				for (var t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, name)] = m;
			}
			return m;
		}
	}
}
