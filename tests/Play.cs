using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts and the engine keep their state in statics, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game afresh in one of the host's scenes and types lines at it, a frame a sixtieth of
// a second.
public abstract class Play
{
	protected List<string> events = new List<string>();

	protected Play()
	{
		foreach (Type t in typeof(BGM).Assembly.GetTypes())
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.IsLiteral)
				{
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
		}
		Engine.Reset();
		Scenes.Setup();
		Engine.Output = events.Add;
		Host.Next = () => 1f / 60;
	}

	protected void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Engine.Frame(0);
		Type("0");
	}

	protected void Type(params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Line(line);
		}
	}

	// Runs to the goal over both hazards and waits for the clear menu.
	protected void Clear()
	{
		Type("right 0.6", "right+z", "right 2.3", "2");
	}

	protected bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected Transform Player()
	{
		GameObject player = GameObject.Find("player");
		return (player ?? GameObject.Find("player2")).transform;
	}

	protected bool Saw(string start)
	{
		return events.Exists(e => e.StartsWith(start));
	}
}
