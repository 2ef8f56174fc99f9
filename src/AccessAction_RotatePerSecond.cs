/*
 * Rotates a transform each time the action runs, scaling angles by frame time so it acts as a
 * rate; it falls back to the handler's transform.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("Transform")]
public class AccessAction_RotatePerSecond : AccessActionBase
{	
	public Transform _transform;
	
	public Vector3 angles;
	
	public Space relativeTo;
	
	#region ACTION_METHODS
	public override void InitInEditor ( AccessEventHandler handler )
	{
		base.InitInEditor ( handler );
		
		if ( _transform == null )
		{
			_transform = handler.transform;
		}
	}
	
	public override void InitInRuntime ( AccessEventHandler handler )
	{
		base.InitInRuntime ( handler );
		if ( _transform == null )
		{
			_transform = handler.transform;
		}
	}
	
	public override void DoAction ( params object[] data)
	{
		if ( _transform )
		{
			// Example: angles (0, 90, 0), deltaTime 0.02 and TimeScale 1 turn 1.8 degrees this
			// frame; relativeTo picks local or world axes.
			_transform.Rotate ( angles*Time.deltaTime*AccessEventHandler.TimeScale, relativeTo );
		}
	}
	#endregion
}
