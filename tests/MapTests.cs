/*
 * Runs a map element against a local tile server and checks which tiles are requested, where they
 * are placed, and how zoom, panning and provider changes replace them. The constructor builds a
 * scroll-panel prefab, a GUI root and a 1024 by 768 map at zoom 10, centred on 55.75, 37.62. Every
 * tile added or removed is recorded through the map's callbacks, and the asserts are made on those
 * lists. Downloads finish in the background, so tests call Settle before asserting, and Dispose
 * stops each test's server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AccessMaps;
using UnityEngine;
using Xunit;

public class MapTests : Scene, IDisposable
{
    readonly TileServer server = new TileServer();
    readonly AccessGuiScript root;
    readonly AccessMapScript map;
    readonly AccessMapDownloader downloader;
    readonly List<MapTile> added = new List<MapTile>(), removed = new List<MapTile>();

    public MapTests()
    {
        PixelCamera();

        var prefab = GameObject.CreatePrefab("scroll");
        prefab.AddComponent<AccessScrollPanelScript>();
        new GameObject("area").transform.parent = prefab.transform;
        prefab.transform.GetChild(0).gameObject.AddComponent<AccessScrollAreaScript>();

        root = Inactive("gui").AddComponent<AccessGuiScript>();
        var go = new GameObject("map");
        go.transform.parent = root.transform;
        map = go.AddComponent<AccessMapScript>();
        map.rect = new Rect(0, 0, 1024, 768);
        map.material = new Material((Shader)null);
        map.isScroll = true;
        map.scrollPanelPrefab = prefab;
        map.centerLocation = new Location(55.75, 37.62);
        map.zoom = 10;
        map.TileAdded = (tile, obj) => added.Add(tile);
        map.TileRemoved = (tile, obj) => removed.Add(tile);
        // The downloader is read from the map's object and never added here, so it comes with
        // AccessMapScript.
        downloader = go.GetComponent<AccessMapDownloader>();
        // Start returns the server's address, which the downloader then asks for tiles.
        downloader.tileServer = server.Start();
    }

    public void Dispose()
    {
        server.Stop();
    }

    /// Frames until no download is under way, as they finish in the background.
    void Settle()
    {
        // The pending set is read by its field name, so renaming that field breaks Settle.
        var downloading = (HashSet<MapTile>)Get(downloader, "downloading");
        // The loop ends once the set has been seen empty three times in a row, or after 1000
        // rounds. Each round sleeps 5 ms so background downloads can move on.
        for (int i = 0, idle = 0; i < 1000 && idle < 3; i++, idle = downloading.Count == 0 ? idle + 1 : 0)
        {
            Thread.Sleep(5);
            Frame();
        }
    }

    [Fact]
    public void ShowsTheTilesAroundItsCentreAtTheirPlaces()
    {
        root.gameObject.SetActive(true);
        Settle();

        var zoomObj = map.GetZoomObject(10);
        var centre = downloader.Projection.FromLatLngToPixel(55.75, 37.62, 10);
        // A 1024 by 768 view of 256-pixel tiles that are not aligned to its edges needs 5 columns
        // and 4 rows, which is 20 tiles.
        Assert.Equal((5 * 4, 20), (added.Count, zoomObj.transform.childCount));
        foreach (Transform tile in zoomObj.transform)
        {
            Vector3 p = tile.localPosition;
            // Tile positions are relative to the centre pixel, so adding the centre's x gives a
            // multiple of 256. Y is negated because pixel rows grow downward while local y grows
            // upward.
            Assert.Equal(0, (p.x + centre.X) % 256, 3);
            Assert.Equal(0, (centre.Y - p.y) % 256, 3);
            // Corners lie within half the view of the centre, plus one tile past the left and
            // bottom edges for tiles that only partly cover it.
            Assert.InRange(p.x, -512 - 256, 512);
            Assert.InRange(p.y, -384 - 256, 384);
        }
        Assert.All(added, t => Assert.Equal((MapProviderType.GoogleMaps, 10), (t.Type, t.Zoom)));
    }

    [Fact]
    public void WithoutScrollingTheTilesComeAndTheWheelZooms()
    {
        map.isScroll = false;
        root.gameObject.SetActive(true);
        Settle();
        Assert.Equal(20, map.GetZoomObject(10).transform.childCount);
        // Without scrolling, the centre location sits at the middle of the view, (512, 384).
        Assert.Equal(new Vector2(512, 384), map.CoordsScreenFromGeo(map.centerLocation));
        Input.SetAxis("Mouse ScrollWheel", 0.1f);
        Frame();
        // One positive wheel step raises the zoom by one.
        Assert.Equal(11, map.zoom);
    }

    [Fact]
    public void WheelZoomKeepsThePointUnderTheCursorAndDragPans()
    {
        root.gameObject.SetActive(true);
        Settle();
        var cursor = new Vector2(700, 500);
        Location under = map.CoordsGeoFromScreen(cursor);
        Input.SetMousePosition(cursor);
        Input.SetAxis("Mouse ScrollWheel", 0.1f);
        Frame();
        Assert.Equal(11, map.zoom);
        Location after = map.CoordsGeoFromScreen(cursor);
        // Zooming around the cursor keeps the place under it the same to three decimals, so the
        // centre shifts toward the cursor.
        Assert.Equal(under.Lat, after.Lat, 3);
        Assert.Equal(under.Lng, after.Lng, 3);
        PlayerLoop.Run(1f);

        var centre = new Location(map.centerLocation.Lat, map.centerLocation.Lng);
        Input.SetMouseButton(0, true);
        Frame();
        Input.SetMousePosition(cursor + new Vector2(100, 0));
        Frame();
        Input.SetMouseButton(0, false);
        Frame();
        Assert.True(map.centerLocation.Lng < centre.Lng);
        // A 100-pixel drag to the right puts the old centre at (612, 384), so the new centre lies
        // west of it with a smaller longitude.
        Assert.Equal(new Vector2(512 + 100, 384), map.CoordsScreenFromGeo(centre));

        var screen = new Vector2(300, 200);
        Assert.Equal(screen, map.CoordsGeoToScreen(map.CoordsScreenToGeo(screen)));
        var world = new Vector2(-120, 75);
        // The screen round trip is exact, but the world round trip is only held to about a pixel.
        Assert.True((world - map.CoordsGeoToWorld(map.CoordsWorldToGeo(world))).magnitude < 1.01f);
    }

    [Fact]
    public void TilesArrivingAfterAZoomChangeAreFreed()
    {
        root.gameObject.SetActive(true);
        Frame();
        // Textures queued for zoom 10 before and after the zoom change are gathered until all 20
        // are in and each compares equal to null, as a destroyed Unity object does.
        var stale = downloader.tileTextureQueue.Select(t => t.Texture).ToList();
        Input.SetAxis("Mouse ScrollWheel", 0.1f);
        for (int i = 0; i < 200 && (stale.Count < 20 || stale.Any(t => t != null)); i++)
        {
            Frame();
            stale.AddRange(downloader.tileTextureQueue.Where(t => t.Tile.Zoom == 10).Select(t => t.Texture));
            Thread.Sleep(5);
        }
        Assert.Equal(20, stale.Count);
        Assert.All(stale, t => Assert.True(t == null));
    }

    [Fact]
    public void FailedTilesAreAskedAgainAndAProviderChangeRebuilds()
    {
        // A server stopped right after starting leaves an address where every request fails, so no
        // tile is added.
        var dead = new TileServer();
        downloader.tileServer = dead.Start();
        dead.Stop();
        root.gameObject.SetActive(true);
        Settle();
        Assert.Empty(added);

        // Pointing back at the live server retries the failed tiles and brings all 20.
        downloader.tileServer = server.Url;
        Settle();
        Assert.Equal(20, added.Count);

        added.Clear();
        downloader.mapProviderType = MapProviderType.YandexMapsHybrid;
        Settle();
        // Hybrid loads two tiles per place, 20 of them satellite, so the zoom object holds 40.
        Assert.Equal(40, added.Count);
        Assert.Equal(20, added.FindAll(t => t.Type == MapProviderType.YandexMapsSatellite).Count);
        Assert.Equal(40, map.GetZoomObject(10).transform.childCount);
        // Yandex projects otherwise than Google: the same place stays in the middle, with its tile rows.
        Assert.Equal(55.75, map.centerLocation.Lat, 2);
        Assert.Equal(37.62, map.centerLocation.Lng, 2);
        Assert.True((map.CoordsScreenFromGeo(new Location(55.75, 37.62)) - new Vector2(512, 384)).magnitude < 2);
        var centre = downloader.Projection.FromLatLngToPixel(55.75, 37.62, 10);
        // The rows run from the one holding the pixel 384 above the centre to the one 384 below,
        // so those bounds divided by 256 give the lowest and highest row.
        Assert.Equal(((centre.Y - 384) / 256, (centre.Y + 384) / 256), (added.Min(t => t.Y), added.Max(t => t.Y)));

        Application.Quit();
        Frame();
        // One frame after Application.Quit, the zoom 10 object is gone.
        Assert.Null(map.GetZoomObject(10));
    }

    [Fact]
    public void TilesLoadedJustBeforeAProviderChangeAreNotShown()
    {
        root.gameObject.SetActive(true);
        // Waiting until a texture is queued makes the provider change land while Google tiles are
        // still pending. Only the 40 Hybrid tiles end up shown.
        for (int i = 0; i < 200 && downloader.tileTextureQueue.Count == 0; i++)
        {
            Thread.Sleep(5);
            Frame();
        }
        downloader.mapProviderType = MapProviderType.YandexMapsHybrid;
        Settle();
        Assert.Equal(40, map.GetZoomObject(10).transform.childCount);
    }

    [Fact]
    public void TilesOutOfViewGoPastMaxTilesAndAutoMinZoomCoversTheView()
    {
        map.maxTiles = 20;
        map.zoom = 0;
        map.isAutoMinZoom = true;
        root.gameObject.SetActive(true);
        Settle();
        // At zoom 1 the 256-pixel tiles make a world 512 pixels across, too small for the view. At
        // zoom 2 it is 1024 by 1024, so the zoom settles at 2, and 4 columns by 3 rows give 12
        // tiles.
        Assert.Equal(2, map.zoom);
        Assert.Equal(12, added.Count);

        map.zoom = 2;
        Input.SetMousePosition(new Vector2(512, 384));
        Input.SetAxis("Mouse ScrollWheel", 0.1f);
        Frame();
        PlayerLoop.Run(1f);
        Settle();
        // After the wheel raises the zoom past 2 with maxTiles at 20, tiles beyond the limit are
        // freed, and every removed tile is from zoom 2.
        Assert.NotEmpty(removed);
        Assert.All(removed, t => Assert.Equal(2, t.Zoom));
    }
}
