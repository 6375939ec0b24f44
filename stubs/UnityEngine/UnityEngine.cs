// Stand-in for the Unity engine, which can't run here: only the members that the scripts and Program.cs use,
// with a frame loop in place of Unity's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		public string name;
		private bool destroyed;

		/// <summary>
		/// A destroyed behaviour keeps getting Update here, because Frame checks only its
		/// GameObject; Unity stops calling it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		private GameObject parent;
		private bool active = true;

		/// <summary>
		/// The second parameter sets a parent here; Unity's constructor takes component types
		/// there, and parenting goes through the transform.
		/// </summary>
		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
		}

		public bool activeInHierarchy => active && this && (parent == null || parent.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			if (component is MonoBehaviour behaviour)
			{
				PlayerLoop.behaviours.Add(behaviour);
			}
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class RectTransform : Component
	{
		public Vector2 localPosition;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal float due;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal object Call(string method)
		{
			return GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void StartCoroutine(string methodName)
		{
			Coroutine coroutine = new Coroutine { owner = this, name = methodName, routine = (IEnumerator)Call(methodName) };
			PlayerLoop.coroutines.Add(coroutine);
			PlayerLoop.Resume(coroutine);
		}

		public void StopCoroutine(string methodName)
		{
			PlayerLoop.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
		}
	}

	public class PlayerLoop : SynchronizationContext
	{
		private static readonly PlayerLoop instance = new PlayerLoop();
		private static readonly Queue<Action> posted = new Queue<Action>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool quit;

		public override void Post(SendOrPostCallback callback, object state)
		{
			posted.Enqueue(() => callback(state));
		}

		internal static void Resume(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
			}
			coroutine.due = Time.time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
		}

		public static void Frame()
		{
			SetSynchronizationContext(instance);
			Time.time += Time.deltaTime;
			for (int n = posted.Count; n > 0; n--)
			{
				posted.Dequeue()();
			}
			// Awake and Start run here for each new behaviour, even on an inactive object; Unity
			// defers both until the object becomes active.
			List<MonoBehaviour> fresh = behaviours.Where(b => !b.started).ToList();
			fresh.ForEach(b => b.Call("Awake"));
			foreach (MonoBehaviour behaviour in fresh)
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy).ToList())
			{
				behaviour.Call("Update");
			}
			// Coroutines keep running here while their object is inactive; Unity stops an object's
			// coroutines when it is deactivated.
			foreach (Coroutine coroutine in coroutines.Where(c => c.due <= Time.time).ToList())
			{
				Resume(coroutine);
			}
			Input.tap = Input.escape = false;
		}
	}

	public static class Time
	{
		public static float deltaTime => 1 / 60f;
		internal static float time;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static bool tap;
		internal static bool escape;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && tap;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && escape;
		}
	}

	public static class Mathf
	{
		public static float PingPong(float t, float length)
		{
			return length - Math.Abs(t % (2 * length) - length);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public class Sprite : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			Console.WriteLine("Application quit");
			PlayerLoop.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live here in a text file in the working directory; Unity keeps them in platform
		/// storage.
		/// </summary>
		private const string file = "PlayerPrefs.txt";

		private static Dictionary<string, string> Read()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Read().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
	}
}
