/*
 * Builds KML line placemarks from Track objects and writes them to a file in one of two ways.
 * exportTracksAsKML streams a new file through the shared static XmlTextWriter and calls
 * writeTrackAsKML for each selected track. addTracksAsKml loads an existing KML file into the
 * shared static XmlDocument and asks addOneTrack for one Placemark per track. It then appends
 * those placemarks to a Tracks folder and saves the file in place. Each helper depends on the
 * static field its caller has just set up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
    public class KMLWriter
    {
        /// <summary>
        /// Shared by exportTracksAsKML and writeTrackAsKML; it is only open between the document
        /// header and the Close call in exportTracksAsKML.
        /// </summary>
        public static XmlTextWriter gpxXmlWriter;
        /// <summary>
        /// Set by addTracksAsKml before addOneTrack runs; addOneTrack creates every node through it
        /// so the nodes can be appended into this document.
        /// </summary>
        static XmlDocument doc;
        Dictionary<string, bool> includeTag = new Dictionary<string, bool>();

        public KMLWriter()
        {
        }
        /// <summary>
        /// Overwrites p_filePath with a fresh kml/Document/Folder skeleton and writes a Placemark
        /// only for tracks whose ForSki equals 1.
        /// </summary>
        public static void exportTracksAsKML(List<Track> p_trackList, string p_filePath)
        {
            gpxXmlWriter = new XmlTextWriter(p_filePath, UTF8Encoding.UTF8);
            gpxXmlWriter.Formatting = System.Xml.Formatting.Indented;
            gpxXmlWriter.WriteStartDocument();
            // The kml element carries the KML 2.2 namespace URI as its default namespace.
            gpxXmlWriter.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
            gpxXmlWriter.WriteStartElement("Document");
            gpxXmlWriter.WriteStartElement("Folder");
            gpxXmlWriter.WriteAttributeString("id", "Tracks");
            int trackCount = p_trackList.Count;
            int actualCount = 0;
            for (int i = 0; i < trackCount; i++)
            {
                // Tracks with any other ForSki value are skipped entirely.
                if (p_trackList[i].ForSki == 1)
                {
                    writeTrackAsKML(p_trackList[i]);
                    actualCount++;
                }
            }
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.Flush();
            gpxXmlWriter.Close();
            gpxXmlWriter = null;
        }
        /// <summary>
        /// Requires gpxXmlWriter to be open and positioned inside an element, so it is only
        /// meaningful when called from exportTracksAsKML; it writes one complete Placemark and
        /// closes it before returning.
        /// </summary>
        public static void writeTrackAsKML(Track p_currTrack)
        {
            gpxXmlWriter.WriteStartElement("Placemark");
            gpxXmlWriter.WriteStartElement("name");
            gpxXmlWriter.WriteString(p_currTrack.Name);
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteStartElement("description");
            gpxXmlWriter.WriteString(p_currTrack.Description);
            gpxXmlWriter.WriteEndElement();

            gpxXmlWriter.WriteStartElement("LineString");
            gpxXmlWriter.WriteStartElement("extrude");
            gpxXmlWriter.WriteString("1");
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteStartElement("tesselate");
            gpxXmlWriter.WriteString("1");
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteStartElement("coordinates");
            // Builds the KML coordinate tuples as "lng,lat,elevation" separated by spaces, with
            // longitude first as KML expects.
            string coorStr = "";
            foreach (TrackPoint tp in p_currTrack.TrackPoints)
            {
                // The formatted elevation is cut to at most four characters, so "1523.7" becomes
                // "1523" and "12.345" becomes "12.3".
                string elevationStr = general.MakeWebStringFromDouble(tp.elevation);
                coorStr += general.MakeWebStringFromDouble(tp.Position.Lng) + "," +
                    general.MakeWebStringFromDouble(tp.Position.Lat) + "," +
                    elevationStr.Substring(0, Math.Min(4, elevationStr.Length)) + " ";
            }
            gpxXmlWriter.WriteString(coorStr);
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteEndElement();

            gpxXmlWriter.WriteStartElement("Style");
            gpxXmlWriter.WriteStartElement("LineStyle");
            gpxXmlWriter.WriteStartElement("color");
            // When the track has no Stroke a fixed default colour is written; otherwise the stroke
            // colour is converted to HTML hex and then to KML's byte order.
            if (p_currTrack.Stroke == null)
            {   // aabbggrr n.b.
                gpxXmlWriter.WriteString("#ff00ffff");
            }
            else
            {
                string HtmlColor = general.makeHtmlFromColor(p_currTrack.Stroke.Color, true);
                gpxXmlWriter.WriteString(geoTools.HexColorFromHexToKml(HtmlColor));
            }
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteStartElement("width");
            gpxXmlWriter.WriteString("4");
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteEndElement();
            gpxXmlWriter.WriteEndElement();

            // Closes the Placemark opened at the start of this method.
            gpxXmlWriter.WriteEndElement();
        }
      
        // Since GMap.NET has no function for outputting maps to KML, the only
       // way to do it is to modify an existing xml representation of a map read from a KML file. 
        public static void addTracksAsKml(List<Track> p_trackList, string p_filePath, Dictionary<string, bool> p_include)
        {
            // Loads p_filePath, finds or creates the first Folder with id Tracks, appends a
            // Placemark for every track in p_trackList without filtering, and saves back over the
            // same file.
            int trackCount = 0;
            doc = new XmlDocument();
            doc.Load(p_filePath);
            XmlElement root = doc.DocumentElement;
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            // https://stackoverflow.com/questions/948079/namespaces-and-xpath-in-c-sharp-and-net
            // Create a namespace manager
            nsmgr.AddNamespace("sp", root.NamespaceURI);
            // KML uses a default namespace, and XPath cannot match unprefixed names in it, so the
            // root's namespace is mapped to the prefix sp.
            XmlNode docElem = root.SelectSingleNode(".//sp:Document", nsmgr);
    // Create Folder  node with an id attribute set to 'Tracks'
            XmlNode folderNode = root.SelectSingleNode("(.//sp:Folder[@id='Tracks'])[1]", nsmgr);
            // A Tracks folder is created only when none exists; otherwise new placemarks are added
            // after the ones already in it.
            if(folderNode == null)
            {
                // The element is created in the root's namespace so that saving does not write
                // xmlns="" on it.
                folderNode = doc.CreateElement("Folder",doc.DocumentElement.NamespaceURI);
                XmlAttribute folderAttr = doc.CreateAttribute("id");
                folderAttr.InnerText = "Tracks";
                folderNode.Attributes.Append(folderAttr);
                // Without a Document element the new folder is not attached to the tree, and a
                // message is shown.
                if(docElem == null)
                {
                    infoBox.Display("No Document element in xml file");
                }
                else
                {
                    docElem.AppendChild(folderNode);
                }
            }

    // append a Placemark node for each track
            foreach(Track trk in p_trackList)
            {
                // addOneTrack reads the static doc, so it must run after doc has been loaded
                // above.
                XmlElement placeMark = addOneTrack(trk);
                folderNode.AppendChild(placeMark);
                trackCount++;
            }
            // The whole modified document replaces the original file.
            doc.Save(p_filePath);

        }
        /// <summary>
        /// Returns a detached Placemark with name, optional description, a LineString of
        /// coordinates and a LineStyle; the caller must append it.
        /// </summary>
        private static XmlElement addOneTrack(Track p_track)
        {
            // Every element here uses the root's namespace URI, for the same reason as the folder
            // element.
            XmlElement placemarkNode = doc.CreateElement("Placemark", doc.DocumentElement.NamespaceURI);

            XmlElement nameNode = doc.CreateElement("name", doc.DocumentElement.NamespaceURI);
            nameNode.InnerText = p_track.Name;
            placemarkNode.AppendChild(nameNode);
            // The description element is left out when Description equals the empty string.
            if(p_track.Description != string.Empty)
            {
                XmlElement descNode = doc.CreateElement("description", doc.DocumentElement.NamespaceURI);
                descNode.InnerText = p_track.Description;
                placemarkNode.AppendChild(descNode);
            }

            XmlElement lineStringNode = doc.CreateElement("LineString", doc.DocumentElement.NamespaceURI);
            XmlElement coorNode = doc.CreateElement("coordinates", doc.DocumentElement.NamespaceURI);
            // Unlike writeTrackAsKML, coordinate formatting is delegated to general, and no
            // extrude or tesselate elements are written.
            coorNode.InnerText= general.makeKmlCoordinatesFromTrackpoinList(p_track.TrackPoints);
            lineStringNode.AppendChild(coorNode);
            placemarkNode.AppendChild(lineStringNode);


            XmlElement styleNode = doc.CreateElement("Style", doc.DocumentElement.NamespaceURI);
            XmlElement lineStyleNode = doc.CreateElement("LineStyle", doc.DocumentElement.NamespaceURI);
            XmlElement colorNode = doc.CreateElement("color", doc.DocumentElement.NamespaceURI);
            // Uses the same default colour and conversion path as writeTrackAsKML.
            if (p_track.Stroke == null)
            {   // aabbggrr n.b.
                colorNode.InnerText = "#ff00ffff";
            }
            else
            {
                string HtmlColor = general.makeHtmlFromColor(p_track.Stroke.Color, true);
                colorNode.InnerText = geoTools.HexColorFromHexToKml(HtmlColor);
            }
            XmlElement widthNode = doc.CreateElement("width", doc.DocumentElement.NamespaceURI);
            widthNode.InnerText = "4";
            // The color element is appended before width, the same child order that
            // writeTrackAsKML writes.
            lineStyleNode.AppendChild(colorNode);
            lineStyleNode.AppendChild(widthNode);
            styleNode.AppendChild(lineStyleNode);
            placemarkNode.AppendChild(styleNode);

            return placemarkNode;
        }
    }
}
