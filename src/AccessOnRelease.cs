/*
 * A Mouse/Mobile handler that requires a BoxCollider and declares no members of its own.
 */
using UnityEngine;
using ACCESS;
using ACCESS.Attributes;

[Group("Mouse/Mobile"), RequireComponent(typeof(BoxCollider))]
public class AccessOnRelease : AccessEventHandler
{
}
