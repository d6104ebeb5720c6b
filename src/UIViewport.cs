/*
 * Fits this orthographic camera's viewport to the screen area between two world markers, as
 * projected by the source camera (the main camera by default). Each frame it also scales the
 * orthographic size by the height of that area.
 */
using UnityEngine;

/// <summary>
/// Use with an orthographic camera to resize it to fit within the specified parameters.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1.0f;
	
	private Camera mCam;
	
	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}
	
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			var tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			var br = sourceCamera.WorldToScreenPoint(bottomRight.position);
	
			// Screen y grows upward, so bottomRight gives the rect's origin. For example, on an
			// 800x600 screen, markers at (100,500) and (300,200) give a rect of (0.125, 0.333,
			// 0.25, 0.5).
			var rect = new Rect(
				tl.x / Screen.width,
				br.y / Screen.height,
				(br.x - tl.x) / Screen.width,
				(tl.y - br.y) / Screen.height);
			
			var size = fullSize * rect.height;
			
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
