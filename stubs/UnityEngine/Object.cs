// Stand-in for Unity's engine (UnityEngine): objects, components, the transform tree and messages,
// written from what this project calls. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string mName;
		internal bool destroyed;

		public virtual string name
		{
			get { return mName; }
			set { mName = value; }
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Destroys at once and calls OnDestroy on the spot, where Unity defers destruction to the
		/// end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform)
					Destroy(child.gameObject);
				go.transform.parent = null;
				foreach (Component c in go.components.ToArray())
					Engine.Call(c, "OnDestroy");
				Engine.objects.Remove(go);
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
			obj.destroyed = true;
		}

		/// <summary>
		/// Copies a prefab's tree: references inside it point at the copies and lists are copied; the copy
		/// enters the scene as a root and its components wake.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			// Only a GameObject can be copied here and any other original throws, while Unity also
			// accepts components.
			Clone((original as GameObject).transform, copies);
			foreach (Object copy in copies.Values)
				copy.Remap(copies);
			GameObject root = (GameObject)copies[original];
			root.transform.parentTransform = null;
			root.name = original.name + "(Clone)";
			foreach (Object copy in copies.Values)
				if (copy is GameObject go)
					Engine.Add(go);
			foreach (Object copy in copies.Values)
				if (copy is MonoBehaviour mb)
					Engine.Call(mb, "Awake");
			return (T)(Object)root;
		}

		static void Clone(Transform t, Dictionary<Object, Object> copies)
		{
			copies[t.gameObject] = (Object)t.gameObject.MemberwiseClone();
			foreach (Component c in t.gameObject.components)
				copies[c] = (Object)c.MemberwiseClone();
			foreach (Transform child in t)
				Clone(child, copies);
		}

		void Remap(Dictionary<Object, Object> copies)
		{
			for (Type t = GetType(); t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(this);
					if (value is Object o && copies.ContainsKey(o))
						f.SetValue(this, copies[o]);
					else if (value is IList list)
					{
						IList copy = value is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
						for (int i = 0; i < copy.Count; i++)
							if (copy[i] is Object e && copies.ContainsKey(e))
								copy[i] = copies[e];
						f.SetValue(this, copy);
					}
				}
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable and OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (inScene && c is MonoBehaviour)
				Engine.Call(c, "Awake");
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		/// <summary>
		/// Inactive children are searched too, while Unity's default skips them.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform)
				if (found == null)
					found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method of that name, private too, on every component that has one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method missing on every component is ignored silently, where Unity's default logs
			// an error.
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Later(this, methodName, time);
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// The local position is kept, so the object moves with its new parent, while
				// Unity's parent setter keeps the world position.
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		/// <summary>
		/// Adds local positions only, where Unity also applies rotation and scale.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
