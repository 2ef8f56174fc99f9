/*
 * Turns a two-finger pinch into changes of a camera's orthographic size, clamped between minScale
 * and maxScale. On each frame where both touches moved, Update compares the current finger gap
 * with the gap one frame earlier and checks each finger's speed, ignoring slow touches. The size
 * then moves by a small fixed step, which is larger while the size is above editZoomAfter. The
 * static zoomPhase flag is true during such frames so other code can read it, and TurnOn and
 * TurnOff gate the whole handler.
 */
using UnityEngine;

public class zoomTexture : MonoBehaviour {
	
	public Camera selectedCamera;
	private float touchDelta;
	private float speedTouch0, speedTouch1;
	/// <summary>
	/// Static, so every instance shares one flag, and the last instance to update sets its value.
	/// </summary>
	public static bool zoomPhase = false;	
	public float speed = 4;
	public float minScale = 15;
	public float maxScale = 90;
	public float multiplyZoomSpeed = 1.5f;
	public float editZoomAfter = 8.5f;
	/// <summary>
	/// Speed threshold in pixels per second that each finger must exceed.
	/// </summary>
	private float minPinchSpeed = 5f;
	/// <summary>
	/// Used as ±5 in the pinch tests, so a gap change smaller than 4 pixels triggers neither
	/// branch.
	/// </summary>
	private float varianceInDistances = 5f;
	private Vector2 prevDist = new Vector2(0,0);
	private Vector2 curDist = new Vector2(0,0);
	public float koeffForAndroid = .5f;
	
	void Start ()
	{
		// Scales the step once. With the defaults, speed becomes 4 × 0.5 = 2.
		speed = koeffForAndroid * speed;
	}
	
	private bool work = true;
	
	/// <summary>
	/// Включение
	/// </summary>
	public void TurnOn()
	{
		work = true;
	}
	
	/// <summary>
	/// Выключение
	/// </summary>
	public void TurnOff()
	{
		work = false;
	}

	/// <summary>
	/// Обработчик апдейта 
	/// </summary>
	void Update ()
	{
		// Returning here also skips the reset below, so zoomPhase keeps its last value while the
		// handler is off.
		if(work == false) return;
		
		if(Input.touchCount == 2 && Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved)
		{
			zoomPhase = true; 
			
			curDist = Input.GetTouch(0).position - Input.GetTouch(1).position; //current distance between finger touches
			
			// A finger's position minus its deltaPosition is where it was last frame, so this is
			// the previous gap vector.
			prevDist = ((Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition) - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition)); //difference in previous locations using delta positions
			
			touchDelta = curDist.magnitude - prevDist.magnitude;
			
			// Distance moved divided by the touch's own frame time gives pixels per second.
			speedTouch0 = Input.GetTouch(0).deltaPosition.magnitude / Input.GetTouch(0).deltaTime;
			speedTouch1 = Input.GetTouch(1).deltaPosition.magnitude / Input.GetTouch(1).deltaTime;
			
			// Pinch in: the gap shrank by at least 4 pixels (touchDelta + 5 <= 1), so the size
			// grows and the view zooms out.
			if(touchDelta + varianceInDistances <= 1 && speedTouch0 > minPinchSpeed && speedTouch1 > minPinchSpeed)
			{
				// With the defaults, a step is 2 × 1.5 × 0.01 = 0.03 above editZoomAfter, and
				// otherwise 2 × 0.01 = 0.02.
				if(selectedCamera.orthographicSize > editZoomAfter)
				{
					// The clamp holds the size within 15 to 90 by default.
					selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize + 1 * speed * multiplyZoomSpeed * 0.01f, minScale, maxScale);
				}
				else
				{
					selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize + 1 * speed * 0.01f, minScale, maxScale);
				}
			}
			
			// Pinch out: fingers spread by at least 4 pixels shrinks the size, zooming in; a smaller
			// change of the gap either way does nothing.
			if(touchDelta - varianceInDistances >= -1 && speedTouch0 > minPinchSpeed && speedTouch1 > minPinchSpeed)
			{
				// Same step sizes as the pinch-in branch, subtracted and clamped to the same
				// range.
				if(selectedCamera.orthographicSize > editZoomAfter)
				{
					selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize - 1 * speed * multiplyZoomSpeed * 0.01f, minScale, maxScale);
				}
				else
				{
					selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize - 1 * speed * 0.01f, minScale, maxScale);
				}
			}
		}
		else
		{
			// Any other touch count, or a finger not in the Moved phase, ends the zoom phase.
			zoomPhase = false;
		}
	}
}
