/*
 * Opens the configured url when either the icon or the button is clicked, and logs a message
 * instead if opening throws.
 */
using UnityEngine;
using System;

public class GoToProVersion : MonoBehaviour {

	public string url;

	public UIButton ui_icon;
	public UIButton ui_button;

	// Use this for initialization
	void Start () {
		if (ui_icon) {
			EventDelegate.Add(ui_icon.onClick,delegate{
				OpenUrl();
			});
		}
		if (ui_button) {
			EventDelegate.Add(ui_button.onClick,delegate{
				OpenUrl();
			});
		}

	}
	void OpenUrl()
	{
		try {
			Application.OpenURL (url);
		}
		catch (Exception) {
			Debug.Log("Bad Url");
		}
	}
}
