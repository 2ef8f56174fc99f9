/*
 * Raises the event when a mouse press and release both land on this object's collider.
 */
using UnityEngine;
using ACCESS.Attributes;

[Group("Mouse")]
public class AccessOnMouseUpAsButton : AccessEventHandler 
{
	void OnMouseUpAsButton()
	{
        OnEvent();
	}
}
