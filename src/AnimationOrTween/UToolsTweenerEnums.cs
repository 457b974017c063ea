namespace AnimationOrTween
{
	// How the animation will be considered to be "finished" and disabled
	public enum DisableCondition
	{
		/// <summary>
		/// The values mirror Direction, so a condition compares against the direction the tween
		/// just finished in.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable		= 0,
		DisableAfterForward = 1,
	}

	// Direction that the tween plays
	public enum Direction
	{
		/// <summary>
		/// Toggle is zero so that the sign gives the play direction.
		/// </summary>
		Reverse = -1,
		Toggle	= 0,
		Forward = 1,
	}

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	// How to handle objects that are disabled
	public enum EnableCondition
	{
		/// <summary>
		/// Controls whether a disabled target is enabled before playing.
		/// </summary>
		DoNothing				= 0,
		EnableThenPlay			= 1,
		IgnoreDisabledState 	= 2,
	}
}
