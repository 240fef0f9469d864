// Stand-in for the Unity engine: only the members that the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the original with its components and places the copy at the
		/// given position and rotation, this stub makes an empty object named with "(Clone)" and
		/// ignores both position and rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return new GameObject(original.name + "(Clone)");
		}

		/// <summary>
		/// Removes the object at once and does nothing for a component; Unity destroys at the end
		/// of the current frame and can destroy a single component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.live.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> live = new List<GameObject>();
		public string tag;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}

		public static GameObject Find(string name)
		{
			return live.Find(o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero;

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

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public static class Input
	{
		public static HashSet<string> heldKeys = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(string name)
		{
			return heldKeys.Contains(name);
		}

		/// <summary>
		/// An axis missing from the dictionary gives 0 here, where Unity throws.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			return axes.GetValueOrDefault(axisName);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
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
