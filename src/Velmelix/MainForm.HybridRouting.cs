/*
 * Edits the hybrid route, a chain of waypoints in HrMain.Waypoints where segment i runs from
 * waypoint i to waypoint i+1, and also holds several unrelated map menu handlers. Automatic
 * segments come from MakeRouteSegmentForHybridRouting, while manual segments follow RoutePoint
 * markers kept on ovlHybridRouteManual and tagged with their segment's UniqueId. The handlers read
 * the clicked segment, waypoint, routepoint and position from form fields set elsewhere. Each
 * change updates the HrMain model and then removes and re-adds the affected segment on
 * ovlHybridRoutesAutomatic, so the overlays keep showing what HrMain holds. When crossmapzzRunning
 * is set, each change is also pushed to cross4.
 */
using ValteLor;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;

namespace velmelix
{
	public partial class MainForm : Form
	{
		#region functions
		
		/// <summary>
		/// Splits the clicked segment at clickPosition into two automatic segments and puts a new
		/// waypoint between them. Example: clicking segment 2 (waypoint 2 to 3) builds rt from
		/// waypoint 2 to the click and rt2 from the click to waypoint 3; the new waypoint takes
		/// list position 3 and the old waypoint 3 moves to 4.
		/// </summary>
		private void InsertHRWaypoint()
		{
			if (ClickedHRSegmentRoute == null)
			{
				return;
			}
			// The network check comes before any overlay change, so nothing has to be undone when
			// it fails.
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 2500);
				return;
			}

			int SegmentId = ClickedHRSegmentRoute.UniqueId;
			int SegmentIndex = HrMain.GetRouteSegmentIndexById(SegmentId);

			// The old segment is hidden while the new halves are computed and is shown again on
			// the failure paths below.
			ShowHideHybridRouteFromOverlayAutomaticById(SegmentId, false);
			// add temporary position marker
			Bitmap cbm = MakeGraphic.txtBitmap("+", "+");
			// A temporary "+" marker shows the click point while routing runs; it is removed on
			// every exit path inside the try block and after success.
			WayPoint tempMarker = new WayPoint("", clickPosition, 0, cbm, "HR");
			ovlHybridRoutesAutomatic.Markers.Add(tempMarker);

			if (mapIsMagnified == true)
			{
				magnifyMapTo(PointLatLng.Empty, 1000, false);
			}

			// make new route segments
			RouteSegment rt;
			RouteSegment rt2;
			try
			{
				// The first half keeps the split segment's index and starts at its start waypoint.
				rt = MakeRouteSegmentForHybridRouting(SegmentIndex, HrMain.Waypoints[SegmentIndex].Position,
					clickPosition, RouteTypes.HRautomaticSegment);

				// the route must contain at least start + end points
				if (rt.Routepoints.Count < 2)
				{
					ovlHybridRoutesAutomatic.Markers.Remove(tempMarker);
					ShowHideHybridRouteFromOverlayAutomaticById(SegmentId, true);
					return;
				}

				// The first half is drawn at once; it is taken off again after success and
				// re-added once HrMain holds it.
				ovlHybridRoutesAutomatic.Routes.Add(rt);
				Thread.Sleep(200);

				// The second half gets index SegmentIndex + 1 and ends at the split segment's end
				// waypoint.
				rt2 = MakeRouteSegmentForHybridRouting(SegmentIndex + 1,
					clickPosition, HrMain.Waypoints[SegmentIndex + 1].Position, RouteTypes.HRautomaticSegment);

				// the route must contain at least start + end points
				if (rt2.Routepoints.Count < 2)
				{
					ovlHybridRoutesAutomatic.Markers.Remove(tempMarker);
					// The first half was already drawn, so it is removed here to roll back fully.
					ovlHybridRoutesAutomatic.Routes.Remove(rt);
					ShowHideHybridRouteFromOverlayAutomaticById(SegmentId, true);
					return;
				}
			}
			catch (Exception ex)
			{
				// Any exception from routing ends the insert with a message.
				infoBox.Display("Cannot insert route segments: " + ex.Message);
				return;
			}

			ovlHybridRoutesAutomatic.Markers.Remove(tempMarker);
			// replace route segment with two new others
			removeHybridRouteFromOverlayAutomaticById(SegmentId);
			ovlHybridRoutesAutomatic.Routes.Remove(rt);

			// add new route segments to overlays
			HrMain.SetRouteSegmentByIndex(SegmentIndex, rt);
			ovlHybridRoutesAutomatic.Routes.Add(rt);
			// When the split segment was the last one, rt2 is appended; otherwise it is inserted
			// after rt. Example: with segments 0 to 2, splitting 2 appends rt2 as segment 3;
			// splitting 1 inserts rt2 at 2 and the old segment 2 becomes 3.
			if (SegmentIndex == HrMain.SegmentCount - 1)
			{
				HrMain.AddRouteSegment(rt2);
			}
			else
			{
				HrMain.InsertRouteSegment(rt2, SegmentIndex + 1);
			}
			ovlHybridRoutesAutomatic.Routes.Add(rt2);

			// make and insert a waypoint to the route
			Bitmap bmp = MakeGraphic.numberBitmap("HRwpt", SegmentIndex + 1);
			// The new waypoint's number is SegmentIndex + 1, the list position it takes at the
			// insert below.
			WayPoint wayPoint = new WayPoint("", clickPosition, 0, bmp, "HR");
			// The bitmap's Tag must hold a Point for this cast to succeed.
			wayPoint.Offset = (Point)wayPoint.BackgroundImage.Tag;
			wayPoint.Status = "a";
			wayPoint.SequenceNr = SegmentIndex + 1;
			wayPoint.Use = "hrm";
			wayPoint.Name = "Waypoint " + wayPoint.SequenceNr;
			wayPoint.Address = "";
			wayPoint.Description = "";
			// The dialog's values are copied however the dialog was closed.
			if (hybridRouteAskWaypointName)
			{
				waypointNameHR dialog = new waypointNameHR(wayPoint.Position, wayPoint.Name, wayPoint.Address, wayPoint.Description);
				dialog.ShowDialog();
				wayPoint.Name = dialog.wpName;
				wayPoint.Address = dialog.wpAddress;
				wayPoint.Description = dialog.wpDescription;
			}
			wayPoint = WayPoint.AddHrWaypointTooltip(wayPoint);
			// Waypoints after the new one still carry their old numbers until
			// RefreshHRWaypointNumbers runs.
			HrMain.Waypoints.Insert(SegmentIndex + 1, wayPoint);
			ovlHybridRoutesAutomatic.Markers.Add(wayPoint);

			RefreshHRWaypointNumbers();

			if (crossmapzzRunning == true)
			{
				cross4.syncHRouteWaypoints();
			}
		}

		/// <summary>
		/// After confirmation, rebuilds the clicked manual segment from its two end waypoints,
		/// drops its routepoint markers and marks it automatic.
		/// </summary>
		private void ConvertManualSegmentToAuto_Click(object sender, EventArgs e)
		{
			DialogResult dlgResult = infoBox.Display("The route segment will be recalculated and will\nno longer follow the manually plotted points.\n"
					+"If the start or end of the segment is far from a road, recalculation may fail.\nDo you want to continue?",
					"WARNING: manual route segment will be changed!",
					"Continue", DialogResult.Yes, "Cancel", DialogResult.Cancel, 2);

			// Any answer other than Cancel continues.
			if (dlgResult == DialogResult.Cancel)
			{
				return;
			}

			int SegmentId = ClickedHRSegmentRoute.UniqueId;
			int SegmentIndex = HrMain.GetRouteSegmentIndexById(SegmentId);

			if (SegmentIndex > -1)
			{
				RecalculateHybridRouteSegment(SegmentIndex);
			}

			// Manual routepoint markers are found by the segment id they carry.
			RemoveHrRoutepointsFromOverlay(SegmentId);
			HrMain.SetRouteType(SegmentIndex, RouteTypes.HRautomaticSegment);
		}

		/// <summary>
		/// Marks the clicked segment manual, redraws it and shows its routepoints on
		/// ovlHybridRouteManual. The index comes from the clicked route's Index, not from a lookup
		/// by id.
		/// </summary>
		private void ConvertAutomaticSegmentToManual_Click(object sender, EventArgs e)
		{
			int SegmentId = ClickedHRSegmentRoute.UniqueId;
			int SegmentIndex = ClickedHRSegmentRoute.Index;
			RouteSegment routeSegment = HrMain.GetRouteSegmentByIndex(SegmentIndex);
			HrMain.SetRouteType(SegmentIndex, RouteTypes.HRmanualSegment);

			// hide the route from overlay
			removeHybridRouteFromOverlayAutomaticById(SegmentId);
			// add the selected segment to the overlay again
			ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(SegmentIndex));

			// The segment's own RoutePoint objects become the markers, so the markers and the
			// segment share the same instances.
			foreach (RoutePoint point in routeSegment.Routepoints)
			{
				ovlHybridRouteManual.Markers.Add(point);
			}

			if (hybridRoutingState != 1)
			{
				ovlHybridRouteManual.IsVisibile = false;
			}
		}

		/// <summary>
		/// Walks backwards so that RemoveAt does not shift markers not yet visited. Each marker on
		/// ovlHybridRouteManual must be a RoutePoint or the cast throws.
		/// </summary>
		public void RemoveHrRoutepointsFromOverlay(int p_segmentId)
		{
			for (int i = ovlHybridRouteManual.Markers.Count - 1; i >= 0; i--)
			{
				RoutePoint routepoint = (RoutePoint)ovlHybridRouteManual.Markers[i];
				if (routepoint.SegmentId == p_segmentId)
				{
					ovlHybridRouteManual.Markers.RemoveAt(i);
				}
			}
		}
		
		private void RecalculateHrSegment_Click(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 2500);
				return;
			}

			int SegmentId = ClickedHRSegmentRoute.UniqueId;
			// GetRouteSegmentIndexById gives -1 when the id is not found, and then nothing is
			// recalculated.
			int SegmentIndex = HrMain.GetRouteSegmentIndexById(SegmentId);
			
			if (SegmentIndex > -1)
			{
				RecalculateHybridRouteSegment(SegmentIndex);
			}
		}
		
		/// <summary>
		/// Requests a new automatic route between waypoints p_segmentIndex and p_segmentIndex + 1,
		/// so that index must be below the last waypoint. The old segment stays hidden during the
		/// request and is shown again if the result has fewer than two points.
		/// </summary>
		private void RecalculateHybridRouteSegment(int p_segmentIndex)
		{
			WayPoint frst = HrMain.Waypoints[p_segmentIndex];
			WayPoint next = HrMain.Waypoints[p_segmentIndex + 1];

			int SegmentId = HrMain.GetRouteSegmentIdByIndex(p_segmentIndex);

			ShowHideHybridRouteFromOverlayAutomaticById(SegmentId, false);
			// get new route
			RouteSegment rt = MakeRouteSegmentForHybridRouting(p_segmentIndex, frst.Position, next.Position, RouteTypes.HRautomaticSegment);

			// the route must contain at least start + end points
			if (rt.Routepoints.Count < 2)
			{
				showWait("Cannot calculate route segment", 3000);
				ShowHideHybridRouteFromOverlayAutomaticById(SegmentId, true);
				return;
			}

			// replace route segment with the new one
			removeHybridRouteFromOverlayAutomaticById(SegmentId);

			// HrMain is updated first, and the overlay then shows the object HrMain holds.
			HrMain.SetRouteSegmentByIndex(p_segmentIndex, rt);
			ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(p_segmentIndex));
		
			if (crossmapzzRunning == true)
			{
				cross4.syncRoute(rt);
			}

			MainMapControl.Invalidate();
		
			updateRouteDistanceLabel();
		}

		/// <summary>
		/// Edits a waypoint's name, address and description through a dialog, then copies them into
		/// HrMain.Waypoints at the waypoint's SequenceNr. This needs SequenceNr to equal the list
		/// position, or another waypoint is changed or the index is out of range.
		/// </summary>
		private void EditHRWaypointName(WayPoint p_wayPoint)
		{
			waypointNameHR dialog = new waypointNameHR(p_wayPoint.Position, p_wayPoint.Name, p_wayPoint.Address, p_wayPoint.Description);
			dialog.ShowDialog();
			p_wayPoint.Name = dialog.wpName;
			p_wayPoint.Address = dialog.wpAddress;
			p_wayPoint.Description = dialog.wpDescription;
			p_wayPoint = WayPoint.AddHrWaypointTooltip(p_wayPoint);
			// A form shown with ShowDialog is not disposed on close, so it is disposed here after
			// its values are read.
			dialog.Dispose();
			HrMain.Waypoints[p_wayPoint.SequenceNr].Name = p_wayPoint.Name;
			HrMain.Waypoints[p_wayPoint.SequenceNr].Address = p_wayPoint.Address;
			HrMain.Waypoints[p_wayPoint.SequenceNr].Description = p_wayPoint.Description;
		}
		
		private void EditWpName_Click(object sender, EventArgs e)
		{
			EditHRWaypointName(clickedHrWaypoint);
		}
		
		/// <summary>
		/// Joins the routepoints of all segments into one line, turns it into a track, paints it
		/// and opens the elevation chart window.
		/// </summary>
		private void ShowHybridRouteElevationChart()
		{
			if (HrMain.SegmentCount == 0)
			{
				showWait("No hybrid route to show", 3000);
				return;
			}

			List<RoutePoint> routePoints = HrMain.GetAllRoutepoints();
			List<PointLatLng> pointList = geoTools.RoutepointListToPointLatLngList(routePoints);
			GeoRoute geoRoute = new GeoRoute(pointList, "Hybrid route");

			rteTrack = geoTools.makeTrackFromRoute(geoRoute, true);
			// A null or empty route name falls back to "Hybrid route".
			if (HrMain.Name == null || HrMain.Name == string.Empty)
			{
				rteTrack.Name = "Hybrid route";
			}
			else
			{
				rteTrack.Name = HrMain.Name;
			}

			elevationChartMode = "rte";

			paintTrackpoints(rteTrack, false);

			// elechrt is replaced even when the track has fewer than two points, but then it is
			// not shown.
			elechrt = new elevationChart(rteTrack, "hybrid");
			if (rteTrack.TrackPoints.Count > 1)
			{
				elechrt.setTrack(rteTrack);
				elechrt.Show();
				elechrt.Invalidate();
			}
		}

		private void ImportHybridRouteToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Action 0 closes the routing dialog before the import starts.
			toggleHybridRoutingDialog(0, 0);
			importHybridRoute("");
		}

		/// <summary>
		/// Clears the current hybrid route and both overlays, lets importHybridRoute1 fill HrMain,
		/// then rebuilds every waypoint as a numbered marker and draws every segment. It ends by
		/// zooming to the route and reopening the routing dialog.
		/// </summary>
		private void importHybridRoute(string p_HR)
		{
			removeHybridRoute();
			if (drawMode == true)
			{
				stopDrawMode();
			}
			HrMain.Clear();
			ovlHybridRoutesAutomatic.Clear();
			ovlHybridRouteManual.Clear();
			// Everything after this reads only what the import put into HrMain.
			importHybridRoute1.importGRouteAndWaypoints(p_HR);

			int waypointsCount = HrMain.Waypoints.Count;

			if (waypointsCount > 0)
			{
				for (int i = 0; i < waypointsCount; i++)
				{
					// The marker's number is the list position i, while the tooltip uses the
					// stored SequenceNr.
					WayPoint wayPoint = new WayPoint(
							"", HrMain.Waypoints[i].Position, 0, MakeGraphic.numberBitmap("HRwpt", i), "");
					wayPoint.Offset = (Point)wayPoint.BackgroundImage.Tag;
					wayPoint.Name = HrMain.Waypoints[i].Name;
					wayPoint.Address = HrMain.Waypoints[i].Address;
					wayPoint.Description = HrMain.Waypoints[i].Description;
					wayPoint.SequenceNr = HrMain.Waypoints[i].SequenceNr;
					wayPoint.Tag = HrMain.Waypoints[i].Tag;

					wayPoint.ToolTip = new GMapToolTip(wayPoint);
					wayPoint.ToolTip.Stroke = new Pen(Color.DarkBlue, 1);
					wayPoint.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
					wayPoint.ToolTip.Format.Alignment = StringAlignment.Near;
					wayPoint.Use = "hrm";
					wayPoint.ToolTipText = db_manage.makeTooltipText("HRwpt",
							"Point " + (HrMain.Waypoints[i].SequenceNr), HrMain.Waypoints[i].Name, HrMain.Waypoints[i].Address,
							HrMain.Waypoints[i].Description, "", "", 9999,
							general.PuntLatLonString(HrMain.Waypoints[i].Position, " / "));

					// The loaded entry is replaced by the marker, so HrMain and the overlay share
					// one object.
					HrMain.Waypoints[i] = wayPoint;
				
					ovlHybridRoutesAutomatic.Markers.Add(HrMain.Waypoints[i]);
				}

				if (crossmapzzRunning == true)
				{
					cross4.syncHRouteWaypoints();
				}
			}

			int routeSegmentsCount = HrMain.SegmentCount;
			if (routeSegmentsCount > 0)
			{
				for (int i = 0; i < routeSegmentsCount; i++)
				{
					RouteSegment routeSegment = HrMain.GetRouteSegmentByIndex(i);
					ovlHybridRoutesAutomatic.Routes.Add(routeSegment);

					// Manual segments get new RoutePoint markers built from their positions,
					// numbered j and tagged with the segment id so RemoveHrRoutepointsFromOverlay
					// can find them; these are copies, not the segment's own points.
					if (routeSegment.RouteType == RouteTypes.HRmanualSegment && routeSegment.Routepoints.Count > 1)
					{
						int segmentId = routeSegment.UniqueId;
						for (int j = 0, count = routeSegment.Routepoints.Count; j < count; j++)
						{
							RoutePoint routepoint = RoutePoint.MakeHrManualRoutepoint(routeSegment.Routepoints[j].Position, j);
							routepoint.SegmentId = segmentId;
							ovlHybridRouteManual.Markers.Add(routepoint);
						}
					}

					ovlHybridRouteManual.IsVisibile = false;

					if (crossmapzzRunning == true)
					{
						cross4.syncRoute(HrMain.GetRouteSegmentByIndex(i));
					}
				}				
			}
			else
			{
				// With no segments the message is shown, but the label, zoom and dialog steps
				// still run.
				infoBox.Display("No route segment to add");
			}

			updateRouteDistanceLabel();

			MainMapControl.ZoomAndCenterRoutes(ovlHybridRoutesAutomatic.Id);
			// Action 1 opens the dialog with routing mode 0 and may first ask to clear tracks.
			toggleHybridRoutingDialog(1, 0);
		}

		private void ShowHybridRouteElevationChartToolStripMenuItemClick(object sender, EventArgs e)
		{
			ShowHybridRouteElevationChart();
		}
		
		private void BtnHybridRoutingClick(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}
			// The transport mode is reset to "car" on each press before the dialog is toggled.
			HybridRoutingTransportMode = "car";
			toggleHybridRoutingDialog(2, 2);
		}
		
		/// <summary>
		/// p_action 0 closes the dialog, 1 opens it if closed, 2 opens it if closed or closes it if
		/// open. Any opening action first asks to remove tracks when there are any; answering No
		/// ends the call without opening. The delegates let the dialog call back into this form.
		/// </summary>
		private void toggleHybridRoutingDialog(int p_action, int p_routingMode)
		{
			// Example: action 2 with three tracks on the map asks first; Yes stops draw mode and
			// clears every track, No returns at once.
			if (p_action > 0 && TrackList.Count > 0)
			{
				DialogResult dialogResult = infoBox.Display("If you continue, all tracks will be removed from the map.\nDo you want to continue?",
					"There are tracks on the map", "Yes", DialogResult.Yes, "No", DialogResult.No, 2);
				if (dialogResult == DialogResult.No)
				{
					return;
				}

				stopDrawMode();
				BtnClearTracksClick(null, null);
			}

			switch (p_action)
			{
				case 0:		// close
					if (HrRouting != null)
					{
						HrRouting.Close();
					}
					break;
				case 1:		// open with import button
					Thread.Sleep(100);
					if (HrRouting == null)
					{
						HrRouting = new hybridRouting(p_routingMode);
						HrRouting.makeRouteChanges = hybridRouteManage;		// delegates
						HrRouting.showMessage = showWait;
						HrRouting.Show();
					}
					// For action 1 the tip shows even when the dialog was already open; for action
					// 2 only when it is created.
					if (ShowHowToTips == true)
					{
						showWait("Ctrl-click to plot waypoints", 5000);
					}
					break;
				case 2:		// open with menu item
					if (HrRouting == null)
					{
						HrRouting = new hybridRouting(p_routingMode);
						HrRouting.makeRouteChanges = hybridRouteManage;		// delegates
						HrRouting.showMessage = showWait;
						HrRouting.Show();
						if (ShowHowToTips == true)
						{
							showWait("Ctrl-click to plot waypoints", 5000);
						}
					}
					else
					{
						HrRouting.Close();
					}
					break;
			}
		}

		private void InsertHrManualPoint_Click(object sender, EventArgs e)
		{
			InsertHrRoutepoint(clickedHrRoutepoint, oldPosition, clickedHrRoutepoint.Position);
		}

		/// <summary>
		/// Inserts a new routepoint halfway between the given point and the one before it, at the
		/// given point's index. SegmentId 0 selects HrManualRoutePointList; any other id selects a
		/// segment in HrMain. Example: for index 3 the midpoint of points 2 and 3 becomes point 3
		/// and the old point 3 becomes 4.
		/// </summary>
		private void InsertHrRoutepoint(RoutePoint p_routepoint, PointLatLng p_oldposition, PointLatLng p_newPosition)
		{
			// Index 0 has no previous point to interpolate from.
			if (clickedHrRoutepoint == null || p_routepoint.Index == 0)
			{
				return;
			}

			int routepointIndex = p_routepoint.Index;
			PointLatLng pointIntermediate;

			int segmentIndex = HrMain.GetRouteSegmentIndexById(p_routepoint.SegmentId);

			if (p_routepoint.SegmentId == 0)
			{
				pointIntermediate = geoTools.GetInterpolatedPosition(HrManualRoutePointList[routepointIndex - 1].Position,
						HrManualRoutePointList[routepointIndex].Position);
				RoutePoint newHrManualRoutepoint = RoutePoint.MakeHrManualRoutepoint(pointIntermediate, routepointIndex);
				HrManualRoutePointList.Insert(routepointIndex, newHrManualRoutepoint);
				// renumber HrManualRoutePointList and associated tooltips
				for (int i = 0; i < HrManualRoutePointList.Count; i++)
				{
					HrManualRoutePointList[i].Index = i;
					HrManualRoutePointList[i].ToolTipText = "Point " + i;
				}
				ovlHybridRouteManual.Markers.Add(newHrManualRoutepoint);
				renewHybridManualRoute();
			}
			else
			{
				// A negative segment id or an empty route ends the call.
				if (HrMain.SegmentCount == 0 || p_routepoint.SegmentId < 0)
				{
					return;
				}
				PointLatLng pointA = HrMain.GetRoutepointPosition(segmentIndex, routepointIndex - 1);
				PointLatLng pointB = HrMain.GetRoutepointPosition(segmentIndex, routepointIndex);

				pointIntermediate = geoTools.GetInterpolatedPosition(pointA, pointB);
				RoutePoint newHrManualRoutepoint = RoutePoint.MakeHrManualRoutepoint(pointIntermediate, routepointIndex);
				// The segment is then taken off the overlay by id and its HrMain version added
				// again so the map shows the new point.
				HrMain.InsertRoutepoint(segmentIndex, routepointIndex, newHrManualRoutepoint);
				ovlHybridRouteManual.Markers.Add(newHrManualRoutepoint);
				removeHybridRouteFromOverlayAutomaticById(p_routepoint.SegmentId);

				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(segmentIndex));

				if (crossmapzzRunning == true)
				{
					cross4.syncRoute(HrMain.GetRouteSegmentByIndex(segmentIndex));
				}

				MainMapControl.Invalidate();
			}
		}
		
		private void RemoveRoutepoint_Click(object sender, EventArgs e)
		{
			RemoveHrRoutepoint(clickedHrRoutepoint);
		}

		/// <summary>
		/// Removes a routepoint other than the first, from HrManualRoutePointList when SegmentId is
		/// 0 or from its HrMain segment otherwise.
		/// </summary>
		private void RemoveHrRoutepoint(RoutePoint p_routepoint)
		{
			if (clickedHrRoutepoint == null || p_routepoint.Index == 0)
			{
				return;
			}

			int routepointIndex = p_routepoint.Index;
			int routepointId = p_routepoint.Id;

			int segmentIndex = HrMain.GetRouteSegmentIndexById(p_routepoint.SegmentId);

			if (p_routepoint.SegmentId == 0)
			{
				// The loop breaks right after Remove, because continuing a foreach over a changed
				// collection throws.
				foreach (RoutePoint entry in HrManualRoutePointList)
				{
					if (entry.Id == routepointId)
					{
						ovlHybridRouteManual.Markers.Remove(entry);
						break;
					}
				}

				// RemoveAt uses Index as the list position, which the renumbering below keeps
				// true.
				HrManualRoutePointList.RemoveAt(routepointIndex);
				// renumber HrManualRoutePointList and associated tooltips
				for (int i = 0; i < HrManualRoutePointList.Count; i++)
				{
					HrManualRoutePointList[i].Index = i;
					HrManualRoutePointList[i].ToolTipText = "Point " + i;
				}
				renewHybridManualRoute();
			}
			else
			{
				if (HrMain.SegmentCount == 0 || p_routepoint.SegmentId < 0)
				{
					return;
				}

				removeHybridRouteFromOverlayAutomaticById(p_routepoint.SegmentId);

				// HrMain.RemoveRoutepoint gets clickedHrRoutepoint, the same point as p_routepoint
				// when called from RemoveRoutepoint_Click.
				HrMain.RemoveRoutepoint(clickedHrRoutepoint);
				ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(segmentIndex));

				// find routepoint and remove it from overlay
				// another way is overlay.Markers.Remove(routepoint), but Position must remain the same!
				foreach (RoutePoint entry in ovlHybridRouteManual.Markers)
				{
					if (entry.Id == routepointId)
					{
						ovlHybridRouteManual.Markers.Remove(entry);
						break;
					}
				}

				MainMapControl.Invalidate();

				if (crossmapzzRunning == true)
				{
					cross4.syncRoute(HrMain.GetRouteSegmentByIndex(segmentIndex));
				}
			}
		}

		/// <summary>
		/// Flips the tooltip setting and applies it to every marker on ovlHybridRoutesAutomatic,
		/// each of which must be a WayPoint for the foreach cast.
		/// </summary>
		private void ShowInfoTextOverWaypoint_Click(object sender, EventArgs e)
		{
			ShowWaypointToolTips = !ShowWaypointToolTips;
			showInfoTextOverWaypoint.Checked = ShowWaypointToolTips;
			foreach (WayPoint marker in ovlHybridRoutesAutomatic.Markers)
			{
				if (ShowWaypointToolTips == true)
				{
					marker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
				}
				else
				{
					marker.ToolTipMode = MarkerTooltipMode.Never;
				}
			}
		}
		
		private void ShowTipInfoToolStripMenuItem5_Click(object sender, EventArgs e)
		{
			ShowTips dlg = new ShowTips();
			dlg.ShowDialog();

			db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
		}
		
		/// <summary>
		/// if main form is moved center the magenta dotted line if it exists
		/// </summary>	
		private void RefreshAnchorDirectionLine()
		{
			// Runs only when an anchor group and position are set; it drops the group's old line
			// and draws a new one from the anchor to the map center.
			if (AnchorGroupId != 0 && AnchorPosition != PointLatLng.Empty)
			{
				for (int i = 0; i < ovlMapMarkers.Routes.Count; i++)
				{
					GeoRoute route = (GeoRoute)ovlMapMarkers.Routes[i];
					if (route.GroupId == AnchorGroupId)
					{
						ovlMapMarkers.Routes.RemoveAt(i);
					}
				}

				Pen pen = new Pen(AnchorColor, 2);
				GeoRoute routeA = geoTools.MakeGeoLine(AnchorPosition, MainMapPosition, pen);
				routeA.GroupId = AnchorGroupId;
				routeA.IsHitTestVisible = true;
				ovlMapMarkers.Routes.Add(routeA);

				// Values 1 and 2 move the matching route marker to the map center; other values
				// leave the markers alone.
				switch (MapCenterUse)
				{
					case 1:		// update location of marker for favourite anchor
						markRouteA.Position = MainMapControl.Position;
						break;
					case 2:		// update location of marker for favourite anchor
						markRouteB.Position = MainMapControl.Position;
						break;
					default:
						break;
				}

				RefreshRoutes();
			}
		}
		
		/// <summary>
		/// Stores the map control's center in screen coordinates. Example: Left 10 and Width 800
		/// give client x 410, which PointToScreen then offsets by the form's screen position.
		/// </summary>
		void MainForm_LocationChanged(object sender, EventArgs e)
		{
			MainMapCenterPoint = this.PointToScreen(new Point(MainMapControl.Left + MainMapControl.Width / 2,
								 MainMapControl.Top + MainMapControl.Height / 2));
		}

		void MainMapControl_LocationChanged(object sender, EventArgs e)
		{
		}

		private void ShowQrCodeMenuItem5_Click(object sender, EventArgs e)
		{
			QrDisplay dlg = new QrDisplay(clickPosition);
			// The dialog opens 50 pixels up and left of the cursor.
			dlg.Left = System.Windows.Forms.Cursor.Position.X - 50;
			dlg.Top = System.Windows.Forms.Cursor.Position.Y - 50;
			dlg.ShowDialog();
		}

		private void CheckForUpdatetoolStripMenuItem5_Click(object sender, EventArgs e)
		{
			checkForUpdate(true);
		}
		
		private void btnDeviceLocation_Click(object sender, EventArgs e)
		
		{
			// Locates the device through LocateIP and centers the map there.
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}
			
			object result = LocateIP.getGeoInfo("location");
			if (result == null)
			{
				showWait("Position wrong MF8736", 2000);
				return;
			}

			// The result must be a PointLatLng or the cast throws.
			PointLatLng deviceLocation = (PointLatLng)result;
			// Positions within 5 degrees of 0 in both latitude and longitude are rejected.
			// Example: (3.2, -1.0) is rejected, (3.2, 10.0) is accepted.
			if (Math.Abs(deviceLocation.Lat) < 5 && Math.Abs(deviceLocation.Lng) < 5)
			{
				showWait("Wrong position 0,0", 2000);
				return;
			}

			MainMapControl.Position = deviceLocation;
		}

		private void isolineMenuItem_Click(object sender, EventArgs e)
		{
			// The isoline window is modeless and starts from the clicked position; the next
			// handler uses the map center instead.
			IsolineForm dlg = new IsolineForm(clickPosition);
			dlg.Show();
		}

		private void calculateIsolineFromMapCenterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IsolineForm dlg = new IsolineForm(MainMapPosition);
			dlg.Show();
		}

		/// <summary>
		/// The default radius is a third of the visible area's diagonal in LengthUnit. Example: a
		/// 30 unit diagonal gives a radius of 10.
		/// </summary>
		void ShowAnchorDialog(PointLatLng p_position)
		{
			PointLatLng leftTop = MainMapControl.ViewArea.LocationTopLeft;
			PointLatLng rightBottom = MainMapControl.ViewArea.LocationRightBottom;
			double radius = geoTools.geoDistance(leftTop, rightBottom, LengthUnit) / 3;
			Radius dlg = new Radius(AnchorGroupId, p_position, radius);
			dlg.ShowDialog();
		}

		private void toolStripMenuItemMapAnchor_Click(object sender, EventArgs e)
		{
			ShowAnchorDialog(clickPosition);
		}

		private void drawRadiusCircleAtMapCentreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowAnchorDialog(MainMapPosition);
		}

		private void GenerateEleProfileToolStripMenuItem5_Click(object sender, EventArgs e)
		{
			ElevationProfiler dlg = new ElevationProfiler();
			// The delegates let the profiler paint tracks and show points through this form.
			dlg.paintTrack = trackManage;
			dlg.showAB = CenterAB;
			dlg.ShowDialog();
		}
		#endregion
	}
}
