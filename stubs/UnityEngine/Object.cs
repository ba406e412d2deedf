// Stand-in for the Unity engine: objects, components and transforms, with only the members the
// game's scripts call. A transform may have a parent: an object runs and is found only while it
// and every parent of it are active.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Destroys a component or object at the end of the step.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) {
				Engine.destroying.Add(obj);
			}
		}

		/// <summary>Destroys it once t more seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj != null) {
				Engine.timers.Add((obj, Time.time + t));
			}
		}

		/// <summary>Keeps the object when the next scenes load.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject kept = target as GameObject ?? (target as Component).gameObject;
			kept.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour) {
				Engine.behaviours.Add(behaviour);
			}
			return component;
		}

		/// <summary>The first object of that name that is active in the hierarchy, else null.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.activeInHierarchy && o.name == name);

		/// <summary>Calls the method, public or private, on every behaviour of the object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.FindAll(c => c is MonoBehaviour)) {
				Engine.Call(behaviour, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Transform parent { get; private set; }

		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;

		/// <summary>Turns by Euler angles, in degrees, about the object's own axes.</summary>
		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);

		/// <summary>Puts the object inside the parent; its position stays where it is.</summary>
		public void SetParent(Transform parent) => this.parent = parent;
	}
}
