/*
 * Pinch zoom for an orthographic camera. While exactly two touches are both moving, it raises the
 * static zoomPhase flag and compares this frame's finger gap with last frame's. It also measures
 * each finger's speed. If both fingers move faster than minPinchSpeed, a shrinking gap increases
 * the orthographic size and a widening gap decreases it. Each step is clamped to
 * minScale..maxScale. Any other touch state clears zoomPhase.
 */
using UnityEngine;

public class ZoomTexture2D : MonoBehaviour
{
	public static bool zoomPhase=false;
	public Camera selectedCamera;
	float touchDelta = 0.0f;
  float speedTouch0 = 0.0f;
  float speedTouch1 = 0.0f;	
	
	public float speed = 4.0f;
	public float minScale = 15.0f;
	public float maxScale = 90.0f;
	public float multiplyZoomSpeed = 1.5f;
	public float editZoomAfter = 8.5f;
	float minPinchSpeed = 5.0f;
	float varianceInDistances = 5.0f;
	Vector2 prevDist = new Vector2(0,0);
	Vector2 curDist = new Vector2(0,0);
	
	void Update (){

        if (Input.touchCount == 2 && Input.GetTouch (0).phase == TouchPhase.Moved && Input.GetTouch (1).phase == TouchPhase.Moved) {
				zoomPhase=true;
				curDist = Input.GetTouch (0).position - Input.GetTouch (1).position;         //current distance between finger touches              
				// Last frame's positions are rebuilt by subtracting each touch's deltaPosition
				// from its current position.
				prevDist = ((Input.GetTouch (0).position - Input.GetTouch (0).deltaPosition) - (Input.GetTouch (1).position - Input.GetTouch (1).deltaPosition)); //difference in previous locations using delta positions
				touchDelta = curDist.magnitude - prevDist.magnitude;
				// Speed is in pixels per second: 10 px over 0.02 s gives 500.
				speedTouch0 = Input.GetTouch (0).deltaPosition.magnitude / Input.GetTouch (0).deltaTime;
				speedTouch1 = Input.GetTouch (1).deltaPosition.magnitude / Input.GetTouch (1).deltaTime;
        
        // With varianceInDistances 5, the gap must shrink by at least 4 pixels to enlarge the
        // size, and grow by at least 4 pixels to reduce it.
        if ((touchDelta + varianceInDistances <= 1)
          && speedTouch0 > minPinchSpeed && speedTouch1 > minPinchSpeed) {
			
          		// A step is speed*0.01, times multiplyZoomSpeed above editZoomAfter. With the
          		// defaults that is 0.06 or 0.04. Since every clamp leaves the size at least 15,
          		// which is above 8.5, the larger step applies after the first step.
          		if(selectedCamera.orthographicSize>editZoomAfter){
          			selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize+1f*speed*multiplyZoomSpeed*0.01f,minScale,maxScale);
				}
          		else{
			
          			selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize+1f*speed*0.01f,minScale,maxScale);
				}
        }

        // The two conditions rule each other out, so at most one branch runs per frame. Gap
        // changes strictly between -4 and 4 pixels change nothing.
        if ((touchDelta - varianceInDistances >= -1 )
          && speedTouch0 > minPinchSpeed && speedTouch1 > minPinchSpeed) {
				
          		if(selectedCamera.orthographicSize>editZoomAfter){
          			selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize-1f*speed*multiplyZoomSpeed*0.01f,minScale,maxScale);
				}
          		else{
			
          			selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize-1f*speed*0.01f,minScale,maxScale);
				}
        }
      }
      else{		
      	zoomPhase=false;
      }
    }
}
