/*
 * Gives one pointer API over touch and mouse: while any touch exists, the first touch's position
 * and phase stand in for the mouse and the button argument is ignored.
 */
using UnityEngine;

/// <summary>
/// The pointer: the first touch when there is one, else the mouse.
/// </summary>
public static class AccessInputManager {
	public static Vector3 mousePosition {
		get { return Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition; }
	}

	public static bool GetMouseButtonDown(int button) {
		if (Input.touchCount > 0)
			return Input.GetTouch(0).phase == TouchPhase.Began;
		return Input.GetMouseButtonDown(button);
	}

	public static bool GetMouseButton(int button) {
		// Began, Moved and Stationary count as held.
		if (Input.touchCount > 0)
			return Input.GetTouch(0).phase != TouchPhase.Ended && Input.GetTouch(0).phase != TouchPhase.Canceled;
		return Input.GetMouseButton(button);
	}

	public static bool GetMouseButtonUp(int button) {
		if (Input.touchCount > 0)
			return Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled;
		return Input.GetMouseButtonUp(button);
	}
}
