/*
 * Exposes a read-only UIN value for any implementing type.
 */
namespace ACCESS.Serialization
{
	public interface IUIN
	{
		UIN Value { get; }
	}
}
