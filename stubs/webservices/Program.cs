// Stand-in for the web services and map tile servers that velmelix calls, which cannot be reached from here:
// Google Directions, Elevation, Places nearby search (and its icons on maps.gstatic.com), Street View image and
// metadata, Geocoding and Time Zone (maps.googleapis.com); MapQuest directions and geocoding (www.mapquestapi.com) and
// elevation (open.mapquestapi.com); Bing routes and locations (dev.virtualearth.net); the HERE isoline service;
// OpenWeatherMap's daily forecast; geoplugin's IP location; checkip.dyndns.org; the Overpass interpreter
// (lz4.overpass-api.de, answered from delft.osm, see Overpass.cs); and every tile server of the map providers.
//
// Run: mono webservices.exe PORT. It listens on http://127.0.0.1:PORT/ and takes http://127.0.0.1:PORT/HOST/PATH?QUERY
// as the request for http(s)://HOST/PATH?QUERY, which is where velmelix sends its requests when its settings INI has
// webServiceRedirect=http://127.0.0.1:PORT in section [misc] (see src/Velmelix/WebServiceRedirect.cs).
//
// Every answer is computed from the request, in the format the program reads:
// - routes run from the origin through the waypoints to the destination, a point about every 200 m; each leg bows
//   sideways by a share of its length, sine-shaped (Google 0, MapQuest +0.05, Bing -0.05, a shortest route 0);
//   distance = the length of those points, time = distance / speed (km/h: foot 5, bicycle 15, car 60, car shortest 45);
// - elevation (m) = 120 + 80 sin(50 lat) cos(35 lon) + 25 sin(310 lat + 170 lon), lat/lon in degrees, arguments in rad;
// - places: up to radius/25 (3..60) of the asked type along a spiral within the radius, 20 a page;
// - street view: a street drawn for the position, heading, pitch and field of view; metadata for the position;
// - isoline: 36 points around the centre at 0.7 x the distance (or time x speed) with a 15 % ripple;
// - forecast: per day from the position and the day of the year; IP location: from the address, else the data's town;
// - geocoding: the places of delft.osm named like the text, else a position derived from the text; addresses and
//   town names are made from the coordinates (the data's town within 3 km of it); tiles: a PNG with a plain background,
//   a grid and zoom/x/y.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// Serves each request on a pool thread: Serve splits /HOST/PATH?QUERY, Answer picks a maker by
/// host and path, and anything unmatched is drawn as a map tile. Each maker computes a made-up
/// answer from the parameters, whereas the real services consult their own data. No API key is
/// checked, and any exception becomes HTTP 400 with its message as plain text rather than the
/// services' own error formats.
/// </summary>
static class Program
{
    const string Xml = "text/xml; charset=utf-8", Json = "application/json; charset=utf-8", Png = "image/png";

    static void Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        Overpass.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "delft.osm"));
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8123") + "/");
        listener.Start();
        Console.WriteLine("web services stand-in listening on " + listener.Prefixes.First());
        while (true)
        {
            HttpListenerContext c = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Serve(c));
        }
    }

    static void Serve(HttpListenerContext c)
    {
        string type = Xml;
        byte[] body;
        try
        {
            // Only the URL is read; a request body, such as an Overpass query sent by POST as the
            // real interpreter allows, is ignored.
            string raw = c.Request.RawUrl.TrimStart('/');
            int qm = raw.IndexOf('?');
            string query = qm < 0 ? "" : raw.Substring(qm + 1), path = qm < 0 ? raw : raw.Substring(0, qm), host = path.Split('/')[0];
            path = Uri.UnescapeDataString(path.Substring(host.Length));
            ILookup<string, string> p = query.Split('&').Select(s => s.Split(new[] { '=' }, 2))
                .ToLookup(a => Dec(a[0]).ToLowerInvariant(), a => a.Length > 1 ? Dec(a[1]) : "");
            object answer = Answer(host.ToLowerInvariant(), path, query, p, c.Request.RemoteEndPoint.Address, ref type);
            body = answer as byte[] ?? Encoding.UTF8.GetBytes(answer.ToString());
        }
        catch (Exception e)
        {
            c.Response.StatusCode = 400;
            type = "text/plain";
            body = Encoding.UTF8.GetBytes(e.Message);
        }
        c.Response.KeepAlive = false;   // each request comes on a connection of its own (see WebServiceRedirect.cs)
        c.Response.ContentType = type;
        c.Response.ContentLength64 = body.Length;
        c.Response.OutputStream.Write(body, 0, body.Length);
        c.Response.Close();
    }

    static string Dec(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
    static string Get(ILookup<string, string> p, string key) => p[key].FirstOrDefault() ?? "";
    static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
    static double Num(ILookup<string, string> p, string key, double dflt) => Get(p, key) == "" ? dflt : Num(Get(p, key));
    static double[] LatLon(string s) => s.Split(',').Take(2).Select(v => Num(Regex.Replace(v, "^[^-0-9.]+", ""))).ToArray();
    static string F(double d) => d.ToString("0.0#####");
    static string X(string s) => SecurityElement.Escape(s);

    static object Answer(string host, string path, string query, ILookup<string, string> p, IPAddress remote, ref string type)
    {
        switch (host)
        {
            case "maps.googleapis.com":
                // Directions, elevation, places, geocoding and time zone always answer in XML,
                // even for a /json path, where the real APIs answer JSON.
                if (path.StartsWith("/maps/api/directions/")) return GoogleRoute(p);
                if (path.StartsWith("/maps/api/elevation/")) return GoogleElevation(p);
                if (path.StartsWith("/maps/api/place/nearbysearch/")) return Places(p);
                if (path.StartsWith("/maps/api/streetview/metadata")) { type = Json; return StreetViewMetadata(p); }
                if (path.StartsWith("/maps/api/streetview")) { type = Png; return StreetView(p); }
                if (path.StartsWith("/maps/api/geocode/")) return GoogleGeocode(p);
                if (path.StartsWith("/maps/api/timezone/")) return TimeZone(p);
                break;
            case "maps.gstatic.com": type = Png; return Icon(Path.GetFileNameWithoutExtension(path).Replace("-71", ""));
            case "www.mapquestapi.com": type = Json; return path.StartsWith("/directions/") ? MapQuestRoute(p) : MapQuestGeocode(p);
            case "open.mapquestapi.com":
                // Only the first lat,lng pair is read and one height given, while the real service
                // returns one height per pair.
                double h = Elevation(LatLon(Get(p, "latlngcollection")));
                return $"<response><info><statusCode>0</statusCode></info><elevationProfile><distance>0</distance><height>{Math.Round(h)}</height></elevationProfile></response>";
            case "dev.virtualearth.net":
                if (path.StartsWith("/REST/v1/Routes")) { type = Json; return BingRoute(path, p); }
                // Locations always answers in XML, while real Bing REST answers JSON unless o=xml
                // is given.
                return BingLocations(path, p);
            case "isoline.route.api.here.com": type = Json; return Isoline(p);
            case "api.openweathermap.org": return Forecast(p);
            case "www.geoplugin.net": return GeoPlugin(Get(p, "ip"));
            case "checkip.dyndns.org":
                type = "text/html";
                // This reports the connection's own loopback address, not the public address the
                // real service sees.
                return "<html><head><title>Current IP Check</title></head><body>Current IP Address: " + remote + "</body></html>";
            case "lz4.overpass-api.de": return Overpass.Answer(Dec(query.Substring(query.IndexOf("data=") + 5)));
        }
        type = Png;
        return Tile(host, path + "?" + query);
    }

    // ---- places, names and heights made from coordinates ----

    static uint Hash(string s) { uint h = 2166136261; foreach (char ch in s) h = (h ^ ch) * 16777619; return h; }
    static readonly string[] syl = { "Al", "Ber", "Cas", "Dor", "El", "Fen", "Gar", "Hol", "Ister", "Jor", "Kel", "Lin", "Mar", "Nor", "Os", "Per" };
    static readonly string[] townEnd = { "burg", "dam", "wijk", "stad", "hoven", "veld", "bergen", "oord" };
    static readonly string[] streetEnd = { "straat", "laan", "weg", "plein", "gracht", "kade", "singel", "dreef" };

    static string Town(double lat, double lon)
    {
        if (Metres(new[] { lat, lon }, new[] { Overpass.Town.lat, Overpass.Town.lon }) < 3000) return Overpass.Town.name;
        uint h = Hash(Math.Floor(lat * 20) + "," + Math.Floor(lon * 20));
        return syl[h % 16] + syl[h / 16 % 16].ToLowerInvariant() + townEnd[h / 256 % 8];
    }

    static string Address(double lat, double lon)
    {
        uint street = Hash(Math.Floor(lat * 500) + "," + Math.Floor(lon * 500)), nr = Hash(Math.Floor(lat * 5000) + "," + Math.Floor(lon * 5000));
        return syl[street % 16] + streetEnd[street / 16 % 8] + " " + (1 + nr % 150) + ", " + (1000 + Hash(Math.Floor(lat * 100) + "," + Math.Floor(lon * 100)) % 9000) + " " + Town(lat, lon);
    }

    /// <summary>The places of the data named like the text, else one position derived from the text.</summary>
    static List<(string name, double lat, double lon)> Geocode(string text)
    {
        var found = Overpass.Named(text).Take(5).Select(e => (e.name + ", " + Overpass.Town.name, e.lat, e.lon)).ToList();
        if (found.Count > 0 || text.Trim() == "") return found;
        uint h = Hash(text.Trim().ToLowerInvariant());
        double lat = 50.8 + h % 10000 / 10000.0 * 2.7, lon = 3.4 + h / 10000 % 10000 / 10000.0 * 3.8;
        return new List<(string, double, double)> { (text.Trim() + ", " + Town(lat, lon), lat, lon) };
    }

    static double Elevation(double[] c) =>
        120 + 80 * Math.Sin(50 * c[0]) * Math.Cos(35 * c[1]) + 25 * Math.Sin(310 * c[0] + 170 * c[1]);

    static double Metres(double[] a, double[] b)
    {
        double r = Math.PI / 180, dLat = (b[0] - a[0]) * r, dLon = (b[1] - a[1]) * r;
        double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a[0] * r) * Math.Cos(b[0] * r) * Math.Pow(Math.Sin(dLon / 2), 2);
        return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
    }

    static double[] Offset(double[] c, double metres, double angle) =>
        new[] { c[0] + metres * Math.Cos(angle) / 111320, c[1] + metres * Math.Sin(angle) / (111320 * Math.Cos(c[0] * Math.PI / 180)) };

    // ---- routes ----

    /// <summary>Metres per second for a travel mode of any of the services.</summary>
    static double Speed(string mode)
    {
        mode = mode.ToLowerInvariant();
        return (mode.Contains("walk") || mode.Contains("ped") || mode.Contains("foot") ? 5
            : mode.Contains("bic") || mode.Contains("cycl") ? 15 : mode.Contains("short") || mode.Contains("distance") ? 45 : 60) / 3.6;
    }

    /// <summary>The points through the stops, each leg bowed sideways by bow x its length; legs gets each leg's length.</summary>
    static List<double[]> Route(List<double[]> stops, double bow, List<double> legs)
    {
        var pts = new List<double[]> { stops[0] };
        for (int i = 1; i < stops.Count; i++)
        {
            double[] a = stops[i - 1], b = stops[i], prev = a;
            double k = Math.Cos(a[0] * Math.PI / 180), dy = b[0] - a[0], dx = (b[1] - a[1]) * k, len = 0;
            int n = Math.Max(1, Math.Min(200, (int)(Metres(a, b) / 200)));
            for (int j = 1; j <= n; j++)
            {
                double t = (double)j / n, s = bow * Math.Sin(Math.PI * t);
                double[] q = j == n ? b : new[] { a[0] + dy * t + dx * s, a[1] + (dx * t - dy * s) / k };
                len += Metres(prev, q);
                pts.Add(prev = q);
            }
            legs.Add(len);
        }
        return pts;
    }

    static string GoogleRoute(ILookup<string, string> p)
    {
        var stops = new List<double[]> { LatLon(Get(p, "origin")) };
        // Waypoints without a comma are dropped, and an address as origin or destination fails to
        // parse; the real API takes addresses and also gives steps in each leg.
        stops.AddRange(Get(p, "waypoints").Split('|').Where(w => w.Contains(",")).Select(LatLon));
        stops.Add(LatLon(Get(p, "destination")));
        string mode = Get(p, "mode") == "" ? "driving" : Get(p, "mode");
        var legs = new List<double>();
        List<double[]> pts = Route(stops, 0, legs);
        var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<DirectionsResponse><status>OK</status><route><summary>stand-in</summary>");
        for (int i = 0; i < legs.Count; i++)
            x.Append($"<leg><duration><value>{(int)Math.Round(legs[i] / Speed(mode))}</value><text>{Math.Round(legs[i] / Speed(mode) / 60)} mins</text></duration>" +
                $"<distance><value>{(int)Math.Round(legs[i])}</value><text>{legs[i] / 1000:0.0} km</text></distance>" +
                $"<start_location><lat>{F(stops[i][0])}</lat><lng>{F(stops[i][1])}</lng></start_location>" +
                $"<end_location><lat>{F(stops[i + 1][0])}</lat><lng>{F(stops[i + 1][1])}</lng></end_location></leg>");
        var enc = new StringBuilder();
        long pLat = 0, pLon = 0;
        foreach (double[] q in pts)
        {
            long la = (long)Math.Round(q[0] * 1e5), lo = (long)Math.Round(q[1] * 1e5);
            foreach (long d in new[] { la - pLat, lo - pLon })
            {
                long v = d < 0 ? ~(d << 1) : d << 1;
                for (; v >= 0x20; v >>= 5) enc.Append((char)((0x20 | (v & 0x1f)) + 63));
                enc.Append((char)(v + 63));
            }
            pLat = la; pLon = lo;
        }
        return x.Append("<overview_polyline><points>" + X(enc.ToString()) + "</points></overview_polyline></route></DirectionsResponse>").ToString();
    }

    static string MapQuestRoute(ILookup<string, string> p)
    {
        var stops = new List<double[]> { LatLon(Get(p, "from")) };
        stops.AddRange(p["to"].Select(LatLon));
        string mode = Get(p, "routetype") == "" ? "fastest" : Get(p, "routetype");
        var legs = new List<double>();
        List<double[]> pts = Route(stops, mode == "shortest" ? 0 : 0.05, legs);
        double unit = Get(p, "unit").ToLowerInvariant() == "k" ? 1000 : 1609.344, total = legs.Sum();
        int time = (int)Math.Round(total / Speed(mode));
        return "{\"route\":{\"routeType\":\"" + mode + "\",\"distance\":" + F(total / unit) + ",\"time\":" + time +
            ",\"formattedTime\":\"" + TimeSpan.FromSeconds(time).ToString(@"hh\:mm\:ss") + "\",\"legs\":[" +
            string.Join(",", legs.Select((l, i) => "{\"index\":" + i + ",\"distance\":" + F(l / unit) + ",\"time\":" + (int)Math.Round(l / Speed(mode)) + "}")) +
            "],\"shape\":{\"shapePoints\":[" + string.Join(",", pts.Select(q => F(q[0]) + "," + F(q[1]))) + "]}},\"info\":{\"statuscode\":0,\"messages\":[]}}";
    }

    static string BingRoute(string path, ILookup<string, string> p)
    {
        List<double[]> stops = p.Where(g => g.Key.StartsWith("wp.")).OrderBy(g => int.Parse(g.Key.Substring(3))).Select(g => LatLon(g.First())).ToList();
        string mode = path.Substring(path.LastIndexOf('/') + 1) + Get(p, "optimize");
        var legs = new List<double>();
        // Waypoints must be coordinates, although real Bing geocodes addresses. routePath is
        // always sent, while real Bing adds it only when routeAttributes asks, and there are no
        // routeLegs.
        List<double[]> pts = Route(stops, Get(p, "optimize") == "distance" ? 0 : -0.05, legs);
        double total = legs.Sum();
        return "{\"statusCode\":200,\"resourceSets\":[{\"estimatedTotal\":1,\"resources\":[{\"__type\":\"Route:http://schemas.microsoft.com/search/local/ws/rest/v1\"," +
            "\"distanceUnit\":\"Kilometer\",\"durationUnit\":\"Second\",\"travelDistance\":" + F(total / 1000) + ",\"travelDuration\":" + (int)Math.Round(total / Speed(mode)) +
            ",\"routePath\":{\"line\":{\"type\":\"LineString\",\"coordinates\":[" + string.Join(",", pts.Select(q => "[" + F(q[0]) + "," + F(q[1]) + "]")) + "]}}}]}]}";
    }

    // ---- elevation, places, street view, isoline ----

    static string GoogleElevation(ILookup<string, string> p)
    {
        var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<ElevationResponse><status>OK</status>");
        // Only locations is read; a path with samples, which the real API takes, leaves it empty,
        // and the parse throws.
        foreach (double[] c in Get(p, "locations").Split('|').Select(LatLon))
            x.Append($"<result><location><lat>{F(c[0])}</lat><lng>{F(c[1])}</lng></location><elevation>{Elevation(c):0.0000}</elevation><resolution>9.5</resolution></result>");
        return x.Append("</ElevationResponse>").ToString();
    }

    static readonly string[] placeTypes = { "restaurant", "cafe", "bar", "bakery", "supermarket", "pharmacy", "bank", "museum", "park", "school" };

    static string Places(ILookup<string, string> p)
    {
        // A next page is asked for with the page token alone, so the token carries the whole request.
        string[] r = Get(p, "pagetoken") != ""
            ? Encoding.UTF8.GetString(Convert.FromBase64String(Get(p, "pagetoken").Replace('-', '+').Replace('_', '/'))).Split('|')
            : new[] { Get(p, "location"), Get(p, "radius") == "" ? "1000" : Get(p, "radius"), Get(p, "type"), Get(p, "keyword"), "0" };
        double[] c = LatLon(r[0]);
        double radius = Num(r[1]);
        // Results are invented rather than looked up. Example: radius 1000 gives a total of 40, so
        // page 0 holds 0..19 with a token and page 1 holds 20..39 with none. The token works at
        // once, where a real one needs a short wait.
        int page = int.Parse(r[4]), total = (int)Math.Max(3, Math.Min(60, radius / 25));
        var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<PlaceSearchResponse><status>OK</status>");
        for (int i = page * 20; i < Math.Min(total, page * 20 + 20); i++)
        {
            double[] q = Offset(c, radius * Math.Sqrt((i + 0.5) / total), i * 2.39996);
            string t = r[2] != "" ? r[2] : placeTypes[i % placeTypes.Length];
            uint h = Hash(F(q[0]) + F(q[1]));
            string name = (r[3] != "" ? r[3] + " " : "") + char.ToUpper(t[0]) + t.Substring(1).Replace('_', ' ') + " " + syl[h % 16] + new[] { "hof", "huis", "hoek", "poort" }[h / 16 % 4];
            x.Append($"<result><name>{X(name)}</name><vicinity>{X(Address(q[0], q[1]))}</vicinity><type>{X(t)}</type><type>point_of_interest</type>" +
                $"<geometry><location><lat>{F(q[0])}</lat><lng>{F(q[1])}</lng></location></geometry>" +
                $"<icon>https://maps.gstatic.com/mapfiles/place_api/icons/{X(t)}-71.png</icon><place_id>sp{Hash(name + i):x}</place_id></result>");
        }
        if (total > page * 20 + 20)
            x.Append("<next_page_token>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join("|", r.Take(4)) + "|" + (page + 1))).Replace('+', '-').Replace('/', '_') + "</next_page_token>");
        return x.Append("</PlaceSearchResponse>").ToString();
    }

    static byte[] Icon(string type)
    {
        lock (TileLock)
        using (var bmp = new Bitmap(71, 71))
        using (Graphics g = Graphics.FromImage(bmp))
        using (var font = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold, GraphicsUnit.Pixel))
        {
            uint h = Hash(type);
            g.FillEllipse(new SolidBrush(Color.FromArgb(60 + (int)(h % 150), 60 + (int)(h / 150 % 150), 60 + (int)(h / 22500 % 150))), 2, 2, 66, 66);
            g.DrawString(type.Substring(0, Math.Min(1, type.Length)).ToUpperInvariant(), font, Brushes.White, 18, 16);
            return ToPng(bmp);
        }
    }

    static string StreetViewMetadata(ILookup<string, string> p)
    {
        double[] c = LatLon(Get(p, "location")).Select(v => Math.Round(v, 5)).ToArray();
        uint h = Hash(Math.Round(c[0], 3) + "," + Math.Round(c[1], 3));
        // status is always OK, where the real service gives ZERO_RESULTS where there is no
        // imagery.
        return "{\"copyright\":\"\u00a9 velmelix stand-in\",\"date\":\"" + (2010 + h % 14) + "-" + (1 + h / 14 % 12).ToString("00") +
            "\",\"location\":{\"lat\":" + F(c[0]) + ",\"lng\":" + F(c[1]) + "},\"pano_id\":\"sv" + h.ToString("x") + "\",\"status\":\"OK\"}";
    }

    /// <summary>A street seen from the position: sky, ground, the road to the horizon, houses on both sides and a compass.</summary>
    static byte[] StreetView(ILookup<string, string> p)
    {
        string[] size = (Get(p, "size") == "" ? "640x480" : Get(p, "size")).Split('x');
        int w = Math.Max(16, Math.Min(640, int.Parse(size[0]))), ht = Math.Max(16, Math.Min(640, int.Parse(size[1])));
        double[] c = LatLon(Get(p, "location"));
        // Heading defaults to north, while the real service aims at the location. fov is not
        // capped at 120, and a pano parameter is not read.
        double heading = Num(p, "heading", 0), pitch = Num(p, "pitch", 0), fov = Num(p, "fov", 90);
        lock (TileLock)
        using (var bmp = new Bitmap(w, ht))
        using (Graphics g = Graphics.FromImage(bmp))
        using (var font = new Font(FontFamily.GenericSansSerif, 12, GraphicsUnit.Pixel))
        {
            int horizon = (int)(ht / 2 + pitch / fov * w), vx = w / 2;
            g.Clear(Color.FromArgb(150, 190, 235));
            g.FillRectangle(new SolidBrush(Color.FromArgb(110, 140, 90)), 0, horizon, w, ht);
            g.FillPolygon(Brushes.DimGray, new[] { new Point(vx - 2, horizon), new Point(vx + 2, horizon), new Point(w * 9 / 10, ht), new Point(w / 10, ht) });
            var rnd = new Random((int)Hash(Math.Round(c[0], 4) + "," + Math.Round(c[1], 4) + "," + Math.Round(heading / 30)));
            foreach (float t in new[] { 0.1f, 0.16f, 0.25f, 0.4f, 0.6f, 0.9f })
                foreach (int side in new[] { -1, 1 })
                {
                    float y = horizon + (ht - horizon) * t, edge = vx + side * (0.42f * w * t + 3), width = 0.3f * w * t, height = ht * t * (0.5f + (float)rnd.NextDouble() * 0.6f);
                    var col = Color.FromArgb(120 + rnd.Next(120), 80 + rnd.Next(120), 60 + rnd.Next(100));
                    g.FillRectangle(new SolidBrush(col), side < 0 ? edge - width : edge, y - height, width, height);
                }
            string[] names = { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };
            for (int i = 0; i < 8; i++)
            {
                double diff = ((i * 45 - heading) % 360 + 540) % 360 - 180;
                if (Math.Abs(diff) <= fov / 2) g.DrawString(names[i], font, Brushes.Black, (float)(vx + diff / fov * w) - 6, 4);
            }
            g.DrawString(F(c[0]) + ", " + F(c[1]) + "  heading " + heading + "  pitch " + pitch + "  fov " + fov, font, Brushes.White, 4, ht - 18);
            return ToPng(bmp);
        }
    }

    static string Isoline(ILookup<string, string> p)
    {
        double[] c = LatLon(Get(p, "start"));
        // range is one number; the real service's comma-separated list of ranges fails to parse
        // here.
        double range = Num(p, "range", 1000), r = 0.7 * (Get(p, "rangetype") == "time" ? range * Speed(Get(p, "mode")) : range);
        IEnumerable<string> shape = Enumerable.Range(0, 37).Select(i =>
        {
            double a = i % 36 * Math.PI / 18;
            double[] q = Offset(c, r * (1 + 0.15 * Math.Sin(3 * a + c[0] + c[1])), a);
            return "\"" + F(q[0]) + "," + F(q[1]) + "\"";
        });
        string centre = "{\"latitude\":" + F(c[0]) + ",\"longitude\":" + F(c[1]) + "}";
        return "{\"response\":{\"metaInfo\":{\"timestamp\":\"" + DateTime.UtcNow.ToString("s") + "Z\"},\"center\":" + centre +
            ",\"isoline\":[{\"range\":" + range + ",\"component\":[{\"id\":0,\"shape\":[" + string.Join(",", shape) + "]}]}],\"start\":{\"mappedPosition\":" + centre + "}}}";
    }

    // ---- weather, IP location, geocoding, time zone ----

    static readonly string[] compass = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };

    static string Forecast(ILookup<string, string> p)
    {
        // Temperatures are near Celsius whatever units says, while the real service gives Kelvin
        // unless units asks otherwise.
        double lat = Num(p, "lat", 0), lon = Num(p, "lon", 0);
        var x = new StringBuilder($"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<weatherdata><location><name>{Town(lat, lon)}</name><type></type><country></country><timezone></timezone>" +
            $"<location altitude=\"{Math.Round(Elevation(new[] { lat, lon }))}\" latitude=\"{Math.Round(lat, 4)}\" longitude=\"{Math.Round(lon, 4)}\" geobase=\"stand-in\" geobaseid=\"0\"/></location>" +
            "<credit></credit><meta><calctime>0</calctime></meta><forecast>");
        for (int i = 0; i < Num(p, "cnt", 7); i++)
        {
            DateTime day = DateTime.UtcNow.Date.AddDays(i);
            int doy = day.DayOfYear, clouds = (int)(50 + 49 * Math.Sin(lat * 7 + lon * 3 + doy * 1.3));
            double season = Math.Cos(2 * Math.PI * (doy - 200) / 365.25) * Math.Sign(lat + 1e-9);
            double tDay = 30 - 0.4 * Math.Abs(lat) + 8 * season + 3 * Math.Sin(lon + doy * 0.9), tNight = tDay - 6 - 2 * Math.Cos(lat + doy);
            double rain = Math.Max(0, (clouds - 60) / 4.0), wind = 2 + 6 * Math.Abs(Math.Sin(lon * 5 + doy));
            int sym = rain > 5 ? 502 : rain > 2 ? 501 : rain > 0 ? 500 : clouds > 84 ? 804 : clouds > 50 ? 803 : clouds > 25 ? 802 : clouds > 10 ? 801 : 800;
            int deg = (int)(((lat * 37 + lon * 11 + doy * 50) % 360 + 360) % 360);
            x.Append($"<time day=\"{day:yyyy-MM-dd}\"><symbol number=\"{sym}\" name=\"\" var=\"{sym}d\"/>" + (rain > 0 ? $"<precipitation value=\"{rain:0.##}\" type=\"rain\"/>" : "<precipitation/>") +
                $"<windDirection deg=\"{deg}\" code=\"{compass[(int)Math.Round(deg / 22.5) % 16]}\" name=\"\"/><windSpeed mps=\"{wind:0.0}\" name=\"\"/>" +
                $"<temperature day=\"{tDay:0.0}\" min=\"{tNight:0.0}\" max=\"{tDay + 1.5:0.0}\" night=\"{tNight + 0.5:0.0}\" eve=\"{tDay - 2:0.0}\" morn=\"{tNight + 2:0.0}\"/>" +
                $"<pressure unit=\"hPa\" value=\"{1013 + 12 * Math.Sin(lon * 2 + doy * 0.7):0}\"/><humidity value=\"{45 + clouds / 2}\" unit=\"%\"/><clouds value=\"\" all=\"{clouds}\" unit=\"%\"/></time>");
        }
        return x.Append("</forecast></weatherdata>").ToString();
    }

    static string GeoPlugin(string ip)
    {
        (string name, double lat, double lon) at = Overpass.Town;
        if (IPAddress.TryParse(ip, out IPAddress a) && !new byte[] { 0, 10, 127, 172, 192 }.Contains(a.GetAddressBytes()[0]))
        {
            byte[] b = a.GetAddressBytes();
            at.lat = -50 + b[0] * 100 / 256.0 + b[1] / 2560.0;
            at.lon = -170 + b[2] * 340 / 256.0 + b[3] / 256.0;
            at.name = Town(at.lat, at.lon);
        }
        return $"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<geoPlugin><geoplugin_request>{X(ip)}</geoplugin_request><geoplugin_status>200</geoplugin_status><geoplugin_city>{X(at.name)}</geoplugin_city>" +
            "<geoplugin_region></geoplugin_region><geoplugin_regionCode></geoplugin_regionCode><geoplugin_regionName></geoplugin_regionName><geoplugin_countryCode></geoplugin_countryCode><geoplugin_countryName></geoplugin_countryName>" +
            $"<geoplugin_latitude>{F(at.lat)}</geoplugin_latitude><geoplugin_longitude>{F(at.lon)}</geoplugin_longitude></geoPlugin>";
    }

    static string BingLocations(string path, ILookup<string, string> p)
    {
        List<(string name, double lat, double lon)> found;
        if (path.StartsWith("/REST/v1/Locations/"))
        {
            double[] c = LatLon(path.Substring(19));
            found = new List<(string, double, double)> { (Address(c[0], c[1]), c[0], c[1]) };
        }
        else found = Geocode(Get(p, "q"));
        var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Response xmlns=\"http://schemas.microsoft.com/search/local/ws/rest/v1\"><StatusCode>200</StatusCode>" +
            $"<ResourceSets><ResourceSet><EstimatedTotal>{found.Count}</EstimatedTotal><Resources>");
        foreach (var f in found)
            x.Append($"<Location><Name>{X(f.name)}</Name><Point><Latitude>{F(f.lat)}</Latitude><Longitude>{F(f.lon)}</Longitude></Point>" +
                $"<Address><FormattedAddress>{X(f.name)}</FormattedAddress><Locality>{X(Town(f.lat, f.lon))}</Locality></Address><Confidence>High</Confidence></Location>");
        return x.Append("</Resources></ResourceSet></ResourceSets></Response>").ToString();
    }

    static string MapQuestGeocode(ILookup<string, string> p)
    {
        IEnumerable<string> locations = Geocode(Get(p, "location")).Select(f =>
            "{\"adminArea5\":\"" + f.name.Split(',')[0].Replace("\"", "\\\"") + "\",\"adminArea4\":\"" + f.name.Split(',').Last().Trim().Replace("\"", "\\\"") +
            "\",\"adminArea3\":\"\",\"adminArea1\":\"\",\"latLng\":{\"lat\":" + F(f.lat) + ",\"lng\":" + F(f.lon) + "}}");
        // adminArea5 gets the text before the first comma, a place or street, where the real
        // service puts the city.
        return "{\"info\":{\"statuscode\":0},\"results\":[{\"locations\":[" + string.Join(",", locations) + "]}]}";
    }

    static string GoogleGeocode(ILookup<string, string> p)
    {
        List<(string name, double lat, double lon)> found = Get(p, "latlng") == "" ? Geocode(Get(p, "address"))
            : new List<(string, double, double)> { (Address(LatLon(Get(p, "latlng"))[0], LatLon(Get(p, "latlng"))[1]), LatLon(Get(p, "latlng"))[0], LatLon(Get(p, "latlng"))[1]) };
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<GeocodeResponse><status>" + (found.Count > 0 ? "OK" : "ZERO_RESULTS") + "</status>" +
            string.Concat(found.Select(f => $"<result><type>street_address</type><formatted_address>{X(f.name)}</formatted_address>" +
                $"<geometry><location><lat>{F(f.lat)}</lat><lng>{F(f.lon)}</lng></location><location_type>ROOFTOP</location_type></geometry></result>")) + "</GeocodeResponse>";
    }

    static string TimeZone(ILookup<string, string> p)
    {
        // Uses rounded longitude/15 with no daylight saving and ignores timestamp. Example: lon
        // 100 gives 25200, Etc/GMT-7 (tz reverses the sign) and GMT+07:00.
        int hours = (int)Math.Round(LatLon(Get(p, "location"))[1] / 15);
        return $"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<TimeZoneResponse><status>OK</status><raw_offset>{hours * 3600}.0</raw_offset><dst_offset>0.0</dst_offset>" +
            $"<time_zone_id>Etc/GMT{(hours <= 0 ? "+" : "-")}{Math.Abs(hours)}</time_zone_id><time_zone_name>GMT{(hours < 0 ? "-" : "+")}{Math.Abs(hours):00}:00</time_zone_name></TimeZoneResponse>";
    }

    // ---- map tiles ----

    /// <summary>The tile at zoom/x/y, read from any of the providers' tile addresses.</summary>
    static readonly object TileLock = new object();

    static byte[] Tile(string host, string url)
    {
        long z, x = 0, y = 0;
        Match m;
        // In a Bing quadkey, each digit gives one bit of x and one of y, so "213" is zoom 3, x 3,
        // y 5.
        if ((m = Regex.Match(url, @"/tiles/[a-z](\d+)")).Success)
        {
            string key = m.Groups[1].Value;
            z = key.Length;
            foreach (char d in key) { x = x * 2 + ((d - '0') & 1); y = y * 2 + ((d - '0') >> 1); }
        }
        else if ((m = Regex.Match(url, @"x=(\d+)&y=(\d+)&z=(\d+)")).Success) { x = long.Parse(m.Groups[1].Value); y = long.Parse(m.Groups[2].Value); z = long.Parse(m.Groups[3].Value); }
        else if ((m = Regex.Match(url, @"tilematrix=(\d+)&tilerow=(\d+)&tilecol=(\d+)")).Success || (m = Regex.Match(url, @"/tile/(\d+)/(\d+)/(\d+)")).Success)
        { z = long.Parse(m.Groups[1].Value); y = long.Parse(m.Groups[2].Value); x = long.Parse(m.Groups[3].Value); }
        else if ((m = Regex.Match(url, @"/(\d+)/(\d+)/(\d+)")).Success) { z = long.Parse(m.Groups[1].Value); x = long.Parse(m.Groups[2].Value); y = long.Parse(m.Groups[3].Value); }
        else throw new ArgumentException("Not a web service or tile address of velmelix: " + host + url);

        // Mono's text drawing is not safe when several pictures are drawn at once: one at a time.
        lock (TileLock)
        using (var bmp = new Bitmap(256, 256))
        using (Graphics g = Graphics.FromImage(bmp))
        using (var font = new Font(FontFamily.GenericSansSerif, 20, GraphicsUnit.Pixel))
        using (var small = new Font(FontFamily.GenericSansSerif, 11, GraphicsUnit.Pixel))
        using (var grid = new Pen(Color.FromArgb(50, 0, 0, 0)))
        {
            uint h = Hash(Regex.Replace(host, @"^[a-c1-4]\.|\d", ""));
            g.Clear(Color.FromArgb(205 + (int)(h % 45), 205 + (int)(h / 45 % 45), 205 + (int)(h / 2025 % 45)));
            for (int i = 32; i < 256; i += 32) { g.DrawLine(grid, i, 0, i, 256); g.DrawLine(grid, 0, i, 256, i); }
            g.DrawRectangle(Pens.Gray, 0, 0, 255, 255);
            g.DrawString("zoom " + z + "\nx " + x + "\ny " + y, font, Brushes.DimGray, 10, 10);
            g.DrawString(host, small, Brushes.DimGray, 10, 236);
            return ToPng(bmp);
        }
    }

    static byte[] ToPng(Bitmap bmp)
    {
        using (var ms = new MemoryStream())
        {
            bmp.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }
    }
}
