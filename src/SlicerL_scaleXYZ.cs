/*
 * Runs the same staggered animation as SlicerL, but over MoveElement2 and with scale set per axis.
 * Start records only positions and rotations; scale always lerps between ScaleStart and ScaleEnd,
 * one curve per axis. The timer starts at scene start and is never reset here. With
 * InvertAnimation, position and rotation run from rest to offset and scale is not written.
 */
using UnityEngine;
using System.Collections.Generic;

public class SlicerL_scaleXYZ : MonoBehaviour {
	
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
	public AnimationCurve CurveScaleToX;
	public AnimationCurve CurveScaleToY;
	public AnimationCurve CurveScaleToZ;
	
	

	public float offsetTime;
	public bool InvertAnimation;
	public List<MoveElement2> Elements;
	
	void Start () {
		
		for(int i=0;i< Elements.Count;i++){
			MoveElement2 E = Elements[i];
			E.currentIndex = 1 + (i);
			
			E.CurrentElementPos = E.ActiveElement.transform.localPosition;
			E.CurrentElementRotate = E.ActiveElement.transform.localEulerAngles;
			E.CurrentElementScale = E.ActiveElement.transform.localScale;
			
			
			E.MoveFrom = new Vector3(E.CurrentElementPos.x+OffsetX,E.CurrentElementPos.y+OffsetY,E.CurrentElementPos.z+OffsetZ);
			E.MoveTo = new Vector3(E.CurrentElementPos.x,E.CurrentElementPos.y,E.CurrentElementPos.z);
			
			E.RotateFrom = new Vector3(E.CurrentElementRotate.x+RotateX,E.CurrentElementRotate.y+RotateY,E.CurrentElementRotate.z+RotateZ);
			E.RotateTo = new Vector3(E.CurrentElementRotate.x,E.CurrentElementRotate.y,E.CurrentElementRotate.z);
			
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
		foreach(MoveElement2 i in Elements){
			
			// startTime works as in SlicerL: later list entries sample their curves more slowly.
			i.startTime = i.currentIndex/offsetTime;
			
			i.ActiveElement.transform.localPosition = Vector3.Lerp(i.MoveFrom,i.MoveTo, CurveMoveTo.Evaluate(Lerp/i.startTime));
			i.ActiveElement.transform.localEulerAngles = Vector3.Lerp(i.RotateFrom,i.RotateTo, CurveRotateTo.Evaluate(Lerp/i.startTime));
			
			// With ScaleStart 0, ScaleEnd 1 and the X curve at 0.5, ScaleX is 0.5, whatever the Y
			// and Z curves give.
			i.ScaleX = Mathf.Lerp(ScaleStart,ScaleEnd,CurveScaleToX.Evaluate(Lerp/i.startTime));
			i.ScaleY = Mathf.Lerp(ScaleStart,ScaleEnd,CurveScaleToY.Evaluate(Lerp/i.startTime));
			i.ScaleZ = Mathf.Lerp(ScaleStart,ScaleEnd,CurveScaleToZ.Evaluate(Lerp/i.startTime));
			
			
			i.ActiveElement.transform.localScale = new Vector3(i.ScaleX,i.ScaleY,i.ScaleZ);
			
		}
	}
	
	
	void RigInvert(){
		
		Lerp+=Time.deltaTime;
		foreach(MoveElement2 i in Elements){
			
			i.startTime = i.currentIndex/offsetTime;
			
			i.ActiveElement.transform.localPosition = Vector3.Lerp(i.MoveTo,i.MoveFrom, CurveMoveTo.Evaluate(Lerp/i.startTime));
			i.ActiveElement.transform.localEulerAngles = Vector3.Lerp(i.RotateTo,i.RotateFrom, CurveRotateTo.Evaluate(Lerp/i.startTime));
			
		}
	}
}
