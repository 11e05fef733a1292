/*
 * Holds one map route as an ordered list of RouteSegment objects plus a list of waypoints, and
 * edits it by segment index, point index or segment UniqueId. Each RoutePoint stores its segment's
 * UniqueId in SegmentId and its place in that segment in Index, while each segment's Index mirrors
 * its place in Segments. Where a change would break these links, the editing methods restore them
 * with ReIndexRouteSegments or ReindexRoutepoints. Some methods instead rebuild the segment
 * through its constructor and copy the old UniqueId and Index back. Rebuilding regenerates the
 * segment's Points list from the marker positions, which keeps the two lists in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GMap.NET;
using GMap.NET.WindowsForms;

namespace velmelix
{
    public class Route
    {
        public string Name { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Stored as given by a constructor or caller; no method here computes it from the points,
        /// and Clear sets it back to 0.
        /// </summary>
        public double Length { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Protected so outside code goes through the index-based methods below, although
        /// GetSegmentsList still hands out this same list.
        /// </summary>
        protected List<RouteSegment> Segments { get; set; }
        public int SegmentCount { get { return this.Segments.Count; } }
        public List<WayPoint> Waypoints { get; set; }

        public Route()
        {
            Segments = new List<RouteSegment>();
            Waypoints = new List<WayPoint>();
        }

        /// <summary>
        /// The caller's segment list is stored by reference, not copied, so later changes the
        /// caller makes to it show up in this route.
        /// </summary>
        public Route(List<RouteSegment> p_segments, String p_name, String p_curveId)
        {
            this.Name = p_name;
            this.Id = p_curveId;
            this.Segments = p_segments;
            this.Waypoints = new List<WayPoint>();
        }

        public Route(List<RouteSegment> p_segments, String p_name, String p_description, String p_curveId)
        {
            this.Name = p_name;
            this.Id = p_curveId;
            this.Description = p_description;
            this.Segments = p_segments;
            this.Waypoints = new List<WayPoint>();
        }

        public Route(List<RouteSegment> p_segments, String p_name, String p_description, double p_length, String p_curveId)
        {
            this.Name = p_name;
            this.Id = p_curveId;
            this.Description = p_description;
            this.Length = p_length;
            this.Segments = p_segments;
            this.Waypoints = new List<WayPoint>();
        }

        /// <summary>
        /// Deep-copies the segments through RouteSegmentClone, so the copy's markers and bitmaps
        /// are separate objects. Waypoints stays the empty list made by the parameterless
        /// constructor.
        /// </summary>
        public Route RouteClone()
        {
            Route route = new Route();
            route.Name = Name;
            route.Id = Id;
            route.Length = this.Length;
            route.Description = this.Description;
            route.Segments = new List<RouteSegment>();
            foreach (RouteSegment segment in Segments)
            {
                route.Segments.Add(segment.RouteSegmentClone());
            }
            return route;
        }

        /// <summary>
        /// Flattens every segment's markers into one list of positions, ordered by segment and then
        /// by point; an empty route gives an empty list.
        /// </summary>
        public List<PointLatLng> GetAllSegmentPoints()
        {
            List<PointLatLng> result = new List<PointLatLng>();
            foreach (RouteSegment segment in Segments)
            {
                foreach(RoutePoint rp in segment.Routepoints)
                {
                    result.Add(((GMapMarker)rp).Position);
                }
            }
            return result;
        }

        public void Clear()
        {
            Segments.Clear();
            Waypoints.Clear();
            Description = "";
            Id = "";
            Length = 0;
            Name = "";
        }

#region "Route segments"

        /// <summary>
        /// Stores a rebuilt copy of p_segment at p_index. The constructor copies the marker list
        /// and rebuilds Points; the original UniqueId then replaces the fresh random one, and every
        /// marker's SegmentId is pointed back at it. The returned id therefore equals
        /// p_segment.UniqueId. p_index must already exist, because indexer assignment cannot
        /// append.
        /// </summary>
        public int SetRouteSegmentByIndex(int p_index, RouteSegment p_segment)
        {
            RouteSegment seg = new RouteSegment(p_segment.Routepoints, p_segment.Name, p_segment.Description, p_segment.RouteType, "");
            seg.UniqueId = p_segment.UniqueId;
            seg.Index = p_index;
            for(int i = 0, count = seg.Routepoints.Count; i < count; i++)
            {
                seg.Routepoints[i].SegmentId = seg.UniqueId;
            }
            Segments[p_index] = seg;
            return this.Segments[p_index].UniqueId;
        }

        /// <summary>
        /// Sets any public property of the segment by name through reflection. An unknown name
        /// leaves propInfo null, so SetValue throws NullReferenceException; a value of the wrong
        /// type makes SetValue throw ArgumentException.
        /// </summary>
        public void SetRouteSegmentPropertyByIndex(int p_index, String p_propertyName, Object p_value)
        {
            Type type = this.Segments[p_index].GetType();
            System.Reflection.PropertyInfo propInfo = type.GetProperty(p_propertyName);
            propInfo.SetValue(this.Segments[p_index], p_value, null);
        }

        public void SetRouteType(int p_index, ValteLor.RouteTypes p_type)
        {
            this.Segments[p_index].RouteType = p_type;
            this.Segments[p_index].Stroke = ValteLor.GeoRoute.MakeRoutePen(p_type);
        }

        /// <summary>
        /// Moves one marker, then rebuilds the segment so Points is regenerated from the marker
        /// positions. Index and UniqueId are copied across so lookups by index and by id still find
        /// it.
        /// </summary>
        public void SetPointPosition(int p_segmentIndex, int p_pointIndex, PointLatLng p_position)
        {
            Segments[p_segmentIndex].SetRoutepointPostion(p_pointIndex, p_position);
            RouteSegment seg = new RouteSegment(Segments[p_segmentIndex].Routepoints, Segments[p_segmentIndex].Name, Segments[p_segmentIndex].Description, Segments[p_segmentIndex].RouteType, "");
            seg.Index = Segments[p_segmentIndex].Index;
            seg.UniqueId = Segments[p_segmentIndex].UniqueId;
            for (int i = 0, count = seg.Routepoints.Count; i < count; i++)
            {
                seg.Routepoints[i].SegmentId = seg.UniqueId;
            }
            Segments[p_segmentIndex] = seg;
        }

        public void AddRouteSegment(RouteSegment p_segment)
        {
            // The new segment's Index is the count before adding, so it matches the position it
            // lands at: with two segments already present it gets 2.
            p_segment.Index = this.SegmentCount;
            this.Segments.Add(p_segment);
            int index = this.Segments.Count - 1;
            int segId = this.Segments[index].UniqueId;
            // Only HRmanualSegment markers get restamped and a suffix, turning a tooltip of "Point
            // 0" into "Point 0 of segment 2"; other types keep what their constructor set.
            if (p_segment.RouteType == ValteLor.RouteTypes.HRmanualSegment)
            {
                foreach(RoutePoint rp in this.Segments[index].Routepoints)
                {
                    rp.SegmentId = segId;
                    rp.ToolTipText += " of segment " + index.ToString();
                }
            }
        }

        /// <summary>
        /// Every segment after p_index moves up by one, so all Index values are rewritten after the
        /// insert.
        /// </summary>
        public void InsertRouteSegment(RouteSegment p_segment, int p_index)
        {
            this.Segments.Insert(p_index, p_segment);
            this.ReIndexRouteSegments();
        }

        /// <summary>
        ///  Removes routesegment and returns unique id of this segment
        /// </summary>
        /// <param name="p_index"></param>
        /// <returns></returns>
        public int RemoveRouteSegmentByIndex(int p_index)
        {
            int id = this.Segments[p_index].UniqueId;
            this.Segments.RemoveAt(p_index);
            this.ReIndexRouteSegments();
            return id;
        }

        /// <summary>
        /// Removing the last segment leaves all others at their positions, so no reindexing is
        /// needed. On an empty route the index is -1, and the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int RemoveLastRouteSegment()
        {
            int id = this.Segments[this.SegmentCount - 1].UniqueId;
            this.Segments.RemoveAt(this.SegmentCount - 1);
            return id;
        }

        public void ClearRouteSegments()
        {
            this.Segments.Clear();
        }

        public int GetRouteSegmentIdByIndex(int p_index)
        {
            return this.Segments[p_index].UniqueId;
        }

        /// <summary>
        /// An empty route gives -1 here rather than an exception.
        /// </summary>
        public int GetLastRouteSegmentId()
        {
            if (this.SegmentCount > 0)
            {
                return this.Segments[this.SegmentCount - 1].UniqueId;
            }
            return -1;
        }

        /// <summary>
        /// Linear search that returns the first position whose UniqueId matches, or -1 when none
        /// does.
        /// </summary>
        public int GetRouteSegmentIndexById(int p_id)
        {
            int result = -1;
            for(int i = 0; i < this.SegmentCount; i++)
            {
                if(this.Segments[i].UniqueId == p_id)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        public RouteSegment GetRouteSegmentByIndex(int p_index)
        {
            return this.Segments[p_index];
        }

        public int GetSegmentPointsCountByIndex(int p_index)
        {
            return this.Segments[p_index].Routepoints.Count;
        }

        public PointLatLng GetRoutepointPosition(int p_segIndex, int p_pointIndex)
        {
            return this.Segments[p_segIndex].Routepoints[p_pointIndex].Position;
        }

        private void ReIndexRouteSegments()
        {
            for (int i = 0; i < this.SegmentCount; i++)
            {
                this.Segments[i].Index = i;
            }
        }

        /// <summary>
        /// Makes each marker's Index match its list position, which RemoveRoutepoint relies on, and
        /// rewrites SegmentId and the tooltip. For example, the fourth marker of the second segment
        /// reads "Point 3 of segment 1".
        /// </summary>
        private void ReindexRoutepoints(int p_segmentIndex)
        {
            for(int i = 0, count=this.Segments[p_segmentIndex].Routepoints.Count; i<count;i++)
            {
                this.Segments[p_segmentIndex].Routepoints[i].Index = i;
                this.Segments[p_segmentIndex].Routepoints[i].SegmentId = this.Segments[p_segmentIndex].UniqueId;
                this.Segments[p_segmentIndex].Routepoints[i].ToolTipText = "Point " + i.ToString() + " of segment " + p_segmentIndex.ToString();
            }
        }

        /// <summary>
        /// Returns false only when the list is null; an empty list still gives true.
        /// </summary>
        public bool HasSegments()
        {
            if(this.Segments == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False when the slot holds null or the segment has no markers; p_index itself must be in
        /// range.
        /// </summary>
        public bool SegmentHasPoints(int p_index)
        {
            if (this.Segments[p_index] == null || this.Segments[p_index].Routepoints.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds additional routepoint to RouteSegment
        /// </summary>
        /// <param name="p_segIndex"></param>
        /// <param name="p_points"></param>
        public void AddRoutepoints(int p_segIndex, List<RoutePoint> p_points)
        {
            // The rebuilt segment keeps its old UniqueId and Index, so ids stored elsewhere
            // still match it.
            this.Segments[p_segIndex].Routepoints.AddRange(p_points);
            // AddRange filled only Routepoints, so rebuilding through the constructor regenerates
            // Points from all the markers and keeps both lists the same length.
            RouteSegment seg = new RouteSegment(this.Segments[p_segIndex].Routepoints, this.Segments[p_segIndex].Name, this.Segments[p_segIndex].Description, this.Segments[p_segIndex].RouteType, "");
            seg.UniqueId = this.Segments[p_segIndex].UniqueId;
            seg.Index = this.Segments[p_segIndex].Index;
            this.Segments[p_segIndex] = seg;
            this.ReindexRoutepoints(p_segIndex);
        }

        /// <summary>
        /// Inserts into Routepoints and Points at the same index so the lists stay parallel, then
        /// renumbers the markers.
        /// </summary>
        public void InsertRoutepoint(int p_segIndex, int p_pointIndex, RoutePoint p_routepoint)
        {
            p_routepoint.SegmentId = Segments[p_segIndex].UniqueId;
            this.Segments[p_segIndex].Routepoints.Insert(p_pointIndex, p_routepoint);
            this.Segments[p_segIndex].Points.Insert(p_pointIndex, p_routepoint.Position);
            this.ReindexRoutepoints(p_segIndex);
        }

        /// <summary>
        /// Finds the segment through the marker's SegmentId and removes the same index from both
        /// parallel lists, so the marker's Index must be current. An id below 1 returns without any
        /// change. An id not in this route makes the lookup return -1, and the indexer then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveRoutepoint(RoutePoint p_routepoint)
        {
            int segmentId = p_routepoint.SegmentId;
            if(segmentId < 1)
            {
                return;
            }
            int index = this.GetRouteSegmentIndexById(segmentId);
            this.Segments[index].Routepoints.RemoveAt(p_routepoint.Index);
            this.Segments[index].Points.RemoveAt(p_routepoint.Index);
            this.ReindexRoutepoints(index);
        }

        public List<RoutePoint> GetAllRoutepoints()
        {
            List<RoutePoint> result = new List<RoutePoint>();
            foreach(RouteSegment s in Segments)
            {
                result.AddRange(s.Routepoints);
            }
            return result;
        }

        /// <summary>
        /// Returns the live list, not a copy; changes made through it skip the reindexing done by
        /// the methods above.
        /// </summary>
        public List<RouteSegment> GetSegmentsList()
        {
            return this.Segments;
        }

#endregion

        public bool UpdateElevations()
        {
            trackElevationListGoogle elevation = new trackElevationListGoogle();
            return false;
        }


        /// <summary>
        /// SequenceNr is the count before adding, so numbering starts at 0; the third waypoint gets
        /// 2, and that value is returned.
        /// </summary>
        public int AddWaypoint(WayPoint p_waypoint)
        {
            p_waypoint.SequenceNr = this.Waypoints.Count;
            this.Waypoints.Add(p_waypoint);
            return p_waypoint.SequenceNr;
        }
    }

}
