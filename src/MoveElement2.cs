/*
 * One animated transform for SlicerL_scaleXYZ. Besides the MoveElement fields, it holds a per-axis
 * scale that is worked out each frame.
 */
using UnityEngine;

[System.Serializable]
public class MoveElement2 {

	public Transform ActiveElement;
	public float currentIndex;
	public float startTime;
	
	public Vector3 CurrentElementPos;
	public Vector3 MoveFrom;
	public Vector3 MoveTo;
	
	public Vector3 CurrentElementRotate;
	public Vector3 RotateFrom;
	public Vector3 RotateTo;
	
	public Vector3 CurrentElementScale;
	public Vector3 ScaleFrom;
	public Vector3 ScaleTo;
	
	
	
	
	/// <summary>
	/// Rig writes these from three separate curves every frame, then puts them together into
	/// localScale.
	/// </summary>
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
	
	public Vector3 ScaleFromVector;
	public Vector3 ScaleToVector;
}
