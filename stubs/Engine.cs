// Stands in for the Unity engine: its scene of GameObjects and components, the player loop that
// runs their messages, and the small types that the scripts use. Only the members called here exist.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.scene.Where(go => go.active).SelectMany(go => go.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(go => go.active && go.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (active)
				PlayerLoop.Awake(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Components added while inactive get their Awake on activation, as a scene's do once its
		/// fields are filled.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value)
				components.ToList().ForEach(PlayerLoop.Awake);
		}

		/// <summary>
		/// Calls the method of that name, with at most one parameter, on each script; a string
		/// value is converted to the parameter's type (an enum by name, a number).
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = script.GetType().GetMethods(PlayerLoop.Methods)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				if (method == null)
					continue;
				received = true;
				Type type = method.GetParameters().FirstOrDefault()?.ParameterType;
				object arg = value;
				if (value is string text && type != null && type != typeof(string))
					arg = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
				PlayerLoop.Invoke(script, method, type == null ? null : new[] { arg });
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	public class CreateAssetMenuAttribute : Attribute
	{
		public string fileName { get; set; }
		public string menuName { get; set; }
		public int order { get; set; }
	}

	/// <summary>
	/// The engine's frame: queued messages first, then Start (once) and Update on every active
	/// behaviour, then OnGUI. An exception in a script is logged and the frame goes on.
	/// </summary>
	public static class PlayerLoop
	{
		internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Queue<(string gameObject, string methodName, string value)> messages = new Queue<(string, string, string)>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Input.keysDown = new HashSet<KeyCode>(pressed);
			pressed.Clear();
			while (messages.Count > 0)
			{
				var message = messages.Dequeue();
				GameObject.Find(message.gameObject)?.SendMessage(message.methodName, message.value);
			}
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
				Call(behaviour, "Update");
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
				Call(behaviour, "OnGUI");
		}

		/// <summary>A key of the device is down in the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>A message from the native side, delivered at the start of the next frame.</summary>
		public static void QueueMessage(string gameObject, string methodName, string value)
		{
			messages.Enqueue((gameObject, methodName, value));
		}

		/// <summary>An empty scene, as a new one loads.</summary>
		public static void Reset()
		{
			GameObject.scene.Clear();
			messages.Clear();
			pressed.Clear();
			GUI.drawn.Clear();
		}

		internal static void Awake(Component component)
		{
			if (!component.awoken)
			{
				component.awoken = true;
				Call(component, "Awake");
			}
		}

		static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, Methods, Type.EmptyTypes);
			if (method != null)
				Invoke(component, method, null);
		}

		internal static void Invoke(Component component, MethodInfo method, object[] args)
		{
			try
			{
				method.Invoke(component, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf
	{
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Application
	{
		/// <summary>The language of the machine's UI culture; one that SystemLanguage lacks is Unknown.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				string language = (culture.IsNeutralCulture ? culture : culture.Parent).EnglishName;
				return Enum.TryParse(language, out SystemLanguage found) ? found : SystemLanguage.Unknown;
			}
		}

		/// <summary>No browser here: the address is logged.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}
	}

	public enum SystemLanguage
	{
		English, Russian, Portuguese, German, Italian, Japanese, Unknown
	}

	/// <summary>A blank placeholder: no art is drawn.</summary>
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>No sound is played: the source keeps its state and volume.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop, playOnAwake;
		public AudioClip clip;
		public float volume = 1.0f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
