// Replacement for GMap.NET, written for this project: tile providers. Each fetches its tiles over HTTP from its own address.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using GMap.NET.Projections;

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        /// <summary>HTTP settings shared by all providers.</summary>
        public static int TimeoutMs = 5 * 1000;
        public static string UserAgent = "Mozilla/5.0 (velmelix)";
        public static string RefererUrl = string.Empty;

        protected GMapProvider() { }

        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract PureProjection Projection { get; }
        /// <summary>The layers drawn for this provider, bottom first.</summary>
        public abstract GMapProvider[] Overlays { get; }
        /// <summary>The tile at tile position pos and a zoom level, or null when there is none.</summary>
        public abstract PureImage GetTileImage(GPoint pos, int zoom);

        /// <summary>Language code some tile servers take for their labels.</summary>
        public string LanguageStr { get; set; } = "en";

        /// <summary>GETs an image; throws on a network or HTTP failure, gives null when the reply is no image.</summary>
        protected PureImage GetTileImageUsingHttp(string url)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.UserAgent = UserAgent;
            req.Timeout = req.ReadWriteTimeout = TimeoutMs;
            if (!string.IsNullOrEmpty(RefererUrl)) req.Referer = RefererUrl;
            using (var resp = (HttpWebResponse)req.GetResponse())
            using (var s = resp.GetResponseStream())
            {
                var ms = new MemoryStream();
                s.CopyTo(ms);
                ms.Position = 0;
                try { return new PureImage(Image.FromStream(ms)); }
                catch (ArgumentException) { return null; }
            }
        }

        /// <summary>Spreads tiles over max servers: 0 .. max-1 from the tile position.</summary>
        protected static int GetServerNum(GPoint pos, int max) => (int)((pos.X + 2 * pos.Y) % max);

        public override string ToString() => Name;
    }

    /// <summary>A provider with no tiles: only the projection (and thus distances) is of use.</summary>
    public class EmptyProvider : GMapProvider
    {
        public static readonly EmptyProvider Instance = new EmptyProvider();
        EmptyProvider() { }
        public override Guid Id => Guid.Empty;
        public override string Name => "None";
        public override PureProjection Projection => MercatorProjection.Instance;
        public override GMapProvider[] Overlays => new GMapProvider[] { this };
        public override PureImage GetTileImage(GPoint pos, int zoom) => null;
    }

    public abstract class GoogleMapProviderBase : GMapProvider
    {
        protected GoogleMapProviderBase() { }
        /// <summary>
        /// Nothing in this stub reads Server, because the Google providers below derive from
        /// UrlMapProvider and have a fixed host in their address. In GMap.NET, the Google providers
        /// derive from GoogleMapProviderBase and build their tile addresses from this Server value.
        /// </summary>
        public string Server { get; set; } = "google.com";
        public override PureProjection Projection => MercatorProjection.Instance;
    }

    /// <summary>
    /// A provider whose tiles come from one URL pattern: {z}, {x}, {y}, {q} (Bing quadkey), {s} (server, one of the
    /// given servers chosen by GetServerNum) and {l} (LanguageStr). An overlay provider puts its base layer first.
    /// </summary>
    public abstract class UrlMapProvider : GMapProvider
    {
        readonly Guid id; readonly string name, url, servers; readonly GMapProvider baseLayer;
        GMapProvider[] overlays;

        protected UrlMapProvider(string id, string name, string url, string servers = "", GMapProvider baseLayer = null)
        {
            this.id = new Guid(id); this.name = name; this.url = url; this.servers = servers; this.baseLayer = baseLayer;
        }

        public override Guid Id => id;
        public override string Name => name;
        public override PureProjection Projection => MercatorProjection.Instance;
        public override GMapProvider[] Overlays => overlays ?? (overlays = baseLayer == null ? new[] { (GMapProvider)this } : new[] { baseLayer, this });

        public override PureImage GetTileImage(GPoint pos, int zoom)
        {
            string s = servers.Length > 0 ? servers[GetServerNum(pos, servers.Length)].ToString() : "";
            return GetTileImageUsingHttp(url.Replace("{z}", zoom.ToString()).Replace("{x}", pos.X.ToString()).Replace("{y}", pos.Y.ToString())
                .Replace("{q}", QuadKey(pos, zoom)).Replace("{s}", s).Replace("{l}", LanguageStr));
        }

        static string QuadKey(GPoint pos, int zoom)
        {
            var sb = new StringBuilder();
            for (int i = zoom; i > 0; i--)
            {
                long mask = 1L << (i - 1);
                sb.Append((char)('0' + ((pos.X & mask) != 0 ? 1 : 0) + ((pos.Y & mask) != 0 ? 2 : 0)));
            }
            return sb.ToString();
        }
    }

    public class OpenStreetMapProvider : UrlMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();
        OpenStreetMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a01", "OpenStreetMap", "https://tile.openstreetmap.org/{z}/{x}/{y}.png") { }
    }
    public class OpenCycleMapProvider : UrlMapProvider
    {
        public static readonly OpenCycleMapProvider Instance = new OpenCycleMapProvider();
        OpenCycleMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a02", "OpenCycleMap", "https://{s}.tile.thunderforest.com/cycle/{z}/{x}/{y}.png", "abc") { }
    }
    public class OpenCycleLandscapeMapProvider : UrlMapProvider
    {
        public static readonly OpenCycleLandscapeMapProvider Instance = new OpenCycleLandscapeMapProvider();
        OpenCycleLandscapeMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a03", "OpenCycleLandscapeMap", "https://{s}.tile.thunderforest.com/landscape/{z}/{x}/{y}.png", "abc") { }
    }
    public class OpenOutdoorsMapProvider : UrlMapProvider
    {
        public static readonly OpenOutdoorsMapProvider Instance = new OpenOutdoorsMapProvider();
        OpenOutdoorsMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a04", "OpenOutdoorsMap", "https://{s}.tile.thunderforest.com/outdoors/{z}/{x}/{y}.png", "abc") { }
    }
    public class OpenTopoMapProvider : UrlMapProvider
    {
        public static readonly OpenTopoMapProvider Instance = new OpenTopoMapProvider();
        OpenTopoMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a05", "OpenTopoMap", "https://{s}.tile.opentopomap.org/{z}/{x}/{y}.png", "abc") { }
    }
    /// <summary>Railway lines drawn over OpenStreetMap.</summary>
    public class OpenRailwayMapProvider : UrlMapProvider
    {
        public static readonly OpenRailwayMapProvider Instance = new OpenRailwayMapProvider();
        OpenRailwayMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a06", "OpenRailwayMap", "https://{s}.tiles.openrailwaymap.org/standard/{z}/{x}/{y}.png", "abc", OpenStreetMapProvider.Instance) { }
    }
    public class BingMapProvider : UrlMapProvider
    {
        public static readonly BingMapProvider Instance = new BingMapProvider();
        BingMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a07", "BingMap", "http://ecn.t{s}.tiles.virtualearth.net/tiles/r{q}.png?g=1&mkt={l}&shading=hill", "0123") { }
    }
    public class BingSatelliteMapProvider : UrlMapProvider
    {
        public static readonly BingSatelliteMapProvider Instance = new BingSatelliteMapProvider();
        BingSatelliteMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a08", "BingSatelliteMap", "http://ecn.t{s}.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1", "0123") { }
    }
    public class BingHybridMapProvider : UrlMapProvider
    {
        public static readonly BingHybridMapProvider Instance = new BingHybridMapProvider();
        BingHybridMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a09", "BingHybridMap", "http://ecn.t{s}.tiles.virtualearth.net/tiles/h{q}.jpeg?g=1&mkt={l}", "0123") { }
    }
    public class GoogleMapProvider : UrlMapProvider
    {
        public static readonly GoogleMapProvider Instance = new GoogleMapProvider();
        GoogleMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a0a", "GoogleMap", "https://mt{s}.google.com/vt/lyrs=m&hl={l}&x={x}&y={y}&z={z}", "0123") { }
    }
    public class GoogleSatelliteMapProvider : UrlMapProvider
    {
        public static readonly GoogleSatelliteMapProvider Instance = new GoogleSatelliteMapProvider();
        GoogleSatelliteMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a0b", "GoogleSatelliteMap", "https://mt{s}.google.com/vt/lyrs=s&x={x}&y={y}&z={z}", "0123") { }
    }
    public class GoogleSatelliteMapProviderJm : UrlMapProvider
    {
        public static readonly GoogleSatelliteMapProviderJm Instance = new GoogleSatelliteMapProviderJm();
        GoogleSatelliteMapProviderJm() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a0c", "GoogleSatelliteMapJm", "http://mt.google.com/vt/lyrs=s&hl={l}&x={x}&y={y}&z={z}") { }
    }
    public class GoogleTrafficMapProvider : UrlMapProvider
    {
        public static readonly GoogleTrafficMapProvider Instance = new GoogleTrafficMapProvider();
        GoogleTrafficMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a0d", "GoogleTrafficMap", "https://mt{s}.google.com/vt/lyrs=m,traffic&hl={l}&x={x}&y={y}&z={z}", "0123") { }
    }
    public class ArcGIS_World_Street_MapProvider : UrlMapProvider
    {
        public static readonly ArcGIS_World_Street_MapProvider Instance = new ArcGIS_World_Street_MapProvider();
        ArcGIS_World_Street_MapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a0e", "ArcGIS_World_Street_Map", "https://server.arcgisonline.com/ArcGIS/rest/services/World_Street_Map/MapServer/tile/{z}/{y}/{x}") { }
    }
    public class ArcGIS_World_Topo_MapProvider : UrlMapProvider
    {
        public static readonly ArcGIS_World_Topo_MapProvider Instance = new ArcGIS_World_Topo_MapProvider();
        ArcGIS_World_Topo_MapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a0f", "ArcGIS_World_Topo_Map", "https://server.arcgisonline.com/ArcGIS/rest/services/World_Topo_Map/MapServer/tile/{z}/{y}/{x}") { }
    }
    public class HEREMapProvider : UrlMapProvider
    {
        public static readonly HEREMapProvider Instance = new HEREMapProvider();
        HEREMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a10", "HEREMap", "https://{s}.base.maps.ls.hereapi.com/maptile/2.1/maptile/newest/normal.day/{z}/{x}/{y}/256/png8", "1234") { }
    }
    public class HEREMapTrafficProvider : UrlMapProvider
    {
        public static readonly HEREMapTrafficProvider Instance = new HEREMapTrafficProvider();
        HEREMapTrafficProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a11", "HEREMapTraffic", "https://{s}.traffic.maps.ls.hereapi.com/maptile/2.1/traffictile/newest/normal.day/{z}/{x}/{y}/256/png8", "1234") { }
    }
    public class HEREMapHybridProvider : UrlMapProvider
    {
        public static readonly HEREMapHybridProvider Instance = new HEREMapHybridProvider();
        HEREMapHybridProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a12", "HEREMapHybrid", "https://{s}.aerial.maps.ls.hereapi.com/maptile/2.1/maptile/newest/hybrid.day/{z}/{x}/{y}/256/jpg", "1234") { }
    }
    public class HEREMapSatelliteProvider : UrlMapProvider
    {
        public static readonly HEREMapSatelliteProvider Instance = new HEREMapSatelliteProvider();
        HEREMapSatelliteProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a13", "HEREMapSatellite", "https://{s}.aerial.maps.ls.hereapi.com/maptile/2.1/maptile/newest/satellite.day/{z}/{x}/{y}/256/jpg", "1234") { }
    }
    /// <summary>Spanish national orthophotos (IGN PNOA), from its WMTS service.</summary>
    public class PnoaSpainMapProvider : UrlMapProvider
    {
        public static readonly PnoaSpainMapProvider Instance = new PnoaSpainMapProvider();
        PnoaSpainMapProvider() : base("6a5f0e67-2c4b-4b8e-9d0a-1f3c2e7b9a14", "PNOA Spain", "https://www.ign.es/wmts/pnoa-ma?request=GetTile&service=WMTS&version=1.0.0&layer=OI.OrthoimageCoverage&style=default&format=image/jpeg&tilematrixset=GoogleMapsCompatible&tilematrix={z}&tilerow={y}&tilecol={x}") { }
    }

    /// <summary>The stock providers by name.</summary>
    public static class GMapProviders
    {
        /// <summary>
        /// This list holds only these ten stock providers. GMap.NET's GMapProviders has many more,
        /// GoogleSatelliteMap among them, plus a list of all providers and a lookup by id. This
        /// stub has none of those, so the other providers above can be reached only through their
        /// Instance fields.
        /// </summary>
        public static readonly EmptyProvider EmptyProvider = EmptyProvider.Instance;
        public static readonly OpenStreetMapProvider OpenStreetMap = OpenStreetMapProvider.Instance;
        public static readonly OpenCycleMapProvider OpenCycleMap = OpenCycleMapProvider.Instance;
        public static readonly OpenCycleLandscapeMapProvider OpenCycleLandscapeMap = OpenCycleLandscapeMapProvider.Instance;
        public static readonly BingMapProvider BingMap = BingMapProvider.Instance;
        public static readonly BingHybridMapProvider BingHybridMap = BingHybridMapProvider.Instance;
        public static readonly BingSatelliteMapProvider BingSatelliteMap = BingSatelliteMapProvider.Instance;
        public static readonly GoogleMapProvider GoogleMap = GoogleMapProvider.Instance;
        public static readonly ArcGIS_World_Street_MapProvider ArcGIS_World_Street_Map = ArcGIS_World_Street_MapProvider.Instance;
        public static readonly ArcGIS_World_Topo_MapProvider ArcGIS_World_Topo_Map = ArcGIS_World_Topo_MapProvider.Instance;
    }
}
