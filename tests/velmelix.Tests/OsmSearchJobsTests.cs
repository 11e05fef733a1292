/*
 * Tests the place search, the fetch of OSM objects by id, the street search and the JOSM launch.
 * Ui.OnSta runs each window on an STA thread. Ui.SetText writes the text of a private control and
 * Ui.Click calls a private click handler with a null sender, both through reflection. Results are
 * checked in MainForm's static lists, so each search test clicks its clear button before it ends.
 * The JOSM test puts a shell script in place of the launcher and reads back the arguments the
 * script recorded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;
using Xunit;

namespace velmelix.Tests
{
    // OpenStreetMap data, OSM editing and place search.
    static class Ui
    {
        // Runs p_body on an STA thread, as the program's windows run; open message boxes are closed.
        public static void OnSta(Action p_body)
        {
            // Set on the worker thread and rethrown after Join with its original stack, so an
            // assertion that fails inside p_body fails the calling test.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // A WinForms timer ticks on this thread only while the thread pumps messages, as a
                // modal box does. Each tick closes at most one MessageForm, so a second open box
                // waits for the next tick 200 ms later.
                var closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is MessageForm) { f.Close(); break; } };
                closer.Start();
                try { p_body(); } catch (Exception e) { failure = e; } finally { closer.Stop(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most two minutes, so a window that never returns fails the test instead of
            // hanging the run.
            Assert.True(thread.Join(120000), "the window did not finish");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// p_control must name a private instance field that holds a Control. A wrong name makes
        /// GetField give null, and the call then throws NullReferenceException.
        /// </summary>
        public static void SetText(object p_form, string p_control, string p_text) =>
            ((Control)p_form.GetType().GetField(p_control, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_form)).Text = p_text;

        // A button's Click handler, as the button calls it.
        public static void Click(object p_form, string p_handler) =>
            p_form.GetType().GetMethod(p_handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_form, new object[] { null, EventArgs.Empty });
    }

    public class OsmSearchJobsTests : IClassFixture<WebServicesStandIn>
    {
        static readonly PointLatLng Markt = new PointLatLng(52.0116, 4.3571);

        /// <summary>
        /// Flat-earth approximation that is close enough over a few hundred metres: the longitude
        /// difference is scaled by the cosine of a's latitude. For example, 0.001° of latitude
        /// gives 6371000 × 0.001 × π/180 ≈ 111 m.
        /// </summary>
        static double Metres(PointLatLng a, PointLatLng b) =>
            6371000 * Math.Sqrt(Math.Pow((b.Lat - a.Lat) * Math.PI / 180, 2) + Math.Pow((b.Lng - a.Lng) * Math.PI / 180 * Math.Cos(a.Lat * Math.PI / 180), 2));

        [Fact]
        public void CafesAroundTheMapCentreAreFoundWithinTheChosenRadius()
        {
            Ui.OnSta(() =>
            {
                // Both are static members, so these values stay set for any later test in the same
                // process.
                MainForm.MainMapPosition = Markt;
                MainForm.markerSize = 32;   // as readSettings sets it
                using (var search = new SearchGooglePois(""))
                {
                    // Any message the window would show fails the test at once, with that message
                    // as the reason.
                    search.showMessage = (message, time) => Assert.Fail(message);
                    Ui.SetText(search, "txbTypes", "cafe");
                    Ui.SetText(search, "cmbRadius", "500");
                    Ui.Click(search, "BtnSearchClick");

                    // The stand-in gives radius/25 places, so one page of 20 and no next page.
                    Assert.Equal(20, MainForm.placesList.Count);
                    Assert.Equal(20, MainForm.ovlGooglePlaces.Markers.Count);
                    Assert.All(MainForm.placesList, p => Assert.Equal("cafe", p.Description));
                    Assert.All(MainForm.placesList, p => Assert.InRange(Metres(Markt, p.Position), 0, 500));
                    // Empties placesList before the second round, so the counts below come from
                    // that round only.
                    Ui.Click(search, "BtnClearResultsClick");

                    // With results kept, a search after More asks for its own type from the first page.
                    ((testForms.RoSwitch)search.GetType().GetField("chkKeepResults", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search)).Checked = true;
                    Ui.SetText(search, "cmbRadius", "1000");
                    Ui.Click(search, "BtnSearchClick");
                    Ui.Click(search, "BtnNext20Click");
                    Ui.SetText(search, "txbTypes", "bakery");
                    Ui.Click(search, "BtnSearchClick");
                    Assert.Equal(new[] { 40, 20 }, new[] { "cafe", "bakery" }.Select(t => MainForm.placesList.Count(p => p.Description == t)));
                    Ui.Click(search, "BtnClearResultsClick");
                }
            });
            // Checked after the STA thread has ended: the clear button must have emptied the
            // static list.
            Assert.Empty(MainForm.placesList);
        }

        [Fact]
        public void ARelationFetchedByIdIsARelationWithItsMembersSoItsWaysCanBeGlued()
        {
            Ui.OnSta(() =>
            {
                using (var ids = new OsmIds())
                {
                    // Puts relation id 200 in the relations box, so the click fetches that
                    // relation by its id.
                    Ui.SetText(ids, "txbRels", "200");
                    Ui.Click(ids, "BtnSearchClick");

                    // stubs/webservices/delft.osm: relation 200 holds node 2011 and ways 101, 100 and 102.
                    OsmMarker relation = Assert.Single(MainForm.OsmMarkerList);
                    Assert.Equal(ObjectTypes.relation, relation.OsmFeature.ObjectType);
                    Assert.Equal("200", relation.OsmFeature.Id);
                    Assert.Equal(new[] { "2011", "101", "100", "102" }, relation.OsmFeature.Members.Select(m => m.Ref));
                    Ui.Click(ids, "BtnClearResultsClick");
                }
                // The accent marker lives on MainForm as a static member, so it is cleared here
                // for later tests.
                MainForm.ovlAccentMarker.Clear();
            });
        }

        [Fact]
        public void AStreetFoundAsARelationIsListedByItsNameAsARelation()
        {
            Ui.OnSta(() =>
            {
                // FromLTRB gives a top-left corner of (52.02, 4.35), 0.02° wide and 0.015° high.
                // The street window gets RectLatLng.Empty, so the static area is set before it is
                // built, and finally resets the area so it does not carry over.
                MainForm.MainMapSelectedArea = RectLatLng.FromLTRB(4.35, 52.02, 4.37, 52.005);
                MainForm.MainMapSelectedAreaIsInView = 2;
                try
                {
                    // locatePlace is replaced by a delegate that does nothing, and any message
                    // fails the test.
                    using (var streets = new OsmStreets("addr", RectLatLng.Empty) { showMessage = (message, time) => Assert.Fail(message), locatePlace = (p, z, c) => { } })
                    {
                        Ui.SetText(streets, "txbStreetName", "Wijnhaven");
                        Ui.Click(streets, "BtnSearchClick");

                        // stubs/webservices/delft.osm: way 103 and street relation 201 are named Wijnhaven.
                        OsmMarker relation = Assert.Single(MainForm.OsmMarkerList, m => m.OsmFeature.Id == "201");
                        Assert.Equal(ObjectTypes.relation, relation.OsmFeature.ObjectType);
                        Assert.Equal("Wijnhaven", relation.Name);
                        Assert.Equal(new[] { "103" }, relation.OsmFeature.Members.Select(m => m.Ref));
                        Ui.Click(streets, "BtnClearResultsClick");
                    }
                }
                finally { MainForm.MainMapSelectedArea = RectLatLng.Empty; }
            });
        }
    }

    public class OsmEditJobsTests
    {
        [Fact]
        public void JosmIsStartedToDownloadTheSelectedAreaSouthWestNorthEast()
        {
            // A fresh temp folder holds a shell script named josm that writes its arguments to the
            // file "arguments". The script needs sh and chmod, so this test can pass only on a
            // Unix-like system.
            string folder = Path.Combine(Path.GetTempPath(), "velmelix-josm-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string launcher = Path.Combine(folder, "josm"), arguments = Path.Combine(folder, "arguments");
            File.WriteAllText(launcher, "#!/bin/sh\necho \"$@\" > \"" + arguments + "\"\n");
            Process.Start("chmod", "+x \"" + launcher + "\"").WaitForExit();
            // josmInstallFolder is static, so it is saved here and put back once the window has
            // closed.
            string kept = MainForm.josmInstallFolder;
            Ui.OnSta(() =>
            {
                using (var form = new MainForm(new string[0]))
                {
                    MainForm.josmInstallFolder = folder;
                    // FromLTRB(4.3555, 52.0125, 4.3602, 52.0105) means west 4.3555, north 52.0125,
                    // east 4.3602 and south 52.0105. The expected argument lists them as south,
                    // west, north, east.
                    form.MainMapControl.SelectedArea = RectLatLng.FromLTRB(4.3555, 52.0125, 4.3602, 52.0105);
                    Ui.Click(form, "editOpenStreetMapWithJOSMToolStripMenuItem_Click");
                }
            });
            MainForm.josmInstallFolder = kept;
            // The script runs in its own process, so the file is polled for up to 100 × 100 ms =
            // 10 s. The extra 200 ms lets the script finish writing.
            for (int i = 0; i < 100 && !File.Exists(arguments); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.Equal("--download=52.0105,4.3555,52.0125,4.3602", File.ReadAllText(arguments).Trim());
        }
    }
}
