using System;
using GMap.NET.Projections;

namespace GMap.NET.MapProviders {
    public class GoogleEarthMapProvider : GoogleMapProviderBase {
        public static readonly GoogleEarthMapProvider Instance;
        public string Version = "h@249000000";

        static readonly string UrlFormatServer;
        static readonly string UrlFormatRequest;
        static readonly string UrlFormat;

        private GoogleEarthMapProvider() {
        }

        static GoogleEarthMapProvider() {
            UrlFormatServer = "mt";
            UrlFormatRequest = "vt";
            UrlFormat = "http://mts0.googleapis.com" + "/" + UrlFormatRequest + "/lyrs=s&x={1}&y={2}&z={0}";

            Instance = new GoogleEarthMapProvider();
        }

#if !PocketPC
        readonly Guid id = new Guid("4058943B-0A23-4FEB-9E7C-69F3567092AE");

        public override Guid Id {
            get { return id; }
        }

        readonly string name = "GoogleEarthMap";

        public override string Name {
            get { return name; }
        }
#endif

        GMapProvider[] overlays;

        public override GMapProvider[] Overlays {
            get {
                if (overlays == null) {
                    overlays = new GMapProvider[] { Instance, this };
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

            return string.Format(UrlFormat, zoom, pos.X, pos.Y);
        }
    }
}
