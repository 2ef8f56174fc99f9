/*
 * Passes events and their data to the base handler, dropping them while this component is
 * disabled.
 */
using UnityEngine;
using ACCESS;
using ACCESS.Attributes;
using ACCESS.Message;

[Group("Mouse/Mobile"), RequireComponent(typeof(BoxCollider))]
public class AccessOnPress : AccessEventHandler
{
	public override void OnEvent(params object[] data)
	{
		if(!enabled)
			return;
		base.OnEvent(data);
	}
}
