using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps a stack of back actions on the one BackButton in the scene; the back key runs the last one.
/// Without a BackButton object the static calls throw NullReferenceException.
/// </summary>
public class BackButton : MonoBehaviour
{
	public delegate void Action();

	private static BackButton instance;
	private List<Action> actions = new List<Action>();

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public static void AddAction(Action action)
	{
		instance.actions.Add(action);
	}

	public static void RemoveLastAction()
	{
		instance.actions.RemoveAt(instance.actions.Count - 1);
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && actions.Count > 0)
		{
			actions[actions.Count - 1]();
		}
	}
}
