using UnityEngine;

namespace AccessMaps {
	/// <summary>A downloaded tile and its texture, as the downloader hands it to the map.</summary>
	public class TileTexture {
		public MapTile Tile;
		public Texture2D Texture;

		public TileTexture(MapTile tile, Texture2D texture) {
			Tile = tile;
			Texture = texture;
		}
	}
}
