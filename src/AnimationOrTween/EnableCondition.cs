namespace AnimationOrTween
{
	/// <summary>
	/// What to do with inactive objects (used by the tween functionality).
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
