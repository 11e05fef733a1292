using System;
using System.Collections.Generic;
using System.Linq;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

namespace ValteLor
{
    /// <summary>
    /// Polygon whose area is computed once at construction from the points passed in; replacing
    /// Points later does not update Area.
    /// </summary>
    public class GeoSurface : GMapPolygon
    {
        private double area;
        /// <summary>
        /// Mean Earth radius in metres; unit-sphere areas are scaled by its square to give square
        /// metres.
        /// </summary>
        private const double EARTH_RADIUS = 6371009;
        public static readonly Random RandomInstance = new Random();
        public enum lineStyles
        {
            Solid = 0,
            Dash,
            Dot,
            DashDot,
            DashDotDot,
        }
        public enum fillStyles
        {
            Color = 0,
            HatchHorizontal,
            HatchVertical,
            Hatch45deg,
            Hatch135deg
        }
        /// <summary>
        /// Sum of segments lenghts, in meters
        /// </summary>
        public double Distance
        {
            // Adds up consecutive point distances without the closing segment from the last point
            // back to the first, and returns 0 unless both From and To have values.
            get
            {
                double dist = 0;
                if (From.HasValue)
                {
                    if (To.HasValue)
                    {
                        for (int i = 1; i < Points.Count; i++)
                        {
                            dist += GMapProviders.EmptyProvider.Projection.GetDistance(Points[i - 1], Points[i]);
                        }
                    }
                }

                // Rounded to 4 decimals, so about a tenth of a millimetre if the projection
                // returns metres.
                return Math.Round(dist, 4);
            }
        }
        public int QueryId { get; set; }
        public string OsmId { get; set; }
        public string Description { get; set; }
        public string UseType { get; set; }
        public double Area
        {
            get
            {
                return area;
            }
        }
        public double Perimeter
        {
            get
            {
                return Distance;
            }
        }
        public List<PointLatLng> Points { get; set; }
        public int UniqueId { get; set; }
        public int GroupId { get; set; }
        public int StrokeWidth { get; set; }
        public string StrokeColor { get; set; }
        public lineStyles StrokeStyle { get; set; }
        public string FillColor { get; set; }

        /// <summary>
        /// Always computed from Points; a value set is ignored, as in GeoLine.
        /// </summary>
        public PointLatLng CenterPosition { get => getCenterPosition(); set { } }

        public fillStyles FillStyle { get; set; }
        public GeoSurface(List<PointLatLng> p_points, string p_name, string p_useType) : base(p_points, p_name)
        {
            // Copies the list, so later changes to the caller's list do not affect Points or the
            // stored area.
            Points = new List<PointLatLng>(p_points);
            area = ComputeArea();
            UniqueId = GetRandomNumber();
            UseType = p_useType;
        }


        /// <summary>
        ///  Center position of the surface
        /// </summary>
        private PointLatLng getCenterPosition()
        {
            if (Points == null || Points.Count == 0)
                return PointLatLng.Empty;
            try
            {
                // With 4 points middlePoint is 2, so the result is the midpoint of points 0 and 2;
                // with 1 point the index is 1, which throws and is caught as Empty.
                int middlePoint = (int)Math.Ceiling((decimal)Points.Count / 2);
                double avgLat = ((Points[0].Lat + Points[middlePoint].Lat) / 2);
                double avgLng = ((Points[0].Lng + Points[middlePoint].Lng) / 2);
                return new PointLatLng(avgLat, avgLng);
            }
            catch
            {
                return PointLatLng.Empty;
            }
        }




        /// <summary>
        /// Formats area value in best representation units
        /// </summary>
        /// <param name="p_decimals">Number of decimals shown</param>
        /// <returns></returns>
        public string GetFormattedAreaString(int p_decimals)
        {
            // Recomputes from the current Points, so the text can differ from Area if Points were
            // replaced after construction.
            return velmelix.geoTools.formattedArea(Math.Abs(ComputeSignedArea()), "m2", p_decimals);
        }

        public string GetFormattedPerimeterString(int p_decimals)
        {
            return velmelix.geoTools.formattedLength(Distance, "km", p_decimals, false);
        }

        /// <summary>
        /// Generate Random Number
        /// </summary>
        /// <returns></returns>
        public static int GetRandomNumber()
        {
            // System.Random is not thread-safe, so access to the shared instance is serialized.
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }

        /// <summary>
        /// The new instance receives a fresh random UniqueId in its constructor, which is then
        /// overwritten so the copy shares the original's id. FillColor, FillStyle, GroupId,
        /// Description, QueryId and OsmId are not copied.
        /// </summary>
        public GeoSurface Clone()
        {
            List<PointLatLng> pts = new List<PointLatLng>();
            foreach (PointLatLng pt in Points)
            {
                pts.Add(pt);
            }

            GeoSurface geoSurfaceClone = new GeoSurface(pts, Name, UseType);
            geoSurfaceClone.IsVisible = IsVisible;
            geoSurfaceClone.IsHitTestVisible = IsHitTestVisible;
            geoSurfaceClone.Stroke = this.Stroke;
            geoSurfaceClone.Tag = Tag;
            geoSurfaceClone.UniqueId = this.UniqueId;
            geoSurfaceClone.StrokeWidth = this.StrokeWidth;
            geoSurfaceClone.StrokeColor = StrokeColor;
            geoSurfaceClone.StrokeStyle = StrokeStyle;
            geoSurfaceClone.UseType = UseType;
            return geoSurfaceClone;
        }

        // :::::: AREA COMPUTATION :::::::::::::::::::

        // Convert from degrees to radians.
        private double ToRadians(double input)
        {
            return (input / 180) * Math.PI;
        }

        /// <summary>
        /// Computes geographic surface area formed by polygon. Ring interiors are excluded.
        /// </summary>
        /// <returns>Value in square meters</returns>
        public double ComputeArea()
        {
            return Math.Abs(ComputeSignedArea());
        }

        /// <summary>
        /// Computes geographic surface area formed by polygon. Ring interiors are excluded.
        /// </summary>
        /// <returns>
        /// Signed value in square meters.
        /// Points must be in clockwise order to return positive area value.
        /// </returns>
        private double ComputeSignedArea()
        {
            int count = Points.Count;
            // Fewer than 3 points enclose no area.
            if (count < 3)
                return 0.0;

            double sum = 0.0;

            // Starts from the last point so the first iteration handles the closing edge from the
            // last point back to the first.
            PointLatLng p1 = Points[count - 1];

            // Current tangent.
            double tan1 = Math.Tan((Math.PI / 2 - ToRadians(p1.Lat)) / 2);
            double lng1 = ToRadians(p1.Lng);
            foreach (PointLatLng p2 in Points)
            {
                // Previous tangent.
                double tan2 = Math.Tan((Math.PI / 2 - ToRadians(p2.Lat)) / 2);
                double lng2 = ToRadians(p2.Lng);
                sum += PolarTriangleArea(tan2, lng2, tan1, lng1);

                // The assigned value will be used in the next iteration.
                tan1 = tan2;
                lng1 = lng2;
            }

            return sum * EARTH_RADIUS * EARTH_RADIUS;
        }

        /// <summary>
        /// Computes the area of a polar triangle formed on the unit sphere given two tangent
        /// points and their longitudes.
        /// </summary>
        /// <param name="tan1">Previous point tangent.</param>
        /// <param name="lng1">Longitude of the previous point.</param>
        /// <param name="tan2">Current point tangent.</param>
        /// <param name="lng2">Longitude of the current point.</param>
        /// <returns>The area on the unit sphere.</returns>
        private double PolarTriangleArea(double tan1, double lng1, double tan2, double lng2)
        {
            // Atan2 keeps the result signed and correct when the longitude difference crosses
            // ±180°.
            double deltaLng = lng1 - lng2;
            double t = tan1 * tan2;
            return 2 * Math.Atan2(t * Math.Sin(deltaLng), 1 + t * Math.Cos(deltaLng));
        }

    }
}
