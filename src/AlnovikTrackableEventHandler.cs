/*
 * Passes a tracker's found/lost changes on to the rest of the app. On Start it looks up the
 * TrackableBehaviour on the same object and registers itself so the tracker calls
 * OnTrackableStateChanged. Detected, tracked and extended-tracked all count as found. On found,
 * the SlicerL animation restarts and the FSM gets MarkerStatus_Found. Every other status sends
 * MarkerStatus_Lost. ForceUpdateStatus sends the current status through the same path.
 */
using UnityEngine;


using ACCESS.FSM;




/// <summary>
/// A custom handler that implements the ITrackableEventHandler interface.
/// </summary>
public class AlnovikTrackableEventHandler : MonoBehaviour,
												ITrackableEventHandler
{
	#region PRIVATE_MEMBER_VARIABLES

	private TrackableBehaviour mTrackableBehaviour;

	#endregion // PRIVATE_MEMBER_VARIABLES
	
	public SlicerL SlicerLScript;
		
	#region UNTIY_MONOBEHAVIOUR_METHODS
	
	void Start()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		// Without a TrackableBehaviour on this object, registration is skipped and no state
		// changes are ever delivered.
		if (mTrackableBehaviour)
		{
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}
	}
	
	#endregion // UNTIY_MONOBEHAVIOUR_METHODS
	
	
	#region PUBLIC_METHODS
	
	/// <summary>
	/// Implementation of the ITrackableEventHandler function called when the
	/// tracking state changes.
	/// </summary>
	public void OnTrackableStateChanged(
									TrackableBehaviour.Status previousStatus,
									TrackableBehaviour.Status newStatus)
	{
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
			newStatus == TrackableBehaviour.Status.TRACKED ||
			newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
		{
			OnTrackingFound();
		}
		else
		{
			OnTrackingLost();
		}
	}

	public void ForceUpdateStatus(){
		// The UNKNOWN previous status is never read; only the current status decides between found
		// and lost.
		OnTrackableStateChanged(TrackableBehaviour.Status.UNKNOWN,mTrackableBehaviour.CurrentStatus);
	}
	#endregion // PUBLIC_METHODS
	
	

	
	#region PRIVATE_METHODS
	
	
	private void OnTrackingFound()
	{
		Debug.Log ("Trackable " + mTrackableBehaviour.TrackableName + " found");
		
		// ResetAnimation zeroes SlicerL's timer and snaps its elements to rest, so the slicing
		// animation replays every time the marker is acquired again.
		SlicerLScript.ResetAnimation();	
		FSMCore.SetActive(FSMStates.MarkerStatus_Found,this);
	}
	
	
	private void OnTrackingLost()
	{
		FSMCore.SetActive(FSMStates.MarkerStatus_Lost,this);
		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
	}
	#endregion // PRIVATE_METHODS

}
