/*
 * Polls keys each frame while Enabled and raises static shortcut events that all listeners share.
 * GetKey is true on every frame a key is held, so an event fires once per frame for as long as its
 * keys stay down. Only the left Control key counts.
 */
using UnityEngine;

public class KeyboardManager : MonoBehaviour {

	public bool Enabled;

	public delegate void KeyboardAction();

	public static event KeyboardAction SettingsPressed;

	public static event KeyboardAction ZoomOutPressed;

	public static event KeyboardAction ZoomInPressed;

	public static event KeyboardAction PastePressed;

	public static event KeyboardAction OpenPressed;

	public static event KeyboardAction SavePressed;

	public static event KeyboardAction CopyPressed;

	public static event KeyboardAction CutPressed;

	public static event KeyboardAction SpacePressed;

	public static event KeyboardAction ExitPressed;

	void Update ()
	{
		if (Enabled) 
		{
			if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.Comma)) 
			{
				if (SettingsPressed != null)
					SettingsPressed ();
				// Settings and Open end this frame's checks, so no other shortcut fires with them.
				return;
			} 
			else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.O)) 
			{
				if (OpenPressed != null)
					OpenPressed ();
				return;
			}
			else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.S) && SavePressed != null)
				SavePressed ();
			
			// Save has no return, so it can fire together with one match from this chain. Earlier
			// entries in the chain win, and Space fires only when no Control shortcut in the chain
			// matched.
			if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.C)) 
			{
				if (CopyPressed != null)
					CopyPressed ();
			} 
			else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.V)) 
			{
				if (PastePressed != null)
					PastePressed ();
			}
			else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.X)) 
			{
				if (CutPressed != null)
					CutPressed ();
			}
			else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.Equals)) 
			{
				if (ZoomInPressed != null)
					ZoomInPressed ();
			} 
			else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.Minus)) 
			{
				if (ZoomOutPressed != null)
					ZoomOutPressed ();
			} else if(Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.Q))
			{
				if(ExitPressed != null)
					ExitPressed();
			}
			else if (Input.GetKey (KeyCode.Space)) 
			{
				if (SpacePressed != null)
					SpacePressed ();
			}
		}
	}
}
