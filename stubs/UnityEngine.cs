// Stand-in for the Unity engine, Unity UI and Unity Ads: only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// This stub only checks for null, unlike Unity, where a destroyed object also converts to
		/// false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object {
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			foreach (FieldInfo field in typeof(T).GetFields(Members))
				if (typeof(Events.UnityEvent).IsAssignableFrom(field.FieldType))
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
			Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Missing methods are skipped silently in this stub; Unity's default SendMessage logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName) { components.ForEach(c => Send(c, methodName)); }

		static void Send(Component component, string methodName) {
			component.GetType().GetMethod(methodName, Members)?.Invoke(component, null);
		}
	}

	public static class Time { public static float deltaTime; }

	public static class Mathf {
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class SerializeField : Attribute { }

	public class RequireComponent : Attribute {
		/// <summary>
		/// This stub ignores the type; Unity adds the required component.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { Debug.Log("Sound: " + clip.name); }
	}
}

namespace UnityEngine.UI {
	public class Image : Component { public float fillAmount; }
	public class Text : Component { public string text; }
}

namespace UnityEngine.Events {
	public class UnityEvent {
		Action calls;
		public void AddListener(Action call) { calls += call; }
		public void Invoke() { calls?.Invoke(); }
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public int buildIndex; }

	public static class SceneManager {
		static Scene active;
		public static Scene GetActiveScene() { return active; }

		public static void LoadScene(int sceneBuildIndex) {
			active.buildIndex = sceneBuildIndex;
			Debug.Log("Scene " + sceneBuildIndex + " loaded");
		}
	}
}

namespace UnityEngine.Advertisements {
	public enum ShowResult { Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback; }

	public static class Advertisement {
		public static void Show(string placementId, ShowOptions showOptions) {
			Debug.Log("Ad: " + placementId);
			// This stub calls back at once with Finished; Unity Ads calls back after the ad ends.
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
