using UnityEngine;

/// <summary>
/// The sequencer's start button: a click starts the marker sweeping across the one-shot cells, whose
/// collider triggers them, and the next click stops it.
/// </summary>
public class BTN : MonoBehaviour
{
	public bool click;
	public Texture Activ;
	public Texture IsActiv;
	public TweenPosition marker;
	
	public void OnClick()
	{
		if (!click)
		{
			marker.ResetToBeginning();
			marker.PlayForward();
			GetComponent<UITexture>().mainTexture = Activ;
			click = true;
		}
		else
		{
			marker.enabled = false;
			GetComponent<UITexture>().mainTexture = IsActiv;
			click = false;
		}
	}
}
