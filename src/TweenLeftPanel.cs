/*
 * Each click toggles the panel: TweenPosition forward and conteiner shown, or reverse and hidden;
 * selec records the current state.
 */
using UnityEngine;

public class TweenLeftPanel : MonoBehaviour
{
	public GameObject tween;
	public GameObject conteiner;
	public bool selec;
	
	public void OnClick()
	{
		if (!selec)
		{
			tween.GetComponent<TweenPosition>().PlayForward();
			conteiner.SetActive(true);
			selec = true;
		}
		else
		{
			tween.GetComponent<TweenPosition>().PlayReverse();
			conteiner.SetActive(false);
			selec = false;
		}
	}
	
	void Start()
	{
	}
	
	
	void Update()
	{
		
	}
}
