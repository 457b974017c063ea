/*
 * Toggles playback of the AudioSource clip. It starts only if a clip is loaded, play is false, and
 * btn_rec's record_btn is not recording. Any other click stops playback and resets the texture,
 * and Update also does this near the end.
 */
using UnityEngine;

public class play_btn : MonoBehaviour
{	
	public bool play;
	public Texture Activ;
	public Texture IsActiv;
	
	public void OnClick()
	{
		if (!play && GetComponent<AudioSource>().clip != null && !GameObject.Find("btn_rec").GetComponent<record_btn>().click) 
		{
			GetComponent<AudioSource>().Play();
			GetComponent<UITexture>().mainTexture = Activ;
			play = true;
		}
		else
		{
			GetComponent<AudioSource>().Stop();
			GetComponent<UITexture>().mainTexture = IsActiv;
			play = false;
		}
	}
	
	void Start()
	{
	}
	
	
	void Update()
	{
		// Stops once time passes 99% of the clip length, near the end of the clip.
		if (GetComponent<AudioSource>().clip != null && GetComponent<AudioSource>().time / GetComponent<AudioSource>().clip.length > 0.99f)
		{
			GetComponent<AudioSource>().Stop();
			GetComponent<UITexture>().mainTexture = IsActiv;
			play = false;
		}
	}
}
