using UnityEngine;
using System.Collections;

public class moveTexture : MonoBehaviour {
	
	public float moveSpeed = 1f;
	public float smoothCamReset = .5f;
	public float smoothCamSize = .5f;
	public float limCamXAxis = 10f;
	public float limCamZAxis = 4f;
	public bool debugMode = true;
	public GameObject schemeCam;
	public static bool movePhase = false;	
	public float koeffForAndroid = 3f;
	private float timeBetweenDoubleTap;
	private float timePrevTap;
	private float timeCurrentTap;
	private bool firstTapDone;
	private const float doubleTapSpeedReg = 0.25f;
	
	private bool ortographSizeReset = true;
	
	private Vector3 defaultCamPos;
	private float defaultCamSize;
	
	private Vector3 limCamPos;
	
	void Start ()
	{
		moveSpeed = koeffForAndroid * moveSpeed;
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
	
	void Awake() 
	{
		defaultCamPos = schemeCam.transform.position;
		defaultCamSize = schemeCam.camera.orthographicSize;
	}
	void Update () {
		
		if(work == false) return;
		
		//Одним пальцем - перемещаем схему - это работает
		
#if UNITY_ANDROID
	
	if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Moved)	
	{
		movePhase = true; 
		
		Vector2 touchDelta = Input.GetTouch(0).deltaPosition;		
		
		transform.Translate(-touchDelta.x * Time.deltaTime * schemeCam.camera.orthographicSize * moveSpeed
							, -touchDelta.y * Time.deltaTime * schemeCam.camera.orthographicSize * moveSpeed 
							, 0);
	}
	else
	{
		if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)	
		{
			movePhase = false;
		}
	}
	
	if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)	
		{
			if(firstTapDone == false)
			{
				timePrevTap = Time.time;
			}
			
			else
			{
				timeCurrentTap = Time.time;
			}
			
			if(timePrevTap != 0 && timeCurrentTap != 0)
			{
				timeBetweenDoubleTap = timeCurrentTap - timePrevTap;
				timeBetweenDoubleTap = Mathf.Abs(timeBetweenDoubleTap);
				
				if(timeBetweenDoubleTap < doubleTapSpeedReg)
				{
					Debug.Log("Return to default scale");
					
					ortographSizeReset = false;
					
					StartCoroutine(resetCamPosition());
				}
			}
			
			firstTapDone = !firstTapDone;
		}
		

#endif
	}
		
	private IEnumerator resetCamPosition()
	{
		while((schemeCam.transform.position - defaultCamPos).magnitude > 0.05f)
		{
			schemeCam.transform.position = Vector3.Lerp(schemeCam.transform.position, defaultCamPos, Time.deltaTime * smoothCamReset);
			
			yield return null;
		}
	}
	
	void FixedUpdate()
	{
		if(ortographSizeReset == false)
		{
			if(Mathf.Abs(schemeCam.camera.orthographicSize - defaultCamSize) > 0.05f)
			{
				schemeCam.camera.orthographicSize = Mathf.Lerp(schemeCam.camera.orthographicSize, defaultCamSize, Time.deltaTime * smoothCamSize);
			}
			else
			{
				ortographSizeReset = true;
			}
		}
	}
		
	void OnGUI()
	{
		if(debugMode == true)
		{				
			GUI.TextArea(new Rect ( 100, 200, 50, 50), timePrevTap.ToString());
			GUI.TextArea(new Rect ( 200, 200, 50, 50), timeCurrentTap.ToString());
			GUI.TextArea(new Rect ( 300, 200, 50, 50), timeBetweenDoubleTap.ToString());
		}
	}
	
	public void ForceReset()
	{
			schemeCam.transform.position = defaultCamPos;
			schemeCam.camera.orthographicSize = defaultCamSize;
	}
}
