/*
 * Exports selected map features as XML in three layouts: GPX, OSM, and a map-objects collection
 * under a "mobc" root. Each public Write entry point copies its options into static fields, opens
 * the shared static XmlTextWriter on the output file and writes the root element. It then walks
 * the marker list once per feature kind, passing each selected marker of that kind to a
 * per-feature helper, and finally closes the root, flushes, closes and clears the writer. The
 * helpers write through that writer and read those fields, so they work only during an entry call,
 * and two exports must not overlap.
 */
using System;
using System.Collections.Generic;
using GMap.NET.WindowsForms;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;
using velmelix;

namespace ValteLor
{
    class XmlWriterOsm
    {
        /// <summary>
        /// Every helper shares this writer. It is assigned at the start of an entry method and set
        /// back to null at its end, so a helper called on its own finds it null unless an export is
        /// in progress.
        /// </summary>
        static public XmlTextWriter geoXmlWriter;
        /// <summary>
        /// These options are copied from the most recent entry call. writeTags, tagSeparate,
        /// writeIds and writeLength decide what the helpers emit.
        /// </summary>
        private static bool includeNodes;
        private static bool includeWaysLine;
        private static bool includeWaysPolygon;
        private static bool includeRelations;
        private static bool writeTags;
        private static bool tagSeparate;
        private static bool writeIds;
        private static bool writeLength;
        private static bool writeArea;
        public static XmlDocument XmlDataDocument { get; set; }

        
        /// <summary>
        /// The GPX export writes nodes as waypoints and line ways as tracks, each group only when
        /// its flag is set. Selection is checked per marker, so unselected markers are skipped even
        /// when their group is on.
        /// </summary>
        public static void WriteOsmDataAsGpx(string p_outputFile, List<OsmMarker> p_objects, bool p_includeNodes, bool p_includeWaysLine, bool p_includeWaysPolygon, bool p_writeTags, bool p_tagSeparate, bool p_writeIds, bool p_writeLength, bool p_writeArea)
        {
            includeNodes = p_includeNodes;
            includeWaysLine = p_includeWaysLine;
            includeWaysPolygon = p_includeWaysPolygon;
            writeTags = p_writeTags;
            tagSeparate = p_tagSeparate;
            writeIds = p_writeIds;
            writeLength = p_writeLength;
            writeArea = p_writeArea;

            Stream outStream = new MemoryStream();
            // XmlTextWriter creates or overwrites the file at p_outputFile in UTF-8, and
            // WriteStartDocument(false) declares standalone="no".
            geoXmlWriter = new XmlTextWriter(p_outputFile, System.Text.Encoding.UTF8);
            geoXmlWriter.Formatting = System.Xml.Formatting.Indented;
            geoXmlWriter.WriteStartDocument(false);

            // version, encoding and creator are attributes of the root element itself, not of the
            // XML declaration.
            geoXmlWriter.WriteStartElement("gpx");
            geoXmlWriter.WriteAttributeString("version", "1.1");
            geoXmlWriter.WriteAttributeString("encoding", "utf-8");
            geoXmlWriter.WriteAttributeString("creator", Program.ProductName);

            // All waypoints come before all tracks, and inside each group markers keep their list
            // order, because the list is walked once per group.
            if (p_includeNodes)
            {
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.node && o.Selected)
                    {
                        writeNodeAsGpx(o);
                    }
                }
            }
           
            if (p_includeWaysLine)
            {
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.way_line && o.Selected)
                    {
                        writeWayLineAsGpx(o);
                    }
                }
            }
           
            // Ends the gpx root. Flush and Close release the file, and nulling the field shows
            // that no export is open.
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.Flush();
            geoXmlWriter.Close();
            geoXmlWriter = null;
        }

        /// <summary>
        /// Writes one waypoint: lat and lon attributes, a name, then tags and the id as the static
        /// options direct. Tags go either into a single desc text or, with tagSeparate, into an
        /// extensions/tags block. desc is written before extensions is opened because GPX puts
        /// extensions last in a waypoint.
        /// </summary>
        public static void writeNodeAsGpx(OsmMarker p_node)
        {
            Boolean extentionsWritten = false;
            geoXmlWriter.WriteStartElement("wpt");
            geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_node.Position.Lat));
            geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_node.Position.Lng));
            // "OSM-node" is passed to GetObjectName as its argument, and the resulting name is
            // written whether or not tags are on.
            string nodeName = p_node.OsmFeature.GetObjectName("OSM-node");
            geoXmlWriter.WriteElementString("name", nodeName);
            if (writeTags && tagSeparate == false && p_node.OsmFeature.Tags.Count > 0)
            {
                // Each tag adds a line break, then "k = v". Tags highway=bus_stop and shelter=yes
                // give a break, "highway = bus_stop", a break, "shelter = yes", so the text starts
                // with a break.
                string desc = "";
                foreach (OsmTag o in p_node.OsmFeature.Tags)
                {
                    desc += Environment.NewLine + o.K + " = " + o.V;
                }
                geoXmlWriter.WriteElementString("desc", desc);
            }
            // Opens extensions when tags will be written in either mode or when ids are on, and
            // the flag records this so the matching end element is written below.
            if ((writeTags && p_node.OsmFeature.Tags.Count > 0) || writeIds == true)
            {
                geoXmlWriter.WriteStartElement("extensions");
                extentionsWritten = true;
            }
            if ((writeTags && tagSeparate && p_node.OsmFeature.Tags.Count > 0))
            {
                
                geoXmlWriter.WriteStartElement("tags");
                foreach (OsmTag o in p_node.OsmFeature.Tags)
                {
                    geoXmlWriter.WriteStartElement("tag");
                    geoXmlWriter.WriteAttributeString("k", o.K);
                    geoXmlWriter.WriteAttributeString("v", o.V);
                    geoXmlWriter.WriteEndElement();      //WriteEndElement tag
                }
                geoXmlWriter.WriteEndElement();      //WriteEndElement tags
            }
            if (writeIds)
            {
                // The id goes inside extensions as a child element, after any tags block.
                geoXmlWriter.WriteElementString("id", p_node.OsmFeature.Id);
            }
            // Closes extensions only if it was opened above, which keeps start and end elements
            // paired.
            if (extentionsWritten == true)
            {
                geoXmlWriter.WriteEndElement();      //WriteEndElement extensions
            }
            geoXmlWriter.WriteEndElement();      //WriteEndElement wpt
        }

        /// <summary>
        /// Writes one line way as a track holding a single segment with every node of the way, in
        /// order. The name comes from the marker's Name rather than GetObjectName. Optional content
        /// (the tag block or desc, then length) comes before trkseg, as GPX orders extensions ahead
        /// of track segments.
        /// </summary>
        public static void writeWayLineAsGpx(OsmMarker p_way)
        {
            Boolean extentionsWritten = false;
            geoXmlWriter.WriteStartElement("trk");
            geoXmlWriter.WriteElementString("name", p_way.Name);
            if (writeTags && p_way.OsmFeature.Tags.Count > 0)
            {
                if (tagSeparate)
                {
                    geoXmlWriter.WriteStartElement("extensions");
                    extentionsWritten = true;
                    geoXmlWriter.WriteStartElement("tags");
                    foreach (OsmTag o in p_way.OsmFeature.Tags)
                    {
                        geoXmlWriter.WriteStartElement("tag");
                        geoXmlWriter.WriteAttributeString("k", o.K);
                        geoXmlWriter.WriteAttributeString("v", o.V);
                        geoXmlWriter.WriteEndElement();      //WriteEndElement tag
                    }
                    geoXmlWriter.WriteEndElement();      //WriteEndElement tags
                }
                else
                {
                    string desc = "";
                    foreach (OsmTag o in p_way.OsmFeature.Tags)
                    {
                        desc += Environment.NewLine + o.K + " = " + o.V;
                    }
                    geoXmlWriter.WriteElementString("desc", desc);
                }
            }
            if (writeLength)
            {
                // Extensions may already be open from the separate tag block, so the flag makes
                // sure it is opened at most once and closed by a single end element.
                if (!extentionsWritten)
                {
                    geoXmlWriter.WriteStartElement("extensions");
                }
                extentionsWritten = true;
                // "N1" gives one decimal with the current culture's separators, so 1234.56 becomes
                // "1,234.6" under en-US.
                geoXmlWriter.WriteElementString("length", p_way.OsmFeature.ObjectLength.ToString("N1"));
            }
            if (extentionsWritten)
            {
                geoXmlWriter.WriteEndElement();      //WriteEndElement extensions
            }
            geoXmlWriter.WriteStartElement("trkseg");
            foreach (OsmNd o in p_way.OsmFeature.Nds)
            {
                geoXmlWriter.WriteStartElement("trkpt");
                // The ref attribute is added only when ids are requested, while lat and lon are
                // always written.
                if (writeIds)
                {
                    geoXmlWriter.WriteAttributeString("ref", o.Ref);
                }
                geoXmlWriter.WriteAttributeString("lat", general.PuntLatLonString(o.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.PuntLatLonString(o.Lon));
                geoXmlWriter.WriteEndElement();      //WriteEndElement trkpt
            }
            geoXmlWriter.WriteEndElement();      //WriteEndElement trkseg 
            geoXmlWriter.WriteEndElement();      //WriteEndElement trk
        }

        /// <summary>
        /// The OSM export writes a version 0.6 osm document: nodes first, then ways, then
        /// relations. Each group runs only when its flag is set and its caller-supplied count is
        /// above zero. The counts are not compared with the list, so a count of zero skips its
        /// group even if matching selected markers exist.
        /// </summary>
        public static void WriteOsmDataAsOsm(string p_outputFile, List<OsmMarker> p_objects, bool p_includeNodes, bool p_includeWaysLine, bool p_includeWaysPolygon, bool p_includeRelations, bool p_writeTags, bool p_tagSeparate, bool p_writeIds, bool p_writeLength, bool p_writeArea, int p_nrOfNodes, int p_nrOfLines, int p_nrOfpolygons, int p_nrOfRelations)
        {
            includeNodes = p_includeNodes;
            includeWaysLine = p_includeWaysLine;
            includeWaysPolygon = p_includeWaysPolygon;
            includeRelations = p_includeRelations;
            writeTags = p_writeTags;
            tagSeparate = p_tagSeparate;
            writeIds = p_writeIds;
            writeLength = p_writeLength;
            writeArea = p_writeArea;

            Stream outStream = new MemoryStream();
            geoXmlWriter = new XmlTextWriter(p_outputFile, System.Text.Encoding.UTF8);
            geoXmlWriter.Formatting = System.Xml.Formatting.Indented;
            geoXmlWriter.WriteStartDocument(false);

            geoXmlWriter.WriteStartElement("osm");
            geoXmlWriter.WriteAttributeString("version", "0.6");
            geoXmlWriter.WriteAttributeString("encoding", "utf-8");
            geoXmlWriter.WriteAttributeString("creator", Program.ProductName);

            if (p_includeNodes && p_nrOfNodes > 0)
            {
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.node && o.Selected)
                    {
                        writeNodeAsOsm(o);
                    }
                }
            }
            
            // | binds tighter than &&, so this reads (lines or polygons) and a positive combined
            // count. Once it passes, line and area ways both qualify, so every selected way of
            // either kind is written.
            if (p_includeWaysLine | p_includeWaysPolygon && (p_nrOfLines + p_nrOfpolygons) > 0)
            {
                foreach (OsmMarker o in p_objects)
                {
                    // Selection is tested after the kind, so other kinds and unselected ways are
                    // both skipped.
                    if (o.OsmFeature.ObjectType == ObjectTypes.way_line || o.OsmFeature.ObjectType == ObjectTypes.way_area)
                    {
                        if (o.Selected)
                        {
                            writeWayAsOsm(o);
                        }
                    }
                }
            }
            if (p_includeRelations && p_nrOfRelations > 0)
            {
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.relation && o.Selected)
                    {
                        writeRelationAsOsm(o);
                    }
                }
            }
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.Flush();
            geoXmlWriter.Close();
            geoXmlWriter = null;
        }

        /// <summary>
        /// Writes a node element with id, lat and lon, followed by all of its tags as tag children
        /// whatever the writeTags option says.
        /// </summary>
        public static void writeNodeAsOsm(OsmMarker p_node)
        {
            geoXmlWriter.WriteStartElement("node");
            geoXmlWriter.WriteAttributeString("id", p_node.OsmFeature.Id);
            geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_node.Position.Lat));
            geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_node.Position.Lng));
            if (p_node.OsmFeature.Tags.Count > 0) 
            {
                foreach (OsmTag o in p_node.OsmFeature.Tags)
                {
                    geoXmlWriter.WriteStartElement("tag");
                    geoXmlWriter.WriteAttributeString("k", o.K);
                    geoXmlWriter.WriteAttributeString("v", o.V);
                    geoXmlWriter.WriteEndElement();  //WriteEndElement tag
                }
            }

            geoXmlWriter.WriteEndElement();      //WriteEndElement node 
        }

        /// <summary>
        /// The nd children come before the tags. Each nd carries ref, lat and lon, with the
        /// coordinates written as the stored strings, unlike the GPX track, which passes them
        /// through PuntLatLonString.
        /// </summary>
        public static void writeWayAsOsm(OsmMarker p_way)
        {
            geoXmlWriter.WriteStartElement("way");
            geoXmlWriter.WriteAttributeString("id", p_way.OsmFeature.Id);
            
            foreach (OsmNd o in p_way.OsmFeature.Nds)
            {
                geoXmlWriter.WriteStartElement("nd");
                geoXmlWriter.WriteAttributeString("ref", o.Ref);
                geoXmlWriter.WriteAttributeString("lat", o.Lat);
                geoXmlWriter.WriteAttributeString("lon", o.Lon);
                geoXmlWriter.WriteEndElement();      //WriteEndElement nd 
            }
            if (p_way.OsmFeature.Tags.Count > 0)
            {
                foreach (OsmTag o in p_way.OsmFeature.Tags)
                {
                    geoXmlWriter.WriteStartElement("tag");
                    geoXmlWriter.WriteAttributeString("k", o.K);
                    geoXmlWriter.WriteAttributeString("v", o.V);
                    geoXmlWriter.WriteEndElement();  //WriteEndElement tag
                }
            }

            geoXmlWriter.WriteEndElement();      //WriteEndElement way 
        }

        public static void writeRelationAsOsm(OsmMarker p_relation)
        {
            geoXmlWriter.WriteStartElement("relation");
            geoXmlWriter.WriteAttributeString("id", p_relation.OsmFeature.Id);

            // Each member gets type, ref, role and a position, plus nested nd elements for any
            // node list it holds. The relation's tags follow after all members.
            foreach (OsmMember o in p_relation.OsmFeature.Members)
            {
                geoXmlWriter.WriteStartElement("member");
                geoXmlWriter.WriteAttributeString("type", o.Type);
                geoXmlWriter.WriteAttributeString("ref", o.Ref);
                geoXmlWriter.WriteAttributeString("role", o.Role);
                geoXmlWriter.WriteAttributeString("lat", o.Lat);
                geoXmlWriter.WriteAttributeString("lon", o.Lon);

                //Write nodes of circuits of relations for complex relations
                foreach (OsmNd n in o.Nds)
                {
                    geoXmlWriter.WriteStartElement("nd");
                    geoXmlWriter.WriteAttributeString("lat", n.Lat);
                    geoXmlWriter.WriteAttributeString("lon", n.Lon);
                    geoXmlWriter.WriteEndElement();      //WriteEndElement nd 
                }
                geoXmlWriter.WriteEndElement();      //WriteEndElement member 
            }



            foreach (OsmTag o in p_relation.OsmFeature.Tags)
            {
                geoXmlWriter.WriteStartElement("tag");
                geoXmlWriter.WriteAttributeString("k", o.K);
                geoXmlWriter.WriteAttributeString("v", o.V);
                geoXmlWriter.WriteEndElement();  //WriteEndElement tag
            }

            geoXmlWriter.WriteEndElement();      //WriteEndElement relation
        }
        
        /// <summary>
        /// The map-objects export works like the OSM export, but points, lines and polygons each
        /// get a wrapper element, and each group needs its flag and a positive count. Relations are
        /// not wrapped: each one adds its own maplines and mappolygons elements directly under the
        /// root. p_maxGap is used only for relations.
        /// </summary>
        public static void WriteOsmDataAsMobc(string p_outputFile, List<OsmMarker> p_objects, bool p_includeNodes, bool p_includeWaysLine, bool p_includeWaysPolygon, bool p_includeRelations, bool p_writeTags, bool p_tagSeparate, bool p_writeIds, bool p_writeLength, bool p_writeArea, int p_nrOfNodes, int p_nrOfLines, int p_nrOfpolygons, int p_nrOfRelations, int p_maxGap)
        {

            includeNodes = p_includeNodes;
            includeWaysLine = p_includeWaysLine;
            includeWaysPolygon = p_includeWaysPolygon;
            includeRelations = p_includeRelations;
            writeTags = p_writeTags;
            tagSeparate = p_tagSeparate;
            writeIds = p_writeIds;
            writeLength = p_writeLength;
            writeArea = p_writeArea;

            Stream outStream = new MemoryStream();
            geoXmlWriter = new XmlTextWriter(p_outputFile, System.Text.Encoding.UTF8);
            geoXmlWriter.Formatting = System.Xml.Formatting.Indented;
            geoXmlWriter.WriteStartDocument(false);
            // The comment is written before the root starts, so it appears between the XML
            // declaration and mobc.
            geoXmlWriter.WriteComment("Map objects collection");
            geoXmlWriter.WriteStartElement("mobc");
            geoXmlWriter.WriteAttributeString("version", "1.1");
            geoXmlWriter.WriteAttributeString("encoding", "utf-8");
            geoXmlWriter.WriteAttributeString("creator", Program.ProductName);

            if (p_includeNodes && p_nrOfNodes > 0)
            {
                // The wrapper is written whenever the count is positive, even if no marker in the
                // list turns out to be a selected node, which leaves an empty mappoints.
                geoXmlWriter.WriteStartElement("mappoints");
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.node && o.Selected)
                    {
                        writeNodeAsMobc(o);
                    }
                }
                geoXmlWriter.WriteEndElement();      //mappoints
            }
            if (p_includeWaysLine && p_nrOfLines > 0)
            {
                geoXmlWriter.WriteStartElement("maplines");
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.way_line && o.Selected)
                    {
                        writeWayLineAsMobc(o);
                    }
                }
                geoXmlWriter.WriteEndElement();      //maplines
            }
            if (p_includeWaysPolygon && p_nrOfpolygons > 0)
            {
                geoXmlWriter.WriteStartElement("mappolygons");
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.way_area && o.Selected)
                    {
                        writeWayPolygonAsMobc(o);
                    }
                }
                geoXmlWriter.WriteEndElement();      //mappolygons 
            }
            // Each relation receives p_maxGap unchanged, and it plays no part for points, lines or
            // polygons.
            if (p_includeRelations && p_nrOfRelations > 0)
            {
                foreach (OsmMarker o in p_objects)
                {
                    if (o.OsmFeature.ObjectType == ObjectTypes.relation && o.Selected)
                    {
                        writeRelationAsMobc(o, p_maxGap);
                    }
                }
            }
            geoXmlWriter.WriteEndElement();

            geoXmlWriter.Flush();
            geoXmlWriter.Close();
            geoXmlWriter = null;
        }

        /// <summary>
        /// Writes one point object: an id attribute, a name, an optional description built from all
        /// tags, and a points list holding exactly one point at the marker's position.
        /// </summary>
        public static void writeNodeAsMobc(OsmMarker p_node)
        {
            geoXmlWriter.WriteStartElement("mappoint");
            geoXmlWriter.WriteAttributeString("id", p_node.OsmFeature.Id);
            string nodeName = p_node.OsmFeature.GetObjectName("mappoint");
            geoXmlWriter.WriteElementString("name", nodeName);
            // Unlike the GPX waypoint, tagSeparate is not consulted here, so tags are always
            // joined into one description text with one "k = v" per line.
            if (writeTags && p_node.OsmFeature.Tags.Count > 0)
            {
                string desc = "";
                foreach (OsmTag o in p_node.OsmFeature.Tags)
                {
                    desc += Environment.NewLine + o.K + " = " + o.V;
                }
                geoXmlWriter.WriteElementString("description", desc);
            }
            geoXmlWriter.WriteStartElement("points");
            geoXmlWriter.WriteStartElement("point");
            geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_node.Position.Lat));
            geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_node.Position.Lng));
            geoXmlWriter.WriteEndElement();      //point
            geoXmlWriter.WriteEndElement();      //points
            geoXmlWriter.WriteEndElement();      //mappoint
        }

        /// <summary>
        /// Writes a line object with a fixed line style, the same for every line, followed by every
        /// node of the way in order.
        /// </summary>
        public static void writeWayLineAsMobc(OsmMarker p_way)
        {
            geoXmlWriter.WriteStartElement("mapline");
            geoXmlWriter.WriteAttributeString("id", p_way.OsmFeature.Id);
            geoXmlWriter.WriteElementString("name", p_way.Name);
            if (writeTags && p_way.OsmFeature.Tags.Count > 0)
            {
                string desc = "";
                foreach (OsmTag o in p_way.OsmFeature.Tags)
                {
                    desc += Environment.NewLine + o.K + " = " + o.V;
                }
                geoXmlWriter.WriteElementString("description", desc);
            }
            geoXmlWriter.WriteStartElement("line");
            geoXmlWriter.WriteAttributeString("color", "#FFFF0000");
            geoXmlWriter.WriteAttributeString("width", "3");
            geoXmlWriter.WriteAttributeString("style", "0");
            geoXmlWriter.WriteEndElement();      //line
            geoXmlWriter.WriteStartElement("points");
            foreach (OsmNd o in p_way.OsmFeature.Nds)
            {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.PuntLatLonString(o.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.PuntLatLonString(o.Lon));
                geoXmlWriter.WriteEndElement();      //point
            }
            geoXmlWriter.WriteEndElement();      //points
            geoXmlWriter.WriteEndElement();      //mapline
        }

        /// <summary>
        /// Same layout as a line, plus area and perimeter attributes in "N1" format, with the
        /// perimeter taken from ObjectLength. A fixed fill colour goes in the area element.
        /// </summary>
        public static void writeWayPolygonAsMobc(OsmMarker p_way)
        {
            geoXmlWriter.WriteStartElement("mappolygon");
            geoXmlWriter.WriteAttributeString("id", p_way.OsmFeature.Id);
            geoXmlWriter.WriteAttributeString("area", p_way.OsmFeature.ObjectArea.ToString("N1"));
            geoXmlWriter.WriteAttributeString("perimeter", p_way.OsmFeature.ObjectLength.ToString("N1"));
            geoXmlWriter.WriteElementString("name", p_way.Name);
            if (writeTags && p_way.OsmFeature.Tags.Count > 0)
            {
                string desc = "";
                foreach (OsmTag o in p_way.OsmFeature.Tags)
                {
                    desc += Environment.NewLine + o.K + " = " + o.V;
                }
                geoXmlWriter.WriteElementString("description", desc);
            }
            geoXmlWriter.WriteStartElement("line");
            geoXmlWriter.WriteAttributeString("color", "#FFFF0000");
            geoXmlWriter.WriteAttributeString("width", "3");
            geoXmlWriter.WriteAttributeString("style", "0");
            geoXmlWriter.WriteEndElement();      //line
            geoXmlWriter.WriteStartElement("area");
            geoXmlWriter.WriteAttributeString("color", "#20FF0000");
            geoXmlWriter.WriteEndElement();      //area
            geoXmlWriter.WriteStartElement("points");
            foreach (OsmNd o in p_way.OsmFeature.Nds)
            {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.PuntLatLonString(o.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.PuntLatLonString(o.Lon));
                geoXmlWriter.WriteEndElement();      //point
            }
            geoXmlWriter.WriteEndElement();      //points

            geoXmlWriter.WriteEndElement();      //mappolygon
        }

        /// <summary>
        /// Turns one relation into plain lines and polygons. A new OsmRelation gets the marker's
        /// members, id and tags, and GlueRelationMembers fills the two lists by reference using
        /// p_maxGap. Each result is then written as a mapline or mappolygon, and both wrappers are
        /// written even when a list comes back empty.
        /// </summary>
        private static void writeRelationAsMobc(OsmMarker p_marker, int p_maxGap)
        {
            List<GeoLine> lkinderLines = new List<GeoLine>();
            List<GeoSurface> lkinderPolygons = new List<GeoSurface>();
            OsmRelation osmRelation = new OsmRelation();
            osmRelation.Members = p_marker.OsmFeature.Members;
            osmRelation.Id = p_marker.OsmFeature.Id;
            osmRelation.Tags = p_marker.OsmFeature.Tags;
            GlueRelationMembers.makeTracksAndPolygonsFromrelationMembers(osmRelation, ref lkinderLines, ref lkinderPolygons, p_maxGap);
            geoXmlWriter.WriteStartElement("maplines");
            foreach (GeoLine l in lkinderLines)
            {
                writeTrackAsMobc(l);
            }
            geoXmlWriter.WriteEndElement();      //maplines
            geoXmlWriter.WriteStartElement("mappolygons");
            foreach (GeoSurface l in lkinderPolygons)
            {
                writeJmPolygonAsMobc(l);
            }
            geoXmlWriter.WriteEndElement();      //mappolygons
        }

        /// <summary>
        /// Writes a track built from a relation. The length attribute is Distance times 1000 in
        /// "N1" format, so Distance 2.3456 gives "2,345.6" under en-US, and points go through
        /// MakeWebStringFromDouble like node positions.
        /// </summary>
        public static void writeTrackAsMobc(GeoLine p_track)
        {
            geoXmlWriter.WriteStartElement("mapline");
            geoXmlWriter.WriteAttributeString("id", p_track.OsmId);
            geoXmlWriter.WriteAttributeString("length", (p_track.Distance * 1000).ToString("N1"));
            geoXmlWriter.WriteElementString("name", p_track.Name);
            geoXmlWriter.WriteElementString("description", p_track.Description);
            geoXmlWriter.WriteStartElement("points");
            foreach (PointLatLng p in p_track.Points)
            {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p.Lng));
                geoXmlWriter.WriteEndElement();      //point tag
            }
            geoXmlWriter.WriteEndElement();      //points tag
            geoXmlWriter.WriteEndElement();      //mapline tag
        }

        /// <summary>
        /// Writes a polygon built from a relation. It has an empty id attribute and no description,
        /// and its area and perimeter come from the GeoSurface in "N1" format.
        /// </summary>
        public static void writeJmPolygonAsMobc(GeoSurface p_poly)
        {
            geoXmlWriter.WriteStartElement("mappolygon");
            geoXmlWriter.WriteAttributeString("id", "");
            geoXmlWriter.WriteAttributeString("area", p_poly.Area.ToString("N1"));
            geoXmlWriter.WriteAttributeString("perimeter", p_poly.Distance.ToString("N1"));
            geoXmlWriter.WriteElementString("name", p_poly.Name);
            geoXmlWriter.WriteStartElement("points");
            foreach (PointLatLng p in p_poly.Points)
            {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p.Lng));
                geoXmlWriter.WriteEndElement();      //point tag
            }
            geoXmlWriter.WriteEndElement();      //points tag
            geoXmlWriter.WriteEndElement();      //mappolygon tag
        }

    }
}
