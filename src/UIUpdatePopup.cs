/*
 * Progress popup whose message and spinner speed are set by other code. Close shows a final
 * message and hides the bar. After 1.2 s it shrinks and destroys the popup and pops its back
 * action.
 */
using UnityEngine;
using System;

public class UIUpdatePopup : MonoBehaviour {

	public UILabel mMessage;
	
	public TweenRotation progress;

	public GameObject mFade;
	public GameObject progressBar;
	public GameObject back;

	public float koef;
	
	private static BackButton.Action gd;
	
	void Start () {
		mFade.GetComponent<UIWidget>().SetAnchor(UIRoot.list[0].transform);
		Debug.Log(koef);
		if (koef<0.1f)
		{
			koef = 0.65f;
		}
		back.GetComponent<UIWidget>().SetAnchor(mFade);
		// koef is the panel's width fraction, centred on the backdrop: 0.4 places the anchors at
		// 0.3 and 0.7, and values under 0.1 were changed to 0.65.
		back.GetComponent<UIWidget>().leftAnchor.relative = (1f-koef)/2f;
		back.GetComponent<UIWidget>().rightAnchor.relative = 1f-(1f-koef)/2f;
		Debug.Log((int)(koef*mFade.GetComponent<UIWidget>().width));
		try
		{
			BackButton.AddAction(delegate {
				
			});
		}
		catch(NullReferenceException)
		{
			Debug.LogWarning("MAD TEMPLATE WARNING: Check back button object. Exception has occurred when trying to access it");
		}
	}

	public void SetMessage(string text)
	{
		mMessage.text = text;
	}

	public void SetProgressSpinTime(float speed)
	{
		// E.g. a speed of 0.5 gives a 2 s tween duration, and a higher speed spins faster.
		progress.duration = 1f/speed;
	}

	public void HideBar()
	{
		progressBar.SetActive(false);
	}
	
	public void Close(string endMsg)
	{
		SetMessage(endMsg);
		HideBar();
		Invoke("OnCancel",1.2f);
	}
	
	void OnCancel()
	{
		TweenScale ts = GetComponent<TweenScale>();
		GameObject go = gameObject;
		
		EventDelegate.Add (ts.onFinished, delegate {
			Destroy(go);
		});
		ts.PlayReverse ();
		try
		{
			BackButton.RemoveLastAction();
		}
		catch(NullReferenceException)
		{
			Debug.LogWarning("MAD TEMPLATE WARNING: Check back button object. Exception has occurred when trying to access it");
		}
	}
}
