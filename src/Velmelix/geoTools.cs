using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using GMap.NET;
using GMap.NET.Projections;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Distances, bearings, lengths and areas on the earth, their display texts, and conversions
    /// between point lists, tracks and routes.
    /// </summary>
    public static class geoTools
    {
        /// <summary>
        /// Mean earth radius in metres, the same as GeoSurface uses for its areas.
        /// </summary>
        private const double EARTH_RADIUS = 6371009;
        private const double METERS_PER_MILE = 1609.344;
        private const double METERS_PER_FOOT = 0.3048;

        #region distances, bearings, positions
        /// <summary>
        /// Distance in "m", "km", "mi" or "ft"; "metric" gives km and "imperial" miles.
        /// </summary>
        public static double geoDistance(PointLatLng p_point1, PointLatLng p_point2, string p_unit)
        {
            double km = MercatorProjection.Instance.GetDistance(p_point1, p_point2);
            switch (p_unit)
            {
                case "m":
                    return km * 1000;
                case "mi":
                case "imperial":
                    return km * 1000 / METERS_PER_MILE;
                case "ft":
                    return km * 1000 / METERS_PER_FOOT;
                default:
                    return km;
            }
        }

        /// <summary>
        /// Compass bearing from point 1 to point 2, 0 to 360 degrees.
        /// </summary>
        public static double DegreeBearing(double p_lat1, double p_lon1, double p_lat2, double p_lon2)
        {
            double lat1 = ToRadians(p_lat1);
            double lat2 = ToRadians(p_lat2);
            double dLon = ToRadians(p_lon2 - p_lon1);
            double y = Math.Sin(dLon) * Math.Cos(lat2);
            double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
            return (ToDegrees(Math.Atan2(y, x)) + 360) % 360;
        }

        public static double DegreeBearing(PointLatLng p_from, PointLatLng p_to)
        {
            return DegreeBearing(p_from.Lat, p_from.Lng, p_to.Lat, p_to.Lng);
        }

        /// <summary>
        /// The point halfway between two points.
        /// </summary>
        public static PointLatLng GetInterpolatedPosition(PointLatLng p_point1, PointLatLng p_point2)
        {
            return new PointLatLng((p_point1.Lat + p_point2.Lat) / 2, (p_point1.Lng + p_point2.Lng) / 2);
        }

        /// <summary>
        /// The position p_meters away from p_start in compass direction p_direction (degrees).
        /// </summary>
        public static PointLatLng GeoOffset(PointLatLng p_start, int p_meters, int p_direction)
        {
            return destinationPoint(p_start, p_meters, p_direction);
        }

        private static PointLatLng destinationPoint(PointLatLng p_start, double p_meters, double p_direction)
        {
            double angular = p_meters / EARTH_RADIUS;
            double bearing = ToRadians(p_direction);
            double lat1 = ToRadians(p_start.Lat);
            double lon1 = ToRadians(p_start.Lng);
            double lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(angular) + Math.Cos(lat1) * Math.Sin(angular) * Math.Cos(bearing));
            double lon2 = lon1 + Math.Atan2(Math.Sin(bearing) * Math.Sin(angular) * Math.Cos(lat1), Math.Cos(angular) - Math.Sin(lat1) * Math.Sin(lat2));
            return new PointLatLng(ToDegrees(lat2), (ToDegrees(lon2) + 540) % 360 - 180);
        }

        /// <summary>
        /// Screen position on the map control of lat/lng, moved by p_dx and p_dy pixels.
        /// </summary>
        public static Point getMapPoint(GMapControl p_map, double p_lat, double p_lng)
        {
            return getMapPoint(p_map, p_lat, p_lng, 0, 0);
        }

        public static Point getMapPoint(GMapControl p_map, double p_lat, double p_lng, int p_dx, int p_dy)
        {
            GPoint gp = p_map.FromLatLngToLocal(new PointLatLng(p_lat, p_lng));
            return new Point((int)gp.X + p_dx, (int)gp.Y + p_dy);
        }

        private static double ToRadians(double p_degrees)
        {
            return p_degrees * Math.PI / 180;
        }

        private static double ToDegrees(double p_radians)
        {
            return p_radians * 180 / Math.PI;
        }
        #endregion

        #region lengths and areas
        /// <summary>
        /// Sum of the segment lengths in metres.
        /// </summary>
        public static double ComputeLength(IList<PointLatLng> p_points)
        {
            double length = 0;
            for (int i = 1; i < p_points.Count; i++)
            {
                length += geoDistance(p_points[i - 1], p_points[i], "m");
            }
            return length;
        }

        /// <summary>
        /// Signed area in square metres of the polygon, closed from the last point back to the
        /// first; clockwise points give a positive value.
        /// </summary>
        public static double ComputeSignedArea(IList<PointLatLng> p_points)
        {
            int count = p_points.Count;
            if (count < 3)
            {
                return 0.0;
            }
            double sum = 0.0;
            PointLatLng p1 = p_points[count - 1];
            double tan1 = Math.Tan((Math.PI / 2 - ToRadians(p1.Lat)) / 2);
            double lng1 = ToRadians(p1.Lng);
            foreach (PointLatLng p2 in p_points)
            {
                double tan2 = Math.Tan((Math.PI / 2 - ToRadians(p2.Lat)) / 2);
                double lng2 = ToRadians(p2.Lng);
                double deltaLng = lng2 - lng1;
                double t = tan2 * tan1;
                sum += 2 * Math.Atan2(t * Math.Sin(deltaLng), 1 + t * Math.Cos(deltaLng));
                tan1 = tan2;
                lng1 = lng2;
            }
            return sum * EARTH_RADIUS * EARTH_RADIUS;
        }

        /// <summary>
        /// Length in km along the track points up to and including p_upToIndex; -1 takes the
        /// whole track.
        /// </summary>
        public static double GetTrackLength(Track p_track, int p_upToIndex)
        {
            List<TrackPoint> points = p_track.TrackPoints;
            int last = (p_upToIndex < 0 || p_upToIndex >= points.Count) ? points.Count - 1 : p_upToIndex;
            double km = 0;
            for (int i = 1; i <= last; i++)
            {
                km += geoDistance(points[i - 1].Position, points[i].Position, "km");
            }
            return km;
        }

        /// <summary>
        /// Length of the whole track in km.
        /// </summary>
        public static double wholeTrackDistance(Track p_track)
        {
            return GetTrackLength(p_track, -1);
        }

        /// <summary>
        /// Length text in the user's length unit with the unit appended. p_unit is the unit of
        /// p_value ("m", "km", "mi" or "ft"). With p_keepUnit the size of the unit stays as given
        /// (m or ft for elevations); otherwise the text switches between m/km or ft/mi by size.
        /// </summary>
        public static string formattedLength(double p_value, string p_unit, int p_decimals, bool p_keepUnit)
        {
            double meters = p_value;
            switch (p_unit)
            {
                case "km":
                    meters = p_value * 1000;
                    break;
                case "mi":
                    meters = p_value * METERS_PER_MILE;
                    break;
                case "ft":
                    meters = p_value * METERS_PER_FOOT;
                    break;
            }

            bool imperial = MainForm.LengthUnit == "imperial";
            bool smallUnit;
            if (p_keepUnit)
            {
                smallUnit = p_unit == "m" || p_unit == "ft";
            }
            else if (imperial)
            {
                smallUnit = Math.Abs(meters / METERS_PER_FOOT) < 1000;
            }
            else
            {
                smallUnit = Math.Abs(meters) < 1000;
            }

            double value;
            string label;
            if (imperial)
            {
                value = smallUnit ? meters / METERS_PER_FOOT : meters / METERS_PER_MILE;
                label = smallUnit ? "ft" : "mi";
            }
            else
            {
                value = smallUnit ? meters : meters / 1000;
                label = smallUnit ? "m" : "km";
            }
            return value.ToString("N" + p_decimals.ToString(), CultureInfo.CurrentCulture) + " " + label;
        }

        /// <summary>
        /// Area text in the user's unit with the unit appended: m², ha or km² (sq ft, acres or
        /// sq mi), whichever fits the size. p_unit is the unit of p_value ("m2", "ha" or "km2").
        /// </summary>
        public static string formattedArea(double p_value, string p_unit, int p_decimals)
        {
            double squareMeters = p_value;
            if (p_unit == "ha")
            {
                squareMeters = p_value * 10000;
            }
            else if (p_unit == "km2")
            {
                squareMeters = p_value * 1000000;
            }

            double value;
            string label;
            double size = Math.Abs(squareMeters);
            if (MainForm.LengthUnit == "imperial")
            {
                double squareFeet = squareMeters / (METERS_PER_FOOT * METERS_PER_FOOT);
                if (Math.Abs(squareFeet) < 43560)
                {
                    value = squareFeet;
                    label = "sq ft";
                }
                else if (Math.Abs(squareFeet) < 43560 * 640)
                {
                    value = squareFeet / 43560;
                    label = "acres";
                }
                else
                {
                    value = squareMeters / (METERS_PER_MILE * METERS_PER_MILE);
                    label = "sq mi";
                }
            }
            else if (size < 10000)
            {
                value = squareMeters;
                label = "m²";
            }
            else if (size < 1000000)
            {
                value = squareMeters / 10000;
                label = "ha";
            }
            else
            {
                value = squareMeters / 1000000;
                label = "km²";
            }
            return value.ToString("N" + p_decimals.ToString(), CultureInfo.CurrentCulture) + " " + label;
        }

        /// <summary>
        /// The polygon's area in square metres as a number text without unit.
        /// </summary>
        public static string GetFormattedArea(List<PointLatLng> p_points, int p_decimals)
        {
            return Math.Abs(ComputeSignedArea(p_points)).ToString("N" + p_decimals.ToString(), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A coordinate typed as decimal degrees (with "." or ",") or as degrees, minutes and
        /// seconds with N/S/E/W, as decimal degrees text in the current culture. Text that is
        /// not a coordinate comes back unchanged.
        /// </summary>
        public static string formattedCoordinate(string p_coordinate)
        {
            string text = p_coordinate.Trim().ToUpperInvariant();
            int sign = 1;
            if (text.IndexOfAny(new char[] { 'S', 'W', 'Z' }) >= 0 || text.StartsWith("-"))
            {
                sign = -1;
            }
            string[] parts = text.Replace(',', '.').Split(new char[] { ' ', '°', '\'', '"', '′', '″', 'N', 'S', 'E', 'W', 'O', 'Z', '-', '+' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 3)
            {
                return p_coordinate;
            }
            double value = 0;
            double divisor = 1;
            foreach (string part in parts)
            {
                double number;
                if (!double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return p_coordinate;
                }
                value += number / divisor;
                divisor *= 60;
            }
            return (sign * Math.Round(value, 7)).ToString(CultureInfo.CurrentCulture);
        }
        #endregion

        #region point lists, tracks and routes
        /// <summary>
        /// Smallest rectangle holding all the points.
        /// </summary>
        public static RectLatLng getBoundingBox(List<TrackPoint> p_points)
        {
            if (p_points == null || p_points.Count == 0)
            {
                return RectLatLng.Empty;
            }
            double top = p_points[0].Position.Lat, bottom = top;
            double left = p_points[0].Position.Lng, right = left;
            foreach (TrackPoint tp in p_points)
            {
                top = Math.Max(top, tp.Position.Lat);
                bottom = Math.Min(bottom, tp.Position.Lat);
                left = Math.Min(left, tp.Position.Lng);
                right = Math.Max(right, tp.Position.Lng);
            }
            return RectLatLng.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// A way is closed when its last node is its first node.
        /// </summary>
        public static bool IsClosedPolygon(List<OsmNd> p_nodes)
        {
            if (p_nodes == null || p_nodes.Count < 3)
            {
                return false;
            }
            OsmNd first = p_nodes[0];
            OsmNd last = p_nodes[p_nodes.Count - 1];
            if (!string.IsNullOrEmpty(first.Ref) && !string.IsNullOrEmpty(last.Ref))
            {
                return first.Ref == last.Ref;
            }
            return first.Lat != string.Empty && first.Lat == last.Lat && first.Lon == last.Lon;
        }

        /// <summary>
        /// At most p_maxPoints points spread evenly over the list, first and last kept.
        /// </summary>
        public static List<PointLatLng> ReducePointList(List<PointLatLng> p_points, int p_maxPoints)
        {
            if (p_points.Count <= p_maxPoints || p_maxPoints < 2)
            {
                return new List<PointLatLng>(p_points);
            }
            List<PointLatLng> result = new List<PointLatLng>();
            double step = (double)(p_points.Count - 1) / (p_maxPoints - 1);
            for (int i = 0; i < p_maxPoints; i++)
            {
                result.Add(p_points[(int)Math.Round(i * step)]);
            }
            return result;
        }

        /// <summary>
        /// Positions of the nodes that carry coordinates.
        /// </summary>
        public static List<PointLatLng> MakePointLatLngListFromNdsList(List<OsmNd> p_nodes)
        {
            List<PointLatLng> result = new List<PointLatLng>();
            foreach (OsmNd node in p_nodes)
            {
                if (!string.IsNullOrEmpty(node.Lat) && !string.IsNullOrEmpty(node.Lon))
                {
                    result.Add(new PointLatLng(general.MakeDoubleFromWebString(node.Lat), general.MakeDoubleFromWebString(node.Lon)));
                }
            }
            return result;
        }

        public static List<TrackPoint> MakeTrackpointListFromPointLatLonList(List<PointLatLng> p_points)
        {
            List<TrackPoint> result = new List<TrackPoint>();
            for (int i = 0; i < p_points.Count; i++)
            {
                TrackPoint tp = new TrackPoint();
                tp.Position = p_points[i];
                tp.sequenceNr = i;
                tp.time = string.Empty;
                result.Add(tp);
            }
            return result;
        }

        public static List<RoutePoint> PointLatLngListToRoutepointList(List<PointLatLng> p_points)
        {
            List<RoutePoint> result = new List<RoutePoint>();
            for (int i = 0; i < p_points.Count; i++)
            {
                RoutePoint rp = new RoutePoint(p_points[i], GMarkerGoogleType.none);
                rp.Index = i;
                result.Add(rp);
            }
            return result;
        }

        public static List<PointLatLng> RoutepointListToPointLatLngList(List<RoutePoint> p_routePoints)
        {
            List<PointLatLng> result = new List<PointLatLng>();
            foreach (RoutePoint rp in p_routePoints)
            {
                result.Add(rp.Position);
            }
            return result;
        }

        /// <summary>
        /// The same points in reverse order, renumbered from 0.
        /// </summary>
        public static List<TrackPoint> invertTrackPointsList(List<TrackPoint> p_points)
        {
            List<TrackPoint> result = new List<TrackPoint>(p_points);
            result.Reverse();
            for (int i = 0; i < result.Count; i++)
            {
                result[i].sequenceNr = i;
            }
            return result;
        }

        /// <summary>
        /// New markers for the track's points, to draw over the track: the look follows the
        /// point's status, or with p_gradients the slope from the previous point. Tag and
        /// trackIndex hold the track's Index, sequenceNr the point's index.
        /// </summary>
        public static List<TrackPoint> getTrackpointsList(Track p_track, bool p_gradients)
        {
            List<TrackPoint> result = new List<TrackPoint>();
            for (int i = 0; i < p_track.TrackPoints.Count; i++)
            {
                TrackPoint src = p_track.TrackPoints[i];
                string type = "normal";
                switch (src.status)
                {
                    case "n":
                        type = "new";
                        break;
                    case "m":
                        type = "changed";
                        break;
                    case "i":
                        type = "inactive";
                        break;
                }

                string tip = "Point " + i.ToString() + "\nElevation " + formattedLength(src.elevation, "m", 0, true);
                Bitmap bitmap;
                if (p_gradients && type == "normal" && i > 0)
                {
                    double dist = geoDistance(p_track.TrackPoints[i - 1].Position, src.Position, "m");
                    double gradient = dist > 0 ? (src.elevation - p_track.TrackPoints[i - 1].elevation) / dist * 100 : 0;
                    bitmap = MakeGraphic.circle(8, gradientColor(gradient), 14, 1, Color.Red);
                    tip += "\nGradient " + gradient.ToString("N1", CultureInfo.CurrentCulture) + " %";
                }
                else
                {
                    bitmap = MakeGraphic.trackpoint(type);
                }

                TrackPoint tp = new TrackPoint(src.Position, bitmap, i);
                tp.Offset = new Point(-7, -7);
                tp.elevation = src.elevation;
                tp.hdop = src.hdop;
                tp.vdop = src.vdop;
                tp.speed = src.speed;
                tp.time = src.time;
                tp.status = src.status;
                tp.lastEdit = src.lastEdit;
                tp.trackIndex = p_track.Index;
                tp.Tag = p_track.Index;
                tp.ToolTipText = tip;
                result.Add(tp);
            }
            return result;
        }

        private static Color gradientColor(double p_gradient)
        {
            if (p_gradient >= 10) return Color.Red;
            if (p_gradient >= 5) return Color.Orange;
            if (p_gradient >= 2) return Color.Yellow;
            if (p_gradient <= -10) return Color.DarkBlue;
            if (p_gradient <= -5) return Color.Blue;
            if (p_gradient <= -2) return Color.LightBlue;
            return Color.LightGreen;
        }

        /// <summary>
        /// A track over the route's points with its name, description and provider; with
        /// p_getElevations the elevations are looked up online.
        /// </summary>
        public static Track makeTrackFromRoute(GeoRoute p_route, bool p_getElevations)
        {
            Track track = new Track(MakeTrackpointListFromPointLatLonList(p_route.Points), p_route.Name, p_route.Description);
            track.RouteProvider = p_route.RouteProvider;
            track.Length = GetTrackLength(track, -1);
            if (p_getElevations)
            {
                getElevations(track);
            }
            return track;
        }

        /// <summary>
        /// A route over the track's current points, drawn with p_stroke or, when null, the
        /// track's pen. Null for a track without points.
        /// </summary>
        public static GeoRoute makeRouteFromTrack(Track p_track, Pen p_stroke)
        {
            if (p_track == null || p_track.TrackPoints.Count == 0)
            {
                return null;
            }
            GeoRoute route = new GeoRoute(Track.PointLatLonList(p_track.TrackPoints), p_track.Name);
            route.Description = p_track.Description;
            route.RouteProvider = p_track.RouteProvider;
            route.Stroke = p_stroke ?? p_track.Stroke;
            route.Tag = p_track.Tag;
            route.Index = p_track.Index;
            return route;
        }

        /// <summary>
        /// A track over the nodes of an OSM way marker.
        /// </summary>
        public static Track makeTrackFromOsmMarker(OsmMarker p_marker, string p_name, string p_description)
        {
            List<PointLatLng> points = MakePointLatLngListFromNdsList(p_marker.OsmFeature.Nds);
            Track track = new Track(MakeTrackpointListFromPointLatLonList(points), p_name, p_description);
            track.Length = GetTrackLength(track, -1);
            return track;
        }

        /// <summary>
        /// A copy of the waypoint numbered p_seqNr, with the number icon, tooltip and curve id.
        /// </summary>
        public static WayPoint createNewWaypoint(WayPoint p_waypoint, int p_seqNr, string p_curveId)
        {
            WayPoint newMarker = new WayPoint(p_waypoint.Name, p_waypoint.Position, p_waypoint.Elevation, MakeGraphic.numberBitmap("wpt", p_seqNr), p_curveId);
            newMarker.Name = p_waypoint.Name;
            newMarker.Address = p_waypoint.Address;
            newMarker.Description = p_waypoint.Description;
            newMarker.Use = p_waypoint.Use;
            newMarker.Tag = p_seqNr;
            newMarker.SequenceNr = p_seqNr;
            newMarker.Offset = (Point)newMarker.BackgroundImage.Tag;
            newMarker.ToolTipText = p_waypoint.Name;
            if (!string.IsNullOrEmpty(p_waypoint.Description))
            {
                newMarker.ToolTipText = newMarker.ToolTipText + "\n-----\n" + p_waypoint.Description;
            }
            return newMarker;
        }

        /// <summary>
        /// All track points (or, without them, route points) of a GPX file as one track.
        /// </summary>
        public static Track loadGpxFileToTrack(string p_gpxFile, string p_name, string p_description)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(p_gpxFile);
            XmlNamespaceManager mgr = new XmlNamespaceManager(doc.NameTable);
            mgr.AddNamespace("sp", doc.DocumentElement.NamespaceURI);

            XmlNodeList nodes = doc.DocumentElement.SelectNodes(".//sp:trkpt", mgr);
            if (nodes.Count == 0)
            {
                nodes = doc.DocumentElement.SelectNodes(".//sp:rtept", mgr);
            }

            List<TrackPoint> points = new List<TrackPoint>();
            foreach (XmlNode node in nodes)
            {
                TrackPoint tp = new TrackPoint();
                tp.Position = new PointLatLng(general.MakeDoubleFromWebString(node.Attributes["lat"].Value), general.MakeDoubleFromWebString(node.Attributes["lon"].Value));
                tp.elevation = gpxValue(node, "ele", mgr);
                tp.hdop = gpxValue(node, "hdop", mgr);
                tp.vdop = gpxValue(node, "vdop", mgr);
                tp.speed = gpxValue(node, "speed", mgr);
                XmlNode timeNode = node.SelectSingleNode(".//sp:time", mgr);
                tp.time = timeNode != null ? timeNode.InnerText : string.Empty;
                tp.sequenceNr = points.Count;
                points.Add(tp);
            }

            Track track = new Track(points, p_name, p_description);
            track.Length = GetTrackLength(track, -1);
            return track;
        }

        private static double gpxValue(XmlNode p_point, string p_element, XmlNamespaceManager p_mgr)
        {
            XmlNode node = p_point.SelectSingleNode(".//sp:" + p_element, p_mgr);
            return node != null ? general.MakeDoubleFromWebString(node.InnerText) : 0;
        }
        #endregion

        #region map objects
        /// <summary>
        /// A circle of p_radius metres around p_center as a polygon of p_points points, outlined
        /// with p_strokeColor and filled with p_fillColor at alpha p_fillAlpha (0-255).
        /// </summary>
        public static GeoSurface MakeGeoCircle(PointLatLng p_center, double p_radius, int p_points, int p_strokeWidth, Color p_strokeColor, Color p_fillColor, int p_fillAlpha)
        {
            List<PointLatLng> points = new List<PointLatLng>();
            for (int i = 0; i < p_points; i++)
            {
                points.Add(destinationPoint(p_center, p_radius, 360.0 * i / p_points));
            }
            GeoSurface circle = new GeoSurface(points, "circle", "circle");
            circle.Stroke = new Pen(p_strokeColor, p_strokeWidth);
            circle.StrokeWidth = p_strokeWidth;
            circle.Fill = new SolidBrush(Color.FromArgb(p_fillAlpha, p_fillColor));
            return circle;
        }

        /// <summary>
        /// A straight line from p_from to p_to drawn with p_pen.
        /// </summary>
        public static GeoRoute MakeGeoLine(PointLatLng p_from, PointLatLng p_to, Pen p_pen)
        {
            GeoRoute line = new GeoRoute(new List<PointLatLng> { p_from, p_to }, "line");
            line.Stroke = p_pen;
            return line;
        }

        /// <summary>
        /// KML colour "#aabbggrr" from an HTML colour "#AARRGGBB" or "#RRGGBB".
        /// </summary>
        public static string HexColorFromHexToKml(string p_htmlColor)
        {
            string hex = p_htmlColor.TrimStart('#');
            if (hex.Length == 6)
            {
                hex = "ff" + hex;
            }
            return ("#" + hex.Substring(0, 2) + hex.Substring(6, 2) + hex.Substring(4, 2) + hex.Substring(2, 2)).ToLowerInvariant();
        }
        #endregion

        #region elevations
        /// <summary>
        /// Online elevation in metres from Google, else from MapQuest; 0 when neither answers.
        /// </summary>
        public static double get1Elevation(PointLatLng p_position)
        {
            return get1Elevation(p_position.Lat, p_position.Lng);
        }

        public static double get1Elevation(double p_lat, double p_lon)
        {
            double elevation;
            if (double.TryParse(altitude.getAltitude(p_lat, p_lon), NumberStyles.Float, CultureInfo.InvariantCulture, out elevation))
            {
                return elevation;
            }
            if (double.TryParse(altitudeMapQuest.getAltitude(p_lat, p_lon), NumberStyles.Float, CultureInfo.InvariantCulture, out elevation))
            {
                return elevation;
            }
            return 0;
        }

        /// <summary>
        /// Fills the elevations of the track's points from Google and returns the same track.
        /// </summary>
        public static Track getElevations(Track p_track)
        {
            List<double> elevations = new trackElevationListGoogle().getElevationList(p_track);
            if (elevations != null)
            {
                int count = Math.Min(elevations.Count, p_track.TrackPoints.Count);
                for (int i = 0; i < count; i++)
                {
                    p_track.TrackPoints[i].elevation = elevations[i];
                }
            }
            return p_track;
        }
        #endregion
    }
}
