/*
 * Builds KML for Google Earth through the shared kmlWriter and runs route calculations on
 * background threads for the map form. writeStyles emits named styles, and the placemark writers
 * refer to them through styleUrl values such as "#red_pushpin" or "#routeLineBingCar". Each
 * placemark also embeds a LookAt that is built from MainMapPosition and MainMapZoom. The route
 * writers read the point lists that the routing threads leave in the GeoRoute fields and in
 * mRoute1. The setABmarks flag makes the first route writer that passes its checks also write the
 * A and B markers. MakeRouteFoot and MakeRouteBicycle choose the endpoints, start one thread per
 * enabled service, join each with threadTimeout and then show the results.
 */
using ValteLor;//general methods
using GMap.NET;//run
using GMap.NET.MapProviders;//gmap maps
using GMap.NET.WindowsForms;//full gmap functionality
using GMap.NET.WindowsForms.Markers;//markers
using GMap.NET.WindowsForms.ToolTips;//tooltips
using velmelix.Properties;//application settings
using QuaneLio;
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Diagnostics;//process
using System.Drawing;
using System.Drawing.Drawing2D;//line ends
using System.Drawing.Imaging;
using System.Globalization;//number notation
using System.Net.Mail;
using System.Net.NetworkInformation;//ping
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;//charts
using System.Xml;
using System.Xml.Serialization;
namespace velmelix
{
    public partial class MainForm
    {
        /// <summary>
        /// Every write method in this file appends to this writer, so it has to be created and
        /// positioned inside an open KML container before any of them runs.
        /// </summary>
        public XmlTextWriter kmlWriter;
        /// <summary>
        /// Holds the point list of whichever route WriteMapquestRoute, WriteMapquestRouteShortest
        /// or WriteBingRoute last selected, and generateRoutePoints then turns it into the
        /// coordinates text.
        /// </summary>
        private List<PointLatLng> punten = new List<PointLatLng>();

        //all used threads
        public Thread
            thrMapQuestPed
        , thrMapQuestBic
        , thrMapQuestFas
        , thrMapQuestSho
        , thrGoogleRoute
        , thrBingPed
        , thrBingCar
        , thrBingCarSho
        ;
        /// <summary>
        /// Routes whose Points are read by WriteBingRoute (BingPed, BingCar) and the MapQuest
        /// writers (MapqPed, MapqBic, MapqFast, MapqSho).
        /// </summary>
        public ValteLor.GeoRoute BingPed = null;
        public ValteLor.GeoRoute BingCar = null;
        public ValteLor.GeoRoute MapqPed = null;
        public ValteLor.GeoRoute MapqBic = null;
        public ValteLor.GeoRoute MapqFast = null;
        public ValteLor.GeoRoute MapqSho = null;

        public CrossMainForm cross4;

        /// <summary>
        /// When true, both MakeRoute methods call ZoomAndCenterRoutes after the routes are shown.
        /// </summary>
        public static bool autoZoomToRoute = true;

        /// <summary>
        /// Start marker of a route. MakeRouteFoot and MakeRouteBicycle use its position only when
        /// it is present in ovlRouteMarkers, and the route writers read it when setABmarks is set.
        /// </summary>
        public static WayPoint markRouteA;

        public static WayPoint markRouteB;

        /// <summary>
        /// All zero means no selection, and writeSelectionPoly tests exactly that before writing
        /// anything.
        /// </summary>
        public static RectLatLng selectedPoly = new RectLatLng(0, 0, 0, 0);
        /// <summary>
        /// Route read by WriteGoogleRoute, which skips it when it is null or has fewer than two
        /// points.
        /// </summary>
        public static MapRoute mRoute1 = null;

        /// <summary>
        /// The MakeRoute methods use these flags twice, once to start a service's thread and again
        /// to join and show it.
        /// </summary>
        public static bool useRoutingMapQuestPed;
        public static bool useRoutingMapQuestBic;
        public static bool useRoutingGooglePed;
        public static bool useRoutingGoogleBic;
        public static bool useRoutingBingPed;

        private ToolStripMenuItem start;
        private ToolStripMenuItem info;
        /// <summary>
        /// Made visible by the MakeRoute methods when FastestTravelTime falls inside its accepted
        /// range.
        /// </summary>
        private RoMaskedPicture btnFastestRoute;
        private RoMaskedPicture btnShortestRoute;

        /// <summary>
        /// Writes every Style element that the placemarks reference by id. It has to be in the
        /// document for "#id" references such as "#selectionPoly" to resolve, and each id string
        /// here must match the styleUrl used below.
        /// </summary>
        public void writeStyles()
		{
			// KML colors are written as alpha, blue, green, red in hex. "ffff0000" is therefore
			// opaque blue, not red.
			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "selectionPoly");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ffff0000");
			kmlWriter.WriteElementString("width", "3");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteStartElement("PolyStyle");
			// Alpha 00 makes the fill fully transparent, so only the three-pixel outline of the
			// selection is visible.
			kmlWriter.WriteElementString("color", "00ffffff");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

            kmlWriter.WriteStartElement("Style");
            kmlWriter.WriteAttributeString("id", "position");
            kmlWriter.WriteStartElement("IconStyle");
            kmlWriter.WriteElementString("scale", "0.6");
            kmlWriter.WriteStartElement("Icon");
            kmlWriter.WriteElementString("href", "positioncross3.png");
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();


			// The Google, MapQuest and Bing route styles differ only in color and width. The foot
			// styles use width 5 and the car and bicycle styles use width 4.
			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineGoogleCar");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ff00008b");
			kmlWriter.WriteElementString("width", "4");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineGoogleFoot");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ff00008b");
			kmlWriter.WriteElementString("width", "5");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineMapquestFoot");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ff8b0000");
			kmlWriter.WriteElementString("width", "5");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineMapquestBicycle");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ff8b0000");
			kmlWriter.WriteElementString("width", "4");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineMapquestCar");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ff8b0000");
			kmlWriter.WriteElementString("width", "4");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineMapquestCarShortest");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ffe16941");
			kmlWriter.WriteElementString("width", "4");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineBingFoot");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ffff00ff");
			kmlWriter.WriteElementString("width", "5");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routeLineBingCar");
			kmlWriter.WriteStartElement("LineStyle");
			kmlWriter.WriteElementString("color", "ffff00ff");
			kmlWriter.WriteElementString("width", "4");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			// The href values are relative file names, which Google Earth resolves relative to the
			// KML file's own location.
			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routePointA");
			kmlWriter.WriteStartElement("IconStyle");
			kmlWriter.WriteElementString("scale", "1.2");
			kmlWriter.WriteStartElement("Icon");
			kmlWriter.WriteElementString("href", "markerA.png");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "routePointB");
			kmlWriter.WriteStartElement("IconStyle");
			kmlWriter.WriteElementString("scale", "1.2");
			kmlWriter.WriteStartElement("Icon");
			kmlWriter.WriteElementString("href", "markerB.png");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "red_pushpin");
			kmlWriter.WriteStartElement("IconStyle");
			kmlWriter.WriteElementString("scale", "1.1");
			kmlWriter.WriteStartElement("Icon");
			kmlWriter.WriteElementString("href", "pushpin_rood.png");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "yellow_pushpin");
			kmlWriter.WriteStartElement("IconStyle");
			kmlWriter.WriteElementString("scale", "1.1");
			kmlWriter.WriteStartElement("Icon");
			kmlWriter.WriteElementString("href", "pushpin_geel.png");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "green_pushpin");
			kmlWriter.WriteStartElement("IconStyle");
			kmlWriter.WriteElementString("scale", "1.1");
			kmlWriter.WriteStartElement("Icon");
			kmlWriter.WriteElementString("href", "pushpin_groen.png");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();

			kmlWriter.WriteStartElement("Style");
			kmlWriter.WriteAttributeString("id", "blue_pushpin");
			kmlWriter.WriteStartElement("IconStyle");
			kmlWriter.WriteElementString("scale", "1.1");
			kmlWriter.WriteStartElement("Icon");
			kmlWriter.WriteElementString("href", "pushpin_blauw.png");
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}
        
		
        /// <summary>
        /// Writes a placemark at the current map center using the "position" icon style. The empty
        /// name keeps Google Earth from showing a label or tooltip.
        /// </summary>
        private void writePositionPlacemark()
		{
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", ""); //disable tooltip
			kmlWriter.WriteElementString("styleUrl", "#position");
			writeLookAt();
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(MainMapPosition));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();


		}

        private void writeLookAt()
        {
			//just adding a placemark doesn't update the timeline of Google Earth so adding a LookAt does
			//these work without lookAt: markers, lines and ground overlays
			kmlWriter.WriteStartElement("LookAt");
			// Longitude and latitude come from the map center, while range comes from the map zoom
			// through scaleToRange.
			kmlWriter.WriteElementString("longitude", general.MakeWebStringFromDouble(MainMapPosition.Lng));
			kmlWriter.WriteElementString("latitude", general.MakeWebStringFromDouble(MainMapPosition.Lat));
			// Every range that scaleToRange returns is a whole number, so ToString gives plain
			// digits with no culture-dependent decimal separator.
			kmlWriter.WriteElementString("range", scaleToRange(MainMapZoom).ToString());
			// Heading and tilt of 0 give a north-up view looking straight down.
			kmlWriter.WriteElementString("heading", "0");
			kmlWriter.WriteElementString("tilt", "0");
			kmlWriter.WriteElementString("altitudeMode", "clampToGround");
			kmlWriter.WriteEndElement();
		}

        /// <summary>
        /// Writes the red pushpin only if markposRo has been set. The yellow, green and blue
        /// writers below follow the same pattern with their own positions and styles.
        /// </summary>
        private void writeMarkRed()
        {
			// PointLatLng.Empty marks an unset pushpin, so nothing is written for it.
			if (markposRo == PointLatLng.Empty) return;
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#red_pushpin");
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(markposRo));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}

        private void writeMarkYellow()
        {
			if (markposGe == PointLatLng.Empty) return;
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#yellow_pushpin");
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(markposGe));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}

        private void writeMarkGreen()
        {
			if (markposGr == PointLatLng.Empty) return;
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#green_pushpin");
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(markposGr));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}

        private void writeMarkBlue()
        {
			if (markposBl == PointLatLng.Empty) return;
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#blue_pushpin");
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(markposBl));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}

        /// <summary>
        /// Writes the selection rectangle as a closed polygon that uses the outline-only
        /// selectionPoly style.
        /// </summary>
        public void writeSelectionPoly()
        {
			RectLatLng ipoly = selectedPoly;
			// Only the rectangle's origin is tested, so a selection whose top-left corner sits
			// exactly at latitude 0, longitude 0 is also skipped.
			if (ipoly.Lat == 0 && ipoly.Lng == 0 ) return;

			string ptopleft = general.PuntLonLatString(ipoly.LocationTopLeft);
			string prightbottom = general.PuntLonLatString(ipoly.LocationRightBottom);
			// pzw pairs the right edge's longitude with the top edge's latitude, which is the
			// top-right corner. pno pairs the left longitude with the bottom latitude, which is
			// the bottom-left corner. Both are written longitude first, as KML requires.
			string pzw = general.MakeWebStringFromDouble(ipoly.LocationRightBottom.Lng) + "," + general.MakeWebStringFromDouble(ipoly.LocationTopLeft.Lat);
			string pno = general.MakeWebStringFromDouble(ipoly.LocationTopLeft.Lng) + "," + general.MakeWebStringFromDouble(ipoly.LocationRightBottom.Lat);


			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "selection");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#selectionPoly");
			kmlWriter.WriteStartElement("Polygon");
			kmlWriter.WriteElementString("tessellate", "1");
			kmlWriter.WriteStartElement("outerBoundaryIs");
			kmlWriter.WriteStartElement("LinearRing");
			kmlWriter.WriteStartElement("coordinates");
			// The ring runs top-left, top-right, bottom-right, bottom-left and back to top-left,
			// because a KML LinearRing has to end on its first point.
			kmlWriter.WriteValue(ptopleft + " " + pzw + " " + prightbottom + " " + pno + " " + ptopleft); //one value write
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();


		}

        /// <summary>
        /// Writes the route start marker with the routePointA style. writeRoutemarkB does the same
        /// for the end point with routePointB.
        /// </summary>
        private void writeRoutemarkA(PointLatLng routeA)
        {
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#routePointA");
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(routeA));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}

        private void writeRoutemarkB(PointLatLng routeB)
        {
			kmlWriter.WriteStartElement("Placemark");
			kmlWriter.WriteElementString("name", "");
			writeLookAt();
			kmlWriter.WriteElementString("styleUrl", "#routePointB");
			kmlWriter.WriteStartElement("Point");
			kmlWriter.WriteElementString("coordinates", general.PuntLonLatString(routeB));
			kmlWriter.WriteEndElement();
			kmlWriter.WriteEndElement();
		}
        /// <summary>
        /// Writes the visible MapQuest route for "pedestrian", "bicycle" or "car" as a tessellated
        /// LineString and returns true. If the overlay is hidden it returns false and writes
        /// nothing.
        /// </summary>
        bool WriteMapquestRoute(string travelMode)
        {
            if (ovlRouteMapQuest.IsVisibile == false) return false;
            // The first route writer that gets this far writes the A and B markers and clears the
            // flag, so later route writers skip them until the flag is set again.
            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "Mapquestroute");
            writeLookAt();
            // For a travelMode other than the three cases, no styleUrl is written and punten keeps
            // whatever list was assigned to it earlier.
            switch (travelMode)//Mapquest
            {
                case "pedestrian":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestFoot");
                    punten = MapqPed.Points;
                    break;
                case "bicycle":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestBicycle");
                    punten = MapqBic.Points;
                    break;
                case "car":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestCar");
                    punten = MapqFast.Points;
                    break;
            }
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(punten));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Works like WriteMapquestRoute but always uses the shortest-car style and MapqSho. It
        /// ignores travelMode and returns false when the overlay is hidden or no shortest route
        /// exists.
        /// </summary>
        bool WriteMapquestRouteShortest(string travelMode)
        {
            //Route
            if (ovlRouteMapQuestShortest.IsVisibile == false) return false;
            if (MapqSho == null)
                return false;

            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "MapquestrouteShortest");
            writeLookAt();
            //Mapquest
            kmlWriter.WriteElementString("styleUrl", "#routeLineMapquestCarShortest");
            punten = MapqSho.Points;
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(punten));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }
        /// <summary>
        /// Writes mRoute1 as the Google route line. It returns false in bicycle routing mode, when
        /// there is no route or only one point, or when the overlay is hidden.
        /// </summary>
        bool WriteGoogleRoute(string travelMode)
        {
            // These checks come before the A/B block, so a rejected call leaves setABmarks set for
            // the next route writer.
            if (currentRoutingMode == "bicycle") return false;
            if (mRoute1 == null) return false;
            if (mRoute1.Points.Count < 2) return false;
            if (ovlRouteGoogle.IsVisibile == false) return false;
            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "Googleroute");
            writeLookAt();
            // Any mode other than "pedestrian" gets the car style, including the "walking" string
            // that MakeRouteFoot passes elsewhere.
            if (travelMode == "pedestrian")
                kmlWriter.WriteElementString("styleUrl", "#routeLineGoogleFoot");
            else
                kmlWriter.WriteElementString("styleUrl", "#routeLineGoogleCar");
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            List<PointLatLng> points = mRoute1.Points;
            kmlWriter.WriteElementString("coordinates", (generateRoutePoints(points)));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }
        /// <summary>
        /// Writes the Bing route for "pedestrian" (BingPed) or "car" (BingCar). It returns false in
        /// bicycle routing mode or when the Bing overlay is hidden.
        /// </summary>
        bool WriteBingRoute(string travelMode)
        {
            if (currentRoutingMode == "bicycle") return false;
            if (ovlRouteBing.IsVisibile == false) return false;

            if (setABmarks)
            {
                writeRoutemarkA(markRouteA.Position);
                writeRoutemarkB(markRouteB.Position);
                setABmarks = false;
            }
            kmlWriter.WriteStartElement("Placemark");
            kmlWriter.WriteElementString("name", "Bingroute");
            writeLookAt();
            switch (travelMode)//Bing
            {
                case "pedestrian":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineBingFoot");
                    punten = BingPed.Points;
                    break;
                case "car":
                    kmlWriter.WriteElementString("styleUrl", "#routeLineBingCar");
                    punten = BingCar.Points;
                    break;
            }
            kmlWriter.WriteStartElement("LineString");
            kmlWriter.WriteElementString("tessellate", "1");
            kmlWriter.WriteElementString("coordinates", generateRoutePoints(punten));
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            return true;
        }
        /// <summary>
        /// Joins the route points into the text of a KML coordinates element, with each point
        /// followed by a space. Two points give "p1 p2 ", and a null or empty list gives "".
        /// </summary>
        private string generateRoutePoints(List<PointLatLng> thisRoute)
        {
            if (thisRoute == null || thisRoute.Count == 0)
                return "";

            string lines = "";
            int aantal = thisRoute.Count;
            for (int i = 0; i < aantal; i++)
            {
                lines += general.PuntLonLatString(thisRoute[i]) + " ";
            }
            return lines;
        }
        /// <summary>
        /// Formats a point as longitude,latitude with five decimals in en-US notation. For example,
        /// longitude 4.9 and latitude 52.37 give "4.90000,52.37000".
        /// </summary>
        private string xxpuntLatLonString(PointLatLng punt)
        {
            // The "N5" format also inserts group separators, which only appear for absolute values
            // of 1000 or more and so never for valid coordinates.
            return punt.Lng.ToString("N5", CultureInfo.CreateSpecificCulture("en-US")) + "," + punt.Lat.ToString("N5", CultureInfo.CreateSpecificCulture("en-US"));
        }
        /// <summary>
        /// Maps a map zoom level to a Google Earth LookAt range in meters. The zoom is first
        /// truncated, so 12.7 becomes 12 and gives 18000.
        /// </summary>
        private double scaleToRange(double mScale)
        {
            int iScale = (int)mScale;
            double range = 1000;

            // Zoom levels outside 5 to 21 match no case and keep the default range of 1000.
            switch (iScale)
            {
                case 5: range = 2418000; break;
                case 6: range = 1200000; break;
                case 7: range = 750000; break;
                case 8: range = 357000; break;
                case 9: range = 170000; break;
                case 10: range = 85000; break;
                case 11: range = 40000; break;
                case 12: range = 18000; break;
                case 13: range = 10000; break;
                case 14: range = 4500; break;
                case 15: range = 2300; break;
                case 16: range = 1200; break;
                case 17: range = 650; break;
                case 18: range = 300; break;
                case 19: range = 180; break;
                case 20: range = 65; break;
                case 21: range = 45; break;
            }
            return range;
        }
        /// <summary>
        /// Opens velmelix.kml from the data folder through the shell, which launches whatever
        /// program is associated with .kml files. If the start throws, a message box is shown
        /// instead.
        /// </summary>
        public void startEarth()
        {
            try
            {
                Process.Start(Program.VelmelixDataFolder + "\\velmelix.kml");
            }
            catch
            {
                ValteLor.infoBox.Display("Cannot start Google Earth", "Error");
            }
        }
        /// <summary>
        /// Fills routeALat, routeALon, routeBLat and routeBLon as web-formatted strings. With true
        /// it takes the first and last waypoints, otherwise it takes the A and B marker positions.
        /// </summary>
        private void defineLatLons(bool p_useWaypointList)
        {
            // When true the list must not be empty. The callers only pass true after
            // useWaypointRoutingMode has confirmed there are at least two waypoints.
            if (p_useWaypointList) { 
                routeALat = general.MakeWebStringFromDouble(WaypointList[0].Position.Lat);
                routeALon = general.MakeWebStringFromDouble(WaypointList[0].Position.Lng);
                routeBLat = general.MakeWebStringFromDouble(WaypointList[WaypointList.Count-1].Position.Lat);
                routeBLon = general.MakeWebStringFromDouble(WaypointList[WaypointList.Count-1].Position.Lng);
            }
            else
            {
                routeALat = general.MakeWebStringFromDouble(markRouteA.Position.Lat);
                routeALon = general.MakeWebStringFromDouble(markRouteA.Position.Lng);
                routeBLat = general.MakeWebStringFromDouble(markRouteB.Position.Lat);
                routeBLon = general.MakeWebStringFromDouble(markRouteB.Position.Lng);
            }
        }
        //threads
        public void makeMapQuestPed(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            // Each thread starter stores its Thread in a field so the MakeRoute methods can Join
            // it later, and the lambda writes the result into a shared field when the thread
            // finishes.
            thrMapQuestPed = new Thread(() => mapquestPointsFas = makeMapquestXML("pedestrian", startlat, startLon, endLat, endLon, true));
            thrMapQuestPed.Start();
        }
        public void makeMapQuestBic(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
			thrMapQuestBic = new Thread(() => mapquestPointsFas = makeMapquestXML("bicycle", startlat, startLon, endLat, endLon, true));
            thrMapQuestBic.Start();
        }
        public void makeMapQuestFas(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            thrMapQuestFas = new Thread(() => mapquestPointsFas = makeMapquestXML("fastest", startlat, startLon, endLat, endLon, true));
            thrMapQuestFas.Start();
        }
        public void makeMapQuestSho(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
			thrMapQuestSho = new Thread(() => mapquestPointsSho = makeMapquestXML("shortest", startlat, startLon, endLat, endLon, true));
            thrMapQuestSho.Start();
        }
        public void makeGoogleroutes(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            // Only the Google starter passes transportMode through, such as "walking" or
            // "bicycling". The other starters use fixed mode strings in their lambdas.
            thrGoogleRoute = new Thread(() => googlePoints = makeGoogleRoute(transportMode, startlat, startLon, endLat, endLon));
            thrGoogleRoute.Start();
        }
        public void makeBingPed(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            thrBingPed = new Thread(() => bingPoints = makeBingXML("Walking", "", startlat, startLon, endLat, endLon));
            thrBingPed.Start();
        }
        public void makeBingCar(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            // The two Bing car starters differ only in the optimize query suffix, time for this
            // one and distance for the shortest one, and in the field that receives the result.
            thrBingCar = new Thread(() => bingPoints = makeBingXML("Driving", "&optimize=time", startlat, startLon, endLat, endLon));
            thrBingCar.Start();
        }
        public void makeBingCarShortest(string transportMode, string startlat, string startLon, string endLat, string endLon)
        {
            thrBingCarSho = new Thread(() => bingPointsSho = makeBingXML("Driving", "&optimize=distance", startlat, startLon, endLat, endLon));
            thrBingCarSho.Start();
        }
       
        /// <summary>
        /// Asks whether to route from the first to the last waypoint, and returns true only on Yes.
        /// With fewer than two waypoints it returns false without asking.
        /// </summary>
        bool useWaypointRoutingMode()
        {
            if (WaypointList.Count < 2) return false;
            DialogResult answer = ValteLor.infoBox.Display("Starting point and end point not defined, do you want to use the first and last waypoint as starting point and end point?", "Missing info", "Yes", "No", 1);
            if (answer == DialogResult.Yes)
                return true;
            else
                return false;
        }
        

        /// <summary>
        /// Calculates walking routes with every enabled service in parallel, then waits for each
        /// one in turn and displays it. It stops early when there is no network or when there are
        /// no usable endpoints.
        /// </summary>
        private void MakeRouteFoot()
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            // Both A and B markers have to be on the route overlay to use them. Otherwise the user
            // may choose the waypoints instead, and declining ends the method.
            if (!ovlRouteMarkers.Markers.Contains(markRouteA) || !ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                if (useWaypointRoutingMode())
                    defineLatLons(true);
                else
                   return;
            }
            else
                defineLatLons(false);

            // This only warns the user, and the calculation still goes ahead.
            if (WaypointList.Count > 20)
                ValteLor.infoBox.Display("Only the first 20 waypoints can be used for route calculation", "Many waypoints!");

            resetDistances();
            setActiveRoutingMode("pedestrian");
            clearRoutes();
            showRouteOverlays(true);

            // aantal counts the services started so the wait message can report them. With no
            // service enabled it reads "Calculating 0 route(s)".
            int aantal = 0;
            if (useRoutingMapQuestPed)
            {
                aantal++;
                makeMapQuestPed("pedestrian", routeALat, routeALon, routeBLat, routeBLon);
            }
            if (useRoutingGooglePed)
            {
                aantal++;
                makeGoogleroutes("walking", routeALat, routeALon, routeBLat, routeBLon);
            }
            if (useRoutingBingPed)
            {
                aantal++;
                makeBingPed("Walking", routeALat, routeALon, routeBLat, routeBLon);
            }
            showWait("Calculating " + aantal.ToString() + " route(s)....", 30000);

            // Each join uses the same flag as the start above, so Join is only called on a thread
            // started in this call. Join(threadTimeout) returns when the timeout expires even if
            // the thread is still running, and the show method then uses whatever result is there.
            if (useRoutingMapQuestPed)
            {
                thrMapQuestPed.Join(threadTimeout);
                showMapquestRoute("pedestrian");
            }
            if (useRoutingGooglePed)
            {
                thrGoogleRoute.Join(threadTimeout);
                showGoogleRoute("walking");
            }
            if (useRoutingBingPed)
            {
                thrBingPed.Join(threadTimeout);
                showBingRoute("Walking", "");
            }
            // The bounds exclude 0 and the upper limits, so a distance of 0 or 9999, or a travel
            // time of 0 or 99999, keeps the button hidden.
            if (ShortestDistance > 0 && ShortestDistance < 9999 )
                btnShortestRoute.Visible = true;
            if (FastestTravelTime > 0 && FastestTravelTime < 99999)
                btnFastestRoute.Visible = true;

            if (autoZoomToRoute)
                MainMapControl.ZoomAndCenterRoutes(null);
            
            refreshMapPosition();
            showWait("", 0);
            // The cross4 window is updated only when crossmapzzRunning is set, so cross4 is only
            // used in that case.
            if (crossmapzzRunning)
                cross4.syncAllRouteMarkers();
            // Activate brings the form forward before the map takes focus. The bicycle version
            // only sets focus.
            this.Activate();
            MainMapControl.Focus();
        }

        /// <summary>
        /// Bicycle counterpart of MakeRouteFoot. It uses the same endpoint selection and
        /// wait-and-show steps, but only MapQuest and Google, because Bing has no bicycle mode
        /// here.
        /// </summary>
        private void MakeRouteBicycle()
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }
            if (!ovlRouteMarkers.Markers.Contains(markRouteA) || !ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                if (useWaypointRoutingMode())
                    defineLatLons(true);
                else
                    return;
            }
            else
                defineLatLons(false);

            if (WaypointList.Count > 20)
                ValteLor.infoBox.Display("Only the first 20 waypoints can be used for route calculation", "Many waypoints!");
            resetDistances();
            // Setting the mode to "bicycle" also makes WriteGoogleRoute and WriteBingRoute return
            // false when KML is written later.
            setActiveRoutingMode("bicycle");
            clearRoutes();
            showRouteOverlays(true);
            int aantal = 0;
            if (useRoutingMapQuestBic)
            {
                aantal++;
                makeMapQuestBic("bicycle", routeALat, routeALon, routeBLat, routeBLon);
            }
            if (useRoutingGoogleBic)
            {
                aantal++;
                makeGoogleroutes("bicycling", routeALat, routeALon, routeBLat, routeBLon);
            }
            showWait("Calculating " + aantal.ToString() + " route(s)....", 30000);
            // The threads started above are joined one after another, so the total wait can be up
            // to twice threadTimeout.
            if (useRoutingMapQuestBic)
            {
                thrMapQuestBic.Join(threadTimeout);
                showMapquestRoute("bicycle");
            }
            if (useRoutingGoogleBic)
            {
                thrGoogleRoute.Join(threadTimeout);
                showGoogleRoute("bicycling");
            }
            if (ShortestDistance > 0 && ShortestDistance < 9999)
                btnShortestRoute.Visible = true;
            if (FastestTravelTime > 0 && FastestTravelTime < 99999) 
                btnFastestRoute.Visible = true;
            if (autoZoomToRoute)
                MainMapControl.ZoomAndCenterRoutes(null);
            refreshMapPosition();
            showWait("", 0);
            if (crossmapzzRunning)
                cross4.syncAllRouteMarkers();
            // Focus returns to the map so keyboard input reaches it after the wait message closes.
            MainMapControl.Focus();
        }
    }
}
