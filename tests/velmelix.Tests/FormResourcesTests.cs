/*
 * Opens each window in Forms as its own theory case, checking that it can be created with its
 * resources, shown and closed without throwing, closing itself or waiting on a message box. xUnit
 * builds a new instance of the class for each case, so the constructor and Dispose run around
 * every window. The constructor creates a fresh database with one category and fills MainForm's
 * static lists and route fields, and Dispose takes that state out again. Each window is built and
 * shown on a separate STA thread, and any failure there is rethrown on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    // The windows need an X display (CI sets DISPLAY).
    // Left out, as they cannot be created or shown without an outside server: editAlias, uploadTrack and downloadTrack
    // (the GPX-exchange MySQL server, whose login is cut from the token behind the licence gate), weather and weatherview
    // (the weather server, asked in the constructor) and streetview (the Google Street View server, asked when shown).
    public class FormResourcesTests : IDisposable
    {
        /// <summary>
        /// The fixtures are static and shared by every case, so Dispose can remove the very same
        /// objects from MainForm's lists by reference.
        /// </summary>
        static readonly PointLatLng At = new PointLatLng(52.0, 4.3);
        /// <summary>
        /// Three track points a hundredth of a degree of latitude apart on one longitude; the 4 by
        /// 4 bitmaps fill the image parameter.
        /// </summary>
        static readonly Track MapTrack = new Track(new[] { 52.0, 52.01, 52.02 }.Select(lat => new TrackPoint(new PointLatLng(lat, 4.3), new Bitmap(4, 4))).ToList(), "track");
        static readonly WayPoint Via = new WayPoint("via", At, new Bitmap(4, 4));
        /// <summary>
        /// A relation with one member node at At, for the windows that work on an OSM relation.
        /// </summary>
        static readonly OsmMarker Relation = new OsmMarker(At, new Bitmap(4, 4))
        {
            OsmFeature = new OsmObject { ObjectType = ObjectTypes.relation, Members = new List<OsmMember> { new OsmMember("node", "1", "", "52.0", "4.3") } }
        };
        /// <summary>
        /// Field initializers run before the constructor body, so these capture MainForm's markers
        /// and hybrid route before the constructor replaces them, and Dispose puts them back.
        /// </summary>
        readonly WayPoint oldA = MainForm.markRouteA, oldB = MainForm.markRouteB;
        readonly Route oldHybridRoute = MainForm.HrMain;

        /// <summary>
        /// Each entry is a factory that is called only on the case's STA thread; a few first add a
        /// fixture to MainForm's lists, which Dispose removes again. The two windows that take
        /// showMessage get a lambda that discards the message and its title.
        /// </summary>
        static readonly Dictionary<string, Func<Form>> Forms = new Dictionary<string, Func<Form>>
        {
            { "ExportOsmData", () => new ExportOsmData() },
            { "glueRelationWays", () => { MainForm.OsmMarkerList.Add(Relation); return new glueRelationWays(); } },
            { "MakeTextLabel", () => new MakeTextLabel("label") },
            { "OsmIds", () => new OsmIds() },
            { "OsmObjectInfo", () => new OsmObjectInfo() },
            { "OsmStreets", () => new OsmStreets("streets", RectLatLng.Empty) { showMessage = (m, t) => { } } },
            { "Overpass", () => new Overpass("pois", RectLatLng.Empty) { showMessage = (m, t) => { } } },
            { "RoColourPicker", () => new RoColourPicker(Color.Red, true, true) },
            { "SaveOsmWays", () => new SaveOsmWays(Relation) },
            { "about", () => new about() },
            { "ConvertTracksToMapObjects", () => new ConvertTracksToMapObjects() },
            { "CrossMainForm", () => new CrossMainForm(At, 12, RectLatLng.Empty, new List<jmMapProvider> { new jmMapProvider(0, "OpenStreetMap", GMap.NET.MapProviders.GMapProviders.OpenStreetMap) }, false) },
            { "editBookmark", () => new editBookmark("home") },
            { "editCategories", () => new editCategories() },
            { "editCategory", () => new editCategory() },
            { "editFavCats", () => new editFavCats() },
            { "EditFavourites", () => new EditFavourites() },
            { "editWeatherList", () => new editWeatherList() },
            { "elevationChart", () => new elevationChart(MapTrack, "track") },
            { "ElevationProfiler", () => new ElevationProfiler() },
            { "exportFavourites", () => new exportFavourites() },
            { "exportRoute", () => new exportRoute("route") },
            { "exportTracks", () => new exportTracks() },
            { "exportWaypoints", () => new exportWaypoints("wp") },
            { "FilterOsmMarkers", () => new FilterOsmMarkers() },
            { "generateWaypoints", () => new generateWaypoints() },
            { "gpxAnalyzer", () => new gpxAnalyzer(DataFile(".gpx")) },
            { "importGpxFile", () => new importGpxFile(DataFile(".gpx"), "trk") },
            { "importKmlFile", () => new importKmlFile(DataFile(".kml"), "track") },
            // With waypoints on the map (left by another test) it would first ask whether to remove them.
            { "importKmlPoints", () => { MainForm.WaypointList.Clear(); return new importKmlPoints(DataFile(".kml")); } },
            { "IsolineForm", () => new IsolineForm(At) },
            { "kmlAnalyzer", () => new kmlAnalyzer(DataFile(".kml")) },
            { "SaveHybridRoute", () => new SaveHybridRoute() },
            { "saveMapObjectsAsFavourites", () => new saveMapObjectsAsFavourites() },
            { "saveOsmMarkersAsFavourites", () => new saveOsmMarkersAsFavourites() },
            { "savePoisAsFavourites", () => new savePoisAsFavourites() },
            { "SearchGooglePois", () => new SearchGooglePois("") },
            { "selectHybridRoute", () => new selectHybridRoute(new GeoRoute("mapquest"), new GeoRoute("bing"), new GeoRoute("google")) },
            { "selectRoute", () => new selectRoute() },
            { "selectSearchResult", () => new selectSearchResult(new List<BingLocation>(), At, "cafe", 100) },
            { "showBigPicture", () => new showBigPicture(Pictures(), 0) },
            { "ShowCategories", () => new ShowCategories() },
            { "splitSaveTrack", () => new splitSaveTrack(0, 1) },
            { "streetviewSavePicture", () => new streetviewSavePicture(new Bitmap(120, 90), "view", At, "velmelix") },
            { "TrackEdit", () => new TrackEdit() },
            { "waypointsListEdit", () => { MainForm.WaypointList.Add(Via); return new waypointsListEdit(); } },
        };

        /// <summary>
        /// Yields one object array per key, so MemberData makes each window a separate case named
        /// by its key.
        /// </summary>
        public static IEnumerable<object[]> FormNames => Forms.Keys.Select(name => new object[] { name });

        /// <summary>
        /// What the main window holds when these windows are opened from it: a database with a category, a track,
        /// the route markers A and B and a hybrid route with a waypoint (and for two windows a waypoint or an OSM relation).
        /// </summary>
        public FormResourcesTests()
        {
            // A unique .sqlite file per instance, so each case starts from a newly created
            // database.
            string dbFile = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ".sqlite");
            foreach (SQLiteConnection cn in new[] { db_manage.cnVelmelix, db_manage.cnLookup, db_manage.cnIdLookup, db_manage.cnSettings, db_manage.cnDb_manage, db_manage.cnFavourites2 })
            {
                cn.Close();
                cn.ConnectionString = "Data Source=" + dbFile + ";Version=3;";
            }
            db_manage.dbCreate(dbFile);
            db_manage.cnSettings.Open();
            // The one category the windows that read categories find in the new database.
            new SQLiteCommand("INSERT INTO categories (ca_order, ca_name, ca_icon_filename, ca_color, ca_icon_size, ca_stem) VALUES (-1, 'Cafes', '', '#ff0000', 20, 1);", db_manage.cnSettings).ExecuteNonQuery();
            db_manage.cnSettings.Close();

            // The track goes both into TrackList and onto the tracks overlay, and Dispose removes
            // it from both.
            MainForm.TrackList.Add(MapTrack);
            MainForm.ovlTracks.Routes.Add(MapTrack);
            // A and B lie 0.02 degrees of latitude apart, at the first and last points of
            // MapTrack.
            MainForm.markRouteA = new WayPoint("A", At, new Bitmap(4, 4));
            MainForm.markRouteB = new WayPoint("B", new PointLatLng(52.02, 4.3), new Bitmap(4, 4));
            MainForm.ovlRouteMarkers.Markers.Add(MainForm.markRouteA);
            MainForm.ovlRouteMarkers.Markers.Add(MainForm.markRouteB);
            // The hybrid route starts with marker A as its only waypoint.
            MainForm.HrMain = new Route();
            MainForm.HrMain.Waypoints.Add(MainForm.markRouteA);
        }

        /// <summary>
        /// Removes every fixture that the constructor or a factory may have added, then restores
        /// the captured markers and hybrid route.
        /// </summary>
        public void Dispose()
        {
            MainForm.TrackList.Remove(MapTrack);
            MainForm.ovlTracks.Routes.Remove(MapTrack);
            MainForm.WaypointList.Remove(Via);
            MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
            MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteB);
            MainForm.markRouteA = oldA;
            MainForm.markRouteB = oldB;
            MainForm.HrMain = oldHybridRoute;
            MainForm.OsmMarkerList.Remove(Relation);
        }

        /// <summary>A small gpx or kml file with one point and one line, as the import and analyse windows are given.</summary>
        static string DataFile(string p_extension)
        {
            // The name is fixed for each extension, so each call rewrites the same file, and a
            // .gpx file and a .kml file can exist side by side.
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-forms" + p_extension);
            // KML lists coordinates as longitude, latitude, altitude, so "4.3,52,0" is the same
            // point as the GPX waypoint at lat 52, lon 4.3.
            File.WriteAllText(file, p_extension == ".gpx"
                ? "<?xml version=\"1.0\"?><gpx version=\"1.1\" creator=\"test\" xmlns=\"http://www.topografix.com/GPX/1/1\"><wpt lat=\"52\" lon=\"4.3\"><name>w</name></wpt>" +
                  "<trk><name>t</name><trkseg><trkpt lat=\"52\" lon=\"4.3\"/><trkpt lat=\"52.01\" lon=\"4.31\"/></trkseg></trk></gpx>"
                : "<?xml version=\"1.0\"?><kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document><Placemark><name>p</name><Point><coordinates>4.3,52,0</coordinates></Point></Placemark>" +
                  "<Placemark><name>l</name><LineString><coordinates>4.3,52,0 4.31,52.01,0</coordinates></LineString></Placemark></Document></kml>");
            return file;
        }

        /// <summary>One favourite's picture, as the picture window reads them from the database.</summary>
        static DataTable Pictures()
        {
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-picture.png");
            // A blank 40 by 30 image written to a fixed path; with no format given, Save writes
            // this in-memory bitmap as PNG and overwrites it on each call.
            new Bitmap(40, 30).Save(file);
            var pictures = new DataTable();
            pictures.Columns.Add("fp_picture_file");
            pictures.Columns.Add("fp_rotate");
            // The picture path and a rotation of "0"; both are strings because the columns were
            // added without a type.
            pictures.Rows.Add(file, "0");
            return pictures;
        }

        [Theory]
        [MemberData(nameof(FormNames))]
        public void FormOpensWithItsResourcesAndCloses(string p_form)
        {
            // On its own STA thread, as the program's UI thread is; a message box that would wait for a click fails the test.
            Exception failure = null;
            // The window's exception is kept and rethrown after Join, because a failure on this
            // thread would not otherwise reach xUnit as this test's failure. IsBackground keeps a
            // hung thread from holding the process open.
            var thread = new Thread(() =>
            {
                try
                {
                    // The factory is called here, so the window and its handle belong to this STA
                    // thread.
                    using (Form form = Forms[p_form]())
                    {
                        form.Show();
                        // Lets queued messages run, such as the Shown event that Show posts, so a
                        // window that closes or fails while showing does so before the check.
                        Application.DoEvents();
                        Assert.False(form.IsDisposed, p_form + " closed itself");
                        form.Close();
                    }
                }
                catch (Exception e) { failure = e; }
            }) { IsBackground = true };
            // The apartment state can only be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join waits up to 30000 ms, which is 30 seconds, and returns false if the thread is
            // still running.
            Assert.True(thread.Join(30000), p_form + " did not close: a message box waits");
            // ExceptionDispatchInfo rethrows the failure with its original stack trace from the
            // window's thread.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }
}
