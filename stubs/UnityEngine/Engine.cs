// Stand-in for the Unity engine (a host, not rebuilt): frames, levels, prefabs and the phone.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	// The host registers levels and prefabs and runs the frames.
	public static class Engine
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		static int frameCount;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			float until;
			int frame;

			public void Step()
			{
				if(frame > frameCount || until > Time.time)
					return;
				if(!routine.MoveNext())
				{
					routines.Remove(this);
					return;
				}
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// Only WaitForSeconds delays a routine; any other yield, a WWW included, resumes
				// next frame, whereas Unity waits for a WWW to finish downloading.
				until = wait == null ? 0 : Time.time + wait.seconds;
				frame = frameCount + 1;
			}
		}

		public static void Awaken()
		{
			foreach(GameObject gameObject in objects.ToArray())
				foreach(Component component in gameObject.components.ToArray())
					if(!component.awoken && !component.destroyed && gameObject.activeInHierarchy)
					{
						component.awoken = true;
						component.Send("Awake");
						if(component.isOn)
							component.Send("OnEnable");
					}
		}

		public static void Frame()
		{
			Awaken();
			Time.time += Time.deltaTime;
			frameCount++;
			foreach(MonoBehaviour behaviour in Running())
			{
				if(!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
				behaviour.Send("Update");
			}
			// Routines end only when their owner is destroyed; Unity also stops them when the
			// owner's object is deactivated.
			foreach(Routine routine in routines.ToArray())
				if(routine.owner != null)
					routine.Step();
				else
					routines.Remove(routine);
			foreach(MonoBehaviour behaviour in Running())
				behaviour.Send("OnGUI");
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach(GameObject gameObject in objects.ToArray())
				foreach(Component component in gameObject.components.ToArray())
					if(component is MonoBehaviour && component.awoken && !component.destroyed && component.isOn && gameObject.activeInHierarchy)
						yield return (MonoBehaviour)component;
		}

		public static void Run(float seconds)
		{
			for(int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--)
				Frame();
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			foreach(GameObject gameObject in Engine.objects.ToArray())
				if(gameObject.transform.parent == null)
					Object.Destroy(gameObject);
			loadedLevelName = name;
			Time.levelStart = Time.time;
			Engine.levels[name]();
			Engine.Awaken();
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Resources
	{
		public static Object Load(string name)
		{
			// Unregistered names throw here, where Unity returns null.
			return new GameObject(name, Engine.prefabs[name]);
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		/// <summary>
		/// deltaTime is fixed at 1/32 s, unlike Unity's measured frame time, so Run(1) is exactly
		/// 32 frames.
		/// </summary>
		public static float time, deltaTime = 1f / 32;
		internal static float levelStart;

		public static float timeSinceLevelLoad { get { return time - levelStart; } }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return HasKey(key) ? (int)values[key] : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return HasKey(key) ? (string)values[key] : defaultValue; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButtonHeld;

		public static bool GetMouseButton(int button) { return mouseButtonHeld; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	// Nothing is drawn, so no place is kept.
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	// The last label is kept.
	public static class GUI
	{
		public static string lastLabel;

		public static void Label(Rect position, string text) { lastLabel = text; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 point = new Vector3((float)random.NextDouble() - 0.5f, (float)random.NextDouble() - 0.5f, (float)random.NextDouble() - 0.5f);
				return point * (float)(random.NextDouble() / point.magnitude);
			}
		}
	}

	public static class Mathf
	{
		public static float Abs(float value) { return Math.Abs(value); }
		public static float Ceil(float value) { return (float)Math.Ceiling(value); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
	}

	public class AndroidJavaObject
	{
		protected string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string method, params object[] args)
		{
			// Only logs the call, where Unity invokes the Java method. GetStatic likewise builds a
			// named object instead of reading the Java field.
			Debug.Log(className + "." + method + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string field) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject(className + "." + field);
		}
	}
}
