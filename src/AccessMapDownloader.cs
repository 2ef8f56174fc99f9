using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AccessMaps;

/// <summary>Downloads map tile textures for AccessMapScript.</summary>
public class AccessMapDownloader : MonoBehaviour {
	public MapProviderType mapProviderType;
	public Language language;
	public bool cacheTextures;
	// Base URL that replaces the provider's server (e.g. a local tile server); empty keeps it.
	public string tileServer = "";

	public Queue<TileTexture> tileTextureQueue = new Queue<TileTexture>();
	public MapTileDownloadFailed tileDownloadFailed;
	public CheckMapTileTextureUsed checkTileTextureUsed;

	HashSet<MapTile> downloading = new HashSet<MapTile>();
	Dictionary<MapTile, Texture2D> textures = new Dictionary<MapTile, Texture2D>();

	// Read each time, so a change of mapProviderType at run time shows at once.
	public AccessMapProviders.MapProvider MapProvider {
		get { return AccessMapProviders.MapProvider.Get(mapProviderType); }
	}

	public GMap.NET.PureProjection Projection {
		get { return MapProvider.Projection; }
	}

	public bool DownloadTileImage(MapTile tile) {
		if (downloading.Contains(tile))
			return false;

		Texture2D texture;
		if (cacheTextures && textures.TryGetValue(tile, out texture) && texture != null) {
			tileTextureQueue.Enqueue(new TileTexture(tile, texture));
			return true;
		}

		downloading.Add(tile);
		StartCoroutine(Download(tile));
		return true;
	}

	IEnumerator Download(MapTile tile) {
		string url = AccessMapProviders.MapProvider.Get(tile.Type).GetTileUrl(tile.X, tile.Y, tile.Zoom, language);
		if (string.IsNullOrEmpty(tileServer) == false) {
			// Keep the provider's path and query, so the server sees the same address form.
			url = tileServer.TrimEnd('/') + new Uri(url).PathAndQuery;
		}

		WWW www = new WWW(url);
		yield return www;
		downloading.Remove(tile);

		if (string.IsNullOrEmpty(www.error) == false) {
			if (tileDownloadFailed != null)
				tileDownloadFailed(tile);
			yield break;
		}

		Texture2D texture = www.texture;
		if (cacheTextures)
			textures[tile] = texture;

		if (checkTileTextureUsed == null || checkTileTextureUsed(tile))
			tileTextureQueue.Enqueue(new TileTexture(tile, texture));
		else if (cacheTextures == false)
			Destroy(texture);
	}
}
