// Stand-in for Vuforia (AR camera and marker tracker, a device SDK): a marker whose status the host sets and its handlers hear.
using System.Collections.Generic;
using UnityEngine;

public interface ITrackableEventHandler
{
	void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}

public class TrackableBehaviour : MonoBehaviour
{
	public enum Status
	{
		NOT_FOUND = -1,
		UNKNOWN = 0,
		UNDEFINED = 1,
		DETECTED = 2,
		TRACKED = 3,
		EXTENDED_TRACKED = 4
	}

	readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

	public string TrackableName { get; set; } = "";
	// Nothing has been seen yet: no camera frame reached the tracker.
	public Status CurrentStatus { get; private set; } = Status.UNKNOWN;

	public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
	{
		if (handler != null && !handlers.Contains(handler))
			handlers.Add(handler);
	}

	// Stand-in only: the tracker reports a new status.
	public void SetStatus(Status newStatus)
	{
		Status previous = CurrentStatus;
		CurrentStatus = newStatus;
		// A copy, so a handler may register another while being told.
		foreach (var handler in handlers.ToArray())
			handler.OnTrackableStateChanged(previous, newStatus);
	}
}
