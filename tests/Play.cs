using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as the example does and types lines into it, as a user would.</summary>
static class Play
{
	public static StringWriter log;

	public static void Start(Action build)
	{
		Engine.Reset();
		// Static events and lists outlive a scene, as in Unity; a fresh program starts without them.
		foreach (Type t in typeof(BTN).Assembly.GetTypes())
			if (t.Namespace != "UnityEngine")
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (typeof(Delegate).IsAssignableFrom(f.FieldType))
						f.SetValue(null, null);
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
						((IList)f.GetValue(null)).Clear();
		Localization.language = null;
		log = new StringWriter();
		Console.SetOut(log);
		build();
	}

	public static void Type(params string[] lines)
	{
		foreach (string line in lines)
			Host.Run(line);
	}

	public static T Get<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Texture(string name)
	{
		return Get<UITexture>(name).mainTexture.name;
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}
}
