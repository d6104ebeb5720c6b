/*
 * Defines a 1280×720 reference layout. Amount is the reference height-to-width ratio over the
 * screen's; on a 1024×768 screen it is 0.5625 / 0.75 = 0.75.
 */
using UnityEngine;

public static class ResolutionKeeper
{
	public static readonly int ManualWidth = 1280;
	public static readonly int ManualHeight = 720;
	public static readonly float ManualAspect = (float)ManualHeight / ManualWidth;
	public static readonly float ScreenAspect = (float)Screen.height / Screen.width;
	public static readonly float Amount = ManualAspect / ScreenAspect;
}
