using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Which event will trigger the tween
	/// </summary>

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

	/// <summary>
	/// Which direction the tween should play
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Direction is used as a sign: -1 plays the tween backward and 1 plays it forward.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// When to disable objects
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// These values follow the sign of Direction, so a condition matches the direction it
		/// refers to.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// When to enable objects
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Only EnableThenPlay turns the target on before playing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
