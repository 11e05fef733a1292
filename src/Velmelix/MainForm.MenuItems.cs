/*
 * Handles the main map window's menu items, buttons and background workers. Most handlers first
 * check state: the track lock, network availability, or whether tracks, routes or waypoints exist.
 * They then open a dialog and afterwards repaint or recentre the map. Track handlers share
 * TrackList with workTrackIndex as the current track, plus the undoStack/redoStack edit history.
 * Context-menu actions work from clickPosition and from whichever overlay marker reports
 * IsMouseOver. Altitude and address lookups run on BackgroundWorkers: DoWork packs the text and
 * the click's pixel position into a tuple, and RunWorkerCompleted shows it as a short message at
 * that spot. Location search keeps a most-recent-first history in the combo box, and undo/redo
 * stacks of map positions drive the back/forth buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MySql.Data.MySqlClient;
using ValteLor;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Imports a KML track, optionally replacing the tracks already loaded. The edit history is
        /// reset and the view is refit to the result.
        /// </summary>
        private void ImportKMLTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawMode)
            {
                stopDrawMode();
            }
            // The keep/replace question is asked only when tracks exist in TrackList and are also
            // drawn on the track overlay; otherwise the import proceeds directly.
            if (TrackList != null && TrackList.Count > 0 && ovlTracks.Routes.Count > 0)
            {
                DialogResult res = infoBox.Display("Do you want to keep the current track(s) on the map?", "Keep tracks", "Yes", "No", 1);
                // Cancel aborts the import entirely; Yes skips the clearing below, so the imported
                // track is added next to the existing ones.
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                if (res == DialogResult.No)
                {
                    // The save offer needs a valid current track with at least two points and the
                    // confirmCloseIfUnsavedData setting. The index check comes first so the
                    // indexer is not reached with -1.
                    if (workTrackIndex >= 0 && TrackList[workTrackIndex] != null && TrackList[workTrackIndex].TrackPoints.Count > 1 && confirmCloseIfUnsavedData)
                    {
                        DialogResult res1 = infoBox.Display("Do you want to save the current track(s)?", "Unsaved data", "Yes", "No", 1);
                        if (res1 == DialogResult.Yes)
                        {
                            exportTracks ssf = new exportTracks();
                            ssf.ShowDialog();
                        }
                    }
                    // Clearing runs after the save dialog closes, whatever the user did in it, and
                    // also when no save offer was made.
                    BtnClearTracksClick(null, null);
                }
            }
            // Both history stacks are emptied so undo/redo cannot replay edits recorded against
            // the tracks present before the import.
            undoStack.Clear();
            redoStack.Clear();
            openKmlTrack("");
            if (drawLock)
            {
                BtnTrackLockClick(null, null);
            }

            // Hybrid route markers are framed first. BtnAllTracksClick then refits to waypoints
            // and tracks, so the final view shows the tracks whenever any are drawn.
            if (ovlHybridRoutesAutomatic.Markers.Count > 0)
            {
                MainMapControl.ZoomAndCenterMarkers("hybridRoutesAutomatic");
            }
            BtnAllTracksClick(null, null);
            updatePropertiesPanel();
        }

        /// <summary>
        /// Opens the provider picker. A returned index of -1 means no choice was made: the previous
        /// index is restored and setMapProviderThings is not called.
        /// </summary>
        private void btnMapProviderNameClick(object sender, EventArgs e)
        {
            int previousProvider = MapProviderIndex;
            selectMapProvider smp = new selectMapProvider(jmMapProviderList, MapProviderIndex);
            // Converts the button's left edge and bottom edge to screen coordinates so the picker
            // opens directly below the button.
            smp.Left = this.PointToScreen(new Point(btnMapProviderName.Left, 0)).X;
            smp.Top = this.PointToScreen(new Point(0, btnMapProviderName.Bottom)).Y;
            smp.ShowDialog();
            MapProviderIndex = smp.returnIndex;
            if (MapProviderIndex == -1)
            {
                MapProviderIndex = previousProvider;
                return;
            }
            setMapProviderThings(MapProviderIndex);
        }

        private void AltitudeToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Uses the last right-click position. Its pixel position inside the map control is
            // passed along so the altitude can be shown next to the click.
            double latitude = this.clickPosition.Lat;
            double longitude = this.clickPosition.Lng;
            showAltitude(latitude, longitude, (int)this.MainMapControl.FromLatLngToLocal(clickPosition).X, (int)this.MainMapControl.FromLatLngToLocal(clickPosition).Y, false);
        }

        private void WeatherToolStripMenuItemClick(object sender, EventArgs e)
        {
            showWeather(clickPosition, false);
        }

        private void AddressToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Same conversion as the altitude item: lat/lng of the click plus its local pixel X
            // and Y, each taken from a separate FromLatLngToLocal call on the same point.
            double latitude = this.clickPosition.Lat;
            double longitude = this.clickPosition.Lng;
            showAddressInfo(latitude, longitude, (int)this.MainMapControl.FromLatLngToLocal(clickPosition).X, (int)this.MainMapControl.FromLatLngToLocal(clickPosition).Y);
        }

        /// <summary>
        /// Creates a new favourite at the click, or edits the favourite marker under the mouse if
        /// there is one.
        /// </summary>
        private void FavouriteToolStripMenuItemClick(object sender, EventArgs e)
        {
            editedFavourite = null;
            int cnt = ovlFavourites.Markers.Count;
            if (cnt > 0)
            {
                // The first favourite marker reporting IsMouseOver is taken. The cast relies on
                // every marker in ovlFavourites being a Favourite.
                for (int i = 0; i < cnt; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }

            if (editedFavourite == null) // clicked marker is not a favourite
            {
                // Data found at the clicked spot pre-fills the new favourite. An Empty position
                // means the lookup found no coordinates, so the raw click position is used for
                // both the dialog and the magnifier target.
                WayPoint search = GetDataFromMarker(false, true, true, true, true);
                editFavourite fav;
                PointLatLng editpoint = PointLatLng.Empty; // if the new data has coordinates, then use them as target for magnified map
                if (search.Position == PointLatLng.Empty)
                {
                    fav = new editFavourite(clickPosition, search.Name, search.Address, search.Description);
                    editpoint = clickPosition;
                }
                else
                {
                    fav = new editFavourite(search.Position, search.Name, search.Address, search.Description);
                    editpoint = search.Position;
                }
                // The dialog gets the main form's showWait as a delegate so it can show transient
                // messages through this window.
                fav.showMessage = showWait;
                fav.ShowDialog();
                // The map is refreshed after the modal dialog closes so a created or moved
                // favourite marker is redrawn.
                MainMapControl.Refresh();
                if (mapIsMagnified)
                {
                    // When the magnifier is active it is re-aimed at the favourite's position for
                    // 1500.
                    magnifyMapTo(editpoint, 1500, false);
                }
            }
            else // clicked marker is an already existing favourite
            {
                editFavourite fav = new editFavourite(editedFavourite);
                fav.ShowDialog();
            }
            // The tip is shown after both the create and the edit branch.
            if (ShowHowToTips)
            {
                showWait("Ctrl-drag to move a favourite", 3500);
            }
        }

        // open the url that was stored in the favourite record
        private void openFavLink()
        {
            // Same mouse-over lookup as FavouriteToolStripMenuItemClick; nothing happens if no
            // favourite is under the mouse.
            editedFavourite = null;
            int cnt = ovlFavourites.Markers.Count;
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            if (editedFavourite != null)
            {
                // The marker's Tag holds the favourite's row id. It is used to read the fa_link
                // column from the favourites table.
                int id = Convert.ToInt32(editedFavourite.Tag);
                string url = db_manage.lookupFieldFromId("favourites", "fa_id", "int", id, "fa_link");
                // An empty link means nothing is stored. Otherwise the string goes to
                // Process.Start, which hands it to the shell's default handler for that kind of
                // address.
                if (url != string.Empty)
                {
                    Process.Start(url);
                }
            }
        }

        /// <summary>
        /// Update height of track points.
        /// Remove track that is highlighted when p_showTrack is false
        /// </summary>
        private void elevationUpdate(bool p_showTrack)
        {
            // Requires a current track: workTrackIndex must lie in 0..Count-1; otherwise the
            // method returns silently.
            if (TrackList == null || TrackList.Count == 0 || workTrackIndex < 0 || workTrackIndex > (TrackList.Count - 1))
            {
                return;
            }
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // The point count is taken before the request. A response is used only if it has
            // exactly this many elevations, one per track point.
            int points = TrackList[workTrackIndex].TrackPoints.Count;
            showWait("Retrieving elevation data,\nPlease wait....", 25000);
            trackElevationListGoogle getElev = new trackElevationListGoogle();
            List<double> litElevation = new List<double>();

            // Do it for this track...
            int cnt = 0;
            try
            {
                // Limited to 3 tries
                for (int i = 0; i < 3; i++)
                {
                    litElevation = getElev.getElevationList(TrackList[workTrackIndex]);
                    cnt = litElevation.Count;
                    if (cnt == points)
                    {
                        break;
                    }
                    showWait(0);
                    showWait("Elevation server busy, please wait", 3000);
                    Thread.Sleep(3000);
                }
                // After three mismatching responses nothing is written, and the track keeps its
                // old elevations.
                if (cnt != points)
                {
                    infoBox.Display("Could not retrieve elevation data from server");
                    return;
                }
                // Elevations are copied by index, so the returned list must follow the track's
                // point order.
                for (int i = 0; i < points; i++)
                {
                    TrackList[workTrackIndex].TrackPoints[i].elevation = (double)litElevation[i];
                }
            }
            catch (Exception ex)
            {
                infoBox.Display("Error while updating elevation info in track (6220)\n" + ex.Message);
            }
            showWait("Retrieved elevation for " + points.ToString() + " points", 3000);
           
            // Callers that repaint themselves pass false so the track is not drawn twice.
            if (p_showTrack)
            {
                paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, false);
            }
        }

        /// <summary>
        /// if needed ask for elevation of trackpoints
        /// </summary>
        private void ConvertRouteToTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.convertRouteToTrack(true);
        }

        /// <summary>
        /// Called from convertRouteToTrackToolStripMenuItemClick and onlineRoutingOSRM()
        /// </summary>
        private void convertRouteToTrack(bool p_showTrack)
        {
            // Scans every overlay for at least one route. The GPX track overlay is excluded, so
            // only real routes allow a conversion.
            bool routesAvailable = false;
            // do not allow a conversion if no route is available. Don't just replace the track...
            foreach (GMapOverlay o in this.MainMapControl.Overlays)
            {
                if (o.Routes.Count > 0 && o.Id != "ovlRouteGPXTrack")
                {
                    routesAvailable = true;
                    break;
                }
            }
            if (!routesAvailable)
            {
                showWait("No route to convert", 2000);
                return;
            }
            // The shared flag is set before the dialog and read after it closes. The dialog can
            // clear it to skip the elevation lookup.
            updateElevation = true;
            convertRouteToTrack fr = new convertRouteToTrack(true);
            DialogResult res = fr.ShowDialog();
            if (res != DialogResult.OK)
            {
                return;
            }
            // After a confirmed conversion, routing state is reset: ShortestDistance back to its
            // 9999 start value, the shortest-route button hidden, routing mode set to none and
            // mRoute1 dropped.
            if (TrackList[workTrackIndex] != null)
            {
                ShortestDistance = 9999;
                btnShortestRoute.Visible = false;
                setActiveRoutingMode("none");
                mRoute1 = null;

                if (updateElevation)
                {
                    // Elevation is fetched before the gradients and the final paint, so both run
                    // with the updated heights.
                    elevationUpdate(p_showTrack);
                }
                if (p_showTrack)
                {
                    showGradientsOnTrack(ShowGradients);
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], false, false, true, true, false, true);
                }
            }
        }
        
        /// <summary>
        /// Splits the current track at the clicked trackpoint through the splitSaveTrack dialog.
        /// </summary>
        private void SplitAndSaveTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }

            // The split needs at least three points and a clicked trackpoint marker; its
            // sequenceNr is passed to the dialog as the split position.
            if (TrackList[workTrackIndex] == null || TrackList[workTrackIndex].TrackPoints.Count < 3 || clickedTrackpointMarker == null)
            {
                return;
            }
            DialogResult res = DialogResult.None;
            splitSaveTrack fr = new  splitSaveTrack(workTrackIndex,clickedTrackpointMarker.sequenceNr);
            res = fr.ShowDialog();
            if (res == DialogResult.OK)
            {
                // After a split, all tracks are repainted and the first track becomes current so
                // the track edit form shows it.
                PaintAllTracks(true, -1);
                workTrackIndex = 0; // show first track in the Track Edit form
                updatePropertiesPanel();
                // If a form named TrackEdit is already open, te is shown again; otherwise
                // OpenTrackEditForm opens it. SaveOptimized is then called on te after either
                // branch.
                System.Windows.Forms.Form fc = Application.OpenForms["TrackEdit"];

                if (fc != null)
                {
                    te.Show();
                }
                else
                {
                    OpenTrackEditForm();
                }
                te.SaveOptimized();
            }
            // Cleanup runs whether the dialog was confirmed or not: draw mode ends, the clicked
            // marker is forgotten and the map selection is cleared.
            stopDrawMode();
            clickedTrackpointMarker = null;
            if (mapIsMagnified)
            {
                magnifyMapTo(clickPosition, 1000, false);
            }
            MainMapControl.SelectedArea = RectLatLng.Empty;
        }

        private void TmrWaitTick(object sender, EventArgs e)
        {
            // One-shot timer: it stops itself on its first tick.
            tmrWait.Stop();
        }

        private void BgwAltitudeDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // try opentopodata first
                Tuple<double, double, int, int, bool> args = (Tuple<double, double, int, int, bool>)e.Argument; // latitude / longitude / x / y
                // Argument tuple: latitude, longitude, pixel x, pixel y and a display flag. The
                // first service is asked first, and the second is tried only when the first
                // answers "not available".
                string alt = altitude.getAltitude(args.Item1, args.Item2);
                if (alt == "not available")
                {
                    alt = altitudeMapQuest.getAltitude(args.Item1, args.Item2);
                    if (alt == "not available")
                    {
                        // If both services are unavailable, Result stays null; the completion
                        // handler treats that as nothing to show.
                        return;
                    }
                }
                // Pixel position and flag are passed through unchanged so the completion handler
                // can place the text at the click.
                Tuple<string, int, int, bool> results = new Tuple<string, int, int, bool>(alt, args.Item3, args.Item4, args.Item5);
                e.Result = results;
            }
            catch
            {
            }
        }

        /// <summary>
        /// get altitude from openTopoData server (high res) or MapQuest server (low res)
        /// </summary>
        private void BgwAltitudeRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions in DoWork are swallowed there, so Error is not set and a null Result is
            // the only failure signal.
            if (e == null || e.Result == null) return;
            Tuple<string, int, int, bool> res = (Tuple<string, int, int, bool>) e.Result;
            // A true flag suppresses the message. The altitude menu item passes false, so its
            // result is displayed.
            if (!res.Item4)
            {
                try
                {
                    // The service string is parsed to a number and formatted in metres with 0
                    // decimals. It appears 10 px above the click for 2 seconds; a parse or format
                    // failure shows nothing.
                    showWait(geoTools.formattedLength(general.MakeDoubleFromWebString(res.Item1), "m", 0, true), res.Item2, res.Item3 - 10, 2000);
                }
                catch  
                {
                }
            }
        }

        /// <summary>
        /// Search for an address
        /// </summary>
        private void BgwGeoInfoDoWork(object sender, DoWorkEventArgs e)
        {
            Tuple<double, double, int, int> o = (Tuple<double, double, int, int>)e.Argument; // latitude /longitude / x / y
            
            // The geocoder's "error" string marks a failed lookup and leaves Result null.
            string place = geocode.getAddressFromLocationGoogle(o.Item1,o.Item2);
            if (place == "error")
            {
                return;
            }
            Tuple<string, int, int> results = new Tuple<string, int, int>(place, o.Item3, o.Item4);
            e.Result = results;
        }

        /// <summary>
        /// Show address if available
        /// </summary>
        private void BgwGeoInfoRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked before Result because reading Result throws when DoWork raised an
            // exception; this worker does not catch its own exceptions.
            if (e == null || e.Error != null || e.Result == null) return;
            Tuple<string, int, int> o = (Tuple<string, int, int>)e.Result;
            // The address is shown 3 px right of and 15 px above the click for 6 seconds.
            showWait(o.Item1, o.Item2 + 3, o.Item3 - 15, 6000);
        }

        private void UndoLastEditToolStripMenuItemClick(object sender, EventArgs e)
        {
            undoLastTrackEdit();
        }

        private void RedoLastUndoRToolStripMenuItemClick(object sender, EventArgs e)
        {
            redoLastTrackEdit();
        }

        private void EditWithJOSMToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            editWithJosm();
        }

        // when Tracks / All are clicked, show ALL points on ALL tracks
        private void BtnAllTracksClick(object sender, EventArgs e)
        {
            // Waypoints are framed first and tracks second, so when both exist the final view fits
            // the tracks.
            if (ovlWaypoints.Markers.Count > 0)
            {
                refreshWaypoints();
                MainMapControl.ZoomAndCenterMarkers(ovlWaypoints.Id);
            }
            if (ovlTracks.Routes.Count > 0)
            {
                MainMapControl.ZoomAndCenterRoutes(ovlTracks.Id);
            }
        }


        /// <summary>
        /// Extend editing to track if it is the last track in the list. 
        /// </summary>
        private void ExtendTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Resumes drawing on an existing track from its start or its end, with one undo step
            // taken beforehand.
            if (drawLock)
            {
                infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }

            if (clickedTrackpointMarker == null && clickedTrack == null)
            {
                infoBox.Display("No extension point found"); 
                return;
            }
            // A clicked track line takes precedence over a clicked trackpoint marker when choosing
            // which track to extend.
            int extendIndex = clickedTrack != null ? clickedTrack.Index : clickedTrackpointMarker.trackIndex;
            if (TrackList[extendIndex].TrackPoints.Count < 2)
            {
                infoBox.Display("No track to extend");
                return;
            }
            // The clicked track is pushed, so undo restores the track as it was before the
            // extension.
            undoStack.Push(TrackList[extendIndex].TrackClone());
            // workTrackIndex ends up equal to extendIndex, so the track that was pushed to undo is
            // also the one that gets extended.
            if (clickedTrack != null)
            {
                workTrackIndex = clickedTrack.Index;
            }
            else if (clickedTrackpointMarker != null)
            {
                workTrackIndex = clickedTrackpointMarker.trackIndex;
            }
            else
            {
                infoBox.Display("No track detected");
                return;
            }
            // Yes (A-marker) means extend from the start; any other answer extends from the
            // B-marker end.
            DialogResult res = infoBox.Display("Do you want to extend the track from \nthe B-marker or the current A-marker?", "Where to extend the track?",
                "A-marker", DialogResult.Yes, "B-marker", DialogResult.No, 1);
            if (res == DialogResult.Yes)
            {
                extendTrackFromTrackStart = true;
            }
            else
            {
                extendTrackFromTrackStart = false;
            }
            if (extendTrackFromTrackStart)
            {
                // Extending from the start reverses the point list so the start becomes the end
                // where drawing appends. The reversal stays in the track, and the undo snapshot
                // holds the original order.
                TrackList[workTrackIndex].TrackPoints = geoTools.invertTrackPointsList(TrackList[workTrackIndex].TrackPoints);
                paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
            }
            else
            {
                accentuateTrack(workTrackIndex);
            }
            // Draw mode is started only if it is not already active.
            if (!drawMode)
            {
                startDrawMode(false);
            }
        }

        // open url that was stored for this favourite
        private void OpenLinkClick(object sender, EventArgs e)
        {
            openFavLink();
        }

        private void CmbSearchSelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is set while gotoSearchLocation rewrites the items and SelectedIndex, so
            // those programmatic changes do not start another search.
            if (ignoreSearchIndexChange) return;
            cmbSearch.Text = cmbSearch.Items[cmbSearch.SelectedIndex].ToString();
            BtnSearchLocationClick(null, null);
        }

        private void CmbSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key.
            if (e.KeyChar == (char)13)
            {
                BtnSearchLocationClick(null, null);
            }
        }

        void CmbSearchMouseDoubleClick(object sender, MouseEventArgs e)
        {
            BtnSearchLocationClick(null, null);
        }

        /// <summary>
        /// Goto searched location (address) If 'newPosition' has the value 'null' show the previous position. Zoom in to level p_minZoom
        /// </summary>
        public void gotoSearchLocation(PointLatLng p_newPosition, double p_minZoom)
        {
            // Searches for the text in the combo box. With no text, it moves to p_newPosition or
            // to the typed coordinates. Afterwards the zoom is raised to at least p_minZoom.
            PointLatLng newPosition = p_newPosition;
            string searchLocationString = cmbSearch.Text;
            // The history is kept most-recent-first without duplicates. For example, items [Paris,
            // Rome] and a search for Rome give [Rome, Paris].
            if (cmbSearch.Text != string.Empty)
            {
                ignoreSearchIndexChange = true;
                for (int i = 0; i < cmbSearch.Items.Count; i++)
                {
                    if (cmbSearch.Items[i].ToString() == searchLocationString)
                    {
                        cmbSearch.Items.RemoveAt(i);
                    }
                }
                cmbSearch.Items.Insert(0, searchLocationString);
            }
            // The current position is pushed on every call, before any move, so Back returns to
            // where the map was before this search.
            UndoSearchMapPosition.Push(MainMapControl.Position);
            if (searchLocationString != string.Empty)
            {
                List<BingLocation> searchLocations = new List<BingLocation>();
                searchLocations = geocode.getLocationFromAddressBing(searchLocationString);  // DON'T USE FreeGeoCodeOUTPUT FOR THIS!
                int locationCount = searchLocations.Count;
                cmbSearch.Text = searchLocationString;
                // Index 0 is the entry just inserted. Because the ignore flag is still set, this
                // selection change does not trigger a second search.
                cmbSearch.SelectedIndex = 0;
                ignoreSearchIndexChange = false;
                // Zero results clear LocationSearchResult and leave the map in place; one result
                // moves the map. Several results open a picker, after closing any picker still
                // open, which calls SetCurrentMapPosition for the chosen place.
                switch (locationCount)
                {
                    case 0:
                        LocationSearchResult = "";
                        break;
                    case 1:
                        MainMapControl.Position = searchLocations[0].Position;
                        LocationSearchResult = searchLocationString;
                        break;
                    default:
                        Form fc = Application.OpenForms["selectSearchResult"];
                        if (fc != null)
                        {
                            fc.Close();
                        }
                        LocationSearchResult = searchLocationString; // to make sure that the location is not shown if selectSearchResult isActivated is called
                        // The picker's vertical position is the sum of the form, search panel and
                        // latitude box tops plus 32.
                        selectSearchResult fr = new selectSearchResult(searchLocations, MainMapControl.Position, cmbSearch.Text, this.Top + pnlSearch.Top + txbLat.Top + 32);
                        fr.locatePlace = SetCurrentMapPosition;
                        fr.Show(); // not modal because we want to use the map
                        break;
                }
            }
            else  // no location to search for, so check for given coordinates
            {
                if (p_newPosition != PointLatLng.Empty)
                {
                    MainMapControl.Position = p_newPosition;
                }
                else if (txbLat.Text != string.Empty && txbLon.Text != string.Empty)
                {
                    txbLat.Text = geoTools.formattedCoordinate(txbLat.Text).ToString();
                    txbLon.Text = geoTools.formattedCoordinate(txbLon.Text).ToString();
                    MainMapControl.Position = new PointLatLng(Convert.ToDouble(txbLat.Text), Convert.ToDouble(txbLon.Text));
                }
            }
            MainMapControl.Focus();
            MainMapControl.Refresh();

            // Zoom is only ever raised: at zoom 8 with p_minZoom 12 it becomes 12, while at zoom
            // 15 it stays 15.
            if (MainMapControl.Zoom < p_minZoom)
            {
                MainMapControl.Zoom = p_minZoom;
            }
        }

        /// <summary>
        /// Job Map One step back
        /// </summary>
        private void BtnGoBackClick(object sender, EventArgs e)
        {
            // Back moves the current position onto the redo stack and pops the previous one. An
            // Empty entry on top is left there and blocks going back.
            if (UndoSearchMapPosition.Count == 0)
            {
                return;
            }
            if ((UndoSearchMapPosition.Peek() != PointLatLng.Empty))
            {
                RedoSearchMapPosition.Push(MainMapControl.Position);
                MainMapControl.Position = UndoSearchMapPosition.Pop();
                MainMapControl.Refresh();
            }
        }

        /// <summary>
        /// Job Map One step forth
        /// </summary>
        private void BtnGoForthClick(object sender, EventArgs e)
        {
            // Mirror of BtnGoBackClick: the current position goes to the undo stack and the next
            // position is popped from the redo stack.
            if (RedoSearchMapPosition.Count == 0)
            {
                return;
            }
            if ((RedoSearchMapPosition.Peek() != PointLatLng.Empty))
            {
                UndoSearchMapPosition.Push(MainMapControl.Position);
                MainMapControl.Position = RedoSearchMapPosition.Pop();
                MainMapControl.Refresh();
            }
        }

        /// <summary>
        /// open street view
        /// </summary>
        private void StreetviewClick(object sender, EventArgs e)
        {
            OpenStreetView();
        }

        private void AnalyzeRoutesToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Needs at least one route and a network connection before the analyzer dialog opens.
            if (routesCount() < 1)
            {
                showWait("No routes to analyze",3000);
                return;
            }
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            routeAnalyzer rAn = new routeAnalyzer();
            rAn.ShowDialog();
        }
        
        /// <summary>
        /// Draw highlighted point on map
        /// </summary>
        public static void highLightTrackPoint(int p_trackIndex, int p_pointIndex)
        {
            // elevationChartMode selects the source: "trk" reads TrackList[p_trackIndex], "rte"
            // reads rteTrack. With any other mode no marker is removed or added.
            if (elevationChartMode == "trk")
            {
                if (TrackList.Count == 0 || p_trackIndex >= TrackList.Count)
                {
                    return;
                }
            }
            if (elevationChartMode == "rte" && routesCount() == 0)
            {
                return;
            }
            
            // The previous highlight is removed first, so moving along the elevation chart moves
            // the dot instead of leaving a trail.
            removeHighlightedTrackpoint(elevationChartMode);

            PointLatLng position = PointLatLng.Empty;
            if (elevationChartMode == "trk")
            {
                position = TrackList[p_trackIndex].TrackPoints[p_pointIndex].Position;
                TrackPoint lastTrkPnt = new TrackPoint(position, GMarkerGoogleType.yellow_dot);
                // The "ePoint" tag is what removeHighlightedTrackpoint looks for when it deletes
                // the highlight.
                lastTrkPnt.Tag = "ePoint";
                ovlPointsOverTracks.Markers.Add(lastTrkPnt);
            }
            
            if (elevationChartMode == "rte")
            {
                position = rteTrack.TrackPoints[p_pointIndex].Position;
                TrackPoint lastTrkPnt = new TrackPoint(position, GMarkerGoogleType.yellow_dot);
                lastTrkPnt.Tag = "ePoint";
                ovlPointsOverRoutes.Markers.Add(lastTrkPnt);
            }
        }

        /// <summary>
        /// remove highlighted mark on map
        /// </summary>
        public static void removeHighlightedTrackpoint(string p_elevationTrackOverlay)
        {
            if (p_elevationTrackOverlay == "trk")
            {
                int cnt = ovlPointsOverTracks.Markers.Count;
                if (cnt == 0) //haven't any waypoints
                {
                    return;
                }
                // Only the first marker tagged "ePoint" is removed. The loop breaks right after
                // RemoveAt, so the shrinking list is never indexed past its end.
                for (int i = 0; i < cnt; i++)
                {
                    if (ovlPointsOverTracks.Markers[i].Tag.ToString() == "ePoint")
                    {
                        ovlPointsOverTracks.Markers.RemoveAt(i);
                        break;
                    }
                }
            }
            if (p_elevationTrackOverlay == "rte")
            {
                int cnt = ovlPointsOverRoutes.Markers.Count;
                if (cnt == 0) //haven't any waypoints
                {
                    return;
                }
                for (int i = 0; i < cnt; i++)
                {
                    if (ovlPointsOverRoutes.Markers[i].Tag.ToString() == "ePoint")
                    {
                        ovlPointsOverRoutes.Markers.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        // searching for favourites
        private void SearchToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Shown modeless so the map stays usable. Choosing a result calls
            // SetCurrentMapPosition through the locateFavourite delegate.
            searchFavourites frSch = new searchFavourites();
            frSch.locateFavourite = SetCurrentMapPosition;
            frSch.Show(); // show form (needed when passing a method). Show instead of ShowDialog in order to work with the map
            frSch.TopMost = true; //ensure that the form is visible
        }
        
        public void updateRouteDistanceLabel()
        {
            // The distance labels are hidden when no hybrid segments and no automatic or manual
            // hybrid routes exist.
            if (HrMain.SegmentCount == 0 && ovlHybridRoutesAutomatic.Routes.Count == 0 && ovlHybridRouteManual.Routes.Count == 0)
            {
                lblGPXRoute.Visible = false;
                lblDistanceGPXRoute.Visible = false;
                return;
            }

            lblGPXRoute.Visible = true;
            lblDistanceGPXRoute.Visible = true;
            double dist = 0.0;
            // All automatic route distances are summed, then only the first manual route is added.
            // For example, 12.3 + 4.5 km shows as 16.8 with one decimal.
            foreach (ValteLor.GeoRoute route in ovlHybridRoutesAutomatic.Routes)
            {
                dist = dist + route.Distance;
            }
            if (ovlHybridRouteManual.Routes.Count > 0)
            {
                dist = dist + ovlHybridRouteManual.Routes[0].Distance;
            }
            lblDistanceGPXRoute.Text = geoTools.formattedLength(dist, "km", 1, false);
        }

        private void PxbGoogleEarthClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // A right-drag selection is required; it becomes the area written to the KML file.
            if (MainMapControl.SelectedArea == RectLatLng.Empty)
            {
                infoBox.Display("Select an area of the map to show in Google Earth (right-drag)", "No area selected");
                return;
            }
            // Position, zoom and the four coloured marker positions are saved before the KML is
            // written.
            MainMapPosition = MainMapControl.Position;
            MainMapZoom = MainMapControl.Zoom;
            // A marker missing from the overlay is recorded as PointLatLng.Empty.
            if (ovlMapMarkers.Markers.Contains(markRood))
            {
                markposRo = markRood.Position;
            }
            else
            {
                markposRo = PointLatLng.Empty;
            }
            if (ovlMapMarkers.Markers.Contains(markGeel))
            {
                markposGe = markGeel.Position;
            }
            else
            {
                markposGe = PointLatLng.Empty;
            }
            if (ovlMapMarkers.Markers.Contains(markGroen))
            {
                markposGr = markGroen.Position;
            }
            else
            {
                markposGr = PointLatLng.Empty;
            }
            if (ovlMapMarkers.Markers.Contains(markBlauw))
            {
                markposBl = markBlauw.Position;
            }
            else
            {
                markposBl = PointLatLng.Empty;
            }
            selectedPoly = MainMapControl.SelectedArea;
            writeKmlFileForGoogleEarth(currentRoutingMode);
            startEarth();
        }

        private void SaveHybridRouteAsGPXFileToolStripMenuItemClick(object sender, EventArgs e)
        {
            // There must be at least one hybrid segment and a hybrid routing window (HrRouting)
            // before the save dialog opens.
            if (HrMain.SegmentCount == 0)
            {
                showWait("No hybrid route to save", 3000);
                return;
            }
            if (HrRouting == null)
            {
                return;
            }
            // The route is managed with argument 0 and the routing buttons are recoloured before
            // the save dialog is shown.
            hybridRouteManage(0);
            HrRouting.SetRoutingModeButtonColours();
            SaveHybridRoute shr = new SaveHybridRoute();
            shr.ShowDialog();
        }

        private void StartStopHybridRoutingToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // Transport mode is reset to car each time hybrid routing is toggled from this menu.
            HybridRoutingTransportMode = "car";
            toggleHybridRoutingDialog(2, 2);
        }

        /// <summary>
        /// Import waypoints for 'SaveWayPoint'
        /// </summary>
        private void ImportWaypointsToolStripMenuItemClick(object sender, EventArgs e)
        {
            importWaypoints frImpWpt = new importWaypoints("");
            DialogResult res = frImpWpt.ShowDialog();
            // WptImported is set only when the dialog returns OK. The zoom-or-message step and
            // refreshWaypoints run whatever the result.
            if (res == DialogResult.OK)
            {
                WptImported = true;
            }
            if (ovlWaypoints.Markers.Count > 0)
            {
                MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
            }
            else
            {
                showWait("No waypoints on the map", 3000);
            }
            refreshWaypoints();
        }

        /// <summary>
        /// Import waypoints for 'SaveWayPoint'
        /// </summary>
        private void ImportWaypointsFromKmlClick(object sender, EventArgs e)
        {
            importKmlPoints frImpWpt = new importKmlPoints("");
            DialogResult res = frImpWpt.ShowDialog();
            // Same flow as the GPX waypoint import, using the KML point import dialog.
            if (res == DialogResult.OK)
            {
                WptImported = true;
            }
            if (ovlWaypoints.Markers.Count > 0)
            {
                MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
            }
            else
            {
                showWait("No waypoints on the map", 3000);
            }
            refreshWaypoints();
        }

        /// <summary>
        /// save waypoint,  'Save Waypoints' default form or 'save hybrid route points'
        /// </summary>
        private void SaveWaypointsClick(object sender, EventArgs e)
        {
            // Ordinary waypoints take precedence: the "hr" export of hybrid route waypoints is
            // offered only when WaypointList is empty.
            if (WaypointList.Count > 0)
            {
                exportWaypoints fsw = new exportWaypoints("wp");
                fsw.ShowDialog();
                return;
            }
            if (HrMain.Waypoints.Count > 0)
            {
                exportWaypoints fsw = new exportWaypoints("hr");
                fsw.ShowDialog();
                return;
            }
            showWait("No waypoints on the map", 3000);
        }

        /// <summary>
        /// Edits the waypoint under the mouse or creates a numbered one at the click; this only
        /// happens while the hybrid routing window is not open.
        /// </summary>
        private void EditWaypointClick(object sender, EventArgs e)
        {
            editedWaypoint = null;
            int cnt = ovlWaypoints.Markers.Count;
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    if (ovlWaypoints.Markers[i].IsMouseOver)
                    {
                        editedWaypoint = (WayPoint)ovlWaypoints.Markers[i];
                        break;
                    }
                }
            }
            if (HrRouting == null) // tracks and routes are defined as WayPoints!!
            {
                if (editedWaypoint == null) // not an existing waypoint, so make a new one
                {
                    WayPoint search = GetDataFromMarker(true, true, false, false, true);
                    // Numbering continues from the list size: with 4 waypoints the new one is
                    // "Waypoint 5", with bitmap, Tag and SequenceNr all set to 5.
                    int nr = WaypointList.Count + 1;
                    WayPoint wpt;
                    if (search.Position == PointLatLng.Empty)
                    {
                        wpt = new WayPoint("Waypoint " + nr.ToString(), clickPosition, 0.0, MakeGraphic.numberBitmap("wpt", nr), "");
                    }
                    else
                    {
                        wpt = new WayPoint("Waypoint " + nr.ToString(), search.Position, 0.0, MakeGraphic.numberBitmap("wpt", nr), "");
                    }
                    // The number bitmap carries its anchor offset as a Point in its Tag, which is
                    // copied into the marker's Offset.
                    wpt.Offset = (Point)wpt.BackgroundImage.Tag;
                    wpt.Use = "rm"; // set as route marker
                    // A name found at the clicked spot replaces the default numbered name.
                    if (search.Name != string.Empty)
                    {
                        wpt.Name = search.Name;
                    }
                    else
                    {
                        wpt.Name = "Waypoint " + nr.ToString();
                    }
                    wpt.Address = search.Address;
                    wpt.Description = search.Description;
                    wpt.Tag = nr;
                    wpt.SequenceNr = nr;
                    setBtnWaypointBackBitmap();
                    // Cancelling the dialog drops the new waypoint; the waypoint button image is
                    // refreshed again only after OK.
                    waypointEdit wpe = new waypointEdit(wpt, true); // we want an OK/Cancel button so cancel dropping a waypoint
                    DialogResult res = wpe.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        setBtnWaypointBackBitmap();
                    }
                }
                else // existing waypoint
                {
                    waypointEdit wpe = new waypointEdit(editedWaypoint);
                    wpe.ShowDialog();
                }
            }
        }


    }
}
