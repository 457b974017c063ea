/*
 * Slides a panel in from one screen edge and back out with a position tween. A button toggles it,
 * and clicking an optional fading backdrop closes it. Start derives the slide target from the
 * widget size. OpenPanel and ClosePanel each flip the shown state at once, replace the tween's
 * finish callback with their own, and play the tween and fade forward or in reverse. OpenPanel
 * pushes a back-button action that ClosePanel pops, so the two calls must stay paired.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(TweenPosition))]
[RequireComponent(typeof(UIWidget))]
public class DropDownPanel : MonoBehaviour
{
	public enum PanelSide
	{
		Top,
		Bottom,
		Left,
		Right
	}
	public UIButton ui_openCloseButton;
	public TweenAlpha ui_fade;
	public PanelSide panelSide;
	[HideInInspector]
	public List<EventDelegate> onOpened;
	[HideInInspector]
	public List<EventDelegate> onClosed;
	private TweenPosition tween;
	private bool _isShowing = false;
	public bool isShowing
	{
		get { return _isShowing; }
	}

	void Start()
	{
		tween = GetComponent<TweenPosition> ();
		// The current position is the closed position, and the target is offset inward by the full
		// widget size; e.g. Top at y 300 with height 200 slides to y 100.
		tween.from = transform.localPosition;
		switch (panelSide) {
		case PanelSide.Top:
			tween.to = transform.localPosition + new Vector3(0, -GetComponent<UIWidget>().height, 0);
			break;
		case PanelSide.Bottom:
			tween.to = transform.localPosition + new Vector3(0, GetComponent<UIWidget>().height, 0);
			break;
		case PanelSide.Left:
			tween.to = transform.localPosition + new Vector3(GetComponent<UIWidget>().width, 0, 0);
			break;
		case PanelSide.Right:
			tween.to = transform.localPosition + new Vector3(-GetComponent<UIWidget>().width, 0, 0);
			break;
		}
		if (ui_openCloseButton)
			EventDelegate.Add (ui_openCloseButton.onClick, delegate {
				if (_isShowing)
					ClosePanel ();
				else
					OpenPanel ();
			});

		if (ui_fade)
		{
			// The backdrop's collider stays off while the panel is closed so it catches no clicks;
			// OpenPanel turns it on.
			ui_fade.GetComponent<BoxCollider>().enabled = false;
			UIButton fadeBtn = ui_fade.GetComponent<UIButton> ();
			fadeBtn.tweenTarget = null;
			EventDelegate.Add (fadeBtn.onClick, delegate {
				if (_isShowing)
					ClosePanel ();
			});
		}
	}

	public void OpenPanel()
	{
		if (ui_fade)
			ui_fade.GetComponent<BoxCollider> ().enabled = true;
		// isShowing flips as the slide starts, so a click during the slide reverses it and each open
		// stays paired with one close.
		_isShowing = true;
		BackButton.AddAction(delegate {
			ClosePanel();
		});
		// Set replaces earlier finish callbacks, so a slide reversed halfway runs only the
		// callback of the latest call.
		EventDelegate.Set (tween.onFinished, delegate
		{
			if (ui_openCloseButton)
				ui_openCloseButton.tweenTarget.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Vertically;
			if (EventDelegate.IsValid(onOpened)) EventDelegate.Execute(onOpened);
		});
		tween.PlayForward();
		if (ui_fade)
			ui_fade.PlayForward();
	}

	public void ClosePanel()
	{
		if (ui_fade)
			ui_fade.GetComponent<BoxCollider> ().enabled = false;
		_isShowing = false;
		EventDelegate.Set (tween.onFinished, delegate
		{
			if (ui_openCloseButton)
				ui_openCloseButton.tweenTarget.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
			if (EventDelegate.IsValid(onClosed)) EventDelegate.Execute(onClosed);
		});
		BackButton.RemoveLastAction();
		tween.PlayReverse();
		if (ui_fade)
			ui_fade.PlayReverse();
	}
}
