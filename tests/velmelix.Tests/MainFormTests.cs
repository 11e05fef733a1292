using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using fenteno;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    // The main window needs an X display (CI sets DISPLAY).
    public class MainFormTests
    {
        [Fact]
        public void MainWindowStartsWithItsOverlaysAndKeepsTheMapPositionInTheIni()
        {
            Exception failure = null;
            var thread = new Thread(() => { try { StartShowAndClose(); } catch (Exception e) { failure = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the main window did not close");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static void StartShowAndClose()
        {
            // A first start: no settings left by other tests (a visible search panel, say).
            System.IO.File.Delete(Program.Velmelix_iniFile);
            var form = new MainForm(new string[0]);   // as Program.Main makes it
            // Message boxes raised while starting or closing are closed, so none can hold the test.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f != form) { f.Close(); break; } };
            closer.Start();
            // No unsaved waypoints, tracks or OSM objects left by other tests, so closing asks nothing.
            MainForm.ovlWaypoints.Markers.Clear();
            MainForm.ovlTracks.Routes.Clear();
            MainForm.OsmMarkerList.Clear();
            form.Show();

            string[] ids = form.MainMapControl.Overlays.Select(o => o.Id).ToArray();
            foreach (string id in new[] { "ovlRouteGoogle", "ovlRouteMapQuest", "ovlRouteMapQuestShortest", "ovlRouteBing", "ovlRouteBingShortest",
                                          "ovlRoutingMarkers", "ovlTracks", "ovlWaypoints", "ovlFavourites", "ovlMapObjects", "ovlMarkers" })
                Assert.Contains(id, ids);

            form.MainMapControl.Position = new PointLatLng(51.5, 4.25);
            form.MainMapControl.Zoom = 11;
            form.Close();
            closer.Stop();
            Assert.True(form.IsDisposed);

            var ini = new inifile(Program.Velmelix_iniFile);
            Assert.Equal(51.5, general.MakeDoubleFromWebString(ini.ReadValue("map", "lat", "")), 6);
            Assert.Equal(4.25, general.MakeDoubleFromWebString(ini.ReadValue("map", "lon", "")), 6);
            Assert.Equal("11", ini.ReadValue("map", "zoom", ""));
            ini.Close();

            // The next start reads them back.
            using (var again = new MainForm(new string[0]))
            {
                Assert.Equal(51.5, again.MainMapControl.Position.Lat, 6);
                Assert.Equal(4.25, again.MainMapControl.Position.Lng, 6);
                Assert.Equal(11, again.MainMapControl.Zoom);
            }
        }
    }
}
