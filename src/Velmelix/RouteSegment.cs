/*
 * Defines one route segment as a GeoRoute that keeps a list of RoutePoint markers alongside the
 * inherited Points list of positions; entry i in each list describes the same point. Each
 * constructor that takes points draws a random UniqueId and writes it into every marker's
 * SegmentId. It then builds whichever of the two lists it was not given from the other. The type
 * enumerates as a one-item sequence containing itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GMap.NET;

namespace velmelix
{
    public class RouteSegment : ValteLor.GeoRoute, IEnumerable<RouteSegment>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Yields only this segment, so a foreach over a segment runs exactly once.
        /// </summary>
        public IEnumerator<RouteSegment> GetEnumerator()
        {
            yield return this;
        }

        public List<RoutePoint> Routepoints { get; set; }

        /// <summary>
        /// Leaves Routepoints null and draws no UniqueId; RouteSegmentClone fills in the list
        /// itself.
        /// </summary>
        public RouteSegment() : base("") { }

        public RouteSegment(String p_name, ValteLor.RouteTypes p_routeType) : base(p_name)
        {
            this.UniqueId = ValteLor.GeoRoute.GetRandomNumber();
            this.Name = p_name;
            this.Routepoints = new List<RoutePoint>();
            this.RouteType = p_routeType;
        }

        public RouteSegment(List<RoutePoint> p_points, String p_name, ValteLor.RouteTypes p_routeType, String p_routeProvider) : base(p_name)
        {
            this.UniqueId = ValteLor.GeoRoute.GetRandomNumber();
            foreach (RoutePoint rp in p_points)
            {
                rp.SegmentId = this.UniqueId;
            }
            this.Name = p_name;
            // The list is copied, but the markers in it are shared with the caller and have their
            // SegmentId overwritten above.
            this.Routepoints = new List<RoutePoint>(p_points);
            this.Points = this.RoutepointListToPointLatLngList(p_points);
            this.RouteType = p_routeType;
            this.RouteProvider = p_routeProvider;
        }

        /// <summary>
        /// Markers are made by MakeHrManualRoutepoint and numbered 0, 1, 2 and so on in input
        /// order, while the caller's list itself becomes Points.
        /// </summary>
        public RouteSegment(List<PointLatLng> p_points, String p_name, ValteLor.RouteTypes p_routeType, String p_routeProvider) : base(p_points, p_name)
        {
            List<RoutePoint> pointsFromLatLng = PointLatLngListToRoutepointList(p_points);
            this.UniqueId = ValteLor.GeoRoute.GetRandomNumber();
            foreach (RoutePoint rp in pointsFromLatLng)
            {
                rp.SegmentId = this.UniqueId;
            }
            this.Name = p_name;
            this.Routepoints = pointsFromLatLng;
            this.Points = p_points;
            this.RouteType = p_routeType;
            this.RouteProvider = p_routeProvider;
        }

        public RouteSegment(List<RoutePoint> p_points, String p_name, String p_description, ValteLor.RouteTypes p_routeType, String p_routeProvider) : base(p_name)
        {
            this.UniqueId = ValteLor.GeoRoute.GetRandomNumber();
            foreach (RoutePoint rp in p_points)
            {
                rp.SegmentId = this.UniqueId;
            }
            this.Name = p_name;
            this.Description = p_description;
            this.Routepoints = new List<RoutePoint>(p_points);
            this.Points = this.RoutepointListToPointLatLngList(p_points);
            this.RouteType = p_routeType;
            this.RouteProvider = p_routeProvider;
        }

        /// <summary>
        /// Appends to both lists together to keep them parallel; IsHitTestVisible lets the map
        /// report mouse hits on the new marker.
        /// </summary>
        public void AddManualRoutepoint(PointLatLng p_position)
        {
            RoutePoint rPoint = new RoutePoint(p_position, ValteLor.MakeGraphic.circle(7, System.Drawing.Color.DodgerBlue, 15, 0.0f, System.Drawing.Color.White));
            rPoint.SegmentId = this.UniqueId;
            rPoint.IsHitTestVisible = true;
            this.Routepoints.Add(rPoint);
            this.Points.Add(p_position);
        }

        /// <summary>
        /// A negative index is ignored; an index at or past the end throws from the list indexer.
        /// </summary>
        public void SetRoutepointPostion(int p_pointIndex, PointLatLng p_position)
        {
            if(p_pointIndex < 0) { return; }
            this.Routepoints[p_pointIndex].Position = p_position;
            this.Points[p_pointIndex] = p_position;
        }

        private List<RoutePoint> PointLatLngListToRoutepointList(List<PointLatLng> p_points)
        {
            List<RoutePoint> result = new List<RoutePoint>();
            int i = 0;
            foreach(PointLatLng point in p_points)
            {
                RoutePoint rp = RoutePoint.MakeHrManualRoutepoint(point, i);
                result.Add(rp);
                i++;
            }
            return result;
        }

        /// <summary>
        /// Copies each marker's latitude and longitude into a new PointLatLng, in list order.
        /// </summary>
        private List<PointLatLng> RoutepointListToPointLatLngList(List<RoutePoint> p_points)
        {
            List<PointLatLng> result = new List<PointLatLng>();
            foreach (RoutePoint rp in p_points)
            {
                PointLatLng point = new PointLatLng();
                point.Lat = rp.Position.Lat;
                point.Lng = rp.Position.Lng;
                result.Add(point);
            }
            return result;
        }

        /// <summary>
        /// Markers are copied only when there are at least two, so a one-point segment clones with
        /// no markers. The clone's UniqueId is not set here, and each cloned marker keeps the old
        /// SegmentId.
        /// </summary>
        public RouteSegment RouteSegmentClone()
        {
            RouteSegment segment = new RouteSegment();
            segment.Name = Name;
            segment.Description = Description;
            segment.Routepoints = new List<RoutePoint>();
            if(this.Routepoints.Count > 1)
            {
                foreach (RoutePoint rp in this.Routepoints)
                {
                    segment.Routepoints.Add(rp.RoutepointClone());
                    segment.Points.Add(rp.Position);
                }
            }
            segment.RouteType = RouteType;
            segment.RouteProvider = this.RouteProvider;
            return segment;
        }

        /// <summary>
        /// The non-generic form forwards to the generic enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
