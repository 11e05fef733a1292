/*
 * Turns OSM ids typed into three comma-separated boxes into an Overpass query, parses the XML
 * reply into node, way and relation objects, and draws them on overlays owned by MainForm as
 * markers, lines and polygons. A search runs BtnSearchClick, then poiQueryString,
 * OsmData.QueryOverpass, processStreetsQueryResult, showIds, fillLocations and showHideListBox, in
 * that order. The overlays, MainForm.OsmMarkerList and the marker colours are shared static state,
 * and the list box shows OsmMarkerList in the same order, so a list index is used directly as an
 * OsmMarkerList index. A companion OsmObjectInfo window shows the tags of the selected marker and
 * is shifted along when this form is moved. The keep-results switch decides whether a new search
 * or closing the form first clears what is on the map.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using velmelix;

namespace ValteLor
{
    /// <summary>
    /// Looks up OSM nodes, ways and relations by their id and shows them on the map.
    /// </summary>
    public partial class OsmIds : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; the constructor sets it back to false each
        /// time a window is created.
        /// </summary>
        public static bool ExpertMode { get; set; }
        /// <summary>
        /// The 200 is only a starting value; the constructor overwrites it with the designer width.
        /// </summary>
        private int initialWidth = 200;
        /// <summary>
        /// Delegates supplied from outside the form; they are invoked without a null check, so the
        /// owner must assign them before a search is run or a list entry is selected.
        /// </summary>
        public velmelix.dlgMapPositon locatePlace;
        public velmelix.dlgZoomToFitMap zoomMap;
        public velmelix.dlgShowWait showMessage;

        private GMap.NET.PointLatLng clickedPlacePosition;

        /// <summary>
        /// Parsed results of the latest query only; processStreetsQueryResult replaces all three
        /// lists with new instances on every call.
        /// </summary>
        private List<OsmNode> nodeList = new List<OsmNode>();
        private List<OsmWay> wayList = new List<OsmWay>();
        private List<OsmRelation> relationList = new List<OsmRelation>();

        /// <summary>
        /// Form height with the list box hidden; showHideListBox adds the list height on top of
        /// this value.
        /// </summary>
        private int initialHeight;
        private int initialLeft;
        /// <summary>
        /// Static and public; BtnSearchClick resets it to false before the Overpass call and stops
        /// unless it is true afterwards.
        /// </summary>
        public static bool querySuccess;

        /// <summary>
        /// Marker images: the plain fields use CurrentMarkerColor1, the fields ending in 2 use
        /// CurrentMarkerColor2, and start and end markers are fixed green and red.
        /// </summary>
        private Bitmap bmpNode;
        private Bitmap bmpNode2;
        private Bitmap bmpWayLineCenter;
        private Bitmap bmpWayLineCenter2;
        private Bitmap bmpWayAreaCenter;
        private Bitmap bmpWayAreaCenter2;
        private Bitmap bmpWayStart;
        private Bitmap bmpWayEnd;
        private Bitmap bmpRelationCenter;
        private Bitmap bmpRelationCenter2;
        private Bitmap selectedFavBitmap;
        public OsmObjectInfo tagWindow;
        /// <summary>
        /// Shared across calls: the node loop in showIds sets it, and the way and relation centre
        /// markers reuse whatever value it holds at that point.
        /// </summary>
        private string lookupName = "";
        /// <summary>
        /// Single marker on MainForm.ovlAccentMarker that is moved to the entry picked in the list,
        /// rather than adding a new marker each time.
        /// </summary>
        private OsmMarker accentMarker;
        /// <summary>
        /// Applied to every tooltip created in showIds; BtnSearchClick sets it to OnMouseOver
        /// before each search.
        /// </summary>
        private MarkerTooltipMode showObjectTips;
        /// <summary>
        /// previousPlacedMarkers is the running total from earlier searches while results are kept;
        /// latestPlacedMarkers counts only markers placed by the last showIds call.
        /// </summary>
        private int previousPlacedMarkers = 0;
        private int latestPlacedMarkers = 0;

        /// <summary>
        /// Scratch fields reused for each way (points) and each relation member (relPoints) while
        /// drawing.
        /// </summary>
        private List<PointLatLng> points;
        private List<PointLatLng> relPoints;

        /// <summary>
        /// Form position recorded at ResizeBegin so ResizeEnd can move the tag window by the same
        /// offset.
        /// </summary>
        private Point oldPos;

        public OsmIds()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Read straight after InitializeComponent, so these are the designer sizes before the
            // list box grows the form.
            initialHeight = this.Height;
            initialWidth = this.Width;
            initialLeft = this.Left;
            lblResults.Text = "";
            ExpertMode = false;
            // The overlays are static on MainForm, so a new window can open with results already
            // on the map; this enables Clear in that case.
            setButtonState();
            // set tooltips
            toolTip1.Active = MainForm.showTips;
            // Tooltip delays in milliseconds: shown for 3 s, appearing after 200 ms.
            toolTip1.AutoPopDelay = 3000;
            toolTip1.InitialDelay = 200;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            // The colour swatch starts with the shared first marker colour, which
            // pxbMarkerColor_Click later changes.
            pxbMarkerColor.BackColor = MainForm.CurrentMarkerColor1;
            // The bitmaps must exist before defineAccentMarker, which reads selectedFavBitmap and
            // its Tag.
            defineBitmaps();
            defineAccentMarker();

            // Created once here and reused; the handlers below only show, hide, move or fill it,
            // and closing the form closes it.
            tagWindow = new OsmObjectInfo();
        }

        /// <summary>
        /// The marker bitmaps are built from the current marker colours, when the window is
        /// constructed and again whenever the marker colour changes.
        /// </summary>
        private void defineBitmaps()
        {
            // Each bitmap carries a Point in its Tag that is later cast and used as the marker
            // Offset, so every marker bitmap needs that Tag set.
            bmpNode = MakeGraphic.OsmMarker("nd", MainForm.CurrentMarkerColor1);
            bmpNode2 = MakeGraphic.OsmMarker("nd", MainForm.CurrentMarkerColor2);
            bmpWayLineCenter = MakeGraphic.OsmMarker("wl", MainForm.CurrentMarkerColor1);
            bmpWayLineCenter2 = MakeGraphic.OsmMarker("wl", MainForm.CurrentMarkerColor2);
            bmpWayAreaCenter = MakeGraphic.OsmMarker("wa", MainForm.CurrentMarkerColor1);
            bmpWayAreaCenter2 = MakeGraphic.OsmMarker("wa", MainForm.CurrentMarkerColor2);
            bmpWayStart = MakeGraphic.OsmMarker("ws", Color.Green);
            bmpWayEnd = MakeGraphic.OsmMarker("we", Color.Red);
            bmpRelationCenter = MakeGraphic.OsmMarker("rc", MainForm.CurrentMarkerColor1);
            bmpRelationCenter2 = MakeGraphic.OsmMarker("rc", MainForm.CurrentMarkerColor2);
            selectedFavBitmap = MakeGraphic.OsmMarker("sm", Color.Red);
        }

        /// <summary>
        /// Builds the hidden accent marker at PointLatLng.Empty and adds it to the shared accent
        /// overlay; every constructed window adds one more such marker.
        /// </summary>
        private void defineAccentMarker()
        {
            accentMarker = OsmMarker.makeOsmMarker(PointLatLng.Empty, selectedFavBitmap, "highlight", "", "");
            accentMarker.Offset = ((Point)selectedFavBitmap.Tag);
            accentMarker.Id = 999; // just a high number to get it at the end of the list
            accentMarker.IsVisible = false;
            MainForm.ovlAccentMarker.Markers.Add(accentMarker);
        }

        /// <summary>
        /// Builds an Overpass QL query string from the three id boxes, or returns an empty string
        /// and shows a message when all boxes are empty.
        /// </summary>
        private string poiQueryString()
        {
            string queryString = "";
            if (txbNodes.Text == string.Empty &&
                txbWays.Text == string.Empty &&
                txbRels.Text == string.Empty)
            {
                infoBox.Display("No id entered");
                return "";
            }
            // Query preamble; Overpass gives up on the request after 20 seconds.
            string bodyPart = "[timeout:20]";
            string omschWrapStart = "";
            string omschWrapEnd = "";
            string nodePart = "";
            string wayPart = "";
            string relPart = "";

            // Counts how many of the three object kinds were entered, to decide whether the
            // statements need a union wrapper.
            int aantal = 0;
            string usePart = "";
            if (txbNodes.Text != string.Empty)
            {
                // Spaces are removed so "1, 2" becomes "node(id:1,2)"; the comma-separated list is
                // passed to Overpass unchanged, and the result is saved in the named set .n.
                nodePart = "node(id:" +
                            txbNodes.Text.Replace(" ", "").Trim() +
                            ") -> .n;";
                aantal++;
                // Each kind adds its own output statement; "out geom" returns coordinates with the
                // elements, which processStreetsQueryResult reads as lat/lon attributes.
                usePart += ".n out geom; ";
            }
            if (txbWays.Text != string.Empty)
            {
                // Same pattern for ways, stored in .w and followed by a recurse-up statement.
                wayPart = "way(id:" +
                            txbWays.Text.Replace(" ", "").Trim() +
                            ")-> .w;<;";
                aantal++;
                usePart += ".w out geom;";
            }
            if (txbRels.Text != string.Empty)
            {
                // Same pattern for relations, stored in .r and followed by a recurse-up statement.
                relPart = "rel(id:" +
                            txbRels.Text.Replace(" ", "").Trim() +
                            ")-> .r;<<;";

                aantal++;
                usePart += ".r out geom;";
            }
            // With two or more kinds the statements are grouped in parentheses as one union; with
            // a single kind no brackets are added.
            if (aantal > 1)
            {
                omschWrapStart = "(";
                omschWrapEnd = ");";
            }
            string omschString = omschWrapStart +
                                 nodePart +
                                 wayPart +
                                 relPart +
                                 omschWrapEnd;
            // Example: nodes "1, 2" and way "3" give "?data=[timeout:20];(node(id:1,2) ->
            // .n;way(id:3)-> .w;<;);.n out geom; .w out geom;".
            queryString = "?data=" + bodyPart +
                ";" + omschString +
                usePart;

            return queryString;
        }

        /// <summary>
        /// Runs one search: clear or keep old results, build and send the query, parse the reply,
        /// draw it and resize the list.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // Returns silently when nothing is entered, before any clearing, so old results stay
            // on the map.
            if (txbNodes.Text == string.Empty &&
                txbWays.Text == string.Empty &&
                txbRels.Text == string.Empty)
            {
                return;
            }
            if (chkKeepResults.Checked)
            {
                // Kept results are added to the running total so showIds can print "old + new";
                // otherwise everything on the overlays and in the list is cleared first.
                previousPlacedMarkers += latestPlacedMarkers;
            }
            else
            {
                BtnClearResultsClick(null, null);                
            }
            showObjectTips = MarkerTooltipMode.OnMouseOver;
            // Reset before the call so a false value left over from this line means the query did
            // not succeed.
            querySuccess = false;
            string queryString = poiQueryString();
            if (queryString == string.Empty)
            {
                return;
            }
            XmlDocument doc = OsmData.QueryOverpass(queryString);
            if (!querySuccess)
            {
                return;
            }
            // The return value is the number of top-level node, way and relation elements in the
            // reply; drawing only happens when it is above zero.
            int aantalOpgeleverd = 
                 processStreetsQueryResult(doc, ref nodeList, ref wayList, ref relationList);
            if (aantalOpgeleverd > 0)
            {
                showIds();
            }
            // Runs even with no results, so a cleared list also shrinks the form back to its
            // initial height.
            showHideListBox();           
        }


        /// <summary>
        /// Empties the three shared OSM overlays, the shared marker list, the list box and both
        /// counters, hides the accent marker and tag window, and disables Clear.
        /// </summary>
        private void BtnClearResultsClick(object sender, EventArgs e)
        {
            // These overlays and OsmMarkerList are static on MainForm, so this also removes
            // results that another instance of this form placed.
            MainForm.ovlOsmNodes.Clear();
            MainForm.ovlOsmWays.Clear();
            MainForm.ovlOsmRelations.Clear();
            accentMarker.IsVisible = false;
            setButtonState();
            previousPlacedMarkers = 0;
            latestPlacedMarkers = 0;
            lblResults.Text = "";
            MainForm.OsmMarkerList.Clear();
            lsbLocations.Items.Clear();
            showHideListBox();
            tagWindow.Hide();
            
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the form's nodeList, wayList and relationList from the Overpass XML and returns
        /// how many elements were found; the three ref arguments are not read or assigned here.
        /// </summary>
        private int processStreetsQueryResult(XmlDocument p_doc,
            ref List<OsmNode> p_nodeList,
            ref List<OsmWay> p_wayList,
            ref List<OsmRelation> p_relationList
            )
        {
            nodeList = new List<OsmNode>();
            wayList = new List<OsmWay>();
            relationList = new List<OsmRelation>();
            // Get the root element.
            XmlElement root = p_doc.DocumentElement;
            int aantalNodes = 0;
            int aantalWays = 0;
            int aantalRels = 0;
            // Get all 'node' elements that are direct children of the root.
            XmlNodeList nodeNodes = root.SelectNodes("./node");
            aantalNodes = nodeNodes.Count;
            // Get all 'way' elements that are direct children of the root.
            XmlNodeList wayNodes = root.SelectNodes("./way");
            aantalWays = wayNodes.Count;
            // Get all 'relation' elements that are direct children of the root.
            XmlNodeList relationNodes = root.SelectNodes("./relation");
            aantalRels = relationNodes.Count;
            // An empty reply shows "No results" for 2500 passed to the showMessage delegate and
            // returns 0, leaving the three lists empty.
            if (aantalNodes + aantalWays + aantalRels == 0)
            {
                showMessage("No results", 2500);
                return 0;
            }

            nodeList.Clear();
            foreach (XmlNode node in nodeNodes)
            {
                OsmNode aNode = new OsmNode();
                aNode.Id = node.Attributes["id"].Value;
                aNode.Lat = node.Attributes["lat"].Value;
                aNode.Lon = node.Attributes["lon"].Value;
                // Every child element of a node is treated as a tag and must carry k and v
                // attributes.
                foreach (XmlNode tag in node.ChildNodes)
                {
                    aNode.AddTag(tag.Attributes["k"].Value,
                                 tag.Attributes["v"].Value);
                }
                nodeList.Add(aNode);
            }
            wayList.Clear();
            foreach (XmlNode way in wayNodes)
            {
                OsmWay aWay = new OsmWay(way.Attributes["id"].Value);
                foreach (XmlNode tagNode in way.ChildNodes)
                {
                    switch (tagNode.Name)
                    {
                        case "nd":
                            // With "out geom" each nd carries lat/lon, so the coordinates are
                            // stored; an nd without lat is stored by its ref only.
                            if (tagNode.Attributes["lat"] != null)
                            {
                                aWay.AddNd(tagNode.Attributes["ref"].Value,
                                   tagNode.Attributes["lat"].Value,
                                   tagNode.Attributes["lon"].Value);
                            }
                            else
                            {
                                aWay.AddNd(tagNode.Attributes["ref"].Value);
                            }
                            break;
                        case "tag":
                            aWay.AddTag(tagNode.Attributes["k"].Value,
                                        tagNode.Attributes["v"].Value);
                            break;
                        case "center":
                            aWay.Center = new OsmCenter(tagNode.Attributes["lat"].Value,
                                                            tagNode.Attributes["lon"].Value);
                            break;
                        case "bounds":
                            aWay.Bounds = new OsmBound(tagNode.Attributes["minlat"].Value,
                                                    tagNode.Attributes["minlon"].Value,
                                                    tagNode.Attributes["maxlat"].Value,
                                                    tagNode.Attributes["maxlon"].Value
                                                    );
                            break;
                        // Any other child element of a way is ignored.
                        default:
                            break;
                    }
                }
                wayList.Add(aWay);
            }
            // relations
            relationList.Clear();
            foreach (XmlNode rel in relationNodes)
            {
                OsmRelation aRel = new OsmRelation(rel.Attributes["id"].Value);

                foreach (XmlNode tagNode in rel.ChildNodes)
                {
                    string mlat; string mlon;
                    switch (tagNode.Name)
                    {
                        case "member":
                            // Member coordinates are optional; a missing lat or lon is stored as
                            // an empty string, while type, ref and role attributes are required.
                            if (tagNode.Attributes["lat"] != null)
                            {
                                mlat = tagNode.Attributes["lat"].Value;
                            }
                            else
                            {
                                mlat = "";
                            }
                            if (tagNode.Attributes["lon"] != null)
                            {
                                mlon = tagNode.Attributes["lon"].Value;
                            }
                            else
                            {
                                mlon = "";
                            }
                            aRel.AddMember(tagNode.Attributes["type"].Value,
                                           tagNode.Attributes["ref"].Value,
                                           tagNode.Attributes["role"].Value,
                                           mlat,
                                           mlon);
                            // The member just added is the last in the list; its geometry comes
                            // from child elements with a lat attribute, stored as nd entries with
                            // an empty ref.
                            int idx = aRel.Members.Count - 1;
                            foreach (XmlNode memberTagNode in tagNode.ChildNodes)
                            {
                                if (memberTagNode.Attributes["lat"] != null)
                                {
                                    aRel.Members[idx].AddNd("",
                                                                memberTagNode.Attributes["lat"].Value,
                                                                memberTagNode.Attributes["lon"].Value);
                                }
                            }
                            break;
                        case "tag":
                            aRel.AddTag(tagNode.Attributes["k"].Value,
                                        tagNode.Attributes["v"].Value);
                            break;
                        case "center":
                            aRel.Center = new OsmCenter(tagNode.Attributes["lat"].Value,
                                                            tagNode.Attributes["lon"].Value);
                            break;
                        case "bounds":
                            aRel.Bounds = new OsmBound(tagNode.Attributes["minlat"].Value,
                                                    tagNode.Attributes["minlon"].Value,
                                                    tagNode.Attributes["maxlat"].Value,
                                                    tagNode.Attributes["maxlon"].Value
                                                    );
                            break;

                        default:
                            break;
                    }
                }
                relationList.Add(aRel);
            }
            // Counts elements, not drawn objects; a way or relation without a centre position
            // still counts here but gets no list entry.
            return (aantalNodes + aantalWays + aantalRels);
        }

        /// <summary>
        /// Writes a singular or plural result message, e.g. 0 gives "No ids found", 1 gives "1 id
        /// found", 7 gives "7 ids found".
        /// </summary>
        private void showResultCount(int p_aant)
        {
            switch (p_aant)
            {
                case 0:
                    lblResults.Text = "No ids found";
                    break;
                case 1:
                    lblResults.Text = "1 id found";
                    break;
                default:
                    lblResults.Text = p_aant.ToString() + " ids found";
                    break;
            }
        }

        /// <summary>
        /// Draws the parsed lists on the shared overlays and adds one selectable marker per node,
        /// per way with a centre and per relation with a centre to OsmMarkerList, then updates the
        /// result label and list.
        /// </summary>
        private void showIds()
        {
            latestPlacedMarkers = 0;
            int aant;
            string soort;
            foreach (OsmNode node in nodeList)
            {
                // Coordinates are kept as strings in the OSM objects and converted to doubles
                // here.
                PointLatLng point = new PointLatLng(general.MakeDoubleFromWebString(node.Lat),
                                                      general.MakeDoubleFromWebString(node.Lon));

                lookupName = node.GetNodeName(node.Id);
                string tags = node.GetAllNodeTags();

                OsmMarker marker = new OsmMarker(point, bmpNode);
                marker = OsmMarker.makeOsmMarker(point, bmpNode, lookupName, "node:" + node.Id ,tags);

                // OsmFeature carries the object data that the tag window and SelectMarkerInList
                // read later.
                marker.OsmFeature.ObjectType = ObjectTypes.node;
                marker.OsmFeature.Id = node.Id;
                marker.OsmFeature.Lat = node.Lat;
                marker.OsmFeature.Lon = node.Lon;
                marker.OsmFeature.Tags = node.Tags;

                // The bitmap's Tag Point shifts the image so its anchor sits on the coordinate.
                marker.Offset = ((Point)bmpNode.Tag);
                marker.ToolTip = new GMapToolTip(marker);
                marker.ToolTip.Stroke = new Pen( Color.Black, 1);
                marker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                marker.ToolTip.Format.Alignment = StringAlignment.Near;
                marker.ToolTipMode = showObjectTips;

                // Each node marker goes both onto the node overlay and into the shared list that
                // backs the list box, and is counted as a new result.
                MainForm.ovlOsmNodes.Markers.Add(marker);
                MainForm.OsmMarkerList.Add(marker);
                latestPlacedMarkers++;
            }

            // Records the kind of the last drawn shape: "r" after an area and "l" after a line; it
            // is not reset per way and decides which centre bitmap is used.
            soort = "c";
            foreach (OsmWay way in wayList)
            {
                points = way.GetPointLatLonList();

                aant = points.Count;

                // Areas become filled polygons with a dash-dot outline; the fill alpha comes from
                // MainForm.PolygonFillTransparency.
                if (way.IsArea())
                {
                    GeoSurface myPolygon = new GeoSurface(points, way.GetWayNameOrRef(way.Id), "OsmObject");
                    myPolygon.OsmId = way.Id;
                    myPolygon.IsHitTestVisible = true;
                    Color myPenColor = MainForm.CurrentMarkerColor1;

                    Pen strokePen = new Pen(myPenColor, MainForm.PolygonStrokeWidth);
                    strokePen.DashStyle = DashStyle.DashDot;
                    myPolygon.Stroke = strokePen;
                    myPolygon.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency,
                                   MainForm.CurrentMarkerColor1));

                    // The way id is kept in Tag so the polygon can be linked back to its way.
                    myPolygon.Tag = way.Id;
                    MainForm.ovlOsmWays.Polygons.Add(myPolygon);
                    soort = "r";

                }
                else if (points.Count > 1)
                {
                    GeoLine line = new GeoLine(points, way.GetWayNameOrRef(way.Id));
                    line.OsmId = way.Id;
                    line.IsHitTestVisible = true;
                    Pen myPen = new Pen( MainForm.CurrentMarkerColor1, MainForm.PolylineStrokeWidth);
                    line.Stroke = myPen;

                    MainForm.ovlOsmWays.Routes.Add(line);

                    // Start and end markers are put on the way overlay only, not in OsmMarkerList,
                    // so they are not listed and not counted.
                    OsmMarker Startmarker = OsmMarker.makeOsmMarker(points[0], bmpWayStart, "start", "", "");
                    Startmarker.Tag = way.Id;
                    Startmarker.ToolTip = new GMapToolTip(Startmarker);
                    Startmarker.ToolTip.Stroke = new Pen(Color.Black, 1);
                    Startmarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                    Startmarker.ToolTip.Format.Alignment = StringAlignment.Near;
                    Startmarker.ToolTipText = "way " + way.Id;
                    Startmarker.ToolTipMode = showObjectTips;
                    MainForm.ovlOsmWays.Markers.Add(Startmarker);

                    // Example: a way with 5 points puts its end marker at points[4].
                    OsmMarker Lastmarker = OsmMarker.makeOsmMarker(points[aant - 1], bmpWayEnd, "end", "", "");
                    Lastmarker.Tag = way.Id;
                    Lastmarker.ToolTip = new GMapToolTip(Lastmarker);
                    Lastmarker.ToolTip.Stroke = new Pen(Color.Black, 1);
                    Lastmarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                    Lastmarker.ToolTip.Format.Alignment = StringAlignment.Near;
                    Lastmarker.ToolTipText = "way " + way.Id;
                    Lastmarker.ToolTipMode = showObjectTips;
                    MainForm.ovlOsmWays.Markers.Add(Lastmarker);
                    soort = "l";
                }

                // Only ways with a known centre get a list entry; PointLatLng.Empty means no
                // centre.
                PointLatLng way_middle = way.GetCenterPosition();
                if (way_middle != PointLatLng.Empty)
                {
                    Bitmap middleBmp;
                    // "l" selects the line centre bitmap; "r" or the initial "c" select the area
                    // centre bitmap.
                    if (soort == "l")
                    {
                        middleBmp = bmpWayLineCenter;
                    }
                    else
                    {
                        middleBmp = bmpWayAreaCenter;
                    }

                    string tags = way.GetAllWayTags();
                    OsmMarker middleMarker = OsmMarker.makeOsmMarker(way_middle,
                                            middleBmp, lookupName, "way:" + way.Id, tags);

                    middleMarker.OsmFeature.ObjectType = ObjectTypes.way;
                    middleMarker.OsmFeature.Id = way.Id;
                    middleMarker.OsmFeature.Tags = way.Tags;
                    // The list box shows Name, so the object name plus the way id is what the user
                    // sees for a way.
                    middleMarker.Name = middleMarker.OsmFeature.GetObjectName("") + way.Id;

                    middleMarker.Offset = ((Point)middleBmp.Tag);
                    middleMarker.ToolTip = new GMapToolTip(middleMarker);
                    middleMarker.ToolTip.Stroke = new Pen( Color.Black, 1);
                    middleMarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                    middleMarker.ToolTip.Format.Alignment = StringAlignment.Near;
                    middleMarker.ToolTipText = way.GetAllWayTags();
                    middleMarker.ToolTipMode = showObjectTips;
                    MainForm.ovlOsmWays.Markers.Add(middleMarker);
                    // list contains markers in multiple overlays, including markers for streetdisplay
                    MainForm.OsmMarkerList.Add(middleMarker); 
                    // Only centre markers are counted, so one way adds at most 1 to
                    // latestPlacedMarkers.
                    latestPlacedMarkers++;
                }
            }
            // relations may return ways, nodes or other relations
            // in this version don't process other relations or nodes within the relation
            aant = 0;
            // Each member with enough geometry is drawn separately; the relation itself only gets
            // a marker at its centre.
            foreach (OsmRelation rel in relationList)
            {
                foreach (OsmMember mbr in rel.Members)
                {
                    relPoints = mbr.GetPointLatLonList();
                    aant = relPoints.Count;
                    // An area member needs more than two points for a polygon; a line member needs
                    // more than one.
                    if (mbr.IsArea())
                    {
                        if (relPoints.Count > 2)
                        {
                            GeoSurface myPolygon = new GeoSurface(relPoints, "", "OsmObject");
                            myPolygon.OsmId = rel.Id;
                            myPolygon.IsHitTestVisible = true;
                            Color myPenColor = MainForm.CurrentMarkerColor1;

                            Pen strokePen = new Pen(myPenColor, MainForm.PolygonStrokeWidth);
                            strokePen.DashStyle = DashStyle.DashDot;
                            myPolygon.Stroke = strokePen;
                            myPolygon.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency,
                                           MainForm.CurrentMarkerColor1));

                            MainForm.ovlOsmRelations.Polygons.Add(myPolygon);
                            soort = "r";
                        }
                    }
                    else if (relPoints.Count > 1)
                    {
                        GeoLine myLine = new GeoLine(relPoints, "");
                        myLine.OsmId = rel.Id;
                        myLine.IsHitTestVisible = true;
                        
                        myLine.Stroke = new Pen(MainForm.CurrentMarkerColor1, MainForm.PolylineStrokeWidth);
                        
                        MainForm.ovlOsmRelations.Routes.Add(myLine);

                        OsmMarker Startmarker = OsmMarker.makeOsmMarker(relPoints[0], 
                                                            bmpWayStart, "start", "", "");
                        // Here the offset is read from the marker's BackgroundImage Tag rather
                        // than directly from bmpWayStart.
                        Startmarker.Offset = (Point)Startmarker.BackgroundImage.Tag;
                        MainForm.ovlOsmRelations.Markers.Add(Startmarker);

                        OsmMarker Lastmarker = OsmMarker.makeOsmMarker(relPoints[aant - 1],
                                                        bmpWayEnd, "end", "", "");
                        Lastmarker.Offset = (Point)Lastmarker.BackgroundImage.Tag;
                        MainForm.ovlOsmRelations.Markers.Add(Lastmarker);

                        soort = "l";
                    }
                }
                // As with ways, only a relation with a centre position gets a listed and counted
                // marker.
                PointLatLng rel_middle = rel.GetCenterPosition();
                if (rel_middle != PointLatLng.Empty)
                {
                    
                    string tags = rel.GetAllTags();
                    // The centre marker is drawn with bmpNode but offset by the Tag of
                    // bmpRelationCenter.
                    OsmMarker middleMarker = OsmMarker.makeOsmMarker(rel_middle,
                                    bmpNode, lookupName, "rel:" + rel.Id, tags);
                    
                    middleMarker.OsmFeature.ObjectType = ObjectTypes.relation;
                    middleMarker.OsmFeature.Id = rel.Id;
                    middleMarker.OsmFeature.Tags = rel.Tags;
                    // Members are stored on the feature as well, so the tag window can reach them
                    // for the selected relation.
                    middleMarker.OsmFeature.Members = rel.Members;
                    middleMarker.Name = "rel " + rel.Id;
                    middleMarker.Offset = ((Point)bmpRelationCenter.Tag);
                    middleMarker.Tag = rel.Id;
                    middleMarker.ToolTip = new GMapToolTip(middleMarker);
                    middleMarker.ToolTip.Stroke = new Pen( Color.Black, 1);
                    middleMarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                    middleMarker.ToolTip.Format.Alignment = StringAlignment.Near;
                    middleMarker.ToolTipText = rel.GetAllTags();
                    middleMarker.ToolTipMode = showObjectTips;
                    MainForm.ovlOsmRelations.Markers.Add(middleMarker);
                    MainForm.OsmMarkerList.Add(middleMarker);
                    latestPlacedMarkers++;
                }
            }

            // Example: 3 markers kept from earlier searches and 2 new ones give "3 old + 2 new = 5
            // results".
            if (previousPlacedMarkers == 0)
            {
                lblResults.Text = latestPlacedMarkers.ToString() + " results";
            }
            else
            {
                lblResults.Text = previousPlacedMarkers.ToString() + " old + " +
                                  latestPlacedMarkers.ToString() + " new = " +
                                  (previousPlacedMarkers + latestPlacedMarkers).ToString() +
                                  " results";
            }
            fillLocations();
            setButtonState();
        }

        /// <summary>
        /// Sorts the shared marker list and refills the list box in that same order, which keeps
        /// list index i pointing at OsmMarkerList[i].
        /// </summary>
        private void fillLocations()
        {
            int aant = MainForm.OsmMarkerList.Count;
            if (aant > 0)
            {
                // Sorting the shared list in place changes the index of every marker, so the list
                // box must be rebuilt right after, as done below.
                MainForm.OsmMarkerList.Sort(new OsmNameAddressComparer());
            }
            lsbLocations.Items.Clear();
            lsbLocations.Refresh();
            for (int i = 0; i < aant; i++)
            {
                lsbLocations.Items.Add(MainForm.OsmMarkerList[i].Name);
            }
        }

        /// <summary>
        /// Closing clears the map unless results are to be kept, and always closes the tag window.
        /// </summary>
        private void OsmIdsFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!chkKeepResults.Checked)
            {
                BtnClearResultsClick(null, null);
            }
            if (tagWindow != null)
            {
                tagWindow.Close();
            }
        }


        /// <summary>
        /// Shows the tag window for the clicked entry; the bounds check guards against the list box
        /// and OsmMarkerList being out of step.
        /// </summary>
        private void lsbLocations_MouseClick(object sender, MouseEventArgs e)
        {
            if (lsbLocations.SelectedIndex < 0 || lsbLocations.SelectedIndex >= MainForm.OsmMarkerList.Count)
            {
                return;
            }
            // Uses the list index directly on OsmMarkerList, relying on the order set by
            // fillLocations.
            OsmMarker clickedPlace = (OsmMarker)MainForm.OsmMarkerList[lsbLocations.SelectedIndex];
            if (tagWindow != null)
            {
                // Focus is returned to the list after showing the tag window so keyboard selection
                // keeps working.
                tagWindow.marker = clickedPlace;
                tagWindow.fillData();
                tagWindow.Show();
                lsbLocations.Focus();
            }
        }

        /// <summary>
        /// On a new selection, moves the map to the chosen marker, places the accent marker there
        /// and shows its tags.
        /// </summary>
        private void LsbLocationsSelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 passes these checks; the guard only rejects indexes past the
            // end of the list box or of OsmMarkerList.
            if (lsbLocations.Items.Count == 0 ||
                 lsbLocations.SelectedIndex >= lsbLocations.Items.Count ||
                 lsbLocations.SelectedIndex >= MainForm.OsmMarkerList.Count)
            {
                return;
            }
            OsmMarker clickedPlace = (OsmMarker)MainForm.OsmMarkerList[lsbLocations.SelectedIndex];
            clickedPlacePosition = MainForm.OsmMarkerList[lsbLocations.SelectedIndex].Position;
            // Passes 14 and true to the locatePlace delegate along with the position.
            locatePlace(clickedPlacePosition, 14, true);
            accentMarker.Position = clickedPlacePosition;
            accentMarker.IsVisible = true;
            if (tagWindow != null)
            {
                tagWindow.marker = clickedPlace;
                tagWindow.fillData();
                tagWindow.Show();
                lsbLocations.Focus();
            }
        }

        /// <summary>
        /// Enables Clear when any of the nine marker, polygon or route collections on the three OSM
        /// overlays holds something.
        /// </summary>
        private void setButtonState()
        {
            if (MainForm.ovlOsmNodes.Markers.Count > 0 ||
                MainForm.ovlOsmNodes.Polygons.Count > 0 ||
                 MainForm.ovlOsmNodes.Routes.Count > 0 ||
                 MainForm.ovlOsmWays.Markers.Count > 0 ||
                MainForm.ovlOsmWays.Polygons.Count > 0 ||
                 MainForm.ovlOsmWays.Routes.Count > 0 ||
                 MainForm.ovlOsmRelations.Markers.Count > 0 ||
                MainForm.ovlOsmRelations.Polygons.Count > 0 ||
                 MainForm.ovlOsmRelations.Routes.Count > 0)
            {
                btnClearResults.Enabled = true;
            }
            else
            {
                btnClearResults.Enabled = false;
            }
        }

        private void ChkMoveMapCheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the accent overlay's Id to the zoomMap delegate.
        /// </summary>
        private void BtnZoomMapClick(object sender, EventArgs e)
        {
            zoomMap(MainForm.ovlAccentMarker.Id);
        }

        /// <summary>
        /// Lets the user pick the first marker colour, stores it in MainForm and rebuilds the
        /// marker bitmaps when it changed.
        /// </summary>
        private void pxbMarkerColor_Click(object sender, EventArgs e)
        {
            Color oldColor = MainForm.CurrentMarkerColor1;
            RoColourPicker colorPicker = new RoColourPicker(oldColor, true, MainForm.showTips);
            // The result of ShowDialog is not checked; NewFinalColor is applied whether the dialog
            // was confirmed or not.
            colorPicker.ShowDialog();
            pxbMarkerColor.BackColor = colorPicker.NewFinalColor;
            string htmlString = ColorTranslator.ToHtml(colorPicker.NewFinalColor);
            // ToHtml returns a colour name for known colours; this branch rewrites such a name as
            // "#" followed by the hexadecimal ARGB value.
            if (htmlString.Substring(0, 1) != "#")
            {
                int clr = Color.FromName(htmlString).ToArgb();
                htmlString = "#" + String.Format("{0:x6}", clr);
            }
            MainForm.CurrentMarkerColor1 = pxbMarkerColor.BackColor;
            if (MainForm.CurrentMarkerColor1 != oldColor)
            {
                // New bitmaps only affect markers drawn from now on; shapes and markers already on
                // the map keep the colours they were drawn with.
                defineBitmaps();
                // When results are on the map and would be cleared by the next search, the user is
                // asked whether to turn keep-results on.
                if (latestPlacedMarkers > 0 && !chkKeepResults.Checked)
                {
                    DialogResult choice = infoBox.Display("You changed the marker color.\n"+
                        "Do you want to keep previous search results?", "Marker color is changed", "Yes","No", 1);
                    if (choice == DialogResult.Yes) 
                    {
                        chkKeepResults.Checked = true;
                    }
                    else
                    {
                        chkKeepResults.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the form to show up to 15 list rows and hides the list when it is empty.
        /// </summary>
        private void showHideListBox()
        {
            int aantalRegels;
            if (lsbLocations.Items.Count == 0)
            {
                this.Height = initialHeight;
                lsbLocations.Visible = false;
            }
            else
            {
                // Example: 20 entries with ItemHeight 15 give 15 rows, 15 * 15 + 4 = 229, so the
                // form becomes initialHeight + 229 pixels high.
                aantalRegels = Math.Min(15, lsbLocations.Items.Count);
                int hoogte = aantalRegels * (lsbLocations.ItemHeight) + 4;
                this.Height = initialHeight + hoogte;
                lsbLocations.Visible = true;
            }
        }

        /// <summary>
        /// Re-applies the list size whenever focus leaves the list box.
        /// </summary>
        private void lsbLocations_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            showHideListBox();
        }

        private void pxbInfo_Click(object sender, EventArgs e)
        {
            help wnd = new help("help1.html", "search streets", "Help");
            wnd.ShowDialog();
        }


        /// <summary>
        /// Clears the three id boxes and hides the tag window; results on the map stay.
        /// </summary>
        private void btnClearTxbs_Click(object sender, EventArgs e)
        {
            txbNodes.Text = "";
            txbWays.Text = "";
            txbRels.Text = "";
            if (tagWindow != null)
            {
                tagWindow.Hide();
            }
        }


        /// <summary>
        /// On entering the list, the tag window is brought forward when there are entries and
        /// hidden when there are none.
        /// </summary>
        private void lsbLocations_Enter(object sender, EventArgs e)
        {
            tagWindow.Show();
            if (lsbLocations.Items.Count > 0)
            {
                tagWindow.Show();
                tagWindow.BringToFront();
            }
            else
            {
                tagWindow.Hide();
            }
            lsbLocations.Focus();
        }

        /// <summary>
        /// ResizeBegin and ResizeEnd are also raised when the form is dragged, so the offset below
        /// follows moves as well.
        /// </summary>
        private void OsmIds_ResizeBegin(object sender, EventArgs e)
        {
            oldPos = this.Location;
        }

        private void OsmIds_ResizeEnd(object sender, EventArgs e)
        {
            // Moves the tag window by the same offset as the form, e.g. a move from (100, 50) to
            // (130, 40) shifts it 30 right and 10 up.
            tagWindow.Left = tagWindow.Left + this.Location.X - oldPos.X;
            tagWindow.Top = tagWindow.Top + this.Location.Y - oldPos.Y;
            tagWindow.BringToFront();

        }
        private void OsmIds_Shown(object sender, EventArgs e)
        {
            // Sets where the tag window should appear: 5 pixels inside the right edge of this
            // form, level with the clear-boxes button.
            tagWindow.tagWindowLocation = new Point(this.Left + this.Width - 5, this.Top + btnClearTxbs.Top);
        }
        /// <summary>
        /// Selects the first listed marker whose OSM id string equals p_marker; ids are compared
        /// without their object type, so a node and a way with the same number match the first one
        /// in list order.
        /// </summary>
        public void SelectMarkerInList(string p_marker)
        {
            int markerIdx = -1;
            int aant = MainForm.OsmMarkerList.Count;
            if (aant == 0)
            {
                return;
            }
            // Linear search over OsmMarkerList; its index equals the list box index because
            // fillLocations fills both in the same order.
            for (int j = 0; j < aant; j++)
            {
                if (MainForm.OsmMarkerList[j].OsmFeature.Id == p_marker)
                {
                    markerIdx = j;
                    break;
                }
            }
                if (markerIdx >= 0)
                {
                    // The handler is also called directly so the map move and tag window run even
                    // when this index was already selected.
                    lsbLocations.SelectedIndex = markerIdx;
                    this.LsbLocationsSelectedIndexChanged(null, null);
                    this.BringToFront();
            }
        }

        /// <summary>
        /// Brings the window forward as soon as the mouse moves onto it.
        /// </summary>
        private void OsmIds_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }
    }
}
