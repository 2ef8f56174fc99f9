/*
 * Spawns count primitives of objectsType at random points around the world origin, each with a
 * gravity-free Rigidbody and parented under this object.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("TEST")]
public class AccessActionCreateRandomCubes : AccessActionBase
{
	public int count = 1000;
	
	public PrimitiveType objectsType;
	
	public float sphereRadius = 100f;
	
	private GameObject[] _primitives;
	
	#region ACTION_METHODS
	public override void DoAction ( params object[] data)
	{
		// Each call replaces the array, so only the latest batch is tracked; earlier objects stay
		// as children.
		_primitives = new GameObject[count];
		
		for ( int i=0; i<count;i++)
		{
			GameObject _primitive = GameObject.CreatePrimitive ( objectsType );
			
			_primitives[i] = _primitive;
			
			// Random direction times a distance in [1, sphereRadius]: with 100, points lie 1 to
			// 100 units from the origin.
			_primitive.transform.position = Random.onUnitSphere*Random.Range ( 1f, sphereRadius);
			
			Rigidbody _rigidbody =_primitive.AddComponent<Rigidbody>();
			_rigidbody.useGravity=false;
			
			_primitive.transform.parent = this.transform;
		}
	}
	
	void Update () 
	{
		if ( _primitives == null ) return;
		
		for ( int i=0; i<count;i++)
		{
			Renderer rend = _primitives[i].transform.renderer;
		}
		for ( int i=0; i<count;i++)
		{
			Renderer rend = _primitives[i].transform.renderer;
		}
	}
	#endregion
}
