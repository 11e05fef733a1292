/*
 * Tests for the OpenStreetMap helpers. They cover Overpass query parts and the bounding-box header
 * from OsmData, gluing relation member ways into lines and polygons, joining loose lines that
 * touch end to end, and writing selected OSM markers as GPX. The relation tests build nodes with
 * coordinates as invariant-culture strings, because OsmNd takes latitude and longitude as text.
 * Glued results are checked point by point, so both the order and the direction of the output
 * matter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    public class OsmTests
    {
        [Fact]
        public void OverpassQueryPartsForKeyValueInBoundingBox()
        {
            // Built as the basic-mode search of the Overpass window builds them.
            string kv = OsmData.kvString(1, "amenity", "~", "cafe", true, false);
            // The ',i' in the result is Overpass's flag for a case-insensitive regular-expression
            // match on the value.
            Assert.Equal("['amenity'~'cafe',i]", kv);
            // With nodes and ways both chosen, the parts are grouped in parentheses with a
            // trailing space; with nodes only, the node part stands alone. Each part stores its
            // result in a named set, .ns1 or .ws1.
            Assert.Equal("(node['amenity'~'cafe',i]->.ns1;way['amenity'~'cafe',i]->.ws1;); ", OsmData.MakeSelectString(kv, "", true, true, false));
            Assert.Equal("node['amenity'~'cafe',i]->.ns1;", OsmData.MakeSelectString(kv, "", true, false, false));

            // Overpass wants south, west, north, east.
            RectLatLng box = RectLatLng.FromLTRB(4.3512, 52.0234, 4.3789, 52.0011);
            Assert.Equal("[bbox:52.0011, 4.3512, 52.0234, 4.3789]", OsmData.globalBboxString(box));
            // An empty rectangle gives no header at all, not a zero-sized box.
            Assert.Equal("", OsmData.globalBboxString(RectLatLng.Empty));
        }

        static List<OsmNd> Nodes(params string[] lons)
        {
            // Every node lies at latitude 52.0 and takes its id from its longitude, so the same
            // longitude in two ways gives nodes with the same id.
            return lons.Select(lon => new OsmNd("n" + lon, "52.0", lon)).ToList();
        }

        [Fact]
        public void TwoWaysSharingAnEndAreGluedIntoOneLine()
        {
            var relation = new OsmRelation("7");
            relation.Members.Add(new OsmMember("way", "1", "outer", Nodes("4.0", "4.1", "4.2")));
            // Drawn the other way round: it ends where the first way ends, so it must be inverted.
            relation.Members.Add(new OsmMember("way", "2", "outer", Nodes("4.4", "4.3", "4.2")));
            var lines = new List<GeoLine>();
            var polygons = new List<GeoSurface>();

            // Results are added to the two lists passed by ref; the last argument is 0.
            GlueRelationMembers.makeTracksAndPolygonsFromrelationMembers(relation, ref lines, ref polygons, 0);

            Assert.Empty(polygons);
            GeoLine line = Assert.Single(lines);
            // Way 2 is reversed and appended after the shared end at 4.2, which appears only once
            // in the result.
            Assert.Equal(new[] { 4.0, 4.1, 4.2, 4.3, 4.4 }, line.Points.Select(p => p.Lng));
            Assert.All(line.Points, p => Assert.Equal(52.0, p.Lat));
        }

        /// <summary>
        /// The corners of a square: P0 and P1 on the southern edge, P2 and P3 on the northern edge,
        /// in ring order.
        /// </summary>
        static readonly PointLatLng P0 = new PointLatLng(52.0, 4.0), P1 = new PointLatLng(52.0, 4.1), P2 = new PointLatLng(52.1, 4.1), P3 = new PointLatLng(52.1, 4.0);

        static OsmMember Way(string id, string role, params PointLatLng[] points)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            // Node ids come from the point's text, so equal points in different ways get equal
            // ids, which lets the glue match shared ends.
            return new OsmMember("way", id, role, points.Select(p => new OsmNd("n" + p, p.Lat.ToString(inv), p.Lng.ToString(inv))).ToList());
        }

        [Fact]
        public void OuterWaysOutOfRingOrderAroundAnInnerWayAreGluedIntoOnePolygon()
        {
            var relation = new OsmRelation("8");
            relation.Members.Add(Way("1", "outer", P0, P1));
            relation.Members.Add(Way("3", "outer", P2, P3));
            // The inner way starts and ends at the same point and lies wholly inside the square.
            relation.Members.Add(Way("9", "inner", new PointLatLng(52.05, 4.05), new PointLatLng(52.06, 4.05), new PointLatLng(52.06, 4.06), new PointLatLng(52.05, 4.05)));
            relation.Members.Add(Way("2", "outer", P1, P2));
            // The outer ways arrive as 1, 3, 2, 4, so the glue has to reorder them into the ring
            // 1, 2, 3, 4.
            relation.Members.Add(Way("4", "outer", P3, P0));
            var lines = new List<GeoLine>();
            var polygons = new List<GeoSurface>();

            GlueRelationMembers.makeTracksAndPolygonsFromrelationMembers(relation, ref lines, ref polygons, 0);

            Assert.Empty(lines);
            // Two polygons result: the outer ring first and the inner way second; only the outer
            // ring is checked point by point.
            Assert.Equal(2, polygons.Count);
            // The closed ring repeats P0 at its end.
            Assert.Equal(new[] { P0, P1, P2, P3, P0 }, polygons[0].Points);
        }

        [Fact]
        public void LinesGivenOutOfOrderAreConnectedIntoOne()
        {
            var a = new GeoLine(new List<PointLatLng> { P0, P1 }, "a");
            var c = new GeoLine(new List<PointLatLng> { P2, P3 }, "c");
            var b = new GeoLine(new List<PointLatLng> { P1, P2 }, "b");

            // The glue window's default gap is 20 m.
            GeoLine line = Assert.Single(ConnectLines.ConnectGeoLines(new List<GeoLine> { a, c, b }, 20));
            Assert.Equal(new[] { P0, P1, P2, P3 }, line.Points);
        }

        /// <summary>
        /// Builds a marker whose tag text is type:id, with an OsmFeature that carries a name tag.
        /// The type node makes a point object, and any other type makes a line way.
        /// </summary>
        static OsmMarker Marker(string type, string id, double lat, double lon, string name, bool selected)
        {
            OsmMarker marker = OsmMarker.makeOsmMarker(new PointLatLng(lat, lon), new Bitmap(9, 9), name, type + ":" + id, "");
            marker.OsmFeature = new OsmObject(id, lat.ToString(System.Globalization.CultureInfo.InvariantCulture), lon.ToString(System.Globalization.CultureInfo.InvariantCulture), new List<OsmTag> { new OsmTag("name", name) });
            marker.OsmFeature.ObjectType = type == "node" ? ObjectTypes.node : ObjectTypes.way_line;
            marker.Selected = selected;
            return marker;
        }

        [Fact]
        public void SelectedOsmMarkersAreWrittenAsGpx()
        {
            OsmMarker cafe = Marker("node", "101", 52.011612, 4.357104, "De Kroon", true);
            cafe.OsmFeature.AddTag("amenity", "cafe");
            OsmMarker notSelected = Marker("node", "102", 52.0125, 4.3581, "Bakker", false);
            OsmMarker street = Marker("way", "201", 52.0121, 4.3562, "Oude Delft", true);
            street.OsmFeature.Nds.Add(new OsmNd("301", "52.0118", "4.3559"));
            street.OsmFeature.Nds.Add(new OsmNd("302", "52.0124", "4.3565"));
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ".gpx");

            // nodes, line ways, no polygons; tags in desc, ids, no length or area
            XmlWriterOsm.WriteOsmDataAsGpx(file, new List<OsmMarker> { cafe, notSelected, street }, true, true, false, true, false, true, false, false);

            var doc = new XmlDocument();
            doc.Load(file);
            // Only the selected node becomes a waypoint; the unselected node is left out.
            XmlNode wpt = Assert.Single(doc.SelectNodes("/gpx/wpt").Cast<XmlNode>());
            Assert.Equal(52.011612, double.Parse(wpt.Attributes["lat"].Value, System.Globalization.CultureInfo.InvariantCulture), 5);
            Assert.Equal(4.357104, double.Parse(wpt.Attributes["lon"].Value, System.Globalization.CultureInfo.InvariantCulture), 5);
            Assert.Equal("De Kroon", wpt.SelectSingleNode("name").InnerText);
            // Tags are written into desc in the form key = value.
            Assert.Contains("amenity = cafe", wpt.SelectSingleNode("desc").InnerText);
            Assert.Equal("101", wpt.SelectSingleNode("extensions/id").InnerText);

            XmlNode trk = Assert.Single(doc.SelectNodes("/gpx/trk").Cast<XmlNode>());
            Assert.Equal("Oude Delft", trk.SelectSingleNode("name").InnerText);
            XmlNodeList trkpts = trk.SelectNodes("trkseg/trkpt");
            Assert.Equal(2, trkpts.Count);
            // Track point coordinates are copied from the node strings as given, so they are
            // compared as text.
            Assert.Equal("52.0118", trkpts[0].Attributes["lat"].Value);
            Assert.Equal("4.3565", trkpts[1].Attributes["lon"].Value);
        }
    }
}
