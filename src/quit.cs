/*
 * Quits the application when Escape is pressed, checked each frame.
 */
using UnityEngine;

public class quit : MonoBehaviour
{
	void Start()
	{
	}
	
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
