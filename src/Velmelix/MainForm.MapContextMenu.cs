/*
 * Handles the main map's interaction events in this part of MainForm: panning, double clicks, the
 * right-click context menu, selection changes, and toolbar buttons that toggle route and track
 * overlays. Position changes recompute the screen positions of content in visible overlays and
 * then repaint. Selection changes store the new area and pass it to the CrossMainForm window when
 * one exists. The context menu first hit-tests each overlay to fill the clicked* fields, then
 * shows only the named menu items that fit those hits, hybridRoutingState and drawMode. The
 * shortest and fastest route toggles share the route*WasVisible fields, so each turns the other
 * off before saving overlay visibility.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Security.Policy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Resources;
using GMap.NET.Internals;

using MySql.Data.MySqlClient;
using ValteLor;

namespace velmelix
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        // EVENT HANDLERS


		private void MainMapControlOnPositionChanged(PointLatLng point)
		{
			// Copies the control's current centre into the latitude and longitude text boxes and
			// into the cached MainMapPosition and MainMapViewArea fields before any overlay work.
			txbLat.Text = MainMapControl.Position.Lat.ToString();
			txbLon.Text = MainMapControl.Position.Lng.ToString();

			MainMapPosition = MainMapControl.Position;
			MainMapViewArea = MainMapControl.ViewArea;

			// This is recomputed on every move because a pan can take the selected rectangle into
			// or out of view.
			MainMapSelectedAreaIsInView = isSelectionInView();


            // Each block below recomputes the local pixel coordinates of the routes or markers in
            // one overlay. Hidden or empty overlays are skipped, so only visible content is moved
            // to its new screen place.
            if (ovlRouteMapQuest.IsVisibile && ovlRouteMapQuest.Routes.Count>0)
			{
				foreach (GeoRoute r in ovlRouteMapQuest.Routes)
				{
					MainMapControl.UpdateRouteLocalPosition(r);
				}
			}

            if (ovlRouteMapQuestShortest.IsVisibile && ovlRouteMapQuestShortest.Routes.Count > 0)
            {
                foreach (GeoRoute r in ovlRouteMapQuestShortest.Routes)
                {
                    MainMapControl.UpdateRouteLocalPosition(r);
                }
            }

            if (ovlRouteGoogle.IsVisibile && ovlRouteGoogle.Routes.Count>0)
			{
				foreach (GeoRoute r in ovlRouteGoogle.Routes)
				{
					MainMapControl.UpdateRouteLocalPosition(r);
				}
			}

			if (ovlRouteBing.IsVisibile && ovlRouteBing.Routes.Count>0)
			{
				foreach (GeoRoute r in ovlRouteBing.Routes)
				{
					MainMapControl.UpdateRouteLocalPosition(r);
				}
			}

            if (ovlRouteBingShortest.IsVisibile && ovlRouteBingShortest.Routes.Count > 0)
            {
                foreach (GeoRoute r in ovlRouteBingShortest.Routes)
                {
                    MainMapControl.UpdateRouteLocalPosition(r);
                }
            }

			if (ovlRouteMarkers.IsVisibile && ovlRouteMarkers.Markers.Count>0)
			{
				foreach (WayPoint m in ovlRouteMarkers.Markers)
				{
					MainMapControl.UpdateMarkerLocalPosition(m);
				}
			}

			if (ovlMapMarkers.IsVisibile && ovlMapMarkers.Markers.Count>0)
			{
				foreach (GeoMarker m in ovlMapMarkers.Markers)
				{
					MainMapControl.UpdateMarkerLocalPosition(m);   
				}
			}

			if (ovlRouteGPXRoute.IsVisibile && ovlRouteGPXRoute.Routes.Count>0)
			{
				foreach (GeoRoute r in ovlRouteGPXRoute.Routes)
				{
					MainMapControl.UpdateRouteLocalPosition(r);
				}
			}

			if (ovlTracks.IsVisibile && ovlTracks.Routes.Count>0)
			{
				foreach (Track r in ovlTracks.Routes)
				{
					MainMapControl.UpdateRouteLocalPosition(r);
				}
			}

			// Invalidate(true) also invalidates child controls, so the whole map repaints with the
			// updated positions.
			MainMapControl.Invalidate(true);

		}

		/// <summary>
		/// A double click on a hovered map marker or route marker deletes that marker; otherwise it
		/// zooms in on the clicked spot. Map markers are checked before route markers, so only the
		/// first hovered marker found is removed.
		/// </summary>
		private void MainMapControlMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (GeoMarker marker in ovlMapMarkers.Markers)
			{
				if (marker.IsMouseOver == true)
				{
					// Returning straight after Remove ends the foreach before the changed
					// collection is enumerated again, which would otherwise raise an exception.
					ovlMapMarkers.Markers.Remove(marker);
					clickedMapMarker = null;
					return;
				}
			}

			foreach (WayPoint marker in ovlRouteMarkers.Markers)
			{
				if (marker.IsMouseOver == true)
				{
					ovlRouteMarkers.Markers.Remove(marker);
					clickedRouteMarker = null;
					return;
				}
			}

			//else double click=magnify on point

			magnifyMapTo(MainMapControl.FromLocalToLatLng(e.X, e.Y), 0, true);

			// Refresh repaints at once, so the zoom is visible without waiting for the next paint
			// message.
			MainMapControl.Refresh();
		}

		/// <summary>
		/// Builds the right-click menu for p_clickpoint in three steps: it hides every item,
		/// hit-tests the overlays in a fixed order, and then makes visible only the items that fit
		/// what lies under the mouse. Several flags can be true together, for example a track and
		/// one of its points.
		/// </summary>
		private void showMapContextMenu(Point p_clickpoint)
		{
			bool waypoint = false;
			bool info = false;
			bool marker = false;
			bool surface = false;
			bool mapobject = false;
			bool found = false;
			bool track = false;
			bool trackpoint = false;

			//hide all
            for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
			{
				// Starting with every item hidden means the branches below only switch items on,
				// so an item shown for an earlier click never lingers.
				contextMenuStrip1.Items[i].Visible = false;
			}

			// The route, favourite, trackpoint, track and waypoint references are reset so a hit
			// from an earlier click is not acted on. The map marker, surface and map object
			// references are only assigned when a new hit is found.
			clickedRouteMarker = null;
			clickedFavouriteMarker = null;
			clickedTrackpointMarker = null;
			clickedTrack = null;
			clickedWaypointMarker = null;

			// Each loop stops at the first hovered object in its overlay, so when objects overlap
			// only the first one in collection order is taken.
			foreach (GeoMarker m in ovlMapMarkers.Markers)
			{
				if (m.IsMouseOver == true)
				{
					clickedMapMarker = m;

                    marker = true;
					break;
				}
			}

			foreach (GeoSurface s in ovlMapMarkers.Polygons)
			{
				if (s.IsMouseOver == true)
				{
					clickedMapMarkerSurface = s;

                    surface = true;
					break;
				}
			}

			foreach (GeoMarker m in ovlMapObjects.Markers)
			{
				if (m.IsMouseOver == true)
				{
					clickedMapObjectMarker = m;

                    mapobject = true;
					break;
				}
			}

			foreach (GeoLine l in ovlMapObjects.Routes)
			{
				if (l.IsMouseOver == true)
				{
					clickedMapObjectLine = l;
                    mapobject = true;
					break;
				}
			}

			foreach (GeoSurface s in ovlMapObjects.Polygons)
			{
				if (s.IsMouseOver == true)
				{
					clickedMapObjectSurface = s;
                    mapobject = true;
                    break;
				}
			}

			foreach (WayPoint w in ovlWaypoints.Markers)
			{
				if (w.IsMouseOver == true)
				{
					clickedWaypointMarker = w;

                    waypoint = true;
					break;
				}
			}

			foreach (Favourite f in ovlFavourites.Markers)
			{
				if (f.IsMouseOver == true)
				{
					clickedFavouriteMarker = f;

					info = true;
					break;
				}
			}

			foreach (TrackPoint tp in ovlPointsOverTracks.Markers)
			{
				if (tp.IsMouseOver == true)
				{
					clickedTrackpointMarker = tp;

                    trackpoint = true;
					break;
				}
			}

            foreach (Track t in ovlTracks.Routes)
            {
                if (t.IsMouseOver == true)
                {
                    // workTrackIndex is set from the hovered track's Index, so later track
                    // commands address that entry of TrackList.
                    workTrackIndex = Convert.ToInt32(t.Index);
                    clickedTrack = t;

					track = true;
					break;
				}
			}

			// Routes are searched overlay by overlay in the order MapQuest, MapQuest shortest,
			// Bing, Bing shortest, Google. routefound stops the search after the first hit.
			bool routefound = false;

			foreach (GeoRoute r in ovlRouteMapQuest.Routes)
			{
				if (r.IsMouseOver == true)
				{
					// selectedRoute is a new GeoRoute built from the hovered route's points, tag
					// and type, and labelled with the provider name of the overlay it came from.
					selectedRoute = new GeoRoute(r.Points, r.Tag.ToString(), r.RouteType, "Mapquest");

					found = true;
					routefound = true;
					break;
				}
			}

			if (!routefound)
			{
				foreach (GeoRoute r in ovlRouteMapQuestShortest.Routes)
				{
					if (r.IsMouseOver == true)
					{
						selectedRoute = new GeoRoute(r.Points, r.Tag.ToString(), r.RouteType, "Mapquest");

						found = true;
						routefound = true;
						break;
					}
				}
			}

			if (!routefound)
			{
				foreach (GeoRoute r in ovlRouteBing.Routes)
				{
					if (r.IsMouseOver == true)
					{
						selectedRoute = new GeoRoute(r.Points, r.Tag.ToString(), r.RouteType, "Bing");

						found = true;
						routefound = true;
						break;
					}
				}
			}

			if (!routefound)
			{
				foreach (GeoRoute r in ovlRouteBingShortest.Routes)
				{
					if (r.IsMouseOver == true)
					{
						selectedRoute = new GeoRoute(r.Points, r.Tag.ToString(), r.RouteType, "Bing");

						found = true;
						routefound = true;
						break;
					}
				}
			}

			if (!routefound)
			{
				foreach (GeoRoute r in ovlRouteGoogle.Routes)
				{
					if (r.IsMouseOver == true)
					{
						selectedRoute = new GeoRoute(r.Points, r.Tag.ToString(), r.RouteType, "Google");

						found = true;
						routefound = true;
						break;
					}
				}
			}

			//set menus visisble depending on what has been clicked
			if (hybridRoutingState > -1)
			{
				// A hybridRoutingState of 0 or above replaces the normal menu with hybrid-routing
				// commands. States 0 and 2 act on waypoints and automatic segments; state 1 acts
				// on manual route points.
				if (MouseIsOverManualHRSegment()) 
				{
					contextMenuStrip1.Items["ConvertManualSegmentToAuto"].Visible = true;
				}

                if (hybridRoutingState == 0 || hybridRoutingState == 2)
				{
					if (clickedHrWaypoint != null)
					{
						contextMenuStrip1.Items["EditWpName"].Visible = true;
						contextMenuStrip1.Items["RemoveHybridRouteWaypoint"].Visible = true;
					}

					if (ClickedHRSegmentRoute != null)
					{
						if (mouseIsOverAutomaticHRSegment())
						{
							contextMenuStrip1.Items["InsertHRWaypoint"].Visible = true;
							contextMenuStrip1.Items["RecalculateHrSegment"].Visible = true;
							contextMenuStrip1.Items["ConvertAutomaticSegmentToManual"].Visible = true;
						}
					}
				}

				if (hybridRoutingState == 1)
				{
					if (clickedHrRoutepoint != null)
					{
						contextMenuStrip1.Items["InsertHrManualPoint"].Visible = true;
						contextMenuStrip1.Items["RemoveRoutepoint"].Visible = true;
					}
				}

				// The hybrid menu opens exactly at the click point, while the normal menu below
				// opens 15 pixels up and to the left of it.
				contextMenuStrip1.Show(p_clickpoint);
			}
			else
			{
				if (!drawMode)
				{
					// In draw mode none of these general point commands are offered.
					contextMenuStrip1.Items["elevation"].Visible = true;
					contextMenuStrip1.Items["weather"].Visible = true;
					contextMenuStrip1.Items["info"].Visible = true;

					contextMenuStrip1.Items["sep1"].Visible = true;

					contextMenuStrip1.Items["isolineMenuItem"].Visible = true;

					contextMenuStrip1.Items["ShowLocalTime"].Visible = true;

					if (hybridRoutingState < 0)
					{
						contextMenuStrip1.Items["toolStripMenuItemMapAnchor"].Visible = true;
						contextMenuStrip1.Items["ShowQrCodeMenuItem5"].Visible = true;

						contextMenuStrip1.Items["start"].Visible = true;
						contextMenuStrip1.Items["destination"].Visible = true;

						contextMenuStrip1.Items["GenerateEleProfileToolStripMenuItem5"].Visible = true;

						contextMenuStrip1.Items["streetview"].Visible = true;
						contextMenuStrip1.Items["editWaypoint"].Visible = true;
						if (waypoint)
						{
							// deleteWaypoint appears only when the click hit a waypoint, while
							// editWaypoint is shown for any click outside draw mode.
							contextMenuStrip1.Items["deleteWaypoint"].Visible = true;
						}
					}
				}
				if (mapobject && !drawMode)
				{
					contextMenuStrip1.Items["EditMapObjectContextMenuItem"].Visible = true;
				}

				//if favourites mnu
				if (!drawMode && !trackpoint && info)
				{
					// A hovered favourite gets the full set of favourite items. With no favourite
					// hit, editfav is still offered together with bookmark creation. Both branches
					// are skipped when a track point was hit.
					contextMenuStrip1.Items["sep2"].Visible = true;
					contextMenuStrip1.Items["editfav"].Visible = true;
					contextMenuStrip1.Items["openLink"].Visible = true;
					contextMenuStrip1.Items["delfav"].Visible = true;
					contextMenuStrip1.Items["favpics"].Visible = true;
				}
				else if (!drawMode && !trackpoint && !info)
				{
					contextMenuStrip1.Items["editfav"].Visible = true;
					contextMenuStrip1.Items["weather"].Visible = true;
					contextMenuStrip1.Items["addBookmarkToolStripMenuItem5"].Visible = true;
				}
				//if track point
				if (trackpoint)
				{
					// The track-point set includes the track commands, so a hit on a point shows
					// track items even when the track line itself was not hovered.
					contextMenuStrip1.Items["sep3"].Visible = true;
					contextMenuStrip1.Items["addtp"].Visible = true;
					contextMenuStrip1.Items["remtp"].Visible = true;
					contextMenuStrip1.Items["remtrack"].Visible = true;
					contextMenuStrip1.Items["remtrackafter"].Visible = true;
					contextMenuStrip1.Items["remtrackbefore"].Visible = true;
					contextMenuStrip1.Items["splittrack"].Visible = true;
					contextMenuStrip1.Items["extendtrack"].Visible = true;
				}
				if (track)
				{
					contextMenuStrip1.Items["sep3"].Visible = true;
					contextMenuStrip1.Items["remtrack"].Visible = true;
					contextMenuStrip1.Items["extendtrack"].Visible = true;
				}

				if (marker||surface)
				{
					contextMenuStrip1.Items["removeMapMarker"].Visible = true;
				}

				// Undo and redo are listed only when their stacks hold entries.
				if (undoStack.Count > 0)
				{
					contextMenuStrip1.Items["undo"].Visible = true;
				}

				if (redoStack.Count > 0)
				{
					contextMenuStrip1.Items["redo"].Visible = true;
				}

				contextMenuStrip1.Show(p_clickpoint.X - 15, p_clickpoint.Y - 15);
			}
        }

        /// <summary>
        /// Keeps MainMapSelectedArea and the in-view flag in step with the control's selection. It
        /// can also zoom to the selection and copy it into the combined-maps window once cross4 has
        /// been created.
        /// </summary>
        private void MainMapControl_OnSelectionChange(RectLatLng Selection, bool ZoomToFit)
		{
			MainMapSelectedArea = MainMapControl.SelectedArea;
			MainMapSelectedAreaIsInView = isSelectionInView();

            if (autoZoomToSelection)
            {
                zoomToSelection();
            }

            if (cross4 != null)
            {
                cross4.syncSelections(MainMapControl.SelectedArea);
            }

			refreshMapPosition();
		}

		#region Buttons and such

		/// <summary>
		/// Steps the zoom one level out and back in, blocking the UI thread for 200 ms between the
		/// two changes.
		/// </summary>
		private void BtnRefreshClick(object sender, EventArgs e)
		{
			MainMapControl.Zoom = MainMapControl.Zoom - 1;
			System.Threading.Thread.Sleep(200);
			MainMapControl.Zoom = MainMapControl.Zoom + 1;
		}

		/// <summary>
		/// Reloads the map through the control and shows a short toast to confirm it.
		/// </summary>
		private void PxbRefreshClick(object sender, EventArgs e)
		{
			MainMapControl.ReloadMap();
			Toast.Show("Map refreshed", 1000);
		}


		/// <summary>
		/// Swaps the positions of the route ends markRouteA and markRouteB when the route overlay
		/// holds at least two markers. It then optionally reverses the waypoints and recalculates
		/// the route.
		/// </summary>
		private void BtnReverseRouteClick(object sender, EventArgs e)
		{
			if (ovlRouteMarkers.Markers.Count<2)
			{
				return;
			}

			PointLatLng p = markRouteA.Position;
			markRouteA.Position = markRouteB.Position;
			markRouteB.Position = p;

			if (WaypointList.Count > 1)
			{
				// The question is asked only when there are two or more waypoints, since reversing
				// fewer changes nothing.
				DialogResult dr = infoBox.Display("Do you want to reverse the waypoints order too?", "Reverse waypoints",
					"Yes", "No", 1);

				if (dr == DialogResult.Yes)
				{
					reverseWaypointList();
				}
			}

            // Recalculation runs only while btnShortestRoute is visible and uses
            // currentRoutingMode. Any mode other than pedestrian, bicycle or car leaves the route
            // as it was.
            if (btnShortestRoute.Visible)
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
                }
            }
		}

		/// <summary>
		/// Rebuilds WaypointList in reverse order as new WayPoint objects, passing each one its new
		/// position lastIndex - i - 1. With 3 waypoints, i=2 gives position 0, i=1 gives 1 and i=0
		/// gives 2.
		/// </summary>
		private void reverseWaypointList()
		{

			if (WaypointList.Count < 2)
			{
				return;
			}

			List<WayPoint> templist = new List<WayPoint>();

			int lastIndex = WaypointList.Count;

			for (int i = lastIndex-1; i>=0; i--)
			{
				WayPoint wp = waypointsListEdit.createNewWaypoint(WaypointList[i], lastIndex - i - 1);

				templist.Add(wp);
			}

			// The list is replaced as a whole, and refreshWaypoints then redraws it.
			WaypointList = templist;

			refreshWaypoints();
		}

		/// <summary>
		/// With several markers the view is fitted to the overlay with id ovlMarkers. A single
		/// marker is only centred, without a zoom change, and an empty overlay leaves the view as
		/// it is.
		/// </summary>
		private void BtnZoomToMarkersClick(object sender, EventArgs e)
		{
			if (ovlMapMarkers.Markers.Count > 1)
			{
				MainMapControl.ZoomAndCenterMarkers("ovlMarkers");
			}
			else if (ovlMapMarkers.Markers.Count == 1)
			{
				MainMapControl.Position = ovlMapMarkers.Markers[0].Position;
			}
		}

		/// <summary>
		/// Removes all map markers and clears two clicked-marker references before repainting.
		/// </summary>
		private void BtnClearMarkers_Click(object sender, EventArgs e)
		{
			ovlMapMarkers.Markers.Clear();
			clickedRouteMarker = null;
			clickedWaypointMarker = null;
				MainMapControl.Refresh();
		}
        #endregion

        #region Quickmaps

        /// <summary>
        /// Each quickmap label applies the provider settings held in its matching quickmap field.
        /// </summary>
        private void LblQuickmap1_Click(object sender, EventArgs e)
		{
            setMapProviderThings(quickmap1);
        }

		private void LblQuickmap2_Click(object sender, EventArgs e)
		{
            setMapProviderThings(quickmap2);
        }

        private void LblQuickmap3_Click(object sender, EventArgs e)
		{
            setMapProviderThings(quickmap3);
        }

        private void LblQuickmap4_Click(object sender, EventArgs e)
		{
            setMapProviderThings(quickmap4);
        }
        #endregion


		/// <summary>
		/// When both route end markers are on the route overlay, the view is fitted to the overlays
		/// named ovlRouteMapQuest and ovlRoute. Otherwise it is fitted to the waypoint markers.
		/// </summary>
		private void BtnWholeRouteClick(object sender, EventArgs e)
		{
			//if route
			if (ovlRouteMarkers.Markers.Contains(markRouteA) && ovlRouteMarkers.Markers.Contains(markRouteB))
			{
				GmapOverrides.ZoomAndCenterRoutes(MainMapControl,"ovlRouteMapQuest","ovlRoute");
			}
			else //if waypoints
			{
				MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
			}
		}

		/// <summary>
		/// The two MapQuest overlays are flipped independently, so if one is visible and the other
		/// hidden they swap states rather than becoming equal.
		/// </summary>
		private void lblMapQuest_Click(object sender, EventArgs e)
		{
			ovlRouteMapQuest.IsVisibile = !ovlRouteMapQuest.IsVisibile;
			ovlRouteMapQuestShortest.IsVisibile = !ovlRouteMapQuestShortest.IsVisibile;

			refreshMapPosition();
		}

		private void lblGoogle_Click(object sender, EventArgs e)
		{
			ovlRouteGoogle.IsVisibile = !ovlRouteGoogle.IsVisibile;
			refreshMapPosition();
		}

		/// <summary>
		/// As with MapQuest, the normal and shortest Bing overlays are each flipped on their own.
		/// </summary>
		private void lblBing_Click(object sender, EventArgs e)
		{
			ovlRouteBing.IsVisibile = !ovlRouteBing.IsVisibile;
			ovlRouteBingShortest.IsVisibile = !ovlRouteBingShortest.IsVisibile;
			refreshMapPosition();
		}

        #region route quality show/hide
        /// <summary>
        /// Each of these labels flips a single provider overlay and then refreshes the map
        /// position.
        /// </summary>
        private void LblDistanceMapquest_Click(object sender, EventArgs e)
		{
			ovlRouteMapQuest.IsVisibile = !ovlRouteMapQuest.IsVisibile;

			refreshMapPosition();
		}

        private void LblDistanceMapquestShortest_Click(object sender, EventArgs e)
        {
            ovlRouteMapQuestShortest.IsVisibile = !ovlRouteMapQuestShortest.IsVisibile;

            refreshMapPosition();
        }

        private void LblDistanceGoogleMaps_Click(object sender, EventArgs e)
		{
			ovlRouteGoogle.IsVisibile = !ovlRouteGoogle.IsVisibile;

			refreshMapPosition();
		}

		private void LblDistanceBing_Click(object sender, EventArgs e)
		{
			ovlRouteBing.IsVisibile = !ovlRouteBing.IsVisibile;

			refreshMapPosition();
		}

		private void LblDistanceBingShortestClick(object sender, EventArgs e)
		{
			ovlRouteBingShortest.IsVisibile = !ovlRouteBingShortest.IsVisibile;

			refreshMapPosition();
		}

        private void PxbShortestRouteClick(object sender, EventArgs e)
        {
            toggleShowShortestRoute(true);
        }

		/// <summary>
		/// Turns the shortest-route-only view on or off. Turning it on first switches fastest-only
		/// off so its saved visibilities are restored. It then stores the visibility of the five
		/// provider overlays in the route*WasVisible fields, hides them and shows
		/// ShortestRouteOverlay; turning it off restores the stored values.
		/// </summary>
		private void toggleShowShortestRoute(bool p_refresh)
		{
			if (FastestRouteOnly && !ShortestRouteOnly)
			{
				toggleShowFastestRoute(false);
			}

			ShortestRouteOnly = !ShortestRouteOnly;

			if (ShortestRouteOnly)
			{
                routeMapquestWasVisible = ovlRouteMapQuest.IsVisibile;
                routeMapquestShortestWasVisible = ovlRouteMapQuestShortest.IsVisibile;
                routeGoogleWasVisible = ovlRouteGoogle.IsVisibile;
                routeBingWasVisible = ovlRouteBing.IsVisibile;
                routeBingShortestWasVisible = ovlRouteBingShortest.IsVisibile;

                ovlRouteMapQuest.IsVisibile = false;
                ovlRouteMapQuestShortest.IsVisibile = false;
                ovlRouteGoogle.IsVisibile = false;
                ovlRouteBing.IsVisibile = false;
                ovlRouteBingShortest.IsVisibile = false;

				ShortestRouteOverlay.IsVisibile = true;
				FastestRouteOnly = false;
			}
			else
			{
				ovlRouteMapQuest.IsVisibile = routeMapquestWasVisible;
                ovlRouteMapQuestShortest.IsVisibile = routeMapquestShortestWasVisible;
                ovlRouteGoogle.IsVisibile = routeGoogleWasVisible;
                ovlRouteBing.IsVisibile = routeBingWasVisible;
                ovlRouteBingShortest.IsVisibile = routeBingShortestWasVisible;
            }
		}

		private void PxbFastestRouteClick(object sender, EventArgs e)
		{
			toggleShowFastestRoute(true);
		}

		/// <summary>
		/// Works like toggleShowShortestRoute, for FastestRouteOverlay. Trace with shortest-only
		/// on: toggleShowShortestRoute(false) restores the provider overlays and clears
		/// ShortestRouteOnly. FastestRouteOnly then becomes true, the ShortestRouteOnly check is
		/// false, and the restored visibilities are saved before the overlays are hidden.
		/// </summary>
		private void toggleShowFastestRoute(bool p_refresh)
		{
			if (ShortestRouteOnly && !FastestRouteOnly)
			{
				toggleShowShortestRoute(false);
			}

			FastestRouteOnly = !FastestRouteOnly;

			if (ShortestRouteOnly)
			{
				PxbShortestRouteClick(null, null);
			}

			if (FastestRouteOnly)
			{
                routeMapquestWasVisible = ovlRouteMapQuest.IsVisibile;
                routeMapquestShortestWasVisible = ovlRouteMapQuestShortest.IsVisibile;
                routeGoogleWasVisible = ovlRouteGoogle.IsVisibile;
                routeBingWasVisible = ovlRouteBing.IsVisibile;
                routeBingShortestWasVisible = ovlRouteBingShortest.IsVisibile;

                ovlRouteMapQuest.IsVisibile = false;
                ovlRouteMapQuestShortest.IsVisibile = false;
                ovlRouteGoogle.IsVisibile = false;
                ovlRouteBing.IsVisibile = false;
                ovlRouteBingShortest.IsVisibile = false;

                FastestRouteOverlay.IsVisibile = true;
                ShortestRouteOnly = false;
			}
			else
			{
                ovlRouteMapQuest.IsVisibile = routeMapquestWasVisible;
                ovlRouteMapQuestShortest.IsVisibile = routeMapquestShortestWasVisible;
                ovlRouteGoogle.IsVisibile = routeGoogleWasVisible;
                ovlRouteBing.IsVisibile = routeBingWasVisible;
                ovlRouteBingShortest.IsVisibile = routeBingShortestWasVisible;
            }
		}
		#endregion

        #region track quality show/hide
        private void LblDistanceGPXRouteClick(object sender, EventArgs e)
		{
			ovlRouteGPXRoute.IsVisibile = !ovlRouteGPXRoute.IsVisibile;
		}

		/// <summary>
		/// The track lines, their accent overlay and the point markers on tracks are flipped
		/// together so they stay in step.
		/// </summary>
		private void LblDistanceGPXTrackClick(object sender, EventArgs e)
		{
			ovlTracks.IsVisibile = !ovlTracks.IsVisibile;
			ovlRouteAccent.IsVisibile = !ovlRouteAccent.IsVisibile;
			ovlPointsOverTracks.IsVisibile = !ovlPointsOverTracks.IsVisibile;
		}
        #endregion

        #region Info label

        private void LblInfo_Click(object sender, EventArgs e)
		{
			lblInfo.Visible = false;
		}

		/// <summary>
		/// Stopping the timer makes it one-shot: the info label hides once for each start of
		/// tmrInfo.
		/// </summary>
		private void TmrInfo_Tick(object sender, EventArgs e)
		{
			tmrInfo.Stop();
			lblInfo.Visible = false;
		}
        #endregion

        #region Save/exit/close
        private void SaveMapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			writeMap();
		}

		/// <summary>
		/// Settings are saved before Close, just as in BtnExit_Click.
		/// </summary>
		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveSettings();
			Close();
		}

		private void BtnExit_Click(object sender, EventArgs e)
		{
			saveSettings();
			Close();
		}
        #endregion
        #region Maps combined
        /// <summary>
        /// Opens the combined-maps window, or closes it when crossmapzzRunning is set. Before
        /// opening, it stores the main window's location and size so resetCrossmapzz can put them
        /// back when the window closes.
        /// </summary>
        private void BtnCrossMaps_Click(object sender, EventArgs e)
		{
			if (crossmapzzRunning)
			{
				cross4.Close();
				crossmapzzRunning = false;
				return;
			}

			//save current settings
			mainWindowX = this.Location.X;
			mainWindowY = this.Location.Y;
			mainWindowH = this.Height;
			mainWindowW = this.Width;

			currentPosition = MainMapControl.Position;

			//launch the crossmapzz
			cross4 = new CrossMainForm(currentPosition, MainMapControl.Zoom, MainMapControl.SelectedArea, jmMapProviderList, showTips);
			// The provider list is also put in a static field of CrossMainForm so that window can
			// read it.
			CrossMainForm.jmMapProviderListCrossmapzz = jmMapProviderList; //make accessible for crossmaps window

			//when crossmap window is closed, restore the main window
			cross4.FormClosed += resetCrossmapzz;

			cross4.mainMapZoom = MainMapControl.Zoom;
			cross4.Show();
			crossmapzzRunning = true;
		}

		/// <summary>
		/// Runs on FormClosed of the combined-maps window, including a close from
		/// BtnCrossMaps_Click. It clears the running flag and restores the stored window geometry.
		/// </summary>
		public void resetCrossmapzz(object sender, FormClosedEventArgs e)
		{
			crossmapzzRunning = false;

			this.Location = new Point(mainWindowX, mainWindowY);
			this.Height = mainWindowH;
			this.Width = mainWindowW;
		}
        #endregion

        #region JOSM
        /// <summary>
        /// Hands the selected map area to general.startJosmBatFile after checking that an area is
        /// selected and a JOSM folder has been set.
        /// </summary>
        private void editWithJosm()
        {
			calculateSelectionPix();

            if (MainMapControl.SelectedArea.IsEmpty)
            {
                infoBox.Display("Select an area of the map, please", "Cannot edit OSM map");
                return;
            }

            if (josmInstallFolder == string.Empty)
            {
                infoBox.Display("Please indicate the folder where JOSM is installed:\nmenu File -> Preferences -> General",
					"No JOSM installation folder indicated");

                return;
            }

            try
			{
				string dec = ".";
				// Coordinates are rounded to 5 decimals and any comma is turned into a dot, so
				// comma-decimal cultures still give dot-separated numbers. For example, 4.123456
				// rounds to 4.12346, and under a comma culture "4,12346" becomes "4.12346".
				string left = Math.Round(MainMapControl.SelectedArea.Left, 5).ToString().Replace(",", dec); 
				string right = Math.Round(MainMapControl.SelectedArea.Right, 5).ToString().Replace(",", dec);
				string top = Math.Round(MainMapControl.SelectedArea.Top, 5).ToString().Replace(",", dec); 
				string bottom = Math.Round(MainMapControl.SelectedArea.Bottom, 5).ToString().Replace(",", dec);

				// The order is bottom, left, top, right, that is south, west, north, east.
				string sel = bottom + "," + left + "," + top + "," + right;

				showWait("Starting JOSM, please wait...", 5000);

				if (!general.startJosmBatFile(sel))
				{
					infoBox.Display("Cannot start JOSM");
				}
			}
			catch (Exception ex)
			{
				// Any exception while building the string or launching is shown with its message
				// and stack trace instead of propagating.
				infoBox.Display("Error: " + ex.Message+ex.StackTrace, "Cannot edit map");
			}
		}
        #endregion

        #region GPX tracks
        /// <summary>
        /// Imports a GPX track after ending draw mode and, when tracks are already loaded, asking
        /// whether to keep them. Cancel aborts, and Yes keeps them before openGpxTrack runs. No
        /// offers to export unsaved data and then clears the existing tracks.
        /// </summary>
        private void ImportGPXTrackToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (drawMode)
			{
				stopDrawMode();
			}

			if (TrackList != null && TrackList.Count > 0 && ovlTracks.Routes.Count > 0)
			{
				DialogResult dr = infoBox.Display("Do you want to keep the current track(s) on the map?", "Keep tracks",
					"Yes", "No", 1);

				if (dr == DialogResult.Cancel)
				{
					return;
				}
				else if (dr == DialogResult.No)
				{
					// The save prompt appears only when workTrackIndex points at a track with more
					// than one point and confirmCloseIfUnsavedData is set.
					if (workTrackIndex > -1 && TrackList[workTrackIndex] != null && TrackList[workTrackIndex].TrackPoints.Count > 1 && confirmCloseIfUnsavedData)
					{
						DialogResult dres = infoBox.Display("Do you want to save the current track(s)?", "Unsaved data",
					"Yes", "No", 1);

						if (dres == DialogResult.Yes)
						{
							exportTracks et = new exportTracks();
							et.ShowDialog();
						}
					}

					BtnClearTracksClick(null,null);
				}
			}

			// Undo and redo history is discarded before the import, so edits made earlier cannot
			// be undone or redone afterwards.
			undoStack.Clear();
			redoStack.Clear();

			openGpxTrack("");

			if (drawLock)
			{
                BtnTrackLockClick(null, null);
			}

            // TrackList.Count - 1, the last entry in the list, is passed as the track index. All
            // tracks are then shown and the properties panel is updated.
            PaintAllTracks(false, TrackList.Count - 1);

            BtnAllTracksClick(null, null);

            updatePropertiesPanel();

        }

        #endregion
    }
}
