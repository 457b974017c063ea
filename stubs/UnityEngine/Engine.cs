// Stand-in for Unity's engine (UnityEngine): the scene and its frame loop, the part the host drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		static List<Tuple<BoxCollider, BoxCollider>> touching = new List<Tuple<BoxCollider, BoxCollider>>();

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		internal static void Add(GameObject go)
		{
			go.inScene = true;
			objects.Add(go);
		}

		/// <summary>
		/// Takes a built tree out of the scene, so that it serves as a prefab asset.
		/// </summary>
		public static void MakePrefab(GameObject go)
		{
			go.inScene = false;
			objects.Remove(go);
			foreach (Transform child in go.transform)
				MakePrefab(child.gameObject);
		}

		internal static void Later(MonoBehaviour target, string method, float time)
		{
			invokes.Add(Tuple.Create(target, method, Time.time + time));
		}

		/// <summary>
		/// One frame: Start once, Update, due Invokes, audio and microphone time, trigger overlaps, OnGUI.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.started)
					Call(b, "Update");
			foreach (Tuple<MonoBehaviour, string, float> due in invokes.ToArray())
				if (due.Item3 <= Time.time && invokes.Remove(due) && due.Item1 && due.Item1.gameObject.activeInHierarchy)
					Call(due.Item1, due.Item2);
			foreach (AudioSource source in Live<AudioSource>())
				source.Advance(deltaTime);
			Microphone.Advance(deltaTime);
			Triggers();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				Call(b, "OnGUI");
			Input.EndFrame();
		}

		/// <summary>
		/// Empties the scene and the engine's state, as a fresh start of the program.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				Object.Destroy(go);
			invokes.Clear();
			touching.Clear();
			Input.EndFrame();
			Input.held.Clear();
			PlayerPrefs.values.Clear();
			Application.quitting = false;
			Application.openedURL = null;
			Microphone.connected = true;
			Screen.SetResolution(1280, 720, false);
		}

		static IEnumerable<T> Live<T>() where T : Component
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is T t && c && go.activeInHierarchy && (!(c is Behaviour b) || b.enabled))
						yield return t;
		}

		static void Triggers()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (BoxCollider box in Live<BoxCollider>())
				if (box.enabled)
					boxes.Add(box);
			List<Tuple<BoxCollider, BoxCollider>> now = new List<Tuple<BoxCollider, BoxCollider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].Overlaps(boxes[j]))
						now.Add(Tuple.Create(boxes[i], boxes[j]));
			foreach (Tuple<BoxCollider, BoxCollider> pair in now)
				if (!touching.Contains(pair))
					Send(pair, "OnTriggerEnter");
			foreach (Tuple<BoxCollider, BoxCollider> pair in touching)
				if (!now.Contains(pair))
					Send(pair, "OnTriggerExit");
			touching = now;
		}

		static void Send(Tuple<BoxCollider, BoxCollider> pair, string message)
		{
			pair.Item1.gameObject.SendMessage(message, pair.Item2);
			pair.Item2.gameObject.SendMessage(message, pair.Item1);
		}

		/// <summary>
		/// Runs a message method, private too; an exception is logged and the loop goes on.
		/// </summary>
		internal static void Call(Component c, string method, object arg = null)
		{
			MethodInfo m = null;
			for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
				m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
					x => x.Name == method && x.GetParameters().Length <= 1);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}
	}
}
