/*
 * Passes events and their data on to AccessOnPress only while this component is enabled.
 */
using UnityEngine;
using ACCESS;
using ACCESS.Attributes;

[Group("Tower Defense/Mouse"), RequireComponent(typeof(BoxCollider))]
public class AccessOnMouseDrag : AccessOnPress
{
	public override void OnEvent(params object[] data)
	{
		if(!enabled)
			return;
		base.OnEvent(data);
	}
}
