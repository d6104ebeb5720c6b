namespace AnimationOrTween
{
	/// <summary>
	/// How to disable the objects on finish.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
