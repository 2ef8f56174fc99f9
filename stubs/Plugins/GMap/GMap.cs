// Stand-in for GMap.NET (map projection math): points, sizes and the two Mercator projections of
// 256-pixel tile maps (Web Mercator for Google, ellipsoidal WGS84 Mercator for Yandex).
using System;

namespace GMap.NET
{
    public struct GPoint
    {
        public long X, Y;

        public GPoint(long x, long y) { X = x; Y = y; }
    }

    public struct GSize
    {
        public long Width, Height;

        public GSize(long width, long height) { Width = width; Height = height; }
    }

    public struct PointLatLng
    {
        public double Lat, Lng;

        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }
    }

    /// A projection of the globe onto a square of 2^zoom tiles; pixel y grows downward.
    public abstract class PureProjection
    {
        public GSize TileSize { get { return new GSize(256, 256); } }

        protected abstract double MaxLatitude { get; }

        /// Normalised y (0 at the top, 1 at the bottom) of a latitude in degrees.
        protected abstract double LatToY(double lat);

        protected abstract double YToLat(double y);

        static double Clip(double v, double min, double max) { return Math.Min(Math.Max(v, min), max); }

        public GPoint FromLatLngToPixel(PointLatLng p, int zoom) { return FromLatLngToPixel(p.Lat, p.Lng, zoom); }

        public GPoint FromLatLngToPixel(double lat, double lng, int zoom)
        {
            double size = GetTileMatrixSizePixel(zoom).Width;
            double x = (Clip(lng, -180, 180) + 180) / 360, y = LatToY(Clip(lat, -MaxLatitude, MaxLatitude));
            return new GPoint((long)Clip(Math.Floor(x * size + 0.5), 0, size - 1), (long)Clip(Math.Floor(y * size + 0.5), 0, size - 1));
        }

        public PointLatLng FromPixelToLatLng(GPoint p, int zoom)
        {
            double size = GetTileMatrixSizePixel(zoom).Width;
            return new PointLatLng(YToLat(Clip(p.Y, 0, size - 1) / size), Clip(p.X, 0, size - 1) / size * 360 - 180);
        }

        public GSize GetTileMatrixSizePixel(int zoom) { return new GSize(TileSize.Width << zoom, TileSize.Height << zoom); }

        public GSize GetTileMatrixMinXY(int zoom) { return new GSize(0, 0); }

        public GSize GetTileMatrixMaxXY(int zoom) { return new GSize((1L << zoom) - 1, (1L << zoom) - 1); }
    }
}

namespace GMap.NET.Projections
{
    /// Spherical (Web) Mercator, as Google's tiles.
    public class MercatorProjection : PureProjection
    {
        public static readonly MercatorProjection Instance = new MercatorProjection();

        protected override double MaxLatitude { get { return 85.05112878; } }

        protected override double LatToY(double lat)
        {
            double s = Math.Sin(lat * Math.PI / 180);
            return 0.5 - Math.Log((1 + s) / (1 - s)) / (4 * Math.PI);
        }

        protected override double YToLat(double y)
        {
            return 90 - 360 / Math.PI * Math.Atan(Math.Exp((y - 0.5) * 2 * Math.PI));
        }
    }

    /// Mercator on the WGS84 ellipsoid, as Yandex's tiles.
    public class MercatorProjectionYandex : PureProjection
    {
        public static readonly MercatorProjectionYandex Instance = new MercatorProjectionYandex();

        const double E = 0.0818191908426;
        readonly double maxLatitude;

        MercatorProjectionYandex() { maxLatitude = YToLat(0); }

        protected override double MaxLatitude { get { return maxLatitude; } }

        static double Flattening(double phi)
        {
            double es = E * Math.Sin(phi);
            return Math.Pow((1 - es) / (1 + es), E / 2);
        }

        protected override double LatToY(double lat)
        {
            double phi = lat * Math.PI / 180;
            return 0.5 - Math.Log(Math.Tan(Math.PI / 4 + phi / 2) * Flattening(phi)) / (2 * Math.PI);
        }

        // No closed form back: iterate phi = pi/2 - 2 atan(t * f(phi)), which converges fast as e is small.
        protected override double YToLat(double y)
        {
            double t = Math.Exp((y - 0.5) * 2 * Math.PI), phi = Math.PI / 2 - 2 * Math.Atan(t);
            for (int i = 0; i < 30; i++)
            {
                double next = Math.PI / 2 - 2 * Math.Atan(t * Flattening(phi));
                bool done = Math.Abs(next - phi) < 1e-15;
                phi = next;
                if (done)
                    break;
            }
            return phi * 180 / Math.PI;
        }
    }
}
