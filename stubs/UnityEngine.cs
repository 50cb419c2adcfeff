// Stand-in for the Unity engine: only what src/ and the start call, on plain .NET.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component {
			foreach (Component component in gameObject.components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}
	}

	public class GameObject {
		internal List<Component> components = new List<Component> ();
		public bool activeSelf = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			// Unity runs Awake inside AddComponent on an active object; this stub only queues the
			// behaviour, and Engine.Frame later calls Awake and then Start.
			if (component is MonoBehaviour) {
				Engine.behaviours.Add (component as MonoBehaviour);
			}
			return component;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal string repeating;
		internal float nextTime, rate;

		// One per behaviour: src/ needs no more.
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			repeating = methodName;
			nextTime = Time.time + time;
			rate = repeatRate;
		}
	}

	// Not Unity API: the engine's part of one frame, run by the start and the tests.
	public static class Engine {
		public static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();

		public static void Frame (float deltaTime) {
			Time.time += deltaTime * Time.timeScale;
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call (behaviour, "Awake");
					Call (behaviour, "Start");
				}
				for (; behaviour.repeating != null && behaviour.nextTime <= Time.time; behaviour.nextTime += behaviour.rate) {
					Call (behaviour, behaviour.repeating);
				}
				Call (behaviour, "Update");
			}
		}

		static void Call (MonoBehaviour behaviour, string methodName) {
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (behaviour, null);
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool isPlaying = true;

		public static void LoadLevel (string name) {
			Console.WriteLine ("Level: " + name);
			loadedLevelName = name;
			Engine.behaviours.Clear ();
		}

		/// <summary>
		/// Unity opens the URL in a browser; this stub only prints it.
		/// </summary>
		public static void OpenURL (string url) {
			Console.WriteLine ("Open URL: " + url);
		}

		public static void Quit () {
			isPlaying = false;
		}
	}

	public static class PlayerPrefs {
		// No pref is ever saved here.
		public static int GetInt (string key) {
			return 0;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class Sprite {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Button : Component {
	}
}
