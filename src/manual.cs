/*
 * Click shows pan when set is false and hides it when set is true.
 */
using UnityEngine;

public class manual : MonoBehaviour
{
	public GameObject pan;
	public bool set;
	
	public void OnClick()
	{
		if (!set)
		{
			pan.SetActive(true);
		}
		else
		{
			pan.SetActive(false);
		}
	}
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
		
	}
	
}
