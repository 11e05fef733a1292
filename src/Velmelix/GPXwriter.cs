/*
 * Writes GPX 1.1 XML for tracks, routes, waypoints and hybrid routes through one static
 * XmlTextWriter. Each public entry point creates the writer over a file or a MemoryStream, opens
 * the gpx root with writeDocumentStart, then calls the track or route, segment and point helpers
 * in nesting order. It closes the root with writeDocumentEnd and finally flushes, closes and nulls
 * the writer. The add methods instead build a fragment with no root in memory and splice it into
 * an existing file just before its last closing gpx tag. An include dictionary turns optional
 * header and point children on or off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

using ValteLor;


namespace velmelix
{
    public class GPXwriter
    {
        #region Variables
        /// <summary>
        /// The single writer that every helper writes to. Entry points assign it and set it back to
        /// null when they finish, so only one document can be built at a time. Calling a helper
        /// while it is null throws NullReferenceException.
        /// </summary>
        public static XmlTextWriter gpxXmlWriter;

        private static String strNs = "http://www.topografix.com/GPX/1/1";
        private static String strNsXsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static String strXsiLocation = "http://www.topografix.com/GPX/1/1 http://www.topografix.com/GPX/1/1/gpx.xsd";
        /// <summary>
        /// Starts empty. In this class only saveHybridRoute reads it, passing it down as the
        /// segment tag set.
        /// </summary>
        public static Dictionary<string, bool> includeTag = new Dictionary<string, bool>();
        #endregion

        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public GPXwriter()
        {
        }

        #region Write GPX
        /// <summary>
        /// Write a GPX file containing a single track
        /// </summary>
        /// <param name="p_track"></param>
        /// <param name="p_gpxFile"></param>
        /// <param name="p_embeddedName"></param>
        /// <param name="p_type"></param>
        /// <param name="p_include"></param>
        public static void writeGPXfromRoute(Track p_track, string p_gpxFile, String p_embeddedName, string p_type, Dictionary<string, bool> p_include)
        {
            // A writer that is already assigned is reused, and p_gpxFile is then ignored;
            // otherwise a new writer opens the file.
            if (gpxXmlWriter == null)
            {
                gpxXmlWriter = new XmlTextWriter(p_gpxFile, System.Text.Encoding.UTF8);
            }
            // Indented formatting also shapes the whitespace of fragments that the add methods
            // later splice into files.
            gpxXmlWriter.Formatting = Formatting.Indented;

            writeDocumentStart();

            // The start, segment and end calls must run in this order, because each helper only
            // opens or closes elements on the shared writer. For example, p_type "trk" yields trk
            // > trkseg > trkpt.
            writeTrackOrRouteStart(p_track, p_type, p_include);
            writeTrackSegmentPlusPoints(p_track, p_type, p_include);
            writeTrackOrRouteEnd();

            writeDocumentEnd();

            // Flush before Close so buffered XML reaches the file. The reset to null lets the
            // check at the top of the first overload create a fresh writer on the next call.
            gpxXmlWriter.Flush();
            gpxXmlWriter.Close();
            gpxXmlWriter = null;
        }

        /// <summary>
        /// Write a GPX file containing multiple tracks
        /// </summary>
        /// <param name="p_tracks"></param>
        /// <param name="p_gpxFile"></param>
        /// <param name="p_type"></param>
        /// <param name="p_include"></param>
        public static void writeGPXfromRoute(List<Track> p_tracks, string p_gpxFile, string p_type, Dictionary<string, bool> p_include)
        {
            // Unlike the single-track overload, this one always creates a new writer and replaces
            // any writer already assigned.
            gpxXmlWriter = new XmlTextWriter(p_gpxFile, System.Text.Encoding.UTF8);
            gpxXmlWriter.Formatting = Formatting.Indented;

            writeDocumentStart();

            foreach (Track p_track in p_tracks)
            {
                // Each track gets its own element holding exactly one segment.
                writeTrackOrRoute(p_track, p_type, p_include);
            }

            writeDocumentEnd();

            gpxXmlWriter.Flush();
            gpxXmlWriter.Close();
            gpxXmlWriter = null;
        }

        /// <summary>
        /// Write a GPX file using a pre-made route, replacing any existing file
        /// </summary>
        /// <param name="p_route"></param>
        /// <param name="p_gpxFile"></param>
        /// <param name="p_embeddedName"></param>
        /// <param name="p_include"></param>
        /// <param name="p_writeWaypoints"></param>
        /// <param name="p_waypoints"></param>
        public static void writeGPXfromRoute(GeoRoute p_route, String p_gpxFile, String p_embeddedName, Dictionary<string, bool> p_include, Boolean p_writeWaypoints, List<WayPoint> p_waypoints)
        {
            List<TrackPoint> thisRoutePoints = geoTools.MakeTrackpointListFromPointLatLonList(p_route.Points);

            if (File.Exists(p_gpxFile))
            {
                File.Delete(p_gpxFile);
            }
            gpxXmlWriter = new XmlTextWriter(p_gpxFile, System.Text.Encoding.UTF8);
            gpxXmlWriter.Formatting = Formatting.Indented;

            Track thisRoute = geoTools.makeTrackFromRoute(p_route, false); 
            // The name produced by makeTrackFromRoute is kept unless a non-empty name is supplied.
            if (!String.IsNullOrEmpty(p_embeddedName))
            {
                thisRoute.Name = p_embeddedName;
            }
            writeDocumentStart();

            // Waypoints are written before the route because GPX 1.1 requires wpt elements to
            // precede rte and trk inside gpx.
            if (p_writeWaypoints)
            {
                writeWaypoints(String.Empty, p_waypoints, "Velmelix waypoint", p_embeddedName);
            }

            // With "rte" the segment element becomes rteseg and the points rtept. writeTrackPoints
            // writes only lat and lon for these points, because its optional children are limited
            // to "trk".
            writeTrackOrRouteStart(thisRoute, "rte", p_include);
            writeTrackSegmentPlusPoints(thisRoute, "rte", p_include);
            writeTrackOrRouteEnd();
            writeDocumentEnd();

            gpxXmlWriter.Flush();
            gpxXmlWriter.Close();
            gpxXmlWriter = null;
        }
        #endregion

        #region Initialize XML document
        public static void writeDocumentStart()
        {
            // Passing false writes an XML declaration with standalone="no".
            gpxXmlWriter.WriteStartDocument(false);
            gpxXmlWriter.WriteStartElement("gpx");
            // Declares the GPX 1.1 default namespace, the creator and version attributes, the xsi
            // prefix and the schema location on the root element.
            gpxXmlWriter.WriteAttributeString("xmlns", strNs);
            gpxXmlWriter.WriteAttributeString("creator", "Velmelix");
            gpxXmlWriter.WriteAttributeString("version", "1.1");
            gpxXmlWriter.WriteAttributeString("xmlns:xsi", strNsXsi);
            gpxXmlWriter.WriteAttributeString("xsi:schemaLocation", strXsiLocation);
        }
        #endregion

        #region End xml document
        /// <summary>
        /// Ends the XML file.
        /// </summary>
        public static void writeDocumentEnd()
        {
            // Only the gpx element is closed here, so this must be the last write before the
            // caller flushes and closes.
            gpxXmlWriter.WriteEndElement();  //close gpx element
        }
        #endregion

        #region Write track/route
        /// <summary>
        /// Writes one complete track or route element, containing one segment, at the writer's
        /// current position.
        /// </summary>
        public static void writeTrackOrRoute(Track p_track, string p_type, Dictionary<string, bool> p_include)
        {
            writeTrackOrRouteStart(p_track, p_type, p_include);
            writeTrackSegmentPlusPoints(p_track, p_type, p_include);
            writeTrackOrRouteEnd();
        }
        /// <summary>
        /// Starts writing a track or route based on a given name
        /// </summary>
        /// <param name="p_track"></param>
        /// <param name="p_type"></param>
        /// <param name="p_include"></param>
        public static void writeTrackOrRouteStart(Track p_track, String p_type, Dictionary<string, bool> p_include)
        {
            // p_type supplies the element name and also the prefix for the segment and point names
            // built later.
            gpxXmlWriter.WriteStartElement(p_type);
            gpxXmlWriter.WriteElementString("name", p_track.Name);
            // The desc element is skipped only for an exactly empty description.
            if (p_track.Description != String.Empty)
            {
                gpxXmlWriter.WriteElementString("desc", p_track.Description);
            }
            // An empty dictionary means nothing optional is written. A non-empty one must contain
            // the "color" key, or the indexer throws KeyNotFoundException. The same applies to the
            // ele, time, hdop, vdop and speed keys in writeTrackPoints.
            if (p_include.Count > 0 && p_include["color"])
            {
                gpxXmlWriter.WriteStartElement("extensions");
                gpxXmlWriter.WriteElementString("color", general.makeHtmlFromColor(p_track.Stroke.Color, true));
                gpxXmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Ends the track we have just finished writing.
        /// </summary>
        public static void writeTrackOrRouteEnd()
        {
            gpxXmlWriter.WriteEndElement();  // close trk
        }
        /// <summary>
        /// Creates a track segment writes a whole track conatining points.
        /// </summary>
        /// <param name="p_track"></param>
        /// <param name="p_type"></param>
        /// <param name="p_tags"></param>
        public static void writeTrackSegmentPlusPoints(Track p_track, string p_type, Dictionary<string, bool> p_tags)
        {
            // The segment name is derived from p_type, for example "trk" becomes "trkseg".
            gpxXmlWriter.WriteStartElement(p_type + "seg");

            writeTrackPoints(p_track.TrackPoints, p_type, p_tags);

            gpxXmlWriter.WriteEndElement();  // close trkseg
        }
        /// <summary>
        /// Creates a route segment containing points.
        /// The active provider is written as a segment attribute because it might switch between (offline) segments
        /// </summary>
        /// <param name="p_routepointList"></param>
        /// <param name="p_type"></param>
        /// <param name="p_tags"></param>
        /// <param name="p_segmentType"></param>
        /// <param name="p_routeProvider"></param>
        public static void writeRouteSegmentPlusPoints(List<RoutePoint> p_routepointList, string p_type, Dictionary<string, bool> p_tags, String p_segmentType, String p_routeProvider)
        {
            // Each route segment carries its own extensions block holding its type and provider,
            // written before its points.
            gpxXmlWriter.WriteStartElement(p_type + "seg");

            gpxXmlWriter.WriteStartElement("extensions");

            gpxXmlWriter.WriteStartElement("type");
            gpxXmlWriter.WriteValue(p_segmentType);
            gpxXmlWriter.WriteEndElement();

            gpxXmlWriter.WriteStartElement("routeprovider");
            gpxXmlWriter.WriteValue(p_routeProvider);
            gpxXmlWriter.WriteEndElement();

            gpxXmlWriter.WriteEndElement();

            // writeRoutePoints does not read p_tags, so the dictionary passed here has no effect
            // on the output.
            writeRoutePoints(p_routepointList, p_type, p_tags);

            gpxXmlWriter.WriteEndElement();  // close trkseg
        }

        /// <summary>
        /// Creates the points
        /// </summary>
        /// <param name="p_trackpointList"></param>
        /// <param name="p_type"></param>
        /// <param name="p_include"></param>
        public static void writeTrackPoints(List<TrackPoint> p_trackpointList, string p_type, Dictionary<string, bool> p_include)
        {
            // An empty list produces a segment element with no points.
            int trackPointsCount = p_trackpointList.Count;
            for (int c = 0; c < trackPointsCount; c++)
            {
                gpxXmlWriter.WriteStartElement(p_type + "pt");
                // Passes 8 as the extra argument to MakeWebStringFromDouble, which
                // writeRoutePoints and writeWaypoints do not do for their coordinates.
                gpxXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_trackpointList[c].Position.Lat, 8));
                gpxXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_trackpointList[c].Position.Lng, 8));
                // Optional children are written only for "trk"; any other type gets bare points
                // with lat and lon alone.
                if (p_type == "trk")
                {
                    if (p_include.Count > 0 && p_include["ele"])
                    {
                        gpxXmlWriter.WriteStartElement("ele");
                        // Elevation is written whenever the flag is set, even when it is 0. hdop,
                        // vdop and speed are instead skipped at exactly 0.0.
                        gpxXmlWriter.WriteValue(p_trackpointList[c].elevation.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        gpxXmlWriter.WriteEndElement();
                    }
                    // The time string is written unchanged, and the element is omitted when it is
                    // null or empty.
                    if (p_include.Count > 0 && p_include["time"] && p_trackpointList[c].time != null && p_trackpointList[c].time != String.Empty)
                    {
                        gpxXmlWriter.WriteStartElement("time");
                        gpxXmlWriter.WriteValue(p_trackpointList[c].time);
                        gpxXmlWriter.WriteEndElement();
                    }
                    if (p_include.Count > 0 && p_include["hdop"] && p_trackpointList[c].hdop != 0.0d)
                    {
                        gpxXmlWriter.WriteStartElement("hdop");
                        // ToString uses the invariant culture, so the decimal separator is always a
                        // point. Elevation and speed are formatted the same way.
                        gpxXmlWriter.WriteValue(Math.Round(p_trackpointList[c].hdop, 3).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        gpxXmlWriter.WriteEndElement();
                    }
                    if (p_include.Count > 0 && p_include["vdop"] && p_trackpointList[c].vdop != 0.0d)
                    {
                        gpxXmlWriter.WriteStartElement("vdop");
                        // Rounded to three decimals like hdop, so 0.98765 is written as "0.988".
                        gpxXmlWriter.WriteValue(Math.Round(p_trackpointList[c].vdop, 3).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        gpxXmlWriter.WriteEndElement();
                    }
                    // Speed has no standard GPX point element, so it goes inside extensions. It is
                    // rounded to four decimals, so 3.141592 becomes "3.1416".
                    if (p_include.Count > 0 && p_include["speed"] && p_trackpointList[c].speed != 0.0d)
                    {
                        gpxXmlWriter.WriteStartElement("extensions");
                        gpxXmlWriter.WriteStartElement("speed");
                        gpxXmlWriter.WriteValue(Math.Round(p_trackpointList[c].speed, 4).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        gpxXmlWriter.WriteEndElement();
                        gpxXmlWriter.WriteEndElement();
                    }
                }
                gpxXmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// Creates the points
        /// </summary>
        /// <param name="p_routepointList"></param>
        /// <param name="p_type"></param>
        /// <param name="p_include"></param>
        public static void writeRoutePoints(List<RoutePoint> p_routepointList, string p_type, Dictionary<string, bool> p_include)
        {
            // Every route point gets an ele child regardless of p_include, with Elevation written
            // in invariant culture.
            int routePointsCount = p_routepointList.Count;
            for (int c = 0; c < routePointsCount; c++)
            {
                gpxXmlWriter.WriteStartElement(p_type + "pt");
                gpxXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_routepointList[c].Position.Lat));
                gpxXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_routepointList[c].Position.Lng));
                {
                    gpxXmlWriter.WriteStartElement("ele");
                    gpxXmlWriter.WriteValue(p_routepointList[c].Elevation.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    gpxXmlWriter.WriteEndElement();
                }
                gpxXmlWriter.WriteEndElement();
            }
        }
        #endregion

        #region Adding to File
        /// <summary>
        /// Adds a list of tracks to an existing GPX file
        /// </summary>
        /// <param name="p_trackList"></param>
        /// <param name="p_filePath"></param>
        /// <param name="p_type"></param>
        /// <param name="p_include"></param>
        public static void addTracksToGpxFile(List<Track> p_trackList, string p_filePath, string p_type, Dictionary<string, bool> p_include)
        {
            // The whole file is read into memory and the reader is closed before the file is
            // rewritten, so the read handle is released before File.WriteAllText.
            StreamReader strReaderCurrentGpxFile = new StreamReader(p_filePath);
            String strCurrentGpxFileContent = strReaderCurrentGpxFile.ReadToEnd();
            
            strReaderCurrentGpxFile.BaseStream.Flush();
            strReaderCurrentGpxFile.Close();

            // The split happens at the last "</gpx>". For a file ending in "</trk>\n</gpx>\n",
            // strCopyUpTo ends after "</trk>\n" and strToAddAfter is "</gpx>\n". If the tag is
            // missing, LastIndexOf returns -1 and Substring throws ArgumentOutOfRangeException
            // before the file is written.
            int lastGpxClose = strCurrentGpxFileContent.LastIndexOf("</gpx>");
            String strCopyUpTo = strCurrentGpxFileContent.Substring(0, lastGpxClose);
            String strToAddAfter = strCurrentGpxFileContent.Substring(lastGpxClose);

            String strNewRoutes = "";
            foreach (Track t in p_trackList)
            {
                String strThisRoute = add1Track(t, p_type, p_include);
                // Each fragment is preceded by a newline and two spaces and followed by a newline,
                // so it starts on its own line inside the root.
                strNewRoutes += "\n  " + strThisRoute + "\n";
            }
            
            File.WriteAllText(p_filePath, strCopyUpTo + strNewRoutes + strToAddAfter);
        }

        /// <summary>
        /// Reassigns the shared writer to a MemoryStream, so it must not be called while another
        /// document is being written. No declaration or gpx root is written, which leaves a
        /// fragment that can be spliced into an existing document.
        /// </summary>
        public static String add1Track(Track p_track, string p_type, Dictionary<string, bool> p_include)
        {
            Stream strmBuildStream = new MemoryStream();
            gpxXmlWriter = new XmlTextWriter(strmBuildStream, System.Text.Encoding.UTF8);
            gpxXmlWriter.Formatting = Formatting.Indented;

            writeTrackOrRoute(p_track, p_type, p_include);
            // XmlTextWriter buffers its output, so it must be flushed before the stream is read
            // back.
            gpxXmlWriter.Flush();

            StreamReader strmReaderBuildStream = new StreamReader(strmBuildStream);
            // Writing left the stream position at the end, and without this rewind ReadToEnd would
            // return an empty string.
            strmReaderBuildStream.BaseStream.Position = 0;
            String strBuild = strmReaderBuildStream.ReadToEnd();
            strmReaderBuildStream.Close();

            gpxXmlWriter.Close();
            gpxXmlWriter = null;

            return strBuild;
        }

        /// <summary>
        /// Adds a single route to an existing GPX file
        /// </summary>
        /// <param name="p_route"></param>
        /// <param name="p_filePath"></param>
        /// <param name="p_routeName"></param>
        /// <param name="p_include"></param>
        /// <param name="p_writeWaypoints"></param>
        /// <param name="p_waypoints"></param>
        public static void addRouteTofile(GeoRoute p_route, string p_filePath, string p_routeName, Dictionary<string, bool> p_include, Boolean p_writeWaypoints, List<WayPoint> p_waypoints)
        {
            StreamReader strReaderCurrentGpxFile = new StreamReader(p_filePath);
            String strCurrentGpxFileContent = strReaderCurrentGpxFile.ReadToEnd();

            strReaderCurrentGpxFile.BaseStream.Flush();
            strReaderCurrentGpxFile.Close();

            int lastGpxClose = strCurrentGpxFileContent.LastIndexOf("</gpx>");
            String strCopyUpTo = strCurrentGpxFileContent.Substring(0, lastGpxClose);
            String strToAddAfter = strCurrentGpxFileContent.Substring(lastGpxClose);

            String strNewRoutes = "";

            // The route name is always overwritten, even with null or empty, unlike the
            // writeGPXfromRoute overload that takes a GeoRoute.
            Track thisRoute = geoTools.makeTrackFromRoute(p_route, false);
            thisRoute.Name = p_routeName;
            String strThisRoute = add1Route(thisRoute, p_include, p_writeWaypoints, p_waypoints);
            strNewRoutes += "\n  " + strThisRoute + "\n";

            File.WriteAllText(p_filePath, strCopyUpTo + strNewRoutes + strToAddAfter);
        }

        public static String add1Route(Track p_track, Dictionary<string, bool> p_include, Boolean p_writeWaypoints, List<WayPoint> p_waypoints)
        {
            Stream strmBuildStream = new MemoryStream();
            gpxXmlWriter = new XmlTextWriter(strmBuildStream, System.Text.Encoding.UTF8);
            gpxXmlWriter.Formatting = Formatting.Indented;

            // When requested, waypoints go into the same fragment ahead of the rte element, so
            // they land inside the root just before the route.
            if (p_writeWaypoints)
            {
                writeWaypoints(String.Empty, p_waypoints, "Velmelix waypoint", p_track.Name);
            }

            writeTrackOrRouteStart(p_track, "rte", p_include);

            // The track's points are converted to route points so that they are written through
            // writeRouteSegmentPlusPoints, with an empty segment type and the track's provider.
            List<RoutePoint> lTemp = geoTools.PointLatLngListToRoutepointList(p_track.Points);
            writeRouteSegmentPlusPoints(lTemp, "rte", p_include, "", p_track.RouteProvider);
            writeTrackOrRouteEnd();
            gpxXmlWriter.Flush();

            StreamReader strmReaderBuildStream = new StreamReader(strmBuildStream);
            strmReaderBuildStream.BaseStream.Position = 0;
            String strBuild = strmReaderBuildStream.ReadToEnd();
            strmReaderBuildStream.Close();

            gpxXmlWriter.Close();
            gpxXmlWriter = null;

            return strBuild;
        }

        /// <summary>
        /// Writes the waypoints as wpt elements
        /// </summary>
        /// <param name="p_filePath"></param>
        /// <param name="p_waypoints"></param>
        /// <param name="p_waypointType"></param>
        /// <param name="p_routeName"></param>
        public static void writeWaypoints(String p_filePath, List<WayPoint> p_waypoints, String p_waypointType, String p_routeName)
        {
            int i = 0;

            foreach (WayPoint wpt in p_waypoints)
            {
                gpxXmlWriter.WriteStartElement("wpt");
                gpxXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(wpt.Position.Lat));
                gpxXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(wpt.Position.Lng));
                gpxXmlWriter.WriteStartElement("ele");
                gpxXmlWriter.WriteValue(wpt.Elevation.ToString(System.Globalization.CultureInfo.InvariantCulture));
                gpxXmlWriter.WriteEndElement();
                gpxXmlWriter.WriteStartElement("name");
                // Name must be non-null, because ToString is called on it.
                gpxXmlWriter.WriteValue(wpt.Name.ToString());
                gpxXmlWriter.WriteEndElement();
                if (wpt.Description != null && wpt.Description != String.Empty)
                {
                    gpxXmlWriter.WriteStartElement("desc");
                    gpxXmlWriter.WriteValue(wpt.Description.ToString());
                    gpxXmlWriter.WriteEndElement();
                }
                // Each waypoint's comment is the caller's type label rather than data stored on
                // the waypoint.
                gpxXmlWriter.WriteStartElement("cmt");
                gpxXmlWriter.WriteValue(p_waypointType);
                gpxXmlWriter.WriteEndElement();
                // The address has no standard GPX waypoint element, so it goes inside extensions
                // and only when it is non-empty.
                if (wpt.Address != null && wpt.Address != String.Empty)
                {
                    gpxXmlWriter.WriteStartElement("extensions");
                    gpxXmlWriter.WriteStartElement("address");
                    gpxXmlWriter.WriteValue(wpt.Address.ToString());
                    gpxXmlWriter.WriteEndElement();
                    gpxXmlWriter.WriteEndElement();
                }
                gpxXmlWriter.WriteEndElement();
                i++;
            }
        }
        #endregion

        #region Save Hybrid-Route
        /// <summary>
        /// Save a hybrid-route as GPX
        /// </summary>
        /// <param name="p_file"></param>
        /// <param name="p_routeName"></param>
        /// <param name="p_hybridRoute"></param>
        /// <param name="p_saveAs"></param>
        /// <param name="p_saveWaypoints"></param>
        /// <param name="p_saveRoute"></param>
        /// <param name="p_separateSegments"></param>
        public static void saveHybridRoute(String p_file, string p_routeName, Route p_hybridRoute, string p_saveAs, Boolean p_saveWaypoints, Boolean p_saveRoute, Boolean p_separateSegments)
        {
            String strSegmentType = "automatic";
            String strSegmentProvider = "Unknown";

            // A new writer always overwrites p_file and replaces any writer already assigned to
            // the shared field.
            gpxXmlWriter = new XmlTextWriter(p_file, System.Text.Encoding.UTF8); 
            gpxXmlWriter.Formatting = Formatting.Indented;

            writeDocumentStart();

            if (p_saveWaypoints && p_hybridRoute.Waypoints.Count > 0)
            {
                List<String> originalNames = new List<String>();
                foreach (WayPoint wpt in p_hybridRoute.Waypoints)
                {
                    // The route name prefix is written into the caller's waypoint objects only
                    // while they are written, and their original names are restored afterwards.
                    originalNames.Add(wpt.Name);
                    // For example, route "Loop" and waypoint "Bridge" give "Loop: Bridge".
                    wpt.Name = p_routeName + ": " + wpt.Name;
                }
                try
                {
                    writeWaypoints(p_file, p_hybridRoute.Waypoints, "JHR wpt", p_routeName);
                }
                finally
                {
                    // Names are restored by index, which relies on writeWaypoints leaving the list
                    // order unchanged. The finally block restores them even if writing throws.
                    for (int n = 0; n < originalNames.Count; n++)
                    {
                        p_hybridRoute.Waypoints[n].Name = originalNames[n];
                    }
                }
            }

            // The route element is written only when requested and when at least one segment
            // exists. Its name comes from p_saveAs, for example "rte" gives rteseg and rtept
            // children.
            if (p_saveRoute && p_hybridRoute.SegmentCount > 0)
            {
                Int32 rtept_segmentCount = p_hybridRoute.SegmentCount;

                // write route start
                gpxXmlWriter.WriteStartElement(p_saveAs);

                // write route header elements
                gpxXmlWriter.WriteStartElement("name");
                gpxXmlWriter.WriteValue(p_routeName);
                gpxXmlWriter.WriteEndElement();
                gpxXmlWriter.WriteStartElement("cmt");
                gpxXmlWriter.WriteValue("Velmelix Hybrid Route");
                gpxXmlWriter.WriteEndElement();

                // write route segments
                for (Int32 routeSegmentIndex = 0; routeSegmentIndex < rtept_segmentCount; routeSegmentIndex++)
                {
                    // check for manual-drawn or automatic segment and its provider
                    strSegmentType = "automatic";
                    // Segments with one point or none keep the type "automatic" and inherit the
                    // provider of the last segment that set one.
                    if (p_hybridRoute.GetSegmentPointsCountByIndex(routeSegmentIndex) > 1)
                    {
                        if (p_hybridRoute.GetRouteSegmentByIndex(routeSegmentIndex).RouteType == RouteTypes.HRmanualSegment)
                        {
                            strSegmentType = "manual";
                        }
                        // The provider is not reset for each segment. If segment 0 has provider
                        // "A" and segment 1 has an empty one, segment 1 is also written with "A".
                        if (p_hybridRoute.GetRouteSegmentByIndex(routeSegmentIndex).RouteProvider != String.Empty)
                        {
                            strSegmentProvider = p_hybridRoute.GetRouteSegmentByIndex(routeSegmentIndex).RouteProvider;
                        }
                    }

                    writeRouteSegmentPlusPoints(p_hybridRoute.GetRouteSegmentByIndex(routeSegmentIndex).Routepoints, p_saveAs, includeTag, strSegmentType, strSegmentProvider);
                }

                gpxXmlWriter.WriteEndElement();  // close trk/rte
            }

            // The root is closed whichever flags were set, so with both flags false the file holds
            // an empty gpx element.
            writeDocumentEnd();

            gpxXmlWriter.Flush();
            gpxXmlWriter.Close();
            gpxXmlWriter = null;
        }
        #endregion
    }
}
