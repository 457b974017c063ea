/*
 * Click starts CAM's MicrophoneRecord unless it is already recording or btn_play's play_btn is
 * playing. Otherwise it calls StopRecording and resets the texture.
 */
using UnityEngine;

public class record_btn : MonoBehaviour
{	
	public bool click;
	public Texture Activ;
	public Texture IsActiv;
	public GameObject CAM;
	
	public void OnClick()
	{
		if (!click && !GameObject.Find("btn_play").GetComponent<play_btn>().play) 
		{
			CAM.GetComponent<MicrophoneRecord>().StartRecording();
			GetComponent<UITexture>().mainTexture = Activ;
			click = true;
		}
		else
		{
			CAM.GetComponent<MicrophoneRecord>().StopRecording();
			GetComponent<UITexture>().mainTexture = IsActiv;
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
