using System;

namespace ACCESS.Attributes
{
	/// <summary>
	/// The menu group a handler or action is listed under, such as "Unity/GUI".
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class GroupAttribute : Attribute
	{
		public readonly string group;

		public GroupAttribute(string group)
		{
			this.group = group;
		}
	}
}
