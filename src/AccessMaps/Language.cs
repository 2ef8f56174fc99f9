/*
 * Two interface languages; English is zero, the default value.
 */
namespace AccessMaps
{
	public enum Language
	{
		English = 0,
		Russian = 1
	}
}
