/*
 * Part of the main map form that handles menu, button and mouse events for waypoints, saved
 * routes, searching, the magnifier, hand-drawn tracks and the OSM tool windows. Waypoints live in
 * WaypointList and are copied into the ovlWaypoints overlay by refreshWaypoints, so any change to
 * the list must be followed by that call before the map shows it. Track drawing shares TrackList,
 * workTrackIndex, drawMode and the TrackEdit window held in te: createNewTrack appends a track and
 * makes it the work track, stopDrawMode drops it again if it got no points, and the properties
 * panel mirrors whichever track workTrackIndex names. Search and OSM windows are opened without
 * blocking and get form methods such as SetCurrentMapPosition, showWait and zoomMap as delegates
 * to move and zoom the map. At most one OSM window is kept open, because each opener first calls
 * closeOsmWindows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using System.Diagnostics;     //for diagnostics.process
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Net.Sockets;
using ValteLor;

namespace velmelix
{
    public partial class MainForm : Form
    {
        #region MenuItemsClicked

        /// <summary>
        /// Finds the marker under the mouse pointer by checking the enabled overlays in a fixed
        /// order: favourites, Google places, route A/B markers, waypoints, then hybrid-route
        /// markers. The first marker with IsMouseOver wins and later overlays are skipped through
        /// foundMarker. If nothing matches, the result keeps an empty Position and an empty Status,
        /// so callers can test Status for "OK".
        /// </summary>
        private WayPoint GetDataFromMarker(bool p_fromFav, bool p_fromPoi, bool p_fromAB, bool p_fromWaypoint, bool p_fromHRWaypoint)
        {
            // Every text field starts as an empty string rather than null, so callers can read
            // them without null checks even when no marker is found.
            WayPoint p = new WayPoint();

            p.Position = PointLatLng.Empty;
            p.Name = "";
            p.Address = "";
            p.Description = "";
            p.Status = "";

            bool foundMarker = false;

            if (p_fromFav)
            {
                if (ovlFavourites.Markers.Count > 0)
                {
                    // The foreach casts each marker to Favourite, so every marker in this overlay
                    // must be a Favourite or the cast throws.
                    foreach (Favourite marker in ovlFavourites.Markers)
                    {
                        if (marker.IsMouseOver)
                        {
                            p.Name = marker.Name;
                            p.Position = marker.Position;
                            p.Address = marker.Address;
                            p.Description = marker.Description;
                            p.Status = "OK";
                            foundMarker = true;
                            break;
                        }
                    }
                }
            }

            if (p_fromPoi && !foundMarker)
            {
                if (ovlGooglePlaces.Markers.Count > 0)
                {
                    foreach (Favourite marker in ovlGooglePlaces.Markers)
                    {
                        if (marker.IsMouseOver)
                        {
                            p.Name = marker.Name;
                            p.Position = marker.Position;
                            p.Address = marker.Address;
                            p.Description = marker.Description;
                            p.Status = "OK";
                            foundMarker = true;
                            break;
                        }
                    }
                }
            }

            if (p_fromAB && !foundMarker)
            {
                if (ovlRouteMarkers.Markers.Count > 0)
                {
                    // Route A/B markers supply only position and name; address and description
                    // stay empty.
                    foreach (WayPoint marker in ovlRouteMarkers.Markers)
                    {
                        if (marker.IsMouseOver)
                        {
                            p.Position = marker.Position;
                            p.Name = marker.Name;
                            p.Status = "OK";
                            foundMarker = true;
                            break;
                        }
                    }
                }
            }

            if (p_fromWaypoint && !foundMarker)
            {
                if (ovlWaypoints.Markers.Count > 0)
                {
                    foreach (WayPoint marker in ovlWaypoints.Markers)
                    {
                        if (marker.IsMouseOver)
                        {
                            p.Name = marker.Name;
                            p.Address = marker.Address;
                            p.Description = marker.Description;
                            p.Position = marker.Position;
                            p.Status = "OK";
                            foundMarker = true;
                            break;
                        }
                    }
                }
            }

            if (p_fromHRWaypoint && !foundMarker)
            {
                if (ovlHybridRoutesAutomatic.Markers.Count > 0)
                {
                    // Only the hybrid-route branch also copies SequenceNr, which the other sources
                    // leave at its default.
                    foreach (WayPoint marker in ovlHybridRoutesAutomatic.Markers)
                    {
                        if (marker.IsMouseOver)
                        {
                            p.Name = marker.Name;
                            p.Address = marker.Address;
                            p.Description = marker.Description;
                            p.Position = marker.Position;
                            p.Status = "OK";
                            p.SequenceNr = marker.SequenceNr;
                            foundMarker = true;
                            break;
                        }
                    }
                }
            }

            return p;
        }

        /// <summary>
        /// Opens the waypoint list editor as a modal dialog, then rebuilds the overlay from
        /// WaypointList so the map shows the edits.
        /// </summary>
        private void WaypointEditClick(object sender, EventArgs e)
        {
            // With no plain waypoints, an open form named "hybridRouting" is brought to the front
            // instead, because those waypoints are edited there.
            if (WaypointList.Count == 0)
            {
                // if no wps on the map then check if hybrid routing is on 
                Form f = Application.OpenForms["hybridRouting"];

                if (f == null)
                {
                    showWait("No waypoints on the map", 3000);
                    return;
                }
                else
                {

                    showWait("Edit Hybrid Routing waypoints \nfrom the Hybrid Routing window", 4000);
                    f.Activate();
                    return;
                }
            }


            waypointsListEdit f1 = new waypointsListEdit();
            f1.ShowDialog();
            refreshWaypoints();
        }

        /// <summary>
        /// clickedWaypointMarker must be in WaypointList: if it is not, IndexOf gives -1, w1
        /// becomes 0 and RemoveAt(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void DeleteWaypointClick(object sender, EventArgs e)
        {
            // The list position is looked up: generated waypoints start at number 0, so SequenceNr
            // is not always index+1. Removing an entry shifts the later ones down, so each is
            // rebuilt with number index+1. Example: deleting 2 of 4 turns the old 3 and 4 into 2 and 3.
            int w1 = WaypointList.IndexOf(clickedWaypointMarker) + 1;
            WaypointList.RemoveAt(w1 - 1);
            for (int w = w1 - 1; w < WaypointList.Count; w++)
            {
                // A renumbered copy replaces each list entry in place; the clone is passed to
                // createNewWaypoint rather than the stored object.
                WayPoint wpx = WaypointList[w].WaypointClone();
                // The renumbered waypoints keep their own CurveId.
                WayPoint wp1 = geoTools.createNewWaypoint(wpx, w + 1, wpx.CurveId);
                WaypointList[w] = wp1;
            }
            refreshWaypoints();
        }

        /// <summary>
        /// The overlay is cleared and refilled from WaypointList in list order, so the map matches
        /// the list even after removals or replaced entries.
        /// </summary>
        private void refreshWaypoints()
        {
            ovlWaypoints.Markers.Clear();   //refreshing the waypoint overlay          
            foreach (WayPoint w in WaypointList)
            {
                ovlWaypoints.Markers.Add(w);
            }

            setBtnWaypointBackBitmap();

            MainMapControl.Invalidate();
        }

        /// <summary>
        /// The button shows the number the next waypoint will get, which is the count plus one:
        /// with 3 waypoints it reads "4", and with none it reads "1".
        /// </summary>
        public void setBtnWaypointBackBitmap()
        {
            btnWaypoint1.BackgroundImage = MakeGraphic.txtBitmap("wptIcon", Math.Round((decimal)WaypointList.Count + 1, 0).ToString());
        }

        /// <summary>
        /// Entry dates are corrected before the vacuum, so the compacted database already holds the
        /// corrected values.
        /// </summary>
        private void CompressDatabaseToolStripMenuItemClick(object sender, EventArgs e)
        {
            favouritesMaintenance.correctEntryDates();
            favouritesMaintenance.vacuumDb();
        }


        private void ToolStripMenuItemFavCatsClick(object sender, EventArgs e)
        {
            editFavCats f = new editFavCats();
            f.ShowDialog();
            // Favourites are read again after the modal category editor closes, so category
            // changes show without a restart.
            db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
        }

        private void GenerateWaypointsOnTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Waypoints can only be generated along something drawn, so at least one route must
            // exist in any of the seven route and track overlays.
            if (ovlRouteGoogle.Routes.Count == 0 && ovlRouteMapQuest.Routes.Count == 0 && ovlRouteMapQuestShortest.Routes.Count == 0 && ovlRouteBing.Routes.Count == 0 && ovlRouteBingShortest.Routes.Count == 0 && ovlRouteGPXRoute.Routes.Count == 0 && ovlTracks.Routes.Count == 0)
            {
                showWait("No routes on the map", 3000);
                return;

            }
            // The generator window is shown without blocking, so the map stays usable while it is
            // open.
            generateWaypoints f = new generateWaypoints();
            f.showWps = showWaypoints;
            f.Show();
        }

        private void showWaypoints()
        {

        }

        private void AddRouteToRouteCollectionClick(object sender, EventArgs e)
        {
            // Each click appends selectedRoute, so repeated clicks add the same route repeatedly.
            routeCollection.Add(selectedRoute);
        }

        private void ShowRoutesCollectionToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The map is cleared only when the dialog returns Yes; any other answer leaves
            // everything in place.
            DialogResult d = infoBox.Display("All other routes and tracks will be removed from the map", "Clear map", "Ok", "Cancel", 1);
            if (d != DialogResult.Yes)
            {
                return;
            }

            // clear map
            foreach (GMapOverlay o in MainMapControl.Overlays)
            {
                // Only Routes are cleared in each overlay; markers stay on the map.
                o.Routes.Clear();
            }

            ovlRouteGPXRoute.IsVisibile = true;

            GeoRoute g = new GeoRoute("");

            foreach (GeoRoute r in routeCollection)
            {
                // Each stored route is drawn as a new GeoRoute built from its points and name, so
                // the yellow-green 3-pixel pen is set on the copy and the objects held in
                // routeCollection keep their own stroke.
                g = new GeoRoute(r.Points, r.Name.ToString());
                g.Stroke = new Pen(Color.YellowGreen, 3);
                ovlRouteGPXRoute.Routes.Add(g);
            }

            MainMapControl.Invalidate();
        }

        private void OpenWebsiteClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.mapmaker.example/velmelix");
        }

        #endregion



        #region Searching

        /// <summary>
        /// Moves the map to p_loc unless p_toCenterLocation is false and the point is already
        /// visible. When it does move, the previous centre goes onto UndoSearchMapPosition first,
        /// so a skipped move leaves nothing on the undo stack.
        /// </summary>
        public void SetCurrentMapPosition(PointLatLng p_loc, double p_minZoom, bool p_toCenterLocation)
        {
            if (!p_toCenterLocation)     // if ToCenterLocation then the location has to be changed, otherwise 
            {
                if (isInView(p_loc)) { return; }                // no change of position when the location is in view
            }

            UndoSearchMapPosition.Push(MainMapControl.Position);
            MainMapControl.Position = p_loc; // right location
            MainMapPosition = p_loc;

            // Zoom is only ever raised to p_minZoom, never lowered: at zoom 12 with minimum 15 the
            // map goes to 15, while at zoom 17 it stays at 17.
            if (MainMapControl.Zoom < p_minZoom)
            {
                MainMapControl.Zoom = p_minZoom;
                MainMapZoom = p_minZoom;
            }

            // While the linked-maps feature is running, the other maps are moved to the same
            // location through cross4.
            if (crossmapzzRunning)
            {
                cross4.PositionAllMaps(p_loc);
            }
        }

        /// <summary>
        /// Mouse down records which tab label is pressed and starts the long-click timer; the
        /// matching mouse up stops it, so the timer keeps running only while the button stays held.
        /// </summary>
        private void LblRoutingMouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "tabPageRouting";
            this.tmrLongClick.Start();

        }

        private void LblRoutingMouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";
        }

        private void LblTracksMouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "tabPageTracks";
            this.tmrLongClick.Start();
        }

        private void LblTracksMouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";
        }

        private void LblMarkersMouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "tabPageMap";
            this.tmrLongClick.Start();
        }

        private void LblMarkersMouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";
        }

        /// <summary>
        /// Dragging the map cancels any pending long click, because a drag is not a press and hold.
        /// </summary>
        private void MainMapControlOnMapDrag()
        {
            // also (de)selection of mouse (hand) when map is dragged with the left mouse button
            tmrLongClick.Stop();
            longClickedControlName = "";
            // The anchor direction line is refreshed only when no mouse button is still held, so
            // it is not redrawn at every step of a drag.
            if (Control.MouseButtons == MouseButtons.None)
            {
                RefreshAnchorDirectionLine();
            }
        }

        /// <summary>
        /// Recomputes the route for the current mode string; any mode other than the three listed
        /// does nothing.
        /// </summary>
        private void RefreshRoutes()
        {
            switch (currentRoutingMode)
            {
                case "pedestrian":
                    MakeRouteFoot();
                    break;
                case "bicycle":
                    MakeRouteBicycle();
                    break;
                case "car":
                    MakeRouteCar();
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// zoomMap and zoomFitMap are handed to search and OSM windows as delegates; zoomFitMap
        /// zooms and centres on the markers of the overlay whose id is passed.
        /// </summary>
        private void zoomMap(double p_zoom)
        {
            MainMapControl.Zoom = p_zoom;
        }

        private void zoomFitMap(string p_overlayId)
        {
            MainMapControl.ZoomAndCenterMarkers(p_overlayId);
        }

        private void BtnSearchPoisClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // An open POI search window is closed first, so only one exists and the new one starts
            // from the current search text.
            Form f = Application.OpenForms["searchGooglePois"];
            if (f != null)
            {
                f.Close();
            }
            SearchGooglePois f1 = new SearchGooglePois(cmbSearch.Text);
            f1.locatePlace = SetCurrentMapPosition;
            f1.zoomMap = zoomFitMap;
            f1.showMessage = showWait;

            f1.Show();
        }

        private void BtnSearchLocationClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            gotoSearchLocation(PointLatLng.Empty, 5d);
        }


        /// <summary>
        /// Clears the search text and the place markers that came from a POI search.
        /// </summary>
        private void BtnClearSearchClick(object sender, EventArgs e)
        {
            cmbSearch.Text = "";
            ovlGooglePlaces.Markers.Clear();
        }

        #endregion

        #region Buttons clicked

        private void SavePoisClick(object sender, EventArgs e)
        {
            savePoisAsFavourites f = new savePoisAsFavourites();
            f.ShowDialog();
        }

        private void ShowMapAreaOrSelectionInGoogleEarthToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // Reuses the Google Earth button handler; null sender and event arguments are passed
            // because it is not a real click.
            PxbGoogleEarthClick(null, null);
        }

        #endregion

        #region Magnify and functions for mouse cursor

        private void PxbMagnifierClick(object sender, EventArgs e)
        {
            magnifyMapTo(MainMapControl.Position, 0, false);
        }

        /// <summary>
        /// Toggles the magnifier. When magnified, the saved zoom is restored, after an optional
        /// p_delay in milliseconds that blocks the UI thread; otherwise the current zoom is saved
        /// in mapZoomOriginal and MapMagnifierZoom is applied. mapZoomOriginal holds a useful value
        /// only between a magnify and the matching restore.
        /// </summary>
        private void magnifyMapTo(PointLatLng p_position, int p_delay, bool p_centerCursor)
        {
            if (mapIsMagnified)
            {
                if (p_delay > 0)
                {
                    System.Threading.Thread.Sleep(p_delay);
                }
                MainMapControl.Zoom = mapZoomOriginal;
                btnMapMagnifier.BackColor = Color.WhiteSmoke;
                mapIsMagnified = false;
            }
            else
            {
                mapZoomOriginal = MainMapControl.Zoom;
                MainMapControl.Zoom = MapMagnifierZoom;
                MainMapControl.Focus();
                btnMapMagnifier.BackColor = Color.FromArgb(240, 240, 0);
                mapIsMagnified = true;
                // The cursor is moved to the centre only when zooming in, so it points at the spot
                // the map was centred on.
                if (p_centerCursor)
                {
                    centerCursor();
                }

            }

            // A non-empty position recentres the map in both directions of the toggle;
            // PointLatLng.Empty keeps the current centre.
            if (p_position != PointLatLng.Empty)
            {
                MainMapControl.Position = p_position;
                MainMapPosition = p_position;
            }

            // Making the map the active control sends keyboard input to the map rather than the
            // magnifier button.
            this.ActiveControl = MainMapControl;
        }

        /// <summary>
        /// The screen point is the form client origin plus the map offset plus half its size:
        /// client left 100, map left 50 and width 800 give x = 550. This relies on Left and Top
        /// being relative to the form, that is, on the map being a direct child of it.
        /// </summary>
        private void centerCursor()
        {
            // whenever zoomin occurs because of clicking then move the mouse to the center

            int x = this.RectangleToScreen(this.ClientRectangle).Left + MainMapControl.Left + MainMapControl.Width / 2;
            int y = this.RectangleToScreen(this.ClientRectangle).Top + MainMapControl.Top + MainMapControl.Height / 2;
            Cursor.Position = new Point(x, y);
        }

        /// <summary>
        /// Sets how tiles without map data are drawn: light grey fill and border, a hint about the
        /// internet connection, and no grid lines.
        /// </summary>
        public static void setEmptyMapBackground(ref GMapControl p_control)
        {
            p_control.EmptyTileColor = Color.LightGray;
            p_control.EmptyTileText = "No map available, are you connected to the internet?";
            p_control.EmptyTileBorders = new Pen(Color.LightGray);
            p_control.ShowTileGridLines = false;
        }
        #endregion

        #region Tracks (Make and edit)

        /// <summary>
        /// Works as a toggle: if the TrackEdit window is open, draw mode is stopped and the window
        /// closed; otherwise it is opened.
        /// </summary>
        private void BtnPropertiesClick(object sender, EventArgs e)
        {
            Form f = Application.OpenForms["TrackEdit"];

            if (f != null)
            {
                stopDrawMode();
                te.Close();
                return;
            }
            OpenTrackEditForm();
        }

        /// <summary>
        /// Tracks are repainted and the track list filled before the window is shown. On the very
        /// first call te is still null, so updatePropertiesPanel returns early and leaves the list
        /// empty.
        /// </summary>
        public void OpenTrackEditForm()
        {
            PaintAllTracks(false, 0);
            updatePropertiesPanel();

            Form f = Application.OpenForms["TrackEdit"];
            // A new TrackEdit is created only when none is open, and then placed at the right edge
            // of the search panel; an open one is reused as is.
            if (f == null)
            {
                te = new TrackEdit();
                te.trackDlg = trackManage;
                Point p = this.PointToScreen(new Point(pnlSearch.Left + pnlSearch.Width, pnlSearch.Top));
                te.Left = p.X;
                te.Top = p.Y;
            }
            te.Show();
        }

        private void BtnDrawClick(object sender, EventArgs e)
        {
            // If no track is drawn on the map, any tracks left in TrackList are stale and are
            // dropped.
            if (ovlTracks.Routes.Count == 0)
            {
                TrackList.Clear();
            }
            // A second click while drawing ends draw mode.
            if (drawMode)
            {
                stopDrawMode();
                return;
            }

            if (ovlTracks.Routes.Count == 0)
            {
                // de eerste track voor het blad
                TrackList.Clear();

                if (ShowHowToTips)
                {
                    showWait("Ctrl-click  or  Ctrl-drag  to plot points", 5000);
                }
                startDrawMode(true);

                return;
            }

            // With tracks present the user chooses: Yes starts a new track, any other answer goes
            // on editing the current work track without creating one.
            if (TrackList.Count > 0)
            {
                DialogResult r = infoBox.Display("Do you want to draw a new track or edit an existing track?", "", "New track", DialogResult.Yes, "Existing track", DialogResult.No, 1);
                if (r == DialogResult.Yes)
                {
                    startDrawMode(true);
                    return;
                }
                else
                {
                    startDrawMode(false);
                    return;
                }
            }
            // Reached when tracks are drawn on the map but TrackList is empty, so a new track is
            // started.
            startDrawMode(true);
        }

        private void startDrawMode(bool p_startNewTrack)
        {
            drawMode = true;
            // The pencil cursor is loaded by its resource name from the assembly.
            MainMapControl.Cursor = general.setCursor("velmelix.symbols.pencilCursor.cur");
            btnDraw.BackgroundImage = imgDrawOn;
            btnDraw.Invalidate();

            // Trackpoints are forced visible while drawing so the plotted points can be seen and
            // edited.
            if (!ShowTrackpoints)
            {
                ShowTrackpoints = true;
            }

            if (p_startNewTrack)
            {
                createNewTrack();
            }

        }
        /// <summary>
        /// Ends draw mode and drops the work track if it got no points. Example: three tracks with
        /// workTrackIndex 2 and no points in the last one leave two tracks and index 1. Index 0
        /// stays 0 even when that removal empties the list.
        /// </summary>
        private void stopDrawMode()
        {
            drawMode = false;
            MainMapControl.Cursor = Cursors.Arrow;
            btnDraw.BackgroundImage = imgDrawOff;
            btnDraw.Invalidate();

            extendTrackFromTrackStart = false;

            // The range check guards against a stale workTrackIndex; when it fails, the selected
            // area is also left as it is.
            if (workTrackIndex >= 0 && workTrackIndex < TrackList.Count)
            {
                if (TrackList[workTrackIndex].TrackPoints.Count == 0)
                {
                    TrackList.RemoveAt(workTrackIndex);
                    if (workTrackIndex > 0)
                    {
                        workTrackIndex--;
                    }
                }
                clearSelectedArea();
            }
        }

        /// <summary>
        /// Appends an empty track and makes it the work track. Its Index equals the list count
        /// before adding, so it matches its list position, and the name uses that zero-based
        /// number: the first track is "Track 0".
        /// </summary>
        private void createNewTrack()
        {
            // start een nieuwe track
            List<TrackPoint> tpList = new List<TrackPoint>();
            List<PointLatLng> tLa = new List<PointLatLng>();

            Track trk = new Track(tLa, "");
            trk.TrackPoints = tpList;
            trk.Index = TrackList.Count;
            workTrackIndex = trk.Index;
            trk.Name = "Track " + workTrackIndex.ToString();
            trk.Description = "";
            trk.Length = 0d;

            trk.Stroke = new Pen(DefaultTrackColor, 4);

            TrackList.Add(trk);
            // Undo and redo are cleared so history from the previous track cannot be applied to
            // the new one.
            undoStack.Clear();
            redoStack.Clear();

            updatePropertiesPanelActiveTrack(TrackList[TrackList.Count - 1]);

        }

        /// <summary>
        /// Refills the TrackEdit track list from TrackList in list order, so list positions match
        /// track indexes.
        /// </summary>
        private void updatePropertiesPanel()
        {
            // update alleen als er tracks zijn, anders missen met 0.
            if (TrackList.Count == 0) { return; }

            if (te == null)
            {
                return;
            }


            te.cmbTracks.Items.Clear();

            foreach (Track t in TrackList)
            {
                te.cmbTracks.Items.Add(t.Name);
            }

            // A workTrackIndex past the end is reset to 0 and written back, so the field itself
            // changes here, not only the selection.
            if (workTrackIndex > TrackList.Count - 1)
            {
                workTrackIndex = 0;
            }

            int c = te.cmbTracks.Items.Count;
            if (c > 0)
            {
                // The selection is set only for an index inside the list and not negative;
                // otherwise the list keeps no set selection.
                if (c > workTrackIndex)
                {
                    if (workTrackIndex >= 0)
                    {
                        te.cmbTracks.SelectedIndex = workTrackIndex;
                    }
                }
            }
            te.cmbTracks.Refresh();

        }

        /// <summary>
        /// Does nothing unless a TrackEdit window is open; it then shows the given track, refreshes
        /// the list and selects workTrackIndex.
        /// </summary>
        private void updatePropertiesPanelActiveTrack(Track p_track)
        {
            Form f = Application.OpenForms["TrackEdit"];

            if (f != null)
            {
                te.UpdatePropertiesPanelActiveTrack(p_track);
                te.UpdateCmbTracks();
                te.setSelectedIndex(workTrackIndex);
            }
        }

        /// <summary>
        /// Marks each trackpoint of the work track with status "e" or "i", using the shared fields
        /// for running state. The first point is always "e". The loop covers only the interior
        /// points 1 to n-2, so with fewer than three points only the first one is marked and the
        /// last point's status is never set here.
        /// </summary>
        private void optimizeTrack()
        {
            //select active track with track points to optimize
            clearSelectedArea();

            aantPunten = TrackList[workTrackIndex].TrackPoints.Count;
            if (aantPunten == 0) { return; }

            removeTrackpointsFromMap(workTrackIndex);
            MainMapControl.Invalidate();

            prevPunt = 0;
            bearingChange = 0;
            bearingChangeCumulative = 0;
            bearingPrevious = 0;
            bearingNow = 0;
            distanceFromPreviousPoint = 0;
            distanceInHistory = 0;
            int w = 0;

            TrackList[workTrackIndex].TrackPoints[0].status = "e";

            // Example with 10 m segments, a straight line and maxDistance 50: at p=1 the history
            // becomes 0+10+10 = 20, below 50, so "i" and then 30; at p=2 it becomes 30+10+10 = 50,
            // so "e" and the history resets to 0.
            for (int p = 1; p < aantPunten - 1; p++)
            {
                distanceFromPreviousPoint = geoTools.geoDistance(TrackList[workTrackIndex].TrackPoints[p - 1].Position, TrackList[workTrackIndex].TrackPoints[p].Position, "m");
                distanceToNextPoint = geoTools.geoDistance(TrackList[workTrackIndex].TrackPoints[p].Position, TrackList[workTrackIndex].TrackPoints[p + 1].Position, "m");

                distanceInHistory = distanceInHistory + distanceFromPreviousPoint + distanceToNextPoint;

                bearingNow = bearing(TrackList[workTrackIndex].TrackPoints[p - 1].Position, TrackList[workTrackIndex].TrackPoints[p].Position);
                // bearingPrevious starts at 0, so the first change is measured against 0 rather
                // than a previous segment; values are in radians because bearing returns
                // Math.Atan.
                bearingChange = bearingNow - bearingPrevious;
                bearingChangeCumulative = bearingChangeCumulative + bearingChange;

                // When the cumulative turn passes maxDeviation, the point before the current one
                // is marked "e" and both accumulators reset, while the current point's status is
                // left unchanged in this pass.
                if (Math.Abs(bearingChangeCumulative) > maxDeviation)
                {
                    //  NB op deze wijze kunnen punten herhalend een "e" krijgen bij een rondgang
                    TrackList[workTrackIndex].TrackPoints[prevPunt].status = "e";
                    distanceInHistory = 0;
                    bearingChangeCumulative = 0;

                }
                else
                {
                    if (p == 0 || p == aantPunten - 1)
                    {
                        TrackList[workTrackIndex].TrackPoints[p].status = "e";
                        distanceInHistory = 0;
                    }
                    else
                    {
                        if (distanceInHistory >= maxDistance)
                        {
                            TrackList[workTrackIndex].TrackPoints[p].status = "e";
                            distanceInHistory = 0;
                        }
                        else
                        {
                            TrackList[workTrackIndex].TrackPoints[p].status = "i";
                            distanceInHistory = distanceInHistory + distanceFromPreviousPoint;
                        }
                    }
                }
                bearingPrevious = bearingNow;
                prevPunt = p;
                w++;
            }

            // Repainting the work track is what shows the new statuses; the trackpoint markers
            // were removed before the loop.
            paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, true, true);

            updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);

        }

        /// <summary>
        /// Returns Math.Atan(deltaX / deltaY) in radians, between -π/2 and π/2, with deltas in
        /// degrees of longitude and latitude. Both due north-south and due east-west moves give 0,
        /// and opposite directions give the same value: dx = 1, dy = 1 and dx = -1, dy = -1 both
        /// give about 0.785. deltaX and deltaY are form fields shared with other code.
        /// </summary>
        private double bearing(PointLatLng p_fromPoint, PointLatLng p_toPoint)
        {
            if (p_fromPoint.Lat == p_toPoint.Lat)
            {
                deltaY = 0;
            }
            else
            {
                deltaY = p_toPoint.Lat - p_fromPoint.Lat;
            }
            if (p_fromPoint.Lng == p_toPoint.Lng)
            {
                deltaX = 0;
            }
            else
            {
                deltaX = p_toPoint.Lng - p_fromPoint.Lng;
            }

            if (deltaX == 0) { return 0d; }
            if (deltaY == 0) { return 0d; }
            return Math.Atan(deltaX / deltaY);

        }

        /// <summary>
        /// Flips the field first, because showGradientsOnTrack reads ShowGradients to set the menu
        /// and checkbox.
        /// </summary>
        private void ShowGradientsToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowGradients = !ShowGradients;
            showGradientsOnTrack(ShowGradients);
        }

        /// <summary>
        /// The menu tick and the TrackEdit checkbox follow the ShowGradients field, not p_showGrad;
        /// all tracks are then repainted with the work track passed.
        /// </summary>
        public void showGradientsOnTrack(bool p_showGrad)
        {

            showGradientsToolStripMenuItem.Checked = ShowGradients;
            Form f = Application.OpenForms["TrackEdit"];

            if (f != null)
            {
                te.chkShowGradients.Checked = ShowGradients;          // synchroniseren met 
                te.chkShowGradients.Refresh();
            }

            PaintAllTracks(true, workTrackIndex);
        }

        private void ShowTrackpointstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowTrackpoints = !ShowTrackpoints;
            ShowTrackpointsOnTracks(ShowTrackpoints);
        }

        /// <summary>
        /// The menu tick follows p_showPoints while the TrackEdit checkbox follows the
        /// ShowTrackpoints field, so callers pass the field's value to keep both in step.
        /// </summary>
        public void ShowTrackpointsOnTracks(bool p_showPoints)
        {
            ShowTrackpointsToolStripMenuItem.Checked = p_showPoints;

            Form f = Application.OpenForms["TrackEdit"];

            if (f != null)
            {
                te.chkShowTrackpoints.Checked = ShowTrackpoints;           // synchroniseren met chk
                te.chkShowTrackpoints.Refresh();
            }
            // In draw mode the point overlay stays visible whatever the setting, because points
            // are plotted and edited there.
            if (drawMode)
            {
                ovlPointsOverTracks.IsVisibile = true;
            }
            else
            {
                ovlPointsOverTracks.IsVisibile = p_showPoints;
            }
        }


        private void UpdateElevationMenuItemClick(object sender, EventArgs e)
        {
            // Elevation is updated only when TrackList holds tracks; otherwise a message is shown.
            if (TrackList.Count > 0)
            {
                elevationUpdate(true);
            }
            else
            {
                showWait("No tracks on the map", 3000);
            }
        }

        /// <summary>
        /// The context menu closes as soon as the pointer leaves it.
        /// </summary>
        private void ContextMenuStrip1MouseLeave(object sender, EventArgs e)
        {
            contextMenuStrip1.Close();
        }

        private void ShowHideFavouritesToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowCategories f = new ShowCategories();
            f.ShowDialog();
        }
        #endregion

        #region O s m

        /// <summary>
        /// Closes each of the three OSM windows found open by form name, disposes the object held
        /// in its field and sets the field to null, so the next opener builds a fresh window.
        /// </summary>
        private void closeOsmWindows()
        {

            Form f;
            f = Application.OpenForms["Overpass"];
            if (f != null)
            {
                f.Close();
                f = null;
                ovp.Dispose();
                ovp = null;
            }

            f = Application.OpenForms["OsmStreets"];
            if (f != null)
            {
                f.Close();
                f = null;
                ovs.Dispose();
                ovs = null;
            }

            f = Application.OpenForms["OsmIds"];
            if (f != null)
            {
                f.Close();
                f = null;
                ids.Dispose();
                ids = null;
            }
        }

        /// <summary>
        /// Counts how many of the selection's top-left and bottom-right corners are visible: 2
        /// means both, 1 one corner, 0 neither.
        /// </summary>
        private int isSelectionInView()
        {
            int s = 0;
            PointLatLng p1 = MainMapControl.SelectedArea.LocationTopLeft;
            PointLatLng p2 = MainMapControl.SelectedArea.LocationRightBottom;

            if (isInView(p1)) { s++; }
            if (isInView(p2)) { s++; }

            return s;
        }

        public bool isInView(PointLatLng p_point)
        {
            if (MainMapControl.ViewArea.Contains(p_point))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Caches the visible area and the map centre in screen coordinates each time the map is
        /// resized.
        /// </summary>
        private void MainMapControl_Resize(object sender, EventArgs e)
        {
            MainMapViewArea = MainMapControl.ViewArea;
            MainMapCenterPoint = PointToScreen(new Point(MainMapControl.Left + MainMapControl.Width / 2, MainMapControl.Top + MainMapControl.Height / 2));
        }

        private void exploreOsmData_Click(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            // Without a selection the whole visible area is used.
            RectLatLng area;
            // of de selectie is oncompleet, dan pas viewArea maken
            if (MainMapControl.SelectedArea == RectLatLng.Empty)
            {
                area = MainMapControl.ViewArea;
            }
            else
            {
                area = MainMapControl.SelectedArea;
            }

            // Any open OSM window is closed first, so only one of them is open at a time.
            closeOsmWindows();

            ovp = new Overpass("osm", area);
            ovp.showMessage = showWait;
            ovp.locatePlace = SetCurrentMapPosition;
            // to left edge of overviewmapcontrol
            ovp.Left = PointToScreen(new Point(MainMapControl.Right - 200, 0)).X;
            ovp.Top = PointToScreen(new Point(0, MainMapControl.Top)).Y;
            ovp.MaximumSize = new Size(500, MainMapControl.Height);
            ovp.Show();
        }

        private void searchStreetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            RectLatLng area;
            // of de selectie is oncompleet, dan pas viewArea maken
            if (MainMapControl.SelectedArea == RectLatLng.Empty)
            {
                area = MainMapControl.ViewArea;
            }
            else
            {
                area = MainMapControl.SelectedArea;
            }

            closeOsmWindows();

            ovs = new OsmStreets("addr", area);
            ovs.showMessage = showWait;
            ovs.locatePlace = SetCurrentMapPosition;
            ovs.zoomMap = zoomMap;
            ovs.zoomFitMap = zoomFitMap;
            // The street window opens just right of the map, level with the top of the search
            // panel.
            ovs.Left = PointToScreen(new Point(MainMapControl.Right, 0)).X;
            ovs.Top = PointToScreen(new Point(0, pnlSearch.Top)).Y;
            ovs.Show();
        }

        /// <summary>
        /// Opens the OSM object window next to the map after closing any other OSM window; no
        /// network check is done here.
        /// </summary>
        private void gotoOsmObject_Click(object sender, EventArgs e)
        {
            closeOsmWindows();
            ids = new OsmIds();
            ids.showMessage = showWait;
            ids.locatePlace = SetCurrentMapPosition;
            ids.Left = PointToScreen(new Point(MainMapControl.Right, 0)).X;
            ids.Top = PointToScreen(new Point(0, pnlSearch.Top)).Y;
            ids.Show();

        }

        private void openKeepRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PointLatLng p;
            // The report map is centred on the middle of the selection, or on the map centre when
            // nothing is selected.
            if (MainMapControl.SelectedArea.IsEmpty)
            {
                p = MainMapControl.Position;
            }
            else
            {
                p = MainMapControl.SelectedArea.LocationMiddle;
            }
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            // The zoom sent is at least 16: map zoom 12 gives 16, zoom 18 stays 18.
            string z = Math.Max(16, MainMapZoom).ToString();
            string lat = general.MakeWebStringFromDouble(p.Lat);
            string lng = general.MakeWebStringFromDouble(p.Lng);
            string parms = "?zoom=" + z + "&lat=" + lat + "&lon=" + lng + "&layers=B0T&show_ign=1&show_tmpign=1";

            // Process.Start with a web address opens it in the default browser.
            Process.Start("https://www.keepright.at/report_map.php" + parms);
        }

        /// <summary>
        /// Opens the tag search site in the default browser, but only when a network is available.
        /// </summary>
        private void openTagFinderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            Process.Start("https://tagfinder.herokuapp.com/");
        }
        #endregion
    }
}
