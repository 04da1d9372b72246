// The start: loads the title and runs frames at about 60 a second, while it reads lines of held
// keys from standard input and prints the scene after each.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	static Stopwatch clock = Stopwatch.StartNew();
	static double last;

	// Seconds of the next frame: the real time since the last one, at about 60 a second. Tests
	// set a fixed step.
	public static Func<float> Next = RealTime;

	public static void Main()
	{
		Scenes.Setup();
		SceneManager.LoadScene("taitoru");
		Engine.Frame(0);
		BlockingCollection<string> lines = new BlockingCollection<string>();
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				lines.Add(line);
			}
			lines.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();
		last = clock.Elapsed.TotalSeconds;
		while (!Engine.quit && !lines.IsCompleted)
		{
			string line;
			if (lines.TryTake(out line))
			{
				Console.WriteLine(Line(line));
			}
			else
			{
				Engine.Frame(Next());
			}
		}
	}

	static float RealTime()
	{
		double wait = last + 1.0 / 60 - clock.Elapsed.TotalSeconds;
		if (wait > 0)
		{
			Thread.Sleep(TimeSpan.FromSeconds(wait));
		}
		double now = clock.Elapsed.TotalSeconds;
		float step = (float)(now - last);
		last = now;
		return step;
	}

	// Keys held together joined by "+", axes as name=value, then the seconds to hold them (one
	// frame if none), and one frame with them let go; "click Method" calls that public method of
	// the scene's scripts, as a UI button does.
	public static string Line(string line)
	{
		List<string> words = new List<string>(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		if (words.Count == 2 && words[0] == "click")
		{
			Click(words[1]);
			Engine.Frame(Next());
			return Status();
		}
		float seconds = 0;
		if (words.Count > 0 && float.TryParse(words[words.Count - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			words.RemoveAt(words.Count - 1);
		}
		foreach (string name in string.Join(" ", words).Split('+', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] axis = name.Split('=');
			if (axis.Length == 2)
			{
				Engine.axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			}
			else
			{
				Engine.keys.Add(name);
			}
		}
		float held = 0;
		do
		{
			float step = Next();
			Engine.Frame(step);
			held += step;
		}
		while (held < seconds && !Engine.quit);
		Engine.keys.Clear();
		Engine.axes.Clear();
		Engine.Frame(Next());
		return Status();
	}

	static void Click(string method)
	{
		foreach (GameObject o in Engine.objects.FindAll(o => o.activeSelf))
		{
			foreach (MonoBehaviour script in o.transform.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
				if (m != null)
				{
					m.Invoke(script, null);
					return;
				}
			}
		}
		Console.WriteLine("no button " + method);
	}

	// The scene's name and, in a level, where the active character stands.
	public static string Status()
	{
		string status = "> " + Application.loadedLevelName;
		foreach (GameObject o in Engine.objects)
		{
			if (o.activeSelf && o.GetComponent<yunikonn>() != null)
			{
				status += " " + o.transform.position;
			}
		}
		return status;
	}
}
