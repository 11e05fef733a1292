/*
 * Defines the map marker used for route points: a GMarkerGoogle that also carries a random Id, its
 * place within a segment (Index), its segment's UniqueId (SegmentId), an elevation and the bitmap
 * it was drawn with. Route and RouteSegment maintain Index and SegmentId. This class sets them
 * itself only in MakeHrManualRoutepoint and RoutepointClone.
 */
using System;
using System.Drawing;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{
    public class RoutePoint : GMarkerGoogle
    {
        /// <summary>
        /// Shared by every instance; GetRandomNumber locks on it because Random is not thread-safe.
        /// </summary>
        public static readonly Random RandomInstance = new Random();

        public int Id { get; set; }
        public int Index { get; set; }
        public int SegmentId { get; set; }
        public double Elevation { get; set; }
        /// <summary>
        /// Kept so RoutepointClone can make its own copy of the image.
        /// </summary>
        public Image BackImage { get; set; }

        public RoutePoint() : base (new PointLatLng(0,0), GMarkerGoogleType.none)
        {
            this.Id = RoutePoint.GetRandomNumber();
        }

        public RoutePoint(PointLatLng p_point, GMarkerGoogleType p_gmarker) : base(p_point, p_gmarker)
        {
            this.Id = RoutePoint.GetRandomNumber();
        }

        public RoutePoint(double p_lat, double p_lon, Bitmap p_bitmap) : base(new PointLatLng(p_lat, p_lon), p_bitmap)
        {
            this.Id = RoutePoint.GetRandomNumber();
            this.BackImage = p_bitmap;
        }

        public RoutePoint(PointLatLng p_point, Bitmap p_bitmap) : base(p_point, p_bitmap)
        {
            this.Id = RoutePoint.GetRandomNumber();
            this.BackImage = p_bitmap;
            // A Point stored in the bitmap's Tag becomes the marker's drawing offset; any other
            // non-null Tag type makes the unboxing cast throw InvalidCastException.
            if (BackImage.Tag != null)
            {
                Offset = (Point)BackImage.Tag;
            }
        }
        public RoutePoint(PointLatLng p_point, Bitmap p_bitmap, int p_sequencenr) : base(p_point, p_bitmap)
        {
            this.Id = RoutePoint.GetRandomNumber();
            this.BackImage = p_bitmap;
        }
        public RoutePoint(PointLatLng p_point, Bitmap p_bitmap, int p_sequencenr, double p_elevation) : base(p_point, p_bitmap)
        {
            this.Id = RoutePoint.GetRandomNumber();
            this.BackImage = p_bitmap;
            this.Elevation = p_elevation;
        }

        /// <summary>
        /// Random.Next gives a nonnegative int below int.MaxValue. Values are not checked against
        /// earlier ones, so two markers can share an Id.
        /// </summary>
        public static int GetRandomNumber()
        {
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }

        /// <summary>
        /// Builds the purple circle marker for manual segments, with a tooltip reading "Point n"
        /// that appears on mouse-over.
        /// </summary>
        public static RoutePoint MakeHrManualRoutepoint(PointLatLng p_position, int p_index)
        {
            RoutePoint rPoint = new RoutePoint(p_position, ValteLor.MakeGraphic.circle(9, Color.Purple, 15, 1.0f, Color.White));
            rPoint.Index = p_index;
            rPoint.ToolTip = new GMap.NET.WindowsForms.GMapToolTip(rPoint);
            rPoint.ToolTip.Stroke = new Pen(Color.DarkOrchid, 1);
            rPoint.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
            rPoint.ToolTip.Format.Alignment = System.Drawing.StringAlignment.Near;
            rPoint.ToolTipText = "Point " + rPoint.Index.ToString();
            rPoint.ToolTipMode = MarkerTooltipMode.OnMouseOver;
            return rPoint;
        }

        /// <summary>
        /// The clone gets a new Id and its own bitmap copy. Position, Elevation and SegmentId are
        /// copied across, while Index keeps its default of 0.
        /// </summary>
        public RoutePoint RoutepointClone()
        {
            double lat = Position.Lat;
            double lng = Position.Lng;
            Bitmap bitmap = new Bitmap(this.BackImage);
            RoutePoint rPoint = new RoutePoint(new PointLatLng(lat, lng), bitmap);
            rPoint.Elevation = this.Elevation;
            rPoint.SegmentId = this.SegmentId;
            return rPoint;
        }
    }
}
