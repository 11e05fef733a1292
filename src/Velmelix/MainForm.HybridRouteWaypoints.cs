/*
 * Edits a hybrid route on the main map: a chain of waypoints held in HrMain, where segment i joins
 * waypoint i to waypoint i+1 and is either fetched from an online routing provider (automatic) or
 * drawn by hand (manual). Adding a waypoint requests a segment from the previous waypoint,
 * dragging one rebuilds the segments that touch it, and removing one merges its two segments.
 * ovlHybridRoutesAutomatic mirrors HrMain, with marker i expected to be waypoint i, while manual
 * trail points live in HrManualRoutePointList and are drawn as one route in ovlHybridRouteManual.
 * After edits, waypoints may be snapped to segment ends, cross4 is synced when crossmapzzRunning
 * is set, and the distance label is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Device.Location;
using System.Xml;
using System.Data.SQLite;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using GMap.NET.MapProviders;
using System.ComponentModel;
using System.Linq;
using static velmelix.Listenforevents;
using GMap.NET.CacheProviders;
using ValteLor;
using GMap.NET.Internals;
using static velmelix.dolphin.SailMasterProtocol;
namespace velmelix
{
    public partial class MainForm : Form
    {
        #region HybridRouting

        /// <summary>
        /// Handles a dragged waypoint by updating its position and rebuilding the adjoining
        /// segments; the first and last waypoints have one segment each, inner ones have two. If a
        /// routing request fails, the old position and old segment are shown again and the method
        /// returns before snapping.
        /// </summary>
        private void MoveHrWaypoint(WayPoint p_waypoint, PointLatLng p_oldposition, PointLatLng p_newPosition)
        {
            // Editing is not allowed while hybrid routing is active, so routing is switched off
            // first and the mode buttons are recoloured.
            if (hybridRoutingState == 1)
            {
                hybridRouteManage(ActivateDeactivate.deactivate);
                HrRouting.SetRoutingModeButtonColours();
            }
            // SequenceNr is used directly as the index into HrMain.Waypoints and the segment list,
            // so it must match list position; removeHRWaypointFromHybridRoute renumbers after
            // removal to keep this true.
            int noOfWaypoint = p_waypoint.SequenceNr;
            if (mapIsMagnified) { magnifyMapTo(PointLatLng.Empty, 1000, false); }

            // The new position is stored before segments are rebuilt; the inner-waypoint branch
            // reads it back as p2.
            HrMain.Waypoints[noOfWaypoint].Position = p_newPosition;
            // With a single waypoint there is no segment to rebuild.
            if (HrMain.SegmentCount == 0) return;

            if (noOfWaypoint == 0)
            {
                RouteSegment rsh = HrMain.GetRouteSegmentByIndex(0);
                int rshId = rsh.UniqueId;
                RouteTypes rshrt = rsh.RouteType;
                // A manual segment keeps its hand-drawn points, and only its first point is moved
                // to the waypoint.
                if (rshrt == RouteTypes.HRmanualSegment)
                {
                    removeHybridRouteFromOverlayAutomaticById(rshId);
                    HrMain.SetPointPosition(0, 0, p_newPosition);
                }
                else
                {
                    // The old segment is hidden rather than removed, so it can be shown again if
                    // the new request fails.
                    ShowHideHybridRouteFromOverlayAutomaticById(rshId, false);
                    RouteSegment rs = MakeRouteSegmentForHybridRouting(0, p_newPosition, HrMain.Waypoints[1].Position, rshrt);
                    // MakeRouteSegmentForHybridRouting returns an empty segment on failure, so
                    // fewer than two points means no route was found.
                    if (rs.Routepoints.Count < 2) { p_waypoint.Position = p_oldposition; ShowHideHybridRouteFromOverlayAutomaticById(rshId, true); return; }
                    removeHybridRouteFromOverlayAutomaticById(rshId);
                    HrMain.SetRouteSegmentByIndex(0, rs);
                }

                // The segment was taken off the overlay above, so it is added back once from
                // HrMain.
                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(0));
                if (crossmapzzRunning == true) { cross4.syncRoute(HrMain.GetRouteSegmentByIndex(0)); }
                MainMapControl.Invalidate();
            }
            else if (noOfWaypoint == HrMain.Waypoints.Count - 1)
            {
                // The last waypoint has only an incoming segment, at index noOfWaypoint - 1; for a
                // manual one its last point follows the waypoint.
                RouteSegment rs1n = HrMain.GetRouteSegmentByIndex(noOfWaypoint - 1);
                int rs1nId = rs1n.UniqueId;
                int rs1nPoints = rs1n.Routepoints.Count -1;
                RouteTypes rs1nrt = rs1n.RouteType;
                if (rs1nrt == RouteTypes.HRmanualSegment)
                {
                    HrMain.SetPointPosition(HrMain.SegmentCount -1, rs1nPoints, p_newPosition);
                    removeHybridRouteFromOverlayAutomaticById(rs1nId);
                }
                else
                {
                    ShowHideHybridRouteFromOverlayAutomaticById(rs1nId, false);
                    RouteSegment rs = MakeRouteSegmentForHybridRouting(noOfWaypoint - 1, HrMain.Waypoints[noOfWaypoint - 1].Position, p_newPosition, rs1nrt);
                    if (rs.Routepoints.Count < 2)
                    {
                        showWait("Cannot calculate route segment", 3000);
                        p_waypoint.Position = p_oldposition;
                        ShowHideHybridRouteFromOverlayAutomaticById(rs1nId, true);
                        return;
                    }
                    removeHybridRouteFromOverlayAutomaticById(rs1nId);
                    HrMain.SetRouteSegmentByIndex(noOfWaypoint - 1, rs);
                }

                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(noOfWaypoint - 1));
                if (crossmapzzRunning == true) { cross4.syncRoute(HrMain.GetRouteSegmentByIndex(0)); }
                MainMapControl.Invalidate();
            }
            else
            {
                // An inner waypoint has an incoming segment rs1 (p1 to p2) and an outgoing segment
                // rs2 (p2 to p3); p2 already holds the new position.
                PointLatLng p1 = HrMain.Waypoints[noOfWaypoint - 1].Position;
                PointLatLng p2 = HrMain.Waypoints[noOfWaypoint].Position;
                PointLatLng p3 = HrMain.Waypoints[noOfWaypoint + 1].Position;

                RouteSegment rs1 = HrMain.GetRouteSegmentByIndex(noOfWaypoint - 1);
                // Only shows a message; processing continues with the segment as it is.
                if (rs1.Routepoints.Count < 2) { infoBox.Display("Segment is empty"); }
                int rs1Id = rs1.UniqueId;
                RouteTypes rs1rt = rs1.RouteType;
                RouteSegment rs2 = HrMain.GetRouteSegmentByIndex(noOfWaypoint);
                int rs2Id = rs2.UniqueId;
                RouteTypes rs2rt = rs2.RouteType;

                ShowHideHybridRouteFromOverlayAutomaticById(rs1Id, false);
                if (rs1rt == RouteTypes.HRautomaticSegment)
                {
                    // An automatic incoming segment is requested again between the previous
                    // waypoint and the new position.
                    rs1 = MakeRouteSegmentForHybridRouting(noOfWaypoint - 1, p1, p2, RouteTypes.HRautomaticSegment);
                    if (rs1 ==null || rs1.Routepoints.Count < 2)
                    {
                        showWait("Cannot calculate first route segment", 3000);
                        p_waypoint.Position = p_oldposition;
                        ShowHideHybridRouteFromOverlayAutomaticById(rs1Id, true);
                        return;
                    }
                }
                else
                {
                    // A manual incoming segment only has its last point moved onto the new
                    // position.
                    rs1.SetRoutepointPostion(rs1.Routepoints.Count - 1, p_newPosition);
                }
                // rs1 is put on the overlay now so it is visible while rs2 is processed, which may
                // open a provider selection dialog.
                ovlHybridRoutesAutomatic.Routes.Add(rs1);

                ShowHideHybridRouteFromOverlayAutomaticById(rs2Id, false);
                if (rs2rt == RouteTypes.HRautomaticSegment)
                {
                    rs2 = MakeRouteSegmentForHybridRouting(noOfWaypoint, p2, p3, RouteTypes.HRautomaticSegment);
                    if (rs2 ==null || rs2.Routepoints.Count < 2)
                    {
                        showWait("Cannot calculate second route segment", 3000);
                        p_waypoint.Position = p_oldposition;
                        ShowHideHybridRouteFromOverlayAutomaticById(rs2Id, true);
                        // Rolls back the end-point move made on a manual rs1, so both segments
                        // look as they did before the drag.
                        if (rs1rt != RouteTypes.HRautomaticSegment) { rs1.SetRoutepointPostion(rs1.Routepoints.Count - 1, p_oldposition); }
                        ShowHideHybridRouteFromOverlayAutomaticById(rs1Id, true);
                        // Takes the rebuilt rs1 back off the overlay, leaving only the restored
                        // original.
                        if (ovlHybridRoutesAutomatic.Routes.Contains(rs1) == true) { ovlHybridRoutesAutomatic.Routes.Remove(rs1); }
                        return;
                    }
                }
                else
                {
                    // A manual outgoing segment has its first point moved onto the new position.
                    rs2.SetRoutepointPostion(0, p_newPosition);
                    if (rs1rt == RouteTypes.HRautomaticSegment)
                    {
                        // When rs1 was freshly routed, the provider's route may end away from the
                        // dragged position, so the manual segment starts at rs1's actual end to
                        // keep the path joined.
                        rs2.SetRoutepointPostion(0, rs1.Routepoints[rs1.Routepoints.Count - 1].Position);
                    }
                }

                // Removes the original rs1 by its old id, then the copy put on the overlay earlier
                // by the new segment's id, so the segment stored in HrMain is drawn only once.
                removeHybridRouteFromOverlayAutomaticById(rs1Id);
                removeHybridRouteFromOverlayAutomaticById(rs1.UniqueId);
                HrMain.SetRouteSegmentByIndex(noOfWaypoint - 1, rs1);
                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(noOfWaypoint - 1));

                removeHybridRouteFromOverlayAutomaticById(rs2Id);
                HrMain.SetRouteSegmentByIndex(noOfWaypoint, rs2);
                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(noOfWaypoint));
                if (crossmapzzRunning == true) { cross4.syncRoute(rs2); }
                MainMapControl.Invalidate();
            }
            // Only reached on success; every failure path returns before this.
            SnapHrWaypointsToRoute();
            updateRouteDistanceLabel();
        }
        /// <summary>
        /// Handles a dragged route point inside a segment or the manual trail; the segment is
        /// redrawn but not requested again.
        /// </summary>
        private void MoveHrRoutepoint(RoutePoint p_routepoint, PointLatLng p_oldposition, PointLatLng p_newPosition)
        {
            int rpnumber = p_routepoint.Index;
            int rsnumber = HrMain.GetRouteSegmentIndexById(p_routepoint.SegmentId);
            if (mapIsMagnified) { magnifyMapTo(PointLatLng.Empty, 1000, false); }
            // SegmentId 0 marks a point of the manual trail, addressed by its Index in
            // HrManualRoutePointList; other ids are looked up as HrMain segments.
            if (p_routepoint.SegmentId == 0)
            {
                HrManualRoutePointList[p_routepoint.Index].Position = p_newPosition;
                renewHybridManualRoute();
            }
            else
            {
                // A negative id or an empty route leaves nothing to move, so the user is told and
                // nothing changes.
                if (HrMain.SegmentCount == 0 || p_routepoint.SegmentId < 0) { showWait("Cannot move routepoint", 2000); return; }

                // Moving the point changes the segment in HrMain; the old overlay route is then
                // replaced by the updated segment.
                HrMain.SetPointPosition(rsnumber, rpnumber, p_newPosition);
                removeHybridRouteFromOverlayAutomaticById(p_routepoint.SegmentId);
                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(rsnumber));
                if (crossmapzzRunning == true) { cross4.syncRoute(HrMain.GetRouteSegmentByIndex(rsnumber)); }
                MainMapControl.Invalidate();
            }
            SnapHrWaypointsToRoute();
            updateRouteDistanceLabel();
        }
        /// <summary>
        /// When the snap option is on, moves each waypoint onto the point where its segments
        /// actually start or end, as providers may start or end a route away from the clicked spot.
        /// </summary>
        private void SnapHrWaypointsToRoute()
        {
            if (hybridRouteSnapWaypointsToRoute == true && HrMain.SegmentCount > 0)
            {
                try
                {
                    PointLatLng p;
                    // Waypoint 0 takes the first point of segment 0; every later waypoint i+1
                    // takes the last point of segment i.
                    if (HrMain.GetSegmentPointsCountByIndex(0) > 1)
                    {
                        p = HrMain.GetRouteSegmentByIndex(0).Routepoints[0].Position;
                        HrMain.Waypoints[0].Position = p;
                        ovlHybridRoutesAutomatic.Markers[0].Position = p;
                    }
                    for (int i = 0; i < HrMain.SegmentCount; i++)
                    {
                        if(HrMain.GetSegmentPointsCountByIndex(i) > 1)
                        {
                            int count = HrMain.GetSegmentPointsCountByIndex(i);
                            p = HrMain.GetRouteSegmentByIndex(i).Routepoints[count - 1].Position;
                            HrMain.Waypoints[i + 1].Position = p;
                            // Assumes marker i on the overlay is waypoint i; any exception is
                            // reported with the code shown instead of being thrown.
                            ovlHybridRoutesAutomatic.Markers[i + 1].Position = p;
                        }
                    }
                }
                catch (Exception ff)
                {
                    infoBox.Display("Error MF5282: " + ff.Message);
                }
            }
        }
        /// <summary>
        /// Adds a manual trail point on the first call and then on every 12th call, unless p_always
        /// forces it. Example with p_always false: repeater 0 adds a point and becomes 1; the
        /// twelfth call takes it from 11 to 12 and resets it to 0, so the thirteenth call adds
        /// again.
        /// </summary>
        private void dropHRManualPoint(PointLatLng p_present, bool p_always)
        {
            if (repeater == 0 | p_always)
            {
                AddHrManualRoutepoint(p_present);
            }
            repeater++;
            // A forced drop also resets the counter, so the next unforced call adds a point too.
            if (repeater == 12 | p_always) { repeater = 0; }
        }
        /// <summary>
        /// Appends a point to the manual trail and redraws it.
        /// </summary>
        private void AddHrManualRoutepoint(PointLatLng p_point)
        {
            PointLatLng dropped = p_point;
            if (mapIsMagnified) { magnifyMapTo(PointLatLng.Empty, 1000, false); }
            // When a hybrid route exists, an empty trail is first seeded with a purple point at
            // the last waypoint, so the trail starts where the route ends; the dropped point is
            // then added after it.
            if (HrManualRoutePointList.Count == 0 && HrMain.Waypoints.Count > 0)
            {
                RoutePoint rp = new RoutePoint(HrMain.Waypoints[HrMain.Waypoints.Count - 1].Position, ValteLor.MakeGraphic.circle(7, Color.Purple, 15, 0, Color.White));
                HrManualRoutePointList.Add(rp);
                ovlHybridRouteManual.Markers.Add(rp);
            }
            // Still empty only when there are no waypoints; the dropped point then starts the
            // trail only if there are also no segments, otherwise it is ignored.
            if (HrManualRoutePointList.Count == 0)
            {
                if (HrMain.SegmentCount == 0)
                {
                    RoutePoint rp = RoutePoint.MakeHrManualRoutepoint(dropped, HrManualRoutePointList.Count);
                    HrManualRoutePointList.Add(rp);
                    ovlHybridRouteManual.Markers.Add(rp);
                }
            }
            else
            {
                RoutePoint rp = RoutePoint.MakeHrManualRoutepoint(dropped, HrManualRoutePointList.Count);
                HrManualRoutePointList.Add(rp);
                ovlHybridRouteManual.Markers.Add(rp);
            }

            renewHybridManualRoute();
        }
        /// <summary>
        /// Rebuilds the manual trail as one route from every point in HrManualRoutePointList.
        /// </summary>
        private void renewHybridManualRoute()
        {
            // The manual overlay is expected to hold only the trail route, so dropping its last
            // route removes the old trail before the new one is added.
            if (ovlHybridRouteManual.Routes.Count > 0)
            {
                ovlHybridRouteManual.Routes.RemoveAt(ovlHybridRouteManual.Routes.Count - 1);
            }
            List<PointLatLng> rPointList = geoTools.RoutepointListToPointLatLngList(HrManualRoutePointList);
            GeoRoute gRouteActual = new GeoRoute(rPointList, "Manual segment", RouteTypes.HRmanualPoints, "Manual");
            ovlHybridRouteManual.Routes.Add(gRouteActual);
            updateRouteDistanceLabel();
        }

        /// <summary>
        /// Adds a waypoint at a screen pixel, or at a given position when snapping to favourites is
        /// on; any exception is swallowed, so a failure adds nothing.
        /// </summary>
        private void AddHRWaypointFromXY(int p_x, int p_y, PointLatLng p_position, string p_name, string p_address, string p_description, Bitmap p_bitmap)
        {
            try
            {
                PointLatLng waypointindex;
                // PointLatLng.Empty means no favourite position was passed, so the clicked pixel
                // is converted instead.
                if (hybridRouteSnapWaypointsToFavourite == true && p_position != PointLatLng.Empty)
                {
                    waypointindex = p_position;
                }
                else
                {
                    waypointindex = MainMapControl.FromLocalToLatLng(p_x, p_y);
                }
                AddHRWaypoint(waypointindex, true, p_name, p_address, p_description, p_bitmap, false);
            }
            catch { }
        }

        /// <summary>
        /// Creates a waypoint marker at the end of the route and, if p_addSegment is set, requests
        /// the segment from the previous waypoint. With p_refreshBitmapOnly set it only re-adds an
        /// existing waypoint: no name dialog and no caller passes a segment then. All exceptions
        /// are swallowed.
        /// </summary>
        private void AddHRWaypoint(PointLatLng p_position, bool p_addSegment, string p_name, string p_address, string p_description, Bitmap p_bitmap, bool p_refreshBitmapOnly)
        {
            // Without a network no segment can be requested, so nothing is added.
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 2500);
                return;
            }

            try
            {
                WayPoint wp = new WayPoint("", p_position, 0d, p_bitmap, "HR");
                // The bitmap's Tag must hold a Point used as the marker offset; otherwise the cast
                // throws and the waypoint is silently not added.
                wp.Offset = (Point)wp.BackgroundImage.Tag;
                wp.Position = p_position;
                wp.Status = "a";
                // The new waypoint's index is the current count, keeping SequenceNr equal to list
                // position.
                wp.SequenceNr = HrMain.Waypoints.Count;
                wp.Use = "hrm";
                if (p_name != null && p_name != string.Empty)
                {
                    wp.Name = p_name;
                }
                else
                {
                    wp.Name = "Waypoint " + wp.SequenceNr.ToString();
                }
                if (p_address != null && p_address != string.Empty)
                {
                    wp.Address = p_address;
                }
                else
                {
                    wp.Address = "";
                }
                if (p_description != null && p_description != string.Empty)
                {
                    wp.Description = p_description;
                }
                else
                {
                    wp.Description = "";
                }

                // The dialog can change name, address and description; it is skipped when
                // waypoints are only being re-added.
                if (hybridRouteAskWaypointName == true && p_refreshBitmapOnly == false)
                {
                    waypointNameHR wptName = new waypointNameHR(wp.Position, wp.Name, wp.Address, wp.Description);
                    wptName.ShowDialog();
                    wp.Name = wptName.wpName;
                    wp.Address = wptName.wpAddress;
                    wp.Description = wptName.wpDescription;
                }
                wp = WayPoint.AddHrWaypointTooltip(wp);
                HrMain.AddWaypoint(wp);
                ovlHybridRoutesAutomatic.Markers.Add(wp);
                

                if (crossmapzzRunning == true) { cross4.syncHRouteWaypoints(); }
                if (mapIsMagnified) { magnifyMapTo(PointLatLng.Empty, 1000, false); }

                int waypointcount = HrMain.Waypoints.Count;
                if (waypointcount > 1 & p_addSegment)
                {
                    // Example: after adding the third waypoint the count is 3, so the segment runs
                    // from waypoint 1 to waypoint 2.
                    RouteSegment routesegmentToInsert = MakeRouteSegmentForHybridRouting(waypointcount - 2, HrMain.Waypoints[waypointcount - 2].Position, HrMain.Waypoints[waypointcount - 1].Position, RouteTypes.HRautomaticSegment);
                    // If no route is found, the new marker and waypoint are removed again, so a
                    // waypoint is never left without its segment.
                    if (routesegmentToInsert.Routepoints.Count < 2)
                    {
                        ovlHybridRoutesAutomatic.Markers.Remove(wp);
                        HrMain.Waypoints.RemoveAt(HrMain.Waypoints.Count - 1);
                        return;
                    }
                    // When more than one segment already exists and the new segment does not start
                    // at the previous segment's last point, that point is inserted at its start so
                    // the path has no gap.
                    if (HrMain.SegmentCount > 1)
                    {
                        int rsIndex = HrMain.SegmentCount - 1;
                        int rsPointCount = HrMain.GetSegmentPointsCountByIndex(rsIndex) ;
                        if(rsPointCount > 0)
                        {
                            PointLatLng pp = HrMain.GetRouteSegmentByIndex(rsIndex).Routepoints[rsPointCount - 1].Position;
                            if (routesegmentToInsert.Routepoints.Count > 0 && routesegmentToInsert.Routepoints[0].Position != pp)
                            {
                                routesegmentToInsert.Routepoints.Insert(0, new RoutePoint());
                                routesegmentToInsert.Routepoints[0].Position = pp;
                            }
                        }
                    }
                    HrMain.AddRouteSegment(routesegmentToInsert);
                    if (routesegmentToInsert.RouteProvider != "Unknown")
                    {
                        routesegmentToInsert.ToolTipText = routesegmentToInsert.RouteProvider + " route";
                    }
                    ovlHybridRoutesAutomatic.Routes.Add(routesegmentToInsert);
                    // Same snapping as SnapHrWaypointsToRoute, with extra bounds checks on the
                    // waypoint and marker lists.
                    if (hybridRouteSnapWaypointsToRoute == true && HrMain.HasSegments() && HrMain.SegmentCount > 0 && HrMain.SegmentHasPoints(0) && HrMain.GetSegmentPointsCountByIndex(0) > 1)
                    {
                        PointLatLng p = HrMain.GetRouteSegmentByIndex(0).Routepoints[0].Position;
                        HrMain.Waypoints[0].Position = p;
                        ovlHybridRoutesAutomatic.Markers[0].Position = p;

                        for (int i = 0; i < HrMain.SegmentCount; i++)
                        {
                            if (HrMain.GetSegmentPointsCountByIndex(i) > 0)
                            {
                                int ptCount = HrMain.GetSegmentPointsCountByIndex(i);
                                p = HrMain.GetRouteSegmentByIndex(i).Routepoints[ptCount - 1].Position;
                                if (i < HrMain.Waypoints.Count-1) { HrMain.Waypoints[i + 1].Position = p; }
                                if (ovlHybridRoutesAutomatic.Markers.Count > i)
                                {
                                    ovlHybridRoutesAutomatic.Markers[i + 1].Position = p;
                                }
                            }
                        }
                    }
                    updateRouteDistanceLabel();
                }
            }
            catch { }
        }

        public static RouteSegment newRouteSegment { get; set; }
        public static RouteSegment segmentRoute { get; set; }
        /// <summary>
        /// Requests a route between two points from the provider chosen in HybridRoutingProvider.
        /// The result is always built as an automatic segment; on failure a message is shown and an
        /// empty RouteSegment is returned, which callers detect by its point count being below two.
        /// </summary>
        private RouteSegment MakeRouteSegmentForHybridRouting(int p_sequenceNr, PointLatLng p_from, PointLatLng p_to, RouteTypes p_routeType)
        {
            List<PointLatLng> pointList = new List<PointLatLng>();
            // Coordinates are turned into strings for the provider requests.
            string fromLat = general.MakeWebStringFromDouble(p_from.Lat);
            string fromLng = general.MakeWebStringFromDouble(p_from.Lng);
            string toLat = general.MakeWebStringFromDouble(p_to.Lat);
            string toLng = general.MakeWebStringFromDouble(p_to.Lng);
            string usedProvider = "Unknown";
            RouteSegment rs;
            try
            {
                // In "Select route" mode all three providers are queried and drawn in the compare
                // overlay, and the user picks one in a dialog.
                if (HybridRoutingProvider == "Select route")
                {
                    GeoRoute gRouteMapquest = new GeoRoute(makeMapquestXML(hybridRoutingFinalMapquestKeyword, fromLat, fromLng, toLat, toLng, false), "Mapquest route", RouteTypes.HRMapquestRoute, "Mapquest");
                    ovlHybridRouteCompareAll.Routes.Add(gRouteMapquest);
                    GeoRoute gRouteDirections = new GeoRoute(makeGoogleRoute(hybridRoutingFinalGoogleKeyword, fromLat, fromLng, toLat, toLng), "Google route", RouteTypes.HRGoogleRoute, "Google");
                    ovlHybridRouteCompareAll.Routes.Add(gRouteDirections);
                    GeoRoute gRouteBing = new GeoRoute(makeBingXML(hybridRoutingFinalBingKeyword, "&optimize=time", fromLat, fromLng, toLat, toLng), "Bing route", RouteTypes.HRBingRoute, "Bing");
                    ovlHybridRouteCompareAll.Routes.Add(gRouteBing);
                    selectHybridRoute selRoute = new selectHybridRoute(gRouteMapquest, gRouteBing, gRouteDirections);
                    DialogResult rname = selRoute.ShowDialog();
                    // The comparison routes are cleared whatever the user chose; cancelling leaves
                    // the point list empty.
                    ovlHybridRouteCompareAll.Routes.Clear();
                    if (rname == DialogResult.OK)
                    {
                        pointList = selRoute.SelectedRoute.Points;
                        usedProvider = selRoute.chosen;
                    }
                }
                else
                {
                    // A provider name not listed leaves the point list empty, which ends in the
                    // failure path below.
                    switch (HybridRoutingProvider)
                    {
                        case "Select route":
                            break;
                        case "Mapquest":
                            pointList = makeMapquestXML(hybridRoutingFinalKeyword, fromLat, fromLng, toLat, toLng, false);
                            usedProvider = HybridRoutingProvider;
                            break;
                        case "Bing":
                            pointList = makeBingXML(hybridRoutingFinalKeyword, "&optimize=time", fromLat, fromLng, toLat, toLng);
                            usedProvider = HybridRoutingProvider;
                            break;
                        case "Google":
                            pointList = makeGoogleRoute(hybridRoutingFinalKeyword, fromLat, fromLng, toLat, toLng);
                            usedProvider = HybridRoutingProvider;
                            break;
                    }
                }
            }
            catch { }
            // Any exception while requesting is swallowed, so all errors end up as an empty list
            // here.
            if (pointList.Count > 1)
            {
                rs = new RouteSegment(pointList, "Route segment", RouteTypes.HRautomaticSegment, usedProvider);
            }
            else
            {
                infoBox.Display("Cannot calculate route segment");
                rs = new RouteSegment();
            }
            return rs;
        }
        private void RemoveHybridRouteWaypoint_Click(object sender, EventArgs e)
        {
            RemoveHRWaypoint(clickedHrWaypoint);
        }

        /// <summary>
        /// Removes a waypoint and fixes the segments around it; the route is removed altogether
        /// when only one waypoint is left.
        /// </summary>
        private void RemoveHRWaypoint(WayPoint p_marker)
        {
            // RefreshHRWaypointNumbers re-adds every waypoint through AddHRWaypoint, which returns
            // without adding when there is no network, so without this check the waypoints would
            // be lost.
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 2500);
                return;
            }
            int wptnumber = p_marker.SequenceNr;
            if (HrMain.Waypoints.Count == 1)
            {
                removeHybridRoute();
                return;
            }
            else if (wptnumber == HrMain.Waypoints.Count - 1) // last
            {
                // For the last waypoint only its incoming segment, at index wptnumber - 1, is
                // removed; the id returned is used to clear it from the overlay.
                removeHRWaypointFromHybridRoute(wptnumber);
                RefreshHRWaypointNumbers();
                int rsId = HrMain.RemoveRouteSegmentByIndex(wptnumber - 1);
                removeHybridRouteFromOverlayAutomaticById(rsId);
                return;
            }
            else if (wptnumber == 0) // first
            {
                // For the first waypoint its outgoing segment 0 is removed.
                removeHRWaypointFromHybridRoute(wptnumber);
                RefreshHRWaypointNumbers();
                int rsId = HrMain.RemoveRouteSegmentByIndex(wptnumber);
                removeHybridRouteFromOverlayAutomaticById(rsId);
                return;
            }
            else // in between
            {
                // For an inner waypoint the two segments around it are merged into one that runs
                // from the previous to the next waypoint.
                removeHRWaypointFromHybridRoute(wptnumber);
                RefreshHRWaypointNumbers();
                RouteSegment rs1 = HrMain.GetRouteSegmentByIndex(wptnumber - 1);
                RouteSegment rs2 = HrMain.GetRouteSegmentByIndex(wptnumber);
                int rs1Id = rs1.UniqueId;
                int rs2Id = rs2.UniqueId;
                removeHybridRouteFromOverlayAutomaticById(rs1Id);
                removeHybridRouteFromOverlayAutomaticById(rs2Id);
                // After removal, index wptnumber holds the outgoing segment; its points are
                // appended to the incoming segment before it is removed.
                List<RoutePoint> cmm = HrMain.GetRouteSegmentByIndex(wptnumber).Routepoints;
                HrMain.AddRoutepoints(wptnumber - 1, cmm);
                HrMain.RemoveRouteSegmentByIndex(wptnumber);
                // Two manual segments join without any routing, so no recalculation is offered.
                if (rs1.RouteType == RouteTypes.HRmanualSegment && rs2.RouteType == RouteTypes.HRmanualSegment)
                {
                    ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(wptnumber - 1));
                    return;
                }

                ovlHybridRoutesAutomatic.Routes.Add(HrMain.GetRouteSegmentByIndex(wptnumber - 1));

                DialogResult rname = infoBox.Display("Do you want to recalculate the route around the \nremoved waypoint or leave it like it is now?", "Recalculate route segments?",
                    "Recalculate", DialogResult.Yes, "Don't recalculate", DialogResult.No, 1);
                if (rname == DialogResult.Yes)
                {
                    // After removal, index wptnumber holds the waypoint that followed the removed
                    // one; moving it onto its own position makes MoveHrWaypoint request the merged
                    // segment, and the segment after it if automatic, again.
                    MoveHrWaypoint(HrMain.Waypoints[wptnumber], HrMain.Waypoints[wptnumber].Position, HrMain.Waypoints[wptnumber].Position);
                }
            }
        }

        /// <summary>
        /// Removes a waypoint and renumbers the rest so SequenceNr again equals list position.
        /// </summary>
        private void removeHRWaypointFromHybridRoute(int p_index)
        {
            HrMain.Waypoints.RemoveAt(p_index);
            for (int i = 0; i < HrMain.Waypoints.Count; i++)
            {
                HrMain.Waypoints[i].SequenceNr = i;
            }
        }

        /// <summary>
        /// Rebuilds every waypoint marker so the numbered bitmaps match the new order. Markers and
        /// waypoints are cleared and each is re-added through AddHRWaypoint without a segment or
        /// dialog; the segments in HrMain are not changed.
        /// </summary>
        private void RefreshHRWaypointNumbers()
        {
            ovlHybridRoutesAutomatic.Markers.Clear();
            List<WayPoint> wayPointListTmp = new List<WayPoint>();
            wayPointListTmp.AddRange(HrMain.Waypoints);
            HrMain.Waypoints.Clear();
            for (int i = 0; i < wayPointListTmp.Count; i++)
            {
                WayPoint existingWp = wayPointListTmp[i];
                // The new bitmap shows index i, and the sequence number is set from the list
                // count, so both follow the new order.
                AddHRWaypoint(existingWp.Position, false, existingWp.Name, existingWp.Address, existingWp.Description, ValteLor.MakeGraphic.numberBitmap("HRwpt", i), true);
            }
        }

        private void InsertHRWaypoint_Click(object sender, EventArgs e)
        {
            InsertHRWaypoint();
        }


        #endregion
    }
}
