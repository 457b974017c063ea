/*
 * Keeps a windowed player at one chosen aspect ratio and within size bounds. Each frame, Update
 * checks the ratio flags that are set and calls Screen.SetResolution to bring width or height back
 * to that ratio. It then resets windows that are too small or too large to a fixed size with that
 * ratio. Start computes lastScreenHeight from a width of 900, and Update does not read it. OnGUI
 * draws an empty window.
 */
using UnityEngine;

public class UnCrash : MonoBehaviour
{
	public float lastScreenWidth;
	public float lastScreenHeight;
	public bool w16_h9;
	public bool w5_h4;
	public bool w4_h3;
	public bool w3_h2;
	Rect windowRect = new Rect(Screen.width + 10000, Screen.height + 10000, -0.001f, -0.001f);	
	
	void Start()
	{
		lastScreenWidth = 900;
		if (w16_h9) 
		{
			// lastScreenWidth is a float, so this gives 900 * 9 / 16 = 506.25.
			lastScreenHeight = (lastScreenWidth * 9 ) / 16;
		}
		else
			if (w5_h4)
		{
			lastScreenHeight = (lastScreenWidth * 4 ) / 5;
		}
		else
			if (w4_h3)
		{
			lastScreenHeight = (lastScreenWidth * 3 ) / 4;
		}
		else
			if (w3_h2)
		{
			lastScreenHeight = (lastScreenWidth * 2 ) / 3;
		}
	}
	
	
	void Update()
	{
		if (w16_h9) 
		{
			// The 1.76 to 1.78 band around 16/9 (about 1.778) leaves near-exact windows alone.
			// With integer math, 1000x600 (ratio 1.67) becomes 1000x562.
			if (Screen.width < (1.76F * Screen.height))
			{
				Screen.SetResolution(Screen.width, (Screen.width * 9 ) / 16, false);
			}
			
			if (Screen.width > (1.78F * Screen.height))
			{
				Screen.SetResolution((Screen.height * 16 ) / 9, Screen.height, false);
			}
			
			// Windows outside the bounds jump to a fixed 16:9 size, 500x281 or 1700x956.
			if (Screen.width < 400 || Screen.height < 250)
			{
				Screen.SetResolution(500,281,false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1125)
			{
				Screen.SetResolution(1700,956,false);
			}
		}
		// Update uses separate ifs, while Start uses else-if. If several flags are set, each block
		// runs in the same frame.
		if (w5_h4) 
		{
			if (Screen.width < (1.24F * Screen.height))
			{
				Screen.SetResolution(Screen.width, (Screen.width * 4 ) / 5, false);
			}
			
			if (Screen.width > (1.26F * Screen.height))
			{
				Screen.SetResolution((Screen.height * 5 ) / 4, Screen.height, false);
			}
			
			if (Screen.width < 400 || Screen.height < 350)
			{
				Screen.SetResolution(500,400,false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1575)
			{
				Screen.SetResolution(1700,1360,false);
			}
		}
		
		if (w4_h3) 
		{
			if (Screen.width < (1.32F * Screen.height))
			{
				Screen.SetResolution(Screen.width, (Screen.width * 3 ) / 4, false);
			}
			
			if (Screen.width > (1.34F * Screen.height))
			{
				Screen.SetResolution((Screen.height * 4 ) / 3, Screen.height, false);
			}
			
			if (Screen.width < 400 || Screen.height < 350)
			{
				Screen.SetResolution(500,375,false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1575)
			{
				Screen.SetResolution(1700,1275,false);
			}
		}
		
		if (w3_h2) 
		{
			if (Screen.width < (1.49F * Screen.height))
			{
				Screen.SetResolution(Screen.width, (Screen.width * 2 ) / 3, false);
			}
			
			if (Screen.width > (1.51F * Screen.height))
			{
				Screen.SetResolution((Screen.height * 3 ) / 2, Screen.height, false);
			}
			
			if (Screen.width < 400 || Screen.height < 300)
			{
				Screen.SetResolution(500,333,false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1575)
			{
				Screen.SetResolution(1700,1133,false);
			}
		}
	}
	void ConsoleWindow(int windowID)
	{
		
	}
	void OnGUI()
	{
		// The rect starts 10000 pixels past the screen size and has negative width and height, and
		// ConsoleWindow draws nothing in it.
		GUILayout.Window(1234546, windowRect, ConsoleWindow, string.Empty);
		
	}
}
