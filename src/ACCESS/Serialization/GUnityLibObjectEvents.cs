/*
 * Delegates that store an object by UIN id, or fetch one by id and type.
 */
using System;

namespace ACCESS.Serialization
{
	public delegate void GUnityAddLibObjectEvent(UIN id, object obj, string fieldName);

	public delegate object GUnityGetLibObjectEvent(UIN id, Type type);
}
