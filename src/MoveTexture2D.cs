/*
 * Pans a view with one finger and resets the camera on a double tap. A drag moves this object's
 * transform by the finger delta, scaled by frame time, the camera's orthographic size and
 * moveSpeed. The static movePhase flag stays raised until the finger lifts. Two releases less than
 * 0.25 s apart start a coroutine that eases the camera back to the position saved in Awake. They
 * also clear a flag so FixedUpdate eases the orthographic size back to its saved value. OnGUI
 * shows the tap timings while debugMode is on.
 */
using UnityEngine;
using System.Collections;

public class MoveTexture2D : MonoBehaviour
{
	public static bool movePhase=false;
	public float moveSpeed = 1f;
	public float smoothCamReset = .5f;
	public float smoothCamSize = .5f;
	
	public float limCamXAxis = 10;
	public float limCamZAxis = 4;
	
	public GameObject schemeCam;
	public float lastMousePositionX ;
	public float lastMousePositionY;
	
	
	public bool debugMode = true;
	public float LimitCameraPositionXY=498.6f;
	public float LimitCameraPositionXZ=501f;
	public float LimitCameraPositionZY=-.5f;
	public float LimitCameraPositionZZ=.5f;
	
	
	private const float doubleTapSpeedReg=.25f;
	private float timeBetweenDoubleTap;
	private float timePrevTap=0;
	private float timeCurrentTap=0;
	private bool firstTapDone;

	private Vector3 defaultCamPos;
	private float defaultCamSize;
	private Vector3 limCamPos;

	private bool ortographSizeReset=true;
	private bool resetPosition=true;


	void Awake(){
		defaultCamPos = schemeCam.transform.position;
		defaultCamSize = schemeCam.camera.orthographicSize;
	}
	void Update()
	{
		
		if(Input.touchCount == 1){
		if(Input.GetTouch(0).phase == TouchPhase.Moved)
		{
				movePhase=true;
				Vector2 deltaPositionTouch0 = Input.GetTouch(0).deltaPosition;
			    // Scaling by orthographic size makes the pan follow the visible area; a 10 px drag
			    // at 0.02 s, size 5 and speed 1 moves 1 unit.
			    transform.Translate(-deltaPositionTouch0.x * Time.deltaTime *schemeCam.camera.orthographicSize*moveSpeed, -deltaPositionTouch0.y * Time.deltaTime*schemeCam.camera.orthographicSize*moveSpeed, 0);
		}
		}
		
		if(Input.touchCount == 1){
		if(Input.GetTouch(0).phase == TouchPhase.Ended){
			movePhase=false;
		}}
		
		if(Input.touchCount == 1){
			if(Input.GetTouch(0).phase == TouchPhase.Ended ){
				// firstTapDone flips on each release, so releases take turns writing timePrevTap
				// and timeCurrentTap. Once both are nonzero, every release compares them; releases
				// at 3.0 and 3.2 give 0.2, which triggers a reset. Abs is needed because after the
				// third release timePrevTap is the later time.
				if(!firstTapDone)
				{
					timePrevTap = Time.time;
				}
				else{
					timeCurrentTap=Time.time;
				}
		
				if(timePrevTap != 0 && timeCurrentTap != 0)
				{
				   timeBetweenDoubleTap = timeCurrentTap - timePrevTap;
				   timeBetweenDoubleTap = Mathf.Abs(timeBetweenDoubleTap);
					if(timeBetweenDoubleTap < doubleTapSpeedReg)
					{
						Debug.Log("Return to default scale");
						ortographSizeReset = false;
						resetPosition=false;
						StartCoroutine(resetCamPosition());	
					}
					
				}
			
			firstTapDone = !firstTapDone;
			
		}}
	}
	 IEnumerator resetCamPosition(){
		// Each frame moves a fraction Time.deltaTime*smoothCamReset of the remaining distance. The
		// camera closes in gradually and stops within 0.1 units or once resetPosition turns true.
		while((schemeCam.transform.position - defaultCamPos).magnitude > 0.1f && !resetPosition){
			schemeCam.transform.position=Vector3.Lerp(schemeCam.transform.position,defaultCamPos,Time.deltaTime*smoothCamReset);
		yield return null;
		}
		resetPosition=true;
	}
	
	void FixedUpdate(){
		
		// Orthographic size
		
			if(!ortographSizeReset){
		   // The size eases a fraction of the gap every physics step and stops easing once within
		   // 0.01 of the saved size.
		   if(Mathf.Abs(schemeCam.camera.orthographicSize - defaultCamSize) >0.01f){
		  schemeCam.camera.orthographicSize=Mathf.Lerp(schemeCam.camera.orthographicSize,defaultCamSize,Time.deltaTime*smoothCamSize);
			}
			else{
					ortographSizeReset=true;
			}
		}
	
	
	
	
	}
	
	void OnGUI(){
		if(debugMode){
			GUI.TextArea(new Rect(100,200,50,50),timePrevTap.ToString());
			GUI.TextArea(new Rect(200,200,50,50),timeCurrentTap.ToString());
			GUI.TextArea(new Rect(300,200,50,50),timeBetweenDoubleTap.ToString());
		 
		}
	}
	
	
	/// <summary>
	/// Unlike the double-tap reset, these two snap straight to the saved values with no easing.
	/// </summary>
	public void ResetPosition(){
		schemeCam.transform.position=defaultCamPos;
	}
	
	public void ResetOrthographicSize(){
		schemeCam.camera.orthographicSize=defaultCamSize;
	}
}
