/*
 * A map route that also carries a description, selection flag, several ids and stroke settings,
 * and computes a length and a midpoint from its point list. Distance adds up projection distances
 * between consecutive points. CenterPosition picks a point near the middle of the list. Each new
 * instance draws a UniqueId from one Random shared by all instances and guarded by a lock. Clone
 * replaces the copy's new id with the source's id.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

namespace ValteLor
{
    public class GeoLine : GMapRoute
    {
        ////////////////////////////////////////////////////
        #region *** Enums ***
        ////////////////////////////////////////////////////

        public enum lineStyles
        {
            Solid = 0,
            Dash,
            Dot,
            DashDot,
            DashDotDot
        }

        #endregion

        ////////////////////////////////////////////////////
        #region *** Public ***
        ////////////////////////////////////////////////////

        public double Distance
        {
            get
            {
                double _dist = 0;

                // Both ends must have values; otherwise no segments are added and the result is 0.
                if (this.From.HasValue && this.To.HasValue)
                {
                    for (int i = 1; i < Points.Count; i++)
                    {
                        _dist += GMapProviders.EmptyProvider.Projection.GetDistance(Points[i - 1], Points[i]);
                    }
                }

                // Rounding to four decimal places keeps the reported length stable.
                return System.Math.Round(_dist, 4);
            }
        }

        public string Description { get; set; }
        public bool Selected { get; set; }
        public int QueryId { get; set; }
        public string OsmId { get; set; }
        public int UniqueId { get; set; }
        public int StrokeWidth { get; set; }
        public string StrokeColor { get; set; }
        public lineStyles StrokeStyle { get; set; }


        public PointLatLng CenterPosition
        {
            get
            {
                return getCenterPosition();

            }
            set
            {
            }
        }



        #endregion

        ////////////////////////////////////////////////////
        #region *** Constructor ***
        ////////////////////////////////////////////////////

        public GeoLine(List<PointLatLng> p_points, string p_name) : base(p_points, p_name)

        {
            this.IsHitTestVisible = true;
            this.UniqueId = GetRandomNumber();
        }

        private PointLatLng getCenterPosition()
        {
            if (this.Points != null && this.Points.Count > 0)
            {
                // The cast to decimal keeps the half from being truncated first. For example, 5
                // points give Ceiling(2.5) = 3 and 4 points give 2.
                int _length = (int)System.Math.Ceiling((decimal)this.Points.Count / 2);
                // A single point would give index 1, so the index is clamped to the last valid
                // index, 0.
                _length = System.Math.Min(_length, this.Points.Count - 1);
                return new PointLatLng(this.Points[_length].Lat, this.Points[_length].Lng);
            }
            else
            {
                return PointLatLng.Empty;
            }
        }

        #endregion

        public static readonly System.Random RandomInstance = new System.Random();

        public static int GetRandomNumber()
        {
            // System.Random is not thread-safe, so calls to the shared generator are serialized.
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }



        public GeoLine Clone()
        {
            // A fresh list means later edits to the clone's points leave the source's points
            // unchanged.
            List<PointLatLng> _points = new List<PointLatLng>();
            foreach (PointLatLng _latlng in Points)
            {
                _points.Add(_latlng);
            }

            var _o1 = new GeoLine(_points, Name);
            _o1.IsVisible = IsVisible;
            _o1.IsHitTestVisible = IsHitTestVisible;
            _o1.Stroke = Stroke;
            _o1.Tag = Tag;
            // This overwrites the random id assigned by the constructor, so the clone keeps the
            // source's identity.
            _o1.UniqueId = UniqueId;
            _o1.StrokeWidth = StrokeWidth;
            _o1.StrokeColor = StrokeColor;
            _o1.StrokeStyle = StrokeStyle;
            _o1.CenterPosition = CenterPosition;

            return _o1;
        }
    }
}
