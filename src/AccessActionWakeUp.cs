/*
 * Sets isKinematic and useGravity on a Rigidbody, then wakes it; if none is assigned, editor setup
 * fills it from the handler.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("Rigidbody")]
public class AccessActionWakeUp : AccessActionBase
{
	public Rigidbody targetRigidbody;
	public bool isKinematic;
	public bool useGravity;
	
	#region ACTION_METHODS
	public override void InitInEditor ( AccessEventHandler handler )
	{
		base.InitInEditor ( handler );
		
		if ( targetRigidbody==null)
		{
			targetRigidbody = handler._Rigidbody ( true );
		}
	}
	
	public override void DoAction ( params object[] data)
	{
		Debug.Log("wakeup");
		// A missing or destroyed body tests false, so the action then only logs.
		if ( targetRigidbody )
		{
			targetRigidbody.isKinematic=isKinematic;
			targetRigidbody.useGravity=useGravity;
			targetRigidbody.WakeUp ();
		}
	}
	#endregion
}
