using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make it sync its rect and size to the specified
/// rectangular area on screen. You can extend its border to cover the whole screen, then
/// use a 9-slice sprite and a NGUI label to create a resizable background window.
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

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 sp1 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 sp2 = sourceCamera.WorldToScreenPoint(bottomRight.position);
			
			// Normalized viewport rect from the two corners. Screen y grows upward, so
			// bottomRight's y is the rect's bottom edge.
			Rect rect = new Rect(sp1.x / Screen.width, sp2.y / Screen.height,
				(sp2.x - sp1.x) / Screen.width, (sp1.y - sp2.y) / Screen.height);

			// Scales the orthographic size by the rect's share of screen height, e.g. half the
			// height gives half of fullSize.
			float targetSize = fullSize * rect.height;

			// Assigns only on change, so unchanged frames leave the camera alone.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != targetSize) mCam.orthographicSize = targetSize;
		}
	}
}
