// A plain stand-in for the Unity engine: only what src/ and the example call. What the player would do
// (quit, open a browser, load a scene) is written on the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	public class Object
	{
		/// <summary>
		/// Only a null check here, unlike Unity, where a destroyed object also converts to false.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject()
		{
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		// Calls the method of that name, public or not, on each component that has it
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method == null)
					continue;
				received = true;
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			// Throws when no component has the method, unlike Unity, which logs an error instead.
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();

		public T[] GetComponentsInChildren<T>(bool includeInactive) =>
			GetComponents<T>().Concat(transform.children.Where(child => includeInactive || child.gameObject.activeSelf).SelectMany(child => child.GetComponentsInChildren<T>(includeInactive))).ToArray();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors.GetValueOrDefault(name);
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color;
		public float characterSize = 1;
		public int fontSize;
	}

	public record struct Color(float r, float g, float b, float a);

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator /(Vector3 v, float f) => new Vector3(v.x / f, v.y / f, v.z / f);
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public record struct Keyframe(float time, float value);

	public class AnimationCurve
	{
		readonly Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		// Straight lines between the keys, flat before the first and after the last
		public float Evaluate(float time)
		{
			// Keys join by straight lines here, unlike Unity, whose curves ease between keys by
			// their tangents.
			int i = Array.FindIndex(keys, key => key.time >= time);
			if (i <= 0)
				return keys[i < 0 ? keys.Length - 1 : 0].value;
			Keyframe a = keys[i - 1], b = keys[i];
			return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Writable fields here so the program can play the engine; in Unity these times are set by
		/// the engine each frame.
		/// </summary>
		public static float deltaTime, timeScale = 1;
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Input
	{
		// Set by the program in the engine's place, as the mouse would
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>
		/// An unknown axis gives 0 here, unlike Unity, which throws an ArgumentException.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Application
	{
		public static string persistentDataPath = Environment.CurrentDirectory;
		public static void Quit() => Console.WriteLine("Application.Quit");
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Console.WriteLine("SceneManager.LoadScene " + sceneName);
	}
}
