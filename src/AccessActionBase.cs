using UnityEngine;

/// <summary>
/// Base of every action: a handler calls DoAction when its event comes.
/// </summary>
public abstract class AccessActionBase : MonoBehaviour
{
	[HideInInspector]
	public AccessEventHandler handler;

	public abstract void DoAction(params object[] data);

	/// <summary>
	/// Called by the editor when the action is given to a handler.
	/// </summary>
	public virtual void InitInEditor(AccessEventHandler handler)
	{
		this.handler = handler;
	}

	/// <summary>
	/// Called by the handler when it wakes.
	/// </summary>
	public virtual void InitInRuntime(AccessEventHandler handler)
	{
		this.handler = handler;
	}
}
