// Stand-in for Unity's engine API (UnityEngine), which is not here: only the members that the
// scripts and the example call. It renders nothing and runs no game loop; the host calls Start and
// Update itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion();
	}

	public class Object
	{
		public string name;

		// The copy is a new GameObject named after the original, placed at the position.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform
	{
		public Vector3 position;
		// What the last LookAt turned this transform towards.
		public Transform lookingAt;

		public virtual void LookAt(Transform target)
		{
			lookingAt = target;
		}
	}

	public class GameObject : Object
	{
		static List<GameObject> made = new List<GameObject>();

		public string tag = "Untagged";
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			made.Add(this);
		}

		// Finds the component class of that name in the loaded assemblies, makes it and attaches it.
		public virtual Component AddComponent(string className)
		{
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(className);
				if (type != null && typeof(Component).IsAssignableFrom(type))
				{
					Component component = (Component) Activator.CreateInstance(type);
					component.gameObject = this;
					components.Add(component);
					return component;
				}
			}
			return null;
		}

		public virtual Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		// The newest object with the tag, so a scene built again finds its own objects.
		public static GameObject FindWithTag(string tag)
		{
			return made.FindLast(o => o.tag == tag);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
