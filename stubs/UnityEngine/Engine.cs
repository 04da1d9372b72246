// Stand-in for the Unity engine: the frame loop, scene loading and what a person would see or hear.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float at;
		}

		// The loaded scene's objects and those kept by DontDestroyOnLoad; prefabs are not here.
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Call> invokes = new List<Call>();
		// Keys and buttons held this frame and the frame before, and axes the host sets.
		public static HashSet<string> keys = new HashSet<string>();
		internal static HashSet<string> was = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		// Fills a newly loaded scene by its name.
		public static Action<string> Build;
		// Where each event goes, one line each; quiet while a scene is built.
		public static Action<string> Output = Console.WriteLine;
		public static bool quiet;
		public static bool quit;
		internal static string pending;

		internal static void Print(string line)
		{
			if (!quiet)
			{
				Output(line);
			}
		}

		static bool Live(MonoBehaviour b)
		{
			return b.gameObject.active && !b.gameObject.destroyed && b.enabled;
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
			{
				foreach (Component c in o.components)
				{
					if (c is MonoBehaviour)
					{
						all.Add((MonoBehaviour)c);
					}
				}
			}
			return all;
		}

		// One frame in Unity's order: Start, Update, due Invokes, LateUpdate, OnGUI, then removals
		// and a pending scene load.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			bool starting = true;
			while (starting)
			{
				starting = false;
				foreach (MonoBehaviour b in Scripts())
				{
					if (!b.started && Live(b))
					{
						b.started = true;
						starting = true;
						Send(b, "Start", null);
					}
				}
			}
			Run("Update");
			List<Call> due = invokes.FindAll(c => c.at <= Time.time);
			due.Sort((a, b) => a.at.CompareTo(b.at));
			foreach (Call c in due)
			{
				invokes.Remove(c);
				if (!c.target.gameObject.destroyed)
				{
					Send(c.target, c.method, null);
				}
			}
			Run("LateUpdate");
			Run("OnGUI");
			if (pending != null)
			{
				foreach (GameObject o in objects)
				{
					o.destroyed |= !o.kept;
				}
			}
			objects.RemoveAll(o => o.destroyed);
			invokes.RemoveAll(c => c.target.gameObject.destroyed);
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Application.loadedLevelName = name;
				quiet = true;
				Build(name);
				quiet = false;
				Print("scene " + name);
			}
			was = new HashSet<string>(keys);
		}

		static void Run(string message)
		{
			foreach (MonoBehaviour b in Scripts())
			{
				if (b.started && Live(b))
				{
					Send(b, message, null);
				}
			}
		}

		// Messages are found by name, private or public.
		internal static void Send(MonoBehaviour target, string message, object arg)
		{
			MethodInfo m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
			{
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arg == null ? null : new object[] { arg }, null);
			}
		}

		// Back to a new machine, for tests: no objects, scene, input, time or saved values.
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			keys.Clear();
			was.Clear();
			axes.Clear();
			PlayerPrefs.ints.Clear();
			Application.loadedLevelName = null;
			Time.time = 0;
			pending = null;
			quit = false;
		}
	}
}
