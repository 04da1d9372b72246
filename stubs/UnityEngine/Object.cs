// Stand-in for the Unity engine: objects, components and their messages.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Removed at the end of the frame; it gets no more messages and its pending Invokes drop.
		public static void Destroy(GameObject obj)
		{
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject obj = target as GameObject;
			if (obj == null)
			{
				obj = ((Component)target).gameObject;
			}
			obj.kept = true;
		}

		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components)
			{
				if (c is Transform)
				{
					continue;
				}
				// MemberwiseClone is shallow, so a reference field such as Animator's dictionary
				// is shared by the original and the copy; Unity copies serialized values instead.
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour)
				{
					((MonoBehaviour)k).started = false;
				}
				copy.components.Add(k);
			}
			return copy;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted here; Unity throws for a tag that is not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		internal bool destroyed;
		internal float made = Time.time;

		// A new object belongs to the loaded scene; the host takes its prefabs out of it.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			if (active != value)
			{
				active = value;
				Engine.Print((value ? "show " : "hide ") + name);
			}
		}

		/// <summary>
		/// No Awake is sent here, unlike Unity, which calls it at once; only Start comes, at the
		/// next Engine.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
			{
				if (o.active && !o.destroyed && o.name == name)
				{
					return o;
				}
			}
			return null;
		}

		// Calls the named message on every script of this object.
		internal void Send(string message, object arg)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					Engine.Send((MonoBehaviour)c, message, arg);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in gameObject.components)
			{
				if (c is T)
				{
					found.Add((T)c);
				}
			}
			return found.ToArray();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs methodName after time seconds, even when this script is disabled by then.
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, at = Time.time + time });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		// No parenting here, so local and world positions are the same.
		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
