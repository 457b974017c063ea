/*
 * While del is true, Update goes through every child of conteiner each frame. It stops the child's
 * audio, clears its btn_OneShots selection and shows Clear.
 */
using UnityEngine;

public class clear : MonoBehaviour
{
	public bool del;
	public Texture Activ;
	public Texture IsActiv;
	public Texture Clear;
	public GameObject conteiner;
	
	/// <summary>
	/// pressed is ignored, so a full tap (press, then release) flips del twice.
	/// </summary>
	public void OnPress(bool pressed)
	{
		if (!del)
		{
			GetComponent<UITexture>().mainTexture = Activ;
			del = true;
		}
		else
		{
			GetComponent<UITexture>().mainTexture = IsActiv;
			del = false;
		}
	}
	void Start()
	{
	}
	
	
	void Update()
	{
		foreach (Transform child in conteiner.transform)
		{
			if (del)
			{
				child.GetComponent<AudioSource>().Stop();
				child.GetComponent<btn_OneShots>().selec = false;
				child.GetComponent<UITexture>().mainTexture = Clear;
			}
		}
	}
}
