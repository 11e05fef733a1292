/*
 * Handles the main form's map actions. It starts address and weather lookups, tracks long presses
 * on the quick-map labels, and manages favourite markers and the two route endpoint markers. It
 * also trims and removes tracks with an undo snapshot and opens the elevation and speed charts.
 * PaintAllTracks renumbers every drawn track and its points by list position, then calls
 * paintTrackWithTrackpoints, which adds a tagged clone to ovlTracks and sends point markers to an
 * overlay chosen by elevationChartMode. The removal methods match markers by that index tag, so
 * TrackList positions, Index values and tags must stay in step, which is why changes to the list
 * are followed by a full repaint. Handlers share state through fields such as workTrackIndex,
 * clickedTrackpointMarker and editedFavourite, which earlier clicks set and several handlers reset
 * to null when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Data.SQLite;
using System.Device.Location;
using System.Linq;
using System.Data;
namespace velmelix
{
    public partial class MainForm : Form
    {
        #region background workers

        #region show address info

        /// <summary>
        /// Runs the lookup on bgwGeoInfo so the UI thread is not blocked. It must not be called
        /// while that worker is still busy, because BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException on a busy worker.
        /// </summary>
        private void showAddressInfo(double p_lat, double p_lon, int p_X, int p_Y)
        {
            // first check internet connection, else you keep waiting forever
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // The worker's argument arrives as Item1..Item4 in this order: latitude, longitude,
            // screen X, screen Y.
            System.Tuple<double, double, int, int> t = new System.Tuple<double, double, int, int>(p_lat, p_lon, p_X, p_Y);


            // The wait display is started before the worker is launched, so it is already up while
            // the lookup runs.
            showWait(20000);

            bgwGeoInfo.RunWorkerAsync(t);
        }
        #endregion

        #region Get weather info




        /// <summary>
        /// Builds the weather form for the given position and shows it modally only if its
        /// constructor has not already disposed it. Afterwards the map recentres on the station
        /// location if one was set. p_silent is not read here.
        /// </summary>
        private void showWeather(GMap.NET.PointLatLng weatherPos, bool p_silent)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            showWait(20000);
            weather wtr = new weather(weatherPos);
            if (!wtr.IsDisposed)
            {
                // showWait(0) is called before the modal dialog opens, so the wait display does
                // not sit on top of it.
                showWait(0);
                wtr.ShowDialog();
            }
            // This is checked even when the dialog was skipped. A form that never set
            // stationLocation leaves it Empty and the map stays where it is. Example: a station at
            // 51.5, 4.2 moves the map there at zoom 15.
            if (wtr.stationLocation != GMap.NET.PointLatLng.Empty)
            {
                MainMapControl.Position = wtr.stationLocation;
                MainMapControl.Zoom = 15;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once stationLocation has been read.
            wtr.Dispose();
        }



        #endregion
        #endregion


        #region Quick maps mouse down up functions

        /// <summary>
        /// A long press is detected by starting tmrLongClick and recording which label it belongs
        /// to. If the button is released before the timer fires, the mouse-up handler stops the
        /// timer and clears the name, so only a press held past the timer interval leaves the name
        /// set when it ticks.
        /// </summary>
        void LblQuickmap1MouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "lblQuickmap1";
            tmrLongClick.Start();
        }

        /// <summary>
        /// Stopping the timer and clearing the name together cancels any press that did not last
        /// long enough.
        /// </summary>
        void LblQuickmap1MouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";
        }




        /// <summary>
        /// Same press-and-hold pattern as quick map 1, with this label's own name.
        /// </summary>
        void LblQuickmap2MouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "lblQuickmap2";
            tmrLongClick.Start();

        }

        void LblQuickmap2MouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";

        }





        /// <summary>
        /// Same pattern for the third label. Each label writes its own name into the one shared
        /// field.
        /// </summary>
        void LblQuickmap3MouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "lblQuickmap3";
            tmrLongClick.Start();
        }

        void LblQuickmap3MouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";
        }




        /// <summary>
        /// Same pattern for the fourth label. The shared timer can only serve one press at a time.
        /// </summary>
        void LblQuickmap4MouseDown(object sender, MouseEventArgs e)
        {
            longClickedControlName = "lblQuickmap4";
            tmrLongClick.Start();
        }


        void LblQuickmap4MouseUp(object sender, MouseEventArgs e)
        {
            tmrLongClick.Stop();
            longClickedControlName = "";
        }
        #endregion

        #region Favouries and things

        private void refreshMapPosition()
        {
            // this function refreshes the main map by simply making a new geo position that is a couple of decimals different from what it was
            // and it stores the new position as the main position.
            double latitude = MainMapControl.Position.Lat;
            double longitude = MainMapControl.Position.Lng;
            // Example: 52.1, 5.3 becomes 52.10000002, 5.30000002. Because Position really changes,
            // the control treats it as a move. Each call shifts the map by another 2e-8 degrees in
            // both axes.
            PointLatLng newPosition = new PointLatLng((latitude + 0.00000002), (longitude + 0.00000002));
            MainMapControl.Position = newPosition;

            MainMapPosition = MainMapControl.Position;
            // The centre is computed in the parent's client coordinates from Left/Top plus half
            // the size, then converted with the form's PointToScreen. Example: Left 10 and Width
            // 800 give client x 410. The result is correct only while MainMapControl sits directly
            // on the form.
            MainMapCenterPoint = this.PointToScreen(new System.Drawing.Point(MainMapControl.Left + (MainMapControl.Width / 2), MainMapControl.Top + (MainMapControl.Height / 2)));
        }
        #endregion







        private void EditCategoriesToolStripMenuItemClick(object sender, EventArgs e)
        {
            editCategories f = new editCategories();
            f.ShowDialog();
        }

        private void ImportFavsFromFileToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The import dialog receives gpxToImport as passed here.
            importFavourites f = new importFavourites(gpxToImport);
            f.ShowDialog();
        }

        private void PxbShowFavouritesClick(object sender, EventArgs e)
        {
            setFavouritesVisibility(true);
        }

        private void BtnSearchFavouritesClick(object sender, EventArgs e)
        {
            // Reuses the search menu handler with null sender and args, so that handler must not
            // depend on either.
            SearchToolStripMenuItemClick(null, null);
        }

        /// <summary>
        /// With par_toggle true, showFavourites is flipped before it is applied. With false, the
        /// current value is simply reapplied to the overlay, for example after the overlay has been
        /// rebuilt.
        /// </summary>
        private void setFavouritesVisibility(Boolean par_toggle)
        {
            if (par_toggle)
            {
                showFavourites = !showFavourites;
            }
            ovlFavourites.IsVisibile = showFavourites;
        }

        private void DeleteFavouriteToolStripMenuItemClick(object sender, EventArgs e)
        {
            deleteFavourite(true);
        }

        /// <summary>
        /// Picks the first favourite marker whose IsMouseOver is true. If none is under the mouse,
        /// it returns silently. Otherwise it asks for confirmation when p_confirm is set, removes
        /// matching markers, deletes the database row and re-reads the favourites.
        /// </summary>
        private void deleteFavourite(bool p_confirm)
        {
            editedFavourite = null;
            int favoritesCount = ovlFavourites.Markers.Count;

            if (favoritesCount > 0)
            {
                for (int i = 0; i < favoritesCount; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver == true)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            if (editedFavourite == null)
            {
                return;
            }

            // The Tag object is kept so that matching markers can be found after the loop below
            // starts removing entries.
            object f = editedFavourite.Tag;
            int nrOfFavs = ovlFavourites.Markers.Count;
            DialogResult dr = DialogResult.No;
            if (editedFavourite != null)
            {
                // The Tag holds the favourite's ID. Its string form is used for the name lookup,
                // and its integer form for the delete.
                string theFav = db_manage.getFavName(editedFavourite.Tag.ToString());
                if (p_confirm)
                {
                    dr = ValteLor.infoBox.Display("Do you want to delete the favourite '" + theFav + "'?", "Delete favourite", "Yes", "No", QuestionButtons.YesNo);
                }
                else
                {
                    dr = DialogResult.Yes;
                }

                if (dr == DialogResult.Yes)
                {
                    // Walks backwards so that removing index i does not shift markers the loop has
                    // not visited yet.
                    for (int i = nrOfFavs - 1; i >= 0; i--)
                    {
                        object tag = ovlFavourites.Markers[i].Tag;
                        // Tag is typed object, so == compares references. Only markers that share
                        // this exact Tag instance are removed, not markers whose separately boxed
                        // IDs happen to be equal.
                        if (tag == f)
                        {
                            ovlFavourites.Markers.Remove(ovlFavourites.Markers[i]);
                        }
                        nrOfFavs = ovlFavourites.Markers.Count;
                    }
                    // The true argument is passed through to db_manage unchanged.
                    // favCollectionChanged marks that the set of favourites differs from what was
                    // loaded.
                    db_manage.deleteFavourite(Convert.ToInt32(editedFavourite.Tag.ToString()), true);
                    favCollectionChanged = true;
                }
                // The favourites are re-read whether or not the user confirmed.
                db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
            }
            else
            {
                ValteLor.infoBox.Display("No favourite selected", "Cannot delete favourite");
            }
            clickedFavouriteMarker = null;


        }

        private void ExportToolStripMenuItemClick(object sender, EventArgs e)
        {
            exportFavourites f = new exportFavourites();
            f.ShowDialog();
        }

        private void EditFavouritesToolStripMenuItemClick(object sender, EventArgs e)
        {
            EditFavourites f = new EditFavourites();
            f.gotoFav = SetCurrentMapPosition;
            f.ShowDialog();
        }



        private void SetAsStartingPointToolStripMenuItemClick(object sender, EventArgs e)
        {
            // GetDataFromMarker returns a waypoint whose Position is Empty when no favourite
            // supplied one. In that case the raw clicked map position is used instead.
            WayPoint fromFav = GetDataFromMarker(true, true, false, false, true);
            if (fromFav.Position == PointLatLng.Empty)
            {
                markRouteA.Position = clickPosition;
            }
            else
            {
                markRouteA.Position = fromFav.Position;
            }

            // markRouteA is a single marker that is reused. It is added only once, so repeated
            // choices move it instead of stacking copies.
            if (ovlRouteMarkers.Markers.Contains(markRouteA) == false)
            {
                ovlRouteMarkers.Markers.Add(markRouteA);
            }

            markRouteA.IsVisible = true;

            // currentposition follows the start marker so later actions use the chosen point.
            currentposition = markRouteA.Position;
            clickedRouteMarker = null;

        }

        private void SetAsDestinationToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Same lookup as for the start point. The destination falls back to clickPosition when
            // no favourite position came back.
            WayPoint fromFav = GetDataFromMarker(true, true, false, false, true);
            if (fromFav.Position == PointLatLng.Empty)
            {
                markRouteB.Position = clickPosition;
            }
            else
            {
                markRouteB.Position = fromFav.Position;
            }

            // The destination marker is also added to the overlay only once and reused afterwards.
            if (ovlRouteMarkers.Markers.Contains(markRouteB) == false)
            {
                ovlRouteMarkers.Markers.Add(markRouteB);
            }

            markRouteB.IsVisible = true;




            currentposition = markRouteB.Position;
            clickedRouteMarker = null;
        }

        private void BtnShowFavouritesClick(object sender, EventArgs e)
        {
            ShowCategories f = new ShowCategories();
            f.ShowDialog();
        }

        /// <summary>
        /// Uses the same mouse-over lookup as deleteFavourite and opens the picture form for that
        /// favourite's ID. The form is shown only if its constructor did not dispose it.
        /// </summary>
        private void ShowFavouritePicturesToolStripMenuItemClick(object sender, EventArgs e)
        {
            editedFavourite = null;
            int favoritesCount = ovlFavourites.Markers.Count;

            if (favoritesCount > 0)
            {
                for (int i = 0; i < favoritesCount; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver == true)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            if (editedFavourite != null)
            {
                int myTag = Convert.ToInt32(editedFavourite.Tag.ToString());
                showPictures f = new showPictures(myTag);
                if (!f.IsDisposed)
                {
                    f.ShowDialog();
                }
            }
            else
            {
                ValteLor.infoBox.Display("No favourite selected", "Cannot show pictures");
            }
            clickedFavouriteMarker = null;

        }


        /// <summary>
        /// Only shows a message. No license action happens in this handler.
        /// </summary>
        private void BuyALicenseKeyToolStripMenuItemClick(object sender, EventArgs e)
        {
            ValteLor.infoBox.Display("We are restructuring the license system.\nAt the moment you cannot buy a license,\nbut around july 15, we publish a new version to enable\nthis function again, so stay tuned...", "You cannot buy a license today");
        }

        /// <summary>
        /// Finds the favourite under the mouse the same way as the other favourite handlers and
        /// flags it for the weather report by its ID.
        /// </summary>
        private void AddToWeatherViewToolStripMenuItemClick(object sender, EventArgs e)
        {
            editedFavourite = null;
            int favoritesCount = ovlFavourites.Markers.Count;

            if (favoritesCount > 0)
            {
                for (int i = 0; i < favoritesCount; i++)
                {
                    if (ovlFavourites.Markers[i].IsMouseOver == true)
                    {
                        editedFavourite = (Favourite)ovlFavourites.Markers[i];
                        break;
                    }
                }
            }
            if (editedFavourite != null)
            {
                int myFavId = Convert.ToInt32(editedFavourite.Tag.ToString());
                addToWeatherReport(myFavId);
            }
            else
            {
                ValteLor.infoBox.Display("No favourite selected", "Cannot add favourite to the weather report");
            }
            clickedFavouriteMarker = null;
        }

        /// <summary>
        /// Sets fa_weather to 1 on the matching favourites row. The ID is an int, so the
        /// concatenation yields a plain numeric literal. An ID with no row updates nothing and
        /// raises no error.
        /// </summary>
        public static void addToWeatherReport(int p_favId)
        {
            string cmdStr = "UPDATE favourites SET fa_weather = 1 WHERE fa_id = " + p_favId + ";";
            SQLiteCommand cmd = new SQLiteCommand(cmdStr, db_manage.cnSettings);
            // The connection is opened only if it is not already open, but it is always closed
            // afterwards. It therefore ends closed even when it was open on entry.
            if (db_manage.cnSettings.State != ConnectionState.Open)
            {
                db_manage.cnSettings.Open();
            }
            cmd.ExecuteNonQuery();
            db_manage.cnSettings.Close();
        }

        #region Route measurements


        private void updateDistancelabel(double p_distance)
        {
            // Shows an already computed distance. It passes 1 for the precision argument, where
            // the track-index overload passes 2.
            lblDistanceGPXTrack.Text = geoTools.formattedLength(p_distance, "km", 1, false);
        }

        private void updateDistancelabel(int p_workTrackIndex)
        {
            if (workTrackIndex >= TrackList.Count)
            {
                //
                // happens when a category is changed
                //
                return;
            }

            // A negative index means no active track, so the label text is cleared and both
            // distance labels are hidden.
            if (p_workTrackIndex < 0)
            {
                lblDistanceGPXTrack.Text = "";
                lblDistanceGPXTrack.Visible = false;
                lblGPXTrack.Visible = false;
                return;
            }

            // The distance is recomputed from the track's points every time, not taken from a
            // stored value.
            double distance = geoTools.wholeTrackDistance(TrackList[p_workTrackIndex]);


            lblDistanceGPXTrack.Text = geoTools.formattedLength(distance, "km", 2, false);
            lblDistanceGPXTrack.Visible = true;
            lblGPXTrack.Visible = true;
        }

        #endregion

        #region edit tracks

        private void AddATrackpointToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                ValteLor.infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // workTrackIndex is set from the clicked point before the call, so the shared index
            // names that point's track while insertTrackpoint runs.
            workTrackIndex = clickedTrackpointMarker.trackIndex;
            insertTrackpoint();
        }

        private void RemoveATrackpointToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                ValteLor.infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // As with inserting, the shared work index is pointed at the clicked point's track
            // before removeTrackpoint runs.
            workTrackIndex = clickedTrackpointMarker.trackIndex;
            removeTrackpoint();
        }

        /// <summary>
        /// In route chart mode, clears every marker from ovlPointsOverRoutes. In any other mode,
        /// only the highlighted point is removed.
        /// </summary>
        public static void removeRouteTrack()
        {
            removeHighlightedTrackpoint(elevationChartMode);
            if (elevationChartMode == "rte")
            {
                int count = ovlPointsOverRoutes.Markers.Count;
                if (count == 0)
                {
                    return;
                }
                // Starts at count and walks down. The first pass, with i equal to count, is
                // skipped by the i < count guard, and the count is re-read each pass so a
                // shrinking collection ends the loop.
                for (int i = count; i >= 0; i--)
                {
                    count = ovlPointsOverRoutes.Markers.Count;
                    if (count == 0)
                    {
                        return;
                    }
                    if (count > 0 && i < count)
                    {
                        ovlPointsOverRoutes.Markers.RemoveAt(i);
                    }
                }
            }
        }


        /// <summary>
        /// Removes the current work track and redraws everything.
        /// </summary>
        private void RemoveTrackToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (workTrackIndex < 0)
            {
                return;
            }
            if (drawLock)
            {
                ValteLor.infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            removeTrackpointsFromMap(workTrackIndex);
            // All drawn track lines are cleared, because every remaining track is redrawn below
            // under a new index.
            ovlTracks.Routes.Clear();
            TrackList.RemoveAt(workTrackIndex);

            clickedTrackpointMarker = null;

            if (TrackList.Count < 1)
            {
                showHideDistancePanel(false);
            }
            // Repainting with -1 draws no accent. It also renumbers the remaining tracks and their
            // points by list position. Example: with tracks 0, 1 and 2, removing 1 makes the
            // former track 2 become track 1, with its point markers retagged to match.
            PaintAllTracks(true, -1);

            if (TrackList.Count > 0)
            {
                // After removal, the first remaining track becomes the work track, or -1 when none
                // is left.
                workTrackIndex = 0;
            }
            else
            {
                workTrackIndex = -1;
            }

            if (drawMode)
            {
                stopDrawMode();
            }

            RefreshTrackEditFormContents();
        }

        /// <summary>
        /// Trims the clicked track so it ends at the clicked point.
        /// </summary>
        private void RemoveTrackAfterThisPointToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                ValteLor.infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            // A clone is pushed onto undoStack before any change, so the trim can be undone. The
            // clone is pushed even when the whole track ends up removed.
            undoStack.Push(TrackList[clickedTrackpointMarker.trackIndex].TrackClone());

            int seqNr = clickedTrackpointMarker.sequenceNr;
            int tIndex = clickedTrackpointMarker.trackIndex;
            workTrackIndex = tIndex;
            // Clicking the first point would leave a single point, so the whole track is removed
            // instead.
            if (seqNr == 0)
            {
                RemoveTrackToolStripMenuItemClick(null, null);
                clickedTrackpointMarker = null;
                showHideDistancePanel(false);
                return;
            }

            // Keeps points 0..seqNr. Example: with 10 points and seqNr 3, RemoveRange(4, 6)
            // removes indices 4 to 9, leaving 4 points.
            TrackList[workTrackIndex].TrackPoints.RemoveRange(seqNr + 1, TrackList[workTrackIndex].TrackPoints.Count - seqNr - 1);

            // The route is rebuilt from the trimmed track to get the new distance for the label.
            ValteLor.GeoRoute newRoute = geoTools.makeRouteFromTrack(TrackList[workTrackIndex], null);
            if (newRoute == null)
            {
                TrackList[workTrackIndex] = null;
            }

            updateDistancelabel(newRoute.Distance);
            PaintAllTracks(true, workTrackIndex);
            updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
            MainMapControl.Invalidate();
            clickedTrackpointMarker = null;
        }

        /// <summary>
        /// Trims the clicked track so it starts at the clicked point, after pushing an undo clone.
        /// </summary>
        private void RemoveTrackBeforeThisPointToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (drawLock)
            {
                ValteLor.infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
                return;
            }
            workTrackIndex = clickedTrackpointMarker.trackIndex;
            undoStack.Push(TrackList[workTrackIndex].TrackClone());

            int seqNr = clickedTrackpointMarker.sequenceNr;
            // Clicking the last point would leave a single point, so the whole track is removed
            // instead.
            if (seqNr == TrackList[workTrackIndex].TrackPoints.Count - 1)
            {
                RemoveTrackToolStripMenuItemClick(null, null);
                clickedTrackpointMarker = null;
                showHideDistancePanel(false);
                return;
            }

            // Removes points 0..seqNr-1, so the clicked point becomes the first. Example: seqNr 3
            // removes 3 points. seqNr 0 removes nothing.
            TrackList[workTrackIndex].TrackPoints.RemoveRange(0, seqNr);

            ValteLor.GeoRoute newRoute = geoTools.makeRouteFromTrack(TrackList[workTrackIndex], null);
            if (newRoute == null)
            {
                TrackList[workTrackIndex] = null;
            }

            updateDistancelabel(newRoute.Distance);
            PaintAllTracks(true, workTrackIndex);
            updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
            MainMapControl.Invalidate();
            clickedTrackpointMarker = null;
        }

        #endregion


        #region elevation charts

        /// <summary>
        /// Adds up the routes drawn on the five provider overlays and the automatic hybrid overlay.
        /// Callers use it only to test whether any route is on the map.
        /// </summary>
        private static int routesCount()
        {
            int rc = ovlRouteBing.Routes.Count +
                                         ovlRouteBingShortest.Routes.Count +
                                         ovlRouteGoogle.Routes.Count +
                                         ovlRouteMapQuest.Routes.Count +
                                         ovlRouteMapQuestShortest.Routes.Count;
            rc += ovlHybridRoutesAutomatic.Routes.Count;

            return rc;

        }
        private void ShowTrackElevationChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (TrackList == null || TrackList.Count == 0 || workTrackIndex < 0 || workTrackIndex > (TrackList.Count - 1))
            {
                showWait("No track to show", 3000);
                return;
            }
            // Drawn routes are deleted first, so the track chart is not shown alongside route
            // markers.
            if (routesCount() > 0)
            {
                BtnDeleteRouteClick(null, null);
            }
            // The track length is taken from the track itself: the drawn overlay routes are not
            // in TrackList order once a track has been repainted.
            TrackList[workTrackIndex].Length = geoTools.wholeTrackDistance(TrackList[workTrackIndex]);

            // The elevation update runs only when the track has too few nonzero elevations, as
            // judged by trackHasElevationData.
            if (!trackHasElevationData(TrackList[workTrackIndex]))
            {
                elevationUpdate(true);
            }
            // The mode is set to "trk" before the chart is built, so later paint and remove calls
            // target the track point overlay.
            elevationChartMode = "trk";
            elechrt = new elevationChart(TrackList[workTrackIndex], "track");
            if (workTrackIndex > -1 && TrackList.Count > 0)
            {
                if (workTrackIndex < TrackList.Count)
                {
                    // The chart needs at least two points. It is shown non-modally and stays
                    // referenced in elechrt.
                    if (TrackList[workTrackIndex].TrackPoints.Count > 1)
                    {
                        elechrt.setTrack(TrackList[workTrackIndex]);
                        elechrt.Show();
                        elechrt.Invalidate();
                    }
                }
            }
        }

        private void ShowRouteElevationChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A hybrid route with segments takes precedence over every other route source.
            if (HrMain.SegmentCount > 0)
            {
                //
                // we are working hybrid route
                //
                showWait("Showing hybrid route elevation chart", 2000);
                ShowHybridRouteElevationChart();
                return;
            }
            if (routesCount() < 1)
            {
                showWait("No route to show", 3000);
                return;
            }
            else
            {
                // A route chart is refused while an active work track exists, because both charts
                // share elevationChartMode and the point overlays.
                if (TrackList != null && TrackList.Count > 0)
                {
                    if (workTrackIndex > -1)
                    {
                        showWait("Please remove tracks from the map first", 3000);
                        return;
                    }
                }

            }

            selectRoute selRte = new selectRoute();
            selRte.ShowDialog();

            ValteLor.GeoRoute theGeoRoute = selRte.ReturnRoute;
            if (theGeoRoute == null)
            {
                ValteLor.infoBox.Display("Route seems empty, chart cannot be shown");
                return;
            }

            showWait("Retrieving elevation data ...", 3000);

            // The chosen route is converted into a track so the same chart and point painting code
            // can be reused.
            rteTrack = geoTools.makeTrackFromRoute(theGeoRoute, true);
            rteTrack.Description = theGeoRoute.Name;
            // The mode is set to "rte" before paintTrackpoints, so the route's points go to
            // ovlPointsOverRoutes instead of the track overlay.
            elevationChartMode = "rte";
            paintTrackpoints(rteTrack, false);
            elechrt = new elevationChart(rteTrack, "route");
          
            if (rteTrack.TrackPoints.Count > 1)
            {
                elechrt.setTrack(rteTrack);
                elechrt.Show();
                elechrt.Invalidate();
            }
        }
        /// <summary>
        /// Counts points with nonzero elevation and stops once more than five are found. Example: 5
        /// such points return false, 6 return true. A point at exactly 0 counts as having no
        /// elevation.
        /// </summary>
        private bool trackHasElevationData(Track p_track)
        {
            bool res = false;
            int cnt = 0;
            for (int i = 0; i < p_track.TrackPoints.Count; i++)
            {
                if (p_track.TrackPoints[i].elevation != 0)
                {
                    cnt++;
                    if (cnt > 5)
                    {
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }




        #endregion

        #region Show track information and whatsnot

        private void ShowSpeedChartToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (TrackList == null || TrackList.Count == 0 || workTrackIndex < 0 || workTrackIndex > (TrackList.Count - 1))
            {
                showWait("No track to show", 3000);
                return;
            }
            // Only the first point's time is checked. A null or empty time there is treated as the
            // whole track having no timing.
            if (TrackList[workTrackIndex].TrackPoints[0].time == null || TrackList[workTrackIndex].TrackPoints[0].time == string.Empty)
            {
                ValteLor.infoBox.Display("This track does not contain time or speed information,\nSpeed chart cannot be calculated", "No time or speed data");
                return;
            }
            // The total track distance is computed here and handed to the chart along with the
            // track.
            speedChart spd = new speedChart(TrackList[workTrackIndex], geoTools.wholeTrackDistance(TrackList[workTrackIndex]));
            spd.ShowDialog();
        }

        /// <summary>
        /// Draws the given track again on ovlRouteAccent as a highlight, replacing any earlier
        /// highlight, and updates the distance label for it.
        /// </summary>
        private void accentuateTrack(int p_trackIndex)
        {
            if (p_trackIndex < 0 || p_trackIndex >= TrackList.Count)
            {
                return;
            }
            ovlRouteAccent.Clear();
            Pen aPen = new Pen(Color.Yellow, 3);
            // GDI+ dash lengths are multiples of the pen width. With width 3, this gives 3.6 px
            // dashes and 10.5 px gaps.
            aPen.DashPattern = new float[] { 1.2f, 3.5f };

            // The yellow pen is set on the TrackClone result, not on the TrackList entry.
            Track accentedTrack = TrackList[p_trackIndex].TrackClone();
            accentedTrack.Stroke = aPen;
            accentedTrack.IsHitTestVisible = true;
            ovlRouteAccent.Routes.Add(accentedTrack);
            MainMapControl.Invalidate();
            updateDistancelabel(p_trackIndex);

        }


        #endregion

        #region Paint tracks

        /// <summary>
        /// When p_removeAll is true, every track line, accent and track point marker is cleared
        /// first, so nothing drawn earlier is left behind.
        /// </summary>
        public void PaintAllTracks(bool p_removeAll, int p_activeTrackIndex)
        {
            if (p_removeAll)
            {
                ovlTracks.Clear();
                ovlRouteAccent.Clear();
                ovlPointsOverTracks.Clear();
                MainMapControl.Invalidate();
            }

            int nrOfTracks = TrackList.Count;
            for (int tIndex = 0; tIndex < nrOfTracks; tIndex++)
            {
                // Null tracks and tracks with fewer than two points are skipped. They are neither
                // drawn nor renumbered.
                if ((TrackList[tIndex] != null) && (TrackList[tIndex].TrackPoints.Count > 1))
                {
                    // The index is set before painting because the drawn copy's Tag and the point
                    // markers' tags are taken from it. Removal later matches on those tags.
                    TrackList[tIndex].Index = tIndex;
                    foreach (TrackPoint tp in TrackList[tIndex].TrackPoints)
                    {
                        tp.trackIndex = tIndex;
                    }
                    // Each track is drawn without an accent. The accent is applied afterwards only
                    // to the active track, so exactly one highlight is left.
                    paintTrackWithTrackpoints(TrackList[tIndex], true, true, true, true, false, false);
                    if (tIndex == p_activeTrackIndex)
                    {
                        accentuateTrack(p_activeTrackIndex);
                    }
                }
            }
        }


        /// <summary>
        /// Draws one track line and, depending on the flags, its point markers. Before drawing, it
        /// removes the previously drawn copy and points that share the track's Index.
        /// </summary>
        public void paintTrackWithTrackpoints(Track p_gpxTrack, bool p_removeTrack, bool p_removePoints, bool p_paintTrack, bool p_paintPoints, bool p_paintShadowPoints, bool p_accentuate)
        {
            if (p_gpxTrack == null)
            {
                ValteLor.infoBox.Display("Error 2523");
                return;
            }
            // A track with no points is skipped silently.
            if (p_gpxTrack.TrackPoints.Count < 1)
            {
                return;
            }

            Track tr = p_gpxTrack.TrackClone();
            // The drawn copy is tagged with its track index, which the removal below matches.
            tr.Tag = tr.Index;
            // Old copies are looked for only while Index is below the number of drawn routes.
            // Example: with 3 routes drawn, a track with Index 5 skips the removal step.
            if (ovlTracks.Routes.Count > 0 && (p_gpxTrack.Index < ovlTracks.Routes.Count))
            {
                if (p_removeTrack)
                {
                    for (int i = 0; i < ovlTracks.Routes.Count; i++)
                    {
                        if (Convert.ToInt32(ovlTracks.Routes[i].Tag) == p_gpxTrack.Index)
                        {
                            // Only the first route with a matching tag is removed. Any accent is
                            // cleared with it, because that accent may belong to the copy just
                            // removed.
                            ovlTracks.Routes.RemoveAt(i);
                            ovlRouteAccent.Routes.Clear();
                            break;
                        }
                    }
                }
                if (p_removePoints)
                {
                    removeTrackpointsFromMap(p_gpxTrack.Index);
                }
            }
            if (p_paintTrack)
            {
                // A line needs at least two points. Shorter tracks can still get point markers
                // below.
                if (tr.Points.Count >= 2)
                {
                    ovlTracks.Routes.Add(tr);
                    if (p_accentuate && (tr.Points.Count > 1))
                    {
                        accentuateTrack(tr.Index);
                    }
                }
            }
            if (p_paintPoints)
            {
                paintTrackpoints(p_gpxTrack, p_paintShadowPoints);
                if (p_accentuate)
                {
                    // With accentuate set, the label shows the distance of the clone just drawn.
                    updateDistancelabel(tr.Distance);
                }
            }
            updatePropertiesPanelActiveTrack(tr);
            // With autoZoomToRoute on and not drawing, the view is refit to the drawn routes, so a
            // repaint can move the map. Draw mode is excluded so the view stays put while points
            // are added.
            if (autoZoomToRoute && !drawMode)
            {
                MainMapControl.ZoomAndCenterRoutes(null);
            }
            MainMapControl.Invalidate();
        }


        /// <summary>
        /// Replaces the point markers for this track's index. The overlay they go to depends on
        /// elevationChartMode.
        /// </summary>
        public void paintTrackpoints(Track p_track, bool p_paintInactivePoints)
        {
            removeTrackpointsFromMap(p_track.Index);
            // The marker list comes from geoTools, and ShowGradients is passed through.
            List<TrackPoint> tracklist = geoTools.getTrackpointsList(p_track, ShowGradients);



            foreach (TrackPoint g in tracklist)
            {
                if (elevationChartMode == "trk")
                {
                    // In "trk" mode, points whose status is "i" are skipped unless
                    // p_paintInactivePoints is set.
                    if ((p_paintInactivePoints || g.status != "i"))
                    {
                        ovlPointsOverTracks.Markers.Add(g);
                    }
                    continue;
                }
                else if (elevationChartMode == "rte")
                {

                    // In "rte" mode, every point goes to the route overlay.
                    ovlPointsOverRoutes.Markers.Add(g);
                }
                else
                {

                    // With any other mode, including an empty one, every point goes to the track
                    // overlay unfiltered.
                    ovlPointsOverTracks.Markers.Add(g);
                }
            }
            // In draw mode, the track point overlay is forced visible so the points being edited
            // can be seen.
            if (drawMode)
            {
                ovlPointsOverTracks.IsVisibile = true;
            }


        }




        /// <summary>
        /// Removes from ovlPointsOverTracks only the markers tagged with p_trackIndex. It also
        /// removes the highlighted point when a chart mode is set.
        /// </summary>
        public void removeTrackpointsFromMap(int p_trackIndex)
        {
            if (elevationChartMode != "")
            {
                removeHighlightedTrackpoint(elevationChartMode);
            }
            if (p_trackIndex < 0)
            {
                return;
            }
            int count = ovlPointsOverTracks.Markers.Count;
            if (count == 0)
            {
                return;
            }
            // Walks backwards from count and re-reads the count each pass. The first pass, with i
            // equal to count, falls outside the i < count guard.
            for (int i = count; i >= 0; i--)
            {
                count = ovlPointsOverTracks.Markers.Count;
                if (count == 0)
                {
                    return;
                }
                // The tag is converted to an int and compared as text. Example: Tag 2 and index 2
                // both give "2" and match.
                if (count > 0 && i < count && (Convert.ToInt32(ovlPointsOverTracks.Markers[i].Tag).ToString() == p_trackIndex.ToString()))
                {
                    ovlPointsOverTracks.Markers.RemoveAt(i);
                }
            }
            MainMapControl.Invalidate();
        }


        /// <summary>
        /// Unlike the index overload, this one ignores which track is passed. In "trk" mode it
        /// clears every track point marker, in "rte" mode every route point marker, and in any
        /// other mode it removes nothing beyond the highlight.
        /// </summary>
        public void removeTrackpointsFromMap(Track p_track)
        {
            if (elevationChartMode != "")
            {
                removeHighlightedTrackpoint(elevationChartMode);
            }
            // A null track or one with fewer than two points returns early, after the highlighted
            // point has already been removed.
            if ((p_track == null) || (p_track.TrackPoints.Count < 2))
            {
                return;
            }

            if (elevationChartMode == "trk")
            {
                int count = ovlPointsOverTracks.Markers.Count;
                if (count == 0)
                {
                    return;
                }
                // The countdown starts at count. Because the guard skips i equal to count and each
                // pass removes index i, the loop empties the collection from the end.
                for (int i = count; i >= 0; i--)
                {
                    count = ovlPointsOverTracks.Markers.Count;
                    if (count == 0)
                    {
                        return;
                    }
                    if (count > 0 && i < count)
                    {
                        ovlPointsOverTracks.Markers.RemoveAt(i);
                    }
                }
            }

            if (elevationChartMode == "rte")
            {
                int count = ovlPointsOverRoutes.Markers.Count;
                if (count == 0)
                {
                    return;
                }
                // The same countdown is used for the route point overlay, which is emptied from
                // the end.
                for (int i = count; i >= 0; i--)
                {
                    count = ovlPointsOverRoutes.Markers.Count;
                    if (count == 0)
                    {
                        return;
                    }
                    if (count > 0 && i < count)
                    {
                        ovlPointsOverRoutes.Markers.RemoveAt(i);
                    }
                }
            }

        }


        #endregion


    }
}
