// Stand-in for the Unity engine: keys, buttons and axes as the host holds them.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKey(string name)
		{
			return Engine.keys.Contains(name);
		}

		// Held now and not in the frame before.
		public static bool GetKeyDown(string name)
		{
			return Engine.keys.Contains(name) && !Engine.was.Contains(name);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return GetKeyDown(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal")
			{
				return Held("right", "d") - Held("left", "a");
			}
			if (axisName == "Vertical")
			{
				return Held("up", "w") - Held("down", "s");
			}
			float value;
			Engine.axes.TryGetValue(axisName, out value);
			return value;
		}

		static float Held(string key, string key2)
		{
			return GetKey(key) || GetKey(key2) ? 1f : 0f;
		}
	}
}
