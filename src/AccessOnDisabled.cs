/*
 * Raises the event when disabled, except after the message Manager's clear-listeners callback
 * registered in Start has run.
 */
using UnityEngine;

public class AccessOnDisabled : AccessEventHandler
{
	#region Management
	bool _valid = true;
	void Start()
	{
		_valid = true;
        ACCESS.Message.Manager.OnClearListenersRegister(()=>{
			_valid = false;
		});
	}
	#endregion
	internal override void AOnDisable()
	{
		if(_valid)
			OnEvent();
	}
}
