// Small working replacement of NGUI's EventDelegate, written from what this project calls: lists of callbacks.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback callback)
	{
		mCallback = callback;
	}

	public bool isValid
	{
		get { return mCallback != null; }
	}

	public void Execute()
	{
		if (mCallback != null)
			mCallback();
	}

	/// <summary>Adds the callback unless the list holds it already.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate found = list.Find(d => d.mCallback == callback);
		if (found != null)
			return found;
		EventDelegate added = new EventDelegate(callback);
		list.Add(added);
		return added;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		Add(list, callback);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		return list.RemoveAll(d => d.mCallback == callback) > 0;
	}

	/// <summary>Runs a copy of the list, so that a callback may change it.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
			d.Execute();
	}

	public static bool IsValid(List<EventDelegate> list)
	{
		return list != null && list.Exists(d => d.isValid);
	}
}

public static class Localization
{
	public static string language;
}
