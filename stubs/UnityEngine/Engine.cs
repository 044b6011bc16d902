// Stand-in for the Unity engine (not Unity's code): time, input, levels, saved prefs, and the frame loop that a host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Game time runs at timeScale.</summary>
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	/// <summary>Waits game time: a coroutine that yields it goes on once that much game time has passed.</summary>
	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { A, D, S, W, UpArrow, DownArrow, RightShift }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>What the host holds down this frame; a key or button is down in the first frame it is held.</summary>
	public static class Input
	{
		internal static List<object> held = new List<object>(), before = new List<object>();
		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return held.Contains(buttonName) && !before.Contains(buttonName); }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		internal static string levelToLoad;

		/// <summary>There are no scene files: the level's name is recorded and the scene emptied at the end of the frame.</summary>
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() { Host.quit = true; }
	}

	/// <summary>Kept in Host.prefsFile by Save, and read back from it by the next run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, int>();
					if (File.Exists(Host.prefsFile))
						foreach (string[] pair in File.ReadAllLines(Host.prefsFile).Select(l => l.Split('\t')))
							prefs[pair[0]] = int.Parse(pair[1]);
				}
				return prefs;
			}
		}

		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { int v; return Prefs.TryGetValue(key, out v) ? v : defaultValue; }
		public static void Save() { File.WriteAllLines(Host.prefsFile, Prefs.Select(p => p.Key + "\t" + p.Value)); }
		internal static void Forget() { prefs = null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	/// <summary>
	/// The stand-in's own frame loop (not Unity's API), for the host that plays the engine's part: it makes the
	/// scene's objects, sends the contacts and clicks that physics and the mouse would, and steps frames.
	/// </summary>
	public static class Host
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float wake; public int frame; }

		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> destroys = new List<Object>();
		static List<Routine> routines = new List<Routine>();
		static int frame;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;
		public static string prefsFile = "playerprefs.txt";

		/// <summary>Takes a host-made object out of the scene, to serve as a prefab: only its copies are in the scene.</summary>
		public static GameObject Prefab(GameObject original) { scene.Remove(original); return original; }

		/// <summary>A new run: an empty scene, time at 0, no input, the prefs read again from their file.</summary>
		public static void Reset()
		{
			scene.Clear(); destroys.Clear(); routines.Clear();
			Input.held.Clear(); Input.before.Clear(); Input.touches = new Touch[0];
			Time.time = Time.deltaTime = 0; Time.timeScale = 1; frame = 0; quit = false;
			Application.loadedLevelName = ""; Application.levelToLoad = null;
			PlayerPrefs.Forget();
		}

		/// <summary>
		/// One frame of that many seconds, with what the input holds down (KeyCode, a button's name, Touch): Awake, Start,
		/// FixedUpdate and a physics step, Update, the coroutines whose wait is over, OnGUI, then destroys and level load.
		/// </summary>
		public static void Step(float seconds, params object[] input)
		{
			Input.before = Input.held;
			Input.held = input.Where(i => !(i is Touch)).ToList();
			Input.touches = input.OfType<Touch>().ToArray();
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour b in Behaviours(false)) Wake(b);
			foreach (MonoBehaviour b in Behaviours(false))
				if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours(true)) Call(b, "FixedUpdate");
			foreach (Rigidbody r in scene.ToArray().SelectMany(g => g.components).OfType<Rigidbody>()) r.Step(Time.deltaTime);
			foreach (MonoBehaviour b in Behaviours(true)) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner == null) routines.Remove(r);
				else if (r.frame < frame && Time.time >= r.wake) Run(r);
			foreach (MonoBehaviour b in Behaviours(true)) Call(b, "OnGUI");

			foreach (Object o in destroys)
			{
				o.destroyed = true;
				if (o is GameObject) scene.Remove((GameObject)o);
				else ((Component)o).gameObject.components.Remove((Component)o);
			}
			destroys.Clear();
			if (Application.levelToLoad != null)
			{
				scene.ForEach(g => g.destroyed = true);
				scene.Clear(); routines.Clear();
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
			}
		}

		static List<MonoBehaviour> Behaviours(bool started)
		{
			return scene.ToArray().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.alive && (b.started && b.enabled || !started)).ToList();
		}

		/// <summary>Into the scene, with Awake for each behaviour: what Instantiate does with a copy.</summary>
		internal static void Enter(GameObject g)
		{
			scene.Add(g);
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>()) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.awake) { b.awake = true; Call(b, "Awake"); }
		}

		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = b.GetType().GetMethod(name, flags, null, Type.EmptyTypes, null);
			if (m != null) Invoke(b, m, null);
		}

		/// <summary>A method that returns IEnumerator runs as a coroutine.</summary>
		internal static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			IEnumerator routine = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) Begin(b, routine);
		}

		internal static void Begin(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Run(r);
		}

		static void Run(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
		}
	}
}
