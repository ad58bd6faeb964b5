// Stand-in for Unity's scene objects and components, written for this project (not Unity): the
// scene is Engine.scene, and messages and lifecycle methods are found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>Removes the object from the scene after t seconds of scaled time.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static Object Instantiate(Object original)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			return original.Copy();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			GameObject g = copy as GameObject;
			if (g != null)
			{
				g.transform.position = position;
				g.transform.rotation = rotation;
			}
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		internal virtual Object Copy()
		{
			return (Object)MemberwiseClone();
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		/// <summary>An asset (inScene false) is not in the scene until instantiated.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			if (inScene)
				Engine.scene.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public void SetActive(bool value)
		{
			bool waking = value && !activeSelf;
			activeSelf = value;
			// Only Awake is called on activation; OnEnable and OnDisable are never called here,
			// unlike Unity.
			if (waking)
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
					b.Wake();
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			// Awake waits for the next Engine.Frame here; Unity calls Awake inside AddComponent on
			// an active object.
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method on every MonoBehaviour of the object.</summary>
		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Send(methodName) && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Send(string methodName, params object[] args)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= b.Call(methodName, args);
			return received;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never defined simply matches nothing here; Unity throws for an
			// undefined tag.
			return Engine.scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
		}

		internal override Object Copy()
		{
			// The clone gets the name, tag and transform but no components; Unity's Instantiate
			// copies every component.
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			return copy;
		}

		internal override void Kill()
		{
			base.Kill();
			Engine.scene.Remove(this);
			foreach (Component c in components)
				c.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Time.time + time, frame = Engine.frameCount });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(p => p.owner == this);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Pending { owner = this, routine = routine });
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Method(methodName, 0).Invoke(this, null));
		}

		public void StopAllCoroutines()
		{
			Engine.routines.RemoveAll(p => p.owner == this);
		}

		internal void Wake()
		{
			if (awake)
				return;
			awake = true;
			Call("Awake");
		}

		/// <summary>Calls the method of that name and argument count, private ones too, if it has one.</summary>
		internal bool Call(string methodName, params object[] args)
		{
			MethodInfo method = Method(methodName, args.Length);
			// An exception from the called method propagates out of Engine.Frame and stops that
			// frame; Unity logs it and goes on with the other scripts.
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return method != null;
		}

		MethodInfo Method(string methodName, int parameters)
		{
			return GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == parameters);
		}
	}

	/// <summary>No hierarchy: localPosition is position.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}
	}

	public static class Resources
	{
		/// <summary>Loads a placeholder file Resources/path.* beside the build: .mat gives a Material, any other a GameObject asset.</summary>
		public static Object Load(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(full);
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
			if (file == null)
				return null;
			if (Path.GetExtension(file) == ".mat")
				return new Material { name = Path.GetFileName(path) };
			return new GameObject(Path.GetFileName(path), false);
		}
	}
}
