/*
 * Raises the event without data when the first argument is true and the collider is enabled.
 * Otherwise, while guiBase.isOver holds and both the collider and the component are enabled, it
 * forwards the data.
 */
using UnityEngine;
using ACCESS;
using ACCESS.Attributes;
using ACCESS.Message;

[Group("Mouse/Mobile"), RequireComponent(typeof(Collider))]
public class AccessOnClick : AccessEventHandler
{
	public override void OnEvent(params object[] data)
	{
		if(_Collider() != null && _Collider(false).enabled && data != null && data.Length > 0 && data[0] is bool && (bool)data[0])
		{
			base.OnEvent();
		}
        else if (guiBase.isOver)
        {
            if (_Collider() != null && _Collider(false).enabled && enabled)
            {
                base.OnEvent(data);
            }
        }
	}
}
