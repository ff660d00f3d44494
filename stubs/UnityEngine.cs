// Stand-in for the Unity engine and UnityEngine.UI: the members that the scripts call, and a loop (Engine.Frame).
// A Quaternion keeps Euler angles, a Rigidbody2D adds up its forces, Instantiate copies no children.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		/// <summary>
		/// Removes the object and its children from Engine.objects at once and accepts only a
		/// GameObject; Unity destroys at the end of the frame and can also destroy a single
		/// component.
		/// </summary>
		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
		public static void DontDestroyOnLoad(Object target) { }

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var component in original.components.Skip(1))
				clone.Add((Component)component.MemberwiseClone());
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal readonly List<Component> components = new();
		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// Finds inactive objects too; Unity's GameObject.Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

		// Calls the method of that name, private or public, on each component that has one.
		public void SendMessage(string methodName, object value)
		{
			// An object with no such method is passed over silently, while Unity's SendMessage by
			// default logs an error when nothing receives the message.
			foreach (var component in components.ToList())
				Engine.Send(component, methodName, value);
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new(1, 1, 1);
		public Quaternion rotation;
		public Transform parent;
		internal IEnumerable<Transform> children => Engine.objects.Select(o => o.transform).Where(t => t.parent == this);
		public int childCount => children.Count();
		public Transform GetChild(int index) => children.ElementAt(index);
		/// <summary>
		/// Adds to the stored angles without wrapping, so a z of -45 stays -45; Unity reports
		/// eulerAngles between 0 and 360.
		/// </summary>
		public void Rotate(Vector3 eulers) => rotation.eulerAngles += eulers;
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	}

	public record struct Quaternion(Vector3 eulerAngles);

	public class Rigidbody2D : Component
	{
		public Vector3 force;
		public void AddForce(Vector3 force) => this.force += force;
	}

	public class Collider2D : Component { }
	public record Collision2D(GameObject gameObject);
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public readonly List<string> played = new();
		public void Play() => played.Add(clip.name);
		public void PlayOneShot(AudioClip clip) => played.Add(clip.name);
	}

	public record WaitForSeconds(float seconds);

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new();
		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
	}

	// The loop: Frame plays one frame of the given length.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new();
		static readonly HashSet<Component> started = new();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in behaviours.Where(b => objects.Contains(b.gameObject)))
			{
				if (started.Add(behaviour))
					Send(behaviour, "Start");
				Send(behaviour, "Update");
			}
			Time.time += deltaTime;
			foreach (var routine in routines.ToList())
				if (routine.at <= Time.time && routines.Remove(routine) && objects.Contains(routine.owner.gameObject))
					Resume(routine.owner, routine.routine);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Send(Component component, string methodName, object value = null)
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal static void Destroy(GameObject gameObject)
		{
			objects.Remove(gameObject);
			foreach (var child in gameObject.transform.children.ToList())
				Destroy(child.gameObject);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component { }

	public class Text : Component
	{
		public string text;
	}
}
