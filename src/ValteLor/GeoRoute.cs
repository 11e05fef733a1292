/*
 * Extends a GMap.NET map route with metadata such as a route type, a travel time, an identifier
 * and tooltip text. Setting RouteType rebuilds the drawing pen through MakeRoutePen, so a route's
 * look follows its type. Each constructor draws a random UniqueId from one shared Random under a
 * lock. Clone copies the point list but keeps the original's UniqueId and Stroke, so the copy
 * matches the original in both.
 */
using System;
using System.Collections.Generic;

using GMap.NET;
using GMap.NET.WindowsForms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValteLor
{
    public class GeoRoute : GMapRoute
    {
        private RouteTypes routeType;
        /// <summary>
        /// One Random serves every instance; System.Random is not thread-safe, so all access goes
        /// through the lock in GetRandomNumber.
        /// </summary>
        public static readonly Random RandomInstance = new Random();
        public string Description { get; set; }
        public int QueryId { get; set; }
        public string OsmId { get; set; }
        public int TravelTime { get; set; }
        public RouteTypes RouteType
        {
            get
            {
                return routeType;
            }
            set
            {
                // The field is stored before the pen is built, and any Stroke set earlier is
                // replaced.
                routeType = value;
                Stroke = MakeRoutePen(routeType);
            }
        } 
        public int UniqueId { get; set; }
        public int GroupId { get; set; }
        public int Index { get; set; }
        public string ToolTipText { get; set; }

        /// <summary>
        /// RouteType is never assigned here, so the routeType field stays at MapqPed (0) while
        /// Stroke keeps whatever the base route set; ToolTipText stays null.
        /// </summary>
        public GeoRoute(string p_name) : base(p_name)
        {
            TravelTime = 0;
            IsHitTestVisible = true;
            // Random.Next returns a value from 0 to Int32.MaxValue - 1.
            UniqueId = GetRandomNumber();
        }

        public GeoRoute(List<PointLatLng> p_points, string p_name) : base(p_points, p_name)
        {
            TravelTime = 0;
            IsHitTestVisible = true;
            UniqueId = GetRandomNumber();
            ToolTipText = "";
        }

        public GeoRoute(List<PointLatLng> p_points, string p_name, RouteTypes p_routeType, string p_routeProvider) : base(p_points, p_name)
        {
            TravelTime = 0;
            IsHitTestVisible = true;
            UniqueId = GetRandomNumber();
            // Assigning through the property, not the field, also sets Stroke to this type's pen.
            RouteType = p_routeType;
            RouteProvider = p_routeProvider;
            // Example: provider "Google" gives the tooltip "Google route"; "Unknown" leaves
            // ToolTipText null.
            if (p_routeProvider != "Unknown")
            {
                ToolTipText = p_routeProvider + " route";
            }

        }

        /// <summary>
        /// Generate Random Number
        /// </summary>
        /// <returns></returns>
        public static int GetRandomNumber()
        {
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }

        public static Pen MakeRoutePen(RouteTypes p_routeType)
        {
            // Every named case replaces this pen, so only the default branch keeps it.
            // ImportedUnknownRoute, or any out-of-range cast value, draws black at width 3.
            Pen routePen = new Pen(Color.Black);
            switch (p_routeType)
            {
                case RouteTypes.MapqPed:
                    // DashPattern entries are multiples of pen width, so at width 5 this gives
                    // 2.5-pixel dots with 5-pixel gaps. Setting DashPattern after DashStyle leaves
                    // the style as Custom.
                    routePen = new Pen(Color.DarkBlue, 5) { DashStyle = DashStyle.Dot, DashPattern = new float[] { (float)0.5, 1 } };
                    break;
                case RouteTypes.MapqBic:
                    routePen = new Pen(Color.DarkBlue, 4) { DashStyle = DashStyle.Dash };
                    break;
                case RouteTypes.MapqFast:
                    routePen = new Pen(Color.DarkBlue, 4) { DashStyle = DashStyle.Solid };
                    break;
                case RouteTypes.MapqSho:
                    routePen = new Pen(Color.RoyalBlue, 4) { DashStyle = DashStyle.DashDot };
                    break;
                case RouteTypes.GooglePed:
                    // A gap of 1.2 here and 1.5 for Bing, against 1 for MapQuest, tells the three
                    // pedestrian dot patterns apart.
                    routePen = new Pen(Color.DarkRed, 5) { DashStyle = DashStyle.Dot, DashPattern = new float[] { (float)0.5, (float)1.2 } };

                    break;
                case RouteTypes.GoogleBic:
                    routePen = new Pen(Color.DarkRed, 4) { DashStyle = DashStyle.Dash };
                    break;
                case RouteTypes.GoogleCar:
                    routePen = new Pen(Color.DarkRed, 4) { DashStyle = DashStyle.Solid };
                    break;
                case RouteTypes.BingPed:
                    routePen = new Pen(Color.DarkOrchid, 5) { DashStyle = DashStyle.Dot, DashPattern = new float[] { (float)0.5, (float)1.5 } };
                    break;
                case RouteTypes.BingCar:
                    routePen = new Pen(Color.DarkOrchid, 4) { DashStyle = DashStyle.Solid };
                    break;
                case RouteTypes.BingCarShortest:
                    routePen = new Pen(Color.Violet, 4) { DashStyle = DashStyle.Dash };
                    break;
                // The HR types use thinner pens (2 or 3), with colours that match the colours used
                // for the provider types above.
                case RouteTypes.HRmanualPoints:
                    routePen = new Pen(Color.DarkGreen, 2);
                    routePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case RouteTypes.HRmanualSegment:
                    routePen = new Pen(Color.DarkGreen, 3);
                    break;
                case RouteTypes.HRautomaticSegment:
                    routePen = new Pen(Color.DarkMagenta, 3);
                    break;
                case RouteTypes.HRMapquestRoute:
                    routePen = new Pen(Color.DarkBlue, 3);
                    break;
                case RouteTypes.HRGoogleRoute:
                    routePen = new Pen(Color.DarkRed, 3);
                    break;
                case RouteTypes.HRBingRoute:
                    routePen = new Pen(Color.DarkOrchid, 3);
                    break;
                case RouteTypes.Track:
                    routePen = new Pen(Color.Blue, 4);
                    break;
                case RouteTypes.ImportedRoute:
                    routePen = new Pen(Color.Blue, 3);
                    break;
                default:
                    routePen.Width = 3;
                    break;
            }
            return routePen;
        }

        




        /// <summary>
        /// The point list is copied, so adding points to the clone does not change the original.
        /// Description, QueryId, OsmId, GroupId and Index are not copied; ToolTipText is rebuilt
        /// from the provider.
        /// </summary>
        public GeoRoute Clone()
        {
            List<PointLatLng> pts = new List<PointLatLng>();
            foreach (PointLatLng pt in Points)
            {
                pts.Add(pt);
            }

            GeoRoute geoRouteClone = new GeoRoute(pts, Name, RouteType, RouteProvider);
            geoRouteClone.IsVisible = IsVisible;
            geoRouteClone.IsHitTestVisible = IsHitTestVisible;
            // This overwrites the pen the constructor just made, so both routes now hold the same
            // Pen instance, and changing it changes both.
            geoRouteClone.Stroke = this.Stroke;
            geoRouteClone.Tag = Tag;
            geoRouteClone.TravelTime = TravelTime;
            // This replaces the new random id, so UniqueId cannot tell the original from its
            // clone.
            geoRouteClone.UniqueId = this.UniqueId;
            return geoRouteClone;
        }
    }
}
