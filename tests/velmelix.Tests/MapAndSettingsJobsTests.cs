/*
 * UI tests that run the real MainForm on a separate STA thread through WithMainForm. The window is
 * created and shown, passed to the test body and then closed. Meanwhile a WinForms timer closes
 * other open forms every 200 ms, so message boxes cannot block. The map lat, lon and zoom keys in
 * the program's INI are read before the run and written back after it, so the view saved by the
 * closing window does not carry over into later tests. A failure on the thread is rethrown on the
 * test thread with its original stack.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using fenteno;
using GMap.NET;
using GMap.NET.MapProviders;
using Xunit;

namespace velmelix.Tests
{
    // Start, licence, map providers, navigation, Google Earth file, about and settings.
    public class MapAndSettingsJobsTests
    {
        // Runs p_body on an STA thread with a shown main window, closes message boxes and then the window.
        static void WithMainForm(Action<MainForm> p_body)
        {
            // The map view in the INI is put back afterwards, so other tests start from the same one.
            string[] keys = { "lat", "lon", "zoom" };
            // Read before the window starts, because closing the window writes its own view over
            // these keys.
            var ini = new inifile(Program.Velmelix_iniFile);
            string[] view = keys.Select(k => ini.ReadValue("map", k, "")).ToArray();
            ini.Close();
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var form = new MainForm(new string[0]);
                    var closer = new System.Windows.Forms.Timer { Interval = 200 };
                    // Each tick closes only the first form other than the main window; any further
                    // boxes are closed on later ticks.
                    closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f != form) { f.Close(); break; } };
                    closer.Start();
                    // These lists are static and shared with other tests. They are emptied so that
                    // closing the window finds nothing unsaved to ask about.
                    MainForm.ovlWaypoints.Markers.Clear();
                    MainForm.ovlTracks.Routes.Clear();
                    MainForm.OsmMarkerList.Clear();
                    form.Show();
                    // The finally closes the window and stops the timer even when the body throws.
                    // The outer catch then keeps that exception for the test thread.
                    try { p_body(form); } finally { form.Close(); closer.Stop(); }
                }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most two minutes, so a window that never closes fails the test instead of
            // hanging the run.
            Assert.True(thread.Join(120000), "the main window did not close");
            ini = new inifile(Program.Velmelix_iniFile);
            // Only keys that had a value before are restored; keys that were empty keep what the
            // closing window wrote.
            for (int i = 0; i < keys.Length; i++) if (view[i] != "") ini.WriteValue("map", keys[i], view[i]);
            ini.Close();
            // Rethrown only after the INI is restored, so a failing body still leaves the saved
            // view as it was.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Searches the whole control tree by name and clicks the first match; this throws if
        /// nothing has that name or the control is not a Button.
        /// </summary>
        static void Click(Form p_form, string p_name) => ((Button)p_form.Controls.Find(p_name, true)[0]).PerformClick();

        [Fact]
        public void UnlicensedCopyShowsFreeInTheTitle()
        {
            WithMainForm(form => Assert.EndsWith(" Free", form.Text));
        }

        [Fact]
        public void PresetAndKeyProviderIndexesResolveAndUnknownFallsBackToOpenStreetMap()
        {
            // MapProviderIndex is static and is put back at the end, so other tests see the value
            // they had before.
            int kept = MainForm.MapProviderIndex;
            MainForm.CreateJmMapProviderList();
            // Each index in the second array is paired with the name at the same position in the
            // first.
            Assert.Equal(new[] { "OpenStreetMap", "Bing Map", "Google Map", "HERE Map", "HERE Satellite Map", "OpenCycleMap" },
                new[] { 0, 3, 6, 14, 17, 1 }.Select(MainForm.getMapProvidername));
            Assert.Same(GMapProviders.BingMap, MainForm.getMapProvider(3));
            // An index outside the list gives an empty name, yet getMapProvider still returns the
            // OpenStreetMap provider.
            Assert.Equal("", MainForm.getMapProvidername(99));
            Assert.Same(GMapProviders.OpenStreetMap, MainForm.getMapProvider(99));
            MainForm.MapProviderIndex = kept;
        }

        [Fact]
        public void GoBackAndForthFollowTheSearchHistoryAndTheMagnifierToggles()
        {
            WithMainForm(form =>
            {
                var a = new PointLatLng(52.0, 4.35);
                var b = new PointLatLng(46.2, 6.15);
                form.MainMapControl.Focus();   // as after a click on the map; a focused search box takes code-set positions as typing
                form.MainMapControl.Zoom = 10;
                form.MainMapControl.Position = a;
                // After this call, the back button must lead to position a and the forth button
                // back to b.
                form.SetCurrentMapPosition(b, 12, true);
                Assert.Equal(12, form.MainMapControl.Zoom);
                Click(form, "btnGoBack");
                Assert.Equal(a.Lat, form.MainMapControl.Position.Lat, 6);
                Click(form, "btnGoForth");
                Assert.Equal(b.Lng, form.MainMapControl.Position.Lng, 6);
                // The first magnifier click sets MapMagnifierZoom, and the second returns to the
                // previous zoom of 12.
                Click(form, "btnMapMagnifier");
                Assert.Equal(MainForm.MapMagnifierZoom, form.MainMapControl.Zoom);
                Click(form, "btnMapMagnifier");
                Assert.Equal(12, form.MainMapControl.Zoom);
            });
        }

        [Fact]
        public void GoogleEarthFileIsKmlInItsNamespace()
        {
            // Deleted first so the Load below reads the file this run wrote, not one left from an
            // earlier run.
            string file = Path.Combine(Program.VelmelixDataFolder, "velmelix.kml");
            File.Delete(file);
            WithMainForm(form =>
            {
                // As the Earth button asks: an area selected on the map.
                form.MainMapControl.SelectedArea = new RectLatLng(52.02, 4.34, 0.02, 0.01);
                form.writeKmlFileForGoogleEarth("car");
            });
            var kml = new XmlDocument();
            kml.Load(file);
            // The root must be a kml element in the KML 2.2 namespace, with a Document whose name
            // element holds the program name.
            Assert.Equal("http://www.opengis.net/kml/2.2", kml.DocumentElement.NamespaceURI);
            Assert.Equal("kml", kml.DocumentElement.LocalName);
            Assert.Equal("velmelix", kml.DocumentElement["Document"]["name"].InnerText);
        }

        [Fact]
        public void AboutShowsTheVersionTheFreeLicenceAndTheAboutText()
        {
            // The about dialog is built on its own without a main window, and the using block
            // disposes it.
            using (var dialog = new about())
            {
                Assert.Contains(Program.AppVersion, dialog.Controls.Find("lblVersionDate", true)[0].Text);
                Assert.Equal("Free version", dialog.Controls.Find("lblLicenseInfo", true)[0].Text);
                Assert.StartsWith("Velmelix", dialog.Controls.Find("rtbAbout", true)[0].Text);
            }
        }

        [Fact]
        public void SettingsTheDialogEditsAreSavedUnderTheirOwnNamesAndReadBack()
        {
            MainForm.showFavTipDescription = true;
            WithMainForm(form =>
            {
                // Changed while the window is open; closing the window is expected to save these
                // static settings, which the INI read below checks.
                MainForm.showFavTipAddress = false;
                MainForm.StreetviewShowFavourites = true;
            });
            var ini = new inifile(Program.Velmelix_iniFile);
            Assert.Equal("False", ini.ReadValue("favourites", "showFavTipAddress", ""));
            ini.Close();
            // Flipped before a new MainForm is built, so the asserts inside show that its
            // constructor reloaded both values from the INI.
            MainForm.showFavTipAddress = true;
            MainForm.StreetviewShowFavourites = false;
            using (new MainForm(new string[0]))
            {
                Assert.False(MainForm.showFavTipAddress);
                Assert.True(MainForm.StreetviewShowFavourites);
            }
            ini = new inifile(Program.Velmelix_iniFile);
            // Writes these values back so later tests start from the same favourites and street
            // view settings.
            ini.WriteValue("favourites", "showFavTipAddress", "True");
            ini.WriteValue("streetview", "StreetviewShowFavourites", "False");
            ini.Flush();
            ini.Close();
        }
    }
}
