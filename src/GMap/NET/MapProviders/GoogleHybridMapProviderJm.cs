using System;
using GMap.NET.Projections;

namespace GMap.NET.MapProviders {
    public class GoogleHybridMapProviderJm : GoogleMapProviderBase {
        public static readonly GoogleHybridMapProviderJm Instance;
        public string Version = "h@249000000";

        static readonly string UrlFormatServer;
        static readonly string UrlFormatRequest;
        static readonly string UrlFormat;

        private GoogleHybridMapProviderJm() {
        }

        static GoogleHybridMapProviderJm() {
            UrlFormatServer = "mt";
            UrlFormatRequest = "vt";
            UrlFormat = "http://mt.google.com" + "/" + UrlFormatRequest + "/lyrs=y&hl=en&x={5}&y={7}&z={8}&s=Ga";

            Instance = new GoogleHybridMapProviderJm();
        }

#if !PocketPC
        readonly Guid id = new Guid("479303ed-85e7-4e24-a597-7cf0ad7e4f8c"); 

        public override Guid Id {
            get { return id; }
        }

        readonly string name = "GoogleHybridMap";

        public override string Name {
            get { return name; }
        }
#endif

        GMapProvider[] overlays;

        public override GMapProvider[] Overlays {
            get {
                if (overlays == null) {
                    overlays = new GMapProvider[] { GoogleSatelliteMapProvider.Instance, this };
                }
                return overlays;
            }
        }

        public override PureImage GetTileImage(GPoint pos, int zoom) {
            try {
                string url = MakeTileImageUrl(pos, zoom, LanguageStr);

                return GetTileImageUsingHttp(url);
            } catch {
            }
            return null;
        }

        string MakeTileImageUrl(GPoint pos, int zoom, string language) {
            string sec1 = string.Empty; // after &x=
            string sec2 = string.Empty; // after &zoom=

            return string.Format(UrlFormat, UrlFormatServer, GetServerNum(pos, 4), UrlFormatRequest, Version, language, pos.X, sec1, pos.Y, zoom, sec2, Server);
        }

    }
}
