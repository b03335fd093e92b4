// stand-in for the Unity engine, which is not on these machines: only the members that the game's
// scripts and the example call; no gravity, collisions, rendering or editor
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		protected bool destroyed;

		// the object leaves the scene and gets no more messages
		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public bool activeSelf = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		// calls the named method, public or private, on each component that has it
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null && !destroyed) {
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider2D : Component
	{
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		// one 0.02 s physics step at mass 1
		public void AddForce (Vector2 force)
		{
			velocity = new Vector2 (velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public class TextAsset : Object
	{
		public string text;

		public TextAsset (string text)
		{
			this.text = text;
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type)
		{
		}
	}

	public enum KeyCode { Return, LeftControl }

	public static class Input
	{
		// the words held this frame: keys, buttons, and axes as name=value
		public static string[] held = new string[0];

		public static bool GetKeyDown (KeyCode key)
		{
			return GetKey (key);
		}

		public static bool GetKey (KeyCode key)
		{
			return GetButtonDown (key.ToString ());
		}

		public static bool GetButtonDown (string buttonName)
		{
			return held.Contains (buttonName);
		}

		public static float GetAxis (string axisName)
		{
			string word = held.FirstOrDefault (w => w.StartsWith (axisName + "="));
			return word == null ? 0f : float.Parse (word.Substring (axisName.Length + 1), CultureInfo.InvariantCulture);
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit ()
		{
			quitting?.Invoke ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
