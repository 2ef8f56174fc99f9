using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("Rigidbody")]
public class AccessAction_AddRigidBody : AccessActionBase 
{
	public float mass;
	public float drag;
	public float angularDrag;
	
	public bool useGravity;
	public bool isKinematic;
	
	public RigidbodyInterpolation interpolate;
	public CollisionDetectionMode collisionDetection;
	public RigidbodyConstraints constraints;
	
	private GameObject gameBody;
	
	#region ACTION_METHODS
	/// <summary>
	/// gameBody is only set in editor init; DoAction uses it without a null check of its own.
	/// </summary>
	public override void InitInEditor ( AccessEventHandler handler )
	{
		base.InitInEditor ( handler );
		gameBody = handler.gameObject;
	}
	
	/// <summary>
	/// The fields are copied on each call, to the body added the first time.
	/// </summary>
	public override void DoAction ( params object[] data)
	{
		// An object holds one Rigidbody at most: a second AddComponent gives none.
		Rigidbody body = gameBody.GetComponent<Rigidbody>();
		if ( body == null ) body = gameBody.AddComponent<Rigidbody>();
		
		body.mass = mass;
		body.drag= drag;
		body.angularDrag=angularDrag;
		
		body.useGravity=useGravity;
		body.isKinematic=isKinematic;
		
		body.interpolation = interpolate;
		body.collisionDetectionMode=collisionDetection;
		
		body.constraints=constraints;
	}
	#endregion
}
