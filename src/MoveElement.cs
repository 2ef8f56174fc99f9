/*
 * One animated transform, with its recorded resting pose, the from/to position, rotation and scale
 * that SlicerL interpolates between, and its stagger index.
 */
using UnityEngine;

[System.Serializable]
public class MoveElement {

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
}
