/*
 * WebServicesStandIn starts the local web services server once per test class, and the tests check
 * the program's Google and MapQuest routing, Overpass search and elevation look-up against the
 * answers that server computes. The fixture finds the newest built webservices.exe above the test
 * directory and picks a free loopback port. It starts the server, under mono when the tests run on
 * Mono, then waits for the server's first output line. It then registers the address with
 * WebServiceRedirect so the program's later requests go there. Routing tests build MainForm
 * without running its constructor and read the travel times it stores in private fields. Expected
 * lengths are recomputed with the haversine formula.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    /// <summary>
    /// Starts the built web services stand-in (stubs/webservices/bin/.../webservices.exe) on a free port of 127.0.0.1
    /// and points the program's requests at it.
    /// </summary>
    public sealed class WebServicesStandIn : IDisposable
    {
        readonly Process server;

        public WebServicesStandIn()
        {
            // Walks up from the test binaries until a directory holding stubs/webservices appears.
            // At the root, GetDirectoryName returns null and Path.Combine throws, so a missing
            // folder ends in an exception rather than an endless loop.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "webservices"))) dir = Path.GetDirectoryName(dir);
            // Takes the most recently written webservices.exe under bin, whichever build
            // configuration produced it.
            string exe = Directory.GetFiles(Path.Combine(dir, "stubs", "webservices", "bin"), "webservices.exe", SearchOption.AllDirectories)
                .OrderBy(File.GetLastWriteTimeUtc).Last();
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // server can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The Mono.Runtime type exists only under Mono, where the exe is started through the
            // mono command with its path as the first argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port)
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line; without this wait, the first request
            // could arrive before the server listens.
            server.StandardOutput.ReadLine();   // it says so once it listens
            WebServiceRedirect.Register("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }
    }

    public class WebServicesTests : IClassFixture<WebServicesStandIn>
    {
        static readonly PointLatLng A = new PointLatLng(52.0116, 4.3585), B = new PointLatLng(52.0705, 4.3007);
        /// <summary>
        /// 60 km/h is 16.67 m/s, which turns a route length in metres into seconds.
        /// </summary>
        const double CarSpeed = 60 / 3.6;   // the stand-in's car speed, m/s

        // The stand-in measures on a sphere of 6371 km.
        static double Metres(PointLatLng a, PointLatLng b)
        {
            double r = Math.PI / 180;
            // Haversine term. For A to B, the latitude gap is about 6.55 km and the longitude gap
            // is about 3.96 km, which gives about 7.65 km.
            double h = Math.Pow(Math.Sin((b.Lat - a.Lat) * r / 2), 2) + Math.Cos(a.Lat * r) * Math.Cos(b.Lat * r) * Math.Pow(Math.Sin((b.Lng - a.Lng) * r / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        /// <summary>
        /// Converts coordinates with the program's own helper, so the test requests are built the
        /// way the program builds them.
        /// </summary>
        static string Web(double d) => general.MakeWebStringFromDouble(d);

        // makeGoogleRoute and makeMapquestXML use no controls, so the form is made without its constructor.
        static MainForm RoutingForm(params PointLatLng[] waypoints)
        {
            // Replaces the static WaypointList with the given points, each with a 4 × 4 icon.
            MainForm.WaypointList = waypoints.Select(p => new WayPoint("via", p, new Bitmap(4, 4))).ToList();
            MainForm.hybridRoutingState = -1;
            // GetUninitializedObject gives a MainForm with all fields at their defaults and no
            // constructor run, so no window or controls exist.
            var form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // Keeps the finalizer from running on an object whose constructor never ran.
            GC.SuppressFinalize(form);
            return form;
        }

        /// <summary>
        /// Reads a private int field holding the travel time, in seconds as the checks below treat
        /// it.
        /// </summary>
        static int TravelTime(MainForm form, string field) => (int)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        [Fact]
        public void GoogleCarRouteRunsStraightFromAToBInTheTimeOfItsLength()
        {
            MainForm form = RoutingForm();

            List<PointLatLng> route = form.makeGoogleRoute("driving", Web(A.Lat), Web(A.Lng), Web(B.Lat), Web(B.Lng));

            // A point about every 200 m, on the line A-B within the polyline's 0.00001 degree rounding.
            Assert.InRange(route.Count, 30, 40);
            Assert.Equal(A.Lat, route.First().Lat, 1e-5);
            Assert.Equal(A.Lng, route.First().Lng, 1e-5);
            Assert.Equal(B.Lat, route.Last().Lat, 1e-5);
            Assert.Equal(B.Lng, route.Last().Lng, 1e-5);
            // Each point's longitude must match the straight line through A and B at that point's
            // latitude, with 2e-5 of slack for rounding both coordinates.
            Assert.All(route, p => Assert.Equal(A.Lng + (p.Lat - A.Lat) * (B.Lng - A.Lng) / (B.Lat - A.Lat), p.Lng, 2e-5));
            // 7650 m at 16.67 m/s is about 459 s, and one second either side allows for truncation
            // to int.
            Assert.InRange(TravelTime(form, "GoogleTravelTimeDefault"), Metres(A, B) / CarSpeed - 1, Metres(A, B) / CarSpeed + 1);
        }

        [Fact]
        public void MapQuestFastestRouteGoesThroughTheWaypointInTheTimeOfItsLength()
        {
            var via = new PointLatLng(52.04, 4.34);
            MainForm form = RoutingForm(via);

            List<PointLatLng> route = form.makeMapquestXML("fastest", Web(A.Lat), Web(A.Lng), Web(B.Lat), Web(B.Lng), true);

            Assert.Equal(A, route.First());
            Assert.Contains(via, route);
            Assert.Equal(B, route.Last());
            // The fastest route bows away from the straight legs, so it is longer than they are.
            double length = route.Zip(route.Skip(1), Metres).Sum();
            Assert.True(length > Metres(A, via) + Metres(via, B));
            // The travel time is checked against the summed route length, not the straight legs.
            Assert.InRange(TravelTime(form, "MapquestTravelTimeDefault"), length / CarSpeed - 1, length / CarSpeed + 1);
        }

        [Fact]
        public void OverpassSearchForRestaurantsGivesThoseInTheBoundingBox()
        {
            string kv = OsmData.kvString(1, "amenity", "~", "restaurant", true, false);
            // FromLTRB takes left longitude, top latitude, right longitude and bottom latitude, so
            // the box spans 4.3540 to 4.3620 east and 52.0100 to 52.0140 north.
            RectLatLng box = RectLatLng.FromLTRB(4.3540, 52.0140, 4.3620, 52.0100);

            // The query ends by printing the node set ns1, and then the way set ws1 with geometry.
            XmlDocument doc = OsmData.QueryOverpass("?data=[timeout:25]" + OsmData.globalBboxString(box) + ";" +
                OsmData.MakeSelectString(kv, "", true, true, false) + ".ns1 out ;.ws1 out geom;");

            // stubs/webservices/delft.osm: the restaurants 2001 and 2002 and the building 112 lie in the box, 2003 outside it.
            Assert.Equal(new[] { "2001", "2002" }, doc.SelectNodes("/osm/node/@id").Cast<XmlNode>().Select(a => a.Value));
            // Every amenity tag on any returned node or way must be restaurant.
            Assert.All(doc.SelectNodes("/osm/*/tag[@k='amenity']/@v").Cast<XmlNode>(), v => Assert.Equal("restaurant", v.Value));
            XmlNode way = Assert.Single(doc.SelectNodes("/osm/way").Cast<XmlNode>());
            Assert.Equal("112", way.Attributes["id"].Value);
            // With out geom, each nd carries its own lat, so the outline is read without node
            // look-ups. The first and last values are equal, closing the ring.
            Assert.Equal(new[] { "52.0124", "52.0124", "52.01255", "52.01255", "52.0124" }, way.SelectNodes("nd/@lat").Cast<XmlNode>().Select(a => a.Value));
        }

        [Fact]
        public void ElevationLookUpGivesTheStandInHeightInWholeMetres()
        {
            foreach (PointLatLng p in new[] { A, new PointLatLng(46.2028, 6.146), new PointLatLng(-33.87, 151.21) })
            {
                // The same height formula the server uses, with the coordinates in degrees.
                double height = 120 + 80 * Math.Sin(50 * p.Lat) * Math.Cos(35 * p.Lng) + 25 * Math.Sin(310 * p.Lat + 170 * p.Lng);
                // (int) truncates toward zero, and the look-up returns that whole number as text.
                Assert.Equal(((int)height).ToString(), altitude.getAltitude(p.Lat, p.Lng));
            }
        }
    }
}
