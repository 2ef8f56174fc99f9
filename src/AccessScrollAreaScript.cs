using UnityEngine;

/// <summary>
/// The content of a scroll panel: Width by Height pixels; pivot (-1 to 1 on each axis) is the
/// point of the area that sits at the panel's centre.
/// </summary>
public class AccessScrollAreaScript : AccessLayoutScript {
	public int Width;
	public int Height;
	public Vector2 pivot;
}
