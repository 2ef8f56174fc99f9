/*
 * Plays a staggered build-in animation over a list of elements. Start takes each element's current
 * local pose as its resting target and builds a start pose offset by the Offset and Rotate values.
 * Scale goes uniformly from ScaleStart to ScaleEnd. Start also registers ResetAnimation for the
 * Marker_Reset message. Each frame one shared timer advances and every element is lerped along the
 * three curves: from offset to rest, or from rest to offset when InvertAnimation is set.
 */
using UnityEngine;
using System.Collections.Generic;
using ACCESS.Message;

public class SlicerL : MonoBehaviour {
	
	float Lerp;
	
	public float OffsetX;
	public float OffsetY;
	public float OffsetZ;
	
	//Curve
	public AnimationCurve CurveMoveTo;

	public float RotateX;
	public float RotateY;
	public float RotateZ;
	public AnimationCurve CurveRotateTo;
	
	// Scale
	public float ScaleStart;
	public float ScaleEnd;
	public AnimationCurve CurveScaleTo;
	
	

	public float offsetTime;
	public bool InvertAnimation;
	public List<MoveElement> Elements;
	
	void Start () {
		

		ACCESS.Message.Manager.MessageRegister(this,MessageName.Marker_Reset,ResetAnimation);
		for(int i=0;i< Elements.Count;i++){
			MoveElement E = Elements[i];
			// The 1-based index keeps startTime from being zero for the first element.
			E.currentIndex = 1 + (i);
			
			E.CurrentElementPos = E.ActiveElement.transform.localPosition;
			E.CurrentElementRotate = E.ActiveElement.transform.localEulerAngles;
			E.CurrentElementScale = E.ActiveElement.transform.localScale;
			
			
			E.MoveFrom = new Vector3(E.CurrentElementPos.x+OffsetX,E.CurrentElementPos.y+OffsetY,E.CurrentElementPos.z+OffsetZ);
			E.MoveTo = new Vector3(E.CurrentElementPos.x,E.CurrentElementPos.y,E.CurrentElementPos.z);
			
			E.RotateFrom = new Vector3(E.CurrentElementRotate.x+RotateX,E.CurrentElementRotate.y+RotateY,E.CurrentElementRotate.z+RotateZ);
			E.RotateTo = new Vector3(E.CurrentElementRotate.x,E.CurrentElementRotate.y,E.CurrentElementRotate.z);
			
			// Scale ignores the recorded local scale; both ends are uniform values taken from the
			// fields.
			E.ScaleFrom = new Vector3(ScaleStart,ScaleStart,ScaleStart);
			E.ScaleTo = new Vector3(ScaleEnd,ScaleEnd,ScaleEnd);
			
		}
		
	}
	
	void Update () {
		if(!InvertAnimation){
			Rig();
		}
		
		if(InvertAnimation){
			RigInvert();
		}		
	}
	
	void Rig(){
		
		Lerp+=Time.deltaTime;
		foreach(MoveElement i in Elements){
			
			// With offsetTime 4, element 1 gets startTime 0.25 and element 2 gets 0.5. At Lerp 0.5
			// they sample their curves at 2 and 1, so later elements lag behind. An offsetTime of
			// 0 makes startTime infinite, and every curve stays at time 0.
			i.startTime = i.currentIndex/offsetTime;
			
			i.ActiveElement.transform.localPosition = Vector3.Lerp(i.MoveFrom,i.MoveTo, CurveMoveTo.Evaluate(Lerp/i.startTime));
			i.ActiveElement.transform.localEulerAngles = Vector3.Lerp(i.RotateFrom,i.RotateTo, CurveRotateTo.Evaluate(Lerp/i.startTime));
			i.ActiveElement.transform.localScale = Vector3.Lerp(i.ScaleFrom,i.ScaleTo, CurveScaleTo.Evaluate(Lerp/i.startTime));
			
			
		}
	}
	
	
	void RigInvert(){
		
		Lerp+=Time.deltaTime;
		foreach(MoveElement i in Elements){
			
			i.startTime = i.currentIndex/offsetTime;
			
			i.ActiveElement.transform.localPosition = Vector3.Lerp(i.MoveTo,i.MoveFrom, CurveMoveTo.Evaluate(Lerp/i.startTime));
			i.ActiveElement.transform.localEulerAngles = Vector3.Lerp(i.RotateTo,i.RotateFrom, CurveRotateTo.Evaluate(Lerp/i.startTime));
			i.ActiveElement.transform.localScale = Vector3.Lerp(i.ScaleTo,i.ScaleFrom, CurveScaleTo.Evaluate(Lerp/i.startTime));
			
			
		}
	}
	
	
	public void ResetAnimation(){
		foreach(MoveElement i in Elements){
			// The timer is reset inside the loop, so with an empty list it keeps running.
			Lerp = 0f;
			i.ActiveElement.transform.localPosition = i.MoveTo;
			i.ActiveElement.transform.localEulerAngles = i.RotateTo;
			i.ActiveElement.transform.localScale = i.ScaleTo;
		}		
	}

}
