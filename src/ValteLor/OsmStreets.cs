/*
 * Searches for streets and house numbers inside a map area and draws the results on map overlays
 * that MainForm owns. BtnSearchClick checks the area and the network and either keeps or clears
 * earlier results. It then builds a query in poiQueryString and sends it through
 * OsmData.QueryOverpass, going on only if the static querySuccess is true afterwards.
 * processStreetsQueryResult parses the reply XML into nodeList, wayList and relationList, and
 * showStreets turns these into markers, polygons and routes on MainForm.ovlOsmNodes, ovlOsmWays
 * and ovlOsmRelations and into MainForm.OsmMarkerList. fillLocations sorts that list and copies it
 * into lsbLocations in the same order, so list index i always means OsmMarkerList[i]; the
 * selection handlers rely on this to move accentMarker, the map and tagWindow.
 */
namespace ValteLor
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using GMap.NET.MapProviders;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;
	using GMap.NET.WindowsForms.ToolTips;
	using GMap.NET;
	using System.Windows.Forms;
	using System.Xml;
	using velmelix;
	using QuaneLio;
	using testForms;
	
	public class OsmStreets : Form
	{
		/// <summary>
		/// Static, so it is shared by every instance; each constructor resets it to false and
		/// ChkExpertModeCheckedChanged sets it from the switch.
		/// </summary>
		public static bool ExpertMode { get; set; }
		/// <summary>
		/// Callers pass a position, a zoom and a flag: 16 with false when the selection changes, 16
		/// with true on double-click, and 1 on a mouse click.
		/// </summary>
		public dlgMapPositon locatePlace;
		public dlgZoomToFitMap zoomFitMap;
		/// <summary>
		/// Called with a text and a display time in milliseconds, for example 3000 for the area
		/// hint.
		/// </summary>
		public dlgShowWait showMessage;
		public dlgZoomMap zoomMap;
		/// <summary>
		/// Position of the marker last chosen from lsbLocations; the accent marker and the map move
		/// to it.
		/// </summary>
		GMap.NET.PointLatLng clickedPlacePosition;
		/// <summary>
		/// Form height captured right after InitializeComponent, before the list is shown;
		/// showHideListBox collapses back to it or grows from it.
		/// </summary>
		private int initialHeight;
		private int initialWidth = 200;
	    private int initialLeft;
		RectLatLng mapBbox;
		private bool includeNodes = true;	// Include nodes in query? When yes, they will be shown on the map as these were searched for.
		private bool includeWays = true;	// Include ways in query? When yes, they will be shown on the map as these were searched for.
		private bool includeRelations = true;
		string queryType = "";							// The openstreetmap query type of this object
		/// <summary>
		/// These three lists are cleared and refilled by each processStreetsQueryResult call and
		/// read by showStreets; they hold only the latest reply, while kept results live on in
		/// MainForm.OsmMarkerList.
		/// </summary>
		List<OsmNode> nodeList = new List<OsmNode>();
		List<OsmWay> wayList = new List<OsmWay>();
		List<OsmRelation> relationList = new List<OsmRelation>();
		
		/// <summary>
		/// A single highlight marker, added once to MainForm.ovlAccentMarker and then only moved
		/// and shown or hidden; clearing results never removes it.
		/// </summary>
		OsmMarker accentMarker;
		/// <summary>
		/// Bitmaps built by defineBitmaps from the current marker colours; showStreets rebuilds
		/// only bmpNode, so a colour picked later reaches node markers, while the way and relation
		/// centre bitmaps are made fresh for each shape.
		/// </summary>
		System.Drawing.Bitmap bmpNode;
		System.Drawing.Bitmap bmpNode2;
		System.Drawing.Bitmap bmpWayLineCenter;
		System.Drawing.Bitmap bmpWayLineCenter2;
		System.Drawing.Bitmap bmpWayAreaCenter;
		System.Drawing.Bitmap bmpWayAreaCenter2;
		System.Drawing.Bitmap bmpWayStart;
		System.Drawing.Bitmap bmpWayEnd;
		System.Drawing.Bitmap bmpRelationCenter;
		System.Drawing.Bitmap bmpRelationCenter2;
		System.Drawing.Bitmap selectedFavBitmap;
		
		public OsmObjectInfo tagWindow;
		/// <summary>
		/// Chosen at the start of each search from MainForm.ShowObjectTips and given to every
		/// tooltip that search creates; markers from earlier searches keep their mode.
		/// </summary>
		private MarkerTooltipMode showObjectTips;

		/// <summary>
		/// Reset to false before every query; BtnSearchClick stops unless it is true once
		/// QueryOverpass returns.
		/// </summary>
		public static bool querySuccess;
		/// <summary>
		/// Sum of the list markers from earlier searches kept with Keep results. Example: 5
		/// markers, then a kept search adding 3, gives the label "5 old + 3 new = 8 results".
		/// </summary>
		private int previousPlacedMarkers;
		/// <summary>
		/// Number of list markers placed by the latest showStreets run; start and end markers are
		/// not counted.
		/// </summary>
		private int latestPlacedMarkers;
		/// <summary>
		/// Scratch lists reused for each way (points) and each relation member (relPoints).
		/// </summary>
		private List<PointLatLng> points;
		private List<PointLatLng> relPoints;
		private string lookupName = "";
		private string lookupHouseNumber = "";
		/// <summary>
		/// Carries the area or length text from drawing a way's shape to its centre marker tooltip;
		/// it is emptied only after being appended there.
		/// </summary>
		private string dimensionInfo = "";
        /// <summary>
        /// Form location when a move or resize begins, used to shift tagWindow by the same
        /// distance.
        /// </summary>
        private Point oldPos;

		/// <summary>
		/// The order matters: InitializeComponent creates every control used below, the height is
		/// read before any list is shown, and defineBitmaps must run before defineAccentMarker,
		/// which uses selectedFavBitmap.
		/// </summary>
		public OsmStreets(string p_queryType, RectLatLng p_bbox)
		{
			InitializeComponent();
			queryType = p_queryType;
			initialHeight = this.Height;	// height without the resultlist and electedplace textbox
			initialWidth = this.Width;	// width without the resultlist and electedplace textbox
			initialLeft = this.Left;
			lblResults.Text = "";
			// Stored here but not used by the query, which takes its area from MainForm.
			mapBbox = p_bbox;
			// Resets the shared static flag for every new form, matching the switch's unchecked
			// designer state.
			ExpertMode = false;
			
			// Set up the form
			setButtonState();
			// Tooltips follow the application-wide MainForm.showTips setting.
			toolTip1.Active = MainForm.showTips;
			toolTip1.AutoPopDelay = 3000;	// 3 sec
			toolTip1.InitialDelay = 200;	// 0.2 sec before show
			toolTip1.ReshowDelay = 500;		// time between 2 shows
			toolTip1.ShowAlways = true;
			
			pxbMarkerColor.BackColor = MainForm.CurrentMarkerColor1;
			// Default radius text; makeAroundString strips '.', ',' and spaces from it, and
			// switching expert mode off writes "20" back.
			txbNearDistance.Text = "20";    // dummy value
			
			// Define the OSM object bitmaps
			defineBitmaps();
			
			// Must follow defineBitmaps, because the accent marker is built from selectedFavBitmap
			// and its Tag.
			defineAccentMarker();   // A highlighting marker on a list item (selected index changed by user)
			
			chkInfoBox.Checked = MainForm.ShowTagInfoBox;
			chkInfoBoxAuto.Checked = MainForm.ShowTagInfoBoxAuto;
			// These switches and the variants switch stay hidden until expert mode is switched on.
			chkIncludeNodes.Visible = false;
			chkIncludeWays.Visible = false;
			chkIncludeRelations.Visible = false;
			chkVariants.Visible = false;
			// One info window per form, reused for every selection and closed when the form
			// closes.
			tagWindow = new OsmObjectInfo();
		}

		
		/// <summary>
		/// Gives the same area hint that poiQueryString enforces: with no drawn area, zoom 14 or
		/// more means the visible map is searched, and below 14 the user must draw an area.
		/// </summary>
		void OsmStreets_Shown(object sender, System.EventArgs e)
		{
			if (MainForm.MainMapSelectedArea == GMap.NET.RectLatLng.Empty)
			{
				if (MainForm.MainMapZoom < 14) 
				{
					showMessage("Draw a search area on the map, please", 3000);	
				}
				else
				{
					showMessage("Search area is the visible map", 2000);	
				}
			}
			// Places the info window just to the right of this form, overlapping it by 5 pixels,
			// ready for the first selection.
			tagWindow.tagWindowLocation = new Point(this.Left + this.Width - 5, this.Top);
			tagWindow.Hide();

			// The list is still empty, so this collapses the form to initialHeight.
			showHideListBox(false);	// keep hidden until search is done
		}
		
		
		/// <summary>
		/// Each map object kind gets a bitmap in colour 1 and colour 2, from MainForm's current
		/// colours. Way start and end markers are fixed green and red. Callers cast each bitmap's
		/// Tag to a Point and use it as the marker offset.
		/// </summary>
		void defineBitmaps()
		{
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
		/// Id 999 tags the highlight marker. It starts hidden, and LsbLocationsSelectedIndexChanged
		/// shows it and moves it to the chosen marker.
		/// </summary>
		void defineAccentMarker()
		{
			accentMarker = OsmMarker.makeOsmMarker(PointLatLng.Empty, selectedFavBitmap, "highlight");
			// The offset comes from the bitmap's Tag, which must hold a Point or this cast throws.
			accentMarker.Offset = (Point)selectedFavBitmap.Tag;
			accentMarker.Id = 999;
			accentMarker.IsVisible = false;
			MainForm.ovlAccentMarker.Markers.Add(accentMarker);
		}

		
		/// <returns>
		/// Querystring om nodes op te halen met ingevoerd veld
		/// </returns>
		string poiQueryString()
		{
			// An empty return means "do not search"; BtnSearchClick tests for it, so every failed
			// check below returns "" after telling the user why.
			if (txbStreetName.Text == string.Empty) 
			{
				infoBox.Display("No street name entered");
				return "";
			}
			
			string nearDistance = txbNearDistance.Text;
			string query_time = "[timeout:25]";		// What is the variance of this?
			string queryString = "";
			string bboxString = "";
			// Area rules: no drawn area and zoom 14 or more uses the visible map; no drawn area
			// below 14 aborts; a drawn area wholly out of view needs the user's Yes, and a partly
			// visible one only gets a warning.
			if (MainForm.MainMapSelectedArea == GMap.NET.RectLatLng.Empty && MainForm.MainMapZoom >= 14)
			{
				// No area is selected, but the current map is visible and at a decent zoom level (>= 14)
				bboxString = OsmData.globalBboxString(MainForm.MainMapViewArea);
			}
			else if (MainForm.MainMapSelectedArea == GMap.NET.RectLatLng.Empty && MainForm.MainMapZoom < 14)
			{
				showMessage("Draw a search area on the map, please", 3000);
				// Show the map
				return "";	
			}
			else 	// MainForm.MainMapSelectedArea is not empty
			{
				// MainForm.MainMapSelectedAreaIsInView is read as 0 for not in view and 1 for
				// partly in view; any other value passes silently.
				if (MainForm.MainMapSelectedAreaIsInView == 0)
				{
					// not in view
					if (DialogResult.No == infoBox.Display("Selected area is not in view. Continue?", "", "Yes", "No", QuestionButtons.YesNo)) 		// 2nd NO is focussed)
					{
						return "";
					}
				}
				if (MainForm.MainMapSelectedAreaIsInView == 1)
				{
					// partially in view
					showMessage("Selected area is not completely in view", 3000);
				}
			}
			
			// The box is chosen again here: the view area when nothing is drawn (only reached at
			// zoom 14 or more, since the low-zoom case has returned), otherwise the drawn area.
			if (MainForm.MainMapSelectedArea == GMap.NET.RectLatLng.Empty && MainForm.MainMapZoom >= 14)
			{
				bboxString = OsmData.globalBboxString(MainForm.MainMapViewArea);
			}
			else
			{
				bboxString = OsmData.globalBboxString(MainForm.MainMapSelectedArea);
			}
			// An empty box string from OsmData.globalBboxString also aborts the search.
			if (bboxString == string.Empty)
			{
				showMessage("Draw a search area on the map, please", 3000);	
				return "";
			}
			string specificQueryVariants = "";
			// The filter part is built from the trimmed street, house number and distance texts
			// plus the variants switch.
			specificQueryVariants = OsmData.makeStreetNameAndRefString(txbStreetName.Text.Trim(),
			                                                           txbHouseNumber.Text.Trim(),
			                                                           txbNearDistance.Text.Trim(),
			                                                           chkVariants.Checked);
			// Gives "?data=[timeout:25]" followed by the box string, ";" and the filter part.
			queryString = "?data=" + query_time + bboxString + ";" + specificQueryVariants;

			return queryString;
		}
		
		
		/// <summary>
		/// Add 'around' to the user queried Way, Node or Relation
		/// </summary>
		/// <returns>
		/// The around string with the user entered max. distance in it. 
		/// </returns>
		string makeAroundString(string p_aroundSetName)
		{
			// Gives "" for an empty distance, so no around filter is made.
			if (txbNearDistance.Text == string.Empty) return "";
			// Separators are dropped, so "1.500 " becomes "1500"; with p_aroundSetName ".a" the
			// result is "(around.a:1500)".
			string temp_field = txbNearDistance.Text.Replace(".","");
			temp_field = temp_field.Replace(",","");
			temp_field = temp_field.Replace(" ","");
			return "(around"+p_aroundSetName+":" + temp_field + ")";	
		}
		
		
		/// <summary>
		/// User starts the query and the result is filled in lists.
		/// Adds all markers and routes to the OSM overlays of the main map.
		/// </summary>
		void BtnSearchClick(object sender, EventArgs e)
		{
			// Same low-zoom check as poiQueryString, done first so nothing is cleared and no
			// network check runs when no search can take place.
			if (MainForm.MainMapSelectedArea == RectLatLng.Empty && MainForm.MainMapZoom < 14)
			{
				showMessage("Draw a search area on the map, please", 3000);
				// Show the map
				return;
			}
			
			// No query is sent without a network; earlier results stay as they are.
			if (!InternetConnection.NetworkIsAvailable())
			{
				showMessage("No internet connection", 2000);
				return;	
			}
			
			if (MainForm.ShowObjectTips) showObjectTips = MarkerTooltipMode.OnMouseOver;
			else showObjectTips = MarkerTooltipMode.Never;
			
			// With Keep results on, the last search's count is added to the old total and its
			// markers stay; otherwise everything is cleared and the counters go back to 0.
			if (chkKeepResults1.Checked)
			{
				previousPlacedMarkers += latestPlacedMarkers;
			}
			else
			{
				// clear earlier results
				BtnClearResultsClick(null, null);
			}
			
            // Cleared so that a success from an earlier search cannot let a failed query through.
            querySuccess = false;

			// Create query string with user search; if empty there is nothing to search for
			string parameterQueryStringList = poiQueryString();
			if (parameterQueryStringList == string.Empty) return;

			// The reply is used only if querySuccess is true after this call.
			XmlDocument nodeListDoc = OsmData.QueryOverpass(parameterQueryStringList);
			
			if (!querySuccess) return;

            // The fields are passed by ref, and the method fills the same field lists.
            int resultCount = processStreetsQueryResult(nodeListDoc,
			                                          ref nodeList,
			                                          ref wayList,
			                                          ref relationList
			                                         );
			// With zero results processStreetsQueryResult has already shown "No results" and
			// nothing is drawn.
			if (resultCount > 0)
			{
				showStreets();
			}
			// Passing false lets the list show when it has items; an empty list collapses the
			// form.
			showHideListBox(false);		// false: do not force
		} // BtnSearchClick(object sender, EventArgs e)
		
		
		/// <summary>
		/// Also called with null arguments by BtnSearchClick and the closing handler. It clears the
		/// three result overlays, the shared marker list and the listbox together, so list indexes
		/// and OsmMarkerList indexes stay aligned.
		/// </summary>
		void BtnClearResultsClick(object sender, EventArgs e)
		{
			MainForm.ovlOsmNodes.Clear();	// remove markers and shapes
			MainForm.ovlOsmWays.Clear();	// remove markers and shapes
			MainForm.ovlOsmRelations.Clear();	// remove markers and shapes
			// The accent marker stays in its own overlay, only hidden, so it can be reused after
			// clearing.
			accentMarker.IsVisible = false;
			// Runs after the overlays are emptied, so the Clear button is disabled.
			setButtonState();
			previousPlacedMarkers = 0;
			latestPlacedMarkers = 0;
			lblResults.Text = "";
			MainForm.OsmMarkerList.Clear();
			lsbLocations.Items.Clear();	// remove lsbLocations!
			// True forces the list hidden and the form back to initialHeight.
			showHideListBox(true);
		}	// BtnClearResultsClick

		
		void BtnCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}

		
		/// <summary>
		/// Reads the Overpass XML reply. Each node needs id, lat and lon attributes; each of its
		/// children is read as a k/v tag. Each way and relation needs an id. A missing attribute
		/// makes the indexer return null and the .Value access throw. Returns the number of nodes,
		/// ways and relations, and 0 after a "No results" message.
		/// </summary>
		int processStreetsQueryResult(XmlDocument p_doc, 
		                              ref List<OsmNode> p_nodeList,
		                              ref List<OsmWay> p_wayList,
		                              ref List<OsmRelation> p_relationList
		                                     )
		{
			XmlElement root = p_doc.DocumentElement;
			int aantalNodes = 0;
			int aantalWays = 0;
			int aantalRels = 0;
			XmlNodeList xmlNodeList;
			XmlNodeList xmlWayList;
			XmlNodeList xmlRelList;
			// Only direct children of the root element are counted, so the total is top-level
			// objects.
			xmlNodeList = root.SelectNodes("./node");
			aantalNodes = xmlNodeList.Count;
			xmlWayList = root.SelectNodes("./way");
			aantalWays = xmlWayList.Count;
			xmlRelList = root.SelectNodes("./relation");
			aantalRels = xmlRelList.Count;
			// With nothing found, the lists keep their previous contents and 0 is returned.
			if ((aantalNodes + aantalWays + aantalRels) == 0)
			{
				showMessage("No results", 2500);
				return 0;
			}

			// Nodes
			nodeList.Clear();
			OsmNode newOsmNode;
			foreach (XmlNode node in xmlNodeList)
			{
				newOsmNode = new OsmNode();
				newOsmNode.Id = node.Attributes["id"].Value;
				newOsmNode.Lat = (string)node.Attributes["lat"].Value;
				newOsmNode.Lon = (string)node.Attributes["lon"].Value;
				foreach (XmlNode child in node.ChildNodes)	// data is in node.tags
				{
					// Every child element of a node is taken as a tag, so each needs both k and v.
					newOsmNode.AddTag(child.Attributes["k"].Value, child.Attributes["v"].Value);
				}
				nodeList.Add(newOsmNode);
			}

			// Ways
			wayList.Clear();
			foreach (XmlNode way in xmlWayList)
			{
				OsmWay newOsmWay = new OsmWay(way.Attributes["id"].Value);
                foreach (XmlNode child in way.ChildNodes)
                {
					// A way child is a point reference, a tag, a centre, or bounds; other element
					// names are skipped.
					switch (child.Name)
					{
						case "nd":
							// An nd with lat/lon carries its coordinates in the reply; without
							// them only the ref is kept.
							if (child.Attributes["lat"] != null)  // with added via geometry=center
							{
								newOsmWay.AddNd(child.Attributes["ref"].Value,
								                child.Attributes["lat"].Value, 
								                child.Attributes["lon"].Value);
							}
							else newOsmWay.AddNd(child.Attributes["ref"].Value);
							break;
						case "tag":
							newOsmWay.AddTag(child.Attributes["k"].Value, child.Attributes["v"].Value);
							break;
						case "center":
							newOsmWay.Center = new OsmCenter(child.Attributes["lat"].Value, child.Attributes["lon"].Value);
							break;
						case "bounds":
							// A bounds element also sets Sorter to "c", which is copied onto the
							// centre marker's feature.
							newOsmWay.Sorter = "c";
							newOsmWay.Bounds = new OsmBound(child.Attributes["minlat"].Value,
							                                child.Attributes["minlon"].Value,
							                                child.Attributes["maxlat"].Value,
							                                child.Attributes["maxlon"].Value);
							break;
						default:
							break;
					}
                }	
                wayList.Add(newOsmWay);
            }	// foreach (XmlNode way in xmlWayList)
			
			// Relations
			relationList.Clear();
			foreach (XmlNode rel in xmlRelList)
			{
				OsmRelation newOsmRel = new OsmRelation(rel.Attributes["id"].Value);
                foreach (XmlNode child in rel.ChildNodes)
                {
					switch (child.Name)
					{
						// A member may lack lat/lon, in which case empty strings are stored.
						case "member":
							string lat = "";				
							if (child.Attributes["lat"] != null) lat = child.Attributes["lat"].Value;
							string lon = "";				
							if (child.Attributes["lon"] != null) lon = child.Attributes["lon"].Value;
							newOsmRel.AddMember(child.Attributes["type"].Value,
							                    child.Attributes["ref"].Value,
							                    child.Attributes["role"].Value,
							                    lat, lon);
							// The index is read right after AddMember, so the points below go to
							// this member.
							int lastMemberIndex = newOsmRel.Members.Count - 1;
							// We may not use the lastMember just added to the list, as it may be changed by next Addition!
							foreach (XmlNode mChild in child.ChildNodes)
							{
								// Child elements with a lat become member points with an empty
								// ref; children without lat are skipped.
								if (mChild.Attributes["lat"] != null)
								{
									// Each member may have a list of nd's
									newOsmRel.Members[lastMemberIndex].AddNd("", mChild.Attributes["lat"].Value, mChild.Attributes["lon"].Value);
								}
							}
							break;
						case "tag":
							newOsmRel.AddTag(child.Attributes["k"].Value, child.Attributes["v"].Value);
							break;
						case "center":
							newOsmRel.Center = new OsmCenter(child.Attributes["lat"].Value, child.Attributes["lon"].Value);
							break;
						case "bounds":
							// Bounds without minlat are skipped, so Bounds keeps its previous
							// value.
							if (child.Attributes["minlat"] != null)
							{
								newOsmRel.Bounds = new OsmBound(child.Attributes["minlat"].Value,
								                                child.Attributes["minlon"].Value,
								                                child.Attributes["maxlat"].Value,
								                                child.Attributes["maxlon"].Value);
							}
							break;
						default:
							break;
					}	// switch
                }	// foreach (XmlNode child in rel.ChildNodes)
                relationList.Add(newOsmRel);
            }	// foreach (XmlNode rel in xmlRelList)
			
			// The sum serves both as the count and as the "anything found" test in BtnSearchClick.
			return (aantalNodes + aantalWays + aantalRels);	// return the number of items AND if there are items
		}
		
		
		void showResultCount(int p_aant)
		{
			switch (p_aant)
			{
				case 0:
					lblResults.Text = "No places found";
					break;
				case 1:
					lblResults.Text = "1 place found";
					break;
				default:
					lblResults.Text = p_aant.ToString() + " places found";
					break;
			}
		}
		
		
		/// <summary>
		/// Draws the latest lists: one marker per node, a polygon or a line plus a centre marker
		/// per way, and per relation one shape for each member plus a centre marker. Only node and
		/// centre markers go into OsmMarkerList and the count; start and end markers do not.
		/// </summary>
		void showStreets()
		{
			// Show results on the map
			
			string shapeTypeIs = "r";  // can be l (line) or r (area)
			// Only this run is counted here; kept results are in previousPlacedMarkers.
			latestPlacedMarkers = 0;
			// Rebuilt so that a colour chosen since the form opened is used for node markers.
			bmpNode = MakeGraphic.OsmMarker("nd", MainForm.CurrentMarkerColor1);
			
			foreach (OsmNode node in nodeList)
			{
				string nodeHouseNumber = node.GetNodeHouseNumber();
				PointLatLng nodeAsPoint = new PointLatLng(general.MakeDoubleFromWebString(node.Lat),
				                           general.MakeDoubleFromWebString(node.Lon));
				OsmMarker marker;
				// Nodes with a house number get a yellow label bitmap at a fixed offset of (-19,
				// -48) instead of the bitmap's own Tag offset.
				if (nodeHouseNumber == string.Empty)
				{
					marker = new OsmMarker(nodeAsPoint, bmpNode);
					marker.Offset = (Point)bmpNode.Tag;
				}
				else
				{
					System.Drawing.Bitmap bmpNodeNumber = MakeGraphic.HouseNrBitmap(nodeHouseNumber, Color.Black, Color.Yellow);
					marker = new OsmMarker(nodeAsPoint, bmpNodeNumber);
					marker.Offset = new System.Drawing.Point(-19, -48);
				}
				
				// determine the name
				lookupName = node.GetNodeNameOrStreetName();
				lookupHouseNumber = node.GetNodeHouseNumber();
				// With street "Main" and house "12" typed: no name on the node gives "Main, 12"; a
				// name "Oak" without house number gives "Oak, 12"; name "Oak" with house number 7
				// gives "Oak, 7".
				if (lookupName == string.Empty) marker.Name = txbStreetName.Text + ", " + txbHouseNumber.Text;
				else if (lookupHouseNumber == string.Empty) marker.Name = lookupName + ", " + txbHouseNumber.Text;
				else marker.Name = lookupName + ", " + lookupHouseNumber;
				
				marker.Tag = node.Id;

				marker.OsmFeature.ObjectType = ObjectTypes.node;
				marker.OsmFeature.Id = node.Id;
				marker.OsmFeature.Tags = node.Tags;
				// Records the swatch colour active when the marker was made.
				marker.QueryColor = pxbMarkerColor.BackColor;
				
				marker.ToolTip = new GMapToolTip(marker);
				marker.ToolTip.Stroke = new System.Drawing.Pen(Color.Black, 1);
				// provide a toolTipText for a popup tooltip (for no reason, as the marker carets mouse over)
				marker.ToolTip.Font = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
				marker.ToolTip.Format.Alignment = StringAlignment.Near;
				// The tooltip shows all of the node's tags.
				marker.ToolTipText = node.GetAllNodeTags();
				marker.ToolTipMode = showObjectTips;
				marker.Tag = node.Id;
				MainForm.ovlOsmNodes.Markers.Add(marker);
				// The marker goes both on the map overlay and in the shared list that
				// fillLocations sorts and lists.
				MainForm.OsmMarkerList.Add(marker);
				latestPlacedMarkers++;
			}	// foreach (OsmNode node in nodeList)
			
			// shapeTypeIs is not reset per way, so a way that is neither an area nor has two or
			// more points keeps the previous way's value when its centre bitmap is chosen.
			foreach (OsmWay w in wayList)
			{
				// First the description with as first a marker on the beginning of the route
				points = w.GetPointLatLonList();
				int pointCountX = points.Count;
				// Ways found to be areas become filled polygons with a 2-pixel dash-dot outline;
				// other ways with two or more points become lines; single-point ways get only a
				// centre marker.
				if (w.IsArea())
				{
					// Area
					GeoSurface surf = new GeoSurface(points, w.GetWayNameOrRef(txbStreetName.Text), "OsmObject");
					// The area text is built with 0 passed to GetFormattedAreaString and appended
					// to the centre marker tooltip later.
					dimensionInfo = "area: " + surf.GetFormattedAreaString(0) + " m2.";
					surf.OsmId = w.Id;
					surf.IsHitTestVisible = true;
					Color dimColor = MainForm.CurrentMarkerColor1;
					Pen surfaceShadow = new Pen(dimColor, 2);
					surfaceShadow.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
					surf.Stroke =  surfaceShadow;
 				    // Fill alpha is MainForm.PolygonFillTransparency over colour 1.
 				    surf.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency, MainForm.CurrentMarkerColor1));
					surf.Tag = w.Id;
					MainForm.ovlOsmWays.Polygons.Add(surf);
					shapeTypeIs = "r";
				}
				else if (points.Count > 1)
				{
					// Line, may be open or closed
					GeoLine line = new GeoLine(points, w.GetWayNameOrRef(txbStreetName.Text));
					// Distance is multiplied by 1000 and formatted with no decimals in the current
					// culture; for example 0.2347 becomes "235".
					dimensionInfo = "length: " + (line.Distance * 1000).ToString("N0", CultureInfo.CurrentCulture) + " m.";
					line.OsmId = w.Id;
					line.IsHitTestVisible = true;
					Pen simpleLine = new Pen(MainForm.CurrentMarkerColor1, MainForm.PolylineStrokeWidth);
					line.Stroke = simpleLine;
					line.Tag = w.Id;
					MainForm.ovlOsmWays.Routes.Add(line);
					// Beginpunt
					OsmMarker startMarker = OsmMarker.makeOsmMarker(points[0], bmpWayStart, "start");
					startMarker.Tag = w.Id;
					startMarker.ToolTip = new GMapToolTip(startMarker);
					startMarker.ToolTip.Stroke = new System.Drawing.Pen(Color.Black, 1);
					// provide a toolTipText for a popup tooltip (for no reason, as the marker carets mouse over)
					startMarker.ToolTip.Font = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
					startMarker.ToolTip.Format.Alignment = StringAlignment.Near;
					startMarker.ToolTipText = "way " + w.Id + "\n" + dimensionInfo;
					startMarker.ToolTipMode = showObjectTips;
					
					MainForm.ovlOsmWays.Markers.Add(startMarker);
					// markering van het eindpunt
					OsmMarker endMarker = OsmMarker.makeOsmMarker(points[pointCountX-1], bmpWayEnd, "end");
					endMarker.Tag = w.Id;
					MainForm.ovlOsmWays.Markers.Add(endMarker);
					shapeTypeIs = "l";
				}
				
				// Add the centermarker for the shape
				PointLatLng ctrPoint = w.GetCenterPosition();
				// A way whose centre position is empty gets no centre marker and therefore no list
				// entry.
				if (ctrPoint != PointLatLng.Empty)
				{
					string houseNumber = w.GetWayHouseNumber();
					Bitmap centreWayMarker;
					Point markerOffset = new Point();
					// A house number again replaces the shape bitmap with a yellow label;
					// otherwise the line or area bitmap follows shapeTypeIs.
					if (houseNumber == string.Empty)
					{
						if (shapeTypeIs == "l")
						{
							centreWayMarker = MakeGraphic.OsmMarker("wl", MainForm.CurrentMarkerColor1);
							markerOffset = (Point)centreWayMarker.Tag;
						}
						else
						{
							centreWayMarker = MakeGraphic.OsmMarker("wa", MainForm.CurrentMarkerColor1);
							markerOffset = (Point)centreWayMarker.Tag;
						}
					}
					else
					{
						centreWayMarker = MakeGraphic.HouseNrBitmap(houseNumber, Color.Black, Color.Yellow);
						markerOffset = (Point)centreWayMarker.Tag;
					}
						
   					OsmMarker mWayCentre = new OsmMarker(ctrPoint, centreWayMarker);
   					mWayCentre.Offset = markerOffset;
					// Unlike nodes, a named way without a house number is listed by its name
					// alone, with no house number added.
					lookupName = w.GetWayNameOrRef(txbStreetName.Text);
					lookupHouseNumber = w.GetWayHouseNumber();
					if (lookupName == string.Empty) mWayCentre.Name = txbStreetName.Text + ", " + txbHouseNumber.Text;
					else if (lookupHouseNumber == string.Empty) mWayCentre.Name = lookupName;
					else  mWayCentre.Name = lookupName + ", " + lookupHouseNumber;
					
					mWayCentre.ToolTip = new GMapToolTip(mWayCentre);
					mWayCentre.ToolTip.Stroke = new System.Drawing.Pen(Color.Black, 1);
					// provide a toolTipText for a popup tooltip (for no reason, as the marker carets mouse over)
					mWayCentre.ToolTip.Font = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
					mWayCentre.ToolTip.Format.Alignment = StringAlignment.Near;
					mWayCentre.ToolTipText = w.GetAllWayTags();
					// Appended once and then emptied, so the text cannot be added to a later way's
					// marker.
					if (dimensionInfo != string.Empty)		// only filled for wayAreas and wayLines
					{
						mWayCentre.ToolTipText += dimensionInfo;
						dimensionInfo = "";
					}
					mWayCentre.ToolTipMode = showObjectTips;
					
					mWayCentre.Tag = w.Id;
					// Every way centre marker is given ObjectTypes.way_line, together with the
					// way's centre, bounds, tags, points and Sorter for the info window.
					mWayCentre.OsmFeature.ObjectType = ObjectTypes.way_line;
					mWayCentre.OsmFeature.Id = w.Id;
					mWayCentre.OsmFeature.Lat = w.Center.Lat;
					mWayCentre.OsmFeature.Lon = w.Center.Lon;
					mWayCentre.OsmFeature.Center = w.Center;
					mWayCentre.OsmFeature.Bounds = w.Bounds;
					mWayCentre.OsmFeature.Tags = w.Tags;
					mWayCentre.OsmFeature.Nds = w.Nds;
					mWayCentre.OsmFeature.Sorter = w.Sorter;
					mWayCentre.QueryColor = pxbMarkerColor.BackColor;
					MainForm.ovlOsmWays.Markers.Add(mWayCentre);
					MainForm.OsmMarkerList.Add(mWayCentre);
					latestPlacedMarkers++;
				}
			}	// foreach (OsmWay w in wayList)
			
			int pointCount = 0;
			// Relations are drawn member by member; each member with an area shape becomes a
			// polygon, and each other member with two or more points becomes a line with start and
			// end markers.
			foreach (OsmRelation rel in relationList)
			{
				foreach (OsmMember m in rel.Members)
				{
					relPoints = m.GetPointLatLonList();
					pointCount = relPoints.Count;
					if (m.IsArea())
					{
						// Area
						GeoSurface surf = new GeoSurface(relPoints, "", "OsmObject");
						surf.OsmId = rel.Id;
						surf.IsHitTestVisible = true;
						Color dimColor = MainForm.CurrentMarkerColor1;
						// Relation outlines use MainForm.PolygonStrokeWidth, while way outlines
						// above use a fixed 2 pixels.
						Pen surfaceShadow = new Pen(dimColor, MainForm.PolygonStrokeWidth);
						surfaceShadow.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						surf.Stroke =  surfaceShadow;
     				    surf.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency, MainForm.CurrentMarkerColor1));
						surf.Tag = rel.Id;
						MainForm.ovlOsmRelations.Polygons.Add(surf);
						shapeTypeIs = "r";
					}
					else if (relPoints.Count > 1)
					{
						// Line, may be open or closed
						GeoLine line = new GeoLine(relPoints, "");
						line.OsmId = rel.Id;
						line.IsHitTestVisible = true;
						line.Stroke = new Pen(MainForm.CurrentMarkerColor1, MainForm.PolylineStrokeWidth);
						line.Tag = rel.Id;
						MainForm.ovlOsmRelations.Routes.Add(line);
						// Beginpunt
						OsmMarker startMarker = OsmMarker.makeOsmMarker(relPoints[0], bmpWayStart, "start");
						// Offsets come from the marker's background bitmap Tag, which must be a
						// Point.
						startMarker.Offset = (Point)startMarker.BackgroundImage.Tag;
						startMarker.Tag = rel.Id;
						MainForm.ovlOsmRelations.Markers.Add(startMarker);
						// markering van het eindpunt
						OsmMarker endMarker = OsmMarker.makeOsmMarker(relPoints[pointCount - 1], bmpWayEnd, "end");
						endMarker.Offset = (Point)endMarker.BackgroundImage.Tag;
						endMarker.Tag = rel.Id;
						MainForm.ovlOsmRelations.Markers.Add(endMarker);
						shapeTypeIs = "l";
					}
				}	// foreach (OsmMember m in rel.Members)
				// Add the centermarker for the shape
				PointLatLng ctrPoint = rel.GetCenterPosition();
				// As with ways, only a non-empty centre gives a list marker.
				if (ctrPoint != PointLatLng.Empty)
				{
					string houseNumber = rel.GetRelHouseNumber();
					Bitmap centreShapeMarker;
					OsmMarker mShapeCentre;
					if (houseNumber == string.Empty)
					{
						centreShapeMarker = MakeGraphic.OsmMarker("rc", MainForm.CurrentMarkerColor1);
						mShapeCentre = new OsmMarker(ctrPoint, centreShapeMarker);
					}
					else
					{
						centreShapeMarker = MakeGraphic.HouseNrBitmap(houseNumber, Color.Black, Color.Yellow);
						mShapeCentre = new OsmMarker(ctrPoint, centreShapeMarker);
					}
					// The typed street and house number, joined by ", ", are passed as the
					// argument to rel.GetName.
					lookupName = rel.GetName(txbStreetName.Text + ", " + txbHouseNumber.Text);
					mShapeCentre.Name = lookupName;
					mShapeCentre.OsmFeature.ObjectType = ObjectTypes.relation;
					mShapeCentre.OsmFeature.Id = rel.Id;
					mShapeCentre.OsmFeature.Members = rel.Members;
					
					mShapeCentre.ToolTip = new GMapToolTip(mShapeCentre);
					mShapeCentre.ToolTip.Stroke = new System.Drawing.Pen(Color.Black, 1);
					// provide a toolTipText for a popup tooltip (for no reason, as the marker carets mouse over)
					mShapeCentre.ToolTip.Font = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
					mShapeCentre.ToolTip.Format.Alignment = StringAlignment.Near;
					mShapeCentre.ToolTipText = rel.GetAllTags();
					mShapeCentre.ToolTipMode = showObjectTips;
					mShapeCentre.Tag = rel.Id;
					mShapeCentre.OsmFeature.Tags = rel.Tags;
					// The centre marker is added to both the relations overlay and the shared
					// list, like the node and way markers.
					MainForm.ovlOsmRelations.Markers.Add(mShapeCentre);					
					MainForm.OsmMarkerList.Add(mShapeCentre);
					latestPlacedMarkers++;
				}
			}	// foreach (OsmRelation rel in relationList)

			// Without kept results only the new count is shown; otherwise the old, new and total
			// counts.
			if (previousPlacedMarkers == 0) 
			{
				lblResults.Text = latestPlacedMarkers.ToString() + " results";	
			}
			else
			{
				lblResults.Text = previousPlacedMarkers.ToString() + " old + " + latestPlacedMarkers.ToString() + " new = " 
												  + (previousPlacedMarkers + latestPlacedMarkers).ToString() + " results";
			}
			fillLocations();
			setButtonState();
		} // showStreets()

		
		/// <summary>
		/// Sorts all of OsmMarkerList, kept results included, with OsmNameAddressComparer, then
		/// rebuilds the listbox in that order so that each list index matches its marker's index.
		/// </summary>
		void fillLocations()
		{
			int markerCount = MainForm.OsmMarkerList.Count;
			// An empty list skips the sort; the listbox is then simply emptied.
			if (markerCount > 0) MainForm.OsmMarkerList.Sort(new OsmNameAddressComparer());
			
			// Fill the listbox
			lsbLocations.Items.Clear();
			lsbLocations.Refresh();
			foreach (OsmMarker mPlaats in MainForm.OsmMarkerList) 
			{
				// Show name and OSM Id
				lsbLocations.Items.Add(mPlaats.Name + "   (obj. " + mPlaats.OsmFeature.Id + ")");
			}
			
			// Move to the first found place and show it; the list is shown first, as selecting and
			// focusing an item of a hidden list fails under Mono.
			showHideListBox(false);
			// Selecting index 0 raises SelectedIndexChanged, which highlights the first marker and
			// moves the map to it.
			if (lsbLocations.Items.Count > 0) lsbLocations.SelectedIndex = 0;
		}	// fillLocations
		
		
		// The form is closing. Ask "results on the map - keep?"
		void SearchPlacesFormClosing(object sender, FormClosingEventArgs e)
		{
			// The question is asked only when markers exist; the answer sets the Keep results
			// switch that the next step reads.
			if (MainForm.OsmMarkerList.Count > 0)
			{
				if (DialogResult.Yes == infoBox.Display("Do you want to keep the OSM objects on the map?", "There are objects on the map", "Yes", "No", 1)) 		// 1st is focussed
				{
					chkKeepResults1.Checked = true;
				}
				else
				{
					chkKeepResults1.Checked = false;
				}
			}
			
			// Without keeping, the overlays and the shared list are cleared before the form goes
			// away.
			if (!chkKeepResults1.Checked)
			{
				BtnClearResultsClick(null, null);
			}
			
			// The info window is owned by this form and is closed with it.
			if (tagWindow != null) tagWindow.Close();
		}		
		
		
		/// <summary>
		/// Enables Clear when any of the nine marker, polygon or route collections of the three
		/// result overlays is non-empty.
		/// </summary>
		void setButtonState()
		{
			int aantMarkers = MainForm.ovlOsmNodes.Markers.Count;
			int aantPolys = MainForm.ovlOsmNodes.Polygons.Count;
			int aantRoutes = MainForm.ovlOsmNodes.Routes.Count;
			int aantWays = 	MainForm.ovlOsmWays.Markers.Count;
			int aantWayPolys = MainForm.ovlOsmWays.Polygons.Count;
			int aantWayRoutes = MainForm.ovlOsmWays.Routes.Count;
			int aantRelMarkers = MainForm.ovlOsmRelations.Markers.Count;
			int aantRelPolys = MainForm.ovlOsmRelations.Polygons.Count;
			int aantRelRoutes = MainForm.ovlOsmRelations.Routes.Count;
			if ((aantMarkers > 0) ||
			    (aantPolys > 0) ||
			    (aantRoutes > 0) ||
			    (aantWays > 0) ||
			    (aantWayPolys > 0) ||
                (aantWayRoutes > 0) ||
                (aantRelMarkers > 0) ||
				(aantRelPolys > 0) ||
				(aantRelRoutes > 0)
			   )
			{
				btnClearResults.Enabled = true;	// clear screen button
			}
			else
			{
				btnClearResults.Enabled = false;
			}
		}
		
		
		void ChkMoveMapCheckedChanged(object sender, EventArgs e)
		{
		}
		
		
		/// <summary>
		/// Wired to the switch's Click event. Turning expert mode off hides the advanced controls
		/// and restores defaults: distance "20" and all three include switches and flags set to
		/// true.
		/// </summary>
		void ChkExpertModeCheckedChanged(object sender, EventArgs e)
		{
			ExpertMode = chkExpertMode.Checked;
			if (ExpertMode)
			{
				lblMaxDistance.Visible = true;
				txbNearDistance.Visible = true;
				lblNearDistanceUnit.Visible = true;
				lblInclude.Visible = true;
				chkIncludeNodes.Visible = true;
				chkIncludeWays.Visible = true;
				chkIncludeRelations.Visible = true;
				chkVariants.Visible = true;
			}
			else
			{
				lblMaxDistance.Visible = false;
				txbNearDistance.Visible = false;
				txbNearDistance.Text = "20";
				lblNearDistanceUnit.Visible = false;
				lblInclude.Visible = false;
				chkIncludeNodes.Visible = false;
				chkIncludeWays.Visible = false;
				chkIncludeRelations.Visible = false;
				chkIncludeNodes.Checked = true;		// needed for query
				chkIncludeWays.Checked = true;
				chkIncludeRelations.Checked = true;
				includeNodes = true;
				includeWays = true;
				includeRelations = true;
				chkVariants.Visible = false;
			}
		}	//void ChkExpertModeCheckedChanged(object sender, EventArgs e)
		
		
		/// <summary>
		/// Opens the colour picker with the current colour 1 and writes its NewFinalColor into the
		/// swatch and MainForm.CurrentMarkerColor1.
		/// </summary>
		void pxbMarkerColor_Click(object sender, EventArgs e)
		{
			// open colourPicker to select a colour for the markers
			Color startColor = MainForm.CurrentMarkerColor1;
			RoColourPicker pick = new RoColourPicker(startColor, true, MainForm.showTips);
			pick.ShowDialog();
			pxbMarkerColor.BackColor = pick.NewFinalColor;
			MainForm.CurrentMarkerColor1 = pxbMarkerColor.BackColor;
			// Asks about keeping results only if the colour really changed, the last search placed
			// markers and Keep results is off; existing markers keep their old colours.
			if (MainForm.CurrentMarkerColor1 != startColor && latestPlacedMarkers > 0 && chkKeepResults1.Checked == false)
			{
				// If Keep results is not yet set, then ask the user now.
				if (DialogResult.Yes == infoBox.Display("You changed the marker color.\n" +
				                                        "Do you want to keep previous search results?", "Marker color is changed", "Yes", "No", 1))		// 1st is focussed
					chkKeepResults1.Checked = true;
				else chkKeepResults1.Checked = false;
			}
		}
		
		
		/// <summary>
		/// Besides storing the flag, this shows or hides the whole nodes overlay at once, including
		/// results from earlier searches.
		/// </summary>
		void chkIncludeNodes_CheckedChanged(object sender, EventArgs e)
		{
			includeNodes = chkIncludeNodes.Checked;
			MainForm.ovlOsmNodes.IsVisibile = chkIncludeNodes.Checked;
		}
		
		
		void chkIncludeWays_CheckedChanged(object sender, EventArgs e)
		{
			includeWays = chkIncludeWays.Checked;
			MainForm.ovlOsmWays.IsVisibile = chkIncludeWays.Checked;
		}
		
		
		void chkIncludeRelations_CheckedChanged(object sender, EventArgs e)
		{
			includeRelations = chkIncludeRelations.Checked;
			MainForm.ovlOsmRelations.IsVisibile = chkIncludeRelations.Checked;
		}
		
		/// <summary>
		/// The form collapses when the list is empty or when forced. Otherwise it grows by up to 15
		/// rows of ItemHeight plus 4 pixels: 3 items give 3 × 15 + 4 = 49 pixels, and 40 items are
		/// capped at 15 × 15 + 4 = 229.
		/// </summary>
		void showHideListBox(bool p_forceHide)
		{
			
			// A non-short-circuit OR: both operands are evaluated, with the same result as ||.
			if ((lsbLocations.Items.Count == 0) | p_forceHide)
			{
				this.Height = initialHeight;
				lsbLocations.Visible = false;
				chkInfoBox.Visible = false;
				chkInfoBoxAuto.Visible = false;
				if (tagWindow != null) tagWindow.Hide();
			}
			else
			{
				int aantalReg = Math.Min(15, lsbLocations.Items.Count);
				int restHeight = aantalReg * (lsbLocations.ItemHeight) + 4;
				this.Height = initialHeight + restHeight;
				lsbLocations.Visible = true;
				chkInfoBox.Visible = true;
				chkInfoBoxAuto.Visible = true;
				// Syncs the info window with the Show info box switch once the list is visible.
				chkInfoBox_CheckedChanged(null, null);
			}
		}
		
		
		void pxbInfo_Click(object sender, EventArgs e)
		{
			help win = new help("help1.html", "search streets", "Help");
			win.ShowDialog();
		}
		
		
		/// <summary>
		/// Only the input boxes are emptied; results on the map and in the list stay.
		/// </summary>
		void btnClearTxbs_Click(object sender, EventArgs e)
		{
			txbStreetName.Text = "";
			txbHouseNumber.Text = "";
			if (tagWindow != null) tagWindow.Hide();
		}
		
        /// <summary>
        /// Moves the highlight marker and the map to the chosen marker and, with Show info box on,
        /// loads it into the info window. It is also called directly with null arguments by
        /// chkInfoBox_CheckedChanged and SelectMarkerInList.
        /// </summary>
        private void LsbLocationsSelectedIndexChanged(object sender, EventArgs e)
        {       
			// Returns early for an empty list, no selection (-1), or an index past either the
			// listbox or OsmMarkerList.
			if (lsbLocations.Items.Count == 0 || 
			    lsbLocations.SelectedIndex < 0 || 
			    lsbLocations.SelectedIndex >= lsbLocations.Items.Count ||
			    lsbLocations.SelectedIndex >= MainForm.OsmMarkerList.Count) return;
			
			// Relies on fillLocations having filled the listbox in OsmMarkerList order.
			OsmMarker marker = MainForm.OsmMarkerList[lsbLocations.SelectedIndex];
			clickedPlacePosition = MainForm.OsmMarkerList[lsbLocations.SelectedIndex].Position;
			accentMarker.Position = clickedPlacePosition;
			accentMarker.IsVisible = true;
			// The accentMarker will be on the map on the location of this ListBox selection
			
			locatePlace(clickedPlacePosition, 16, false);
			if (chkInfoBox.Checked && tagWindow != null)
			{
				tagWindow.marker = marker;
				tagWindow.fillData();
				tagWindow.Show();
				tagWindow.BringToFront();
				// Focus goes back to the list so arrow keys keep moving through the results after
				// the info window is shown.
				lsbLocations.Focus();
			}
        }	// lsbLocationsSelectedIndexChanged


		void lsbLocations_DoubleClick(object sender, EventArgs e)
		{
			// The same index rule as for a single selection; here the flag passed is true.
			if (lsbLocations.SelectedIndex < 0 || lsbLocations.SelectedIndex >= MainForm.OsmMarkerList.Count) return;
			clickedPlacePosition = MainForm.OsmMarkerList[lsbLocations.SelectedIndex].Position;
			// Zoom and Center
			locatePlace(clickedPlacePosition, 16, true);
		}
		
        /// <summary>
        /// Select the point in the list belonging to the marker just clicked on the map
        /// </summary>
        /// <param name="p_marker">markerID to search for in list. Following the text itself.</param>
        public void SelectMarkerInList(string p_marker)
        {
            // Finds the first marker whose OsmFeature.Id equals the given id string; if the same
            // object appears twice, the first in sorted order wins. An unknown id changes nothing.
            int foundIndex = -1;
            int objectAant = MainForm.OsmMarkerList.Count;
            if (objectAant == 0) return;
            for (int i = 0; i < objectAant; i++)
            {
                if (MainForm.OsmMarkerList[i].OsmFeature.Id == p_marker) // ID has been extracted from element in text
                {
                    foundIndex = i;
                    break;
                }
            }
            if (foundIndex >= 0)
            {
                lsbLocations.SelectedIndex = foundIndex;    // invokes Event  void LsbLocationsSelectedIndexChanged(object sender, EventArgs e)
                // Setting SelectedIndex to the index already selected raises no event, so the
                // handler is also called directly; when the index does change, it runs twice.
                LsbLocationsSelectedIndexChanged(null, null);
                this.BringToFront();   
            }
        }
        
		/// <summary>
		/// Entering the list shows the info window only when Show info box is on.
		/// </summary>
		void lsbLocations_Enter(object sender, EventArgs e)
		{
			if (tagWindow != null && chkInfoBox.Checked) tagWindow.Show();
		}
		
		
		void lsbLocations_Leave(object sender, EventArgs e)
		{
			// The info window hides when the list is empty, or when both Show info box and Auto
			// hide are on.
			if (lsbLocations.Items.Count == 0 ||
			     (chkInfoBox.Checked && chkInfoBoxAuto.Checked))
			{
				tagWindow.Hide();
			}
		}	// void lsbLocations_Leave
		

		void lsbLocations_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lsbLocations.SelectedIndex < 0 || lsbLocations.SelectedIndex >= MainForm.OsmMarkerList.Count) return;
			OsmMarker marker = MainForm.OsmMarkerList[lsbLocations.SelectedIndex];
			PointLatLng gpl = marker.Position;
			// The existing comment reads zoom 1 as no zooming; the info window is filled as for a
			// selection change but not brought to front.
			locatePlace(gpl, 1, false);		// 1 == no zooming 
			if (chkInfoBox.Checked && tagWindow != null)
			{
				tagWindow.marker = marker;
				tagWindow.fillData();
				tagWindow.Show();
				lsbLocations.Focus();
			}
		}	// lsbLocations_MouseClick
		
		
		void chkInfoBox_CheckedChanged(object sender, EventArgs e)
		{
			if (chkInfoBox.Checked)
			{
				// The window shows only when there are results; the selection handler then loads
				// the current marker or returns for no selection.
				if (lsbLocations.Items.Count > 0) tagWindow.Show();
				LsbLocationsSelectedIndexChanged(null, null);
			}
			else if (tagWindow != null)
			{
				tagWindow.Hide();
			}
			// Auto hide is offered only while the info box is on.
			chkInfoBoxAuto.Visible = chkInfoBox.Checked;
		}
		
		
		/// <summary>
		/// ResizeBegin also fires when the user starts moving the form, so oldPos records the start
		/// of a drag as well.
		/// </summary>
		void OsmStreets_ResizeBegin(object sender, EventArgs e)
		{
			oldPos = this.Location;
		}
		
		
		void OsmStreets_ResizeEnd(object sender, EventArgs e)
		{
			// The info window moves by the same distance as the form: from (100, 50) to (160, 40)
			// shifts it by +60 and -10.
			tagWindow.Left += this.Location.X - oldPos.X;
			tagWindow.Top +=  this.Location.Y - oldPos.Y;
		}
		
		
		/// <summary>
		/// Switching auto hide off hides the window at once.
		/// </summary>
		void chkInfoBoxAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (!chkInfoBoxAuto.Checked) tagWindow.Hide();
		}
		
		
		/// <summary>
		/// Puts the caret after the existing text when the box gets focus.
		/// </summary>
		void txbStreetName_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).Focus();
			(sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
		}
		
		
		void txbHouseNumber_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).Focus();
			(sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
		}
		
		
		/// <summary>
		/// Moves the caret to the end even when the user clicks inside the text.
		/// </summary>
		void txbStreetName_Click(object sender, EventArgs e)
		{
 			(sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
		}
		
		
		/// <summary>
		/// Hovering over the form raises it above the map window.
		/// </summary>
		void OsmStreets_MouseEnter(object sender, EventArgs e)
		{
			this.BringToFront();
		}
		
		
		/// <summary>
		/// Disposes the designer container, which holds toolTip1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Designer layout. Every switch handler is wired to the Click event rather than a
		/// checked-changed event. lsbLocations starts hidden with ItemHeight 15, which
		/// showHideListBox uses. Several switches and buttons copy their look from chkExpertMode or
		/// btnSearch through TemplateSwitch or TemplateButton.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OsmStreets));
			this.lblResults = new System.Windows.Forms.Label();
			this.lsbLocations = new System.Windows.Forms.ListBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkExpertMode = new testForms.RoSwitch();
			this.chkKeepResults1 = new testForms.RoSwitch();
			this.chkIncludeRelations = new testForms.RoSwitch();
			this.chkIncludeWays = new testForms.RoSwitch();
			this.chkIncludeNodes = new testForms.RoSwitch();
			this.chkVariants = new testForms.RoSwitch();
			this.btnSearch = new QuaneLio.RoButton();
			this.btnClearResults = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.lblStreet = new System.Windows.Forms.Label();
			this.lblHouseNumber = new System.Windows.Forms.Label();
			this.pnlTag2 = new System.Windows.Forms.Panel();
			this.btnClearTxbs = new System.Windows.Forms.Button();
			this.txbHouseNumber = new System.Windows.Forms.TextBox();
			this.txbStreetName = new System.Windows.Forms.TextBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.pxbMarkerColor = new System.Windows.Forms.PictureBox();
			this.lblInclude = new System.Windows.Forms.Label();
			this.lblNearDistanceUnit = new System.Windows.Forms.Label();
			this.txbNearDistance = new System.Windows.Forms.TextBox();
			this.lblMaxDistance = new System.Windows.Forms.Label();
			this.pxbInfo = new System.Windows.Forms.PictureBox();
			this.chkInfoBoxAuto = new testForms.RoSwitch();
			this.chkInfoBox = new testForms.RoSwitch();
			this.pnlTag2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pxbMarkerColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// lblResults
			// 
			this.lblResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResults.Location = new System.Drawing.Point(6, 152);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(252, 18);
			this.lblResults.TabIndex = 10;
			this.lblResults.Text = "??";
			// 
			// lsbLocations
			// 
			this.lsbLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lsbLocations.DisplayMember = "Name";
			this.lsbLocations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbLocations.FormattingEnabled = true;
			this.lsbLocations.ItemHeight = 15;
			this.lsbLocations.Location = new System.Drawing.Point(4, 203);
			this.lsbLocations.MinimumSize = new System.Drawing.Size(254, 6);
			this.lsbLocations.Name = "lsbLocations";
			this.lsbLocations.Size = new System.Drawing.Size(266, 4);
			this.lsbLocations.TabIndex = 7;
			this.lsbLocations.ValueMember = "Id";
			this.lsbLocations.Visible = false;
			this.lsbLocations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsbLocations_MouseClick);
			this.lsbLocations.SelectedIndexChanged += new System.EventHandler(this.LsbLocationsSelectedIndexChanged);
			this.lsbLocations.DoubleClick += new System.EventHandler(this.lsbLocations_DoubleClick);
			this.lsbLocations.Enter += new System.EventHandler(this.lsbLocations_Enter);
			this.lsbLocations.Leave += new System.EventHandler(this.lsbLocations_Leave);
			// 
			// chkExpertMode
			// 
			this.chkExpertMode.BackColor = System.Drawing.SystemColors.Control;
			this.chkExpertMode.Checked = false;
			this.chkExpertMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkExpertMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkExpertMode.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkExpertMode.IrisWidth = 1;
			this.chkExpertMode.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkExpertMode.KeyholeBorderWidth = 1;
			this.chkExpertMode.KeyholeColor = System.Drawing.Color.White;
			this.chkExpertMode.KeyholeGap = 1;
			this.chkExpertMode.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkExpertMode.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkExpertMode.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkExpertMode.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkExpertMode.Location = new System.Drawing.Point(6, 108);
			this.chkExpertMode.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkExpertMode.Name = "chkExpertMode";
			this.chkExpertMode.Size = new System.Drawing.Size(114, 18);
			this.chkExpertMode.SlideRatio = 0.7;
			this.chkExpertMode.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkExpertMode.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkExpertMode.SwitchBorderWidth = 0;
			this.chkExpertMode.TabIndex = 122;
			this.chkExpertMode.TemplateSwitch = null;
			this.chkExpertMode.Text = "Advanced mode";
			this.toolTip1.SetToolTip(this.chkExpertMode, "If not checked, you can only search for POIs by type or in combination with a name" +
			".\r\nIf checked, you are free to search for any OSM tag in the selected area by\r\nt" +
			"yping a key and (optionally) a value.");
			this.chkExpertMode.UseVisualStyleBackColor = false;
			this.chkExpertMode.Click += new System.EventHandler(this.ChkExpertModeCheckedChanged);
			// 
			// chkKeepResults1
			// 
			this.chkKeepResults1.BackColor = System.Drawing.SystemColors.Control;
			this.chkKeepResults1.Checked = false;
			this.chkKeepResults1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkKeepResults1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkKeepResults1.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkKeepResults1.IrisWidth = 1;
			this.chkKeepResults1.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkKeepResults1.KeyholeBorderWidth = 1;
			this.chkKeepResults1.KeyholeColor = System.Drawing.Color.White;
			this.chkKeepResults1.KeyholeGap = 1;
			this.chkKeepResults1.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkKeepResults1.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkKeepResults1.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkKeepResults1.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkKeepResults1.Location = new System.Drawing.Point(124, 178);
			this.chkKeepResults1.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkKeepResults1.Name = "chkKeepResults1";
			this.chkKeepResults1.Size = new System.Drawing.Size(108, 18);
			this.chkKeepResults1.SlideRatio = 0.7;
			this.chkKeepResults1.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkKeepResults1.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkKeepResults1.SwitchBorderWidth = 0;
			this.chkKeepResults1.TabIndex = 128;
			this.chkKeepResults1.TemplateSwitch = this.chkExpertMode;
			this.chkKeepResults1.Text = "Keep results";
			this.toolTip1.SetToolTip(this.chkKeepResults1, "Keeps the results from previous search actions on the map\r\nand in the list when yo" +
			"u perform a new search.");
			this.chkKeepResults1.UseVisualStyleBackColor = false;
			// 
			// chkIncludeRelations
			// 
			this.chkIncludeRelations.BackColor = System.Drawing.SystemColors.Control;
			this.chkIncludeRelations.Checked = true;
			this.chkIncludeRelations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkIncludeRelations.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkIncludeRelations.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkIncludeRelations.IrisWidth = 1;
			this.chkIncludeRelations.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkIncludeRelations.KeyholeBorderWidth = 1;
			this.chkIncludeRelations.KeyholeColor = System.Drawing.Color.White;
			this.chkIncludeRelations.KeyholeGap = 1;
			this.chkIncludeRelations.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkIncludeRelations.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkIncludeRelations.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkIncludeRelations.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkIncludeRelations.Location = new System.Drawing.Point(177, 132);
			this.chkIncludeRelations.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkIncludeRelations.Name = "chkIncludeRelations";
			this.chkIncludeRelations.Size = new System.Drawing.Size(76, 18);
			this.chkIncludeRelations.SlideRatio = 0.7;
			this.chkIncludeRelations.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkIncludeRelations.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkIncludeRelations.SwitchBorderWidth = 0;
			this.chkIncludeRelations.TabIndex = 127;
			this.chkIncludeRelations.TemplateSwitch = this.chkExpertMode;
			this.chkIncludeRelations.Text = "Relations";
			this.toolTip1.SetToolTip(this.chkIncludeRelations, "If checked before searching, the database is searched for relations.\r\nAfter the s" +
			"earch, checking/unchecking this box displays or hides \r\nthe found relations on t" +
			"he map.");
			this.chkIncludeRelations.UseVisualStyleBackColor = false;
			this.chkIncludeRelations.Click += new System.EventHandler(this.chkIncludeRelations_CheckedChanged);
			// 
			// chkIncludeWays
			// 
			this.chkIncludeWays.BackColor = System.Drawing.SystemColors.Control;
			this.chkIncludeWays.Checked = true;
			this.chkIncludeWays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkIncludeWays.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkIncludeWays.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkIncludeWays.IrisWidth = 1;
			this.chkIncludeWays.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkIncludeWays.KeyholeBorderWidth = 1;
			this.chkIncludeWays.KeyholeColor = System.Drawing.Color.White;
			this.chkIncludeWays.KeyholeGap = 1;
			this.chkIncludeWays.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkIncludeWays.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkIncludeWays.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkIncludeWays.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkIncludeWays.Location = new System.Drawing.Point(113, 132);
			this.chkIncludeWays.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkIncludeWays.Name = "chkIncludeWays";
			this.chkIncludeWays.Size = new System.Drawing.Size(60, 18);
			this.chkIncludeWays.SlideRatio = 0.7;
			this.chkIncludeWays.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkIncludeWays.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkIncludeWays.SwitchBorderWidth = 0;
			this.chkIncludeWays.TabIndex = 126;
			this.chkIncludeWays.TemplateSwitch = this.chkExpertMode;
			this.chkIncludeWays.Text = "Ways";
			this.toolTip1.SetToolTip(this.chkIncludeWays, "If checked before searching, the database is searched for ways.\r\nAfter the search" +
			", checking/unchecking this box displays or hides \r\nthe found ways on the map.");
			this.chkIncludeWays.UseVisualStyleBackColor = false;
			this.chkIncludeWays.Click += new System.EventHandler(this.chkIncludeWays_CheckedChanged);
			// 
			// chkIncludeNodes
			// 
			this.chkIncludeNodes.BackColor = System.Drawing.SystemColors.Control;
			this.chkIncludeNodes.Checked = true;
			this.chkIncludeNodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkIncludeNodes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkIncludeNodes.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkIncludeNodes.IrisWidth = 1;
			this.chkIncludeNodes.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkIncludeNodes.KeyholeBorderWidth = 1;
			this.chkIncludeNodes.KeyholeColor = System.Drawing.Color.White;
			this.chkIncludeNodes.KeyholeGap = 1;
			this.chkIncludeNodes.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkIncludeNodes.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkIncludeNodes.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkIncludeNodes.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkIncludeNodes.Location = new System.Drawing.Point(49, 132);
			this.chkIncludeNodes.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkIncludeNodes.Name = "chkIncludeNodes";
			this.chkIncludeNodes.Size = new System.Drawing.Size(60, 18);
			this.chkIncludeNodes.SlideRatio = 0.7;
			this.chkIncludeNodes.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkIncludeNodes.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkIncludeNodes.SwitchBorderWidth = 0;
			this.chkIncludeNodes.TabIndex = 125;
			this.chkIncludeNodes.TemplateSwitch = this.chkExpertMode;
			this.chkIncludeNodes.Text = "Nodes";
			this.toolTip1.SetToolTip(this.chkIncludeNodes, "If checked before searching, the database is searched for nodes.\r\nAfter the search" +
			", checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			this.chkIncludeNodes.UseVisualStyleBackColor = false;
			this.chkIncludeNodes.Click += new System.EventHandler(this.chkIncludeNodes_CheckedChanged);
			// 
			// chkVariants
			// 
			this.chkVariants.BackColor = System.Drawing.SystemColors.Control;
			this.chkVariants.Checked = false;
			this.chkVariants.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkVariants.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkVariants.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkVariants.IrisWidth = 1;
			this.chkVariants.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkVariants.KeyholeBorderWidth = 1;
			this.chkVariants.KeyholeColor = System.Drawing.Color.White;
			this.chkVariants.KeyholeGap = 1;
			this.chkVariants.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkVariants.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkVariants.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkVariants.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkVariants.Location = new System.Drawing.Point(39, 58);
			this.chkVariants.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkVariants.Name = "chkVariants";
			this.chkVariants.Size = new System.Drawing.Size(167, 18);
			this.chkVariants.SlideRatio = 0.7;
			this.chkVariants.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkVariants.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkVariants.SwitchBorderWidth = 0;
			this.chkVariants.TabIndex = 123;
			this.chkVariants.TemplateSwitch = null;
			this.chkVariants.Text = "Include number variants";
			this.toolTip1.SetToolTip(this.chkVariants, "If not checked, you can only search for POIs by type or in combination with a name" +
			".\r\nIf checked, you are free to search for any OSM tag in the selected area by\r\nt" +
			"yping a key and (optionally) a value.");
			this.chkVariants.UseVisualStyleBackColor = false;
			// 
			// btnSearch
			// 
			this.btnSearch.AutoSizeFont = false;
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnSearch.BackImageScale = 100F;
			this.btnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnSearch.BorderWidth = 2;
			this.btnSearch.CornerRadius = 8;
			this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearch.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSearch.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnSearch.FocussedBorderWidth = 2;
			this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSearch.ForeColor = System.Drawing.Color.White;
			this.btnSearch.Location = new System.Drawing.Point(126, 104);
			this.btnSearch.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnSearch.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSearch.MouseOverBorderWidth = 2;
			this.btnSearch.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(47, 23);
			this.btnSearch.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSearch.TabIndex = 107;
			this.btnSearch.TemplateButton = null;
			this.btnSearch.Text = "Search";
			this.btnSearch.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSearch.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnSearch, "Start searching map elements");
			this.btnSearch.Transparency = 255;
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
			// 
			// btnClearResults
			// 
			this.btnClearResults.AutoSizeFont = false;
			this.btnClearResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClearResults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClearResults.BackImageScale = 100F;
			this.btnClearResults.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClearResults.BorderWidth = 2;
			this.btnClearResults.CornerRadius = 8;
			this.btnClearResults.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClearResults.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnClearResults.FocussedBorderWidth = 2;
			this.btnClearResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClearResults.ForeColor = System.Drawing.Color.White;
			this.btnClearResults.Location = new System.Drawing.Point(178, 105);
			this.btnClearResults.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnClearResults.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClearResults.MouseOverBorderWidth = 2;
			this.btnClearResults.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClearResults.Name = "btnClearResults";
			this.btnClearResults.Size = new System.Drawing.Size(44, 23);
			this.btnClearResults.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClearResults.TabIndex = 4;
			this.btnClearResults.TemplateButton = this.btnSearch;
			this.btnClearResults.Text = "Clear";
			this.btnClearResults.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClearResults.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnClearResults, "Clears the results from the map and the list.");
			this.btnClearResults.Transparency = 255;
			this.btnClearResults.UseVisualStyleBackColor = false;
			this.btnClearResults.Click += new System.EventHandler(this.BtnClearResultsClick);
			// 
			// btnClose
			// 
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(228, 105);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(44, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 5;
			this.btnClose.TemplateButton = this.btnSearch;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnClose, "Close this window");
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// lblStreet
			// 
			this.lblStreet.AutoSize = true;
			this.lblStreet.Location = new System.Drawing.Point(4, 6);
			this.lblStreet.Name = "lblStreet";
			this.lblStreet.Size = new System.Drawing.Size(64, 13);
			this.lblStreet.TabIndex = 78;
			this.lblStreet.Text = "Street name";
			// 
			// lblHouseNumber
			// 
			this.lblHouseNumber.Location = new System.Drawing.Point(9, 28);
			this.lblHouseNumber.Name = "lblHouseNumber";
			this.lblHouseNumber.Size = new System.Drawing.Size(60, 13);
			this.lblHouseNumber.TabIndex = 79;
			this.lblHouseNumber.Text = "House nr.";
			this.lblHouseNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pnlTag2
			// 
			this.pnlTag2.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlTag2.Controls.Add(this.btnClearTxbs);
			this.pnlTag2.Controls.Add(this.txbHouseNumber);
			this.pnlTag2.Controls.Add(this.txbStreetName);
			this.pnlTag2.Controls.Add(this.lblStreet);
			this.pnlTag2.Controls.Add(this.lblHouseNumber);
			this.pnlTag2.Location = new System.Drawing.Point(6, 4);
			this.pnlTag2.Name = "pnlTag2";
			this.pnlTag2.Size = new System.Drawing.Size(264, 49);
			this.pnlTag2.TabIndex = 95;
			// 
			// btnClearTxbs
			// 
			this.btnClearTxbs.BackColor = System.Drawing.Color.Snow;
			this.btnClearTxbs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearTxbs.BackgroundImage")));
			this.btnClearTxbs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClearTxbs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btnClearTxbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearTxbs.Location = new System.Drawing.Point(235, 16);
			this.btnClearTxbs.Name = "btnClearTxbs";
			this.btnClearTxbs.Size = new System.Drawing.Size(18, 18);
			this.btnClearTxbs.TabIndex = 112;
			this.btnClearTxbs.UseVisualStyleBackColor = false;
			this.btnClearTxbs.Click += new System.EventHandler(this.btnClearTxbs_Click);
			// 
			// txbHouseNumber
			// 
			this.txbHouseNumber.Location = new System.Drawing.Point(70, 26);
			this.txbHouseNumber.Name = "txbHouseNumber";
			this.txbHouseNumber.Size = new System.Drawing.Size(156, 20);
			this.txbHouseNumber.TabIndex = 1;
			this.txbHouseNumber.Enter += new System.EventHandler(this.txbHouseNumber_Enter);
			// 
			// txbStreetName
			// 
			this.txbStreetName.Location = new System.Drawing.Point(70, 3);
			this.txbStreetName.Name = "txbStreetName";
			this.txbStreetName.Size = new System.Drawing.Size(156, 20);
			this.txbStreetName.TabIndex = 0;
			this.txbStreetName.Click += new System.EventHandler(this.txbStreetName_Click);
			this.txbStreetName.Enter += new System.EventHandler(this.txbStreetName_Enter);
			// 
			// lblColor
			// 
			this.lblColor.AutoSize = true;
			this.lblColor.Location = new System.Drawing.Point(5, 178);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(71, 13);
			this.lblColor.TabIndex = 98;
			this.lblColor.Text = "Markers color";
			// 
			// pxbMarkerColor
			// 
			this.pxbMarkerColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbMarkerColor.Location = new System.Drawing.Point(82, 176);
			this.pxbMarkerColor.Name = "pxbMarkerColor";
			this.pxbMarkerColor.Size = new System.Drawing.Size(20, 20);
			this.pxbMarkerColor.TabIndex = 99;
			this.pxbMarkerColor.TabStop = false;
			this.pxbMarkerColor.Click += new System.EventHandler(this.pxbMarkerColor_Click);
			// 
			// lblInclude
			// 
			this.lblInclude.AutoSize = true;
			this.lblInclude.Location = new System.Drawing.Point(4, 133);
			this.lblInclude.Name = "lblInclude";
			this.lblInclude.Size = new System.Drawing.Size(42, 13);
			this.lblInclude.TabIndex = 101;
			this.lblInclude.Text = "Include";
			this.lblInclude.Visible = false;
			// 
			// lblNearDistanceUnit
			// 
			this.lblNearDistanceUnit.AutoSize = true;
			this.lblNearDistanceUnit.Location = new System.Drawing.Point(141, 83);
			this.lblNearDistanceUnit.Name = "lblNearDistanceUnit";
			this.lblNearDistanceUnit.Size = new System.Drawing.Size(65, 13);
			this.lblNearDistanceUnit.TabIndex = 97;
			this.lblNearDistanceUnit.Text = "m. from road";
			this.lblNearDistanceUnit.Visible = false;
			// 
			// txbNearDistance
			// 
			this.txbNearDistance.Location = new System.Drawing.Point(109, 80);
			this.txbNearDistance.Name = "txbNearDistance";
			this.txbNearDistance.Size = new System.Drawing.Size(30, 20);
			this.txbNearDistance.TabIndex = 1;
			this.txbNearDistance.Visible = false;
			// 
			// lblMaxDistance
			// 
			this.lblMaxDistance.AutoSize = true;
			this.lblMaxDistance.Location = new System.Drawing.Point(19, 83);
			this.lblMaxDistance.Name = "lblMaxDistance";
			this.lblMaxDistance.Size = new System.Drawing.Size(87, 13);
			this.lblMaxDistance.TabIndex = 105;
			this.lblMaxDistance.Text = "House nr at max:";
			this.lblMaxDistance.Visible = false;
			// 
			// pxbInfo
			// 
			this.pxbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbInfo.BackgroundImage")));
			this.pxbInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pxbInfo.Location = new System.Drawing.Point(249, 66);
			this.pxbInfo.Name = "pxbInfo";
			this.pxbInfo.Size = new System.Drawing.Size(24, 24);
			this.pxbInfo.TabIndex = 106;
			this.pxbInfo.TabStop = false;
			this.pxbInfo.Visible = false;
			this.pxbInfo.Click += new System.EventHandler(this.pxbInfo_Click);
			// 
			// chkInfoBoxAuto
			// 
			this.chkInfoBoxAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkInfoBoxAuto.BackColor = System.Drawing.SystemColors.Control;
			this.chkInfoBoxAuto.Checked = false;
			this.chkInfoBoxAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkInfoBoxAuto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkInfoBoxAuto.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkInfoBoxAuto.IrisWidth = 1;
			this.chkInfoBoxAuto.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkInfoBoxAuto.KeyholeBorderWidth = 1;
			this.chkInfoBoxAuto.KeyholeColor = System.Drawing.Color.White;
			this.chkInfoBoxAuto.KeyholeGap = 1;
			this.chkInfoBoxAuto.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkInfoBoxAuto.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkInfoBoxAuto.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkInfoBoxAuto.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkInfoBoxAuto.Location = new System.Drawing.Point(124, 211);
			this.chkInfoBoxAuto.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkInfoBoxAuto.Name = "chkInfoBoxAuto";
			this.chkInfoBoxAuto.Size = new System.Drawing.Size(105, 18);
			this.chkInfoBoxAuto.SlideRatio = 0.7;
			this.chkInfoBoxAuto.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkInfoBoxAuto.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkInfoBoxAuto.SwitchBorderWidth = 0;
			this.chkInfoBoxAuto.TabIndex = 130;
			this.chkInfoBoxAuto.TemplateSwitch = this.chkExpertMode;
			this.chkInfoBoxAuto.Text = "Auto hide";
			this.chkInfoBoxAuto.UseVisualStyleBackColor = false;
			this.chkInfoBoxAuto.Click += new System.EventHandler(this.chkInfoBoxAuto_CheckedChanged);
			// 
			// chkInfoBox
			// 
			this.chkInfoBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkInfoBox.BackColor = System.Drawing.SystemColors.Control;
			this.chkInfoBox.Checked = false;
			this.chkInfoBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkInfoBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkInfoBox.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkInfoBox.IrisWidth = 1;
			this.chkInfoBox.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkInfoBox.KeyholeBorderWidth = 1;
			this.chkInfoBox.KeyholeColor = System.Drawing.Color.White;
			this.chkInfoBox.KeyholeGap = 1;
			this.chkInfoBox.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkInfoBox.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkInfoBox.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkInfoBox.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkInfoBox.Location = new System.Drawing.Point(4, 211);
			this.chkInfoBox.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkInfoBox.Name = "chkInfoBox";
			this.chkInfoBox.Size = new System.Drawing.Size(105, 18);
			this.chkInfoBox.SlideRatio = 0.7;
			this.chkInfoBox.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkInfoBox.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkInfoBox.SwitchBorderWidth = 0;
			this.chkInfoBox.TabIndex = 129;
			this.chkInfoBox.TemplateSwitch = this.chkExpertMode;
			this.chkInfoBox.Text = "Show info box";
			this.chkInfoBox.UseVisualStyleBackColor = false;
			this.chkInfoBox.Click += new System.EventHandler(this.chkInfoBox_CheckedChanged);
			// 
			// OsmStreets
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ClientSize = new System.Drawing.Size(277, 231);
			this.Controls.Add(this.chkInfoBoxAuto);
			this.Controls.Add(this.chkInfoBox);
			this.Controls.Add(this.chkKeepResults1);
			this.Controls.Add(this.chkIncludeRelations);
			this.Controls.Add(this.chkIncludeWays);
			this.Controls.Add(this.chkIncludeNodes);
			this.Controls.Add(this.chkVariants);
			this.Controls.Add(this.chkExpertMode);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnClearResults);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pxbInfo);
			this.Controls.Add(this.lblMaxDistance);
			this.Controls.Add(this.lblInclude);
			this.Controls.Add(this.pxbMarkerColor);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.lblNearDistanceUnit);
			this.Controls.Add(this.txbNearDistance);
			this.Controls.Add(this.pnlTag2);
			this.Controls.Add(this.lsbLocations);
			this.Controls.Add(this.lblResults);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(281, 249);
			this.Name = "OsmStreets";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Search streets";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchPlacesFormClosing);
			this.Shown += new System.EventHandler(this.OsmStreets_Shown);
			this.ResizeBegin += new System.EventHandler(this.OsmStreets_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.OsmStreets_ResizeEnd);
			this.MouseEnter += new System.EventHandler(this.OsmStreets_MouseEnter);
			this.pnlTag2.ResumeLayout(false);
			this.pnlTag2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pxbMarkerColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Holds toolTip1 and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Mirrors MainForm.OsmMarkerList item for item, as "name   (obj. id)" lines.
		/// </summary>
		private System.Windows.Forms.ListBox lsbLocations;
		private System.Windows.Forms.Label lblResults;
		private System.Windows.Forms.Label lblStreet;
		private System.Windows.Forms.Label lblHouseNumber;
		private System.Windows.Forms.Panel pnlTag2;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.PictureBox pxbMarkerColor;
		private System.Windows.Forms.Label lblInclude;
		private System.Windows.Forms.Label lblNearDistanceUnit;
		private System.Windows.Forms.TextBox txbNearDistance;
		private System.Windows.Forms.TextBox txbHouseNumber;
		private System.Windows.Forms.TextBox txbStreetName;
		private System.Windows.Forms.Label lblMaxDistance;
		private System.Windows.Forms.PictureBox pxbInfo;
		private System.Windows.Forms.Button btnClearTxbs;
		private QuaneLio.RoButton btnClose;
		private QuaneLio.RoButton btnClearResults;
		private QuaneLio.RoButton btnSearch;
		private testForms.RoSwitch chkExpertMode;
		private testForms.RoSwitch chkVariants;
		private testForms.RoSwitch chkIncludeNodes;
		private testForms.RoSwitch chkIncludeWays;
		private testForms.RoSwitch chkIncludeRelations;
		/// <summary>
		/// Decides whether a new search keeps or clears earlier results; the closing handler and
		/// the colour picker may set it from the user's answer.
		/// </summary>
		private testForms.RoSwitch chkKeepResults1;
		private testForms.RoSwitch chkInfoBox;
		private testForms.RoSwitch chkInfoBoxAuto;
	}
}
