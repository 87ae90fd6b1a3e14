namespace AnimationOrTween
{
	/// <summary>
	/// Which direction is the tweener currently playing?
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse playback.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Whatever direction it's playing, toggle it.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Forward playback.
		/// </summary>

		Forward = 1,
	}

	/// <summary>
	/// What to do when the tweener has finished playing?
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Disable the game object after reverse playback has finished.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Don't do any thing.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the game object after forward playback has finished.
		/// </summary>

		DisableAfterForward = 1,
	}

	public enum EnableCondition
	{
		/// <summary>
		/// Don't do anything.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Enables the game object first, then starts playback.
		/// </summary>
		EnableThenPlay = 1,
	}
}
