/*
 * Same bounds check as the stage one, but for a world 10 wide: x and z within ±5, edges included,
 * count as inside, and y is ignored.
 */
using UnityEngine;

public static class WorldSizeKeeper
{
	public static readonly float Size = 10;
	public static readonly float SizeHalf = Size * 0.5f;

	public static bool IsInside(Vector3 position)
	{
		return !IsOutside(position);
	}

	public static bool IsInside(Transform transform)
	{
		return !IsOutside(transform);
	}

	public static bool IsOutside(Vector3 position)
	{
		return
			position.x < -SizeHalf ||
				SizeHalf < position.x ||
				position.z < -SizeHalf ||
				SizeHalf < position.z;
	}

	public static bool IsOutside(Transform transform)
	{
		return IsOutside (transform.position);
	}
}
