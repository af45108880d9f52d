using UnityEngine;

/// <summary>
/// Scales a rect laid out for an 800 x 480 screen to the current screen size.
/// </summary>
public class ScaleController {
	public static Rect scaledRect (float x, float y, float width, float height) {
		float scaleX = Screen.width / 800f;
		float scaleY = Screen.height / 480f;
		return new Rect (x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
