/*
 * Exports one of the main form's computed routes to a GPX file. The constructor proposes a file in
 * the tracks folder, lists each route overlay that holds a route, and pre-fills the route name.
 * The export click settles the file name and asks how to treat an existing file. It then takes the
 * first route of the chosen overlay and builds an optional list of start point, numbered waypoints
 * and end point. GPXwriter then writes a new file or appends to the old one. Routes, markers,
 * waypoints and the tracks folder come from static MainForm state, and the folder may be updated
 * after a successful export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GMap.NET;

namespace velmelix {
    /// <summary>
    /// Description of exportRoute.
    /// </summary>
    public partial class exportRoute : Form {
        /// <summary>
        /// When p_trackName is not null it becomes the route name; the file name defaults to
        /// route.gpx in MainForm.tracksFolder, joined with a backslash.
        /// </summary>
        public exportRoute(string p_trackName) {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            txbFileName.Text = MainForm.tracksFolder + "\\" + "route.gpx";
            // Places the caret after the last character, so the file name end of a long path stays
            // in view.
            txbFileName.SelectionStart = txbFileName.Text.Length;

            fillCombo();
            if (p_trackName != null) {
                txbName.Text = p_trackName;
            }
            txbFileName.Focus();
        }

        /// <summary>
        /// The labels added here must match the case labels in BtnOkClick exactly, because the
        /// selected text picks the overlay. Example: if only the Google and Bing overlays hold
        /// routes, the items are "Google route" and "Bing route", and the first is selected.
        /// </summary>
        private void fillCombo() {
            if (MainForm.ovlRouteMapQuest.Routes.Count > 0) {
                cmbRoutes.Items.Add("MapQuest route");
            }
            if (MainForm.ovlRouteMapQuestShortest.Routes.Count > 0) {
                cmbRoutes.Items.Add("MapQuest shortest route");
            }
            if (MainForm.ovlRouteGoogle.Routes.Count > 0) {
                cmbRoutes.Items.Add("Google route");
            }
            if (MainForm.ovlRouteBing.Routes.Count > 0) {
                cmbRoutes.Items.Add("Bing route");
            }
            if (MainForm.ovlRouteBingShortest.Routes.Count > 0) {
                cmbRoutes.Items.Add("Bing shortest route");
            }
            
            // With no routes nothing is selected, and BtnOkClick returns at once.
            if (cmbRoutes.Items.Count > 0) {
                cmbRoutes.SelectedItem = cmbRoutes.Items[0];
            }

        }
        /// <summary>
        /// Static, so the choice from an earlier export stays in effect for later dialogs. It is
        /// reassigned when the target file already exists and reset to "ovr" when it does not.
        /// </summary>
        public static string exportChoice = "ovr";

        void BtnOkClick(object sender, EventArgs e) {
            // Clicked in order to create the file / add route to file.

            if (cmbRoutes.SelectedItem == null) {
                return;
            }
            // The displayed label, not an index, chooses the overlay in the switch below.
            string choice = cmbRoutes.SelectedItem.ToString();
            string routeName = txbName.Text;
            txbFileName.Text = general.addExtensionToFileName(txbFileName.Text, "gpx");
            // If the file box is empty after adding the extension, the route name plus .gpx
            // becomes the file name; if both are empty the user is told and the dialog stays open.
            if (txbFileName.Text == string.Empty) {
                if (txbName.Text != string.Empty) {
                    txbFileName.Text = general.addExtensionToFileName(txbName.Text, "gpx");
                } else {
                    ValteLor.infoBox.Display("Please enter a file name");
                    return;
                }
            }
            // For an existing file, "cha" returns so the name can be changed, and "gen" swaps in
            // the name from general.nonExistentFilename. Other values go on and choose between
            // writing and appending below. A file that does not exist always means "ovr".
            if (System.IO.File.Exists(txbFileName.Text)) {
                // File name already in use
                ValteLor.exportChoices form = new ValteLor.exportChoices(txbFileName.Text, "routes", true);
                form.ShowDialog();
                exportChoice = form.choice;
                if (exportChoice == "cha") {
                    return;
                }
                if (exportChoice == "gen") {
                    txbFileName.Text = general.nonExistentFilename(txbFileName.Text);
                }
            } else {
                exportChoice = "ovr";
            }
            // Only the first route, index 0, of the chosen overlay is exported.
            ValteLor.GeoRoute geoRouteOrg = null;
            switch (choice) {
                case "MapQuest route":
                    geoRouteOrg = (ValteLor.GeoRoute)MainForm.ovlRouteMapQuest.Routes[0];
                    break;
                case "MapQuest shortest route":
                    geoRouteOrg = (ValteLor.GeoRoute)MainForm.ovlRouteMapQuestShortest.Routes[0];
                    break;
                case "Google route":
                    geoRouteOrg = (ValteLor.GeoRoute)MainForm.ovlRouteGoogle.Routes[0];
                    break;
                case "Bing route":
                    geoRouteOrg = (ValteLor.GeoRoute)MainForm.ovlRouteBing.Routes[0];
                    break;
                case "Bing shortest route":
                    geoRouteOrg = (ValteLor.GeoRoute)MainForm.ovlRouteBingShortest.Routes[0];
                    break;
                case "GPX track":
                    geoRouteOrg = (ValteLor.GeoRoute)MainForm.ovlTracks.Routes[0];
                    break;
            }
            // Add waypoints, if asked
            List<WayPoint> ListWpToAdd = new List<WayPoint>();
            // The start marker A goes in first and the end marker B last, so the list runs start,
            // waypoints, end.
            if (chkIncludeAB.Checked) {
                WayPoint wp = new WayPoint();
                wp.Name = txbName.Text + ": Starting point";
                wp.Position = MainForm.markRouteA.Position;
                ListWpToAdd.Add(wp);
            }
            if (chkIncludeWaypoints.Checked) {
                // Numbering starts at 1 and renames each item of MainForm.WaypointList itself. For
                // example, route name "Trip" gives "Trip: Waypoint 1", "Trip: Waypoint 2".
                int wpNum = 1;
                if (MainForm.WaypointList != null && MainForm.WaypointList.Count > 0) {
                    foreach (var item in MainForm.WaypointList) {
                        item.Name = txbName.Text + ": Waypoint " + wpNum.ToString();
                        ListWpToAdd.Add(item);
                        wpNum++;
                    }
                }
            }
            if (chkIncludeAB.Checked) {
                WayPoint wp = new WayPoint();
                wp.Name = txbName.Text + ": End point";
                wp.Position = MainForm.markRouteB.Position;
                ListWpToAdd.Add(wp);
            }
            // Add to roadbooks
            Dictionary<string, bool> roadbooks = new Dictionary<string, bool>();

            // Stays false when, say, only waypoints are checked but MainForm.WaypointList is
            // empty.
            bool doAddWaypoints = false;
            if (chkIncludeAB.Checked || chkIncludeWaypoints.Checked) {
                if (ListWpToAdd.Count > 0) {
                    doAddWaypoints = true;
                }
            }
            // "ovr" and "gen" write a new file, and "add" appends the route to the existing one;
            // both calls get an empty roadbooks dictionary.
            try {
                if (exportChoice == "ovr" || exportChoice == "gen") {
                    // Write new file
                    GPXwriter.writeGPXfromRoute(geoRouteOrg, txbFileName.Text, txbName.Text, roadbooks, doAddWaypoints, ListWpToAdd);
                }
                if (exportChoice == "add") {
                    // Append to current file
                    GPXwriter.addRouteTofile(geoRouteOrg, txbFileName.Text, txbName.Text, roadbooks, doAddWaypoints, ListWpToAdd);
                }
                ValteLor.infoBox.Display("Route exported to:\n" + txbFileName.Text);
                // The folder of the exported file becomes the next default only if both writer
                // calls returned without an exception.
                if (MainForm.UseLastTracksFolder) {
                    MainForm.tracksFolder = System.IO.Path.GetDirectoryName(txbFileName.Text);
                }
            } catch (Exception ex) {
                // Any exception is shown with its message, prefixed "exp159".
                ValteLor.infoBox.Display("exp159: " + ex.Message);
            }
            // Closes after either success or an error message, but not after the early returns
            // above.
            Close();
        }

        /// <summary>
        /// Copies the route's latitude and longitude into track points numbered from 0, with
        /// elevation 0 and empty time, and adds one Track with the route's distance to
        /// MainForm.TrackList. Routes with fewer than two points add nothing.
        /// </summary>
        private void fillCurrentTrackWithRoute(ValteLor.GeoRoute p_route, string p_sourceName) {
            List<TrackPoint> aPointList = new List<TrackPoint>();
            int numPoints = p_route.Points.Count;
            if (numPoints < 2) {
                return;
            }
            for (int i = 0; i < numPoints; i++) {
                TrackPoint trkPoint = new TrackPoint();
                trkPoint.sequenceNr = i;
                trkPoint.Position = new PointLatLng(p_route.Points[i].Lat, p_route.Points[i].Lng);
                if (p_route.Overlay == MainForm.ovlTracks) {
                    trkPoint.elevation = 0;
                    trkPoint.time = "";
                } else {
                    trkPoint.elevation = 0;
                    trkPoint.time = "";
                }
                aPointList.Add(trkPoint);
            }

            Track aTrack = new Track(aPointList, txbName.Text, "", p_route.Distance);
            MainForm.TrackList.Add(aTrack);
        }

        void BtnSelectFileClick(object sender, EventArgs e) {
            // The filter limits the file dialog to .gpx files, starting in the tracks folder.
            txbFileName.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");
        }

        void BtnCopyToFilePathClick(object sender, EventArgs e) {
            // Every ".gpx" is removed from the route name, which is written back. Example:
            // "tour.gpx" gives name "tour" and file tracksFolder\tour.gpx. An empty name changes
            // neither box.
            if (txbName.Text != string.Empty) {
                txbName.Text = txbName.Text.Replace(".gpx", "");
                txbFileName.Text = MainForm.tracksFolder + "\\" + txbName.Text + ".gpx";
            }
        }
 
        void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

    }
}
