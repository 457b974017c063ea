/*
 * Each click toggles the pad: it plays the AudioSource and shows ActiveTex, or stops it and shows
 * IsActiveTex. click holds the state.
 */
using UnityEngine;

public class btn_pad : MonoBehaviour
{
	
	public UILabel label;
	
	public Texture ActiveTex;
	public Texture IsActiveTex;
	public bool click;
	
	
	public void OnClick()
	{
		if (!click)
		{
			GetComponent<AudioSource>().Play();
			GetComponent<UITexture>().mainTexture = ActiveTex;
			click = true;
		}
		else
		{
			GetComponent<AudioSource>().Stop();
			GetComponent<UITexture>().mainTexture = IsActiveTex;
			click = false;
		}
	}
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
		
	}
}
