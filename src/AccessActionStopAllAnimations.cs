/*
 * Stops Animation components found on the handler: all of them on it and its children, or only the
 * first one on the handler itself.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("Animation")]
public class AccessActionStopAllAnimations : AccessActionBase
{
	private Animation[] _animations;
	
	public bool inChildrens = true;
	
	#region ACTION_METHODS
	/// <summary>
	/// Must run before DoAction, which reads the array filled here. Changing inChildrens later does
	/// not re-query the components.
	/// </summary>
	public override void InitInRuntime ( AccessEventHandler handler )
	{
		base.InitInRuntime ( handler );
		if ( inChildrens )
		{
			_animations = handler.GetComponentsInChildren<Animation> ();
		}
		else
		{
			_animations = handler.GetComponents<Animation> ();
		}
	}
	
	public override void DoAction ( params object[] data )
	{
		if ( inChildrens )
		{
			for ( int i =_animations.Length, j=0; j<i; j++ )
			{
				_animations[j].Stop ();
			}
		}
		else if ( _animations.Length>0 )
		{
			_animations[0].Stop ();
		}
	}
	#endregion
}
