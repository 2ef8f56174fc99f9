/*
 * Map sources: two providers, each with plain, satellite and hybrid variants, numbered 0 to 5.
 */
namespace AccessMaps
{
	public enum MapProviderType
	{
		GoogleMaps = 0,
		GoogleMapsSatellite = 1,
		GoogleMapsHybrid = 2,
		YandexMaps = 3,
		YandexMapsSatellite = 4,
		YandexMapsHybrid = 5
	}
}
