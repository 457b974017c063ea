// Small working replacement of NGUI's controls and tweens, written from what this project calls. Messages
// such as OnPress and OnClick come from the host, as NGUI's camera sends them.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public GameObject tweenTarget;

	public State state { get; private set; }

	void Awake()
	{
		if (tweenTarget == null)
			tweenTarget = gameObject;
	}

	void OnPress(bool isPressed)
	{
		SetState(isPressed ? State.Pressed : State.Normal, false);
	}

	/// <summary>
	/// This only records the state; NGUI's SetState also changes the button's colour, at once when
	/// instant is true.
	/// </summary>
	public void SetState(State state, bool instant)
	{
		this.state = state;
	}
}

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		EventDelegate.Execute(onClick);
	}
}

public class UIToggle : MonoBehaviour
{
	public bool value;

	void OnClick()
	{
		value = !value;
	}
}

public class UIProgressBar : MonoBehaviour
{
	public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

	public FillDirection fillDirection;
	public UIWidget foregroundWidget;
	public Transform thumb;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue)
				return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : MonoBehaviour
{
	public UIAtlas atlas;
	public Font trueTypeFont;
	public List<string> items = new List<string>();
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject("GameObject");
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Adds a copy of the prefab under the parent, keeping the prefab's name.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		go.name = prefab.name;
		go.transform.parent = parent.transform;
		return go;
	}
}

/// <summary>
/// Runs from 0 to 1 over duration while enabled, as NGUI's tweens do; Once stops at the end and runs
/// onFinished, Loop starts over.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	/// <summary>
	/// There is no PingPong style, delay or animation curve here, unlike NGUI's tweens, so the
	/// factor moves linearly.
	/// </summary>
	public enum Style { Once, Loop }

	public Style style;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float direction = 1f;

	public float tweenFactor { get; private set; }

	void Update()
	{
		tweenFactor += direction * Time.deltaTime / duration;
		bool finished = style == Style.Once && (tweenFactor >= 1f || tweenFactor <= 0f);
		tweenFactor = style == Style.Loop ? tweenFactor - Mathf.Floor(tweenFactor) : Mathf.Clamp01(tweenFactor);
		OnUpdate(tweenFactor);
		if (finished)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	public void PlayForward()
	{
		direction = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		tweenFactor = direction > 0f ? 0f : 1f;
		OnUpdate(tweenFactor);
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = from + (to - from) * factor;
	}
}

public class TweenAlpha : UITweener
{
	public float from;
	public float to = 1f;
	public float value;

	protected override void OnUpdate(float factor)
	{
		value = from + (to - from) * factor;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from;
	public Vector3 to = new Vector3(1f, 1f, 1f);
	public Vector3 value;

	/// <summary>
	/// This only stores value, where NGUI's TweenScale sets transform.localScale; TweenAlpha and
	/// TweenRotation here likewise leave alpha and rotation untouched.
	/// </summary>
	protected override void OnUpdate(float factor)
	{
		value = from + (to - from) * factor;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to = new Vector3(0f, 0f, -360f);
	public Vector3 value;

	protected override void OnUpdate(float factor)
	{
		value = from + (to - from) * factor;
	}
}
