// Stand-in for the Unity engine: sound, animation, particles, UI text, saved values, the
// application, URL escaping and scene loading.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		bool playing;

		public void Play()
		{
			playing = true;
			Engine.Print("play " + Place());
		}

		public void Stop()
		{
			if (playing)
			{
				playing = false;
				Engine.Print("stop " + Place());
			}
		}

		// The object's name and this source's 1-based place among its sources.
		string Place()
		{
			return gameObject.name + " " + (Array.IndexOf(GetComponents<AudioSource>(), this) + 1);
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bool old;
			bools.TryGetValue(name, out old);
			if (old != value)
			{
				bools[name] = value;
				Engine.Print("animate " + gameObject.name + " " + name + " " + value);
			}
		}

		public void SetTrigger(string name)
		{
			Engine.Print("animate " + gameObject.name + " " + name);
		}
	}

	// Plays for duration seconds after its object is made.
	public class ParticleSystem : Component
	{
		public float duration = 0.5f;

		public bool isPlaying
		{
			get { return Time.time - gameObject.made < duration; }
		}
	}

	// Saved values, in memory.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void OpenURL(string url)
		{
			Engine.Print("url " + url);
		}

		public static void ExternalEval(string script)
		{
			Engine.Print("eval " + script);
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Print("quit");
		}
	}

	public class WWW
	{
		// UTF-8 bytes escaped for a query string, spaces as +.
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string shown = "";

		public string text
		{
			get { return shown; }
			set
			{
				if (shown != value)
				{
					shown = value;
					Engine.Print("text " + gameObject.name + ": " + value);
				}
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene loads at the end of this frame.
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	// BGM.cs names this namespace and uses nothing in it.
	public interface ISocialPlatform
	{
	}
}
