/*
 * Maps keys to the button script on the same object, chosen by the index i. Indexes 1–20 press
 * btn_pad using the number row (0 for 10) and Q through P. Indexes 21–23 use Space, Return and Tab
 * for BTN, record_btn and play_btn. Index 24 keeps clear's del true only while Delete is held, 25
 * opens or closes TweenLeftPanel with Up and Down, and 26 calls manual with M. Any other i does
 * nothing, and each object needs the component its index uses.
 */
using UnityEngine;

public class key : MonoBehaviour
{
	public int i;
	public Texture Activ;
	public Texture IsActiv;
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
		// Each check needs both the key and the matching i, so an object reacts only to its own
		// key. For example, i = 12 responds only to W.
		if (Input.GetKeyDown(KeyCode.Alpha1) && i == 1)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown(KeyCode.Alpha2) && i == 2)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha3)) && i == 3)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha4)) && i == 4)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha5)) && i == 5)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha6)) && i == 6)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha7)) && i == 7)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha8)) && i == 8)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Alpha9)) && i == 9)
		{
			GetComponent<btn_pad>().OnClick();
		}
		// Index 10 uses Alpha0, which comes after Alpha9 on the keyboard row.
		if (Input.GetKeyDown((KeyCode.Alpha0)) && i == 10)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Q)) && i == 11)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.W)) && i == 12)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.E)) && i == 13)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.R)) && i == 14)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.T)) && i == 15)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.Y)) && i == 16)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.U)) && i == 17)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.I)) && i == 18)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.O)) && i == 19)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown((KeyCode.P)) && i == 20)
		{
			GetComponent<btn_pad>().OnClick();
		}
		if (Input.GetKeyDown(KeyCode.Space) && i == 21)
		{
			GetComponent<BTN>().OnClick();
		}
		if (Input.GetKeyDown(KeyCode.Return) && i == 22)
		{
			GetComponent<record_btn>().OnClick();
		}
		if (Input.GetKeyDown(KeyCode.Tab) && i == 23)
		{
			GetComponent<play_btn>().OnClick();
		}
		if (Input.GetKeyDown(KeyCode.Delete) && i == 24)
		{
			// Delete down and up set del directly instead of toggling it, so releasing the key
			// always clears it.
			GetComponent<UITexture>().mainTexture = Activ;
			GetComponent<clear>().del = true;
		}
		if (Input.GetKeyUp(KeyCode.Delete) && i == 24)
		{
			GetComponent<UITexture>().mainTexture = IsActiv;
			GetComponent<clear>().del = false;
		}
		// Down only closes an open panel and Up only opens a closed one, so pressing again does
		// not flip it back.
		if (i == 25 && Input.GetKeyDown(KeyCode.DownArrow) && GetComponent<TweenLeftPanel>().selec)
		{
			GetComponent<TweenLeftPanel>().OnClick();
		}
		if (i == 25 && Input.GetKeyDown(KeyCode.UpArrow) && !GetComponent<TweenLeftPanel>().selec)
		{
			GetComponent<TweenLeftPanel>().OnClick();
		}
		if (Input.GetKeyDown(KeyCode.M) && i == 26)
		{
			GetComponent<manual>().OnClick();
		}
		
	}
}
