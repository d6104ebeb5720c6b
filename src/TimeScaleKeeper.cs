/*
 * Static pass-through to Unity's global Time.timeScale.
 */
using UnityEngine;

public static class TimeScaleKeeper
{
	public static float TimeScale{
		get{
			return Time.timeScale;
		}
		set{
			Time.timeScale = value;
		}
	}
}
