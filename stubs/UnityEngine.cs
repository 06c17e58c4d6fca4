// A plain stand-in for the Unity engine, with only the members that src/ and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }

		public void StartCoroutine(IEnumerator routine)
		{
			Time.Run(routine);
		}
	}

	public class GameObject
	{
		public bool activeSelf = true;
		List<MonoBehaviour> components = new();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour component in components)
			{
				// Unlike Unity, where SendMessage logs an error when no component has the method,
				// this stub does nothing then.
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class Sprite
	{
	}

	public class SpriteRenderer : MonoBehaviour
	{
		public Sprite sprite;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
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
		public static float timeScale = 1;
		static float time;
		static Dictionary<IEnumerator, float> waiting = new();

		internal static void Run(IEnumerator routine)
		{
			waiting.Remove(routine);
			if (routine.MoveNext())
			{
				// Unlike Unity, which resumes after yield return null on the next frame, this stub
				// throws unless the routine yields a WaitForSeconds.
				waiting[routine] = time + ((WaitForSeconds)routine.Current).seconds;
			}
		}

		// Not Unity API: the host's frame, moving game time on.
		public static void Frame(float seconds)
		{
			time += seconds * timeScale;
			foreach (IEnumerator routine in waiting.Keys.ToArray())
			{
				if (waiting[routine] <= time)
				{
					Run(routine);
				}
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
