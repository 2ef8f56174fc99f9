/*
 * An AccessEventHandler subclass that declares no members of its own.
 */
using UnityEngine;
using ACCESS.Message;

public class AccessOnTimer : AccessEventHandler
{
}
