/*
 * Raises the event whenever another collider enters this object's trigger.
 */
using UnityEngine;
using ACCESS.Attributes;

[Group("Trigger")]
public class AccessOnTriggerEnter : AccessEventHandler
{
	void OnTriggerEnter(Collider other)
	{
		OnEvent();
	}
}
