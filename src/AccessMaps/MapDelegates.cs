/*
 * Per-tile callbacks: one tests whether a tile's texture is used, the other reports a failed
 * download.
 */
namespace AccessMaps
{
	public delegate bool CheckMapTileTextureUsed(MapTile tile);

	public delegate void MapTileDownloadFailed(MapTile tile);
}
