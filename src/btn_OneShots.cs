/*
 * A one-shot pad that toggles: releasing a press flips selec and its texture. While it is
 * selected, entering a trigger plays the AudioSource clip once and shows led, and leaving restores
 * the texture. Unless btn_start's BTN reports click, each frame resets the texture to match selec.
 */
using UnityEngine;

public class btn_OneShots : MonoBehaviour
{
	public Texture Activ;
	public Texture IsActiv;
	public Texture led;
	public bool selec;
	
	public void OnPress(bool pressed)
	{
		if (!pressed)
		{
			if (!selec)
			{
				GetComponent<UITexture>().mainTexture = Activ;
				selec = true;
			}
			else
			{
				GetComponent<UITexture>().mainTexture = IsActiv;
				selec = false;
			}
		}
	}
	
	void OnTriggerEnter()
	{
		if (selec)
		{
			GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip);
			GetComponent<UITexture>().mainTexture = led;
		}

	}
	
	void OnTriggerExit()
	{
		if (selec)
		{
			GetComponent<UITexture>().mainTexture = Activ;
		}
		else
		{
			GetComponent<UITexture>().mainTexture = IsActiv;
		}
	}
	
	void Start()
	{	
	}
	
	
	void Update()
	{
		// Runs Find every frame and needs an object named btn_start that has a BTN.
		if (!GameObject.Find("btn_start").GetComponent<BTN>().click)
		{
			if (selec)
			{
				GetComponent<UITexture>().mainTexture = Activ;
			}
			else
			{
				GetComponent<UITexture>().mainTexture = IsActiv;
			}
		}
	}
}
