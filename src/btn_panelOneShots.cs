/*
 * Click toggles the panel's TweenPosition: forward when click was false, reverse when true, with a
 * log for each branch.
 */
using UnityEngine;

public class btn_panelOneShots : MonoBehaviour
{
	public GameObject panel;
	public bool click;
	
	private void OnClick()
	{
		if (click)
		{
			Debug.Log("click");
			panel.GetComponent<TweenPosition>().PlayReverse();
			click = false;
		}
		else
		{
			Debug.Log("!click");
			panel.GetComponent<TweenPosition>().PlayForward();
			click = true;
		}
	}
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
		
	}
}
