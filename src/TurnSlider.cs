/*
 * Each frame enables this object's collider only while the marker-found or free-view state is
 * active.
 */
using UnityEngine;
using ACCESS.FSM;

public class TurnSlider : MonoBehaviour {

	void Start () {
		_collider = GetComponent<Collider>();
	}
	
	void Reset () {
		

	}
	void Update () 
	{
		_collider.enabled = FSMCore.IsActive(FSMStates.MarkerStatus_Found) || FSMCore.IsActive(FSMStates.ViewModel_FreeView); 
	
	}

	Collider _collider;
}
