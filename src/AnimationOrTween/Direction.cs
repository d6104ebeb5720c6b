namespace AnimationOrTween
{
	/// <summary>
	/// What's the current direction of the tweening?
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
