/*
 * Holds the window at one chosen aspect ratio and within size limits by calling
 * Screen.SetResolution every frame. Each enabled flag's block runs in turn. Windows too narrow for
 * the ratio lose height, and windows too wide lose width. Fullscreen sizes other than the
 * reference size set in Start are reset to it, and windows that are too small or too large snap to
 * fixed sizes. OnGUI draws an empty window each frame.
 */
using UnityEngine;

public class Resize : MonoBehaviour
{
	private float lastScreenWidth;
	private float lastScreenHeight;
	
	public bool w16_h9;
	public bool w5_h4;
	public bool w4_h3;
	public bool w3_h2;
	
	/// <summary>
	/// Placed 10000 pixels past the screen corner, with a small negative size.
	/// </summary>
	Rect windowRect = new Rect(Screen.width + 10000,Screen.height + 10000,-0.001f,-0.001f);
	
	void Start()
	{
		// Reference size is 900 wide with a height set by the ratio: 16:9 gives 506.25, 5:4 gives
		// 720, 4:3 gives 675 and 3:2 gives 600. These fields are not changed later.
		lastScreenWidth = 900;
		if (w16_h9)
		{
			lastScreenHeight = lastScreenWidth*9/16;
		}
		else if (w5_h4)
		{
			lastScreenHeight = lastScreenWidth*4/5;
		}
		else if (w4_h3)
		{
			lastScreenHeight = lastScreenWidth*3/4;
		}
		else if (w3_h2)
		{
			lastScreenHeight = lastScreenWidth*2/3;
		}
	}

	void Update () 
	{
		if (w16_h9)
		{
			// The ratio may drift between 1.76 and 1.78; e.g. 1000x600 (about 1.67) becomes
			// 1000x562 through integer division.
			if (Screen.width < 1.76 *Screen.height)
			{
				Screen.SetResolution(Screen.width,Screen.width * 9 / 16,false);
			}
			if (Screen.width > 1.78 * Screen.height) 
			{
				Screen.SetResolution(Screen.height * 16 / 9, Screen.height, false);
			}
			// This compares against the fixed reference size, not the previous frame's size, so
			// fullscreen goes to 900x506 for 16:9 after truncation.
			if (lastScreenWidth != Screen.width || lastScreenHeight != Screen.height)
			{
				// screen changed.
				if (Screen.fullScreen)
				{
					Screen.SetResolution((int)lastScreenWidth, (int)lastScreenHeight, true);
				}
				else
				{
				}
			}


			// A window under 400 wide or 250 high jumps to 500x281, and one over 1800 wide or 1125
			// high drops to 1700x956; both sizes are near 16:9.
			if (Screen.width < 400 || Screen.height < 250) 
			{
				Screen.SetResolution(500, 281, false);
			}

			if (Screen.width > 1800 || Screen.height > 1125) 
			{
				Screen.SetResolution(1700, 956, false);
			}
		}
		if (w5_h4)
		{
			// The same steps as above, with a tolerance band of 1.24 to 1.26 for 5:4.
			if (Screen.width < 1.24 *Screen.height)
			{
				Screen.SetResolution(Screen.width,Screen.width * 4 / 5,false);
			}
			if (Screen.width > 1.26 * Screen.height) 
			{
				Screen.SetResolution(Screen.height * 5 / 4, Screen.height, false);
			}
			if (lastScreenWidth != Screen.width || lastScreenHeight != Screen.height)
			{
				// screen changed.
				if (Screen.fullScreen)
				{
					Screen.SetResolution((int)lastScreenWidth, (int)lastScreenHeight, true);
				}
				else
				{
				}
			}
			
			
			if (Screen.width < 400 || Screen.height < 350) 
			{
				Screen.SetResolution(500, 400, false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1575) 
			{
				Screen.SetResolution(1700, 1360, false);
			}
		}
		if (w4_h3)
		{
			if (Screen.width < 1.32 *Screen.height)
			{
				Screen.SetResolution(Screen.width,Screen.width * 3 / 4,false);
			}
			if (Screen.width > 1.34 * Screen.height) 
			{
				Screen.SetResolution(Screen.height * 4 / 3, Screen.height, false);
			}
			if (lastScreenWidth != Screen.width || lastScreenHeight != Screen.height)
			{
				// screen changed.
				if (Screen.fullScreen)
				{
					Screen.SetResolution((int)lastScreenWidth, (int)lastScreenHeight, true);
				}
				else
				{
				}
			}
			
			
			if (Screen.width < 400 || Screen.height < 350) 
			{
				Screen.SetResolution(500, 375, false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1575) 
			{
				Screen.SetResolution(1700, 1275, false);
			}
		}
		if (w3_h2)
		{
			if (Screen.width < 1.49 *Screen.height)
			{
				Screen.SetResolution(Screen.width,Screen.width * 2 / 3,false);
			}
			if (Screen.width > 1.51 * Screen.height) 
			{
				Screen.SetResolution(Screen.height * 3 / 2, Screen.height, false);
			}
			if (lastScreenWidth != Screen.width || lastScreenHeight != Screen.height)
			{
				// screen changed.
				if (Screen.fullScreen)
				{
					Screen.SetResolution((int)lastScreenWidth, (int)lastScreenHeight, true);
				}
				else
				{
				}
			}
			
			
			if (Screen.width < 400 || Screen.height < 300) 
			{
				Screen.SetResolution(500, 333, false);
			}
			
			if (Screen.width > 1800 || Screen.height > 1575) 
			{
				Screen.SetResolution(1700, 1133, false);
			}
		}
	}
	
	void ConsoleWindow(int windowID)
	{

	}
	
	void OnGUI()
	{
		GUILayout.Window(1234546,windowRect,ConsoleWindow,string.Empty);
	}
}
