/*
 * Tests tracks, elevations, the elevation and speed charts, export, splitting and track editing,
 * all classes sharing the WebServicesStandIn fixture. MakeTrack builds the tracks and most tests
 * open windows on an STA thread through OnStaThread. MainForm keeps tracks, overlays and settings
 * such as LengthUnit in static members that every test shares, so the tests clear or restore what
 * they change, mostly in finally blocks. The last two tests use OnMainFormWithTwoTracks, which
 * draws two tracks on a new main window, and they reach private fields and handlers by reflection.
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
using System.Windows.Forms.DataVisualization.Charting;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    // Tracks, elevation and map objects. The windows need an X display (CI sets DISPLAY).
    public class TracksElevationMapObjectsJobsTests : IClassFixture<WebServicesStandIn>
    {
        /// <summary>
        /// Builds p_count points from (p_lat, 6.16), each 0.0005° north and 0.0007° east of the one
        /// before, with empty times. For example, p_count 3 ends at (p_lat + 0.001, 6.1614). The
        /// steps are nearly but not exactly equal in km.
        /// </summary>
        static Track MakeTrack(string p_name, double p_lat, int p_count)
        {
            var points = new List<TrackPoint>();
            for (int i = 0; i < p_count; i++) points.Add(new TrackPoint { Position = new PointLatLng(p_lat + i * 0.0005, 6.16 + i * 0.0007), time = "" });
            return new Track(points, p_name);
        }

        // Runs p_body on an STA thread, with message boxes closed by a timer.
        static void OnStaThread(Action p_body)
        {
            // Caught on the worker thread and rethrown after Join with its original stack, so a
            // failed assertion inside p_body fails the test.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 200 };
                // Each tick closes the first modal form it finds, so a message box raised by
                // p_body cannot block the test. Forms opened with Show are not modal and stay
                // open.
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
                closer.Start();
                try { p_body(); } catch (Exception e) { failure = e; } finally { closer.Stop(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most two minutes, so a window left open fails the test instead of hanging
            // it.
            Assert.True(thread.Join(120000), "the window did not close");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void TrackElevationsComeFromTheElevationServiceInPointOrder()
        {
            // 150 points: asked for in two parts of at most 100
            Track track = MakeTrack("walk", 46.19, 150);

            // Called directly, with no window. The list must hold one elevation per point, in
            // point order, across both requests.
            List<double> elevations = new trackElevationListGoogle().getElevationList(track);

            Assert.Equal(150, elevations.Count);
            for (int i = 0; i < 150; i++)
            {
                PointLatLng p = track.TrackPoints[i].Position;
                // Expected height as a function of the point's latitude and longitude; each
                // elevation must fall within 0.51 m of it.
                double height = 120 + 80 * Math.Sin(50 * p.Lat) * Math.Cos(35 * p.Lng) + 25 * Math.Sin(310 * p.Lat + 170 * p.Lng);
                Assert.InRange(elevations[i], height - 0.51, height + 0.51);
            }
        }

        [Fact]
        public void KmlLineImportedFromTheImportWindowJoinsTheTracks()
        {
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ".kml");
            // KML writes each coordinate as longitude,latitude,altitude, so 6.16,46.19,380 becomes
            // latitude 46.19 with elevation 380.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document>" +
                "<Placemark><name>Quay</name><LineString><coordinates>6.16,46.19,380 6.161,46.191,382 6.162,46.192,385</coordinates></LineString></Placemark></Document></kml>");
            // TrackList is static and shared, so it is emptied first; that lets Single below find
            // only the imported track.
            MainForm.TrackList.Clear();
            OnStaThread(() =>
            {
                using (var import = new importKmlFile(file, "trk"))
                {
                    import.Show();
                    ((Button)import.Controls.Find("btnImport", true)[0]).PerformClick();
                }
            });

            // Single throws unless the import added exactly one track, and the list is emptied
            // again before the asserts run.
            Track imported = MainForm.TrackList.Single();
            MainForm.TrackList.Clear();
            Assert.Equal("Quay", imported.Name);
            Assert.Equal(new[] { 46.19, 46.191, 46.192 }, imported.TrackPoints.Select(tp => tp.Position.Lat));
            Assert.Equal(new[] { 380.0, 382.0, 385.0 }, imported.TrackPoints.Select(tp => tp.elevation));
        }

        [Fact]
        public void ElevationChartHoldsTheTrackElevationsAndEmphasizesAClickedPoint()
        {
            Track track = MakeTrack("climb", 46.19, 6);
            double[] heights = { 380, 395, 410, 402, 420, 431 };
            for (int i = 0; i < heights.Length; i++) track.TrackPoints[i].elevation = heights[i];
            // Both are static and shared with other tests, so they are restored in finally.
            string oldUnit = MainForm.LengthUnit, oldMode = MainForm.elevationChartMode;
            OnStaThread(() =>
            {
                try
                {
                    MainForm.LengthUnit = "imperial";
                    using (var inFeet = new elevationChart(track, "track"))
                    {
                        var chart = (Chart)inFeet.Controls.Find("chartElevations", true)[0];
                        // In imperial mode each height is shown in feet, for example 380 m ×
                        // 3.28084 ≈ 1246.7 ft.
                        Assert.Equal(heights.Select(h => h * 3.28084), chart.Series["elev"].Points.Select(dp => dp.YValues[0]));
                    }

                    // As when the chart is opened from the track menu: the track on the map, its points highlighted there too
                    MainForm.LengthUnit = "metric";
                    MainForm.TrackList.Clear();
                    MainForm.TrackList.Add(track);
                    MainForm.elevationChartMode = "trk";
                    using (var form = new elevationChart(track, "track"))
                    {
                        form.Show();
                        Application.DoEvents();
                        var chart = (Chart)form.Controls.Find("chartElevations", true)[0];
                        Assert.Equal(heights, chart.Series["elev"].Points.Select(dp => dp.YValues[0]));

                        // A click on point 3, where the chart draws it
                        DataPoint third = chart.Series["elev"].Points[3];
                        // ValueToPixelPosition gives where point 3 (402 m) is drawn, rounded to
                        // whole pixels, so the click lands on it as a mouse would.
                        var click = new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(chart.ChartAreas[0].AxisX.ValueToPixelPosition(third.XValue)),
                            (int)Math.Round(chart.ChartAreas[0].AxisY.ValueToPixelPosition(third.YValues[0])), 0);
                        // OnMouseClick is protected on Control, so it is called by reflection.
                        typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chart, new object[] { click });

                        // Exactly one point, index 3, may be yellow after the click.
                        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 6).Where(i => chart.Series["elev"].Points[i].Color == Color.Yellow));
                        Assert.Equal("3", form.Controls.Find("txbPointNr", true)[0].Text);
                        // The marker tagged ePoint on the static overlay must sit on the clicked
                        // track point.
                        Assert.Equal(track.TrackPoints[3].Position, MainForm.ovlPointsOverTracks.Markers.Single(m => "ePoint".Equals(m.Tag)).Position);
                        form.Close();
                    }
                }
                finally
                {
                    MainForm.LengthUnit = oldUnit;
                    MainForm.elevationChartMode = oldMode;
                    // Clears the marker the click placed, and the track, so later tests start with
                    // neither.
                    MainForm.ovlPointsOverTracks.Markers.Clear();
                    MainForm.TrackList.Clear();
                }
            });
        }

        [Fact]
        public void SpeedChartHoldsTheSpeedOverEachTimedStretch()
        {
            // Equal steps, walked in 60, 120, 60 and 30 seconds
            Track track = MakeTrack("ride", 46.19, 5);
            // Seconds from the first point, so the gaps between points are 60, 120, 60 and 30 s.
            int[] seconds = { 0, 60, 180, 240, 270 };
            // Times are written in UTC ISO form with the invariant culture, so the text does not
            // depend on the machine's culture.
            for (int i = 0; i < 5; i++) track.TrackPoints[i].time = new DateTime(2024, 5, 1, 10, 0, 0).AddSeconds(seconds[i]).ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
            // One step in km, used as the length of every stretch; the 0.1% tolerance below covers
            // the small differences between steps.
            double step = geoTools.geoDistance(track.TrackPoints[0].Position, track.TrackPoints[1].Position, "km");
            string oldUnit = MainForm.LengthUnit;
            OnStaThread(() =>
            {
                MainForm.LengthUnit = "metric";
                try
                {
                    using (var form = new speedChart(track, 4 * step))
                    {
                        form.Show();
                        Application.DoEvents();
                        var points = ((Chart)form.Controls.Find("chartSpeed", true)[0]).Series["speed"].Points;
                        Assert.Equal(4, points.Count);
                        // Expected speed is step × 3600 / seconds: 60 s gives step × 60, 120 s
                        // gives step × 30 and 30 s gives step × 120.
                        double[] speeds = { step * 60, step * 30, step * 60, step * 120 };
                        for (int i = 0; i < 4; i++)
                        {
                            // X is the distance covered by the end of each stretch: 1, 2, 3 and 4
                            // steps.
                            Assert.InRange(points[i].XValue, (i + 1) * step * 0.999, (i + 1) * step * 1.001);
                            Assert.InRange(points[i].YValues[0], speeds[i] * 0.999, speeds[i] * 1.001);
                        }
                        form.Close();
                    }
                }
                finally { MainForm.LengthUnit = oldUnit; }
            });
        }

        [Fact]
        public void ExportToANewFileWritesItAfterAnEarlierExportAddedToAFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ".gpx");
            string oldFolder = MainForm.tracksFolder;
            MainForm.TrackList.Clear();
            MainForm.TrackList.Add(MakeTrack("harbour", 46.19, 3));
            // Static, and set before the window opens, as an earlier "add" export would leave it.
            exportTracks.exportChoice = "add";
            OnStaThread(() =>
            {
                try
                {
                    using (var export = new exportTracks())
                    {
                        export.Show();
                        export.Controls.Find("txbFileName", true)[0].Text = file;
                        ((Button)export.Controls.Find("btnExport", true)[0]).PerformClick();
                    }
                }
                finally
                {
                    MainForm.TrackList.Clear();
                    MainForm.tracksFolder = oldFolder;
                }
            });
            // The new file must exist and hold the track's name, even though the remembered choice
            // was to add to a file.
            Assert.Contains("harbour", File.ReadAllText(file));
        }

        [Fact]
        public void SplitWithTwoEqualNamesKeepsTheDialogOpenAndTheTrackWhole()
        {
            MainForm.TrackList.Clear();
            MainForm.TrackList.Add(MakeTrack("loop", 46.19, 5));
            OnStaThread(() =>
            {
                try
                {
                    using (var split = new splitSaveTrack(0, 2))
                    {
                        split.Show();
                        // Makes both new names the same, which the split must refuse.
                        split.Controls.Find("txbName2", true)[0].Text = split.Controls.Find("txbName1", true)[0].Text;
                        ((Button)split.Controls.Find("btnSplit", true)[0]).PerformClick();
                        // A refused split leaves DialogResult short of OK, so the dialog stays
                        // open.
                        Assert.NotEqual(DialogResult.OK, split.DialogResult);
                        Assert.Equal(new[] { "loop" }, MainForm.TrackList.Select(t => t.Name));
                    }
                }
                finally { MainForm.TrackList.Clear(); }
            });
        }

        // Runs p_body on a main window with the tracks "first" and "second" drawn; both go afterwards.
        static void OnMainFormWithTwoTracks(int p_firstCount, int p_secondCount, Action<MainForm> p_body)
        {
            OnStaThread(() =>
            {
                // The finally block clears the overlay and the track list before it disposes the
                // window.
                var form = new MainForm(new string[0]);
                try
                {
                    // Clears any routes left on the static overlay, so it holds only the two
                    // tracks painted below.
                    MainForm.ovlTracks.Routes.Clear();
                    MainForm.TrackList.Clear();
                    MainForm.TrackList.Add(MakeTrack("first", 46.19, p_firstCount));
                    MainForm.TrackList.Add(MakeTrack("second", 46.2, p_secondCount));
                    // Draws both tracks on ovlTracks, where the tests find them by name.
                    form.PaintAllTracks(true, -1);
                    p_body(form);
                }
                finally
                {
                    MainForm.ovlTracks.Routes.Clear();
                    MainForm.TrackList.Clear();
                    form.Dispose();
                }
            });
        }

        [Fact]
        public void EditingAndUndoingOneTrackLeavesEveryTrackDrawnOnce()
        {
            OnMainFormWithTwoTracks(4, 3, form =>
            {
                // The track editor's invert: the first track is drawn anew, after the second
                var undo = (Stack<Track>)typeof(MainForm).GetField("undoStack", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // The copy pushed here is what undoLastTrackEdit is expected to restore.
                undo.Push(MainForm.TrackList[0].TrackClone());
                // After the inversion, the first point of "first" is at 46.19 + 3 × 0.0005 =
                // 46.1915.
                MainForm.TrackList[0].TrackPoints = geoTools.invertTrackPointsList(MainForm.TrackList[0].TrackPoints);
                form.paintTrackWithTrackpoints(MainForm.TrackList[0], true, true, true, true, true, true);
                form.undoLastTrackEdit();

                // The sorted names must be exactly "first" and "second", so after the edit and the
                // undo no track is drawn twice or missing.
                Assert.Equal(new[] { "first", "second" }, MainForm.ovlTracks.Routes.Select(r => r.Name).OrderBy(n => n));
                // 46.19 again shows that the undo put the points back in their first order.
                Assert.Equal(46.19, MainForm.ovlTracks.Routes.Single(r => r.Name == "first").Points[0].Lat, 6);
            });
        }

        [Fact]
        public void TheMenuOfAPointOnAnotherTrackEditsThatTrack()
        {
            OnMainFormWithTwoTracks(5, 4, form =>
            {
                FieldInfo clicked = typeof(MainForm).GetField("clickedTrackpointMarker", BindingFlags.Instance | BindingFlags.NonPublic);
                var undo = (Stack<Track>)typeof(MainForm).GetField("undoStack", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Action<string> rightClickSecondPoint = p_item =>
                {
                    // Track 0 stays active while the clicked point is point 1 of track 1, so the
                    // menu must act on the clicked track.
                    MainForm.workTrackIndex = 0;
                    clicked.SetValue(form, MainForm.ovlPointsOverTracks.Markers.Cast<TrackPoint>().First(p => p.trackIndex == 1 && p.sequenceNr == 1));
                    typeof(MainForm).GetMethod(p_item, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                };

                // Removing the track before point 1 drops point 0 of the second track: 4 points
                // become 3, while the first track keeps 5.
                rightClickSecondPoint("RemoveTrackBeforeThisPointToolStripMenuItemClick");
                Assert.Equal(new[] { 5, 3 }, MainForm.TrackList.Select(t => t.TrackPoints.Count));
                form.undoLastTrackEdit();
                // Undo brings the second track back to 4 points.
                Assert.Equal(new[] { 5, 4 }, MainForm.TrackList.Select(t => t.TrackPoints.Count));

                // Removing the clicked point leaves the second track at 3 points again.
                rightClickSecondPoint("RemoveATrackpointToolStripMenuItemClick");
                Assert.Equal(new[] { 5, 3 }, MainForm.TrackList.Select(t => t.TrackPoints.Count));

                // Extending a clicked track while no track is active: the clicked track is the one kept for undo.
                MainForm.workTrackIndex = -1;
                // No track is active, and clickedTrack is set to the second track.
                typeof(MainForm).GetField("clickedTrack", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, MainForm.TrackList[1]);
                typeof(MainForm).GetMethod("ExtendTrackToolStripMenuItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // Extending makes the clicked track, index 1, the active one, and its copy on the
                // undo stack carries index 1.
                Assert.Equal(1, MainForm.workTrackIndex);
                Assert.Equal(1, undo.Peek().Index);
            });
        }
    }
}
