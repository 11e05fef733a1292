/*
 * Tests for the waypoint generator, the anchor radius dialog, the bookmark database calls and the
 * waypoint edit grid, run against the program's static state on MainForm. Each window is built on
 * an STA thread, through OnStaThread or Ui.OnSta. The tests read the results straight from
 * MainForm's lists and overlays. Where a test replaces shared lists or routes, it keeps the old
 * ones and puts them back in a finally block, so later tests see the state they expect.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.Projections;
using GMap.NET.WindowsForms;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    // Waypoints, the map anchor and bookmarks (favourites are in the Favourites tests).
    // The windows need an X display (CI sets DISPLAY).
    public class WaypointsMarkersBookmarksJobsTests : IClassFixture<WebServicesStandIn>
    {
        /// <summary>
        /// Builds a random name under the temp directory and adds the given extension.
        /// Path.GetRandomFileName creates no file, so the path is new and empty until a test writes
        /// to it.
        /// </summary>
        static string TempFile(string p_ext) => Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + p_ext);

        /// <summary>
        /// GMap.NET's GetDistance returns kilometres, so every distance assertion in these tests is
        /// in km.
        /// </summary>
        static double Km(PointLatLng p_a, PointLatLng p_b) => MercatorProjection.Instance.GetDistance(p_a, p_b);

        // Runs p_body on an STA thread, as the program's UI thread is.
        static void OnStaThread(Action p_body)
        {
            // The worker thread cannot throw into the test thread, so any exception is stored here
            // and rethrown after Join.
            Exception failure = null;
            // IsBackground lets the test process end even if a window never closes and the thread
            // is still blocked.
            var thread = new Thread(() => { try { p_body(); } catch (Exception e) { failure = e; } }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join waits at most 60 s; a modal message box would block the thread, and the test
            // fails here instead of hanging.
            Assert.True(thread.Join(60000), "the window did not close: a message box waits");
            // ExceptionDispatchInfo rethrows the original exception with its own stack trace, not
            // one pointing at this helper.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void WaypointsGeneratedOnARouteLieAlongItAtTheChosenSpacing()
        {
            // The dialog offers the routes of these overlays; only this test's route is left in them.
            GMapOverlay[] overlays = { MainForm.ovlRouteMapQuest, MainForm.ovlRouteMapQuestShortest, MainForm.ovlRouteGoogle,
                MainForm.ovlRouteBing, MainForm.ovlRouteBingShortest, MainForm.ovlRouteGPXRoute, MainForm.ovlTracks };
            // ToList takes a copy of each overlay's routes, so clearing the overlays below does
            // not lose them.
            List<GMapRoute>[] kept = overlays.Select(o => o.Routes.ToList()).ToArray();
            List<WayPoint> keptWaypoints = MainForm.WaypointList;
            foreach (GMapOverlay o in overlays) o.Routes.Clear();
            // 10 points due north, 1 km apart: 9 km.
            var start = new PointLatLng(46.19, 6.14);
            // One degree of latitude is about 111.195 km on a 6371 km sphere, so i / 111.195 puts
            // point i about i km north of start; points 0 to 9 give 9 km.
            var points = Enumerable.Range(0, 10).Select(i => new PointLatLng(start.Lat + i / 111.195, start.Lng)).ToList();
            MainForm.ovlRouteGoogle.Routes.Add(new GeoRoute(points, "Google"));
            // and 4 points due east, 10 km apart: 30 km.
            var east = Enumerable.Range(0, 4).Select(i => new PointLatLng(start.Lat, start.Lng + i * 10 / (111.195 * Math.Cos(start.Lat * Math.PI / 180)))).ToList();
            MainForm.ovlRouteGPXRoute.Routes.Add(new GeoRoute(east, "GPX"));
            // A fresh list, so only what the dialog generates is counted.
            MainForm.WaypointList = new List<WayPoint>();
            try
            {
                Ui.OnSta(() =>
                {
                    // It opens with a waypoint every half the length, whole km: 4 km.
                    using (var dialog = new generateWaypoints())
                    {
                        // On the 9 km route, half is 4.5 km, cut to 4 km. That gives waypoints at
                        // 4 and 8 km; a third at 12 km would lie past the end.
                        Assert.Equal(2, MainForm.WaypointList.Count);
                        Assert.Equal(4, Km(start, MainForm.WaypointList[0].Position), 2);
                        Assert.Equal(8, Km(start, MainForm.WaypointList[1].Position), 2);
                        Assert.All(MainForm.WaypointList, w => Assert.Equal(start.Lng, w.Position.Lng, 6));
                        // Sequence numbers start at 1 and follow the order along the route.
                        Assert.Equal(new[] { 1, 2 }, MainForm.WaypointList.Select(w => w.SequenceNr));
                        // The overlay holds the same waypoint objects as the list, in the same
                        // order.
                        Assert.Equal(MainForm.WaypointList, MainForm.ovlWaypoints.Markers.Cast<WayPoint>());

                        // One waypoint in number mode, then the 30 km route chosen: the first lies halfway along that route.
                        Func<string, object> field = p_name => dialog.GetType().GetField(p_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        ((RadioButton)field("rbnNumber")).Checked = true;
                        ((ComboBox)field("cmbSource")).SelectedItem = "GPX route";
                        // Changing the mode and the source regenerates the waypoints; every one
                        // now lies on the eastward line at the start latitude.
                        Assert.All(MainForm.WaypointList, w => Assert.Equal(start.Lat, w.Position.Lat, 6));
                        // With one waypoint on the 30 km route, it sits at the midpoint, 15 km
                        // from start.
                        Assert.Equal(15, Km(start, MainForm.WaypointList[0].Position), 1);
                    }

                    // A route shorter than 1 km gets no waypoints, and the dialog opens.
                    MainForm.ovlRouteGPXRoute.Routes.Clear();
                    MainForm.ovlRouteGoogle.Routes.Clear();
                    // The first three points (0, 1, 2 km) have their offsets divided by 4, which
                    // gives 0, 0.25 and 0.5 km: a 0.5 km route.
                    MainForm.ovlRouteGoogle.Routes.Add(new GeoRoute(points.Take(3).Select(p => new PointLatLng(start.Lat + (p.Lat - start.Lat) / 4, p.Lng)).ToList(), "Google"));
                    using (new generateWaypoints())
                    {
                        // Being shorter than 1 km yields no waypoints, and building the dialog
                        // does not throw.
                        Assert.Empty(MainForm.WaypointList);
                    }
                });
            }
            finally
            {
                // The generated waypoints were added as markers, so they are removed before the
                // old list is put back.
                MainForm.ovlWaypoints.Markers.Clear();
                MainForm.WaypointList = keptWaypoints;
                for (int i = 0; i < overlays.Length; i++)
                {
                    overlays[i].Routes.Clear();
                    // Routes are re-added in their saved order, overlay by overlay.
                    foreach (GMapRoute r in kept[i]) overlays[i].Routes.Add(r);
                }
            }
        }

        [Fact]
        public void AnchorCircleHasHalfTheOfferedRadiusAndIsSavedAsACircleMapObject()
        {
            MapObjectsTests.UseTemporaryDatabase();
            // Metric units, so the offered radius of 5.0 is read as km.
            MainForm.LengthUnit = "metric";
            var anchor = new PointLatLng(46.2, 6.15);

            OnStaThread(() =>
            {
                using (var dialog = new Radius(0, anchor, 5.0))
                {
                    dialog.Show();
                    // The anchor and its circle, 2.5 km (half of 5) around it.
                    GeoSurface circle = MainForm.ovlMapMarkers.Polygons.Cast<GeoSurface>().Single(s => s.GroupId == MainForm.AnchorGroupId);
                    // Three decimals of km is a 1 m tolerance on every point of the circle.
                    Assert.All(circle.Points, p => Assert.Equal(2.5, Km(anchor, p), 3));
                    Assert.Equal(anchor, MainForm.AnchorPosition);

                    // Find with true searches nested containers too; [0] takes the first control
                    // with that name.
                    dialog.Controls.Find("txbName", true)[0].Text = "Walk radius";
                    ((Button)dialog.Controls.Find("btnSaveAsMapObject", true)[0]).PerformClick();

                    MapObject saved = MainForm.MapObjectList.Single(m => m.Name == "Walk radius");
                    Assert.Equal("circle", saved.Type);
                    Assert.Equal(anchor.Lat, saved.CenterPosition.Lat, 5);
                    Assert.Equal(anchor.Lng, saved.CenterPosition.Lng, 5);
                    // The saved object keeps every vertex of the drawn circle.
                    Assert.Equal(circle.Points.Count, saved.Points.Count);
                    Assert.All(saved.Points, p => Assert.Equal(2.5, Km(anchor, p), 3));
                    // Once saved, the live anchor is taken off the map.
                    Assert.Equal(0, MainForm.AnchorGroupId);
                    // No polygon with a group id above 0 remains, so the saved circle is not left
                    // behind as a live anchor.
                    Assert.DoesNotContain(MainForm.ovlMapMarkers.Polygons.Cast<GeoSurface>(), s => s.GroupId > 0);
                    dialog.Close();
                }
            });
        }

        [Fact]
        public void BookmarkNamedByTheAddressIsListedRenamedAndDeleted()
        {
            string dbFile = TempFile(".sqlite");
            // Each shared connection is closed before its connection string changes, and every one
            // points at the same temporary file.
            foreach (SQLiteConnection cn in new[] { db_manage.cnVelmelix, db_manage.cnLookup, db_manage.cnIdLookup, db_manage.cnSettings, db_manage.cnDb_manage, db_manage.cnFavourites2 })
            {
                cn.Close();
                cn.ConnectionString = "Data Source=" + dbFile + ";Version=3;";
            }
            db_manage.dbCreate(dbFile);
            MainForm.BookmarkList = new List<Bookmark>();
            var square = new PointLatLng(46.2044, 6.1432);

            // Key M names the bookmark after the address of the point (from the stand-in's reverse geocoding).
            string address = geocode.getAddressFromLatLonBing(square);
            Assert.False(string.IsNullOrEmpty(address));
            db_manage.AddBookmark(address, square.Lat, square.Lng);
            // AddBookmark returns the new row's id, which the later edit and delete calls use.
            int zoo = db_manage.AddBookmark("Zoo", 46.25, 6.1);
            db_manage.readBookmarks();

            // readBookmarks is expected to list names in case-insensitive alphabetical order.
            Assert.Equal(new[] { address, "Zoo" }.OrderBy(n => n, StringComparer.OrdinalIgnoreCase), MainForm.BookmarkList.Select(b => b.Name));
            Bookmark first = MainForm.BookmarkList.Single(b => b.Name == address);
            // The stored coordinates come back accurate to six decimals.
            Assert.Equal(square.Lat, first.Position.Lat, 6);
            Assert.Equal(square.Lng, first.Position.Lng, 6);

            // Editing keeps the id and changes the name; the other bookmark is then deleted by its
            // id.
            db_manage.EditBookmark(zoo, "Animal park", 46.25, 6.1);
            db_manage.DeleteBookmark(first.Id);
            db_manage.readBookmarks();
            Bookmark left = Assert.Single(MainForm.BookmarkList);
            Assert.Equal("Animal park", left.Name);
            Assert.Equal(zoo, left.Id);
            Assert.Equal(new PointLatLng(46.25, 6.1), left.Position);

            db_manage.DeleteBookmark(zoo);
            db_manage.readBookmarks();
            // Deleting the last bookmark leaves an empty list, not a stale one.
            Assert.Empty(MainForm.BookmarkList);
        }

        [Fact]
        public void SortingTheWaypointEditListByNameKeepsEachNameOnItsWaypoint()
        {
            List<WayPoint> keptWaypoints = MainForm.WaypointList;
            // B is listed before A; the 4×4 bitmaps only fill the icon argument.
            MainForm.WaypointList = new List<WayPoint> { new WayPoint("B", new PointLatLng(46.2, 6.1), new Bitmap(4, 4)), new WayPoint("A", new PointLatLng(46.3, 6.2), new Bitmap(4, 4)) };
            try
            {
                OnStaThread(() =>
                {
                    using (var edit = new waypointsListEdit())
                    {
                        edit.Show();
                        var grid = (DataGridView)edit.Controls.Find("dgvWaypointsList", true)[0];
                        // OnColumnHeaderMouseClick is protected, so it is invoked by reflection.
                        // Row index -1 marks a header click on the name column, as a user sorting
                        // the grid would make.
                        typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(grid.Columns["name"].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                        Ui.Click(edit, "BtnCloseClick");
                    }
                });
                // After the grid is sorted and closed, the list keeps its B, A order, and B still
                // holds its own position (46.2), so sorting did not mix names and points.
                Assert.Equal(new[] { "B", "A" }, MainForm.WaypointList.Select(w => w.Name));
                Assert.Equal(46.2, MainForm.WaypointList[0].Position.Lat, 6);
            }
            finally
            {
                MainForm.WaypointList = keptWaypoints;
            }
        }
    }
}
