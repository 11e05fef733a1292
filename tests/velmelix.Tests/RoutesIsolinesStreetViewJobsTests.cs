/*
 * Drives the route collection, the GPX round trip of a hybrid route, point insertion into a hybrid
 * segment, the isoline dialog and the street view window through their real forms, using
 * reflection to set private fields and call private click handlers. Tests that build forms run
 * inside OnStaThread. OnStaThread fails the test if the body has not finished within a minute, and
 * it rethrows any exception from that thread. MainForm keeps its overlays, routeCollection and
 * HrMain in static members, so each test clears what it drew or restores HrMain for later tests.
 * The class fixture starts WebServicesStandIn once, so isoline and street view requests reach the
 * local server.
 */
using System;
using System.Collections.Generic;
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
    // The route collection, hybrid routes, isolines and street view; A-B routes and
    // point information are in the web services tests. The windows need an X display (CI sets DISPLAY).
    public class RoutesIsolinesStreetViewJobsTests : IClassFixture<WebServicesStandIn>
    {
        /// <summary>
        /// Shared start point, used for the collected routes, the manual segment and the isoline
        /// centre.
        /// </summary>
        static readonly PointLatLng Centre = new PointLatLng(52.0116, 4.3585);

        /// <summary>
        /// Reads a private instance field by name. If no field has that name, GetField returns null
        /// and the call fails with a NullReferenceException, so a renamed field fails the test.
        /// </summary>
        static T Field<T>(object p_owner, string p_name) =>
            (T)p_owner.GetType().GetField(p_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_owner);

        /// <summary>
        /// Calls a private event handler as a click would, with a null sender and EventArgs.Empty.
        /// An exception in the handler arrives wrapped in a TargetInvocationException.
        /// </summary>
        static void Call(object p_owner, string p_name) =>
            p_owner.GetType().GetMethod(p_name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_owner, new object[] { null, EventArgs.Empty });

        // Runs p_body on an STA thread, as the program's UI thread is.
        static void OnStaThread(Action p_body)
        {
            // Captured by the lambda so that an exception on the worker thread can be rethrown on
            // the test thread.
            Exception failure = null;
            // A background thread, so a hung body, such as a modal box nobody answers, does not
            // keep the test process alive after Join gives up.
            var thread = new Thread(() => { try { p_body(); } catch (Exception e) { failure = e; } }) { IsBackground = true };
            // Windows Forms controls and message boxes need a single-threaded apartment, and this
            // must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the window did not close: a message box waits");
            // ExceptionDispatchInfo keeps the original stack trace, which a plain throw here would
            // replace.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void ShowingTheRouteCollectionAfterOkDrawsOnlyTheCollectedRoutesInYellowGreen()
        {
            OnStaThread(() =>
            {
                // The only route expected on the map afterwards.
                var collected = new GeoRoute(new List<PointLatLng> { Centre, new PointLatLng(52.02, 4.37) }, "Google route car");
                // Answers the question "All other routes and tracks will be removed" (and any other) with its Ok button.
                var ok = new System.Windows.Forms.Timer { Interval = 200 };
                // Timer ticks only arrive while a message loop runs on this thread, which the
                // modal MessageForm supplies. Each tick clicks the AcceptButton of the first open
                // MessageForm.
                ok.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is MessageForm) { ((IButtonControl)f.AcceptButton).PerformClick(); break; } };
                ok.Start();
                using (var form = new MainForm(new string[0]))
                {
                    // A route already on the Google overlay, which must be gone afterwards.
                    MainForm.ovlRouteGoogle.Routes.Add(new GeoRoute(new List<PointLatLng> { Centre, new PointLatLng(52.03, 4.35) }, "shown"));
                    // routeCollection is static, so an earlier test may have filled it.
                    MainForm.routeCollection.Clear();
                    MainForm.routeCollection.Add(collected);
                    Call(form, "ShowRoutesCollectionToolStripMenuItemClick");

                    Assert.Empty(MainForm.ovlRouteGoogle.Routes);
                    GMapRoute shown = Assert.Single(MainForm.ovlRouteGPXRoute.Routes);
                    Assert.Equal(collected.Points, shown.Points);
                    // Compared as ARGB values because Color equality also compares names, so a
                    // named color and an unnamed one with the same ARGB would differ.
                    Assert.Equal(Color.YellowGreen.ToArgb(), shown.Stroke.Color.ToArgb());
                    // The static overlays outlive the form, so they are emptied for later tests.
                    MainForm.ovlRouteGPXRoute.Routes.Clear();
                    MainForm.routeCollection.Clear();
                }
                ok.Stop();
            });
        }

        [Fact]
        public void HybridRouteSavedAsGpxIsImportedWithItsSegmentsAndWaypoints()
        {
            // HrMain is static. It is saved here and restored in finally, even when an assert
            // fails.
            Route kept = MainForm.HrMain;
            // A random file name, so concurrent runs do not share the file.
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ".gpx");
            try
            {
                var a = new PointLatLng(52.0116, 4.3585); var b = new PointLatLng(52.0205, 4.3512); var c = new PointLatLng(52.0251, 4.3633);
                var route = new Route();
                // One automatic segment with a provider and one manual segment sharing point b, so
                // the round trip must keep each segment's type, points and provider.
                route.AddRouteSegment(new RouteSegment(new List<PointLatLng> { a, new PointLatLng(52.015, 4.356), b }, "Route segment", RouteTypes.HRautomaticSegment, "Google"));
                route.AddRouteSegment(new RouteSegment(new List<PointLatLng> { b, c }, "Route segment", RouteTypes.HRmanualSegment, "Manual"));
                foreach (var (name, p) in new[] { ("Start", a), ("Bridge", b), ("End", c) })
                    route.AddWaypoint(new WayPoint(name, p, new Bitmap(4, 4)));

                // The assert after the save checks that saving leaves the waypoint order of the
                // source route unchanged.
                GPXwriter.saveHybridRoute(file, "Tour", route, "rte", true, true, true);
                Assert.Equal(new[] { "Start", "Bridge", "End" }, route.Waypoints.Select(w => w.Name));
                // An empty route, so anything found afterwards can only have come from the file.
                MainForm.HrMain = new Route();
                // The import fills the static MainForm.HrMain, which is read back below, instead
                // of returning a route.
                importHybridRoute1.importGRouteAndWaypoints(file);

                Assert.Equal("Tour", MainForm.HrMain.Name);
                Assert.Equal(new[] { "Start", "Bridge", "End" }, MainForm.HrMain.Waypoints.Select(w => w.Name));
                Assert.Equal(2, MainForm.HrMain.SegmentCount);
                // Segments are compared by index, matching type and points for each of the two.
                for (int i = 0; i < 2; i++)
                {
                    RouteSegment saved = route.GetRouteSegmentByIndex(i), read = MainForm.HrMain.GetRouteSegmentByIndex(i);
                    Assert.Equal(saved.RouteType, read.RouteType);
                    Assert.Equal(saved.Points, read.Points);
                }
                Assert.Equal("Google", MainForm.HrMain.GetRouteSegmentByIndex(0).RouteProvider);
            }
            finally
            {
                MainForm.HrMain = kept;
                // File.Delete does not throw when the file was never written.
                File.Delete(file);
            }
        }

        [Fact]
        public void PointInsertedIntoAHybridRouteSegmentIsDrawnWhereItsRoutepointIs()
        {
            Route kept = MainForm.HrMain;
            try
            {
                OnStaThread(() =>
                {
                    using (var form = new MainForm(new string[0]))
                    {
                        MainForm.HrMain = new Route();
                        // One manual segment with three routepoints, so an insertion should give
                        // four.
                        MainForm.HrMain.AddRouteSegment(new RouteSegment(new List<PointLatLng> { Centre, new PointLatLng(52.0205, 4.3512), new PointLatLng(52.0251, 4.3633) }, "Route segment", RouteTypes.HRmanualSegment, "Manual"));
                        // "Insert point" from the context menu of the segment's second routepoint.
                        form.GetType().GetField("clickedHrRoutepoint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, MainForm.HrMain.GetRouteSegmentByIndex(0).Routepoints[1]);
                        // The handler reads clickedHrRoutepoint, which was set just above the way
                        // the context menu would set it.
                        Call(form, "InsertHrManualPoint_Click");

                        // The redrawn segment is taken as the last route on the automatic hybrid
                        // overlay and cast back to RouteSegment.
                        RouteSegment drawn = (RouteSegment)MainForm.ovlHybridRoutesAutomatic.Routes.Last();
                        Assert.Equal(4, drawn.Routepoints.Count);
                        // The drawn line must match the routepoints point for point, so the
                        // inserted point lies on the line where its routepoint is.
                        Assert.Equal(drawn.Routepoints.Select(p => p.Position), drawn.Points);
                        // The static overlays are emptied for later tests.
                        MainForm.ovlHybridRoutesAutomatic.Routes.Clear();
                        MainForm.ovlHybridRouteManual.Markers.Clear();
                    }
                });
            }
            finally
            {
                MainForm.HrMain = kept;
            }
        }

        [Fact]
        public void IsolineOfTwoKilometresByCarIsDrawnAroundThePointWithItsCentreMarker()
        {
            OnStaThread(() =>
            {
                // The dialog is built around Centre but never shown; its handlers are called
                // directly.
                using (var dialog = new IsolineForm(Centre))
                {
                    // The expected radii below treat this value as kilometres.
                    Field<NumericUpDown>(dialog, "updDistance").Value = 2;
                    Call(dialog, "btnCalculate_Click");

                    // The stand-in draws it at 0.7 x the distance with a 15 % ripple.
                    GMapRoute isoline = MainForm.ovlRouteAccent.Routes.Last();
                    Assert.True(isoline.Points.Count > 10);
                    // GetDistance returns kilometres. 0.7 × 2 km gives 1.4 km, and the 15 % ripple
                    // plus a point of slack gives a band from 1.4 × 0.84 to 1.4 × 1.16, about 1.18
                    // to 1.62 km.
                    Assert.All(isoline.Points, p => Assert.InRange(MercatorProjection.Instance.GetDistance(Centre, p), 1.4 * 0.84, 1.4 * 1.16));
                    // The centre marker is taken as the last marker on the accent overlay.
                    Assert.Equal(Centre, MainForm.ovlRouteAccent.Markers.Last().Position);
                    // Calls the dialog's own remove handler on what it drew.
                    Call(dialog, "btnRemove_Click");
                }
            });
        }

        [Fact]
        public void StreetViewShowsThePictureOfThePanoramaAndReportsItsPositionAndDirection()
        {
            OnStaThread(() =>
            {
                // The click has more decimals than the panorama position, so the reported camera
                // position can be told apart from the click.
                var clicked = new PointLatLng(52.0116123, 4.3585456);
                using (var view = new streetview(clicked))
                {
                    PointLatLng camera = PointLatLng.Empty;
                    int direction = -1;
                    // direction starts at -1, so the assert fails if the callback never runs.
                    view.CameraDirection = (p, d) => { camera = p; direction = d; };
                    // The 90 passed here is the direction expected back in the callback.
                    view.showStreetView(false, clicked, 90, true);

                    // The camera moves to the panorama the metadata gives (the stand-in's at 5 decimals).
                    Assert.Equal(new PointLatLng(52.01161, 4.35855), camera);
                    Assert.Equal(90, direction);
                    // Only the prefix is checked, because the date itself comes from the metadata.
                    Assert.StartsWith("Date: ", Field<Label>(view, "lblImageDate").Text);
                    Panel browser = Field<Panel>(view, "pnlBrowser");
                    // The picture is 640 pixels wide, or as wide as the panel's client area when
                    // that is narrower.
                    Assert.Equal(Math.Min(640, browser.ClientSize.Width), browser.BackgroundImage.Width);
                }
            });
        }
    }
}
