/*
 * A map marker for GMap.NET that draws its own image and carries route data such as name, address,
 * elevation, status and a curve identifier. Each constructor gives the marker a random Id from one
 * shared Random behind a lock. WaypointClone copies a marker field by field, including its Id.
 * AddHrWaypointTooltip attaches a hover tooltip whose text is built from the marker's name,
 * address, description and position.
 */
using System;
using System.Drawing;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{

    /// <summary>
    /// Derives from GMarkerGoogle so GMap.NET can place, hit-test and render it as a normal marker,
    /// while OnRender replaces the base drawing.
    /// </summary>
    public class WayPoint : GMarkerGoogle
    {
//---- propperties -------------------------------------------------------------
        public int Id { get; set; }
        public int SequenceNr { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }
        public Image BackgroundImage { get; set; }
        public double Elevation { get; set; }
        public string Status { get; set; }
        public string Use { get; set; }
        public string CurveId { get; set; }
        /// <summary>
        /// A single Random for every instance, so Ids created close together do not come from
        /// generators seeded at the same moment.
        /// </summary>
        public static readonly Random RandomInstance = new Random();

//---- constructors ------------------------------------------------------------
        public WayPoint() : base(new PointLatLng( 0, 0 ), GMarkerGoogleType.none)
        {
            Id = GetRandomNumber();
        }

        public WayPoint(PointLatLng p_point, Bitmap p_bitmap) : base(p_point, p_bitmap)
        {
            Id = GetRandomNumber();
            IsHitTestVisible = true;
            IsHitTestVisible = true;
            Elevation = 0;
            BackgroundImage = p_bitmap;
            CurveId = "";
        }

        public WayPoint(string p_name, PointLatLng p_point, Bitmap p_bitmap) : base(p_point, p_bitmap)
        {
            Id = GetRandomNumber();
            Name = p_name;
            Elevation = 0;
            BackgroundImage = p_bitmap;
            CurveId = "";
        }

        public WayPoint(string p_name, PointLatLng p_point, Bitmap p_bitmap, System.Drawing.Point p_offset) : base(p_point, p_bitmap)
        {
            Id = GetRandomNumber();
            Name = p_name;
            Elevation = 0;
            BackgroundImage = p_bitmap;
            CurveId = "";
            // Moves the drawn image by this many pixels from the marker's projected position.
            Offset = p_offset;
        }

        public WayPoint( string p_name, double p_lat, double p_lon, double p_elevation, Bitmap p_bitmap, string p_curveId ) : base( new PointLatLng( p_lat, p_lon), p_bitmap )
        {
            Id = GetRandomNumber();
            Elevation = p_elevation;
            BackgroundImage = p_bitmap;
            CurveId = p_curveId;
        }

        public WayPoint( string p_name, PointLatLng p_point, double p_elevation, Bitmap p_bitmap, string p_curveId ) : base(p_point, p_bitmap)
        {
            Id = GetRandomNumber();
            Elevation = p_elevation;
            BackgroundImage = p_bitmap;
            CurveId = p_curveId;
        }

//---- functions ---------------------------------------------------------------
        public override void OnRender( Graphics g )
        {
            // Draws BackgroundImage at the marker's on-screen position, stretched or shrunk to the
            // marker's Size.
            g.DrawImage( BackgroundImage, LocalPosition.X, LocalPosition.Y, Size.Width, Size.Height);
        }

        public static int GetRandomNumber()
        {

            // Random is not thread-safe, so concurrent constructors take turns here; Next returns
            // a non-negative int below int.MaxValue.
            lock( RandomInstance ) // synchronize
            {
                return RandomInstance.Next();
            }
        }

        public WayPoint WaypointClone()
        {
            double lt = Position.Lat;
            double ln = Position.Lng;
            double el = Elevation;
            Bitmap bm = new Bitmap( this.BackgroundImage );
            // Passing "" here is harmless, because CurveId is copied from the source below.
            WayPoint wayPointClone = new WayPoint( Name, new PointLatLng( lt, ln ), el, bm, "");
            wayPointClone.BackgroundImage = BackgroundImage;

            wayPointClone.Tag = Tag;
            wayPointClone.Name = Name;
            wayPointClone.Address = Address;
            wayPointClone.Description = Description;
            // Overwrites the random Id the constructor just assigned, so the clone and the source
            // report the same Id.
            wayPointClone.Id = Id;
            wayPointClone.SequenceNr = SequenceNr;
            wayPointClone.Status = Status;
            wayPointClone.Use = Use;
            wayPointClone.CurveId = CurveId;
            wayPointClone.Elevation = Elevation;
            wayPointClone.Offset = Offset;
            // Copies whether the marker reacts to mouse hit tests and what it shows on hover.
            wayPointClone.IsHitTestVisible = IsHitTestVisible;              // hittest on marker
            wayPointClone.ToolTipText = ToolTipText;                        // Onhover
            return wayPointClone;
        }

        /// <summary>
        /// Changes the given marker in place and returns the same instance, so the call can be
        /// chained or used inline.
        /// </summary>
        public static WayPoint AddHrWaypointTooltip( WayPoint p_wp )
        {
            p_wp.ToolTip = new GMapToolTip( p_wp );

            // The tooltip appears only while the mouse is over the marker; the text is drawn with
            // top-left alignment.
            p_wp.ToolTipMode = MarkerTooltipMode.OnMouseOver;
            p_wp.ToolTip.Stroke     = new Pen( Color.Black, 1 );
            p_wp.ToolTip.Font       = new System.Drawing.Font( "Arial", 9, FontStyle.Regular );
            p_wp.ToolTip.Format.Alignment = StringAlignment.Near;
            p_wp.ToolTip.Format.LineAlignment = StringAlignment.Near;
            // The last argument is the marker position formatted by general.PuntLatLonString, with
            // " / " between the latitude and longitude parts.
            p_wp.ToolTipText = db_manage.makeTooltipText("HRwpt", "", p_wp.Name, p_wp.Address, p_wp.Description, "", "", 9999, general.PuntLatLonString( p_wp.Position, " / " ));


            return p_wp;
        }
    }
}
