/*
 * Shows a tiled map inside a layout element. It requests tiles from the sibling
 * AccessMapDownloader and builds one textured quad per downloaded tile under a container object
 * for each zoom level. Start fixes the zoom range and the center, then wires the downloader
 * callbacks. Each frame, Update derives the center from the scroll offset, steps the zoom around
 * the cursor with an animated scale of the old container, rebuilds on a provider switch, requests
 * visible tiles, spawns the downloaded ones and evicts old off-screen tiles. tileObjs and
 * tileQueue record every requested tile, and both this class and the downloader callbacks read and
 * prune them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AccessMaps;

[RequireComponent(typeof(AccessMapDownloader))]
public class AccessMapScript : AccessLayoutScript {
	public Location centerLocation;
	public bool isAutoMinZoom;
	/// <summary>
	/// Overwritten in Start when isAutoMinZoom is set.
	/// </summary>
	public int minZoom;
	public int maxZoom = 19;
	public int zoom;
	public float zoomDuration = 0.5f;
	/// <summary>
	/// Eviction threshold, not a hard cap: Update removes only off-screen tiles from the front of
	/// tileQueue, so the count can stay above it.
	/// </summary>
	public int maxTiles = 50;

	public bool isScroll;
	public GameObject scrollPanelPrefab;

	// Editor
	[HideInInspector]
	public bool isEditorUnfoldMap;
	[HideInInspector]
	public bool isEditorUnfoldLocation;

	// Variables
	AccessMapDownloader mapDownloader;
	/// <summary>
	/// Cached so Update can detect that the downloader switched provider.
	/// </summary>
	AccessMaps.MapProviderType mapProviderType;
	/// <summary>
	/// Tile size in pixels, read once in Start from the projection.
	/// </summary>
	GMap.NET.GSize tileSize;

	/// <summary>
	/// Tiles in request order, oldest first; both eviction and per-zoom destruction consume from
	/// the front.
	/// </summary>
	Queue<MapTile> tileQueue = new Queue<MapTile>();
	/// <summary>
	/// A null value means the download started but no object exists yet; removing a key makes a
	/// late texture for it be discarded.
	/// </summary>
	Dictionary<MapTile, GameObject> tileObjs;

	/// <summary>
	/// One container per zoom level; zoomQueue holds their levels in creation order.
	/// </summary>
	Dictionary<int, GameObject> zoomObjs = new Dictionary<int, GameObject>();
	Queue<int> zoomQueue = new Queue<int>();

	/// <summary>
	/// Pixel position of the map center at the current zoom, excluding the scroll offset; the shown
	/// center subtracts scrollOffset from it.
	/// </summary>
	GMap.NET.GPoint centerPoint;
	GMap.NET.PointLatLng centerLatLng;
	int zoomRequested;
	bool isZoomTransition;
	float zoomTime;
	/// <summary>
	/// Shift of the center, in new-zoom pixels, that the old container drifts by during a zoom
	/// transition.
	/// </summary>
	Vector2 zoomOffset;
	/// <summary>
	/// Target scale of the old container: 2 when zooming in, 0.5 when zooming out.
	/// </summary>
	float zoomScale;
	/// <summary>
	/// Tile-aligned origin, in pixels, that the old container is scaled around.
	/// </summary>
	Vector2 gridDelta;
	Vector2 scrollDelta;
	GameObject zoomObjPrev;

	// Scroll
	public AccessScrollPanelScript scrollPanel;
	AccessScrollAreaScript scrollArea;

	// Callback
	public Action<MapTile, GameObject> TileAdded;
	public Action<MapTile, GameObject> TileRemoved;

	// String constant
	readonly string _strMouseScrollWheel = "Mouse ScrollWheel";

	//////////////////////////////////////////////////

	public GameObject GetZoomObject(int zoomLevel) {
		// Returns null when no container exists for that level.
		if (zoomObjs.ContainsKey(zoomLevel))
			return zoomObjs[zoomLevel];
		else
			return null;
	}

	//////////////////////////////////////////////////

	public override void Parse(AccessLayoutScript _parent, bool doParent = true) {
		// 타입
		type = AccessLayoutType.Map;

		// 파싱
		base.Parse(_parent, doParent);

		// Create scroll panel
		scrollPanel = transform.GetComponentInChildren<AccessScrollPanelScript>();

		// Reuses a scroll panel already among the children; the prefab is instantiated only when
		// none exists.
		if (isScroll == true) {
			if (scrollPanel == null) {
				GameObject go = (GameObject)GameObject.Instantiate(scrollPanelPrefab);
				go.transform.parent = transform;

				scrollPanel = go.GetComponent<AccessScrollPanelScript>();
			}

			scrollPanel.fill = Fill.ALL;

			scrollArea = scrollPanel.transform.GetComponentInChildren<AccessScrollAreaScript>();
		}
		else {
			// DestroyImmediate takes effect at once, which Destroy would not do during an
			// editor-time parse.
			if (scrollPanel != null) {
				DestroyImmediate(scrollPanel.gameObject);
				scrollPanel = null;
				scrollArea = null;
			}
		}

		// Children
		ParseChildren();
	}

	//////////////////////////////////////////////////

	void RecreateScrollPanel() {
		// The scroll area spans the whole world map at the current zoom.
		GMap.NET.GSize sizeScroll = mapDownloader.Projection.GetTileMatrixSizePixel(zoom);
		scrollArea.Width = (int)sizeScroll.Width;
		scrollArea.Height = (int)sizeScroll.Height;

		GMap.NET.GPoint p = new GMap.NET.GPoint(sizeScroll.Width / 2, sizeScroll.Height / 2);
		// Pivot in [-1, 1] puts centerPoint at the panel center, with Y flipped because pixel Y
		// grows downward; e.g. a 512x512 world with center (384,128) gives p=(256,256) and pivot
		// (0.5, 0.5).
		scrollArea.pivot = new Vector2((centerPoint.X - p.X) / (0.5f * sizeScroll.Width), (p.Y - centerPoint.Y) / (0.5f * sizeScroll.Height));
		// The scroll offset is reset because centerPoint already holds the position scrolled to.
		scrollArea.transform.localPosition = new Vector3(0, 0, scrollArea.transform.localPosition.z);

		scrollPanel.Recreate();
	}

	void TileDownloadFailed(MapTile tile) {
		// Dropping the entry lets Update request the tile again next frame; its tileQueue entry
		// stays and is skipped when dequeued.
		tileObjs.Remove(tile);
	}

	// With scrolling off there is no scroll panel: the map itself is the panel and never scrolls.
	Vector3 scrollOffset {
		get { return scrollArea != null ? scrollArea.transform.localPosition : Vector3.zero; }
	}

	Transform panel {
		get { return scrollPanel != null ? scrollPanel.transform : transform; }
	}

	bool CheckTileObj(MapTile tile) {
		// Lets the downloader ask whether a tile is still tracked here.
		return tileObjs.ContainsKey(tile);
	}

	//////////////////////////////////////////////////

	// Use this for initialization
	void Start() {
		// 초기화
		mapDownloader = GetComponent<AccessMapDownloader>();
		mapProviderType = mapDownloader.MapProvider.Type;
		tileSize = mapDownloader.Projection.TileSize;

		tileObjs = new Dictionary<MapTile, GameObject>();

		// These callbacks read and prune tileObjs, so it must exist before they are set.
		mapDownloader.tileDownloadFailed = TileDownloadFailed;
		mapDownloader.checkTileTextureUsed = CheckTileObj;

		// Auto min zoom
		if(isAutoMinZoom == true) {
			// Number of tiles needed to cover the larger axis, rounded up; the loop finds the
			// smallest zoom with 2^zoom at least that. E.g. an 800x600 rect with 256-pixel tiles
			// gives max(3.125, 2.34), ceiled to 4, so factor runs 1, 2, 4 and minZoom becomes 2.
			float divider = Mathf.Ceil(Mathf.Max(rect.width / tileSize.Width, rect.height / tileSize.Height));
			int factor = 1;

			for(minZoom = 0; minZoom <= 24; minZoom++) {
				if(factor >= divider)
					break;

				factor *= 2;
			}
		}
		// The minimum is applied first, so maxZoom wins when minZoom exceeds it.
		if(zoom < minZoom) {
			zoom = minZoom;
		}
		if(zoom > maxZoom) {
			zoom = maxZoom;
		}
		// Starting equal to zoom means no transition runs on the first frame.
		zoomRequested = zoom;

		// 컴포넌트 생성
		CreateZoomObj();

		// Center
		centerLatLng = new GMap.NET.PointLatLng(centerLocation.Lat, centerLocation.Lng);
		centerPoint = mapDownloader.Projection.FromLatLngToPixel(centerLatLng, zoom);

		// scrollArea is set only when Parse ran with isScroll on.
		if(scrollArea != null) {
			RecreateScrollPanel();
		}
	}

	/// <summary>
	/// Creates the container for the current value of the zoom field, placed at the scroll area or
	/// map origin.
	/// </summary>
	GameObject CreateZoomObj() {
		Vector2 ratioScreenToWorld = guiScript.ratioScreenToWorld;

		// 좌표 계산
		Vector2 posMap = Vector2.zero;

		// 생성
		GameObject zoomObj = new GameObject();
		zoomObj.name = "Zoom" + zoom;
		if(scrollArea != null) {
			zoomObj.transform.parent = scrollArea.transform;
		}
		else {
			zoomObj.transform.parent = transform;
		}
		// Each new container gets a more negative z than all those existing at its creation.
		zoomObj.transform.localPosition = new Vector3(posMap.x * ratioScreenToWorld.x, posMap.y * ratioScreenToWorld.y, -0.002f * (1 + zoomObjs.Count));

		// Add throws if a container for this level already exists, so older ones must be destroyed
		// first.
		zoomObjs.Add(zoom, zoomObj);
		zoomQueue.Enqueue(zoom);

		return zoomObj;
	}

	/// <summary>
	/// Removes tiles from the front of tileQueue only while they belong to this zoom, stopping at
	/// the first tile of another level.
	/// </summary>
	void DestroyTileObjects(int zoom) {
		while(tileQueue.Count > 0) {
			MapTile tile = tileQueue.Peek();

			if(tile.Zoom == zoom) {
				GameObject obj = null;
				// Pending tiles have a null object and only lose their entry.
				if(tileObjs.TryGetValue(tile, out obj) && obj != null) {
					// Textures are destroyed only when the downloader does not keep them in its
					// cache.
					if(mapDownloader.cacheTextures == false) {
						Destroy(obj.renderer.material.mainTexture);
					}
					Destroy(obj.renderer.material);
					Destroy(obj.GetComponent<MeshFilter>().mesh);
					Destroy(obj);
				}
				tileObjs.Remove(tile);

				tileQueue.Dequeue();
			}
			else {
				break;
			}
		}

		// Indexing throws if the level has no container.
		GameObject zoomObj = zoomObjs[zoom];
		Destroy(zoomObj);
		zoomObjs.Remove(zoom);
	}

	/// <summary>
	/// Tears down every container through its child transforms and then empties all four
	/// collections; used on a provider switch and on quit.
	/// </summary>
	void DestroyTileObjects() {
		foreach(KeyValuePair<int, GameObject> item in zoomObjs) {
			GameObject zoomObj = item.Value;

			foreach(Transform tr in zoomObj.transform) {
				GameObject tileObj = tr.gameObject;

				if(mapDownloader.cacheTextures == false) {
					Destroy(tileObj.renderer.material.mainTexture);
				}
				Destroy(tileObj.renderer.material);
				Destroy(tileObj.GetComponent<MeshFilter>().mesh);
				Destroy(tileObj);
			}

			Destroy(zoomObj);
		}

		tileObjs.Clear();
		tileQueue.Clear();
		zoomObjs.Clear();
		zoomQueue.Clear();
	}

	GMap.NET.PointLatLng GetLatLng(Vector2 screenOffset, int zoom) {
		// Current center in pixels: the scroll offset in world units is divided by
		// world-units-per-pixel, with Y negated because screen Y points up. E.g. a scroll of +2 in
		// x at ratio 0.01 moves the center 200 pixels west.
		GMap.NET.GPoint centerMapPoint = new GMap.NET.GPoint(centerPoint.X -
			(int)Mathf.Round(scrollOffset.x / guiScript.ratioScreenToWorld.x),
			centerPoint.Y + (int)Mathf.Round(scrollOffset.y / guiScript.ratioScreenToWorld.y));
		// The offset is added in screen orientation, so its Y is subtracted.
		GMap.NET.GPoint offsetMapPoint = new GMap.NET.GPoint(centerMapPoint.X + (int)screenOffset.x, centerMapPoint.Y - (int)screenOffset.y);

		return mapDownloader.Projection.FromPixelToLatLng(offsetMapPoint, zoom);
	}

	Vector2 GetWorldPos(GMap.NET.PointLatLng latLng, int zoom) {
		GMap.NET.GPoint mapPoint = mapDownloader.Projection.FromLatLngToPixel(latLng, zoom);

		GMap.NET.GPoint centerMapPoint = new GMap.NET.GPoint(centerPoint.X -
			(int)Mathf.Round(scrollOffset.x / guiScript.ratioScreenToWorld.x),
			centerPoint.Y + (int)Mathf.Round(scrollOffset.y / guiScript.ratioScreenToWorld.y));

		// Pixel distance from the current center is scaled to world units and added to the panel's
		// world position.
		return new Vector2(panel.position.x + (mapPoint.X - centerMapPoint.X) * guiScript.ratioScreenToWorld.x,
			panel.position.y + (centerMapPoint.Y - mapPoint.Y) * guiScript.ratioScreenToWorld.y);
	}

	//////////////////////////////////////////////////

	public Location CoordsGeoFromScreen(Vector2 screenPos) {
		// Screen coordinates are made relative to the screen center before the pixel lookup.
		Vector2 posOnPixel = new Vector2(screenPos.x - 0.5f * guiScript.ScreenSize.x, screenPos.y - 0.5f * guiScript.ScreenSize.y);
		GMap.NET.PointLatLng latLng = GetLatLng(posOnPixel, zoom);
		return new Location(latLng.Lat, latLng.Lng);
	}

	public Vector2 CoordsScreenFromGeo(Location loc) {
		GMap.NET.GPoint mapPoint = mapDownloader.Projection.FromLatLngToPixel(loc.Lat, loc.Lng, zoom);

		GMap.NET.GPoint centerMapPoint = new GMap.NET.GPoint(centerPoint.X -
			(int)Mathf.Round(scrollOffset.x / guiScript.ratioScreenToWorld.x),
			centerPoint.Y + (int)Mathf.Round(scrollOffset.y / guiScript.ratioScreenToWorld.y));

		Vector2 posOnPixel = new Vector2((mapPoint.X - centerMapPoint.X), (centerMapPoint.Y - mapPoint.Y));

		return new Vector2(posOnPixel.x + 0.5f * guiScript.ScreenSize.x, posOnPixel.y + 0.5f * guiScript.ScreenSize.y);
	}

	public Location CoordsGeoFromWorld(Vector2 worldPos) {
		// World coordinates are taken relative to the panel and converted to pixels.
		Vector2 posOnPixel = new Vector2((worldPos.x - panel.position.x) / guiScript.ratioScreenToWorld.x,
			(worldPos.y - panel.position.y) / guiScript.ratioScreenToWorld.y);
		GMap.NET.PointLatLng latLng = GetLatLng(posOnPixel, zoom);
		return new Location(latLng.Lat, latLng.Lng);
	}

	public Vector2 CoordsWorldFromGeo(Location location) {
		return GetWorldPos(new GMap.NET.PointLatLng(location.Lat, location.Lng), zoom);
	}

	////////////////////

	public Vector2 CoordsGeoToScreen(Location location) {
		return CoordsScreenFromGeo(location);
	}

	public Location CoordsScreenToGeo(Vector2 screen) {
		return CoordsGeoFromScreen(screen);
	}

	public Location CoordsWorldToGeo(Vector2 world) {
		return CoordsGeoFromWorld(world);
	}

	public Vector2 CoordsGeoToWorld(Location geo) {
		return CoordsWorldFromGeo(geo);
	}

	//////////////////////////////////////////////////

	// Update is called once per frame
	void Update() {
		// World units per screen pixel, used for every pixel-to-world conversion below.
		var moveDelta = guiScript.ratioScreenToWorld;

		// Location update
		GMap.NET.GPoint centerPointChanged = new GMap.NET.GPoint(centerPoint.X - (int)Mathf.Round(scrollOffset.x / moveDelta.x),
			centerPoint.Y + (int)Mathf.Round(scrollOffset.y / moveDelta.y));

		// The projection of the provider still shown: in the frame of a provider switch the
		// downloader's is already the new one.
		GMap.NET.PointLatLng centerLatLngNow = AccessMapProviders.MapProvider.Get(mapProviderType).Projection.FromPixelToLatLng(centerPointChanged, zoom);
		// Writes the shown center back into the public location each frame.
		centerLocation.Lat = centerLatLngNow.Lat;
		centerLocation.Lng = centerLatLngNow.Lng;

		GameObject zoomObj;
		// With no container for the current zoom the frame does nothing more.
		if(zoomObjs.TryGetValue(zoom, out zoomObj) == false) {
		}
		else {
			// Zoom
			float scrollWheel = Input.GetAxis(_strMouseScrollWheel);
			// Each wheel notch adjusts the requested level by one within [minZoom, maxZoom].
			if(scrollWheel > 0) {
				if(zoomRequested < maxZoom)
					zoomRequested++;
			}
			else if(scrollWheel < 0) {
				if(zoomRequested > minZoom)
					zoomRequested--;
			}

			if(AccessInputManager.GetMouseButtonDown(0)) {
				// A click cancels any zoom steps not yet started.
				zoomRequested = zoom;
			}

			// Zoom change
			if(zoom != zoomRequested && isZoomTransition == false) {
				// Keeps the level being left.
				int zoomChanged = zoom;

				// Set basic data for zoom change
				zoomObjPrev = zoomObj;
				if(zoom < zoomRequested) {
					zoom++;
				}
				else if(zoom > zoomRequested) {
					zoom--;
				}

				Vector2 posScreen = new Vector2(AccessInputManager.mousePosition.x - 0.5f * guiScript.ScreenSize.x,
					AccessInputManager.mousePosition.y - 0.5f * guiScript.ScreenSize.y);
				// Zooms around the cursor: the point under it at the old level is projected to the
				// new level, and the center is placed so that point stays under the cursor.
				GMap.NET.PointLatLng latLng = GetLatLng(posScreen, zoomChanged);
				GMap.NET.GPoint mapPoint = mapDownloader.Projection.FromLatLngToPixel(latLng, zoom);

				centerPoint = new GMap.NET.GPoint(mapPoint.X - (int)posScreen.x, mapPoint.Y + (int)posScreen.y);

				// Set zoom transform data
				centerPointChanged = centerPoint;
				GMap.NET.GPoint centerPointOld = mapDownloader.Projection.FromLatLngToPixel(centerLatLngNow, zoom);
				// How far the new center lies from the old one at the new level; the old container
				// drifts by this during the transition.
				zoomOffset = new Vector2(centerPoint.X - centerPointOld.X, centerPointOld.Y - centerPoint.Y);

				if(zoom > zoomChanged) { // Zoom in
					zoomScale = 2f;
				}
				else { // Zoom out
					zoomScale = 0.5f;
				}

				isZoomTransition = true;
				zoomTime = 0;

				// Set grid delta
				Transform gridFirst = zoomObj.transform.childCount > 0 ? zoomObj.transform.GetChild(0) : null;
				if(gridFirst != null) {
					if(scrollArea != null) {
						scrollDelta = new Vector2(scrollArea.transform.localPosition.x / moveDelta.x,
							scrollArea.transform.localPosition.y / moveDelta.y);
					}
					else {
						scrollDelta = Vector2.zero;
					}
					gridDelta = new Vector2((gridFirst.transform.localPosition.x / moveDelta.x + scrollDelta.x) % tileSize.Width,
						(gridFirst.transform.localPosition.y / moveDelta.y + scrollDelta.y) % tileSize.Height);

					zoomObj.transform.localPosition = new Vector3(gridDelta.x * moveDelta.x,
						gridDelta.y * moveDelta.y, -0.002f);

					// 이동 보정
					foreach(Transform grid in zoomObj.transform) {
						grid.localPosition = new Vector3(grid.localPosition.x + (scrollDelta.x - gridDelta.x) * moveDelta.x,
							grid.localPosition.y + (scrollDelta.y - gridDelta.y) * moveDelta.y, grid.localPosition.z);
					}
				}

				// Set partial data for after zoom change
				centerLatLng = mapDownloader.Projection.FromPixelToLatLng(centerPoint, zoom);
				centerLocation.Lat = centerLatLng.Lat;
				centerLocation.Lng = centerLatLng.Lng;

				// Destroy useless tiles
				while(zoomQueue.Count > 1) {
					DestroyTileObjects(zoomQueue.Dequeue());
				}

				zoomObj = CreateZoomObj();
				// Hidden until the transition ends so the scaled old level shows alone.
				zoomObj.SetActive(false);

				// 스크롤 크기 조정
				if(scrollArea != null) {
					RecreateScrollPanel();
				}
			}

			// Update object while zoom transition
			if(isZoomTransition == true) {
				zoomTime += Time.deltaTime;
				float progress = Mathf.Min(zoomTime / zoomDuration, 1); // progress = [0, 1]

				if(progress == 1f) {
					isZoomTransition = false;
					zoomObj.SetActive(true);
				}

				// Scale is snapped so a scaled tile spans whole pixels, and progress is recomputed
				// from it. E.g. tile 256, zoomScale 2, progress 0.3 gives 332.8, rounded to 333,
				// so the scale becomes 1.30078.
				float scale = 1 + progress * (zoomScale - 1);
				float scaleInt = Mathf.Round(scale * tileSize.Width);
				scale = scaleInt / tileSize.Width;
				progress = (scale - 1) / (zoomScale - 1);

				// Position moves from gridDelta toward scale*gridDelta minus zoomOffset, rounded
				// to whole pixels.
				Vector2 gridDeltaInt = new Vector2(Mathf.Round(scale * gridDelta.x - progress * zoomOffset.x),
					Mathf.Round(scale * gridDelta.y - progress * zoomOffset.y));
				zoomObjPrev.transform.localPosition = new Vector3(gridDeltaInt.x * moveDelta.x, gridDeltaInt.y * moveDelta.y, -0.002f);
				zoomObjPrev.transform.localScale = new Vector3(scale, scale, scale);
			}

			// Change provider if there's change
			if(mapProviderType != mapDownloader.MapProvider.Type) {
				mapProviderType = mapDownloader.MapProvider.Type;

				// The same geographic center is reprojected with the new provider, and all tiles
				// are rebuilt.
				centerPoint = mapDownloader.Projection.FromLatLngToPixel(centerLatLngNow, zoom);
				centerPointChanged = centerPoint;
				DestroyTileObjects();
				zoomObj = CreateZoomObj();

				// 스크롤 크기 조정
				if(scrollArea != null) {
					RecreateScrollPanel();
				}
			}

			// Tile check - request tile data
			long minPx = centerPointChanged.X - (int)rect.width / 2;
			long maxPx = centerPointChanged.X + (int)rect.width / 2;
			long minPy = centerPointChanged.Y - (int)rect.height / 2;
			long maxPy = centerPointChanged.Y + (int)rect.height / 2;

			GMap.NET.GSize minXY = mapDownloader.Projection.GetTileMatrixMinXY(zoom);
			GMap.NET.GSize maxXY = mapDownloader.Projection.GetTileMatrixMaxXY(zoom);

			int minPxInt = (int)System.Math.Max(minPx / tileSize.Width, minXY.Width);
			int maxPxInt = (int)System.Math.Min(maxPx / tileSize.Width, maxXY.Width);
			int minPyInt = (int)System.Math.Max(minPy / tileSize.Height, minXY.Height);
			int maxPyInt = (int)System.Math.Min(maxPy / tileSize.Height, maxXY.Height);

			for(int x = minPxInt; x <= maxPxInt; x++) {
				for(int y = minPyInt; y <= maxPyInt; y++) {
					// One tile is requested per overlay layer.
					foreach(AccessMapProviders.MapProvider provider in mapDownloader.MapProvider.Overlays) {
						MapTile tile = new MapTile(provider.Type, zoom, x, y);
						if(tileObjs.ContainsKey(tile) == false) {
							if(mapDownloader.DownloadTileImage(tile) == true) { // 다운로드가 시작됐다면
								// The null placeholder stops duplicate requests and is added only
								// when a download actually started.
								tileObjs.Add(tile, null);
								tileQueue.Enqueue(tile);
							}
						}
					}
				}
			}

			// Tile spawn - Ready on download tile
			while(mapDownloader.tileTextureQueue.Count > 0) {
				AccessMaps.TileTexture tileTexture = mapDownloader.tileTextureQueue.Dequeue();
				MapTile tile = tileTexture.Tile;
				Texture2D texture = tileTexture.Texture;

				// Check zoom level, and that the tile is still awaited: an eviction or a provider
				// change since its request dropped it, and an unshown texture is freed here.
				if(tile.Zoom != zoom || tileObjs.ContainsKey(tile) == false) {
					if(mapDownloader.cacheTextures == false) {
						Destroy(texture);
					}
					continue;
				}

				// Check overlay
				int layer = 0;
				for(; layer < mapDownloader.MapProvider.Overlays.Length; layer++) {
					if(tile.Type == mapDownloader.MapProvider.Overlays[layer].Type) {
						break;
					}
				}

				// Create object
				GameObject tileObj = new GameObject("Tile");
				tileObj.transform.parent = zoomObj.transform;
				tileObjs[tile] = tileObj;

				// Offset from centerPoint to the tile's lower-left corner in Y-up space, hence
				// tile.Y+1.
				Vector2 posMap = new Vector2(tile.X * tileSize.Width - centerPoint.X, centerPoint.Y - (tile.Y + 1) * tileSize.Height);
				tileObj.transform.localPosition = new Vector3
					(posMap.x * guiScript.ratioScreenToWorld.x, posMap.y * guiScript.ratioScreenToWorld.y, -0.001f * (1 + layer));

				float xMin = 0;
				float xMax = tileSize.Width;
				float yMin = 0;
				float yMax = tileSize.Height;

				xMin *= guiScript.ratioScreenToWorld.x;
				xMax *= guiScript.ratioScreenToWorld.x;
				yMin *= guiScript.ratioScreenToWorld.y;
				yMax *= guiScript.ratioScreenToWorld.y;

				// Filter
				MeshFilter meshFilter = tileObj.AddComponent<MeshFilter>();
				Mesh mesh = meshFilter.mesh;

				// The quad runs from the origin to one tile size, so localPosition is its
				// lower-left corner.
				Vector3[] vertices = new Vector3[4] {
					new Vector3(xMin, yMin), new Vector3(xMin, yMax), new Vector3(xMax, yMax), new Vector3(xMax, yMin)};
				Vector2[] uv = new Vector2[4] { new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0) };
				int[] triangles = new int[6] { 0, 1, 2, 2, 3, 0 };
				Color[] colors = new Color[4] {
					Color.white, Color.white, Color.white, Color.white};

				mesh.vertices = vertices;
				mesh.uv = uv;
				mesh.triangles = triangles;
				mesh.colors = colors;
				mesh.RecalculateNormals();
				mesh.RecalculateBounds();
				mesh.Optimize();

				// Renderer
				MeshRenderer meshRenderer = tileObj.AddComponent<MeshRenderer>();
				meshRenderer.material = material;
				// Reading material after assigning it gives this renderer its own copy, which the
				// destroy paths free along with the mesh.
				Material mat = meshRenderer.material;
				mat.hideFlags = HideFlags.HideAndDontSave;
				mat.mainTexture = texture;
				mat.mainTextureOffset = Vector2.zero;

				if(TileAdded != null) {
					TileAdded(tile, tileObj);
				}
			}

			// Tile destroy - 줌 발동 시에는 작동하면 안 된다
			if(isZoomTransition == false) {
				// Pops from the front only while the oldest tile lies outside the current visible
				// index range, stopping at the first visible one.
				while(tileQueue.Count > maxTiles) {
					MapTile tile = tileQueue.Peek();
					if(tile.X < minPxInt || tile.X > maxPxInt || tile.Y < minPyInt || tile.Y > maxPyInt) {
						tileQueue.Dequeue();

						GameObject obj;
						if(tileObjs.TryGetValue(tile, out obj)) {
							if(obj != null) {
								if(TileRemoved != null) {
									TileRemoved(tile, obj);
								}

								if(mapDownloader.cacheTextures == false) {
									Destroy(obj.renderer.material.mainTexture);
								}
								Destroy(obj.renderer.material);
								Destroy(obj.GetComponent<MeshFilter>().mesh);
								Destroy(obj);
							}
							tileObjs.Remove(tile);
						}
					}
					else {
						break;
					}
				}
			}
		}
	}

	//////////////////////////////////////////////////

	void OnApplicationQuit() {
		// Frees all tile objects, their materials and meshes, and their textures when the
		// downloader does not cache them.
		DestroyTileObjects();
	}
}
