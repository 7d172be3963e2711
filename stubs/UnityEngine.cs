// Stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() => $"({x}, {y}, {z})";
	}

	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform { get; }

		public GameObject()
		{
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method, private too, on each component that has it.
		public void SendMessage(string methodName)
		{
			// A component without the method is skipped silently here, whereas Unity by default
			// logs an error when no component receives the message.
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }
	}

	public class MonoBehaviour : Component
	{
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in GameObject.scene)
					if (gameObject.tag == "MainCamera" && gameObject.components.Find(c => c is Camera) is Camera camera) return camera;
				return null;
			}
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> _values = new Dictionary<string, int>();

		public static bool HasKey(string key) => _values.ContainsKey(key);
		public static void SetInt(string key, int value) => _values[key] = value;
		public static int GetInt(string key) => _values.TryGetValue(key, out int value) ? value : 0;
		/// <summary>
		/// Save does nothing in this stub, unlike Unity, which writes the stored preferences to
		/// disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Random
	{
		static System.Random _random = new System.Random();

		public static float value => (float)_random.NextDouble();
	}
}
