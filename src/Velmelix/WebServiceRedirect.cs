using System;
using System.Net;

namespace velmelix
{
    /// <summary>
    /// Sends the program's web requests to another base address, e.g. the local stand-in in
    /// stubs/webservices: https://maps.googleapis.com/maps/api/... becomes
    /// BASE/maps.googleapis.com/maps/api/..., the host kept as the first part of the path.
    /// It works through prefixes registered with WebRequest, so it covers WebRequest.Create,
    /// HttpWebRequest.Create, WebClient and XmlDocument.Load/XmlReader.Create of a URL (the
    /// XmlUrlResolver calls WebRequest.Create); HttpClient and WebRequest.CreateHttp bypass it,
    /// and the program uses neither.
    /// </summary>
    public static class WebServiceRedirect
    {
        /// <summary>
        /// Every web host the program requests: its services, the Places icons and the tile
        /// servers of the map providers; {abc} stands for each of the server letters or numbers in it.
        /// </summary>
        private static readonly string[] hosts =
        {
            "maps.googleapis.com", "maps.gstatic.com", "www.mapquestapi.com", "open.mapquestapi.com", "dev.virtualearth.net",
            "isoline.route.api.here.com", "api.openweathermap.org", "www.geoplugin.net", "checkip.dyndns.org", "lz4.overpass-api.de",
            "tile.openstreetmap.org", "server.arcgisonline.com", "www.ign.es", "tms.cadastre.openstreetmap.fr", "mt.google.com",
            "mts0.googleapis.com", "{abc}.tile.thunderforest.com", "{abc}.tile.opentopomap.org", "{abc}.tiles.openrailwaymap.org",
            "ecn.t{0123}.tiles.virtualearth.net", "mt{0123}.google.com", "{1234}.base.maps.ls.hereapi.com",
            "{1234}.traffic.maps.ls.hereapi.com", "{1234}.aerial.maps.ls.hereapi.com"
        };

        private static string baseAddress = "";
        private static bool registered;

        /// <summary>
        /// Points every request to the hosts above at p_baseAddress (e.g. "http://127.0.0.1:8123").
        /// Empty or null leaves the real hosts in use. A later call changes the address.
        /// </summary>
        public static void Register(string p_baseAddress)
        {
            if (string.IsNullOrWhiteSpace(p_baseAddress)) return;
            baseAddress = p_baseAddress.Trim().TrimEnd('/');
            if (registered) return;
            registered = true;
            Creator creator = new Creator();
            foreach (string host in hosts)
            {
                int open = host.IndexOf('{');
                string letters = open < 0 ? " " : host.Substring(open + 1, host.IndexOf('}') - open - 1);
                foreach (char letter in letters)
                {
                    string name = open < 0 ? host : host.Substring(0, open) + letter + host.Substring(host.IndexOf('}') + 1);
                    WebRequest.RegisterPrefix("http://" + name + "/", creator);
                    WebRequest.RegisterPrefix("https://" + name + "/", creator);
                }
            }
        }

        private class Creator : IWebRequestCreate
        {
            // CreateDefault picks the creator by scheme only, so the new address is not redirected again.
            public WebRequest Create(Uri p_uri)
            {
                WebRequest request = WebRequest.CreateDefault(new Uri(baseAddress + "/" + p_uri.Host + p_uri.PathAndQuery));
                // Some callers never close their response, and under Mono an open response keeps its connection;
                // with every host behind one address the two connections allowed would soon all be held, so each
                // request gets a connection group of its own.
                request.ConnectionGroupName = Guid.NewGuid().ToString("N");
                return request;
            }
        }
    }
}
