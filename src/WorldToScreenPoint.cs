/*
 * Projects a world point with the main camera, then moves the pixel position onto the 1280×720
 * reference canvas with its origin at screen center. x is also scaled by ResolutionKeeper.Amount.
 */
using UnityEngine;

public static class WorldToScreenPoint
{
	public static Vector3 Convert(Vector3 position)
	{
		var point = Camera.mainCamera.WorldToScreenPoint( position );
		
		var realWidth = Screen.width;
		var realHeight = Screen.height;
		
		var manualWidth = ResolutionKeeper.ManualWidth;
		var manualHeight = ResolutionKeeper.ManualHeight;
		
		point = new Vector3(
			(point.x - realWidth * 0.5f) * ((float)manualWidth / realWidth) * ResolutionKeeper.Amount,
			(point.y - realHeight * 0.5f) * ((float)manualHeight / realHeight),
			0
			);
		
		return point;
	}
}
