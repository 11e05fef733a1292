/*
 * Saves a list of map objects to an XML file in "mobc" form, writing polylines (Type "line") and
 * polygons (Type "area") as separate groups under one root. WriteMapObjectsAsMobc opens the shared
 * static writer, writes the root, and passes each matching object to the per-object writers. It
 * then closes the writer and sets it to null. The per-object writers work only while that writer
 * is open, so they must be called from inside that export. Because the writer is static, only one
 * export can run at a time.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using GMap.NET;
using GMap.NET.WindowsForms;
using velmelix;

namespace ValteLor
{
    /// <summary>
    /// Write map objects (lines / polygons)
    /// </summary>
    class XmlWriterMapObjects
    {
        /// <summary>
        /// XmlDataDocument.
        /// </summary>
        public static XmlDocument XmlDataDocument { get; set; }

        /// <summary>
        /// Xml text writer
        /// </summary>
        public static XmlTextWriter geoXmlWriter;
        private static bool includePolylines = false;
        private static bool includePolygons = false;

        /// <summary>
        /// Write geo points data in mobc format
        /// </summary>
        public static void WriteMapObjectsAsMobc(string p_outputFile, List<MapObject> p_objects, bool p_includePolylines, bool p_includePolygons)
        {
            includePolylines = p_includePolylines;
            includePolygons = p_includePolygons;

            // Creates the file or overwrites an existing one. Encoding.UTF8 writes a byte order
            // mark at the start.
            geoXmlWriter = new System.Xml.XmlTextWriter(p_outputFile, System.Text.Encoding.UTF8);
            geoXmlWriter.Formatting = Formatting.Indented;
            // Writes the XML declaration with standalone="no".
            geoXmlWriter.WriteStartDocument(false);
            geoXmlWriter.WriteComment("Map objects collection");
            geoXmlWriter.WriteStartElement("mobc");
            geoXmlWriter.WriteAttributeString("version", "1.1");
            // This "encoding" is a plain attribute of the root, separate from the encoding in the
            // XML declaration.
            geoXmlWriter.WriteAttributeString("encoding", "utf-8");
            geoXmlWriter.WriteAttributeString("creator", Program.ProductName);
            // Polylines
            if (p_includePolylines && countObjects(p_objects, "line") > 0)
            {
                geoXmlWriter.WriteStartElement("maplines");
                foreach (MapObject point in p_objects)
                {
                    if (point.Type == "line")
                    {
                        // Objects whose type is neither "line" nor "area" are skipped in both
                        // passes.
                        writeWayLineAsMobc(point);
                    }
                }
                geoXmlWriter.WriteEndElement(); // maplines
            }
            // Polygons
            if (p_includePolygons && countObjects(p_objects, "area") > 0)
            {
                geoXmlWriter.WriteStartElement("mappolygons");
                foreach (MapObject point in p_objects)
                {
                    if (point.Type == "area")
                    {
                        writeWayPolygonAsMobc(point);
                    }
                }
                geoXmlWriter.WriteEndElement(); // mappolygons
            }

            // The root must be closed before Flush and Close so the file is well-formed XML.
            // Setting the writer to null afterwards turns any later per-object call into an error
            // instead of a write to a closed stream.
            geoXmlWriter.WriteEndElement(); // mobc
            geoXmlWriter.Flush();
            geoXmlWriter.Close();
            geoXmlWriter = null;
        } // end of Write geo points in mobc format

        /// <summary>
        /// Write one point as mobc element
        /// </summary>
        public static void writePointAsMobc(MapObject p_point)
        {
            // A point uses the same layout as lines and areas but has a single point element built
            // from CenterPosition, and no line or fill styling.
            geoXmlWriter.WriteStartElement("mappoint");
            geoXmlWriter.WriteAttributeString("id", p_point.Id.ToString());
            geoXmlWriter.WriteElementString("name", p_point.Name);
            geoXmlWriter.WriteElementString("description", p_point.Description);
            geoXmlWriter.WriteStartElement("points");
            geoXmlWriter.WriteStartElement("point");
            geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(p_point.CenterPosition.Lat));
            geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(p_point.CenterPosition.Lng));
            geoXmlWriter.WriteEndElement(); // point
            geoXmlWriter.WriteEndElement(); // points
            geoXmlWriter.WriteEndElement(); // mappoint
        }

        /// <summary>
        /// Write way line as mobc element
        /// </summary>
        public static void writeWayLineAsMobc(MapObject p_line)
        {
            geoXmlWriter.WriteStartElement("mapline");
            geoXmlWriter.WriteAttributeString("id", p_line.Id.ToString());
            geoXmlWriter.WriteElementString("name", p_line.Name);
            geoXmlWriter.WriteElementString("description", p_line.Description);
            geoXmlWriter.WriteStartElement("line");
            geoXmlWriter.WriteAttributeString("color", p_line.LineColor);
            geoXmlWriter.WriteAttributeString("width", p_line.LineWidth.ToString());
            // The style enum is written as its integer value, so reading the file back depends on
            // the enum's numeric values staying the same.
            geoXmlWriter.WriteAttributeString("style", Convert.ToString((int)p_line.LineStyle));
            geoXmlWriter.WriteEndElement(); // line
            geoXmlWriter.WriteStartElement("fill");
            geoXmlWriter.WriteAttributeString("color", p_line.FillColor);
            geoXmlWriter.WriteAttributeString("style", Convert.ToString((int)p_line.FillStyle));
            geoXmlWriter.WriteEndElement(); // fill
            geoXmlWriter.WriteStartElement("points");
            // Points collection
            foreach (var point in p_line.Points)
            {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(point.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(point.Lng));
                geoXmlWriter.WriteEndElement(); // point
            } // end of points foreach
            geoXmlWriter.WriteEndElement(); // points
            geoXmlWriter.WriteEndElement(); // mapline
        }

        /// <summary>
        /// Write way polygon as mobc element
        /// </summary>
        public static void writeWayPolygonAsMobc(MapObject p_area)
        {
            // Uses the same structure as a mapline, with only the element name changed. Points are
            // written as stored, and no closing point is added.
            geoXmlWriter.WriteStartElement("mappolygon");
            geoXmlWriter.WriteAttributeString("id", p_area.Id.ToString());
            geoXmlWriter.WriteElementString("name", p_area.Name);
            geoXmlWriter.WriteElementString("description", p_area.Description);
            geoXmlWriter.WriteStartElement("line");
            geoXmlWriter.WriteAttributeString("color", p_area.LineColor);
            geoXmlWriter.WriteAttributeString("width", p_area.LineWidth.ToString());
            geoXmlWriter.WriteAttributeString("style", Convert.ToString((int)p_area.LineStyle));
            geoXmlWriter.WriteEndElement(); // line
            geoXmlWriter.WriteStartElement("fill");
            geoXmlWriter.WriteAttributeString("color", p_area.FillColor);
            geoXmlWriter.WriteAttributeString("style", Convert.ToString((int)p_area.FillStyle));
            geoXmlWriter.WriteEndElement(); // fill
            geoXmlWriter.WriteStartElement("points");
            // Points collection
            foreach (var point in p_area.Points)
            {
                geoXmlWriter.WriteStartElement("point");
                geoXmlWriter.WriteAttributeString("lat", general.MakeWebStringFromDouble(point.Lat));
                geoXmlWriter.WriteAttributeString("lon", general.MakeWebStringFromDouble(point.Lng));
                geoXmlWriter.WriteEndElement(); // point
            } // end of points foreach
            geoXmlWriter.WriteEndElement(); // points
            geoXmlWriter.WriteEndElement(); // mappolygon
        }

        /// <summary>
        /// Does a linear scan with exact, case-sensitive matching and returns 0 for an empty list.
        /// A null list throws.
        /// </summary>
        private static int countObjects(List<MapObject> p_objects, string p_type)
        {
            int count = 0;
            foreach (MapObject o in p_objects)
            {
                if (o.Type == p_type)
                {
                    count++;
                }
            }
            return count;
        }

    } // end of XmlWriterMapObjects class
}
