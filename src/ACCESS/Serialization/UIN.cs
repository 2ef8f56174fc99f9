namespace ACCESS.Serialization
{
	/// <summary>
	/// A 128-bit identifier of a library object.
	/// </summary>
	public struct UIN
	{
		internal ABCDStruct value;
	}
}
