using UnityEngine;
using System.Collections.Generic;
using ACCESS.FSM;

/// <summary>
/// Base of every handler: when its event comes, each action in the list is done, unless usingFsm
/// is set and none of fsmStates is active.
/// </summary>
public class AccessEventHandler : MonoBehaviour
{
	public static float TimeScale = 1f;

	public bool usingFsm;
	public FSMStates[] fsmStates;
	public List<AccessActionBase> actions = new List<AccessActionBase>();

	private Collider _collider;
	private Rigidbody _rigidbody;

	/// <summary>
	/// The layout element on the same object.
	/// </summary>
	public AccessLayoutScript guiBase
	{
		get { return GetComponent<AccessLayoutScript>(); }
	}

	/// <summary>
	/// The collider on this object, looked up again when update is true.
	/// </summary>
	public Collider _Collider(bool update = true)
	{
		if(update)
			_collider = GetComponent<Collider>();
		return _collider;
	}

	public Rigidbody _Rigidbody(bool update = true)
	{
		if(update)
			_rigidbody = GetComponent<Rigidbody>();
		return _rigidbody;
	}

	/// <summary>
	/// Each action gets the event's data array as its one argument.
	/// </summary>
	public virtual void OnEvent(params object[] data)
	{
		if(usingFsm && !FSMCore.IsAnyStateActive(fsmStates))
			return;
		for(int i = 0; i < actions.Count; i++)
		{
			if(actions[i] != null)
				actions[i].DoAction((object)data);
		}
	}

	void Awake()
	{
		for(int i = 0; i < actions.Count; i++)
		{
			if(actions[i] != null)
				actions[i].InitInRuntime(this);
		}
	}

	void OnEnable()
	{
		AOnEnable();
	}

	void OnDisable()
	{
		AOnDisable();
	}

	void OnDestroy()
	{
		AOnDestroy();
	}

	internal virtual void AOnEnable() { }
	internal virtual void AOnDisable() { }
	internal virtual void AOnDestroy() { }
}
