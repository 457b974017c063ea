/*
 * Exit popup that anchors its background to the first UI root and pushes an empty back action.
 * Close pops that action, plays the scale tween backwards and destroys the popup once the tween
 * finishes.
 */
using UnityEngine;
using System;

public class UIExitPopup : MonoBehaviour {

	public UIButton mYes;
	public UIButton mNo;

	public UIToggle mShowOffer;

	public UIButton mBackgroud;

	private static BackButton.Action gb;

	void Start () {
		mBackgroud.GetComponent<UIWidget>().SetAnchor(UIRoot.list[0].transform);
		BackButton.AddAction(delegate {

		});
	}

	public void Close()
	{
		OnCancel ();
	}

	void OnCancel()
	{
		TweenScale ts = GetComponent<TweenScale>();
		GameObject go = gameObject;

		EventDelegate.Add (ts.onFinished, delegate {
			Destroy(go);
		});
		BackButton.RemoveLastAction();
		ts.PlayReverse ();
	}
}
