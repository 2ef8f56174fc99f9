using AccessMaps;
using GMap.NET;
using GMap.NET.Projections;

namespace AccessMapProviders {
	/// <summary>A tile source of one MapProviderType: its layers, projection and tile addresses.</summary>
	public class MapProvider {
		static readonly MapProvider[] providers = Create();

		public MapProviderType Type { get; private set; }
		// Bottom first. Each layer has its own Type, since the map matches tiles to layers by it.
		public MapProvider[] Overlays { get; private set; }
		public PureProjection Projection { get; private set; }

		bool IsYandex { get { return Type >= MapProviderType.YandexMaps; } }
		// 0 map, 1 satellite, 2 labels (a hybrid's own layer).
		int Layer { get { return (int)Type % 3; } }

		MapProvider(MapProviderType type, MapProvider under) {
			Type = type;
			Overlays = under == null ? new MapProvider[] { this } : new MapProvider[] { under, this };
			Projection = IsYandex ? (PureProjection)MercatorProjectionYandex.Instance : MercatorProjection.Instance;
		}

		static MapProvider[] Create() {
			var all = new MapProvider[6];
			for (int i = 0; i < all.Length; i++) {
				// A hybrid draws its labels over the satellite layer created just before it.
				all[i] = new MapProvider((MapProviderType)i, i % 3 == 2 ? all[i - 1] : null);
			}
			return all;
		}

		public static MapProvider Get(MapProviderType type) {
			return providers[(int)type];
		}

		public string GetTileUrl(int x, int y, int zoom, Language language) {
			bool ru = language == Language.Russian;
			if (IsYandex) {
				string layer = new string[] { "map", "sat", "skl" }[Layer];
				return "https://" + (Layer == 1 ? "sat" : "vec") + "01.maps.yandex.net/tiles?l=" + layer + "&lang=" + (ru ? "ru_RU" : "en_US") +
					"&x=" + x + "&y=" + y + "&z=" + zoom;
			}
			return "https://mt1.google.com/vt/lyrs=" + "msh"[Layer] + "&hl=" + (ru ? "ru" : "en") + "&x=" + x + "&y=" + y + "&z=" + zoom;
		}
	}
}
