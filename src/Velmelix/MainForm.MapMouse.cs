/*
 * Hit-tests the main map's overlays and turns mouse moves and releases into drags, edits and
 * selections. The mouseIsOver helpers scan one overlay each, store the first item reporting
 * IsMouseOver in a clicked field and usually save its start position in oldPosition. While the
 * left button is held with mouseIsDown set, the move handler repositions whichever clicked item is
 * set. On release, the dragged item's position is compared with oldPosition to decide whether to
 * commit the move (rerouting, a trackpoint move, a database update) or put it back. The helpers
 * must therefore have run before a drag starts, and the clicked fields are reset once the release
 * is handled.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Device.Location;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValteLor;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using MySql;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using System.Runtime.Remoting;
using System.Net.NetworkInformation;

namespace velmelix {
	public partial class MainForm :Form
	{
		/// <summary>
		/// Returns true for the first route marker under the cursor, remembering it in
		/// clickedRouteMarker and its start position in oldPosition so mouse-up can tell a drag
		/// from a click. With an empty overlay or no hit it returns false and leaves both fields
		/// untouched. The overlay must hold only WayPoint markers, because foreach casts each one.
		/// </summary>
		private bool mouseIsOverRouteMarker() {
			if (ovlRouteMarkers.Markers.Count > 0) {
				foreach (WayPoint m in ovlRouteMarkers.Markers) {
					if (m.IsMouseOver) {
						clickedRouteMarker = m;
						oldPosition = m.Position;
						return true;
					}
				}
				return false;
			} else {
				return false;   
			}
		}
		/// <summary>
		/// Same scan over the automatic hybrid-route overlay, recording the hit in
		/// clickedHrWaypoint. Mouse-up later reroutes it against oldPosition.
		/// </summary>
		private bool mouseIsOverHybridRouteWaypoint() {
			if (ovlHybridRoutesAutomatic.Markers.Count > 0) {
				foreach (WayPoint m in ovlHybridRoutesAutomatic.Markers) {
					if (m.IsMouseOver) {
						clickedHrWaypoint = m;
						oldPosition = m.Position;
						return true;
					}
				}
				return false;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Manual hybrid-route points are RoutePoint markers rather than WayPoints, so they are
		/// tracked separately in clickedHrRoutepoint.
		/// </summary>
		private bool mouseIsOverHybridRouteRoutepoint() {
			if (ovlHybridRouteManual.Markers.Count > 0) {
				foreach (RoutePoint rp in ovlHybridRouteManual.Markers) {
					if (rp.IsMouseOver) {
						clickedHrRoutepoint = rp;
						oldPosition = rp.Position;
						return true;
					}
				}
				return false;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Unlike the marker helpers, this does not stop at the first hit: the loop runs to the
		/// end, so ClickedHRSegmentRoute holds the last hovered automatic segment. Routes of other
		/// types are ignored even when hovered.
		/// </summary>
		private bool mouseIsOverAutomaticHRSegment() {
			bool retValue = false;
			if (ovlHybridRoutesAutomatic.Routes.Count > 0) {
				foreach (RouteSegment rs in ovlHybridRoutesAutomatic.Routes) {
					if (rs.IsMouseOver && rs.RouteType == RouteTypes.HRautomaticSegment) {
						retValue = true;
						MainForm.ClickedHRSegmentRoute = rs;
					}
				}
				return retValue;
			} else {
				return retValue;
			}
		}
		/// <summary>
		/// Manual segments are searched in the automatic overlay's Routes collection and told apart
		/// only by RouteType. The loop stops at the first match. An empty collection simply yields
		/// false, so no count check is needed.
		/// </summary>
		private bool MouseIsOverManualHRSegment() {
			bool retValue = false;
			foreach (RouteSegment rs in ovlHybridRoutesAutomatic.Routes) {
				if (rs.IsMouseOver && rs.RouteType == RouteTypes.HRmanualSegment) {
					retValue = true;
					MainForm.ClickedHRSegmentRoute = rs;
					break;
				}
			}
			return retValue;
		}
		/// <summary>
		/// Selecting a point on a different track clears the undo and redo stacks, because that
		/// history applies to the previous work track. Example: workTrackIndex is 2 and a point of
		/// track 5 is hit, so both stacks are emptied and workTrackIndex becomes 5.
		/// </summary>
		private bool mouseIsOverTrackpointMarker() {
			bool retValue = false;
			if (ovlPointsOverTracks.Markers.Count > 0) {
				foreach (TrackPoint m in ovlPointsOverTracks.Markers) {
					if (m.IsMouseOver) {
						clickedTrackpointMarker = m;
						oldPosition = m.Position;
						if (m.trackIndex != MainForm.workTrackIndex) {		// a new selected track
							undoStack.Clear();
							redoStack.Clear();
						}
						MainForm.workTrackIndex = m.trackIndex;
						retValue = true;
						break;
					}
				}
				return retValue;
			} else {
				return retValue;  
			}
		}
		/// <summary>
		/// Hits count only when no modifier key is held, so Ctrl and Alt clicks on a track fall
		/// through to the drawing and selection logic instead of selecting it. Switching tracks
		/// clears undo and redo in the same way as for trackpoints.
		/// </summary>
		private bool mouseIsOverTrack() {
			if (ovlTracks.Routes.Count > 0) {
				if (Control.ModifierKeys == Keys.None) {
					foreach (Track m in ovlTracks.Routes) {
						if (m.IsMouseOver) {
							clickedTrack = m;
							if (m.Index != MainForm.workTrackIndex) {		// a new selected track
								undoStack.Clear();
								redoStack.Clear();
							}
							MainForm.workTrackIndex = m.Index;
							return true;
						}
					}
				}
				return false;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Records the hovered map marker and its start position for a drag.
		/// </summary>
		private bool mouseIsOverMapMarker() {
			if (ovlMapMarkers.Markers.Count > 0) {
				foreach (GeoMarker m in ovlMapMarkers.Markers) {
					if (m.IsMouseOver) {
						clickedMapMarker = m;
						oldPosition = m.Position;
						return true;
					}
				}
				return false;
			} else {
				return false;
			}
		}
		/// <summary>
		/// A surface has no single position, so its CenterPosition is saved as the drag start, and
		/// the move handler drags that centre.
		/// </summary>
		private bool mouseIsOverMapMarkerSurface() {
			if (ovlMapMarkers.Polygons.Count > 0) {
				foreach (GeoSurface m in ovlMapMarkers.Polygons) {
					if (m.IsMouseOver) {
						clickedMapMarkerSurface = m;
						oldPosition = m.CenterPosition;
						return true;
					}
				}
				return false;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Map-object labels are dragged only with Ctrl held (see the move handler), and
		/// oldPosition lets mouse-up decide whether to save the new position.
		/// </summary>
		private bool mouseIsOverMapObjectMarker() {
			if (ovlMapObjects.Markers.Count > 0) {
				foreach (GeoMarker m in ovlMapObjects.Markers) {
					if (m.IsMouseOver) {
						clickedMapObjectMarker = m;
						oldPosition = m.Position;
						return true;
					}
				}
				return false;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Lines are only selected, never dragged, so oldPosition is left alone.
		/// </summary>
		private bool mouseIsOverMapObjectLine() {
			if (ovlMapObjects.Routes.Count > 0) {
				foreach (GeoLine m in ovlMapObjects.Routes) {
					if (m.IsMouseOver) {
						clickedMapObjectLine = m;
						return true;
					}
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// Like lines, map-object surfaces are only selected and keep no start position.
		/// </summary>
		private bool mouseIsOverMapObjectSurface() {
			if (ovlMapObjects.Polygons.Count > 0) {
				foreach (GeoSurface m in ovlMapObjects.Polygons) {
					if (m.IsMouseOver) {
						clickedMapObjectSurface = m;
						return true;
					}
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// Any movement stops the long-click timer, so a long click needs the cursor to stay still.
		/// The coordinate labels show the cursor rounded to 6 decimals. The cross-map cursor is
		/// synced only while no button drag is in progress.
		/// </summary>
		void MainMapControlMouseMove(object sender, MouseEventArgs e) {
			tmrLongClick.Stop();
			lblMouseLat.Text = Math.Round(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lat, 6).ToString();
			lblMouseLon.Text = Math.Round(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lng, 6).ToString();
			if (MainForm.crossmapzzRunning && !mouseIsDown) {
				cross4.syncCursors(MainMapControl.FromLocalToLatLng(e.X, e.Y));
			}
			if (e.Button == MouseButtons.Left) {
				if (mouseIsDown) {
					// In draw mode, Ctrl outside hybrid routing (state below 1) drops a new point
					// on every move event, giving freehand drawing. Without Ctrl, only an already
					// grabbed trackpoint follows the cursor.
					if (drawMode) {
						if (Control.ModifierKeys == Keys.Control && MainForm.hybridRoutingState < 1 ) {
							// Alt-selection is re-enabled while drawing; mouse-up sets
							// DisableAltForSelection back to true.
							MainMapControl.DisableAltForSelection = false;
							MainForm.autoZoomToSelection = false;
							PointLatLng modPoint = new PointLatLng(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lat, MainMapControl.FromLocalToLatLng(e.X, e.Y).Lng);
							dropPoint(modPoint, false);
						} else {
							if (clickedTrackpointMarker != null && MainForm.hybridRoutingState < 1 ) {
								clickedTrackpointMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
							}
						}
					} else {
						// A grabbed POI marker is deliberately not moved; its branch is empty.
						if (clickedPoiMarker != null) {
						} else {
							// Without modifiers, the first non-null clicked item in this chain is
							// the one dragged. The Overlay checks make sure the item still belongs
							// to the overlay it was picked from.
							if (Control.ModifierKeys == Keys.None) {
								if (clickedRouteMarker != null && clickedRouteMarker.Overlay == ovlRouteMarkers) {
									clickedRouteMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
									// This flag tells mouse-up to rebuild the route even though
									// the marker itself handles no event.
									routeMarkerChangedPosition = true;
								} else {
									if (clickedHrWaypoint != null && clickedHrWaypoint.Overlay == ovlHybridRoutesAutomatic) {
										clickedHrWaypoint.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
									} else {
										if (clickedHrRoutepoint != null && clickedHrRoutepoint.Overlay == ovlHybridRouteManual) {
											clickedHrRoutepoint.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
										} else {
											if (clickedWaypointMarker != null && clickedWaypointMarker.Overlay == ovlWaypoints) {
												clickedWaypointMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
												routeMarkerChangedPosition = true;
											} else {
												if (clickedMapMarker != null) {
													clickedMapMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
												} else {
													if (clickedMapMarkerSurface != null) {
														clickedMapMarkerSurface.CenterPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y);
													} else {
														if (clickedTrackpointMarker != null) {
															// Dragging a trackpoint with status "e" while tracks
															// are locked asks to unlock them. Declining drops
															// the grab and returns, so later move events no
															// longer drag it.
															if (drawLock && clickedTrackpointMarker.status == "e") {
																DialogResult testOpenTracks;
																testOpenTracks = infoBox.Display("Tracks are locked. Do you want to unlock all tracks, so they can be edited?", "Tracks are locked", "Yes", "No", QuestionButtons.YesNo);
																if (testOpenTracks == DialogResult.Yes) {
																	BtnTrackLockClick(null, null);
																} else {
																	clickedTrackpointMarker = null;
																	return;
																}
																clickedTrackpointMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
															} else {
																clickedTrackpointMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
															}
														}
													}
												}
											}
										}
									}
								}
							} else {
								// With Ctrl, manual hybrid routing (state 1) keeps dropping
								// routepoints as the mouse moves. Otherwise the Ctrl drag moves a
								// map-object label or a favourite.
								if (Control.ModifierKeys == Keys.Control) {
									if (MainForm.hybridRoutingState == 1) {
										MainMapControl.DisableAltForSelection = false;
										MainForm.autoZoomToSelection = false;
										PointLatLng modPoint = new PointLatLng(MainMapControl.FromLocalToLatLng(e.X, e.Y).Lat, MainMapControl.FromLocalToLatLng(e.X, e.Y).Lng);
										dropHRManualPoint(modPoint, false);
									} else {
										if (clickedMapObjectMarker != null) {
											clickedMapObjectMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
										} else {
											if (clickedFavouriteMarker != null) {
												clickedFavouriteMarker.Position = MainMapControl.FromLocalToLatLng(e.X, e.Y);
											}
										}
									}   
								}
							}
						}
					}
				}
			}   
		}
		/// <summary>
		/// Restores the defaults changed while the button was down: map dragging is on,
		/// Alt-selection is off, the repeat counter is 0 and mouseIsDown is cleared. The release
		/// point is kept for later steps.
		/// </summary>
		void MainMapControlMouseUp(object sender, MouseEventArgs e) {
			tmrLongClick.Stop();
			longClickedControlName = "";
			MainMapControl.CanDragMap = true;
			MainMapControl.DisableAltForSelection = true;
			repeater = 0;
			mouseIsDown = false;
			RefreshAnchorDirectionLine();
			clickedX = e.X;
			clickedY = e.Y;
			clickPositionNew = e.Location;
			// A right click released exactly where it was pressed, with an area selected and no
			// hybrid routing, only clears the selection; the context menu is not shown.
			if (e.Location == clickPoint && e.Button == MouseButtons.Right && MainMapSelectedArea != RectLatLng.Empty && MainForm.hybridRoutingState < 1 ) {
				clearSelectedArea();
			} else {
				if (MainForm.crossmapzzRunning) {
					cross4.syncMapPositions(MainMapControl.Position, MainMapControl.FromLocalToLatLng(Control.MousePosition.X, Control.MousePosition.Y), false);
				}
				if (e.Button == MouseButtons.Left) {
					// Street View opens only when the map centre is unchanged since the press
					// (oldMaplocation), so panning the map does not trigger it.
					PointLatLng tmplocation = MainMapControl.Position;
					if (Control.ModifierKeys == Keys.None) {
						if (StreetviewMode) {
							tmplocation = MainMapControl.Position;
							if (tmplocation == oldMaplocation) {
								MainForm.lastUsedStreetView.showStreetView(true, clickPosition, CameraViewDirection, false);
							}
						} else {
							// State above -1 means any hybrid-routing mode. Moving an automatic
							// waypoint needs a network connection for rerouting. When offline the
							// marker snaps back to oldPosition and a 2-second notice is shown,
							// while the clicked reference is kept.
							if (clickedHrWaypoint != null && MainForm.hybridRoutingState > -1 && clickedHrWaypoint.Overlay == ovlHybridRoutesAutomatic) {
								if (oldPosition != PointLatLng.Empty && clickedHrWaypoint.Position != oldPosition) {
									if (!InternetConnection.NetworkIsAvailable()) {
										clickedHrWaypoint.Position = oldPosition;
										showWait("No internet connection", 2000);
									} else {
										MoveHrWaypoint(clickedHrWaypoint, oldPosition, clickedHrWaypoint.Position);
										oldPosition = PointLatLng.Empty;
										clickedHrWaypoint = null;
									}
								}
							} else {
								if (clickedHrRoutepoint != null && MainForm.hybridRoutingState == 1 && clickedHrRoutepoint.Overlay == ovlHybridRouteManual) {
									if (oldPosition != PointLatLng.Empty && clickedHrRoutepoint.Position != oldPosition) {   //Only if the marker has been moved
										// Manual routepoints are moved without a network check.
										MoveHrRoutepoint(clickedHrRoutepoint, oldPosition, clickedHrRoutepoint.Position);
										oldPosition = PointLatLng.Empty;
										clickedHrRoutepoint = null;
									}
								} else {
									// After a route or waypoint marker drag, or when MapCenterUse
									// is positive, the route is rebuilt for the current mode. An
									// unknown mode rebuilds nothing but still resets state. The
									// return skips the Ctrl and Alt handling below.
									if (clickedRouteMarker != null || clickedWaypointMarker != null) {
										if (routeMarkerChangedPosition || MapCenterUse > 0) {
											switch (MainForm.currentRoutingMode) {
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
											routeMarkerChangedPosition = false;
											clickedWaypointMarker = null;
											clickedRouteMarker = null;
											oldPosition = PointLatLng.Empty;
											return;
										}
									}
									// Releasing a trackpoint always makes its track the work
									// track. A real move (position differs from oldPosition) is
									// either committed through moveTrackpoint or undone by
									// restoring oldPosition.
									if (clickedTrackpointMarker != null) {
										workTrackIndex = clickedTrackpointMarker.trackIndex;
										updatePropertiesPanelActiveTrack(TrackList[MainForm.workTrackIndex]);
										if (oldPosition != PointLatLng.Empty && clickedTrackpointMarker.Position != oldPosition) {
											// Outside draw mode, a locked point with status "e"
											// triggers the unlock question. "Yes" unlocks and
											// repaints the track with its points; "No" puts the
											// point back.
											if (drawLock && !drawMode && clickedTrackpointMarker.status == "e") {
												DialogResult testOpenTracks;
												testOpenTracks = infoBox.Display("Tracks are locked. Do you want to unlock all tracks, so they can be edited?", "Tracks are locked", "Yes", "No", QuestionButtons.YesNo);
												if (testOpenTracks == DialogResult.Yes) {
													BtnTrackLockClick(null, null);
													paintTrackWithTrackpoints(TrackList[workTrackIndex], true, false, true, true, true, true);
												} else {
													clickedTrackpointMarker.Position = oldPosition;
												}
											} else {
												// In the remaining cases the undo and redo history
												// is cleared if the point belongs to another track.
												// If tracks are still locked, the user is told how
												// to unlock them and the point is restored.
												if (clickedTrackpointMarker.trackIndex != workTrackIndex) {
													workTrackIndex = clickedTrackpointMarker.trackIndex;
													undoStack.Clear();
													redoStack.Clear();
												}
												updatePropertiesPanelActiveTrack(TrackList[MainForm.workTrackIndex]);
												if (drawLock ) {
													infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
													clickedTrackpointMarker.Position = oldPosition;
												} else {
													// oldPosition and the new position go together to
													// moveTrackpoint, which also fetches elevation when
													// autoRetrieveElevation is set.
													moveTrackpoint(clickedTrackpointMarker, oldPosition, clickedTrackpointMarker.Position, MainForm.autoRetrieveElevation);
												}
											}
										}
										// Runs for a plain click too, so clicking a trackpoint
										// without moving it just highlights its track.
										accentuateTrack(workTrackIndex);
										clickedTrackpointMarker = null;
										oldPosition = PointLatLng.Empty;
									} else {
										if (clickedTrack != null) {
											workTrackIndex = clickedTrack.Index;
											updatePropertiesPanelActiveTrack(TrackList[MainForm.workTrackIndex]);
											clickedTrack = null;
										} else {
											// A clicked OSM feature is forwarded by id to the
											// first open list among the Overpass, OsmStreets and
											// OsmIds forms, each looked up by form name, and
											// handling stops there. If none is open, the checks
											// below continue.
											if (clickedOsmMarker != null) {
												Form openOverpassForm = Application.OpenForms["Overpass"];
												if (openOverpassForm != null && ovp != null) {
													ovp.SelectMarkerInList(clickedOsmMarker.OsmFeature.Id);
													return;
												} else {
													Form openOsmStreetsForm = Application.OpenForms["OsmStreets"];
													if (openOsmStreetsForm != null && ovs != null) {
														ovs.SelectMarkerInList(clickedOsmMarker.OsmFeature.Id);
														return;
													}  else {
														Form openOsmIdsForm = Application.OpenForms["OsmIds"];
														if (openOsmIdsForm != null && ids != null) {
															ids.SelectMarkerInList(clickedOsmMarker.OsmFeature.Id);
															return;
														}
													}
												}
											}
											// Routes and polygons follow the same form order,
											// using their OsmId.
											if (clickedOsmRoute != null ) {
												Form openOverpassForm = Application.OpenForms["Overpass"];
												if (openOverpassForm != null && ovp != null) {
													ovp.SelectMarkerInList(clickedOsmRoute.OsmId);
													return;
												} else {
													Form openOsmStreetsForm = Application.OpenForms["OsmStreets"];
													if (openOsmStreetsForm != null && ovs != null) {
														ovs.SelectMarkerInList(clickedOsmRoute.OsmId);
														return;
													}  else {
														Form openOsmIdsForm = Application.OpenForms["OsmIds"];
														if (openOsmIdsForm != null && ids != null) {
															ids.SelectMarkerInList(clickedOsmRoute.OsmId);
															return;
														}
													}
												}
											}
											if (clickedOsmPolygon != null ) {
												Form openOverpassForm = Application.OpenForms["Overpass"];
												if (openOverpassForm != null && ovp != null) {
													ovp.SelectMarkerInList(clickedOsmPolygon.OsmId);
													return;
												} else {
													Form openOsmStreetsForm = Application.OpenForms["OsmStreets"];
													if (openOsmStreetsForm != null && ovs != null) {
														ovs.SelectMarkerInList(clickedOsmPolygon.OsmId);
														return;
													}  else {
														Form openOsmIdsForm = Application.OpenForms["OsmIds"];
														if (openOsmIdsForm != null && ids != null) {
															ids.SelectMarkerInList(clickedOsmPolygon.OsmId);
															return;
														}
													}
												}
											}
											// A clicked OSM line or surface only reports its
											// length or area in a message box and is then cleared.
											if (clickedOsmGeoline != null) {
												infoBox.Display(clickedOsmGeoline.Name + " length: " + clickedOsmGeoline.Distance.ToString());
												clickedOsmGeoline = null;
												return;
											}
											if (clickedOsmGeoSurface != null) {
												infoBox.Display(clickedOsmGeoSurface.Name + " area: " + clickedOsmGeoSurface.Area.ToString());
												clickedOsmGeoSurface = null;
											} else {
												// With an elevation chart open, a click near a track
												// or route point selects that point in the chart.
												// This needs markers in either points overlay;
												// markerIndex is -1 when no point is near.
												if (elevationChartMode != "" && elechrt != null) {
													// if elevation mode is active and an oveview is available
													bool ovlIsHavingMarkers = false;
													if (ovlPointsOverTracks.Markers.Count > 0 || ovlPointsOverRoutes.Markers.Count > 0) {
														ovlIsHavingMarkers = true;
													}
													if (ovlIsHavingMarkers) {
														// and if the nearest trackpoint is nearby the cursor
														if (elevationChartMode == "trk" && indexOfClickedTrackpoint() > -1 && MainForm.TrackList.Count > 0 && currentTrackIndex > -1 ) {
															// it is is in trackmode and a nearby trackpoint is found
															removeHighlightedTrackpoint(elevationChartMode);
															markerIndex = indexOfClickedTrackpoint();
															// Elevation is fetched before the track goes to the
															// chart, so the chart has heights to plot.
															if (!trackHasElevationData(TrackList[currentTrackIndex])) {
																elevationUpdate(true);
															}
															elechrt.setTrack(MainForm.TrackList[currentTrackIndex]);
															if (currentTrackIndex > -1 && markerIndex > -1) {
																elechrt.emphasizePoint(MainForm.TrackList[currentTrackIndex], markerIndex);
																highLightTrackPoint(currentTrackIndex, markerIndex);
															}
														}
														// Route mode charts rteTrack but highlights the
														// point using currentTrackIndex.
														if (elevationChartMode == "rte" && routesCount() > 0 ) {
															removeHighlightedTrackpoint(elevationChartMode);
															markerIndex = indexOfClickedTrackpoint();
															elechrt.setTrack(rteTrack);
															if (markerIndex > -1) {
																elechrt.emphasizePoint(rteTrack, markerIndex);
																highLightTrackPoint(currentTrackIndex, markerIndex);
															}
														}
													}
												}
												// In automatic hybrid mode with a magnified map, a
												// click without movement resets the magnification
												// (zoom argument 0) around the click.
												if (MainForm.hybridRoutingState == 2 && !drawMode && clickPositionNew == clickPositionOriginal && mapIsMagnified ) {
													magnifyMapTo(MainMapControl.FromLocalToLatLng(clickedX, clickedY), 0, false);        // if left is clicked centers the map normal view
												}
												MainMapControl.Focus();
											}
										}
									}
								}
							}
						}
					}
					// Ctrl+click in automatic hybrid mode adds a waypoint whose bitmap number is
					// the current marker count. For example, with 3 markers present the new one is
					// drawn as 3. The magnifier is then re-applied with 1200.
					if (Control.ModifierKeys == Keys.Control) {
						if (MainForm.hybridRoutingState == 2) {           // if we are in automatic HR mode we add a waypoint
							WayPoint currentWayPoint = GetDataFromMarker(true, true, true, true, false);
							Bitmap numberedMarkerBitmap = MakeGraphic.numberBitmap("HRwpt", ovlHybridRoutesAutomatic.Markers.Count);
							AddHRWaypointFromXY(clickedX, clickedY, currentWayPoint.Position, currentWayPoint.Name, currentWayPoint.Address, currentWayPoint.Description, numberedMarkerBitmap);
							MainMapControl.Refresh();
							if (mapIsMagnified) {
								magnifyMapTo(MainMapControl.FromLocalToLatLng(clickedX, clickedY), 1200, false);
							}

						} else {
							if (MainForm.hybridRoutingState == 1) {        // if we are in manual HR mode we add a routepoint
								AddHrManualRoutepoint(MainMapControl.FromLocalToLatLng(e.X, e.Y));
							} else {
								// A favourite moved with Ctrl is saved to the database by its Tag
								// id, and the favourites list is reloaded. A click without
								// movement only clears the grab.
								if (clickedFavouriteMarker != null ) {        // if we have a favourite we clicked we move it to it's new position
									if (oldPosition != PointLatLng.Empty && clickedFavouriteMarker.Position != oldPosition) {
										oldPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y);
										db_manage.moveFavPosition(Convert.ToInt32(clickedFavouriteMarker.Tag), clickedFavouriteMarker.Position);
										MainMapControl.Invalidate();
										db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
									}
									clickedFavouriteMarker = null;
									oldPosition = PointLatLng.Empty;
								} else {
									// A moved map-object label is saved and the objects are
									// reloaded. An open edit form showing that object is refreshed
									// with the new position.
									if (clickedMapObjectMarker != null) {
										if (oldPosition != PointLatLng.Empty && clickedMapObjectMarker.Position != oldPosition) {
											oldPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y);
											mapObjectsManage.MoveLabelPosition(Convert.ToInt32(clickedMapObjectMarker.Tag), clickedMapObjectMarker.Position);
											mapObjectsManage.LoadMapObjects(false);
											Form openEditMapObjectForm = Application.OpenForms["editMapObject"];
											if (openEditMapObjectForm != null) {   //If there is an open form that displays this object, we refresh it's properties
												em.RefreshObject(Convert.ToInt32(clickedMapObjectMarker.Tag), clickedMapObjectMarker.Position);
											}
										}
										clickedMapObjectMarker = null;
										oldPosition = PointLatLng.Empty;
									} else {
										// Ctrl+click on an empty spot in draw mode appends a
										// trackpoint. The properties and distance update runs only
										// when workTrackIndex points inside TrackList.
										if (drawMode && clickedTrackpointMarker == null && clickedTrack == null && contextMenuStrip1.Visible == false) {
											addTrackpoint(clickedX, clickedY);
											if (MainForm.TrackList.Count > 0 && MainForm.workTrackIndex >= 0 && MainForm.workTrackIndex < MainForm.TrackList.Count) {
												updatePropertiesPanelActiveTrack(MainForm.TrackList[MainForm.workTrackIndex]);
												updateDistancelabel(workTrackIndex);
											}

										} else {
											// Ctrl+click on a trackpoint or track in draw mode
											// opens the map context menu instead of adding a
											// point, unless the menu is already visible.
											if (drawMode && (clickedTrackpointMarker != null || clickedTrack != null)) {    // if we are on a trackpoint or on a track we have to act the right mouse click
												if (contextMenuStrip1.Visible == false) {
													showMapContextMenu(Control.MousePosition);
												}
											}
										}
									}
								}
							}
						}
					}
					// Alt+click pushes the clicked position to the cross-map view, with the last
					// argument true, unlike the plain sync above.
					if (Control.ModifierKeys == Keys.Alt) {
						if (MainForm.crossmapzzRunning) {
							cross4.syncMapPositions(clickPosition, MainMapControl.FromLocalToLatLng(Control.MousePosition.X, Control.MousePosition.Y), true);
						}
					}
				}
				// Right click: in Street View mode, the clicked point sets the camera direction
				// and the view is shown from CameraViewPosition. Otherwise the context menu opens
				// when nothing is selected, and an existing selection is handed to
				// adaptOrientation.
				if (e.Button == MouseButtons.Right) {
					if (StreetviewMode) {
						CameraClickedPoint = clickPosition;
						SetCameraDirection();
						MainForm.lastUsedStreetView.showStreetView(false, CameraViewPosition, CameraViewDirection, false);
					} else {
						if (MainMapControl.SelectedArea == RectLatLng.Empty) {
							showMapContextMenu(Control.MousePosition);
						} else {
							adaptOrientation();
						}
					}
				}
			}
		}
		/// <summary>
		/// Clears both the control's selection and the form's copy, because mouse-up tests
		/// MainMapSelectedArea. The in-view flag is reset to 0.
		/// </summary>
		private void clearSelectedArea() {
			MainMapControl.SelectedArea = RectLatLng.Empty;
			MainMapSelectedArea = RectLatLng.Empty;
			MainMapSelectedAreaIsInView = 0;
		}
		/// <summary>
		/// Drops the references to grabbed items so the next move or release cannot drag or commit
		/// a stale item.
		/// </summary>
		private void clearClickedControlsStatus() {
			clickedRouteMarker = null;
			clickedFavouriteMarker = null;
			clickedTrackpointMarker = null;
			clickedTrack = null;
			clickedWaypointMarker = null;
			clickedHrWaypoint = null;
			clickedHrRoutepoint = null;
			MainForm.ClickedHRSegmentRoute = null;
			clickedPoiMarker = null;
			clickedMapMarker = null;
			clickedMapObjectMarker = null;
			clickedOsmMarker = null;
			clickedOsmRoute = null;
			clickedOsmPolygon = null;
			clickedOsmGeoline = null;
			clickedOsmGeoSurface = null;
		}
	}
}
