// Stand-in for the Unity engine's player loop, written for this project (not Unity): a host or a
// test builds the scene, then runs frames with Frame() or Run(seconds).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
			public int frame;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> routines = new List<Pending>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		internal static int frameCount;
		static double unscaledTime;

		/// <summary>Runs one frame: Awake, Start, Update, due Invokes, coroutines, agents, triggers, due Destroys.</summary>
		public static void Frame()
		{
			frameCount++;
			float length = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60;
			unscaledTime += length;
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				b.Wake();
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b.enabled && !b.started && b)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b.enabled && b.started && b && b.gameObject.activeSelf)
					b.Call("Update");

			foreach (Pending p in invokes.Where(Due).OrderBy(p => p.due).ToList())
				if (invokes.Remove(p) && p.owner)
					p.owner.Call(p.method);
			foreach (Pending p in routines.Where(Due).ToList())
				if (routines.Remove(p) && p.owner)
					Step(p);

			foreach (NavMeshAgent agent in Object.FindObjectsOfType<NavMeshAgent>())
				agent.Move();
			// Triggers are checked once per frame after Update, with no Rigidbody needed, and only
			// OnTriggerEnter is sent. Unity needs a Rigidbody, steps physics on its fixed timestep
			// and also sends OnTriggerStay and OnTriggerExit.
			Triggers();

			foreach (KeyValuePair<Object, float> d in destroys.Where(d => d.Value <= Time.time).ToList())
			{
				destroys.Remove(d);
				d.Key.Kill();
			}
		}

		/// <summary>Runs frames for that many seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			double end = unscaledTime + seconds - 1e-6;
			while (unscaledTime < end)
				Frame();
		}

		/// <summary>Empties the scene and resets time, prefs and render settings.</summary>
		public static void Reset()
		{
			foreach (GameObject g in scene.ToList())
				g.Kill();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			touching.Clear();
			frameCount = 0;
			unscaledTime = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.ints.Clear();
			RenderSettings.skybox = null;
			RenderSettings.fog = false;
		}

		static bool Due(Pending p)
		{
			return p.frame < frameCount && p.due <= Time.time;
		}

		/// <summary>Runs a coroutine to its next yield and queues it on what it yielded.</summary>
		internal static void Step(Pending p)
		{
			if (!p.routine.MoveNext())
				return;
			// Any yield other than WaitForSeconds, a nested coroutine included, just waits one
			// frame here; Unity waits for a yielded coroutine to finish.
			WaitForSeconds wait = p.routine.Current as WaitForSeconds;
			p.due = Time.time + (wait != null ? wait.seconds : 0);
			p.frame = frameCount;
			routines.Add(p);
		}

		static void Triggers()
		{
			Collider[] colliders = Object.FindObjectsOfType<Collider>();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair))
						continue;
					a.gameObject.Send("OnTriggerEnter", b);
					b.gameObject.Send("OnTriggerEnter", a);
				}
			touching = now;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		// No scene files exist here: a load records the level and says so.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("Loaded level " + name);
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("Loaded level " + index);
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// These values are kept in memory only and cleared by Engine.Reset; Unity's PlayerPrefs
		/// persist between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
