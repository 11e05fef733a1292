// Replacement for GMap.NET, written for this project: geographic value types, routes, delegates and small helpers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace GMap.NET
{
    /// <summary>A geographic point in degrees; Empty is (0, 0).</summary>
    [Serializable]
    public struct PointLatLng
    {
        public static readonly PointLatLng Empty = new PointLatLng();

        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }

        public double Lat { get; set; }
        public double Lng { get; set; }
        /// <summary>
        /// Any point at (0, 0) counts as empty in this stub, even one made with the constructor.
        /// GMap.NET's own PointLatLng is empty only until the constructor or a Lat/Lng setter has
        /// run, so there new PointLatLng(0, 0) is not empty.
        /// </summary>
        public bool IsEmpty => this == Empty;

        public static bool operator ==(PointLatLng a, PointLatLng b) => a.Lat == b.Lat && a.Lng == b.Lng;
        public static bool operator !=(PointLatLng a, PointLatLng b) => !(a == b);
        public override bool Equals(object obj) => obj is PointLatLng p && p == this;
        public override int GetHashCode() => Lat.GetHashCode() ^ (Lng.GetHashCode() * 31);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{Lat={0}, Lng={1}}}", Lat, Lng);
    }

    /// <summary>A size in degrees.</summary>
    [Serializable]
    public struct SizeLatLng
    {
        public static readonly SizeLatLng Empty = new SizeLatLng();
        public SizeLatLng(double heightLat, double widthLng) { HeightLat = heightLat; WidthLng = widthLng; }
        public double HeightLat { get; set; }
        public double WidthLng { get; set; }
        public bool IsEmpty => HeightLat == 0 && WidthLng == 0;
        public static bool operator ==(SizeLatLng a, SizeLatLng b) => a.HeightLat == b.HeightLat && a.WidthLng == b.WidthLng;
        public static bool operator !=(SizeLatLng a, SizeLatLng b) => !(a == b);
        public override bool Equals(object obj) => obj is SizeLatLng s && s == this;
        public override int GetHashCode() => HeightLat.GetHashCode() ^ WidthLng.GetHashCode();
    }

    /// <summary>A geographic rectangle: (Lat, Lng) is its top-left corner; it extends WidthLng east and HeightLat south.</summary>
    [Serializable]
    public struct RectLatLng
    {
        public static readonly RectLatLng Empty = new RectLatLng();
        double lat, lng, widthLng, heightLat;

        public RectLatLng(double lat, double lng, double widthLng, double heightLat) { this.lat = lat; this.lng = lng; this.widthLng = widthLng; this.heightLat = heightLat; }
        public RectLatLng(PointLatLng location, SizeLatLng size) : this(location.Lat, location.Lng, size.WidthLng, size.HeightLat) { }

        public static RectLatLng FromLTRB(double leftLng, double topLat, double rightLng, double bottomLat)
            => new RectLatLng(topLat, leftLng, rightLng - leftLng, topLat - bottomLat);

        public double Lat { get => lat; set => lat = value; }
        public double Lng { get => lng; set => lng = value; }
        public double WidthLng { get => widthLng; set => widthLng = value; }
        public double HeightLat { get => heightLat; set => heightLat = value; }
        public double Left => lng;
        public double Top => lat;
        public double Right => lng + widthLng;
        public double Bottom => lat - heightLat;
        public SizeLatLng Size => new SizeLatLng(heightLat, widthLng);
        public PointLatLng LocationTopLeft => new PointLatLng(lat, lng);
        public PointLatLng LocationRightBottom => new PointLatLng(Bottom, Right);
        public PointLatLng LocationMiddle => new PointLatLng(lat - heightLat / 2, lng + widthLng / 2);
        public bool IsEmpty => widthLng <= 0 || heightLat <= 0;

        public bool Contains(PointLatLng p) => Contains(p.Lat, p.Lng);
        public bool Contains(double lat, double lng) => Left <= lng && lng < Right && Bottom < lat && lat <= Top;

        public static bool operator ==(RectLatLng a, RectLatLng b) => a.lat == b.lat && a.lng == b.lng && a.widthLng == b.widthLng && a.heightLat == b.heightLat;
        public static bool operator !=(RectLatLng a, RectLatLng b) => !(a == b);
        public override bool Equals(object obj) => obj is RectLatLng r && r == this;
        public override int GetHashCode() => lat.GetHashCode() ^ lng.GetHashCode() ^ widthLng.GetHashCode() ^ heightLat.GetHashCode();
        public override string ToString() => string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{Lat={0},Lng={1},WidthLng={2},HeightLat={3}}}", lat, lng, widthLng, heightLat);
    }

    /// <summary>A point in pixels of the whole map at one zoom level (or in tiles).</summary>
    [Serializable]
    public struct GPoint
    {
        public static readonly GPoint Empty = new GPoint();
        public GPoint(long x, long y) { X = x; Y = y; }
        public long X { get; set; }
        public long Y { get; set; }
        public bool IsEmpty => X == 0 && Y == 0;
        public static bool operator ==(GPoint a, GPoint b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(GPoint a, GPoint b) => !(a == b);
        public override bool Equals(object obj) => obj is GPoint p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 31);
        public override string ToString() => "{X=" + X + ",Y=" + Y + "}";
    }

    /// <summary>A tile image as a provider returns it.</summary>
    public class PureImage : IDisposable
    {
        public PureImage(Image img) { Img = img; }
        public Image Img { get; private set; }
        public void Dispose() { Img?.Dispose(); Img = null; }
    }

    /// <summary>A named line of points; Distance is the great-circle length in km.</summary>
    [Serializable]
    public class MapRoute
    {
        public List<PointLatLng> Points { get; set; } = new List<PointLatLng>();
        public string Name { get; set; }
        public object Tag;
        /// <summary>Name of the service that planned the route, when one did.</summary>
        public string RouteProvider { get; set; }

        public MapRoute(string name) { Name = name; }
        public MapRoute(IEnumerable<PointLatLng> points, string name) { Points.AddRange(points); Name = name; }

        /// <summary>Removes all points.</summary>
        public void Clear() => Points.Clear();

        public PointLatLng? From => Points.Count > 0 ? Points[0] : (PointLatLng?)null;
        public PointLatLng? To => Points.Count > 1 ? Points[Points.Count - 1] : (PointLatLng?)null;

        public double Distance
        {
            get
            {
                double d = 0;
                for (int i = 1; i < Points.Count; i++)
                    d += Projections.MercatorProjection.Instance.GetDistance(Points[i - 1], Points[i]);
                return d;
            }
        }
    }

    public enum AccessMode { ServerOnly, ServerAndCache, CacheOnly }

    public enum MouseWheelZoomType { MousePositionAndCenter, MousePositionWithoutCenter, ViewCenter }

    public delegate void PositionChanged(PointLatLng point);
    public delegate void MapZoomChanged();
    public delegate void MapDrag();

    /// <summary>Global map settings.</summary>
    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();
        /// <summary>CacheOnly stops tiles from being fetched; there is no disk cache, so the other modes both fetch.</summary>
        public AccessMode Mode = AccessMode.ServerAndCache;
    }

    public static class Extensions
    {
        /// <summary>Reads a value type from serialized data, or gives defaultValue when it is absent.</summary>
        public static T GetStruct<T>(this SerializationInfo info, string name, T defaultValue) where T : struct
        {
            foreach (SerializationEntry e in info)
                if (e.Name == name && e.Value is T v) return v;
            return defaultValue;
        }
    }
}

// The project imports these namespaces but uses nothing from them. A namespace only reaches the DLL with a type in it.
namespace GMap.NET.Internals { static class Namespace { } }
namespace GMap.NET.CacheProviders { static class Namespace { } }
namespace GMap.NET.Timing { static class Namespace { } }
namespace GMap.NET.InvokableMap { static class Namespace { } }
