// Stand-in for the game engine (UnityEngine), which these machines lack: the component model,
// the frame loop and the engine's static settings, written from what the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player loop: the loaded scene's objects, the scenes that can be loaded by name, and what
	/// the last frame drew.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		// Lines drawn by GUI, GUILayout and GL in the last frame, as the example prints them.
		public static readonly List<string> drawn = new List<string>();
		// The label of the on-screen button the user clicked, until the next frame ends.
		public static string guiClick;
		internal static string pendingLevel;

		public static void Load(string name)
		{
			pendingLevel = null;
			objects.Clear();
			scenes[name]();
			Application.loadedLevelName = name;
		}

		public static void Frame()
		{
			List<MonoBehaviour> all = objects.SelectMany(found => found.components.OfType<MonoBehaviour>()).ToList();
			drawn.Clear();
			foreach (MonoBehaviour behaviour in all.Where(behaviour => behaviour.enabled && !behaviour.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start", null);
			}
			Each(all, "FixedUpdate");
			Each(all, "Update");
			Each(all.Where(behaviour => behaviour.GetComponent<Camera>()), "OnPostRender");
			Each(all, "OnGUI");
			guiClick = null;
			Time.time += Time.deltaTime;
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		static void Each(IEnumerable<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled)
					Send(behaviour, message, null);
		}

		// Messages are found by name, private or public, as the engine does.
		internal static void Send(MonoBehaviour behaviour, string message, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Object
	{
		public string name;

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(found => found.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.requiredType) == null)
					AddComponent(required.requiredType);
			Component added = (Component)Activator.CreateInstance(componentType);
			added.gameObject = this;
			components.Add(added);
			return added;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public sealed class RequireComponent : Attribute
	{
		public readonly Type requiredType;

		public RequireComponent(Type requiredType)
		{
			this.requiredType = requiredType;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Moves along the object's own axes.
		public void Translate(Vector3 translation)
		{
			position += TransformDirection(translation);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		// Raised by Quit; the program that runs the frames ends on it.
		public static bool quitRequested;

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1 / 60f; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
	}

	/// <summary>
	/// Fed by the program that runs the frames.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public static class QualitySettings
	{
		public static int antiAliasing;
		public static int vSyncCount;
		public static float shadowDistance;
		public static AnisotropicFiltering anisotropicFiltering;
		static int level = 3;

		public static int GetQualityLevel()
		{
			return level;
		}

		// Six levels, 0 to 5.
		public static void SetQualityLevel(int index)
		{
			level = Math.Clamp(index, 0, 5);
		}
	}

	public static class Debug
	{
		// Standard error stands for the player's log.
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
