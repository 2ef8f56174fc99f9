/*
 * Internal value type that holds four unsigned 32-bit fields.
 */
namespace ACCESS.Serialization
{
	internal struct ABCDStruct
	{
		public uint A;
		public uint B;
		public uint C;
		public uint D;
	}
}
