using UnityEngine;

/// <summary>
/// Helpers for the buttons that UserInterfaceTemplate builds at run time.
/// </summary>
public static class Tools
{
	/// <summary>
	/// Puts the button back to its normal colour at once.
	/// </summary>
	public static void ResetColorParametrs(UIButton button)
	{
		button.SetState(UIButtonColor.State.Normal, true);
	}

	/// <summary>
	/// Reports the click with the object's name.
	/// </summary>
	public static void DranoVanListenOnClickEvent(UIButton button, string name)
	{
		Debug.Log("Click event: " + name);
	}
}
