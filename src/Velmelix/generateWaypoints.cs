/*
 * Dialog that places waypoints along one route or track already drawn on the main map, either at a
 * fixed spacing or as a chosen count spread evenly. The candidate routes, the length unit, and the
 * waypoint overlay and list it fills all come from shared static MainForm state. Control events
 * run a shared chain. setControlsState enables the inputs of the active mode and clears markers.
 * setConditions then fits ranges and labels to the route length, and applyChoices rebuilds every
 * waypoint through makeNewWaypoint. Cancel removes the generated waypoints again, while OK closes
 * and leaves them on the main form.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Data.SQLite;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValteLor;

namespace velmelix
{
    public partial class generateWaypoints : Form
    {
        public dlgGenerateWaypoints showWps;

        /// <summary>
        /// Placeholder until the combobox handler assigns one of the main form's routes.
        /// </summary>
        private GeoRoute selectedRoute = new GeoRoute("");
        /// <summary>
        /// Route length converted by general.kmOrMilesFromKm, so it is in the same unit as the
        /// spinners and as the distances applyChoices measures.
        /// </summary>
        private double routeLengthLocalized = 0;
        /// <summary>
        /// Spacing between consecutive waypoints in that unit, set by applyChoices and reused by
        /// makeNewWaypoint for the labels.
        /// </summary>
        private double wantedWpDistance = 0;
        /// <summary>
        /// Distance accumulated along the route since the last placed point.
        /// </summary>
        private double leapt = 0;
        /// <summary>
        /// Sequence number for the next waypoint; makeNewWaypoint increments it after each marker.
        /// </summary>
        private int wpIndex = 1;

        /// <summary>
        /// Filling the combobox needs the controls, so InitializeComponent comes first; the
        /// selection made while filling already generates a first set of waypoints.
        /// </summary>
        public generateWaypoints()
        {
            InitializeComponent();
            fillPointlistCombobox();
            if (cmbSource.Items.Count < 1)
            {
                // Only informs; GenerateWaypointsShown closes the empty dialog once it is shown.
                infoBox.Display("No routes or tracks available");
            }
        }

        void GenerateWaypointsShown(object sender, EventArgs e)
        {
            if (cmbSource.Items.Count < 1)
            {
                Close();
            }
            // Placed against the right edge of the main form, 4 pixels in, aligned with its top.
            Left = MainForm.mainformLeft + MainForm.mainformWidth - Width - 4;
            Top = MainForm.mainformTop;
        }

        /// <summary>
        /// Runs before setConditions and applyChoices on a mode change; applyChoices rebuilds the
        /// cleared markers right after.
        /// </summary>
        void setControlsState()
        {
            // depending on active radiobutton in groupbox reset enabled state of elements
            spnDistance.Enabled = rbnDistance.Checked;
            lblUnit.Enabled = rbnDistance.Checked;
            lblDistance.Enabled = rbnDistance.Checked;

            spnNumber.Enabled = !rbnDistance.Checked;
            lblNumber.Enabled = !rbnDistance.Checked;
            lblNumberRange.Enabled = !rbnDistance.Checked;
            lblCa.Enabled = !rbnDistance.Checked;

            // clear earlier found waypoints
            MainForm.ovlWaypoints.Markers.Clear();
        }

        /// <summary>
        /// A route entry is offered only when its overlay holds exactly one route; the track entry
        /// needs at least one track and a selected work track index.
        /// </summary>
        void fillPointlistCombobox()
        {
            // append available routes and tracks to combobox as options in comboox
            if (MainForm.ovlRouteMapQuest.Routes.Count == 1) { cmbSource.Items.Add("Mapquest route (fastest)"); }
            if (MainForm.ovlRouteMapQuestShortest.Routes.Count == 1) { cmbSource.Items.Add("Mapquest route (shortest)"); }
            if (MainForm.ovlRouteGoogle.Routes.Count == 1) { cmbSource.Items.Add("Google route"); }
            if (MainForm.ovlRouteBing.Routes.Count == 1) { cmbSource.Items.Add("Bing route (fastest)"); }
            if (MainForm.ovlRouteBingShortest.Routes.Count == 1) { cmbSource.Items.Add("Bing route (shortest)"); }
            if (MainForm.ovlRouteGPXRoute.Routes.Count == 1) { cmbSource.Items.Add("GPX route"); }
            if (MainForm.ovlTracks.Routes.Count > 0 && MainForm.workTrackIndex >= 0) { cmbSource.Items.Add("GPX track"); }

            // select first available track or route and apply conditions
            if (cmbSource.Items.Count > 0)
            {
                // Selecting the first entry raises CmbSourceSelectedIndexChanged, which reads the
                // route and its length; the three calls after it then apply the current mode to
                // that route.
                cmbSource.SelectedItem = cmbSource.Items[0];
                cmbSource.SelectedIndex = 0;
                setConditions();
                setControlsState();
                applyChoices();
            }
        }

        void CmbSourceSelectedIndexChanged(object sender, EventArgs e)
        {
            bool notEnoughPoints = false;
            List<PointLatLng> points = new List<PointLatLng>();
            if (cmbSource.SelectedItem != null)
            {
                // determine selected route or track
                switch (cmbSource.SelectedItem.ToString())
                {
                    // Entry texts must match the strings added in fillPointlistCombobox exactly;
                    // an unmatched text keeps the previous route.
                    case "Google route":
                        selectedRoute = (GeoRoute)MainForm.ovlRouteGoogle.Routes[0];
                        break;
                    case "Mapquest route (fastest)":
                        selectedRoute = (GeoRoute)MainForm.ovlRouteMapQuest.Routes[0];
                        break;
                    case "Mapquest route (shortest)":
                        selectedRoute = (GeoRoute)MainForm.ovlRouteMapQuestShortest.Routes[0];
                        break;
                    case "Bing route (fastest)":
                        selectedRoute = (GeoRoute)MainForm.ovlRouteBing.Routes[0];
                        break;
                    case "Bing route (shortest)":
                        selectedRoute = (GeoRoute)MainForm.ovlRouteBingShortest.Routes[0];
                        break;
                    case "GPX route":
                        selectedRoute = (GeoRoute)MainForm.ovlRouteGPXRoute.Routes[0];
                        break;
                    case "GPX track":
                        // The track entry uses the main form's current work track, not the first
                        // track.
                        selectedRoute = (GeoRoute)MainForm.ovlTracks.Routes[MainForm.workTrackIndex];
                        break;
                }
                points = selectedRoute.Points;
                // Routes with 2 points or fewer are ignored here, leaving the length and the
                // controls as they were.
                if (points.Count > 2)
                {
                    routeLengthLocalized = general.kmOrMilesFromKm(selectedRoute.Distance);
                    // Up to 2 km or miles counts as too short; the controls are disabled rather
                    // than the dialog closed, so another entry can still be picked.
                    if (routeLengthLocalized <= 2)
                    {
                        infoBox.Display("Route or track too short to create waypoints");
                        notEnoughPoints = true;
                    }
                    if (notEnoughPoints)
                    {
                        btnOk1.Enabled = false;
                        spnDistance.Enabled = false;
                        spnNumber.Enabled = false;
                        chkIncludeAB.Enabled = false;
                    }
                    else
                    {
                        setConditions();

                        // half the length rounded down to a whole number, at least 1; in number
                        // mode setConditions leaves the distance maximum of the previous source
                        spnDistance.Maximum = (int)Math.Floor(routeLengthLocalized);
                        // Example: a 7.6 km route gives a maximum of 7 and a spacing of 3. If the
                        // value changes, SpnDistanceValueChanged regenerates in distance mode
                        // before applyChoices below runs again.
                        spnDistance.Value = Math.Max((int)(routeLengthLocalized / 2), 1);

                        btnOk1.Enabled = true;
                        spnDistance.Enabled = true;
                        spnNumber.Enabled = true;
                        chkIncludeAB.Enabled = true;
                        applyChoices();
                    }
                }
            }
        }

        /// <summary>
        /// Fits the spinner ranges and labels of the active mode to routeLengthLocalized; it must
        /// run after the length is set and before applyChoices reads the spinners.
        /// </summary>
        void setConditions()
        {
            // display route or track length
            if (MainForm.LengthUnit == "metric") { lblLength.Text = Math.Round(routeLengthLocalized, 2).ToString() + " km."; }
            else { lblLength.Text = Math.Round(routeLengthLocalized, 2).ToString() + " mi."; }

            // show conditions matching selected route or track
            if (rbnDistance.Checked)
            {
                // maximum is equal to the calculated length of selected route or track, at least
                // the minimum of 1, so the spacing never drops to 0
                spnDistance.Maximum = Math.Max((int)Math.Floor(routeLengthLocalized), 1);
                // display the instructions
                lblDistance.Text = "(" + spnDistance.Minimum.ToString() + "-" + spnDistance.Maximum.ToString() + ")";
                lblCa.Text = "";
            }
            else
            {
                // maximum is equal to the calculated length of selected route or track in whole units
                spnNumber.Maximum = (int)Math.Floor(routeLengthLocalized);
                // display the instructions
                lblNumberRange.Text = "(" + spnNumber.Minimum.ToString() + "-" + spnNumber.Maximum.ToString() + ")";
                // Shows the spacing the count will give: 10 km with 4 waypoints splits into 5
                // parts of 2.000.
                lblCa.Text = "Distance " + (routeLengthLocalized / (double)(spnNumber.Value + 1)).ToString("N3");
            }

            // set proper unit in interface
            if (MainForm.LengthUnit == "metric") { lblUnit.Text = "km."; }
            else { lblUnit.Text = "mi."; }
        }

        /// <summary>
        /// Rebuilds all waypoints from scratch by emptying the overlay and the main form's list. It
        /// then walks the route points once and interpolates a waypoint each time the walked
        /// distance reaches wantedWpDistance.
        /// </summary>
        void applyChoices()
        {
            int numberOfPoints = selectedRoute.Points.Count;
            // prevent problems, do not execute when there are less then 3 points in script
            if (numberOfPoints < 3)
            {
                infoBox.Display("Not enough points");
                return;
            }

            leapt = 0;

            // clear earlier found waypoints
            MainForm.ovlWaypoints.Markers.Clear();
            MainForm.WaypointList.Clear();

            if (rbnDistance.Checked)
            {
                wantedWpDistance = Convert.ToDouble(spnDistance.Value);
            }
            else
            {
                // n waypoints divide the route into n + 1 equal parts, so none falls on the start
                // or the end.
                wantedWpDistance = routeLengthLocalized / (double)(spnNumber.Value + 1);
            }
            if (chkIncludeAB.Checked)
            {
                // startpoint
                makeNewWaypoint(selectedRoute.Points[0], 0);
            }

            // Reset after the optional start point, which always gets 0, so interior numbering
            // begins at 1 either way.
            wpIndex = 1;
            double done = 0;
            double fractionDone = 0;
            double newLat = 0;
            double newLng = 0;
            PointLatLng outPoint = selectedRoute.Points[0];
            PointLatLng prevPoint = selectedRoute.Points[0];
            double segDist = 0;

            // Measuring in the same unit as the spinners keeps segment distances comparable with
            // wantedWpDistance.
            String unit;
            if (MainForm.LengthUnit == "metric") { unit = "km"; }
            else { unit = "mi"; }
            leapt = 0;

            int i = 1;
            while (i < numberOfPoints)
            {
                // Adds segments from prevPoint until the sum reaches the spacing; the segment that
                // crosses it is not consumed, so i and prevPoint stay on it for interpolation.
                while (leapt < wantedWpDistance && i < numberOfPoints)
                {
                    segDist = geoTools.geoDistance(prevPoint, selectedRoute.Points[i], unit);
                    leapt += segDist;
                    // Adapt known segment
                    if (leapt < wantedWpDistance)
                    {
                        prevPoint = selectedRoute.Points[i];
                        i++;
                    }
                }
                // The remaining route is shorter than the spacing: no further waypoint, only the
                // optional endpoint.
                if (i >= numberOfPoints)
                {
                    break;
                }

                // Distance still needed inside the crossing segment. Example: spacing 5 with
                // segments 3 and 4 gives leapt 7, done = 5 − (7 − 4) = 2 and fractionDone 0.5, the
                // segment's midpoint.
                done = wantedWpDistance - (leapt - segDist);
                // fraction of segment to add
                fractionDone = done / segDist;

                // calculate newpoint from fractiondone
                newLat = prevPoint.Lat + fractionDone * (selectedRoute.Points[i].Lat - prevPoint.Lat);
                newLng = prevPoint.Lng + fractionDone * (selectedRoute.Points[i].Lng - prevPoint.Lng);
                // Position comes from linear interpolation of latitude and longitude between
                // prevPoint and point i.
                outPoint = new PointLatLng(newLat, newLng);

                makeNewWaypoint(outPoint, wpIndex);
                // Continuing from the new waypoint with leapt at 0 lets the next pass measure the
                // rest of the same segment, so several waypoints can fall on one long segment.
                prevPoint = outPoint;
                leapt = 0;
            }
            // The endpoint takes the next sequence number after the last interior waypoint.
            if (chkIncludeAB.Checked)
            {
                // endpoint
                makeNewWaypoint(selectedRoute.Points[numberOfPoints - 1], wpIndex);
            }
        }

        /// <summary>
        /// Creates one numbered marker, registers it both in MainForm.WaypointList and on the
        /// waypoint overlay, then advances the shared wpIndex.
        /// </summary>
        void makeNewWaypoint(PointLatLng p_pos, int p_index)
        {
            Bitmap wpBitmap = ValteLor.MakeGraphic.numberBitmap("wpt", p_index);

            WayPoint newWp = new WayPoint("Waypoint " + p_index.ToString(), p_pos, 0, wpBitmap, cmbSource.Text);

            newWp.SequenceNr = p_index;

            string distance = "";
            if (rbnNumber.Checked)
            {
                // The name states the distance from the start as index times spacing, e.g. index 3
                // with spacing 2.5 gives 7.50.
                distance = (newWp.SequenceNr * wantedWpDistance).ToString("N2");
                newWp.Name = "Waypoint " + distance + " " + lblUnit.Text;
            }
            else
            {
                // Distance mode multiplies by the spinner value directly, so the label needs no
                // number format.
                distance = ((decimal)newWp.SequenceNr * spnDistance.Value).ToString();
                newWp.Name = "Waypoint " + distance + " " + lblUnit.Text;
            }

            newWp.ToolTipText = newWp.Name;
            // The bitmap's Tag holds the Point used as marker offset; the cast expects
            // numberBitmap to have set it.
            newWp.Offset = (Point)wpBitmap.Tag;

            MainForm.WaypointList.Add(newWp);
            MainForm.ovlWaypoints.Markers.Add(newWp);

            wpIndex++;

        }

        /// <summary>
        /// Cancel discards everything generated, while OK only closes and leaves the waypoints on
        /// the main form.
        /// </summary>
        void BtnCancelClick(object sender, EventArgs e)
        {
            MainForm.WaypointList.Clear();
            MainForm.ovlWaypoints.Markers.Clear();
            Close();
        }

        void BtnOkClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Order matters: enable states and cleared markers first, then ranges for the new mode,
        /// then fresh waypoints.
        /// </summary>
        void RbnDistanceCheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
            setConditions();
            applyChoices();
        }

        void RbnNumberCheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
            setConditions();
            applyChoices();
        }

        /// <summary>
        /// Only regenerates in distance mode, so programmatic changes to this spinner while
        /// counting waypoints leave the markers alone.
        /// </summary>
        void SpnDistanceValueChanged(object sender, EventArgs e)
        {
            if (rbnDistance.Checked)
            {
                setConditions();
                applyChoices();
            }
        }

        /// <summary>
        /// Wired to the switch's Click event; regenerates so the start and end points are added or
        /// removed.
        /// </summary>
        void ChkIncludeABCheckedChanged(object sender, EventArgs e)
        {
            setConditions();
            applyChoices();
        }

        /// <summary>
        /// Counterpart of the distance handler, reacting only while the count mode is active.
        /// </summary>
        void SpnNumberValueChanged(object sender, EventArgs e)
        {
            if (rbnNumber.Checked)
            {
                setConditions();
                applyChoices();
            }
        }
    }
}
