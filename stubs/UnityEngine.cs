// Stand-in for the Unity engine, which is the host and is not on these machines: only the members
// the game's scripts call, and the engine's own part that loads a scene and runs its frames.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public bool activeSelf { get; private set; }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	/// <summary>
	/// No sound device here, so playing a sound prints it.
	/// </summary>
	public class AudioSource : Object
	{
		public void Play()
		{
			System.Console.WriteLine("sound: " + name);
		}
	}

	public class MonoBehaviour : Object
	{
		/// <summary>
		/// Runs the named method once, after time seconds of game time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.pending.Add((Engine.time + time, this, methodName));
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The host loads the scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			System.Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quitting = true;
		}
	}

	/// <summary>
	/// Ints kept in memory; Save writes them to Engine.prefsFile, which the next launch reads back.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(Engine.prefsFile, lines);
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keyDown == key;
		}
	}

	/// <summary>
	/// The engine's own part, which the host drives: it launches, loads scenes, hands on the back
	/// key and lets frames pass.
	/// </summary>
	public static class Engine
	{
		/// <summary>
		/// The saved prefs, one key=value a line, in the working directory.
		/// </summary>
		public const string prefsFile = "prefs.txt";
		public static string levelToLoad;
		public static bool quitting;
		/// <summary>
		/// The key the host was told of, down for the next frame only.
		/// </summary>
		public static KeyCode? keyDown;
		internal static float time;
		internal static List<(float due, MonoBehaviour target, string method)> pending = new List<(float, MonoBehaviour, string)>();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		/// <summary>
		/// Reads back the prefs a former run saved, as the engine does at launch.
		/// </summary>
		public static void Launch()
		{
			quitting = false;
			PlayerPrefs.values = new Dictionary<string, int>();
			if (File.Exists(prefsFile))
				foreach (var line in File.ReadAllLines(prefsFile))
				{
					var pair = line.Split('=');
					PlayerPrefs.values[pair[0]] = int.Parse(pair[1]);
				}
		}

		/// <summary>
		/// Makes one behaviour of each type, fills its public engine-object fields with fresh
		/// objects named after them (those named in shown start active), then calls Awake on all
		/// and Start on all.
		/// </summary>
		public static void LoadScene(string name, ICollection<string> shown, params System.Type[] types)
		{
			Application.loadedLevelName = name;
			levelToLoad = null;
			pending.Clear();
			behaviours = new List<MonoBehaviour>();
			foreach (var type in types)
			{
				var behaviour = (MonoBehaviour)System.Activator.CreateInstance(type);
				foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (typeof(Object).IsAssignableFrom(field.FieldType))
					{
						var value = (Object)System.Activator.CreateInstance(field.FieldType);
						value.name = field.Name;
						(value as GameObject)?.SetActive(shown.Contains(field.Name));
						field.SetValue(behaviour, value);
					}
				behaviours.Add(behaviour);
			}
			foreach (var behaviour in behaviours)
				Call(behaviour, "Awake");
			foreach (var behaviour in behaviours)
				Call(behaviour, "Start");
		}

		/// <summary>
		/// One frame: game time moves on by seconds scaled by Time.timeScale, Update runs on each
		/// behaviour, then the Invoke calls that came due.
		/// </summary>
		public static void Frame(float seconds)
		{
			time += seconds * Time.timeScale;
			foreach (var behaviour in behaviours)
				Call(behaviour, "Update");
			keyDown = null;
			foreach (var call in pending.FindAll(call => call.due <= time))
			{
				pending.Remove(call);
				Call(call.target, call.method);
			}
		}

		static void Call(MonoBehaviour target, string method)
		{
			var found = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			try
			{
				found?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Object
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms
{
}
