/*
 * While usingFsm is on, subscribes this handler on enable to a bool message for each entry in
 * fsmStates and unsubscribes on disable. It raises the event whenever a message reports false
 * while usingFsm and the component are still enabled.
 */
using UnityEngine;
using ACCESS.FSM;
using ACCESS.Attributes;
using ACCESS.Message;

[Group("FSM")]
public class AccessOnFsmStateDisabled : AccessEventHandler
{
	internal override void AOnEnable ()
	{
		if(!usingFsm)
			return;
		int max = fsmStates==null?0:fsmStates.Length;
		if(fsmStates!=null)
		{
			for(int i=0; i<max; i++)
				Manager.MessageRegister<bool>(this, fsmStates[i].ConvertToString(), OnStateEnabled);
		}
	}
	
	internal override void AOnDisable ()
	{
        int max = fsmStates == null ? 0 : fsmStates.Length;
		if(fsmStates!=null)
		{
			for(int i=0; i<max; i++)
				Manager.MessageUnRegister<bool>(this, fsmStates[i].ToString(), OnStateEnabled);
		}
	}
	
	void OnStateEnabled(bool stateEnabled)
	{
		if(!stateEnabled && usingFsm && enabled)
			OnEvent();
	}
}
