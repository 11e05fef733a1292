// Replacement for GMap.NET, written for this project: map projections (spherical Mercator on 256-pixel tiles).
using System;

namespace GMap.NET
{
    /// <summary>Turns geographic points into pixels of the whole map at a zoom level and back.</summary>
    public abstract class PureProjection
    {
        /// <summary>Mean earth radius in km, for great-circle distances.</summary>
        public const double EarthRadiusKm = 6371.0088;

        public virtual int TileSize => 256;
        public abstract GPoint FromLatLngToPixel(PointLatLng p, int zoom);
        public abstract PointLatLng FromPixelToLatLng(long x, long y, int zoom);
        /// <summary>Metres per pixel at a latitude and zoom level.</summary>
        public abstract double GetGroundResolution(int zoom, double latitude);

        /// <summary>Map size in pixels at a zoom level (square).</summary>
        public long MapSize(int zoom) => (long)TileSize << zoom;

        /// <summary>Great-circle distance in km (haversine).</summary>
        public double GetDistance(PointLatLng p1, PointLatLng p2)
        {
            double rad = Math.PI / 180;
            double dLat = (p2.Lat - p1.Lat) * rad, dLng = (p2.Lng - p1.Lng) * rad;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(p1.Lat * rad) * Math.Cos(p2.Lat * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
            return 2 * EarthRadiusKm * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}

namespace GMap.NET.Projections
{
    /// <summary>Spherical ("web") Mercator, as the common tile servers use.</summary>
    public class MercatorProjection : PureProjection
    {
        public static readonly MercatorProjection Instance = new MercatorProjection();
        public const double MaxLatitude = 85.05112878, EquatorMetres = 2 * Math.PI * 6378137;

        public override GPoint FromLatLngToPixel(PointLatLng p, int zoom)
        {
            double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, p.Lat));
            double lng = Math.Max(-180, Math.Min(180, p.Lng));
            double sin = Math.Sin(lat * Math.PI / 180);
            double x = (lng + 180) / 360;
            double y = 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
            long size = MapSize(zoom);
            return new GPoint(Clip((long)Math.Round(x * size), size), Clip((long)Math.Round(y * size), size));
        }

        public override PointLatLng FromPixelToLatLng(long x, long y, int zoom)
        {
            double size = MapSize(zoom);
            double mx = x / size - 0.5, my = 0.5 - y / size;
            return new PointLatLng(90 - 360 * Math.Atan(Math.Exp(-my * 2 * Math.PI)) / Math.PI, 360 * mx);
        }

        public override double GetGroundResolution(int zoom, double latitude)
            => Math.Cos(latitude * Math.PI / 180) * EquatorMetres / MapSize(zoom);

        static long Clip(long v, long size) => Math.Max(0, Math.Min(size, v));
    }
}
