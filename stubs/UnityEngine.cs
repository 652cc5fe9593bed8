// Stand-in for the Unity engine: the members of UnityEngine, UnityEngine.UI and
// UnityEngine.SceneManagement that the scripts call. There is no renderer, physics or device:
// objects, components, PlayerPrefs, time and scenes work, and what a device would do is printed.
// The player loop and the stand-in-only calls are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, this Object overrides neither == nor the bool conversion, so a destroyed
	/// object does not equal null here.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// The object leaves the scene at once: no more Update or coroutines on its scripts.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Unlike Unity, which delays destruction until after the current Update loop, this
			// acts at once; for a component it only sets the flag.
			obj.destroyed = true;
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool active { get { return activeSelf; } set { SetActive(value); } }

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// Unity runs Awake at once on a script added to an active object; here Awake waits for
			// the next Engine frame.
			Component component = (Component)Activator.CreateInstance(type, true);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}

		/// <summary>
		/// Calls methodName, public or not, on every script of the object; a method that returns
		/// IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				received |= script.Receive(methodName, value);
			if (!received)
				Console.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			Receive(methodName, null);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}

		internal bool Receive(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { value is IConvertible ? Convert.ChangeType(value, parameters[0].ParameterType) : value };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				StartCoroutine(routine);
			return true;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Turns about the object's own axes, z first, then x, then y.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		/// <summary>
		/// Points forward at worldPosition, world up staying up; a point at the object's own
		/// position leaves the rotation as it was.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 forward = worldPosition - position;
			if (forward.x != 0 || forward.y != 0 || forward.z != 0)
				rotation = Quaternion.LookRotation(forward);
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}

	public enum RigidbodyConstraints { None, FreezeAll }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component { }

	public class Camera : Component { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			Console.WriteLine("Sound plays: " + clip?.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and Engine.Reset clears them; Unity keeps PlayerPrefs between
		/// runs.
		/// </summary>
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("The device vibrates");
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.Request(index, "with build index " + index);
		}

		public static void LoadLevel(string name)
		{
			Engine.Request(Engine.scenes.FindIndex(s => s.name == name), "'" + name + "'");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Opens " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("The game quits");
			Engine.quit = true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		/// <summary>
		/// A plain field: Unity's Slider clamps value to minValue..maxValue and raises
		/// onValueChanged.
		/// </summary>
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Application.LoadLevel(sceneName);
		}
	}
}
