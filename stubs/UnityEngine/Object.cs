// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components and
// scripts. The scene is the list GameObject.all; the host in example/ builds it and calls the scripts.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Removes a game object from the scene, or a component from its game object.
		/// </summary>
		public static void Destroy (Object target)
		{
			GameObject gameObject = target as GameObject;
			if (gameObject != null)
			{
				GameObject.all.Remove (gameObject);
			}
			Component component = target as Component;
			if (component != null)
			{
				component.gameObject.components.Remove (component);
			}
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The game objects of the loaded scene, in the order they were made.
		/// </summary>
		public static List<GameObject> all = new List<GameObject> ();

		public List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return component as T;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Coroutines still running, each with the script that started it; the host resumes them
		/// once a frame.
		/// </summary>
		public static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();

		/// <summary>
		/// Runs the named method up to its first yield, as Unity does, and keeps the rest for later
		/// frames.
		/// </summary>
		public void StartCoroutine (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			IEnumerator routine = (IEnumerator)method.Invoke (this, null);
			if (routine.MoveNext ())
			{
				coroutines.Add (new KeyValuePair<MonoBehaviour, IEnumerator> (this, routine));
			}
		}
	}

	[System.AttributeUsage (System.AttributeTargets.Class)]
	public class ExecuteInEditMode : System.Attribute
	{
	}
}
