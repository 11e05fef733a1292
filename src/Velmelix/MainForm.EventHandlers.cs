/*
 * Handles the main form's menu, button and map events, mostly by checking a precondition and then
 * opening a child form or calling a helper. The preconditions are a selected area, a network
 * connection, or a non-empty track, map-object or bookmark list. Child forms receive callbacks
 * such as SetCurrentMapPosition or PaintAllTracks, so they can move or repaint the main map. Hover
 * events on map shapes build text from the overlay Id, and ShowGeoToolTips stores it in ttText,
 * ttFont and ttSize for the owner-drawn geoTooltip handlers to read. Hybrid routing keeps HrMain,
 * the manual point list and its overlay, the automatic overlay and, when running, the cross4
 * mirror in step, with hybridRoutingState choosing the visible overlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml; 
using System.Device.Location;

using QuaneLio;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Net.NetworkInformation;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Reflection.Emit;
using ValteLor;
using MySql.Data.MySqlClient;

namespace velmelix
{
    public partial class MainForm : Form
    {
		#region Event handlers
        #region OSM ContextMenuItems
        /// <summary>
        /// Opens the browser editor centred on the middle of the selected area. The selection is
        /// checked before the network, so a missing selection is reported even when offline.
        /// </summary>
        private void editOpenStreetMapWithIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainMapControl.SelectedArea.IsEmpty)
            {
                infoBox.Display("Select an area of the map, please", "Cannot edit OSM");
                return;
            }
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            // Math.Max keeps the zoom at 19 or higher: a map zoom of 14 gives "19" and a zoom of
            // 20 gives "20". double.ToString uses the current culture, so a fractional zoom is
            // written with that culture's decimal separator.
            string zoom = Math.Max(19d, MainMapZoom).ToString();
            string lat = general.MakeWebStringFromDouble(MainMapControl.SelectedArea.LocationMiddle.Lat);
			string lon = general.MakeWebStringFromDouble(MainMapControl.SelectedArea.LocationMiddle.Lng);

			// Builds the map fragment in zoom/lat/lon order, for example "19/52.1/5.2".
			string addr = zoom + "/" + lat + "/" + lon;
			// On .NET Framework, Process.Start with a URL hands it to the system's default
			// handler, which is normally the browser.
			Process.Start("https://www.openstreetmap.org/edit?editor=id#map=" + addr);
        }

        /// <summary>
        /// Only the network is checked before handing off to editWithJosm; unlike the browser
        /// editor, no selected area is needed here.
        /// </summary>
        private void editOpenStreetMapWithJOSMToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            editWithJosm();
        }
   
        /// <summary>
        /// Modal dialog, so the main form is blocked until it closes.
        /// </summary>
        private void saveOsmObjects_Click(object sender, EventArgs e)
        {
            saveOsmMarkersAsFavourites sr = new saveOsmMarkersAsFavourites();
            sr.ShowDialog();
        }

        /// <summary>
        /// Clears the marker list together with the node, way and relation overlays and the accent
        /// marker, so no highlight of a removed result stays on the map.
        /// </summary>
        private void ClearOsmObjects_Click(object sender, EventArgs e)
        {
            OsmMarkerList.Clear();
            ovlOsmNodes.Clear();
            ovlOsmWays.Clear();
            ovlOsmRelations.Clear();
            ovlAccentMarker.Clear();
        }
        #endregion
        
        #region event context
        /// <summary>
        /// The tooltip is owner-drawn, so its size comes from ttSize, which ShowGeoToolTips
        /// measures before it calls Show.
        /// </summary>
        private void geoTooltip_Popup(object sender, PopupEventArgs e)
        {
            e.ToolTipSize = ttSize;
        }

        /// <summary>
        /// Paints a white background and then the stored text, inset by 2 pixels. ttText and ttFont
        /// must already have been set by ShowGeoToolTips.
        /// </summary>
        private void geoTooltip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawString(ttText, ttFont, Brushes.Black, new PointF(2f, 2f));
            return;
        }
        #endregion
        #region resize event
        /// <summary>
        /// Records the position and size every time the form moves. mainformLeft and mainformTop
        /// are static, so every instance shares them.
        /// </summary>
        private void MainForm_Move(object sender, EventArgs e)
        {
            MainForm.mainformLeft = this.Left;
            MainForm.mainformTop = this.Top;
            mainformWidth = this.Width;
            mainformHeight = this.Height;
        }
        #endregion   
        #region map zoom object
        void setScreenSize()
        {
            // WorkingArea is the primary screen minus taskbars and docked bars.
            ScreenSize = Screen.PrimaryScreen.WorkingArea;
        }
        /// <summary>
        /// Sets the map and the zoom control from one place, so the two show the same zoom.
        /// </summary>
        void zoomMainMap(double p_zoom)
        {
            MainMapControl.Zoom = p_zoom;
            zoomControl1.ZoomValue = p_zoom;
        }

        /// <summary>
        /// Forwards the control's value to zoomMainMap, which writes that same value back into the
        /// control.
        /// </summary>
        private void ZoomControl1_PropertyChanged(object sender, EventArgs e)
        {
            zoomMainMap(zoomControl1.ZoomValue);
        }
        #endregion    
        #region openstreetmap stuff
        private void saveRelationsAsTrackOrPolygons_Click(object sender, EventArgs e)
        {
            glueRelationWays gw = new glueRelationWays();
            gw.Show();
        }
        #endregion
        #region tracks
        /// <summary>
        /// Looks up the track editor by its form name, so te is refreshed only while a form named
        /// "TrackEdit" is open; otherwise the call does nothing.
        /// </summary>
        public void RefreshTrackEditFormContents()
        {
            System.Windows.Forms.Form of = Application.OpenForms["TrackEdit"];
            if (of != null)
            {
                te.UpdateCmbTracks();
            }
        }

        /// <summary>
        /// Does nothing when there are no tracks. Otherwise it repaints every track, updates the
        /// properties panel and opens the track editor, in that order.
        /// </summary>
        public void refreshTracks()
        {
            if (TrackList.Count > 0)
            {
                PaintAllTracks(true, 0);
                updatePropertiesPanel();
                OpenTrackEditForm();
            }
        }
        private void mergeTracks_Click(object sender, EventArgs e)
        {
            // Merging needs at least two tracks.
            if (TrackList.Count < 2)
            {
                showWait("There are less than 2 tracks on the map",4000);
                return;
            }
            Merge2tracks frmMerge = new Merge2tracks();
            // The merge form reports back through mergeActions. It is placed flush with the main
            // form's right edge and 40 pixels below its top.
            frmMerge.DoSomething = mergeActions;
            frmMerge.Left = this.Right - frmMerge.Width;
            frmMerge.Top = this.Top + 40;
            frmMerge.Show();
        }
      
        /// <summary>
        /// Only the two listed action strings are handled, and any other string is ignored.
        /// Unlocking reuses the lock button handler with a null sender and null args.
        /// </summary>
        public void mergeActions(string p_action)
        {
            switch (p_action)
            {
                case "refreshTracks":
                    refreshTracks();
                    break;
                case "unlockTracks":
                    BtnTrackLockClick(null, null);
                    break;
            }
        }

        /// <summary>
        /// Repaints only when the dirty flag is set and tracks exist. The flag is cleared only
        /// after a repaint, so with no tracks it stays set until tracks appear.
        /// </summary>
        private void refreshDirtyTracks()
        {
            if (!MapControlTracksDirty) return;
            if (TrackList.Count == 0) return;
            PaintAllTracks(true, 0);
            MapControlTracksDirty = false;
        }
    #endregion
        #region map objects
        private void addNewObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drawing mode is stopped before the track check, so it also ends when the no-tracks
            // message is shown.
            stopDrawMode();
            if (TrackList.Count == 0)
            {
                showWait("No tracks on the map to add",3000);
                return;
            }  
            ConvertTracksToMapObjects freg = new ConvertTracksToMapObjects();
            // The dialog's left edge sits 40 pixels left of the map's right edge and its top is
            // level with the map's top, both converted to screen coordinates.
            freg.Left = this.PointToScreen(new Point(this.MainMapControl.Right - 40, 0)).X;
            freg.Top = this.PointToScreen(new Point(0, this.MainMapControl.Top)).Y;
            freg.ShowDialog();
        }

        private void editMapObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopDrawMode();
            if (MapObjectList.Count == 0)
            {
                showWait("No (visible) map objects found", 3000);
                return;
            }
            // em is a form-level field, so the lookup by form name in editMapObject() later
            // reaches this same instance.
            em = new editMapObject();
            em.Left = this.PointToScreen(new Point(this.MainMapControl.Right - 10, 0)).X;
            em.Top = this.PointToScreen(new Point(0, this.MainMapControl.Top)).Y;
            // Through these callbacks the editor can recentre the main map and repaint tracks
            // without holding a reference to the form.
            em.gotoObject = SetCurrentMapPosition;
            em.updateTracks = PaintAllTracks;
            em.Show();
        }

        private void ShowHideMapObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideMapObjects frm4Overlay = new ShowHideMapObjects();
            frm4Overlay.Left = this.PointToScreen(new Point(this.MainMapControl.Right - 70, 0)).X;
            frm4Overlay.Top = this.PointToScreen(new Point(0, this.MainMapControl.Top)).Y;
            frm4Overlay.gotoObject = SetCurrentMapPosition;
            frm4Overlay.Show();
        }

        private void mapObjectsDatabaseMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the maintenance routine of mapObjectsManage straight away, with no
            // confirmation.
            mapObjectsManage.vacuumDb();
        }
        #endregion
        #region presetmaps
        private void btnQuickmap1Edit_Click(object sender, EventArgs e)
        {
            // Each of the four preset buttons passes its own slot number, 1 to 4, to
            // selectPresetMapProvider.
            selectPresetMapProvider(1);
        }

        private void btnQuickmap2Edit_Click(object sender, EventArgs e)
        {
            selectPresetMapProvider(2);
        }

        private void btnQuickmap3Edit_Click(object sender, EventArgs e)
        {
            selectPresetMapProvider(3);
        }

        private void btnQuickmap4Edit_Click(object sender, EventArgs e)
        {
            selectPresetMapProvider(4);
        }
        #endregion
        #region import / export
        private void exportMapObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MapObjectList.Count == 0)
            {
                showWait("No map objects found", 3000);
                return;
            }
            ExportMapObjects exp = new ExportMapObjects();
            exp.ShowDialog();
        }

        private void importMapObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike export, import has no list check, because it can start with no map objects on
            // the map.
            importMapObjects imp = new importMapObjects("");
            imp.ShowDialog();
        }
        #endregion
        #region map events
        private void MainMapControl_OnPolygonEnter(GMap.NET.WindowsForms.GMapPolygon item)
        {
            string tip = "";

            // Only surfaces from the four listed overlays produce text; for any other overlay,
            // ShowGeoToolTips still runs with an empty tip.
            switch (item.Overlay.Id)
            {
                case "ways":
                case "relations":
                case "ovlOsmresults":
                case "ovlMapObjects":
                    // Items in these overlays must be GeoSurface, or the cast throws
                    // InvalidCastException.
                    GeoSurface gs = (GeoSurface)item;
                    tip = gs.Name;
                    // The description gets its own line only when it is not empty.
                    if (gs.Description != string.Empty) tip += "\n" + gs.Description;
                    tip+="\nArea " + geoTools.formattedArea(gs.Area, "m2", 1) + "\nPerimeter " + geoTools.formattedLength(gs.Perimeter, "km", 1, false);
                    break;
            }
            // A timeout of 0 leaves tmrGeoToolTip stopped, so the tip stays until OnPolygonLeave
            // hides it.
            ShowGeoToolTips(tip, PointToClient(Control.MousePosition), 0);
        }

        private void MainMapControl_OnPolygonLeave(GMap.NET.WindowsForms.GMapPolygon item)
        {
            geoTooltip.Hide(MainMapControl);   
        }

        private void MainMapControl_OnRouteEnter(GMap.NET.WindowsForms.GMapRoute p_route)
        {
            string tip = "";
            string prop = "";
            string transform;
            
            switch (p_route.Overlay.Id)
            {
                // Routes in the marker overlay get their own balloon showing distance and heading
                // for 5 seconds. The return skips the shared geoTooltip.
                case "ovlMarkers":
                    AnchorTip = new RoToolTip();
                    AnchorTip.TipOffset = new Point(-4, -20);
                    AnchorTip.TipFont = new Font("Arial", 10);
                    AnchorTip.TipTextPadding = 4;
                    AnchorTip.BorderWidth = 1;
                    // Heading is the bearing from the second point to the first, floored to whole
                    // degrees, so 87.6 shows as 87. The route must hold at least two points.
                    AnchorTip.BodyText = "Distance: " + geoTools.formattedLength(p_route.Distance, "km", 1, false)
                        +"\nHeading: "+ Math.Floor(geoTools.DegreeBearing(p_route.Points[1], p_route.Points[0])) + " gr.";
                    AnchorTip.Active = true;
                    // The cursor is first mapped into the form's client coordinates and then
                    // shifted by the map's location, which gives a point relative to the map
                    // control.
                    Point tippos = new Point(PointToClient(System.Windows.Forms.Cursor.Position).X - this.MainMapControl.Location.X, PointToClient(System.Windows.Forms.Cursor.Position).Y - this.MainMapControl.Location.Y);
                    AnchorTip.Show(AnchorTip.BodyText, this.MainMapControl, tippos, 5000);
                    return;
                case "ovlTracks":
                    // Every route in the tracks overlay must be a Track for this cast to succeed.
                    Track t = (Track)p_route;
                    tip = t.Name;
                    prop = t.Description + "\nLength " + geoTools.formattedLength(t.Distance, "km", 1, false);
                    break;
                case "ovlRouteMapQuest":
                    tip = (p_route.RouteProvider + " route (fastest)");
                    break;
                case "ovlRouteMapQuestShortest":
                    tip = p_route.RouteProvider + " route (shortest)";
                    break;
                case "ovlRouteGoogle":
                    tip = p_route.RouteProvider + " route";
                    break;
                case "ovlRouteBing":
                    tip = p_route.RouteProvider + " route";
                    break;
                case "ovlRouteBingShortest":
                    tip = p_route.RouteProvider + " route (shortest)";
                    break;
                case "ovlGPXRoute":
                case "ovlRouteAccent":
                case "hybridRoutesAutomatic":
                    GeoRoute gr = (GeoRoute)p_route;
                    tip = gr.RouteProvider + " route \n" + gr.Name;
                    // For these routes the second part of the tooltip is the route's index, not
                    // its length.
                    prop = gr.Index.ToString();
                    break;
                case "hybridrouteManual":
                    GeoRoute grm = (GeoRoute)p_route;
                    tip = grm.Name;
                    break;
                case "hybridrouteCompareAll":
                    GeoRoute gct = (GeoRoute)p_route;
                    tip = gct.RouteProvider + " route \n" + gct.Name;
                    prop = "Length " + geoTools.formattedLength(gct.Distance, "km", 1, false); 
                    break;
                case "ways":
                case "relations":
                case "ovlOsmresults":
                case "ovlMapObjects":
                    // Routes in these four overlays must be GeoLine; the length is shown with two
                    // decimals here, against one elsewhere.
                    GeoLine gl = (GeoLine)p_route;
                    tip = gl.Name;
                    if (gl.Description!=string.Empty) prop += gl.Description;
                    prop+="\nLength " + geoTools.formattedLength(gl.Distance, "km", 2, false) ;
                    break;
           }
           // Name and properties are joined by two spaces, so a route from an unlisted overlay
           // gets a tip of only those spaces.
           transform = tip + "  " + prop;
            // The 1000 ms timeout starts tmrGeoToolTip, which hides this tip, because OnRouteLeave
            // does not.
            ShowGeoToolTips(transform, PointToClient(Control.MousePosition), 1000);
        }

        private void MainMapControl_OnRouteLeave(GMap.NET.WindowsForms.GMapRoute item)
        {
            // Only the marker-route balloon is hidden here. After its first use AnchorTip stays
            // non-null, so every later route leave calls Hide on it.
            if (AnchorTip != null)
            {
                AnchorTip.Hide(MainMapControl);
                return;
            }
        }

        /// <summary>
        /// Stores the text, a new font and the measured size in fields before Show, because the
        /// Popup and Draw handlers read them. The tip is placed at the current mouse position
        /// converted to map coordinates.
        /// </summary>
        private void ShowGeoToolTips( string p_text, Point p_showPosition, int p_timeout)
        {
            ttText = p_text;
            ttFont = new System.Drawing.Font("SanSerif", 10);
            ttSize = System.Windows.Forms.TextRenderer.MeasureText(p_text, ttFont);
            // Only a positive timeout arms the timer; with 0 the tip must be hidden by a leave
            // handler.
            if (p_timeout > 0)
            {
                tmrGeoToolTip.Interval = p_timeout;
                tmrGeoToolTip.Start();
            }
            geoTooltip.Show(ttText, MainMapControl, MainMapControl.PointToClient(System.Windows.Forms.Control.MousePosition));
        }

        private void tmrGeoToolTip_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each tip is hidden once and the timer stays stopped
            // until the next timed tip.
            tmrGeoToolTip.Stop();
            geoTooltip.Hide(MainMapControl);
        }
        
        string getOverlayId(GMapOverlay p_overlay)
        {
            return "";
        }
        #endregion
        
         #endregion

        #region map markers and bookmarks
        private void makeTextLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ValteLor.MakeTextLabel frm = new ValteLor.MakeTextLabel("Example");
            frm.ShowDialog();
        }
        private void btnEditBookmarks_Click(object sender, EventArgs e)
        {
            // Placed directly below the bookmark select button, with gothere as the callback that
            // moves the map.
            editBookmarks frm = new editBookmarks();
            frm.gothere = SetCurrentMapPosition;	
            frm.Left = this.PointToScreen(new Point(this.btnSelectBookmark.Left, 0)).X;
            frm.Top = this.PointToScreen(new Point(0, this.btnSelectBookmark.Bottom)).Y;
            frm.Show();
        }

        private void btnSelectBookmark_Click(object sender, EventArgs e)
        {
            // With no bookmarks, instructions are shown instead of an empty picker.
            if (BookmarkList.Count == 0)
            {
                infoBox.Display("You can add a map bookmark in two ways:\n1 - Right-click the map at the position you want to bookmark,\n      then choose 'Add bookmark here' from the menu.\n2   Click the map at the position you want to bookmark, then press M.", "No bookmarks defined");
                return;
            }
            selectBookmark frm = new selectBookmark();
            frm.gotoBookmark = SetCurrentMapPosition;
            frm.Left = this.PointToScreen(new Point(this.btnSelectBookmark.Left, 0)).X;
            frm.Top = this.PointToScreen(new Point(0, this.btnSelectBookmark.Bottom)).Y;
            frm.ShowDialog();
        }
	
        /// <summary>
        /// Suggests a name from the address found for clickPosition and lets the user edit it in a
        /// dialog. Cancel or an empty name leaves the database untouched; otherwise the bookmark is
        /// stored and the list is reloaded.
        /// </summary>
        private void createBookmark()
	    {
		    string adres = geocode.getAddressFromLatLonBing(clickPosition);
		    editBookmark frm = new editBookmark(adres);
			DialogResult ok = frm.ShowDialog();
			if (ok == DialogResult.Cancel) return;
			if (frm.BookmarkName == string.Empty) 
			    {
				    ValteLor.Toast.Show("Cannot add a bookmark without name", 2500);
				    return;
			    }
			    db_manage.AddBookmark(frm.BookmarkName, clickPosition.Lat, clickPosition.Lng);
		    // Reloading from the database brings the new bookmark into the in-memory list.
		    db_manage.readBookmarks();
			ValteLor.Toast.Show("bookmark added", 1000);
	    }

        private void saveMapObjectsAsFavourites_Click(object sender, EventArgs e)
        {
		    saveMapObjectsAsFavourites frm = new saveMapObjectsAsFavourites();
            frm.ShowDialog();
        }

        private void EditMapObjectContextMenuItem_Click(object sender, EventArgs e)
        {
            this.editMapObject();
        }
        /// <summary>
        /// Looks for the map object under the mouse in markers, then lines, then polygons, and
        /// skips the later groups once one matches. If several items in one group report the mouse
        /// over them, the last one wins. With no match, nothing opens.
        /// </summary>
        private void editMapObject()
        {
            int  m_number = -1;
            foreach (GeoMarker mk in ovlMapObjects.Markers)
            {
                if (mk.IsMouseOver)
                {
                    // Tag must hold a boxed int object number, or the cast throws.
                    m_number = (int) mk.Tag;
                    continue;
                }
            }
            if (m_number == -1)
                foreach (GeoLine rte in ovlMapObjects.Routes)
                {
                    if (rte.IsMouseOver)
                    {
                        m_number = (int)rte.Tag;
                        continue;
                    }
                }
            if (m_number == -1)
                foreach (GeoSurface pol in ovlMapObjects.Polygons)
                {
                    if (pol.IsMouseOver)
                    {
                        m_number = (int)pol.Tag;
                        continue;
                    }
                }
            if (m_number == -1) return;
            System.Windows.Forms.Form of;
            // When the editor is already open, em is switched to the new object and focused
            // instead of opening a second window.
            of = Application.OpenForms["editMapObject"];
            if (of != null)
            {
                em.SelectMapObject(m_number);
                em.Focus();
                return;
            }
            em = new editMapObject(m_number);
            em.Show();
        }

        private void addBookmarkToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            //clickPosition contains the lat/lon where the rightclick (contextmenu) was done.
            createBookmark();
            // When the map is magnified, the magnifier is drawn again at the click position after
            // the dialog closes.
            if (mapIsMagnified) magnifyMapTo(clickPosition, 500, false);
        }
        #endregion
        
        #region route editing
        /// <summary>
        /// Returns the sequence number of the hovered point for the current chart mode and also
        /// sets currentTrackIndex. The result is -1 only when the relevant overlay is empty. When
        /// no point is hovered, or the mode is neither "trk" nor "rte", it returns the value
        /// markerIndex already held.
        /// </summary>
        private int indexOfClickedTrackpoint()
        {
            if (elevationChartMode == "trk")
            {
                if (ovlPointsOverTracks.Markers.Count == 0) return -1;
                foreach (TrackPoint t in ovlPointsOverTracks.Markers)
                {
                    if (t.IsMouseOver)
                    {
                        currentTrackIndex = t.trackIndex;
                        markerIndex = t.sequenceNr;
                        break;
                    }
                }
            }
            if (elevationChartMode == "rte")
            {
                if (ovlPointsOverRoutes.Markers.Count == 0) return -1;
                foreach (TrackPoint t in ovlPointsOverRoutes.Markers)
                {
                    if (t.IsMouseOver)
                    {
                        currentTrackIndex = t.trackIndex;
                        markerIndex = t.sequenceNr;
                        break;
                    }
                }
            }
            return markerIndex;

        }

        #region hybridrouting 
        /// <summary>
        /// Numeric actions: -2 clears, -1 undoes, 0, 1 and 2 set hybridRoutingState, 11 refreshes
        /// waypoint tooltips and 12 zooms to the routes. Any other value does nothing, and the mode
        /// changes return early when already in the target state.
        /// </summary>
        public void hybridRouteManage(int p_actionRequest)
        {
            switch (p_actionRequest)
            {
                 case -2: //clearRoute
                    removeHybridRoute();
                    break;
                case -1:  //undo
                    undoLastRouteSegment(false);
                    break;
                case 0:  //stop
                    if (hybridRoutingState == 0) return;
                    ovlHybridRouteManual.IsVisibile = false;

                    // Leaving state 1 saves the pending manual points as a segment;
                    // saveLoosePointsAsSegment needs at least two of them.
                    if (hybridRoutingState == 1 && HrManualRoutePointList.Count > 0)//Manual hybrid route mode
                    {
                        saveLoosePointsAsSegment();
                    }
                    hybridRoutingState = 0;
                    updateRouteDistanceLabel();
                    break;
                case 1:  //auto
                    if (hybridRoutingState == 1) return; //is already routing mode
                    // State 1 is the only state that shows the manual overlay.
                    ovlHybridRouteManual.IsVisibile = true;
                    hybridRoutingState = 1;
                    break;
                case 2:  //all
                    if (hybridRoutingState == 2) return; //already in mode
                    ovlHybridRouteManual.IsVisibile = false;
                    // Switching from state 1 saves the pending points first, so they are not lost
                    // when the manual overlay is hidden.
                    if (hybridRoutingState == 1) //Manual hybrid route mode
                    {
                        saveLoosePointsAsSegment();
                    }
                    hybridRoutingState = 2;
                    updateRouteDistanceLabel();
                    break;
                case 11: //show marker tooltips
                    // Needs ovlHybridRoutesAutomatic.Markers to hold a WayPoint at each index of
                    // HrMain.Waypoints, in the same order.
                    for (int t = HrMain.Waypoints.Count, i = 0; i < t; i++)
                    {
                        WayPoint wpt = (WayPoint)ovlHybridRoutesAutomatic.Markers[i];
                        wpt.Name = HrMain.Waypoints[i].Name;
                        wpt.Address = HrMain.Waypoints[i].Address;
                        wpt.Description = HrMain.Waypoints[i].Description;
                        wpt.ToolTip = new GMapToolTip(wpt);
                        wpt.ToolTip.Stroke = new Pen(Color.DarkBlue, 1);
                        wpt.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                        wpt.ToolTip.Format.Alignment = StringAlignment.Near;
                        string ttipText = db_manage.makeTooltipText("HRwpt", "", HrMain.Waypoints[i].Name, 
                            HrMain.Waypoints[i].Address, HrMain.Waypoints[i].Description, "", "", 9999, general.PuntLatLonString(HrMain.Waypoints[i].Position, " / "));
                        
                        wpt.ToolTipText = ttipText; 
                        // The marker is removed and inserted again at the same index, so marker
                        // order does not change.
                        ovlHybridRoutesAutomatic.Markers.RemoveAt(i);
                        ovlHybridRoutesAutomatic.Markers.Insert(i, wpt);
                    }
					MainMapControl.Invalidate();
                    break;
                case 12:
                    MainMapControl.ZoomAndCenterRoutes("hybridRoutesAutomatic");
                    mapIsMagnified = false;
                    break;
            }
        }

        /// <summary>
        /// Turns the manual points into one RouteSegment when there are at least two; a single
        /// point stays pending. A fresh route first gets start waypoint 0 at the first point. After
        /// the segment is added, an end waypoint numbered with the new SegmentCount goes at the
        /// last point, so the third segment ends at waypoint 3.
        /// </summary>
        private void saveLoosePointsAsSegment()
        {
            if (HrManualRoutePointList.Count > 1)
            {
                if (HrMain.SegmentCount == 0 && HrMain.Waypoints.Count == 0)
                {
                    AddHRWaypoint(HrManualRoutePointList[0].Position, false, "", "", "", MakeGraphic.numberBitmap("HRwpt", 0), false);
                }
                RouteSegment seg = new RouteSegment(HrManualRoutePointList, "Route segment ", RouteTypes.HRmanualSegment, "Manual");
                HrMain.AddRouteSegment(seg);
                ovlHybridRoutesAutomatic.Routes.Add(seg);
                // The preview lines are cleared because the segment is now drawn in the automatic
                // overlay.
                ovlHybridRouteManual.Routes.Clear();
                AddHRWaypoint(HrManualRoutePointList[HrManualRoutePointList.Count-1].Position, false, "", "", "", MakeGraphic.numberBitmap("HRwpt", HrMain.SegmentCount), false);
               
                // The list is cleared only after its last point has been read for the end
                // waypoint.
                HrManualRoutePointList.Clear();
                // Mirrors the new segment to cross4 when that view is running.
                if (crossmapzzRunning) cross4.syncRoute(seg);
            }
        }

        /// <summary>
        /// With pending manual points, removes the last one and its marker. Without them, removes
        /// the last stored segment, its manual markers, the last waypoint and usually the last
        /// automatic marker. p_removeStartWaypoint also lets the start waypoint go.
        /// </summary>
        private void undoLastRouteSegment(Boolean p_removeStartWaypoint)
        {
            if (HrManualRoutePointList.Count > 0)
            {
                //Clear last waypoint from HrManualRoutePointList
                int i = HrManualRoutePointList.Count - 1;
                int markerId = HrManualRoutePointList[i].Id;
                // The break right after Remove matters: carrying on with the foreach after
                // changing the collection would throw.
                foreach (RoutePoint m in ovlHybridRouteManual.Markers)
                {
                    if (m.Id == markerId)
                    {
                        ovlHybridRouteManual.Markers.Remove(m);
                        break;
                    }
                }
                HrManualRoutePointList.RemoveAt(i);

                //Remove last route from HrMainRoute
                if (HrManualRoutePointList.Count == 1)   
                {
                    int markerId2 = HrManualRoutePointList[0].Id;
                    HrManualRoutePointList.Clear();
                    foreach (RoutePoint m in ovlHybridRouteManual.Markers)
                    {
                        if (m.Id == markerId2)
                        {
                            ovlHybridRouteManual.Markers.Remove(m);
                            break;
                        }
                    }
                    ovlHybridRouteManual.Routes.Clear();
                }
                // When no segment, automatic route or pending point is left, the whole hybrid
                // route is reset.
                if (HrMain.SegmentCount == 0 && ovlHybridRoutesAutomatic.Routes.Count == 0 && HrManualRoutePointList.Count == 0)
                    {
                        removeHybridRoute();
                    }
                renewHybridManualRoute();
            }
            else
            {
                if (HrMain.SegmentCount == 0) return;
                // The returned unique id ties the removed segment to its drawing and to its manual
                // markers.
                int UniqeId = HrMain.RemoveLastRouteSegment(); 
                removeHybridRouteFromOverlayAutomaticById(UniqeId);
                //Remove last overlay from route manual
                for (int i = ovlHybridRouteManual.Markers.Count - 1; i >= 0; i--)
                {
                    RoutePoint rp = (RoutePoint)ovlHybridRouteManual.Markers[i];
                    if (rp.SegmentId == UniqeId)
                    {
                        ovlHybridRouteManual.Markers.RemoveAt(i);
                    }
                }

                if (HrMain.Waypoints.Count > 0)
                {
                    int j = HrMain.Waypoints.Count - 1;
                    HrMain.Waypoints.RemoveAt(j);
                }

                // Removes the last automatic marker when more than one exists. The single
                // remaining one is removed only when p_removeStartWaypoint is set, so a normal
                // undo keeps the start waypoint. The index k is passed to cross4 as the marker
                // tag.
                if ((p_removeStartWaypoint && ovlHybridRoutesAutomatic.Markers.Count == 1) || ovlHybridRoutesAutomatic.Markers.Count > 1)
                {
                    int k = ovlHybridRoutesAutomatic.Markers.Count - 1;
                    ovlHybridRoutesAutomatic.Markers.RemoveAt(k);
                    if (crossmapzzRunning) cross4.clearHRoutemarkerByTag(k);
                }
                if (p_removeStartWaypoint && ovlHybridRoutesAutomatic.Markers.Count == 1)
                {
                    ovlHybridRoutesAutomatic.Clear();
                   if (crossmapzzRunning) cross4.clearAllRouteMarkers();
                    if (p_removeStartWaypoint) HrMain.Waypoints.Clear();
                }
                // With no automatic routes left, the segments are cleared as well; the markers go
                // only when the start waypoint is also being removed.
                if (ovlHybridRoutesAutomatic.Routes.Count == 0)
                {
                    if (p_removeStartWaypoint) ovlHybridRoutesAutomatic.Markers.Clear();
                    HrMain.ClearRouteSegments();
                }

                if (HrMain.SegmentCount == 0 & p_removeStartWaypoint) removeHybridRoute();
            }
            updateRouteDistanceLabel();

        }


        /// <summary>
        /// Resets every part of the hybrid route: HrMain, the three overlays, the pending points,
        /// the distance label and the cross4 mirror.
        /// </summary>
        private void removeHybridRoute()
        {
            HrMain.Clear();
            ovlHybridRoutesAutomatic.Clear();
            ovlHybridRouteCompareAll.Clear();
            ovlHybridRouteManual.Clear();
            HrManualRoutePointList.Clear();
            MainMapControl.Invalidate();
            updateRouteDistanceLabel();
            if (crossmapzzRunning) cross4.clearAllRoutes();
        }


        /// <summary>
        /// Shows or hides the first automatic segment with the given unique id. The finally block
        /// repaints the map even after the early return or an error.
        /// </summary>
        private void ShowHideHybridRouteFromOverlayAutomaticById(int p_id, Boolean p_show)
        {
            try
            {
                if (ovlHybridRoutesAutomatic.Routes.Count < 1) return;
                // The foreach casts every route to RouteSegment. Any other type throws
                // InvalidCastException, which the catch reports.
                foreach (RouteSegment rs in ovlHybridRoutesAutomatic.Routes)
                {
                    if (rs.UniqueId == p_id)
                    {
                        rs.IsVisible = p_show;
                        break;
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                infoBox.Display("Error MF 7696: " + ex.Message + "  " + ex.Source);
                return;
            }
            finally
            {
                MainMapControl.Invalidate();
            }
        }

        /// <summary>
        /// Removes the first automatic segment whose unique id matches. The break after RemoveAt
        /// keeps the loop from going on over shifted indices, and finally repaints the map in every
        /// case.
        /// </summary>
        private void removeHybridRouteFromOverlayAutomaticById(int p_segId)
        {
            try
            {
                if (ovlHybridRoutesAutomatic.Routes.Count < 1) return;
                for (int i = 0; i < ovlHybridRoutesAutomatic.Routes.Count; i++)
                {
                    RouteSegment rs = (RouteSegment)ovlHybridRoutesAutomatic.Routes[i];
                    if (rs.UniqueId == p_segId)
                    {
                        ovlHybridRoutesAutomatic.Routes.RemoveAt(i);
                        break;
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                infoBox.Display("Error MF 7717: " + ex.Message + "  " + ex.Source);
                return;
            }
            finally
            {
                MainMapControl.Invalidate();
            }
        }

        #endregion
        #endregion

    }
}
