using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("Rigidbody")]
public class AccessAction_AddForce : AccessActionBase 
{
	public Rigidbody body;
	
	public Vector3 force;
	
	public bool localForce = false;
	
	public ForceMode forceMode;
	
	#region ACTION_METHODS
	/// <summary>
	/// Looks up the body only when none is assigned, so an inspector choice wins.
	/// </summary>
	public override void InitInEditor ( AccessEventHandler handler )
	{
		base.InitInEditor (handler);
		
		if ( body == null )
		{
			body = handler.GetComponent<Rigidbody>();
		}
	}
	
	public override void DoAction ( params object[] data)
	{
		// With no body, nothing happens; data is never read.
		if ( body == null ) return;
		
		Vector3 _f = force;
		
		if ( localForce )
		{
			// In local mode the configured vector is in the body's own axes, turned into world axes;
			// where the body stands does not matter.
			_f = body.transform.TransformDirection ( force );
		}
		body.AddForce ( _f, forceMode );
	}
	
	#endregion
}
