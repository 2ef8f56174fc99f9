/*
 * While enabled, listens for messageName and for each entry of moreMessageNames, registering them
 * on enable and unregistering them on disable. It raises the event when any of those messages
 * arrives.
 */
using UnityEngine;
using ACCESS.Message;
using ACCESS.Attributes;
using ACCESS.Extenders;
using System.Collections.Generic;

[Group("Messages")]
public class AccessOnReceiveMessage : AccessEventHandler
{
    public MessageName messageName;
	public MessageName[] moreMessageNames;
	[HideInInspector]
	public bool moreMessageNamesFoldoutOpen 	= false;
	
	public List<Component> sender;
	
	internal override void AOnEnable()
	{
		Manager.MessageRegister(this, messageName.ConvertToString(), OnMessageReceived);
		if(moreMessageNames != null)
		{
			int max=moreMessageNames.Length;
			for(int i=0; i < max; i++)
				Manager.MessageRegister(this, moreMessageNames[i].ConvertToString(), OnMessageReceived);
		}
	}
	
	internal override void AOnDisable()
	{
		Manager.MessageUnRegister(this, messageName.ToString(), OnMessageReceived);
		if(moreMessageNames != null)
		{
			int max=moreMessageNames.Length;
			for(int i=0; i < max; i++)
				Manager.MessageUnRegister(this, moreMessageNames[i].ToString(), OnMessageReceived);
		}
	}
	
	/// <summary>
	/// Every registered name calls here with no payload. Subclasses can override this to react
	/// differently; an override that doesn't call this version skips the OnEvent call.
	/// </summary>
	public virtual void OnMessageReceived()
	{
		OnEvent();
	}
}
