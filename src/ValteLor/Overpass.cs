/*
 * Drives a window that searches OpenStreetMap data with Overpass QL requests and draws the results
 * on map overlays owned by MainForm. The user fills two key/value blocks, either from preset lists
 * (basic mode) or freely (advanced mode), and picks a condition. BtnSearchClick builds the request
 * through makeBboxString and makeFeatureQueryString, runs OsmData.QueryOverpass on a worker thread
 * and parses the XML reply into node, way and relation lists; showFeatures then turns these into
 * markers, routes and polygons stamped with a query number. MainForm.OsmMarkerList, the feature
 * grid and the overlays are shared state: grid rows mirror the sorted marker list by index, and
 * Undo, isolate and clear work across the overlays by query number or Tag. A floating KVMenu list
 * follows the focused text box to offer filtered keys and values.
 */
using testForms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using velmelix;
using QuaneLio;

namespace ValteLor {
	/// <summary>
	/// Top-most tool window. Most state is per instance, but the tag lists, ExpertMode and
	/// querySuccess are static, so every instance shares them.
	/// </summary>
	public class Overpass : Form {
		#region declarations

		/// <summary>
		/// Preset tags for advanced and basic mode. They are reloaded from OsmData in the
		/// constructor and set to null when the form closes.
		/// </summary>
		public static List<OsmTag> allExpertTopTags { get; set; } = new List<OsmTag>();
		public static List<OsmTag> allNonExpertTopTags { get; set; } = new List<OsmTag>();
		/// <summary>
		/// False means basic mode: the first value must come from the preset list and the second
		/// key is fixed to name. The constructor resets it to false.
		/// </summary>
		public static bool ExpertMode { get; set; }
		public static string aroundOneFeature = "all";
		private static List<GeoLine> resultTrackList = new List<GeoLine>();
		private static List<GeoSurface> resultPolygonList = new List<GeoSurface>();

		public delegate void dlgMenuVisible(string p_fieldName);

		private KVMenu kvMenu     = new KVMenu();
		private List<string> allExpertKeys = new List<string>();
		private List<string> allNonExpertKeys = new List<string>();

		/// <summary>
		/// Per-block candidate lists, rebuilt on every mode change. The items the menu actually
		/// shows are recomputed by getFilteredKeysList and getFilteredValuesList on each keystroke.
		/// </summary>
		private List<string> K1KeysList = new List<string>();
		private List<string> K2KeysList = new List<string>();
		private List<string> V1ValuesList = new List<string>();
		private List<string> V2ValuesList = new List<string>();
		/// <summary>
		/// Callbacks the owner must assign before the form is shown. Overpass_Shown and the search
		/// path invoke showMessage directly, and the grid handlers invoke locatePlace.
		/// </summary>
		public dlgMapPositon locatePlace;
		public dlgZoomToFitMap zoomMap;
		public dlgShowWait showMessage;
		private int initialWidth  = 200;
		private string crlf       = Environment.NewLine;

		public Thread thrSearchOsm;
		private PointLatLng clickedPlacePosition;
		private int initialHeight;
		private int initialLeft;
		/// <summary>
		/// Set while code writes into the key/value boxes, so their TextChanged handlers return at
		/// once instead of clearing the partner box or reopening the menu.
		/// </summary>
		private bool dontProcessTextChanged;

		/// <summary>
		/// Static flag checked after the worker thread is joined; the comments in BtnSearchClick
		/// give the sequence.
		/// </summary>
		public static bool querySuccess = false;

		/// <summary>
		/// Marker images in the two query colours. defineBitmaps replaces these fields with new
		/// bitmaps after a colour change, so later markers use the new colour.
		/// </summary>
		private Bitmap bmpNode1;
		Bitmap bmpNode2;
		Bitmap bmpWayLineCenter = null;
		Bitmap bmpWayLineCenter2 = null;
		Bitmap bmpWayAreaCenter = null;
		Bitmap bmpWayAreaCenter2 = null;
		Bitmap bmpRelationCenter = null;
		Bitmap bmpRelationCenter2 = null;
		Bitmap bmpWayStart = null;
		Bitmap bmpWayEnd = null;
		Bitmap bmpLineStart = null;
		Bitmap bmpLineEnd = null;
		Bitmap selectedFavBitmap = null;
		/// <summary>
		/// Single highlight marker. It is added once to MainForm.ovlAccentMarker and moved to the
		/// position of the selected grid row instead of being recreated.
		/// </summary>
		OsmMarker accentMarker = null;
		public OsmObjectInfo tagWindow;
		MarkerTooltipMode showObjectTips;

		/// <summary>
		/// Last parsed Overpass reply, assigned only after a successful join.
		/// </summary>
		public XmlDocument searchResultDocument;
		/// <summary>
		/// previousPlacedMarkers sums the counts of earlier, kept queries and latestPlacedMarkers
		/// counts the current one; together they build the "old + new" result label.
		/// </summary>
		private int previousPlacedMarkers = 0;
		private int latestPlacedMarkers   = 0;
		/// <summary>
		/// Scratch point lists, overwritten for each way and each relation member in showFeatures.
		/// </summary>
		private List<PointLatLng> points  = new List<PointLatLng>();
		private List<PointLatLng> relPoints = new List<PointLatLng>();
		private bool isIsolated = false;

		/// <summary>
		/// Object types to request and show. They mirror the three include switches and are forced
		/// back to true when advanced mode is left.
		/// </summary>
		private bool includeNodes = true;
		private bool includeWays = true;
		private bool includeRelations = true;
		private string queryType = "";

		/// <summary>
		/// Parts of the request, joined by makeFeatureQueryString or btnShowAllFeatures_Click as
		/// "?data=" + settings + bbox + ";" + selection + output statements.
		/// </summary>
		private string settingsString = "[timeout:25]";
		private string finalString    = "";
		private string bboxString     = "";
		private string selectionString= "";
		private string aroundString = "";
		private string outString = "";
		private string queryStr = "";

		/// <summary>
		/// Filled by processPoiQueryResult and read by showFeatures.
		/// </summary>
		private List<OsmNode> nodeList = new List<OsmNode>();
		private List<OsmWay> wayList         = new List<OsmWay>();
		private List<OsmRelation> relationList = new List<OsmRelation>();

		private string lookupName = "";
		private string dimensionInfo = "";

		/// <summary>
		/// Position of the KVMenu in client coordinates, so Overpass_Move can put the menu back at
		/// the same place relative to the form.
		/// </summary>
		private Point childPos;

		/// <summary>
		/// Tag of the row isolated last; a second double-click on the same row ends isolation.
		/// </summary>
		private string isolatedMarkerId = "";
		private string previousIsolatedMarkerId = "";
		/// <summary>
		/// True only while btnShowAllFeatures_Click runs BtnSearchClick. BtnSearchClick then sends
		/// the prebuilt finalString and skips the bbox and field checks.
		/// </summary>
		private bool ShowAll = false;

		private Point oldPos;
		
		#endregion

		/// <summary>
		/// Order matters here: the bitmaps must exist before defineAccentMarker reads
		/// selectedFavBitmap, and the tag lists must be loaded before initializeCombos filters
		/// values from them.
		/// </summary>
		public Overpass(string p_queryType, RectLatLng p_bbox) {
			InitializeComponent();
			queryType = p_queryType;
			// Designed size. showHideListBox grows the form from initialHeight when the result
			// grid has rows.
			initialHeight = Height;
			initialWidth = Width;
			initialLeft = Left;
			lblResults.Text = "";
			ExpertMode = false;
			
			defineBitmaps();
			
			fillAllBaseLists();
			initializeCombos();
			setControlsState();

			tltControls.Active = MainForm.showTips;
			tltControls.AutoPopDelay = 3000;
			tltControls.InitialDelay = 200;
			tltControls.ReshowDelay = 500;
			tltControls.ShowAlways = true;

			tltObjectInfo.Active = MainForm.ShowObjectTips;
			tltObjectInfo.AutoPopDelay = 3000;
			tltObjectInfo.InitialDelay = 200;
			tltObjectInfo.ReshowDelay = 200;
			tltObjectInfo.ShowAlways = true;

			pxbMarkerColor1.BackColor = MainForm.CurrentMarkerColor1;
			pxbMarkerColor2.BackColor = MainForm.CurrentMarkerColor2;
			chkInfoBox.Checked = MainForm.ShowTagInfoBox;
			chkInfoBoxAuto.Checked = MainForm.ShowTagInfoBoxAuto;
			chkShowCenters.Checked = MainForm.ShowOsmCenterOnWays;

			// The include switches start checked and hidden; only advanced mode shows them.
			chkIncludeNodes.Checked = true;
			chkIncludeWays.Checked = true;
			chkIncludeRelations.Checked = true;
			chkIncludeNodes.Visible = false;
			chkIncludeWays.Visible = false;
			chkIncludeRelations.Visible = false;

			fillDgvFeatures();
			defineAccentMarker();
			
			// The tag window is created here and then only shown, hidden and refilled by the grid
			// and info box handlers.
			tagWindow = new OsmObjectInfo();
			
		}
		
		/// <summary>
		/// With no drawn area and a zoom below 14, a search will be refused, so the user is told at
		/// once; at zoom 14 or more the visible map is used. The handler also places the tag window
		/// to the right of the form and creates a fresh KVMenu owned by this form, whose setVisible
		/// callback is hideMenu.
		/// </summary>
		private void Overpass_Shown(object sender, EventArgs e) {
			if (MainForm.MainMapSelectedArea == RectLatLng.Empty) {
				if (MainForm.MainMapZoom < 14) {
					showMessage.Invoke("Draw a search area on the map, please", 3000);
				} else {
					showMessage.Invoke("Search area is the visible map", 2000);
				}
			}
			tagWindow.tagWindowLocation = new Point(Left + Width, Top + pnlTag1.Top);
			kvMenu = new KVMenu();
			kvMenu.KVmenuListBox.Items.Clear();
			kvMenu.setVisible = hideMenu;
			kvMenu.Owner = this;
			kvMenu.TopMost = true;
			showHideListBox();
		}
		
		/// <summary>
		/// The marker's offset is read from the Tag of the bitmap MakeGraphic returns. The marker
		/// starts at PointLatLng.Empty and is moved when a grid row is selected.
		/// </summary>
		private void defineAccentMarker() {
			accentMarker = OsmMarker.makeOsmMarker(PointLatLng.Empty, selectedFavBitmap, "highlight", "", "");
			accentMarker.Offset = (Point)selectedFavBitmap.Tag;
			accentMarker.Id = 999;
			MainForm.ovlAccentMarker.Markers.Add(accentMarker);
		}
	
		/// <summary>
		/// Node, way and relation centre images come in colour 1 and colour 2; showFeatures picks
		/// one by the key/value set id. Start and end images are always green and red.
		/// </summary>
		private void defineBitmaps() {
			bmpNode1 = MakeGraphic.OsmMarker("nd", MainForm.CurrentMarkerColor1);
			bmpNode2 = MakeGraphic.OsmMarker("nd", MainForm.CurrentMarkerColor2);
			bmpWayLineCenter = MakeGraphic.OsmMarker("wl", MainForm.CurrentMarkerColor1);
			bmpWayLineCenter2 = MakeGraphic.OsmMarker("wl", MainForm.CurrentMarkerColor2);
			bmpWayAreaCenter = MakeGraphic.OsmMarker("wa", MainForm.CurrentMarkerColor1);
			bmpWayAreaCenter2 = MakeGraphic.OsmMarker("wa", MainForm.CurrentMarkerColor2);
			bmpWayStart = MakeGraphic.OsmMarker("ws", Color.Green);
			bmpWayEnd = MakeGraphic.OsmMarker("we", Color.Red);
			bmpLineStart = MakeGraphic.OsmMarker("wayStart", Color.Green);
			bmpLineEnd = MakeGraphic.OsmMarker("wayEnd", Color.Red);
			bmpRelationCenter = MakeGraphic.OsmMarker("rc", MainForm.CurrentMarkerColor1);
			bmpRelationCenter2 = MakeGraphic.OsmMarker("rc", MainForm.CurrentMarkerColor2);
			selectedFavBitmap = MakeGraphic.OsmMarker("sm", Color.Red);
		}
		
		/// <summary>
		/// OsmData.FillTagLists must run before its ExpertTags and NonExpertTags lists are read.
		/// </summary>
		private void fillAllBaseLists() {
			allExpertTopTags = new List<OsmTag>();
			allNonExpertTopTags = new List<OsmTag>();
			OsmData.FillTagLists();
			allExpertTopTags = OsmData.ExpertTags;
			allNonExpertTopTags = OsmData.NonExpertTags;
		}
		
		/// <summary>
		/// Resets both blocks for the current mode. In basic mode the first value list holds every
		/// preset value and the second key is set to name. In advanced mode both key lists start
		/// from allExpertKeys and the value lists stay empty until a key is chosen.
		/// </summary>
		private void initializeCombos() {
			cmbCondition.Items.Clear();
			txbK1.Text = "";
			txbV1.Text = "";
			txbK2.Text = "";
			txbV2.Text = "";

			if (ExpertMode) {
				K1KeysList = new List<string>(allExpertKeys);
				V1ValuesList = null;
				V1ValuesList = new List<string>();
				K2KeysList = new List<string>(allExpertKeys);
				V2ValuesList = new List<string>();
			} else {
				K1KeysList = new List<string>(allNonExpertKeys);
				V1ValuesList = null;
				V1ValuesList = new List<string>(getFilteredValuesList("", ""));
				K2KeysList = new List<string> {"name"};
				V2ValuesList = new List<string>();
				txbK2.Text = "name";
			}
			txbK1.Enabled = ExpertMode;
			abtnK1.Enabled = ExpertMode;
			txbK2.Enabled = ExpertMode;
			abtnK2.Enabled = ExpertMode;
			// The combo is cleared at the top, so these three entries never double. Their indexes
			// 0, 1 and 2 are the cases of the switch in makeFeatureQueryString.
			cmbCondition.Items.AddRange(new object[] { "and", "at max.", "at min."});
			cmbCondition.Enabled = ExpertMode;
			kvMenu.Visible = false;
			abtnK1.ArrowMenuIsVisible = false;
			abtnV1.ArrowMenuIsVisible = false;
			abtnK2.ArrowMenuIsVisible = false;
			abtnV2.ArrowMenuIsVisible = false;
			cmbCondition.SelectedIndex = 0;
			btnTagFinder1.Visible = ExpertMode;
			btnTagFinder2.Visible = ExpertMode;
			txbNearDistance.Text = "100";
		}
		
		/// <summary>
		/// Clears only the first key/value pair and its lists, closes the menu and hides the tag
		/// window.
		/// </summary>
		private void initializeBlock1() {
			txbK1.Text = "";
			txbV1.Text = "";
			if (ExpertMode) {
				K1KeysList = new List<string>(allExpertKeys);
				V1ValuesList = null;
				V1ValuesList = new List<string>();
			} else {
				K1KeysList = new List<string>(allNonExpertKeys);
				V1ValuesList = null;
				V1ValuesList = new List<string>(getFilteredValuesList("", ""));
			}
			txbK1.Enabled = ExpertMode;
			abtnK1.Enabled = ExpertMode;
			cmbCondition.Enabled = ExpertMode;
			kvMenu.Visible = false;
			abtnK1.ArrowMenuIsVisible = false;
			abtnV1.ArrowMenuIsVisible = false;
			abtnK2.ArrowMenuIsVisible = false;
			abtnV2.ArrowMenuIsVisible = false;
			cmbCondition.SelectedIndex = 0;
			btnTagFinder1.Visible = ExpertMode;
			Activate();
			if (tagWindow != null) 	tagWindow.Hide();
		}
		
		/// <summary>
		/// With p_resetTexts false the typed name survives a mode switch. Basic mode always writes
		/// name back into the second key box.
		/// </summary>
		private void initializeBlock2(bool p_resetTexts) {
			if (p_resetTexts) {
				txbK2.Text = "";
				txbV2.Text = "";
			}
			if (ExpertMode) {
				K2KeysList = new List<string>(allExpertKeys);
				V2ValuesList = new List<string>();
			} else {
				K2KeysList = new List<string> {"name"};
				V2ValuesList = new List<string>();
				txbK2.Text = "name";
			}
			txbK2.Enabled = ExpertMode;
			abtnK2.Enabled = ExpertMode;
			kvMenu.Visible = false;
			abtnK1.ArrowMenuIsVisible = false;
			abtnV1.ArrowMenuIsVisible = false;
			abtnK2.ArrowMenuIsVisible = false;
			abtnV2.ArrowMenuIsVisible = false;
			btnTagFinder2.Visible = ExpertMode;
		}
		
		/// <summary>
		/// Returns the request string, or an empty string when the chosen condition lacks input;
		/// BtnSearchClick treats empty as "do not search". It reads bboxString, so makeBboxString
		/// must have run first. In basic mode the value can be a whole menu line: the value padded
		/// to 40 characters, then the key. Padding to 40, cutting at 40 and trimming keeps only the
		/// value, so "restaurant" + 30 spaces + "amenity" becomes "restaurant".
		/// </summary>
		private string makeFeatureQueryString() {
			string k1 = txbK1.Text.Trim();
			string v1 = txbV1.Text.Trim();
			if (ExpertMode) {
				v1 = OsmData.filterInvalidChars(txbV1.Text.Trim());
			} else {
				v1 = OsmData.filterInvalidChars(txbV1.Text.PadRight(40, ' ').Substring(0, 40).Trim());
			}
			string k2 = txbK2.Text.Trim();
			string v2 = OsmData.filterInvalidChars(txbV2.Text.Trim());
			string firstQuery = "";
			string secondQuery = "";
			
			// Every part is reset so nothing from a previous run, including a show-all request, is
			// carried over.
			settingsString = "[timeout:25]";
			finalString = "";
			selectionString = "";
			aroundString = "";
			outString = "";

			// Advanced mode builds a clause from a key alone; basic mode needs both key and value.
			if (ExpertMode) {
				if (k1 != string.Empty) firstQuery = OsmData.kvString(1, k1, "~", v1, true, true);
				if (k2 != string.Empty) secondQuery = OsmData.kvString(2, k2, "~", v2, true, true);
			} else {
				if (k1 != string.Empty && v1 != string.Empty  ) firstQuery = OsmData.kvString(1, k1, "~", v1, true, false);
				if (k2 != string.Empty && v2 != string.Empty) secondQuery = OsmData.kvString(2, k2, "~", v2, true, false);
			}
			
			// The distance clause is only built when both clauses exist.
			if (firstQuery != string.Empty && secondQuery != string.Empty ) aroundString = makeAroundString();
			
			switch (cmbCondition.SelectedIndex) {
				// Output statements are appended only for the included object types. They name the
				// sets .ns1, .ws1 and .rs1, so the selection string must define sets with those
				// names.
				case 0: //and
					selectionString = OsmData.MakeSelectString(firstQuery, secondQuery, includeNodes, includeWays, includeRelations);
					if (includeNodes) outString += ".ns1 out ;";
					if (includeWays) outString += ".ws1 out geom;";
					if (includeRelations) outString += ".rs1 out geom;";
					finalString = "?data=" + settingsString + bboxString + ";" + selectionString + outString;
					break;
				case 1: //at max.
					// "at max." needs both clauses and a valid distance. Otherwise the user is
					// told and the empty return stops the search.
					if (firstQuery == string.Empty || secondQuery == string.Empty || aroundString == string.Empty) {
						infoBox.Display("Insufficient information to use the 'at max.' option ");
						return "";
					}
					selectionString = OsmData.MakeSelectionStringWithAround(firstQuery, aroundString, secondQuery, includeNodes, includeWays, includeRelations);
					outString = ".ns1 out;.ws1 out geom;.rs1 out geom;";
					// With show-both in advanced mode, the set of the second feature is output as
					// well, so both features reach the map.
					if (ExpertMode && chkShowBothFeatures.Checked) outString += ".ar1 out geom;";
					finalString = "?data=" + settingsString + bboxString + ";" + selectionString + outString;
					break;
				case 2: //at min.
					// This check uses the raw keys. Here finalString gets no outString, so the
					// output statements must come from MakeSelectionStringNotAround.
					if (k1 == string.Empty || k2 == string.Empty || aroundString == string.Empty) {
						infoBox.Display("Insufficient information to use the 'at min.' option ");
						return "";
					}
					
					selectionString = OsmData.MakeSelectionStringNotAround(firstQuery, secondQuery, aroundString, chkShowBothFeatures.Checked);
					finalString = "?data=" + settingsString + bboxString + ";" + selectionString;
					break;
			}
			return finalString;
		}
		
		/// <summary>
		/// Returns "(around.ar1:N)" with N in metres, or an empty string in basic mode, for the
		/// "and" condition or an empty box. Dots, commas and spaces are stripped before the numeric
		/// check, so "1.500" becomes "1500" and "2,5" becomes "25".
		/// </summary>
		private string makeAroundString() {
			if (ExpertMode == false || cmbCondition.SelectedIndex == 0 || txbNearDistance.Text == string.Empty) return "";
			string v = txbNearDistance.Text.Replace(".", ""); //before any filtering!!!
			v = v.Replace(",", "");
			v = v.Replace(" ", "");
			if(general.IsNumeric(v, false)) {
				return "(around.ar1:" + v +")";
			} else {
				infoBox.Display(v + " is not a valid distance");
				return "";
			}
		}
		
		/// <summary>
		/// Sets bboxString and returns whether the search may go on. A drawn area wins over the
		/// visible map; without one, the map must be at zoom 14 or more.
		/// </summary>
		private bool makeBboxString() {
			if (MainForm.MainMapSelectedArea == RectLatLng.Empty) {
				if (MainForm.MainMapZoom >= 14) {
					bboxString = OsmData.globalBboxString(MainForm.MainMapViewArea);
				} else {
					bboxString = "";
					showMessage.Invoke("Draw a search area on the map, please", 3000);
					return false;
				}
			} else {
				bboxString = OsmData.globalBboxString(MainForm.MainMapSelectedArea);
				// MainMapSelectedAreaIsInView 0 asks for confirmation and 1 only warns; any other
				// value passes silently.
				if (MainForm.MainMapSelectedAreaIsInView == 0) {
					DialogResult dr = infoBox.Display("Selected area is not in view. Continue?", "", "Yes",  "No",  QuestionButtons.YesNo);
					if(dr == DialogResult.No) return false;
				}
				if (MainForm.MainMapSelectedAreaIsInView == 1) {
					showMessage.Invoke("Selected area is not completely in view", 3000);
				}
			}
			return true;
		}

		/// <summary>
		/// All checks run before any map change: network, search area, earlier results, required
		/// fields, then the basic-mode value. The earlier-results dialog only sets chkKeepResults;
		/// old results are cleared further down, after the field checks pass.
		/// </summary>
		private void BtnSearchClick(object sender, EventArgs e) {
			if (!velmelix.InternetConnection.NetworkIsAvailable()){
				showMessage.Invoke("No internet connection", 2000);
				return;
			}
			if (ShowAll == false && makeBboxString() == false) return;
			querySuccess = false;
			int nrOfResults = 0;
			if (MainForm.OsmMarkerList.Count > 0) {
				if (!chkKeepResults.Checked) {
					// Yes keeps the old results. OK keeps them and opens the colour picker so the
					// new markers differ. No lets them be cleared below.
					switch (infoBox.Display("Do you want to keep the previous results?", "There are objects on the map", "Yes",  DialogResult.Yes, "Yes, but change the colour",  DialogResult.OK, "No",  DialogResult.No, 1)) {
						case DialogResult.Yes:
							chkKeepResults.Checked = true;
							break;
						case DialogResult.OK:
							chkKeepResults.Checked = true;
							pxbMarkerColor_Click(null, null);
							break;
						case DialogResult.No:
							chkKeepResults.Checked = false;
							break;
					}
					chkKeepResults.Refresh();
				} else {
					DialogResult dr = infoBox.Display("Change the colour?", "There are objects on the map", "Yes",  DialogResult.Yes, "No",  DialogResult.No, 1);
					if (dr == DialogResult.Yes) pxbMarkerColor_Click(null, null);
				}
			}

			// Show-all needs neither key nor value.
			if (ShowAll == false) {
				if (chkExpertMode.Checked) {
					if (txbK1.Text == string.Empty && txbK2.Text == string.Empty) {
						infoBox.Display("Please use at least one key field", "Missing information");
						return;
					}
				} else {
					if (txbV1.Text == string.Empty && txbV2.Text == string.Empty) {
						infoBox.Display("Please choose at least a POI type or type a name to search for", "Missing information");
						return;
					}
				}
			}
			
			// Basic mode accepts only preset values. The user can switch to advanced mode and go
			// on; otherwise the search stops.
			if (!ExpertMode && !typeExists(txbV1.Text)) {
				DialogResult dr = infoBox.Display("You can only use predefined values in basic mode." + crlf
				                                       + "In advanced mode you are free to use any value." + crlf
				                                       + "Do you want to switch to advanced mode?", "Value not allowed", "Yes",  "No",  QuestionButtons.YesNo);
				if (dr == DialogResult.Yes) {
					chkExpertMode.Checked = true;
					ExpertMode = true;
					setExpertModeControls();
				} else {
					return;
				}
			}
			if (MainForm.ShowObjectTips) {
				showObjectTips = MarkerTooltipMode.OnMouseOver;
			} else {
				showObjectTips = MarkerTooltipMode.Never;
			}
			// Keeping adds the last run's marker count to the old total. Otherwise the overlays,
			// marker list and grid are emptied and the query counter returns to 0.
			if (chkKeepResults.Checked) {
				previousPlacedMarkers += latestPlacedMarkers;
			} else {
				BtnClearResultsClick(null, null);
			}

			// Show-all sends the request btnShowAllFeatures_Click has already built.
			if (ShowAll) {
				queryStr = finalString;
			} else {
				queryStr = makeFeatureQueryString();
			}
			
			// Empty means makeFeatureQueryString refused and has already told the user why.
			if (queryStr == string.Empty) return;
			// The lambda works only on locals, so a thread that outlasts Join cannot overwrite
			// the fields later.
			string threadQuery = queryStr;
			XmlDocument threadResult = null;
			thrSearchOsm = new Thread(() => { threadResult = OsmData.QueryOverpass(threadQuery);});
			prbSearching.Value = 0;
			tmrProgressBar.Enabled = true;
			tmrProgressBar.Start();
			showMessage.Invoke("Searching database ......", 25000);
			// querySuccess is set to true before the thread starts. The check after Join fails
			// if it is set back to false while the query runs or if Join times out.
			querySuccess = true;
			thrSearchOsm.Start();
			
			// Spins until the worker has left the Unstarted state, so the Join below waits on a
			// running thread.
			while (thrSearchOsm.ThreadState == System.Threading.ThreadState.Unstarted) {
				prbSearching.Refresh();
			}
			// Join blocks the UI thread for up to 25 seconds. On timeout querySuccess is cleared,
			// and a reply that arrives later only reaches the local threadResult.
			if (!thrSearchOsm.Join(25000)) querySuccess = false;
			tmrProgressBar.Stop();
			tmrProgressBar.Enabled = false;
			showMessage.Invoke("", 0);
			prbSearching.Value = 0;
			if (!querySuccess) {
				infoBox.Display("error ovp 622");
				return;
			}

			// processPoiQueryResult refills the node, way and relation fields and showFeatures
			// reads those fields, so the two must run in this order.
			searchResultDocument = threadResult;
			nrOfResults = processPoiQueryResult(searchResultDocument, ref nodeList, ref wayList, ref relationList);
			if (nrOfResults > 0) showFeatures();
			showHideListBox();
		}
		
		/// <summary>
		/// Empties every result overlay, the shared marker list and the grid, and resets the
		/// counters, including MainForm.OsmQueryNr, so the next search is query 1 again.
		/// </summary>
		private void BtnClearResultsClick(object sender, EventArgs e) {
			MainForm.ovlOsmNodes.Clear();
			MainForm.ovlOsmWays.Clear();
			MainForm.ovlOsmRelations.Clear();
			MainForm.ovlOsmResults.Clear();
			accentMarker.IsVisible = false;
			setControlsState();
			previousPlacedMarkers = 0;
			latestPlacedMarkers = 0;
			lblResults.Text = "";
			MainForm.OsmMarkerList.Clear();
			dgvFeatures.Rows.Clear();
			MainForm.OsmQueryNr = 0;
			showHideListBox();
		}
		private void BtnCloseClick(object sender, EventArgs e) {
			Close();
		}
		
		/// <summary>
		/// Parses the top-level node, way and relation elements and returns their total, or 0 after
		/// a "No results" message. It is called with the node, way and relation fields, which are
		/// cleared and refilled here. Way children are split by name into nd, tag and bounds. Each
		/// child sets Sorter again, so Sorter ends as the letter of the way's last child type.
		/// </summary>
		private int processPoiQueryResult(XmlDocument p_doc, ref List<OsmNode> p_nodeList, ref List<OsmWay> p_wayList, ref List<OsmRelation> p_relationList) {
			XmlElement root = p_doc.DocumentElement;
			int nodeCount = 0;
			int wayCount = 0;
			int relationCount = 0;
			XmlNodeList xmlNodes = root.SelectNodes("./node");
			nodeCount = xmlNodes.Count;
			XmlNodeList xmlWays = root.SelectNodes("./way");
			wayCount = xmlWays.Count;
			XmlNodeList xmlRelations = root.SelectNodes("./relation");
			relationCount = xmlRelations.Count;
			if(nodeCount + wayCount + relationCount == 0) {
				showMessage.Invoke("No results", 2500);
				return 0;
			}
			nodeList.Clear();
			// Every child of a node is read as a tag, so each one must carry k and v attributes.
			foreach (XmlNode xmlNode in xmlNodes) {
				OsmNode aNode = new OsmNode();
				aNode.Id = xmlNode.Attributes["id"].Value;
				aNode.Lat = xmlNode.Attributes["lat"].Value;
				aNode.Lon = xmlNode.Attributes["lon"].Value;
				foreach (XmlNode childNd in xmlNode.ChildNodes) {
					aNode.AddTag(childNd.Attributes["k"].Value, childNd.Attributes["v"].Value);
				}
				nodeList.Add(aNode); // no address processing
			}

			wayList.Clear();
			foreach (XmlNode xmlNode in xmlWays) {
				OsmWay aWay = new OsmWay(xmlNode.Attributes["id"].Value);
				foreach (XmlNode childNd in xmlNode.ChildNodes) {
					switch (childNd.Name) {
						case "nd":
							aWay.Sorter = "a";
							// An nd with lat keeps its coordinates, as a reply with geometry
							// supplies them; without lat only the ref is stored.
							if (childNd.Attributes["lat"] != null) {
								aWay.AddNd(childNd.Attributes["ref"].Value, childNd.Attributes["lat"].Value, childNd.Attributes["lon"].Value);
							} else {
								aWay.AddNd(childNd.Attributes["ref"].Value);
							}
							break;
						case "tag":
							aWay.Sorter = "b";
							aWay.AddTag(childNd.Attributes["k"].Value, childNd.Attributes["v"].Value);
							break;
						case "bounds":
							aWay.Sorter = "c";
							aWay.Bounds = new OsmBound(childNd.Attributes["minlat"].Value,
							                           childNd.Attributes["minlon"].Value,
							                           childNd.Attributes["maxlat"].Value,
							                           childNd.Attributes["maxlon"].Value);
							break;
					}
				}
				wayList.Add(aWay); // no address processing
			}

			relationList.Clear();
			foreach (XmlNode xmlNode in xmlRelations) { // the tags come after the members!
				OsmRelation aRelation = new OsmRelation(xmlNode.Attributes["id"].Value);
				foreach (XmlNode childNd in xmlNode.ChildNodes) {
					string lat = "";
					string lon = "";
					
					switch (childNd.Name) {
						case "member":
							if (childNd.Attributes["lat"] != null) {
								lat = childNd.Attributes["lat"].Value;
							} else {
								lat = "";
							}
							if (childNd.Attributes["lon"] != null) {
								lon = childNd.Attributes["lon"].Value;
							} else {
								lon = "";
							}
							// A member's own lat and lon are stored when present, otherwise empty
							// strings.
							aRelation.AddMember(childNd.Attributes["type"].Value,
							                    childNd.Attributes["ref"].Value,
							                    childNd.Attributes["role"].Value,
							                    lat,
							                    lon);
							
							// The geometry of a way member arrives as nested elements under the
							// member. Each one with lat is added, with an empty ref, to the member
							// just added.
							int lastMember = aRelation.Members.Count - 1;
							foreach (XmlNode refNd in childNd.ChildNodes) {
								if (refNd.Attributes["lat"] != null) {
									aRelation.Members[lastMember].AddNd("", refNd.Attributes["lat"].Value, refNd.Attributes["lon"].Value);
								}
							}
							break;
						case "tag":
							aRelation.AddTag(childNd.Attributes["k"].Value, childNd.Attributes["v"].Value);
							break;
						case "center":
							aRelation.Center = new OsmCenter(childNd.Attributes["lat"].Value,childNd.Attributes["lon"].Value);
							break;
						case "bounds":
							aRelation.Bounds = new OsmBound(childNd.Attributes["minlat"].Value,
							                                childNd.Attributes["minlon"].Value,
							                                childNd.Attributes["maxlat"].Value,
							                                childNd.Attributes["maxlon"].Value);
							break;
					}
				}
				relationList.Add(aRelation); // no address processing
			}
			return nodeCount + wayCount + relationCount;
		}
		/// <summary>
		/// Gives singular wording for one object; btnUndo_Click uses it after removing a query.
		/// </summary>
		private void showResultCount(int p_aant) {
			switch (p_aant) {
				case 0:
					lblResults.Text = "No objects found";
					break;
				case 1:
					lblResults.Text = "1 object found";
					break;
				default:
					lblResults.Text = p_aant.ToString() + " objects found";
					break;
			}
		}

		/// <summary>
		/// Increments MainForm.OsmQueryNr and stamps every marker, route and polygon of this run
		/// with it, so btnUndo_Click can remove the run. Only node markers and the centre markers
		/// of ways and relations go into MainForm.OsmMarkerList and the grid. Start, end and
		/// relation member markers exist only on the overlays.
		/// </summary>
		private void showFeatures() {
			MainForm.OsmQueryNr++;
			latestPlacedMarkers = 0; // to be able to remove queries
			string what = "r";
			int setId = 0;
			string searchedFor = "";
			Color col = MainForm.CurrentMarkerColor1;
			string ObjectName = "";
			OsmMarker osmMarker;
			int markerCount;
			string prevWayId = "qq";
			GeoLine route = new GeoLine(new List<PointLatLng>(), "");
			GeoSurface polygon = new GeoSurface(new List<PointLatLng>(), "", "OsmObject");

			foreach (OsmNode aNode in nodeList) {
				PointLatLng position = new PointLatLng(general.MakeDoubleFromWebString(aNode.Lat), general.MakeDoubleFromWebString(aNode.Lon));
				lookupName = aNode.GetNodeName(aNode.Id);
				string allTags = aNode.GetAllNodeTags();
				setId = 0;
				// getKvSetText also sets setId. A value of 2 selects the colour-2 images for
				// objects that matched the second block.
				searchedFor = getKvSetText(aNode.Tags, ref setId);
				
				if (setId == 2) {
					osmMarker = OsmMarker.makeOsmMarker(position, bmpNode2, lookupName, "node:" + aNode.Id, allTags);
				} else {
					osmMarker = OsmMarker.makeOsmMarker(position, bmpNode1, lookupName, "node:" + aNode.Id, allTags);
				}
				osmMarker.OsmFeature.ObjectType = ObjectTypes.node;
				osmMarker.OsmFeature.Id = aNode.Id;
				osmMarker.OsmFeature.Lat = aNode.Lat;
				osmMarker.OsmFeature.Lon = aNode.Lon;
				osmMarker.OsmFeature.Tags = aNode.Tags;
				osmMarker.QueryColor = pxbMarkerColor1.BackColor;
				osmMarker.QueryColor2 = pxbMarkerColor2.BackColor;
				osmMarker.SearchedFor = searchedFor;
				osmMarker.QueryKvSetId = setId;
				osmMarker.QueryId = MainForm.OsmQueryNr;
				osmMarker.ToolTip.Offset = new Point(20, 0);
				osmMarker.IsVisible = true;
				osmMarker.Selected = true;
				osmMarker.ToolTipMode = showObjectTips;
				MainForm.ovlOsmNodes.Markers.Add(osmMarker);
				MainForm.OsmMarkerList.Add(osmMarker);
				latestPlacedMarkers++;
			}
			// Sorted with WayIdSorterComparer. dimensionInfo is cleared only when a way's id
			// differs from the previous way's.
			wayList.Sort(new WayIdSorterComparer());
			foreach (OsmWay aWay in wayList) {
				if (aWay.Id != prevWayId) {
					prevWayId = aWay.Id;
					dimensionInfo = "";
				}
				setId = 0;
				searchedFor = getKvSetText(aWay.Tags, ref setId);
				if (setId == 1) {
					col = MainForm.CurrentMarkerColor1;
				} else {
					col = MainForm.CurrentMarkerColor2;
				}
				points = aWay.GetPointLatLonList();
				markerCount = points.Count;
				
				// A closed way becomes a filled polygon with area and perimeter text. An open way
				// with at least two points becomes a route with start and end markers whose
				// visibility follows chkShowCenters. A way with fewer points gets no geometry.
				if (aWay.IsArea()) {
					polygon = new GeoSurface(points, aWay.GetWayNameOrRef(aWay.Id), "OsmObject");
					
					polygon.OsmId = aWay.Id;
					polygon.QueryId = MainForm.OsmQueryNr;
					
					dimensionInfo = "area: " + geoTools.GetFormattedArea(points, 1) + " m2.";
					dimensionInfo += "\nperimeter: " + polygon.GetFormattedPerimeterString(0) + " m.";
					
					polygon.IsHitTestVisible = true;
					Color borderCol = col;
					Pen borderPen = new Pen(borderCol, MainForm.PolygonStrokeWidth);
					borderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
					polygon.Stroke = borderPen;
					polygon.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency, col));
					polygon.Tag = aWay.Id;
					polygon.IsVisible = true;
					MainForm.ovlOsmWays.Id = "ways";
					MainForm.ovlOsmWays.Polygons.Add(polygon);
					what = "r";
					
				} else if (points.Count > 1) {
					route = new GeoLine(points, aWay.GetWayNameOrRef(aWay.Id));
					route.OsmId = aWay.Id;
					route.QueryId = MainForm.OsmQueryNr;
					// Distance is in kilometres, so multiplying by 1000 gives metres: 1.234 shows
					// as "1,234 m." under a culture that groups with commas.
					dimensionInfo = "length: " + (route.Distance * 1000).ToString("N0", CultureInfo.CurrentCulture) + " m.";
					route.IsHitTestVisible = true;
					route.Stroke = new Pen(col, MainForm.PolylineStrokeWidth);
					route.Tag = aWay.Id;
					MainForm.ovlOsmWays.Id = "ways";
					MainForm.ovlOsmWays.Routes.Add(route);
					
					OsmMarker osmStartMarker = OsmMarker.makeOsmMarker(points[0], bmpLineStart, "wayStart", "", "");
					osmStartMarker.QueryId = MainForm.OsmQueryNr;
					osmStartMarker.Tag = aWay.Id;
					osmStartMarker.ToolTip = new GMapToolTip(osmStartMarker);
					osmStartMarker.ToolTip.Offset = new Point(20, -60);
					osmStartMarker.ToolTip.Stroke = new Pen(Color.Black, 1f);
					osmStartMarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
					osmStartMarker.ToolTip.Format.Alignment = StringAlignment.Near;
					osmStartMarker.ToolTipText = "way start " + aWay.Id  + crlf + dimensionInfo;
					osmStartMarker.ToolTipMode = showObjectTips;
					osmStartMarker.IsVisible = chkShowCenters.Checked;
					MainForm.ovlOsmWays.Markers.Add(osmStartMarker);

					OsmMarker osmEndMarker = OsmMarker.makeOsmMarker(points[markerCount - 1], bmpLineEnd, "wayEnd", "", "");
					osmEndMarker.QueryId = MainForm.OsmQueryNr;
					osmEndMarker.Tag = aWay.Id;
					osmEndMarker.ToolTip = new GMapToolTip(osmEndMarker);
					osmEndMarker.ToolTip.Offset = new Point(20, 0);
					osmEndMarker.ToolTip.Stroke = new Pen(Color.Black, 1f);
					osmEndMarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
					osmEndMarker.ToolTip.Format.Alignment = StringAlignment.Near;
					osmEndMarker.ToolTipText = "way end " + aWay.Id + crlf + dimensionInfo;
					osmEndMarker.IsVisible = chkShowCenters.Checked;
					osmEndMarker.ToolTipMode = showObjectTips;
					osmEndMarker.IsVisible = chkShowCenters.Checked;
					MainForm.ovlOsmWays.Markers.Add(osmEndMarker);
					what = "l"; // line
				}
				
				// The centre marker is placed only when the way has a centre position. It carries
				// the tags plus the size text and is the way's entry in the grid.
				PointLatLng wayCenter = aWay.GetCenterPosition();
				if (wayCenter != PointLatLng.Empty) {
					lookupName = aWay.GetWayNameOrRef(aWay.Id);
					string allTags = aWay.GetAllWayTags();
					if(dimensionInfo != string.Empty) {
						allTags += dimensionInfo;
					}
					
					// what is "l" after a route and "r" after a polygon, and picks the line or
					// area images and the feature type. When neither branch ran, it keeps the
					// value from the previous way.
					if (what == "l") {
						if (setId == 2) {
							osmMarker = OsmMarker.makeOsmMarker(wayCenter, bmpWayLineCenter2, lookupName, "way:" + aWay.Id, allTags);
						} else {
							osmMarker = OsmMarker.makeOsmMarker(wayCenter, bmpWayLineCenter, lookupName, "way:" + aWay.Id, allTags);
						}
						osmMarker.OsmFeature.ObjectType = ObjectTypes.way_line;
						// Stored in metres, like the area marker's perimeter below.
						osmMarker.OsmFeature.ObjectLength = route.Distance * 1000;
					} else {
						if (setId == 2) {
							osmMarker = OsmMarker.makeOsmMarker(wayCenter, bmpWayAreaCenter2, lookupName, "way:" + aWay.Id, allTags);
						} else {
							osmMarker = OsmMarker.makeOsmMarker(wayCenter, bmpWayAreaCenter, lookupName, "way:" + aWay.Id, allTags);
						}
						osmMarker.OsmFeature.ObjectType = ObjectTypes.way_area;
						osmMarker.OsmFeature.ObjectLength = polygon.Distance * 1000;
						// The area is the absolute value of the signed area of the same points.
						osmMarker.OsmFeature.ObjectArea = Math.Abs(geoTools.ComputeSignedArea(points));
					}
					osmMarker.QueryId = MainForm.OsmQueryNr;
					osmMarker.OsmFeature.Id = aWay.Id;
					osmMarker.OsmFeature.Lat = aWay.Center.Lat;
					osmMarker.OsmFeature.Lon = aWay.Center.Lon;
					osmMarker.OsmFeature.Center = aWay.Center;
					osmMarker.OsmFeature.Bounds = aWay.Bounds;
					osmMarker.OsmFeature.Tags = aWay.Tags;
					osmMarker.OsmFeature.Nds = aWay.Nds;
					osmMarker.OsmFeature.Sorter = aWay.Sorter;
					osmMarker.QueryColor = pxbMarkerColor1.BackColor;
					osmMarker.QueryColor2 = pxbMarkerColor2.BackColor;
					osmMarker.SearchedFor = searchedFor;
					osmMarker.QueryKvSetId = setId;
					osmMarker.IsVisible = true;
					osmMarker.Selected = true;
					// This final assignment lets chkShowCenters decide visibility over the true
					// set above.
					osmMarker.IsVisible = chkShowCenters.Checked;
					osmMarker.ToolTip.Offset = new Point(20, 0);
					osmMarker.ToolTipMode = showObjectTips;
					MainForm.ovlOsmWays.Markers.Add(osmMarker);
					MainForm.OsmMarkerList.Add(osmMarker);
					latestPlacedMarkers++;
				}
			}
			
			// Running totals for one relation, reset at the end of each iteration. Lengths are
			// summed in kilometres and converted to metres only for display.
			int memberCount = 0;
			double relationLength = 0;
			double relationArea = 0;
			
			foreach (OsmRelation aRelation in relationList) {
				setId = 0;
				ObjectName = aRelation.GetName("relation " + aRelation.Id);
				searchedFor = getKvSetText(aRelation.Tags, ref setId);
				if (setId == 1) {
					col = MainForm.CurrentMarkerColor1;
				} else {
					col = MainForm.CurrentMarkerColor2;
				}
				
				foreach (OsmMember aMember in aRelation.Members) {
					if (aMember.Nds.Count == 0) continue; // member is way and not on map
					// A node member gets a colour-1 marker on the relation overlay only, tagged
					// with the relation's tags.
					if (aMember.Type == "node") {
						PointLatLng memberNodePosition = new PointLatLng(general.MakeDoubleFromWebString(aMember.Lat), general.MakeDoubleFromWebString(aMember.Lon));
						lookupName = "node";
						string memberNodeTags = "ref: " + aMember.Ref;
						OsmMarker memberNodeMarker = OsmMarker.makeOsmMarker(memberNodePosition, bmpNode1, ObjectName, "node:" + aMember.Ref, memberNodeTags);
						memberNodeMarker.OsmFeature.ObjectType = ObjectTypes.node;
						memberNodeMarker.OsmFeature.Id = aMember.Ref;
						memberNodeMarker.OsmFeature.Lat = aMember.Lat;
						memberNodeMarker.OsmFeature.Lon = aMember.Lon;
						memberNodeMarker.OsmFeature.Tags = aRelation.Tags;
						memberNodeMarker.QueryColor = pxbMarkerColor1.BackColor;
						memberNodeMarker.QueryColor2 = pxbMarkerColor2.BackColor;
						memberNodeMarker.SearchedFor = searchedFor;
						memberNodeMarker.QueryKvSetId = setId;
						memberNodeMarker.QueryId = MainForm.OsmQueryNr;
						memberNodeMarker.ToolTip.Offset = new Point(20, 0);
						memberNodeMarker.ToolTipMode = showObjectTips;
						memberNodeMarker.IsVisible = chkShowCenters.Checked;
						memberNodeMarker.Selected = true;
						MainForm.ovlOsmRelations.Markers.Add(memberNodeMarker);
					}
					if (aMember.Type == "way") {
						dimensionInfo = "";
						relPoints = aMember.GetPointLatLonList();
						memberCount = relPoints.Count;
						// A closed member way needs more than two points to become a polygon; an
						// open one needs more than one point to become a route. With
						// ShowGluedOsmObjects set, the member geometry and its markers are added
						// hidden.
						if (aMember.IsArea()) { // closed way
							if (relPoints.Count > 2) {
								GeoSurface memberSurface = new GeoSurface(relPoints, "", "OsmObject" );
								memberSurface.Name = ObjectName + " polygon " + aMember.Ref;
								memberSurface.OsmId = aRelation.Id;
								memberSurface.QueryId = MainForm.OsmQueryNr;
								double area = memberSurface.Area;
								relationArea += area;
								memberSurface.IsHitTestVisible = true;
								Color borderCol = col;
								Pen borderPen = new Pen(borderCol, MainForm.PolygonStrokeWidth);
								borderPen.DashStyle = DashStyle.DashDot;
								memberSurface.Stroke = borderPen;
								memberSurface.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency, col));
								memberSurface.Tag = aRelation.Id;
								dimensionInfo = "area: " + memberSurface.GetFormattedAreaString(0) + " m2.";
								dimensionInfo += "\nperimeter: " + memberSurface.GetFormattedPerimeterString(0) + " m.";
								string areaMemberNameRefTags = ObjectName + "\n" + dimensionInfo;
								memberSurface.IsVisible = !MainForm.ShowGluedOsmObjects;
								MainForm.ovlOsmRelations.Polygons.Add(memberSurface);
								
								// This member marker sits on the polygon's first point, not on a
								// centre.
								OsmMarker memberAreaNameRefTags = OsmMarker.makeOsmMarker(memberSurface.Points[0], bmpWayAreaCenter, ObjectName, "way:" + aMember.Ref, areaMemberNameRefTags);
								memberAreaNameRefTags.OsmFeature.ObjectType = ObjectTypes.way_area;
								memberAreaNameRefTags.OsmFeature.ObjectArea = area;
								memberAreaNameRefTags.IsVisible = chkShowCenters.Checked;
								memberAreaNameRefTags.ToolTipMode = showObjectTips;
								memberAreaNameRefTags.IsVisible = !MainForm.ShowGluedOsmObjects && chkShowCenters.Checked;
								MainForm.ovlOsmRelations.Markers.Add(memberAreaNameRefTags);
							}
							
						} else if (relPoints.Count > 1) {
							GeoLine memberTrack = new GeoLine(relPoints, ObjectName + " way " + aMember.Ref);
							memberTrack.Tag = aRelation.Id;
							memberTrack.OsmId = aRelation.Id;
							memberTrack.QueryId = MainForm.OsmQueryNr;
							relationLength += memberTrack.Distance;
							memberTrack.IsHitTestVisible = true;
							memberTrack.Stroke = new Pen(col, MainForm.PolylineStrokeWidth);
							// The length is shown in metres with one decimal.
							string memberNameRefTags = ObjectName + " way " + aMember.Ref + "\nlength: " + (memberTrack.Distance * 1000).ToString("N1", CultureInfo.CurrentCulture)+ " m.";
							memberTrack.IsVisible = !MainForm.ShowGluedOsmObjects;
							MainForm.ovlOsmRelations.Routes.Add(memberTrack);
							
							OsmMarker memberLineMarker = OsmMarker.makeOsmMarker(relPoints[0], bmpWayLineCenter, ObjectName, "way:"+ aMember.Ref, memberNameRefTags);
							memberLineMarker.Tag = aRelation.Id;
							memberLineMarker.OsmFeature.ObjectType = ObjectTypes.way_line;
							memberLineMarker.OsmFeature.ObjectLength = memberTrack.Distance * 1000;
							memberLineMarker.IsVisible = chkShowCenters.Checked;
							memberLineMarker.ToolTipMode = showObjectTips;
							memberLineMarker.IsVisible = !MainForm.ShowGluedOsmObjects && chkShowCenters.Checked;
							MainForm.ovlOsmRelations.Markers.Add(memberLineMarker);
						}
					}
				}
				// A relation centre marker is added only if a centre exists and the members
				// yielded a length or an area. A relation whose members were all skipped, or were
				// all nodes, gets no marker and no grid row.
				PointLatLng relationCenter = aRelation.GetCenterPosition();
				if (relationCenter != PointLatLng.Empty) {
					if (relationLength > 0 || relationArea > 0) {
						string allTags = aRelation.GetAllTags() ;
						if(relationArea > 0) {
							allTags += "area: " + relationArea.ToString("N0", CultureInfo.CurrentCulture) + " m2." + crlf;
						}
						if (relationLength > 0) {
							allTags += "length: " + (relationLength * 1000).ToString("N0", CultureInfo.CurrentCulture) + " m." + crlf;
						}
						if (setId == 2) {
							osmMarker = OsmMarker.makeOsmMarker(relationCenter, bmpRelationCenter2, ObjectName, "rel:" + aRelation.Id, allTags);
						} else {
							osmMarker = OsmMarker.makeOsmMarker(relationCenter, bmpRelationCenter, ObjectName, "rel:" + aRelation.Id, allTags);
						}
						osmMarker.Tag = aRelation.Id;
						osmMarker.OsmFeature.ObjectType = ObjectTypes.relation;
						osmMarker.OsmFeature.ObjectArea = relationArea;
						osmMarker.OsmFeature.ObjectLength = relationLength*1000;
						osmMarker.OsmFeature.Id = aRelation.Id;
						osmMarker.OsmFeature.Lat = aRelation.Center.Lat;
						osmMarker.OsmFeature.Lon = aRelation.Center.Lon;
						osmMarker.OsmFeature.Center = aRelation.Center;
						osmMarker.OsmFeature.Bounds = aRelation.Bounds;
						osmMarker.OsmFeature.Tags = aRelation.Tags;
						osmMarker.OsmFeature.Members = aRelation.Members;
						osmMarker.QueryColor = pxbMarkerColor1.BackColor;
						osmMarker.QueryColor2 = pxbMarkerColor2.BackColor;
						osmMarker.QueryId = MainForm.OsmQueryNr;
						osmMarker.SearchedFor = searchedFor;
						osmMarker.QueryKvSetId = setId;
						osmMarker.IsVisible = true;
						osmMarker.Selected = true;
						osmMarker.ToolTip.Offset = new Point(20, 0);
						osmMarker.ToolTipMode = showObjectTips;
						osmMarker.IsVisible = chkShowCenters.Checked;
						MainForm.ovlOsmRelations.Markers.Add(osmMarker);
						MainForm.OsmMarkerList.Add(osmMarker);
						latestPlacedMarkers++;
					}
				}
				relationLength = 0;
				relationArea = 0;
			}

			// previousPlacedMarkers is 0 unless results were kept. With 12 old and 5 new the label
			// reads "12 old + 5 new = 17 objects".
			if (previousPlacedMarkers == 0) {
				lblResults.Text = latestPlacedMarkers.ToString() + " objects";
			} else {
				lblResults.Text = previousPlacedMarkers.ToString() + " old + "+
					latestPlacedMarkers.ToString() + " new = " +
					(previousPlacedMarkers + latestPlacedMarkers).ToString()+ " objects";
			}
			fillDgvFeatures();
			setControlsState();
		}

		/// <summary>
		/// Builds a "key=value" description of the search. Only in advanced mode with both keys and
		/// a distance condition does it defer to getKvSetText, which depends on the object's tags;
		/// every other branch sets p_setId to 1.
		/// </summary>
		private string getSearchedForString(List<OsmTag> p_tags, ref int p_setId) {
			string s = "";
			if (ExpertMode) {
				if(txbK2.Text == string.Empty) {
					s = txbK1.Text + "=" + txbV1.Text;
					p_setId = 1;
				} else if(txbK1.Text == string.Empty) {
					s = txbK2.Text + "=" + txbV2.Text;
					p_setId = 1;
				} else {
					switch (cmbCondition.Text) {
						case "and":
							s = txbK1.Text + "=" + txbV1.Text + " and " + txbK2.Text + "=" + txbV2.Text;
							p_setId = 1;
							break;
						case "at max.":
						case "at min.":
							s = getKvSetText(p_tags, ref p_setId);
							break;
					}
				}
			} else {
				if(txbV2.Text == string.Empty) {
					s = txbK1.Text + "=" + txbV1.Text;
					p_setId = 1;
				} else {
					s = txbK1.Text + "=" + txbV1.Text + " and " + txbK2.Text + "=" + txbV2.Text;
					p_setId = 1;
				}
			}
			return s;
		}
		
		/// <summary>
		/// Returns the text shown in the grid for one found object and sets p_setId to 1 or 2,
		/// which picks its colour. Basic mode and the "and" condition describe the search fields,
		/// so every object gets the same text and set 1. In basic mode only the first 40 characters
		/// of the value are used, which drops the key column of a menu line.
		/// </summary>
		private string getKvSetText(List<OsmTag> p_tags, ref int p_setId) {
			string s = "";
			p_setId = 0;
			if (!ExpertMode) {
				p_setId = 1;
				if (txbV1.Text != string.Empty) {
					if(txbV1.Text.Length > 40) {
						s = txbK1.Text.Trim() + " = " + txbV1.Text.Substring(0, 40).Trim();
					} else {
						s = txbK1.Text.Trim() + " = " + txbV1.Text.Trim();
					}
				}

				if (txbV2.Text != string.Empty) {
					if (s != string.Empty) s += " and ";
					s += txbK2.Text.Trim() + " = " + txbV2.Text.Trim();
				}
				return s;
			}

			// Lowercased values without ^ and $, so an anchored value such as ^bakery$ still
			// matches the tag value "bakery" by Contains.
			string K1 = txbV1.Text.Trim().Replace("^","").Replace("$","").ToLower();
			string K2 = txbV2.Text.Trim().Replace("^","").Replace("$","").ToLower();
			if (cmbCondition.SelectedIndex == 0) {
				p_setId = 1;
				if (txbV1.Text != string.Empty) s = txbK1.Text.Trim() + " = " + txbV1.Text.Trim();
				if (txbV2.Text != string.Empty) {
					if (s != string.Empty) s += " and ";
					s += txbK2.Text.Trim() + " = " + txbV2.Text.Trim();
				}
				return s;
			} else {
				// For the distance conditions the object's own tags decide. The first tag whose
				// key equals key 1 and whose value contains value 1, or any value if value 1 is
				// empty, gives the text. With show-both, a match on key 2 replaces it and sets 2.
				// Keys are compared exactly against the untrimmed box text.
				p_setId = 1;
				foreach (OsmTag aTag in p_tags) {
					if (aTag.K == txbK1.Text) {
						if (aTag.V.ToLower().Contains(K1) || txbV1.Text == string.Empty) {
							s = aTag.K + "=" + aTag.V;
							break;
						}
					}
				}
				if (chkShowBothFeatures.Checked) {
					foreach (OsmTag aTag in p_tags) {
						if (aTag.K == txbK2.Text) {
							if (aTag.V.ToLower().Contains(K2) || txbV2.Text == string.Empty) {
								s = aTag.K + "=" + aTag.V;
								p_setId = 2;
								break;
							}
						}
					}
				}
			}
			return s;
		}

		/// <summary>
		/// Sorts the shared marker list with OsmNameAddressComparer and writes one row per marker
		/// in that order. Handlers that index OsmMarkerList by the selected row number depend on
		/// this. Column run holds the query number as text, which btnUndo_Click uses to find rows.
		/// </summary>
		private void fillDgvFeatures() {
			int restCount = MainForm.OsmMarkerList.Count;
			if (restCount > 0) MainForm.OsmMarkerList.Sort(new OsmNameAddressComparer());
			dgvFeatures.Rows.Clear();
			foreach (OsmMarker aMarker in MainForm.OsmMarkerList) {
				dgvFeatures.Rows.Add(new object[]{aMarker.QueryId.ToString(), aMarker.Name + "  (" + aMarker.OsmFeature.ObjectType + ": " + aMarker.SearchedFor + ")"});
				int rowNr = dgvFeatures.Rows.Count - 1;
				if (aMarker.QueryKvSetId == 2) {
					dgvFeatures.Rows[rowNr].Cells["run"].Style = new DataGridViewCellStyle { BackColor = aMarker.QueryColor2 };
					dgvFeatures.Rows[rowNr].Cells["text"].Style = new DataGridViewCellStyle { BackColor = LightenColor(aMarker.QueryColor2, 4) };
				} else {
					dgvFeatures.Rows[rowNr].Cells["run"].Style = new DataGridViewCellStyle { BackColor = aMarker.QueryColor };
					dgvFeatures.Rows[rowNr].Cells["text"].Style = new DataGridViewCellStyle { BackColor = LightenColor(aMarker.QueryColor, 4) };
				}
			}
			dgvFeatures.Refresh();
		} // end of fillDgvFeatures

		/// <summary>
		/// Mixes the colour with white at 1 part colour to p_factor parts white. With factor 4, (0,
		/// 0, 255) gives (1020/5, 1020/5, 1275/5) = (204, 204, 255). For factors of 0 or more each
		/// channel stays within 0 to 255.
		/// </summary>
		private Color LightenColor(Color p_color, int p_factor) {
			int R = p_color.R;
			int G = p_color.G;
			int B = p_color.B;
			return Color.FromArgb((255 * p_factor + R) / (p_factor + 1),(255 * p_factor + G) / (p_factor + 1), (255 * p_factor + B) / (p_factor + 1));
		}
		
		/// <summary>
		/// With p_isolate true, only items whose Tag equals p_id stay visible on the node, way and
		/// relation overlays, and all others are hidden. With false, every item is shown again and
		/// p_id is ignored. showFeatures gives routes, polygons and start/end markers the way id as
		/// Tag, and relation parts the relation id, so isolating a relation shows all its members.
		/// </summary>
		private void isolate(bool p_isolate, string p_id) {
			int nodes = MainForm.ovlOsmNodes.Markers.Count;
			int ways = MainForm.ovlOsmWays.Markers.Count;
			int routes = MainForm.ovlOsmWays.Routes.Count;
			int polygons = MainForm.ovlOsmWays.Polygons.Count;
			int relMarkers = MainForm.ovlOsmRelations.Markers.Count;
			int relRoutes = MainForm.ovlOsmRelations.Routes.Count;
			int relPolygons = MainForm.ovlOsmRelations.Polygons.Count;
			if (p_isolate) {
				if (nodes > 0) {
					foreach (GMapMarker m in MainForm.ovlOsmNodes.Markers) {
						if (m.Tag != null && (string)m.Tag == p_id) {
							m.IsVisible = true;
						} else {
							m.IsVisible = false;
						}
					}
				}
				if (ways > 0) {
					foreach (GMapMarker m in MainForm.ovlOsmWays.Markers) {
						if (m.Tag != null && (string)m.Tag == p_id) {
							m.IsVisible = true;
						} else {
							m.IsVisible = false;
						}
					}
				}
				if (routes > 0) {
					foreach (GeoLine r in MainForm.ovlOsmWays.Routes) {
						if (r.Tag != null && (string)r.Tag == p_id) {
							r.IsVisible = true;
						} else {
							r.IsVisible = false;
						}
					}
				}
				if (polygons > 0) {
					foreach (GeoSurface p in MainForm.ovlOsmWays.Polygons) {
						if (p.Tag != null && (string)p.Tag == p_id) {
							p.IsVisible = true;
						} else {
							p.IsVisible = false;
						}
					}
				}

				if (relMarkers > 0) {
					foreach (GMapMarker m in MainForm.ovlOsmRelations.Markers) {
						if (m.Tag != null && (string)m.Tag == p_id) {
							m.IsVisible = true;
						} else {
							m.IsVisible = false;
						}
					}
				}
				if (relRoutes > 0) {
					foreach (GeoLine r in MainForm.ovlOsmRelations.Routes) {
						if (r.Tag != null && (string)r.Tag == p_id) {
							r.IsVisible = true;
						} else {
							r.IsVisible = false;
						}
					}
				}
				if (relPolygons > 0) {
					foreach (GeoSurface p in MainForm.ovlOsmRelations.Polygons) {
						if (p.Tag != null && (string)p.Tag == p_id) {
							p.IsVisible = true;
						} else {
							p.IsVisible = false;
						}
					}
				}
			} else {
				// Showing everything again also shows centre and member markers, whatever
				// chkShowCenters says.
				if (nodes > 0) {
					foreach (GMapMarker m in MainForm.ovlOsmNodes.Markers) {
						m.IsVisible = true;
					}
				}
				if (ways > 0) {
					foreach (GMapMarker m in MainForm.ovlOsmWays.Markers) {
						m.IsVisible = true;
					}
				}
				if (routes > 0) {
					foreach (GeoLine r in MainForm.ovlOsmWays.Routes) {
						r.IsVisible = true;
					}
				}
				if (polygons > 0) {
					foreach (GeoSurface p in MainForm.ovlOsmWays.Polygons) {
						p.IsVisible = true;
					}
				}
				if (relMarkers > 0) {
					foreach (GMapMarker m in MainForm.ovlOsmRelations.Markers) {
						m.IsVisible = true;
					}
				}
				if (relRoutes > 0) {
					foreach (GeoLine r in MainForm.ovlOsmRelations.Routes) {
						r.IsVisible = true;
					}
				}
				if (relPolygons > 0) {
					foreach (GeoSurface p in MainForm.ovlOsmRelations.Polygons) {
						p.IsVisible = true;
					}
				}
			}
		}

		/// <summary>
		/// Wired to MouseEnter. Brings the form forward and shows the tag window only when the info
		/// box switch is on and rows exist.
		/// </summary>
		private void dgvFeatures_Enter(object sender, EventArgs e) {
			BringToFront();
			if (tagWindow != null) {
				if (chkInfoBox.Checked && dgvFeatures.Rows.Count > 0) {
					tagWindow.Show();
				} else {
					tagWindow.Hide();
				}
			}
		}
		
		/// <summary>
		/// Wired to MouseLeave. Hides the tag window when the grid is empty, or when auto hide is
		/// on together with the info box.
		/// </summary>
		private void dgvFeatures_Leave(object sender, EventArgs e) {
			if (tagWindow != null) {
  				if (dgvFeatures.Rows.Count == 0 ||(chkInfoBox.Checked && chkInfoBoxAuto.Checked)) {
					tagWindow.Hide();
				}
			}
		}

		/// <summary>
		/// The selected row index is used directly as an index into MainForm.OsmMarkerList, which
		/// fillDgvFeatures keeps in row order. Moves the accent marker, ends any isolation, centres
		/// the main map through locatePlace and fills the tag window. chkInfoBox_CheckedChanged and
		/// SelectMarkerInList also call it with null arguments.
		/// </summary>
		private void dgvfeaturesSelectedIndexChanged(object sender, EventArgs e) {
			if (dgvFeatures.Rows.Count == 0 ||dgvFeatures.RowCount == 0 ||dgvFeatures.SelectedRows.Count == 0) return;
			OsmMarker marker = MainForm.OsmMarkerList[dgvFeatures.SelectedRows[0].Index];
			accentMarker.Position = marker.Position;
			accentMarker.IsVisible = true;
			int rowNr = dgvFeatures.SelectedRows[0].Index;
			clickedPlacePosition = MainForm.OsmMarkerList[rowNr].Position;
			if (isIsolated) {
				isolate(false, "");
			}
			locatePlace.Invoke(clickedPlacePosition, 1, false);
			if (chkInfoBox.Checked) {
				tagWindow.marker = marker;
				tagWindow.fillData();
				tagWindow.Show();
				dgvFeatures.Focus();
			}
		}
		/// <summary>
		/// Same row-to-list mapping as on selection change. Re-clicking an already selected row,
		/// which raises no selection change, recentres the map and refreshes the tag window.
		/// </summary>
		private void dgvFeatures_MouseClick(object sender, MouseEventArgs e) {
			if (dgvFeatures.SelectedRows.Count == 0) return;
			OsmMarker marker = MainForm.OsmMarkerList[dgvFeatures.SelectedRows[0].Index];
			PointLatLng position = marker.Position;
			if (isIsolated) {
				isolate(false, "");
			}
			locatePlace.Invoke(position, 1, false);
			if (chkInfoBox.Checked && tagWindow != null) {
				tagWindow.marker = marker;
				tagWindow.fillData();
				tagWindow.Show();
				dgvFeatures.Focus();
			}
		}
		
		/// <summary>
		/// Toggles isolation by the selected marker's Tag. Double-clicking the same row twice in a
		/// row restores everything; a different row isolates that one instead.
		/// </summary>
		private void dgvFeatures_DoubleClick(object sender, EventArgs e) {
			if (dgvFeatures.SelectedRows.Count == 0) return;
			isolatedMarkerId = (string)MainForm.OsmMarkerList[dgvFeatures.SelectedRows[0].Index].Tag;
			if (isIsolated) {
				if (isolatedMarkerId == previousIsolatedMarkerId) {
					isolate(false, isolatedMarkerId);
					isIsolated = false;
				} else {
					isolate(true, isolatedMarkerId);
					isIsolated = true;
				}
			} else {
				isolate(true, isolatedMarkerId);
				isIsolated = true;
			}
			previousIsolatedMarkerId = isolatedMarkerId;
		}
		
		/// <summary>
		/// A right click copies the selected marker's Tag to the clipboard.
		/// </summary>
		private void dgvFeatures_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right && dgvFeatures.SelectedRows.Count > 0) {
			    string id = (string)MainForm.OsmMarkerList[dgvFeatures.SelectedRows[0].Index].Tag;
			    Clipboard.SetText(id);
			}
		}
		private void PxbInfoClick(object sender, EventArgs e) {
			help f = new help("Help1.html", "ovp", "Help");
			f.ShowDialog();
		}
	
		/// <summary>
		/// Called from BtnSearchClick and from the Return handling in txbV1_KeyDown.
		/// </summary>
		private bool typeExists(string p_typeTxt) {
			// Advanced mode and an empty text always pass. Otherwise the trimmed text must equal a
			// preset value exactly, including case. Text beyond 40 characters is the key column
			// of a menu item and is dropped, and trimming lets the padded value column match.
			if (p_typeTxt.Length > 40) p_typeTxt = p_typeTxt.Substring(0, 40);
			p_typeTxt = p_typeTxt.Trim();
			if (ExpertMode || p_typeTxt == string.Empty) return true;
			foreach (OsmTag ot in allNonExpertTopTags) {
				if(ot.V == p_typeTxt) return true;
			}
			return false;
		}

		/// <summary>
		/// Clear is enabled while any result overlay holds any item. Undo shows while the marker
		/// list is not empty. The save controls appear once there are rows or a query name.
		/// </summary>
		private void setControlsState() {
			if (MainForm.ovlOsmNodes.Markers.Count > 0 ||
			    MainForm.ovlOsmNodes.Polygons.Count > 0 ||
			    MainForm.ovlOsmNodes.Routes.Count > 0 ||
			    MainForm.ovlOsmWays.Markers.Count > 0 ||
			    MainForm.ovlOsmWays.Polygons.Count > 0 ||
			    MainForm.ovlOsmWays.Routes.Count > 0 ||
			    MainForm.ovlOsmRelations.Markers.Count > 0 ||
			    MainForm.ovlOsmRelations.Polygons.Count > 0 ||
			    MainForm.ovlOsmRelations.Routes.Count > 0) {
				btnClearResults.Enabled = true;
			} else {
				btnClearResults.Enabled = false;
			}
			btnUndo.Visible = MainForm.OsmMarkerList.Count > 0;
			if (dgvFeatures.Rows.Count == 0 && txbSearchName.Text == string.Empty) {
				btnSaveSearch.Visible = false;
				lblSearchName.Visible = false;
				txbSearchName.Visible = false;
			} else {
				btnSaveSearch.Visible = true;
				lblSearchName.Visible = true;
				txbSearchName.Visible = true;
			}
		}

		/// <summary>
		/// Flips the static flag itself instead of reading the switch's state.
		/// </summary>
		private void chkExpertMode1_Click(object sender, EventArgs e) {
			ExpertMode = !ExpertMode;
			setExpertModeControls();
		}

		/// <summary>
		/// Applies ExpertMode to every control and always ends with the "and" condition and all
		/// menus closed. Leaving advanced mode turns the include switches back on, clears block 1,
		/// keeps the second value but forces its key to name, and hides show-both.
		/// </summary>
		private void setExpertModeControls() {
			ShowAll = false;
			txbK1.Enabled = ExpertMode;
			abtnK1.Enabled = ExpertMode;
			txbK2.Enabled = ExpertMode;
			abtnK2.Enabled = ExpertMode;
			cmbCondition.Enabled = ExpertMode;
			lblKey1.Visible = ExpertMode;
			lblKey2.Visible = ExpertMode;
			btnTagFinder1.Visible = ExpertMode;
			btnTagFinder2.Visible = ExpertMode;
			btnPaste1.Visible = ExpertMode;
			btnPaste2.Visible = ExpertMode;
			btnShowAllFeatures.Visible = ExpertMode;

			if (ExpertMode) {
				K1KeysList = new List<string>(allExpertKeys);
				K2KeysList = new List<string>(allExpertKeys);
				lblValue1.Text = "Value";
				lblValue2.Text = "Value";
				lblInclude.Visible = true;
				chkIncludeNodes.Visible = true;
				chkIncludeWays.Visible = true;
				chkIncludeRelations.Visible = true;
				
				if (txbV2.Text == string.Empty) {
					txbK2.Text = "";
				}
				
				chkExpertMode.Focus();
			} else {
				K1KeysList = new List<string>(allNonExpertKeys);
				K2KeysList = new List<string> { "name" };
				V2ValuesList = new List<string>();
				txbK1.Text = "";
				if ((string)txbK2.Text != "name") {
					txbK2.Text = "name";
				}
				
				lblValue1.Text = "Feature";
				lblValue2.Text = "Name";

				lblInclude.Visible = false;
				chkIncludeNodes.Visible = false;
				chkIncludeWays.Visible = false;
				chkIncludeRelations.Visible = false;
				chkIncludeNodes.Checked = true;
				chkIncludeWays.Checked = true;
				chkIncludeRelations.Checked = true;
				// The handlers are called directly so that the include fields and the overlay
				// visibility follow the switches.
				chkIncludeNodes_CheckedChanged(null, null);
				chkIncludeWays_CheckedChanged(null, null);
				chkIncludeRelations_CheckedChanged(null, null);
				includeNodes = true;
				includeWays = true;
				includeRelations = true;
				
				btnClearBlock1_Click(null, null);
				initializeBlock2(false);
				chkShowBothFeatures.Visible = false;
				chkShowBothFeatures.Checked = false;
				chkShowBothFeatures_CheckedChanged(null, null);
			}
			cmbCondition.SelectedIndex = 0;
			cmbCondition_SelectedIndexChanged(null,null);
			kvMenu.Visible = false;
			abtnK1.ArrowMenuIsVisible = false;
			abtnV1.ArrowMenuIsVisible = false;
			abtnK2.ArrowMenuIsVisible = false;
			abtnV2.ArrowMenuIsVisible = false;
		}
		
		/// <summary>
		/// The distance box and show-both appear only for "at max." and "at min."; going back to
		/// "and" also unchecks show-both.
		/// </summary>
		private void cmbCondition_SelectedIndexChanged(object sender, EventArgs e) {
			if (cmbCondition.SelectedIndex >= 1) {
				txbNearDistance.Visible = true;
				lblNearDistanceUnit.Visible = true;
				chkShowBothFeatures.Visible = true;
			} else {
				txbNearDistance.Visible = false;
				lblNearDistanceUnit.Visible = false;
				chkShowBothFeatures.Visible = false;
				chkShowBothFeatures.Checked = false;
			}
		}
		
		/// <summary>
		/// The second colour picker is offered only when objects of the second feature will be
		/// drawn.
		/// </summary>
		private void chkShowBothFeatures_CheckedChanged(object sender, EventArgs e) {
			if (chkShowBothFeatures.Checked) {
				lblColor2.Visible = true;
				pxbMarkerColor2.Visible = true;
			} else {
				lblColor2.Visible = false;
				pxbMarkerColor2.Visible = false;
			}
		}

		/// <summary>
		/// Case-insensitive substring filter over the current mode's keys; an empty search text
		/// returns them all.
		/// </summary>
		private List<string> getFilteredKeysList(string p_searchText) {
			List<string> filteredList = new List<string>();
			if (ExpertMode) {
				foreach (string key in OsmData.ExpertKeys) {
					if (p_searchText == string.Empty || key.IndexOf(p_searchText, StringComparison.InvariantCultureIgnoreCase) >= 0) {
						filteredList.Add(key);
					}
				}
			} else {
				foreach (string key in OsmData.NonExpertKeys) {
					if (p_searchText == string.Empty || key.IndexOf(p_searchText, StringComparison.InvariantCultureIgnoreCase) >= 0) {
						filteredList.Add(key);
					}
				}
			}
			return filteredList;
		}
		
		/// <summary>
		/// Each entry is the value padded to 40 characters followed by the key, so Substring(0, 40)
		/// gives the value column and Substring(40) the key. Advanced mode needs a key and lists
		/// only that key's values. Basic mode lists values of any key when the key is empty, and
		/// skips empty and "~" values.
		/// </summary>
		private List<string> getFilteredValuesList(string p_keyText, string p_searchText) {
			List<string> filteredList = new List<string>();
			
			if (ExpertMode) {
				if (p_keyText == string.Empty) return new List<string>();
				foreach (OsmTag ot in allExpertTopTags) {
					if (ot.K == p_keyText) {
						if (p_searchText == string.Empty || ot.V.IndexOf(p_searchText, StringComparison.InvariantCultureIgnoreCase) >= 0) {
							filteredList.Add(ot.V.PadRight(40) + ot.K); // shows value and key in 2 columns
						}
					}
				}
			} else {
				foreach (OsmTag ot in allNonExpertTopTags) {
					if (p_keyText == string.Empty || ot.K == p_keyText) {
						if (p_searchText == string.Empty || ot.V.IndexOf(p_searchText, StringComparison.InvariantCultureIgnoreCase) >= 0) {
							if(ot.V != string.Empty && ot.V != "~") {
								filteredList.Add(ot.V.PadRight(40) + ot.K); // show value and key in 2 columns
							}
						}
					}
				}
			}
			return filteredList.ToList();
		}

		/// <summary>
		/// Keeps the menu at the same place relative to the form while the form is dragged.
		/// </summary>
		private void Overpass_Move(object sender, EventArgs e) {
			Point ppp = PointToScreen(new Point(ClientRectangle.X + childPos.X, ClientRectangle.Y + childPos.Y));
			kvMenu.Location = ppp;
		}

		#region KVMenu
		/// <summary>
		/// Flips the arrow button and points the menu at the host and key boxes. It loads items by
		/// type: "k" for keys, "v" for the key box's values, "n" for none. Then it sizes the menu
		/// under the box and turns the other arrows off, so only one arrow shows an open menu.
		/// </summary>
		private void toggleMenuState(ArrowButton p_arrowButton, TextBox p_hostTextBox, TextBox p_keyTextBox, string p_menuType) {
			p_arrowButton.ArrowMenuIsVisible = !p_arrowButton.ArrowMenuIsVisible;
			kvMenu.MenuHostTextBox = p_hostTextBox;
			kvMenu.KeyTextBox = p_keyTextBox;
			switch (p_menuType) {
				case "k": kvMenu.ItemsList = getFilteredKeysList(p_hostTextBox.Text); break;
				case "v": kvMenu.ItemsList = getFilteredValuesList(p_keyTextBox.Text, p_hostTextBox.Text); break;
				case "n": kvMenu.ItemsList = new List<string>(); break;
			}
			setKvMenuMetrics(p_hostTextBox);
			setOtherArrowStatesOff(p_arrowButton);
			kvMenu.Visible = p_arrowButton.ArrowMenuIsVisible;
			p_hostTextBox.Focus();
		}

		private void abtnK1_Click(object sender, EventArgs e) {
			toggleMenuState(abtnK1, txbK1, null, "k");
		}

		private void abtnV1_Click(object sender, EventArgs e) {
			toggleMenuState(abtnV1, txbV1, txbK1, "v");
		}

		private void abtnK2_Click(object sender, EventArgs e) {
			toggleMenuState(abtnK2, txbK2, null, "k");
		}

		private void abtnV2_Click(object sender, EventArgs e) {
			if (ExpertMode) {
				toggleMenuState(abtnV2, txbV2, txbK2, "v");
			} else {
				toggleMenuState(abtnV2, txbV2, txbK2, "n"); }
		}

		private void setOtherArrowStatesOff(ArrowButton p_button) {
			if (abtnK1 != p_button && abtnK1.ArrowMenuIsVisible) abtnK1.ArrowMenuIsVisible = false;
			if (abtnV1 != p_button && abtnV1.ArrowMenuIsVisible) abtnV1.ArrowMenuIsVisible = false;
			if (abtnK2 != p_button && abtnK2.ArrowMenuIsVisible) abtnK2.ArrowMenuIsVisible = false;
			if (abtnV2 != p_button && abtnV2.ArrowMenuIsVisible) abtnV2.ArrowMenuIsVisible = false;
		}

		/// <summary>
		/// The box location is relative to its panel, so the panel's Left and Top are added after
		/// converting through the form. y ends one pixel above the box's bottom edge, so the menu
		/// overlaps its border.
		/// </summary>
		private void setKvMenuMetrics(TextBox p_tBox) {
			Point pHost = PointToScreen(p_tBox.Location);
			int x = pHost.X + p_tBox.Parent.Left;
			int y = pHost.Y + p_tBox.Parent.Top + p_tBox.Height - 1;
			kvMenu.Location = new Point(x, y);

			kvMenu.Width = p_tBox.Width;
			kvMenu.Height = setMenuHeight();
			childPos = PointToClient(kvMenu.Location);
		}
		
		/// <summary>
		/// Up to 20 items plus one spare row. With a 13-pixel item height, 5 items give min(260,
		/// 78) = 78 and 30 items give min(260, 403) = 260; an empty list gives 6.
		/// </summary>
		private int setMenuHeight() {
			if (kvMenu.ItemsList.Count == 0) return 6;
			int itemHeight = kvMenu.KVmenuListBox.ItemHeight; // per item in pixels
			return Math.Min(itemHeight * 20, (kvMenu.ItemsList.Count + 1) * itemHeight) ;
		}
		
		/// <summary>
		/// When the menu list has focus the change came from picking a line, and in basic mode the
		/// key box gets the key column, from character 40 on. The menu items are then refiltered:
		/// keys when there is no key box, otherwise values for the key.
		/// </summary>
		private void textChanged(TextBox p_textBox, List<string> p_sourceItemList, TextBox p_keyBox) {
			if (dontProcessTextChanged) return;
			
			if (kvMenu.KVmenuListBox.Focused) { // if value field (data flow from listbox)
				if (p_keyBox != null) {
					if (!ExpertMode) {
						p_keyBox.Text = p_textBox.Text.Substring(40);
					}
				}
			}
			List<string> newItemList;
			if (p_keyBox == null) {
				newItemList = getFilteredKeysList(p_textBox.Text);
			} else {
				newItemList = getFilteredValuesList(p_keyBox.Text, p_textBox.Text);
			}
			kvMenu.ItemsList = newItemList;
			kvMenu.Height = setMenuHeight();
		}

		private void txbK1_Enter(object sender, EventArgs e) { // enter has no menu
			kvMenu.MenuHostTextBox = txbK1;
			kvMenu.KeyTextBox = null;
			kvMenu.Height = setMenuHeight();
			setKvMenuMetrics(txbK1);
			txbK1.Focus();
		}
		
		/// <summary>
		/// Down moves focus into the menu list. Return replaces the text with the first menu line.
		/// </summary>
		private void txbK1_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down && kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
				kvMenu.KVmenuListBox.Focus();
				kvMenu.KVmenuListBox.SelectedIndex = 0;
			}
			if (e.KeyCode == Keys.Return) {
				if (txbK1.Text != string.Empty) {
					if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
						txbK1.Text = kvMenu.KVmenuListBox.Items[0].ToString().Trim();
						hideMenu("txbK1");
					}
				}
			}
		}
		
		/// <summary>
		/// Typing opens the menu. Any change to the key clears the first value, and a "key=value"
		/// text is split by fillInPastedTag, which acts only in advanced mode.
		/// </summary>
		private void txbK1_TextChanged(object sender, EventArgs e) {
			if (dontProcessTextChanged) return;
			if (txbK1.Focused) {
				textChanged(txbK1, K1KeysList, null);
				if (!kvMenu.Visible) {
					kvMenu.Visible = true;
					abtnK1.ArrowMenuIsVisible = true;
				}
			}
			txbV1.Text = "";
			if (txbK1.Text.Contains("=")) {
				fillInPastedTag(txbK1.Text, 1);
			}
			txbK1.Focus();
		}
		
		/// <summary>
		/// Puts the menu under the value box, with the key box as the source of the key filter, and
		/// moves the caret to the end.
		/// </summary>
		public void txbV1_Enter(object sender, EventArgs e) { // position the kv box for this text box
			kvMenu.MenuHostTextBox = txbV1;
			kvMenu.KeyTextBox = txbK1;
			kvMenu.Height = setMenuHeight();
			setKvMenuMetrics(txbV1);
			txbV1.Focus();
			txbV1.SelectionStart = txbV1.Text.Length;
		}
		
		private void txbV1_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down) {
				if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
					kvMenu.KVmenuListBox.Focus();
					kvMenu.KVmenuListBox.SelectedIndex = 0;
					// Down also copies the first line's key column into the key box.
					txbK1.Text = kvMenu.KVmenuListBox.Items[0].ToString().Substring(40);// gets the second column with the key text
				}
			}
			// In advanced mode Return takes the value column of the first menu line. In basic mode
			// an exact preset value sets its key; otherwise the first menu line is tried. With no
			// menu lines the user may switch modes or keep editing.
			if (e.KeyCode == Keys.Return) {
				if (txbV1.Text != string.Empty) {
					if (ExpertMode) { // if you are entering a free value
						if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
							txbV1.Text = kvMenu.KVmenuListBox.Items[0].ToString().Substring(0, 40).Trim();
							hideMenu("txbV1");
						}
					} else { // not expert mode. if type & key exist, save it & hide menu
						if (typeExists(txbV1.Text)) {
							if (!ExpertMode) {
								// Suppressed so that writing the key does not clear the value
								// through txbK1_TextChanged.
								dontProcessTextChanged = true;
								txbK1.Text = getKeyFromValue(txbV1.Text);
								dontProcessTextChanged = false;
							}
							if (kvMenu.Visible) {
								hideMenu("txbV1");
							}
						} else if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
							string typeText = kvMenu.KVmenuListBox.Items[0].ToString().Substring(0, 40);
							if (typeExists(typeText)) {
								if (!ExpertMode) {
									dontProcessTextChanged = true;
									txbV1.Text = typeText;
									txbK1.Text = getKeyFromValue(typeText);
									dontProcessTextChanged = false;
								}
								if (kvMenu.Visible) {
									hideMenu("txbV1");
								}
							}
						} else { // no custom text allowed
							DialogResult dr = infoBox.Display("You can only use predefined values in basic mode." + crlf
						                                       + "In advanced mode you are free to use any value." + crlf
						                                       + "Do you want to switch to advanced mode?", "Value not allowed", "Yes",  "No",  QuestionButtons.YesNo);
							if (dr == DialogResult.Yes) {
								chkExpertMode.Checked = true;
								ExpertMode = true;
								setExpertModeControls();
							} else {
								return;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// In basic mode typing clears the key, because a key is only set once a preset value is
		/// chosen. Clearing the key fires txbK1_TextChanged, which empties this box, so the text
		/// saved in s is put back and the caret moved to its end.
		/// </summary>
		private void txbV1_TextChanged(object sender, EventArgs e) {
			if (dontProcessTextChanged) return;
			if (txbV1.Text.Contains("=")) {
				fillInPastedTag(txbV1.Text, 1);
			}
			if (txbV1.Focused) {
				string s = txbV1.Text;
				if (!ExpertMode) {
					txbK1.Text = "";
					}
				txbV1.Text = s;
				txbV1.SelectionStart = txbV1.Text.Length;
				textChanged(txbV1, V1ValuesList, txbK1);
				if (!kvMenu.Visible) {
					kvMenu.Visible = true;
					abtnV1.ArrowMenuIsVisible = true;
				}
				txbV1.Focus();
			}
		}

		/// <summary>
		/// Like txbK1_Enter, but leaves the focus as it is.
		/// </summary>
		private void txbK2_Enter(object sender, EventArgs e) { // enter has no menu
			kvMenu.MenuHostTextBox = txbK2;
			kvMenu.KeyTextBox = null;
			kvMenu.Height = setMenuHeight();
			setKvMenuMetrics(txbK2);
		}
		
		/// <summary>
		/// Down moves into the menu and Return takes the first key line, as for the first key.
		/// </summary>
		private void txbK2_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down) {
				if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
					kvMenu.KVmenuListBox.Focus();
					kvMenu.KVmenuListBox.SelectedIndex = 0;
				}
			}
			if (e.KeyCode == Keys.Return) {
				if (txbK2.Text != string.Empty) {
					if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
						txbK2.Text = kvMenu.KVmenuListBox.Items[0].ToString().Trim();
						hideMenu("txbK2");
					}
				}
			}
		}
		
		/// <summary>
		/// Same rules as txbK1_TextChanged: a key change clears the second value, and "key=value"
		/// text is split into block 2.
		/// </summary>
		private void txbK2_TextChanged(object sender, EventArgs e) {
			if (dontProcessTextChanged) return;
			if (txbK2.Focused) {
				textChanged(txbK2, K2KeysList, null);
				if (!kvMenu.Visible) {
					kvMenu.Visible = true;
					abtnK2.ArrowMenuIsVisible = true;
				}
			}
			txbV2.Text = "";
			if (txbK2.Text.Contains("=")) {
				fillInPastedTag(txbK2.Text, 2);
			}
			txbK2.Focus();
		}

		private void txbV2_Enter(object sender, EventArgs e) {
			kvMenu.MenuHostTextBox = txbV2;
			kvMenu.KeyTextBox = txbK2;
			kvMenu.Height = setMenuHeight();
			setKvMenuMetrics(txbV2);
			txbV2.Focus();
		}
		
		/// <summary>
		/// Return takes the first menu line's value column only in advanced mode; in basic mode the
		/// second value is a free name.
		/// </summary>
		private void txbV2_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down) {
				if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
					kvMenu.KVmenuListBox.Focus();
					kvMenu.KVmenuListBox.SelectedIndex = 0;
				}
			}
			if (e.KeyCode == Keys.Return) {
				if (txbV2.Text != string.Empty) {
					if (ExpertMode) { // if you are entering a free value
						if (kvMenu.Visible && kvMenu.KVmenuListBox.Items.Count > 0) {
							txbV2.Text = kvMenu.KVmenuListBox.Items[0].ToString().Substring(0, 40).Trim();
							hideMenu("txbV2");
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Unlike txbV1_TextChanged, this refilters and opens the menu whether or not the box has
		/// focus, so loading a saved query opens it as well.
		/// </summary>
		private void txbV2_TextChanged(object sender, EventArgs e) {
			if (dontProcessTextChanged) return;
			if (txbV2.Text.Contains("=")) {
				fillInPastedTag(txbV2.Text, 2);
			}
			textChanged (txbV2, V2ValuesList, txbK2);
			if (!kvMenu.Visible) {
				kvMenu.Visible = true;
				abtnV2.ArrowMenuIsVisible = true;
			}
			txbV2.Focus();
		}

		/// <summary>
		/// Also serves as the KVMenu setVisible callback. The named box's arrow is reset, any other
		/// name resets all four arrows, and the menu is always hidden.
		/// </summary>
		public void hideMenu(string p_textBoxName) {
			switch (p_textBoxName) {
				case "txbK1":
					abtnK1.ArrowMenuIsVisible = false;
					break;
				case "txbV1":
					abtnV1.ArrowMenuIsVisible = false;
					break;
				case "txbK2":
					abtnK2.ArrowMenuIsVisible = false;
					break;
				case "txbV2":
					abtnV2.ArrowMenuIsVisible = false;
					break;
				default:
					abtnK1.ArrowMenuIsVisible = false;
					abtnV1.ArrowMenuIsVisible = false;
					abtnK2.ArrowMenuIsVisible = false;
					abtnV2.ArrowMenuIsVisible = false;
					break;
			}
			kvMenu.Visible = false;
		}

		/// <summary>
		/// Exact, case-sensitive match against the preset values; the first match wins. Returns an
		/// empty string if nothing matches or in advanced mode.
		/// </summary>
		private string getKeyFromValue(string p_value) { // for non-expert mode only
			string v  = p_value.Trim();
			string ky = "";
			if (ExpertMode) {
				ky = ""; // only basic mode
			} else {
				foreach (OsmTag ot in allNonExpertTopTags) {
					if (ot.V == v) {
						ky = ot.K;
						break;
					}
				}
			}
			return ky;
		}
		#endregion

		/// <summary>
		/// Also called from BtnSearchClick with null arguments. A changed colour with results
		/// already placed turns Keep results on, so the next search does not wipe markers drawn in
		/// the old colour. The bitmaps are rebuilt for markers placed later.
		/// </summary>
		private void pxbMarkerColor_Click(object sender, EventArgs e) {
			hideMenu("");
			Color startColor = MainForm.CurrentMarkerColor1;
			RoColourPicker cp = new RoColourPicker(startColor,  true, MainForm.showTips);
			cp.ShowDialog();
			pxbMarkerColor1.BackColor = cp.NewFinalColor;
			MainForm.CurrentMarkerColor1 = pxbMarkerColor1.BackColor;
			
			if (MainForm.CurrentMarkerColor1 != startColor && latestPlacedMarkers > 0 && !chkKeepResults.Checked) chkKeepResults.Checked = true;
			defineBitmaps();
		}

		private void pxbMarkerColor2_Click(object sender, EventArgs e) {
			hideMenu("");
			Color startColor = MainForm.CurrentMarkerColor2;
			RoColourPicker cp = new RoColourPicker(startColor,  true, MainForm.showTips);
			cp.ShowDialog();
			pxbMarkerColor2.BackColor = cp.NewFinalColor;
			MainForm.CurrentMarkerColor2 = pxbMarkerColor2.BackColor;
			
			if (MainForm.CurrentMarkerColor2 != startColor && latestPlacedMarkers > 0 && !chkKeepResults.Checked) chkKeepResults.Checked = true;
			defineBitmaps();
		}
		
		/// <summary>
		/// Each include handler sets both the query flag and the overlay's visibility, so after a
		/// search the switch shows or hides the found objects.
		/// </summary>
		private void chkIncludeNodes_CheckedChanged(object sender, EventArgs e) {
			includeNodes = chkIncludeNodes.Checked;
			MainForm.ovlOsmNodes.IsVisibile = chkIncludeNodes.Checked;
		}
		
		private void chkIncludeWays_CheckedChanged(object sender, EventArgs e) {
			includeWays = chkIncludeWays.Checked;
			MainForm.ovlOsmWays.IsVisibile = chkIncludeWays.Checked;
		}
		
		private void chkIncludeRelations_CheckedChanged(object sender, EventArgs e) {
			includeRelations = chkIncludeRelations.Checked;
			MainForm.ovlOsmRelations.IsVisibile = chkIncludeRelations.Checked;
		}
		
		/// <summary>
		/// Grows the form by the height of the visible rows plus 4 pixels: 10 rows of 20 pixels
		/// make it 204 pixels taller than designed, within MaximumSize. With no rows the form
		/// returns to its designed height and the list controls and tag window are hidden.
		/// </summary>
		private void showHideListBox() {
			int rows = dgvFeatures.Rows.Count;
			if (rows == 0) {
				Height = initialHeight;
				dgvFeatures.Visible = false;
				chkInfoBox.Visible = false;
				chkInfoBoxAuto.Visible = false;
				btnExport.Visible = false;
				btnImport.Visible = false;
				chkShowCenters.Visible = false;
				if (tagWindow != null)	tagWindow.Hide();
			} else {
				int maxRows = Math.Min(15, rows); // max lines 15
				int dgvHeight = dgvFeatures.Rows.GetRowsHeight(DataGridViewElementStates.Visible);
				int extraHeight = dgvHeight + 4;
				Height = initialHeight + extraHeight;
				dgvFeatures.Visible = true;
				chkInfoBox.Visible = true;
				chkInfoBoxAuto.Visible = true;
				btnExport.Visible = true;
				btnImport.Visible = true;
				chkShowCenters.Visible = true;
				chkInfoBox_CheckedChanged(null,null);
			}
		}
		
		private void btnClearBlock1_Click(object sender, EventArgs e) {
			initializeBlock1();
		}

		private void btnClearBlock2_Click(object sender, EventArgs e) {
			initializeBlock2(true);
		}

		/// <summary>
		/// Searches the tag finder by the value if there is one, else by the key, else opens its
		/// start page.
		/// </summary>
		private void btnTagFinder1_Click(object sender, EventArgs e) {
			if (txbV1.Text != string.Empty) {
				openTagFinder(txbV1.Text);
				return;
			}
			if (txbK1.Text != string.Empty) {
				openTagFinder(txbK1.Text);
				return;
			}
			openTagFinder("");
		}
		
		private void btnTagFinder2_Click(object sender, EventArgs e) {
			if (txbV2.Text != string.Empty) {
				openTagFinder(txbV2.Text);
				return;
			}
			if (txbK2.Text != string.Empty) {
				openTagFinder(txbK2.Text);
				return;
			}
			openTagFinder("");
		}
		
		/// <summary>
		/// The text is escaped with Uri.EscapeDataString before it goes into the query string, and
		/// the page is opened with Process.Start.
		/// </summary>
		private void openTagFinder(string p_searchText) {
			if (!velmelix.InternetConnection.NetworkIsAvailable()){
				showMessage.Invoke("No internet connection", 3000);
				return;
			}
			string searchString = "search?" + "query=" + Uri.EscapeDataString(p_searchText);
			if(p_searchText == string.Empty) {
				Process.Start("https://tagfinder.herokuapp.com/");
			} else {
				Process.Start("https://tagfinder.herokuapp.com/" + searchString);
			}
		}
		
		private void Overpass_Click(object sender, EventArgs e) {
			hideMenu("");
		}

		private void pnlTag1_Click(object sender, EventArgs e) {
			hideMenu("");
		}
		private void pnlTag2_Click(object sender, EventArgs e) {
			hideMenu("");
		}
		private void Overpass_MouseEnter(object sender, EventArgs e) {
			BringToFront();
		}
		private void pnlTag1_MouseEnter(object sender, EventArgs e) {
		}
		private void pnlTag2_MouseEnter(object sender, EventArgs e) {
		}
		
		/// <summary>
		/// dontProcessTextChanged keeps the box handlers from clearing the value or reopening the
		/// menu while the pair is written.
		/// </summary>
		private void btnPaste1_Click(object sender, EventArgs e) {
			dontProcessTextChanged = true;
			string text = Clipboard.GetText();
			fillInPastedTag(text, 1);
			hideMenu("");
			dontProcessTextChanged = false;
		}
		
		private void btnPaste2_Click(object sender, EventArgs e) {
			dontProcessTextChanged = true;
			string text = Clipboard.GetText();
			fillInPastedTag(text, 2);
			hideMenu("");
			dontProcessTextChanged = false;
		}

		/// <summary>
		/// Acts only in advanced mode. The first "=" must be at index 3 or later, so a missing "="
		/// or a key shorter than three characters is ignored. "amenity = cafe" gives key "amenity"
		/// and value "cafe", while "ab=c" is ignored.
		/// </summary>
		private void fillInPastedTag( string p_tagString, int p_block) {
			if (!ExpertMode) return;
			int pos = p_tagString.IndexOf("=");
			if (pos < 3) return;
			if (p_tagString.Length <= pos) return;
			if (p_block == 1) {
				txbK1.Text = p_tagString.Substring(0, pos).Trim();
				txbV1.Text = p_tagString.Substring(pos + 1).Trim();
			} else {
				txbK2.Text = p_tagString.Substring(0, pos).Trim();
				txbV2.Text = p_tagString.Substring(pos + 1).Trim();
			}
		}
		
		/// <summary>
		/// Builds a closed ring from the four corners of the drawn rectangle, with the first corner
		/// repeated, and compares the absolute signed area with p_maxArea; the message reports it
		/// in square metres.
		/// </summary>
		private bool checkMaxArea(double p_maxArea) {
			if (MainForm.MainMapSelectedArea == RectLatLng.Empty) {
				showMessage.Invoke("Select a search area on the map", 2000);
				return false;
			}
			List<PointLatLng> gpl = new List<PointLatLng> {
				MainForm.MainMapSelectedArea.LocationTopLeft,
				new PointLatLng(MainForm.MainMapSelectedArea.LocationTopLeft.Lat, MainForm.MainMapSelectedArea.LocationRightBottom.Lng),
				MainForm.MainMapSelectedArea.LocationRightBottom,
				new PointLatLng(MainForm.MainMapSelectedArea.LocationRightBottom.Lat, MainForm.MainMapSelectedArea.LocationTopLeft.Lng),
				MainForm.MainMapSelectedArea.LocationTopLeft
			};
			double area = geoTools.ComputeSignedArea(gpl);
			if (Math.Abs(area) > p_maxArea) {
				showMessage.Invoke("Selected area is too large for this option\nSelection is: " + Math.Abs(area).ToString("N0") + " m2,\nPlease reduce it to max. " + p_maxArea.ToString() + " m2", 6000);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Allowed only for a drawn area that passes the 4000 limit. Requests every node, way and
		/// relation in the rectangle plus all they reference ("&gt;&gt;"), then reuses
		/// BtnSearchClick with ShowAll set, so it skips its own bbox and query building.
		/// </summary>
		private void btnShowAllFeatures_Click(object sender, EventArgs e) {
			if(!checkMaxArea(4000)) return;
			selectionString = "(node->.nodes;way->.ways;rel->.relations;>>;);";
			bboxString = OsmData.globalBboxString(MainForm.MainMapSelectedArea);
			outString = " .nodes out ;.ways out geom;.relations out geom;";
			finalString = "?data=" + settingsString + bboxString + ";" + selectionString + outString;
			ShowAll = true;
			BtnSearchClick(null,null);
			ShowAll = false;
		}
		
		/// <summary>
		/// With results on the map the user chooses to keep them or clear them. The static tag
		/// lists are then dropped (a new form reloads them in its constructor) and the tag window
		/// is closed.
		/// </summary>
		private void Overpass_FormClosing(object sender, FormClosingEventArgs e) {
			if (MainForm.OsmMarkerList.Count > 0) {
				DialogResult dr = infoBox.Display("Do you want to keep the OSM objects on the map?","There are objects on the map",  "Yes", "No", 1);
				if (dr == DialogResult.Yes) {
					chkKeepResults.Checked = true;
				} else {
					chkKeepResults.Checked = false;
				}
			}
			if (chkKeepResults.Checked) {
				accentMarker.IsVisible = false;
			} else {
				BtnClearResultsClick(null,null);
			}
			allExpertTopTags = null;
			allNonExpertTopTags = null;
			V1ValuesList = null;
			kvMenu = null;
			if (tagWindow != null) {
				tagWindow.Close();
			}
		}

		private void pnlTag1_Paint(object sender, PaintEventArgs e) {
		}
		
		/// <summary>
		/// Advances one step per tick up to the bar's maximum of 250, then stops and empties the
		/// bar.
		/// </summary>
		private void tmrProgressBar_Tick(object sender, EventArgs e) {
			if (prbSearching.Value < 250) {
				prbSearching.Value = prbSearching.Value + 1;
			} else {
				tmrProgressBar.Stop();
				prbSearching.Value = 0;
			}
			prbSearching.Refresh();
		}
		
		/// <summary>
		/// Removes only the latest query: every overlay item whose QueryId equals
		/// MainForm.OsmQueryNr, then the matching grid rows and list entries. The counter is then
		/// decremented, so repeated clicks peel off earlier queries. Loops run backwards so
		/// RemoveAt does not shift items still to be checked, and each overlay marker is cast to
		/// OsmMarker.
		/// </summary>
		private void btnUndo_Click(object sender, EventArgs e) {
			if (MainForm.OsmQueryNr == 0 || MainForm.OsmMarkerList.Count == 0) {
				if (tagWindow != null) tagWindow.Hide();
				return;
			}

			int poiCount = MainForm.OsmMarkerList.Count;
			
			for(int mi=MainForm.ovlOsmNodes.Markers.Count-1; mi>=0; mi-- ) {
				OsmMarker omi = (OsmMarker)MainForm.ovlOsmNodes.Markers[mi];
				if(omi.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmNodes.Markers.RemoveAt(mi);
				}
			}
			
			for(int mi=MainForm.ovlOsmWays.Markers.Count-1; mi>=0; mi-- ) {
				OsmMarker omi = (OsmMarker)MainForm.ovlOsmWays.Markers[mi];
				if(omi.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmWays.Markers.RemoveAt(mi);
				}
			}
			
			for(int ri=MainForm.ovlOsmWays.Routes.Count-1; ri>=0; ri-- ) {
				GeoLine ori = (GeoLine)MainForm.ovlOsmWays.Routes[ri];
				if(ori.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmWays.Routes.RemoveAt(ri);
				}
			}
			
			for(int pi=MainForm.ovlOsmWays.Polygons.Count-1; pi>=0; pi-- ) {
				GeoSurface opi = (GeoSurface)MainForm.ovlOsmWays.Polygons[pi];
				if(opi.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmWays.Polygons.RemoveAt(pi);
				}
			}
			
			for(int mi=MainForm.ovlOsmRelations.Markers.Count-1; mi>=0; mi-- ) {
				OsmMarker omi = (OsmMarker)MainForm.ovlOsmRelations.Markers[mi];
				if(omi.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmRelations.Markers.RemoveAt(mi);
				}
			}
			
			for(int ri=MainForm.ovlOsmRelations.Routes.Count-1; ri>=0; ri-- ) {
				GeoLine ori = (GeoLine)MainForm.ovlOsmRelations.Routes[ri];
				if(ori.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmRelations.Routes.RemoveAt(ri);
				}
			}
			
			for(int pi=MainForm.ovlOsmRelations.Polygons.Count-1; pi>=0; pi-- ) {
				GeoSurface opi = (GeoSurface)MainForm.ovlOsmRelations.Polygons[pi];
				if(opi.QueryId == MainForm.OsmQueryNr) {
					MainForm.ovlOsmRelations.Polygons.RemoveAt(pi);
				}
			}
			
			accentMarker.IsVisible = false;
			// The marker count taken before removal is used as the row count, which holds while
			// rows mirror the list. Column 0 holds the query number as text.
			for (int ri=poiCount-1; ri>=0;ri--) {
				if ((string)dgvFeatures.Rows[ri].Cells[0].Value == MainForm.OsmQueryNr.ToString()) {
					dgvFeatures.Rows.Remove(dgvFeatures.Rows[ri]);
				}
			}
			for (int ri=poiCount-1; ri>=0;ri--) {
				if (MainForm.OsmMarkerList[ri].QueryId == MainForm.OsmQueryNr) {
					MainForm.OsmMarkerList.Remove(MainForm.OsmMarkerList[ri]);
				}
			}
			showResultCount(MainForm.OsmMarkerList.Count);
			MainForm.OsmQueryNr--;
			btnUndo.Visible = MainForm.OsmMarkerList.Count > 0;
		}

		/// <summary>
		/// Turning the info box on with rows present shows the tag window and refills it for the
		/// current row. The auto hide switch is offered only while the info box is on.
		/// </summary>
		private void chkInfoBox_CheckedChanged(object sender, EventArgs e) {
			if (dgvFeatures.Rows.Count > 0 && chkInfoBox.Checked) {
				tagWindow.Show();
				dgvfeaturesSelectedIndexChanged(null,null);
			} else {
				if (tagWindow != null) tagWindow.Hide();
			}
			chkInfoBoxAuto.Visible = chkInfoBox.Checked;
		}
		
		private void chkInfoBoxAuto_CheckedChanged(object sender, EventArgs e) {
			if (!chkInfoBoxAuto.Checked) {
				tagWindow.Hide();
			}
		}
		
		/// <summary>
		/// The form's location when a resize or move starts, so ResizeEnd can shift the tag window
		/// by the same distance.
		/// </summary>
		private void Overpass_ResizeBegin(object sender, EventArgs e) {
			oldPos = Location;
		}

		private void Overpass_ResizeEnd(object sender, EventArgs e) {
			tagWindow.Left = tagWindow.Left + Location.X - oldPos.X;
			tagWindow.Top = tagWindow.Top + Location.Y - oldPos.Y;
			tagWindow.BringToFront();
		}

		/// <summary>
		/// Selects the row of the first marker whose feature id equals p_marker, relying on row and
		/// list indexes matching, and runs the selection logic. Nothing happens when no marker
		/// matches.
		/// </summary>
		public void SelectMarkerInList(string p_marker) {
			int rowNr = -1;
			int restCount = MainForm.OsmMarkerList.Count;
			if (restCount == 0) return;
			for (int o = 0; o < restCount; o++) {
				if (MainForm.OsmMarkerList[o].OsmFeature.Id == p_marker) {
					rowNr = o;
					break;
				}
			}
			if(rowNr >= 0) {
				dgvFeatures.CurrentCell = dgvFeatures.Rows[rowNr].Cells[0];
				dgvfeaturesSelectedIndexChanged(null,null);
				BringToFront();
			}
		}

		/// <summary>
		/// Applies to every marker on the way and relation overlays, including start, end and
		/// member markers; node markers are not touched.
		/// </summary>
		private void chkShowCenters_CheckedChanged(object sender, EventArgs e) {
			foreach (OsmMarker wm in MainForm.ovlOsmWays.Markers) {
				wm.IsVisible = chkShowCenters.Checked;
			}
			foreach (OsmMarker rm in MainForm.ovlOsmRelations.Markers) {
				rm.IsVisible = chkShowCenters.Checked;
			}
		}

		private void txbK1_MouseLeave(object sender, EventArgs e) {
		}
		
		private void txbV1_MouseLeave(object sender, EventArgs e) {
		}
		private void txbK2_MouseLeave(object sender, EventArgs e) {
		}
		
		private void txbV2_MouseLeave(object sender, EventArgs e) {
		}
		
		private void btnExport_Click(object sender, EventArgs e) {
			ExportOsmData f = new ExportOsmData();
			f.Show();
		}
		
		private void btnImport_Click(object sender, EventArgs e) {
			ImportOsmData f = new ImportOsmData();
			f.ShowDialog();
		}
		
		/// <summary>
		/// Requires a name. An existing name offers Update (OK) or Change the name (Cancel). The
		/// colours are stored as HTML colour strings, together with both blocks, the condition
		/// text, the distance and all switches.
		/// </summary>
		private void btnSaveSearch_Click(object sender, EventArgs e) {
			if(txbSearchName.Text == string.Empty) {
				infoBox.Display("Give the query a name");
				txbSearchName.Focus();
				return;
			}
			DataTable dt = db_manage.GetOSMQueryByName(txbSearchName.Text);
			if (dt.Rows.Count > 0) {
				DialogResult dr = infoBox.Display("A query with this name already exists\nWhat do you want to do?", "Query exists", "Update query", DialogResult.OK, "Change the name", DialogResult.Cancel, 2);
				if (dr == DialogResult.Cancel) return;
				//update
				int queryId = Convert.ToInt32(dt.Rows[0]["qu_id"]);
				db_manage.UpdateOSMQuery(queryId, txbSearchName.Text, chkExpertMode.Checked, 
				                         general.makeHtmlFromColor(pxbMarkerColor1.BackColor, true),
				                         general.makeHtmlFromColor(pxbMarkerColor2.BackColor, true), txbK1.Text, txbV1.Text, cmbCondition.Text,
				                         txbNearDistance.Text, txbK2.Text, txbV2.Text, chkShowBothFeatures.Checked,
				                         chkIncludeNodes.Checked, chkIncludeWays.Checked, chkIncludeRelations.Checked);
				infoBox.Display("Query updated", "", 2000);
			} else {
				db_manage.AddOSMquery(txbSearchName.Text, chkExpertMode.Checked, 
				                      general.makeHtmlFromColor(pxbMarkerColor1.BackColor, true),
				                      general.makeHtmlFromColor(pxbMarkerColor2.BackColor, true),
				                      txbK1.Text, txbV1.Text, cmbCondition.Text, txbNearDistance.Text,
				                      txbK2.Text, txbV2.Text, chkShowBothFeatures.Checked,
				                      chkIncludeNodes.Checked, chkIncludeWays.Checked, chkIncludeRelations.Checked);
				infoBox.Display("Query saved", "", 2000);
			}
		}
		
		/// <summary>
		/// Restores a saved definition. The mode is restored first, because setExpertModeControls
		/// resets the fields. Then come the colours and bitmaps, using Red and Blue as the defaults
		/// passed to makeColorFromHTML, then the texts, condition and switches.
		/// </summary>
		private void btnOpenSearch_Click(object sender, EventArgs e) {
			OSMSearchEdit f = new OSMSearchEdit();
			f.ShowDialog();
			if (f.SelectedQueryId == -1) {
				return;
			}
			DataTable dt = db_manage.GetOSMQueryById(f.SelectedQueryId);
			if (dt.Rows.Count == 0) {
				infoBox.Display("No queries found");
				return;
			}
			DataRow dr = dt.Rows[0];
			chkExpertMode.Checked = (bool)dr["qu_expertMode"];
			ExpertMode = chkExpertMode.Checked;
			setExpertModeControls();
			
			pxbMarkerColor1.BackColor = general.makeColorFromHTML((string)dr["qu_color1"], Color.Red);
			MainForm.CurrentMarkerColor1 = pxbMarkerColor1.BackColor;
			pxbMarkerColor2.BackColor = general.makeColorFromHTML((string)dr["qu_color2"], Color.Blue);
			MainForm.CurrentMarkerColor2 = pxbMarkerColor2.BackColor;
			defineBitmaps();
			
			// Setting a key box fires its TextChanged handler, which clears the paired value box,
			// so each value is written after its key.
			txbK1.Text = (string)dr["qu_K1"];
			txbV1.Text = (string)dr["qu_V1"];
			cmbCondition.Text = (string)dr["qu_connectValue"];
			cmbCondition.SelectedItem = (string)dr["qu_connectValue"];
			txbNearDistance.Text = (string)dr["qu_distance"];
			txbK2.Text = (string)dr["qu_K2"];
			txbV2.Text = (string)dr["qu_V2"];
			abtnV2_Click(null, null);
			chkShowBothFeatures.Checked = (bool)dr["qu_showBoth"];
			chkShowBothFeatures_CheckedChanged(null, null);
			
			chkIncludeNodes.Checked = (bool)dr["qu_includeNodes"];
			includeNodes = chkIncludeNodes.Checked;
			chkIncludeWays.Checked = (bool)dr["qu_includeWays"];
			includeWays = chkIncludeWays.Checked;
			chkIncludeRelations.Checked = (bool)dr["qu_includeRelations"];
			includeRelations = chkIncludeRelations.Checked;
			makeAroundString();
			chkExpertMode.Focus();
			txbSearchName.Text = (string)dr["qu_name"];
			setControlsState();
			btnSearch.Focus();
		}

		#region designer

		/// <summary>
		/// Owns the tooltips and timer; it is released in Dispose.
		/// </summary>
		private IContainer components;
		private PictureBox pxbInfo;
		private ToolTip tltControls;
		private Label lblResults;
		private Label lblKey1;
		private Label lblValue1;
		private Label lblKey2;
		private Label lblValue2;
		private ComboBox cmbCondition;
		private TextBox txbV1;
		private TextBox txbK1;
		private TextBox txbK2;
		private TextBox txbV2;
		private ArrowButton abtnK1;
		private ArrowButton abtnV1;
		private ArrowButton abtnK2;
		private ArrowButton abtnV2;
		private Panel pnlTag1;
		private Panel pnlTag2;
		private TextBox txbNearDistance;
		private Label lblNearDistanceUnit;
		private Label lblColor;
		private PictureBox pxbMarkerColor1;
		private Label lblInclude;
		private Button btnClearBlock1;
		private Button btnClearBlock2;
		private Button btnTagFinder1;
		private Button btnTagFinder2;
		private Button btnPaste2;
		private Button btnPaste1;
		private ProgressBar prbSearching;
		private System.Windows.Forms.Timer tmrProgressBar;
		private BackgroundWorker bgwSearchOverpass;
		private RoButton btnSearch;
		private RoButton btnClearResults;
		private RoButton btnClose;
		private RoButton btnShowAllFeatures;
		private DataGridViewTextBoxColumn run;
		private DataGridViewTextBoxColumn text;
		private RoButton btnUndo;
		private PictureBox pxbMarkerColor2;
		private Label lblColor2;
		/// <summary>
		/// Public, unlike the other controls.
		/// </summary>
		public DataGridView dgvFeatures;
		private RoSwitch chkExpertMode;
		private RoSwitch chkKeepResults;
		private RoSwitch chkShowBothFeatures;
		private RoSwitch chkIncludeNodes;
		private RoSwitch chkIncludeWays;
		private RoSwitch chkIncludeRelations;
		private RoSwitch chkShowCenters;
		private RoSwitch chkInfoBox;
		private RoSwitch chkInfoBoxAuto;
		private ToolTip tltObjectInfo;
		private RoButton btnExport;
		private RoSwitch chkGlued;
		private RoButton btnImport;
		private RoButton btnSaveSearch;
		private RoButton btnOpenSearch;
		private TextBox txbSearchName;
		private Label lblSearchName;

		/// <summary>
		/// Releases the components container before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: controls, positions, tooltips and event wiring. The grid's columns run
		/// and text are read by fillDgvFeatures and btnUndo_Click by name and index. The switches
		/// call their handlers from Click, not from a checked-changed event.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Overpass));
			lblResults = new Label();
			tltControls = new ToolTip(components);
			pxbInfo = new PictureBox();
			txbV1 = new TextBox();
			txbV2 = new TextBox();
			btnTagFinder1 = new Button();
			btnTagFinder2 = new Button();
			btnPaste2 = new Button();
			btnPaste1 = new Button();
			btnClearBlock1 = new Button();
			btnClearBlock2 = new Button();
			pxbMarkerColor1 = new PictureBox();
			pxbMarkerColor2 = new PictureBox();
			btnOpenSearch = new RoButton();
			btnSaveSearch = new RoButton();
			chkGlued = new RoSwitch();
			chkExpertMode = new RoSwitch();
			chkShowCenters = new RoSwitch();
			chkIncludeRelations = new RoSwitch();
			chkIncludeWays = new RoSwitch();
			chkIncludeNodes = new RoSwitch();
			chkKeepResults = new RoSwitch();
			btnUndo = new RoButton();
			btnSearch = new RoButton();
			btnShowAllFeatures = new RoButton();
			btnClose = new RoButton();
			btnClearResults = new RoButton();
			lblKey1 = new Label();
			lblValue1 = new Label();
			lblKey2 = new Label();
			lblValue2 = new Label();
			cmbCondition = new ComboBox();
			txbK1 = new TextBox();
			txbK2 = new TextBox();
			pnlTag1 = new Panel();
			abtnV1 = new ArrowButton();
			abtnK1 = new ArrowButton();
			lblColor = new Label();
			pnlTag2 = new Panel();
			lblColor2 = new Label();
			abtnV2 = new ArrowButton();
			abtnK2 = new ArrowButton();
			txbNearDistance = new TextBox();
			lblNearDistanceUnit = new Label();
			lblInclude = new Label();
			prbSearching = new ProgressBar();
			tmrProgressBar = new System.Windows.Forms.Timer(components);
			bgwSearchOverpass = new BackgroundWorker();
			dgvFeatures = new DataGridView();
			run = new DataGridViewTextBoxColumn();
			text = new DataGridViewTextBoxColumn();
			tltObjectInfo = new ToolTip(components);
			txbSearchName = new TextBox();
			lblSearchName = new Label();
			btnImport = new RoButton();
			btnExport = new RoButton();
			chkInfoBoxAuto = new RoSwitch();
			chkInfoBox = new RoSwitch();
			chkShowBothFeatures = new RoSwitch();
			((ISupportInitialize)pxbInfo).BeginInit();
			((ISupportInitialize)pxbMarkerColor1).BeginInit();
			((ISupportInitialize)pxbMarkerColor2).BeginInit();
			pnlTag1.SuspendLayout();
			pnlTag2.SuspendLayout();
			((ISupportInitialize)dgvFeatures).BeginInit();
			SuspendLayout();
			// lblResults
			lblResults.BorderStyle = BorderStyle.Fixed3D;
			lblResults.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblResults.Location = new Point(6, 269);
			lblResults.Name = "lblResults";
			lblResults.Size = new Size(215, 18);
			lblResults.TabIndex = 10;
			lblResults.Text = "??";
			// pxbInfo
			pxbInfo.BackgroundImage = (Image)resources.GetObject("pxbInfo.BackgroundImage");
			pxbInfo.BackgroundImageLayout = ImageLayout.Zoom;
			pxbInfo.Cursor = Cursors.Hand;
			pxbInfo.Location = new Point(270, 2);
			pxbInfo.Name = "pxbInfo";
			pxbInfo.Size = new Size(24, 24);
			pxbInfo.TabIndex = 69;
			pxbInfo.TabStop = false;
			tltControls.SetToolTip(pxbInfo, "Open the help file");
			pxbInfo.Click += PxbInfoClick;
			// txbV1
			txbV1.Location = new Point(94, 25);
			txbV1.Name = "txbV1";
			txbV1.Size = new Size(132, 20);
			txbV1.TabIndex = 1;
			tltControls.SetToolTip(txbV1, "In basic mode, you can only select a value from the list.\r\nIn advanced mode, you can search for any value.");
			txbV1.TextChanged += txbV1_TextChanged;
			txbV1.Enter += txbV1_Enter;
			txbV1.KeyDown += txbV1_KeyDown;
			txbV1.MouseLeave += txbV1_MouseLeave;
			// txbV2
			txbV2.Location = new Point(94, 25);
			txbV2.Name = "txbV2";
			txbV2.Size = new Size(132, 20);
			txbV2.TabIndex = 1;
			tltControls.SetToolTip(txbV2, "In basic mode, you can only type a name.\r\nIn advanced mode, you can type any value.");
			txbV2.TextChanged += txbV2_TextChanged;
			txbV2.Enter += txbV2_Enter;
			txbV2.KeyDown += txbV2_KeyDown;
			txbV2.MouseLeave += txbV2_MouseLeave;
			// btnTagFinder1
			btnTagFinder1.BackColor = Color.FromArgb(100, 120, 160);
			btnTagFinder1.BackgroundImage = (Image)resources.GetObject("btnTagFinder1.BackgroundImage");
			btnTagFinder1.BackgroundImageLayout = ImageLayout.Stretch;
			btnTagFinder1.FlatAppearance.BorderSize = 0;
			btnTagFinder1.FlatAppearance.MouseOverBackColor = Color.SeaGreen;
			btnTagFinder1.FlatStyle = FlatStyle.Flat;
			btnTagFinder1.Location = new Point(268, 4);
			btnTagFinder1.Name = "btnTagFinder1";
			btnTagFinder1.Size = new Size(16, 16);
			btnTagFinder1.TabIndex = 113;
			tltControls.SetToolTip(btnTagFinder1, "Search a tag for this in TagFinder");
			btnTagFinder1.UseVisualStyleBackColor = false;
			btnTagFinder1.Click += btnTagFinder1_Click;
			// btnTagFinder2
			btnTagFinder2.BackColor = Color.FromArgb(100, 120, 160);
			btnTagFinder2.BackgroundImage = (Image)resources.GetObject("btnTagFinder2.BackgroundImage");
			btnTagFinder2.BackgroundImageLayout = ImageLayout.Stretch;
			btnTagFinder2.FlatAppearance.BorderSize = 0;
			btnTagFinder2.FlatAppearance.MouseOverBackColor = Color.SeaGreen;
			btnTagFinder2.FlatStyle = FlatStyle.Flat;
			btnTagFinder2.Location = new Point(267, 5);
			btnTagFinder2.Name = "btnTagFinder2";
			btnTagFinder2.Size = new Size(16, 16);
			btnTagFinder2.TabIndex = 114;
			tltControls.SetToolTip(btnTagFinder2, "Search a tag for this in TagFinder");
			btnTagFinder2.UseVisualStyleBackColor = false;
			btnTagFinder2.Click += btnTagFinder2_Click;
			// btnPaste2
			btnPaste2.BackColor = Color.Gainsboro;
			btnPaste2.BackgroundImage = (Image)resources.GetObject("btnPaste2.BackgroundImage");
			btnPaste2.BackgroundImageLayout = ImageLayout.Zoom;
			btnPaste2.FlatAppearance.BorderSize = 0;
			btnPaste2.FlatAppearance.MouseOverBackColor = Color.SeaGreen;
			btnPaste2.FlatStyle = FlatStyle.Flat;
			btnPaste2.Location = new Point(267, 26);
			btnPaste2.Margin = new Padding(0);
			btnPaste2.Name = "btnPaste2";
			btnPaste2.Size = new Size(16, 16);
			btnPaste2.TabIndex = 115;
			tltControls.SetToolTip(btnPaste2, "Paste the copied tag from TagFinder");
			btnPaste2.UseVisualStyleBackColor = false;
			btnPaste2.Visible = false;
			btnPaste2.Click += btnPaste2_Click;
			// btnPaste1
			btnPaste1.BackColor = Color.Gainsboro;
			btnPaste1.BackgroundImage = (Image)resources.GetObject("btnPaste1.BackgroundImage");
			btnPaste1.BackgroundImageLayout = ImageLayout.Zoom;
			btnPaste1.FlatAppearance.BorderSize = 0;
			btnPaste1.FlatAppearance.MouseOverBackColor = Color.SeaGreen;
			btnPaste1.FlatStyle = FlatStyle.Flat;
			btnPaste1.Location = new Point(268, 26);
			btnPaste1.Margin = new Padding(0);
			btnPaste1.Name = "btnPaste1";
			btnPaste1.Size = new Size(16, 16);
			btnPaste1.TabIndex = 116;
			tltControls.SetToolTip(btnPaste1, "Paste the copied tag from TagFinder");
			btnPaste1.UseVisualStyleBackColor = false;
			btnPaste1.Visible = false;
			btnPaste1.Click += btnPaste1_Click;
			// btnClearBlock1
			btnClearBlock1.BackColor = Color.Snow;
			btnClearBlock1.BackgroundImage = (Image)resources.GetObject("btnClearBlock1.BackgroundImage");
			btnClearBlock1.BackgroundImageLayout = ImageLayout.Zoom;
			btnClearBlock1.FlatAppearance.BorderColor = Color.Gray;
			btnClearBlock1.FlatAppearance.BorderSize = 2;
			btnClearBlock1.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
			btnClearBlock1.FlatStyle = FlatStyle.Flat;
			btnClearBlock1.Location = new Point(240, 15);
			btnClearBlock1.Name = "btnClearBlock1";
			btnClearBlock1.Size = new Size(18, 18);
			btnClearBlock1.TabIndex = 112;
			tltControls.SetToolTip(btnClearBlock1, "Clear the text boxes");
			btnClearBlock1.UseVisualStyleBackColor = false;
			btnClearBlock1.Click += btnClearBlock1_Click;
			// btnClearBlock2
			btnClearBlock2.BackColor = Color.Snow;
			btnClearBlock2.BackgroundImage = (Image)resources.GetObject("btnClearBlock2.BackgroundImage");
			btnClearBlock2.BackgroundImageLayout = ImageLayout.Zoom;
			btnClearBlock2.FlatAppearance.BorderColor = Color.Gray;
			btnClearBlock2.FlatAppearance.BorderSize = 2;
			btnClearBlock2.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
			btnClearBlock2.FlatStyle = FlatStyle.Flat;
			btnClearBlock2.Location = new Point(239, 14);
			btnClearBlock2.Name = "btnClearBlock2";
			btnClearBlock2.Size = new Size(18, 18);
			btnClearBlock2.TabIndex = 112;
			tltControls.SetToolTip(btnClearBlock2, "Clear the text boxes");
			btnClearBlock2.UseVisualStyleBackColor = false;
			btnClearBlock2.Click += btnClearBlock2_Click;
			// pxbMarkerColor1
			pxbMarkerColor1.BorderStyle = BorderStyle.FixedSingle;
			pxbMarkerColor1.Location = new Point(7, 20);
			pxbMarkerColor1.Name = "pxbMarkerColor1";
			pxbMarkerColor1.Size = new Size(20, 20);
			pxbMarkerColor1.TabIndex = 99;
			pxbMarkerColor1.TabStop = false;
			tltControls.SetToolTip(pxbMarkerColor1, "Click to change the marker colour");
			pxbMarkerColor1.Click += pxbMarkerColor_Click;
			// pxbMarkerColor2
			pxbMarkerColor2.BorderStyle = BorderStyle.FixedSingle;
			pxbMarkerColor2.Location = new Point(6, 21);
			pxbMarkerColor2.Name = "pxbMarkerColor2";
			pxbMarkerColor2.Size = new Size(20, 20);
			pxbMarkerColor2.TabIndex = 117;
			pxbMarkerColor2.TabStop = false;
			tltControls.SetToolTip(pxbMarkerColor2, "Click to change the marker colour");
			pxbMarkerColor2.Visible = false;
			pxbMarkerColor2.Click += pxbMarkerColor2_Click;
			// btnOpenSearch
			btnOpenSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnOpenSearch.AutoSizeFont = false;
			btnOpenSearch.BackColor = Color.FromArgb(130, 160, 180);
			btnOpenSearch.BackgroundImageLayout = ImageLayout.None;
			btnOpenSearch.BackImageScale = 100F;
			btnOpenSearch.BorderColor = Color.FromArgb(80, 100, 120);
			btnOpenSearch.BorderWidth = 2;
			btnOpenSearch.CornerRadius = 8;
			btnOpenSearch.FlatAppearance.BorderColor = Color.Gray;
			btnOpenSearch.FlatStyle = FlatStyle.Flat;
			btnOpenSearch.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnOpenSearch.FocussedBorderColor = Color.Silver;
			btnOpenSearch.FocussedBorderWidth = 2;
			btnOpenSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnOpenSearch.ForeColor = Color.White;
			btnOpenSearch.Location = new Point(155, 378);
			btnOpenSearch.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnOpenSearch.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnOpenSearch.MouseOverBorderWidth = 2;
			btnOpenSearch.MouseOverForeColor = Color.White;
			btnOpenSearch.Name = "btnOpenSearch";
			btnOpenSearch.Size = new Size(135, 23);
			btnOpenSearch.Style = RoButton.Styles.RoundCaps;
			btnOpenSearch.TabIndex = 134;
			btnOpenSearch.TemplateButton = null;
			btnOpenSearch.Text = "Use query definition";
			btnOpenSearch.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnOpenSearch.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnOpenSearch, "Use a saved search definition");
			btnOpenSearch.Transparency = 255;
			btnOpenSearch.UseVisualStyleBackColor = false;
			btnOpenSearch.Click += btnOpenSearch_Click;
			// btnSaveSearch
			btnSaveSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSaveSearch.AutoSizeFont = false;
			btnSaveSearch.BackColor = Color.FromArgb(130, 160, 180);
			btnSaveSearch.BackgroundImageLayout = ImageLayout.None;
			btnSaveSearch.BackImageScale = 100F;
			btnSaveSearch.BorderColor = Color.FromArgb(80, 100, 120);
			btnSaveSearch.BorderWidth = 2;
			btnSaveSearch.CornerRadius = 8;
			btnSaveSearch.FlatAppearance.BorderColor = Color.Gray;
			btnSaveSearch.FlatStyle = FlatStyle.Flat;
			btnSaveSearch.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnSaveSearch.FocussedBorderColor = Color.Silver;
			btnSaveSearch.FocussedBorderWidth = 2;
			btnSaveSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnSaveSearch.ForeColor = Color.White;
			btnSaveSearch.Location = new Point(50, 378);
			btnSaveSearch.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnSaveSearch.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnSaveSearch.MouseOverBorderWidth = 2;
			btnSaveSearch.MouseOverForeColor = Color.White;
			btnSaveSearch.Name = "btnSaveSearch";
			btnSaveSearch.Size = new Size(91, 23);
			btnSaveSearch.Style = RoButton.Styles.RoundCaps;
			btnSaveSearch.TabIndex = 133;
			btnSaveSearch.TemplateButton = null;
			btnSaveSearch.Text = "Save query";
			btnSaveSearch.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnSaveSearch.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnSaveSearch, "Save this search definition for later use");
			btnSaveSearch.Transparency = 255;
			btnSaveSearch.UseVisualStyleBackColor = false;
			btnSaveSearch.Click += btnSaveSearch_Click;
			// chkGlued
			chkGlued.BackColor = SystemColors.Control;
			chkGlued.Checked = false;
			chkGlued.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkGlued.ForeColor = SystemColors.ControlText;
			chkGlued.IrisColor = Color.DarkSlateGray;
			chkGlued.IrisWidth = 1;
			chkGlued.KeyholeBorderColor = Color.Black;
			chkGlued.KeyholeBorderWidth = 1;
			chkGlued.KeyholeColor = Color.White;
			chkGlued.KeyholeGap = 1;
			chkGlued.LampColorOffCenter = Color.DimGray;
			chkGlued.LampColorOffOutside = Color.DimGray;
			chkGlued.LampColorOnCenter = Color.LawnGreen;
			chkGlued.LampColorOnOutside = Color.LawnGreen;
			chkGlued.Location = new Point(147, 296);
			chkGlued.MouseOverBorderColor = Color.Gray;
			chkGlued.Name = "chkGlued";
			chkGlued.Size = new Size(74, 18);
			chkGlued.SlideRatio = 0.7;
			chkGlued.Style = RoSwitch.Styles.SwitchHorizontal;
			chkGlued.SwitchBorderColor = Color.Maroon;
			chkGlued.SwitchBorderWidth = 0;
			chkGlued.TabIndex = 131;
			chkGlued.TemplateSwitch = chkExpertMode;
			chkGlued.Text = "Show glued relation ways";
			tltControls.SetToolTip(chkGlued, "Show ");
			chkGlued.UseVisualStyleBackColor = false;
			chkGlued.Visible = false;
			// chkExpertMode
			chkExpertMode.BackColor = SystemColors.Control;
			chkExpertMode.Checked = false;
			chkExpertMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkExpertMode.ForeColor = SystemColors.ControlText;
			chkExpertMode.IrisColor = Color.DarkSlateGray;
			chkExpertMode.IrisWidth = 1;
			chkExpertMode.KeyholeBorderColor = Color.Black;
			chkExpertMode.KeyholeBorderWidth = 1;
			chkExpertMode.KeyholeColor = Color.White;
			chkExpertMode.KeyholeGap = 1;
			chkExpertMode.LampColorOffCenter = Color.DimGray;
			chkExpertMode.LampColorOffOutside = Color.DimGray;
			chkExpertMode.LampColorOnCenter = Color.LawnGreen;
			chkExpertMode.LampColorOnOutside = Color.LawnGreen;
			chkExpertMode.Location = new Point(55, 10);
			chkExpertMode.MouseOverBorderColor = Color.Gray;
			chkExpertMode.Name = "chkExpertMode";
			chkExpertMode.Size = new Size(123, 18);
			chkExpertMode.SlideRatio = 0.7;
			chkExpertMode.Style = RoSwitch.Styles.SwitchHorizontal;
			chkExpertMode.SwitchBorderColor = Color.Maroon;
			chkExpertMode.SwitchBorderWidth = 0;
			chkExpertMode.TabIndex = 121;
			chkExpertMode.TemplateSwitch = null;
			chkExpertMode.Text = "Advanced mode";
			tltControls.SetToolTip(chkExpertMode, "If not checked, you can only search for POIs by type or in combination with a name.\r\nIf checked, you are free to search for any OSM tag in the selected area by\r\ntyping a key and (optionally) a value.");
			chkExpertMode.UseVisualStyleBackColor = false;
			chkExpertMode.Click += chkExpertMode1_Click;
			// chkShowCenters
			chkShowCenters.BackColor = SystemColors.Control;
			chkShowCenters.Checked = false;
			chkShowCenters.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkShowCenters.ForeColor = SystemColors.ControlText;
			chkShowCenters.IrisColor = Color.DarkSlateGray;
			chkShowCenters.IrisWidth = 1;
			chkShowCenters.KeyholeBorderColor = Color.Black;
			chkShowCenters.KeyholeBorderWidth = 1;
			chkShowCenters.KeyholeColor = Color.White;
			chkShowCenters.KeyholeGap = 1;
			chkShowCenters.LampColorOffCenter = Color.DimGray;
			chkShowCenters.LampColorOffOutside = Color.DimGray;
			chkShowCenters.LampColorOnCenter = Color.LawnGreen;
			chkShowCenters.LampColorOnOutside = Color.LawnGreen;
			chkShowCenters.Location = new Point(3, 296);
			chkShowCenters.MouseOverBorderColor = Color.Gray;
			chkShowCenters.Name = "chkShowCenters";
			chkShowCenters.Size = new Size(138, 18);
			chkShowCenters.SlideRatio = 0.7;
			chkShowCenters.Style = RoSwitch.Styles.SwitchHorizontal;
			chkShowCenters.SwitchBorderColor = Color.Maroon;
			chkShowCenters.SwitchBorderWidth = 0;
			chkShowCenters.TabIndex = 127;
			chkShowCenters.TemplateSwitch = chkExpertMode;
			chkShowCenters.Text = "Show way markers";
			tltControls.SetToolTip(chkShowCenters, "Show way markers \r\non ways and relations");
			chkShowCenters.UseVisualStyleBackColor = false;
			chkShowCenters.Click += chkShowCenters_CheckedChanged;
			// chkIncludeRelations
			chkIncludeRelations.BackColor = SystemColors.Control;
			chkIncludeRelations.Checked = true;
			chkIncludeRelations.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkIncludeRelations.ForeColor = SystemColors.ControlText;
			chkIncludeRelations.IrisColor = Color.DarkSlateGray;
			chkIncludeRelations.IrisWidth = 1;
			chkIncludeRelations.KeyholeBorderColor = Color.Black;
			chkIncludeRelations.KeyholeBorderWidth = 1;
			chkIncludeRelations.KeyholeColor = Color.White;
			chkIncludeRelations.KeyholeGap = 1;
			chkIncludeRelations.LampColorOffCenter = Color.DimGray;
			chkIncludeRelations.LampColorOffOutside = Color.DimGray;
			chkIncludeRelations.LampColorOnCenter = Color.LawnGreen;
			chkIncludeRelations.LampColorOnOutside = Color.LawnGreen;
			chkIncludeRelations.Location = new Point(216, 247);
			chkIncludeRelations.MouseOverBorderColor = Color.Gray;
			chkIncludeRelations.Name = "chkIncludeRelations";
			chkIncludeRelations.Size = new Size(76, 18);
			chkIncludeRelations.SlideRatio = 0.7;
			chkIncludeRelations.Style = RoSwitch.Styles.SwitchHorizontal;
			chkIncludeRelations.SwitchBorderColor = Color.Maroon;
			chkIncludeRelations.SwitchBorderWidth = 0;
			chkIncludeRelations.TabIndex = 126;
			chkIncludeRelations.TemplateSwitch = chkExpertMode;
			chkIncludeRelations.Text = "Relations";
			tltControls.SetToolTip(chkIncludeRelations, "If checked before searching, the database is searched for relations.\r\nAfter the search, checking/unchecking this box displays or hides \r\nthe found relations on the map.");
			chkIncludeRelations.UseVisualStyleBackColor = false;
			chkIncludeRelations.Click += chkIncludeRelations_CheckedChanged;
			// chkIncludeWays
			chkIncludeWays.BackColor = SystemColors.Control;
			chkIncludeWays.Checked = true;
			chkIncludeWays.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkIncludeWays.ForeColor = SystemColors.ControlText;
			chkIncludeWays.IrisColor = Color.DarkSlateGray;
			chkIncludeWays.IrisWidth = 1;
			chkIncludeWays.KeyholeBorderColor = Color.Black;
			chkIncludeWays.KeyholeBorderWidth = 1;
			chkIncludeWays.KeyholeColor = Color.White;
			chkIncludeWays.KeyholeGap = 1;
			chkIncludeWays.LampColorOffCenter = Color.DimGray;
			chkIncludeWays.LampColorOffOutside = Color.DimGray;
			chkIncludeWays.LampColorOnCenter = Color.LawnGreen;
			chkIncludeWays.LampColorOnOutside = Color.LawnGreen;
			chkIncludeWays.Location = new Point(151, 247);
			chkIncludeWays.MouseOverBorderColor = Color.Gray;
			chkIncludeWays.Name = "chkIncludeWays";
			chkIncludeWays.Size = new Size(60, 18);
			chkIncludeWays.SlideRatio = 0.7;
			chkIncludeWays.Style = RoSwitch.Styles.SwitchHorizontal;
			chkIncludeWays.SwitchBorderColor = Color.Maroon;
			chkIncludeWays.SwitchBorderWidth = 0;
			chkIncludeWays.TabIndex = 125;
			chkIncludeWays.TemplateSwitch = chkExpertMode;
			chkIncludeWays.Text = "Ways";
			tltControls.SetToolTip(chkIncludeWays, "If checked before searching, the database is searched for ways.\r\nAfter the search, checking/unchecking this box displays or hides \r\nthe found ways on the map.");
			chkIncludeWays.UseVisualStyleBackColor = false;
			chkIncludeWays.Click += chkIncludeWays_CheckedChanged;
			// chkIncludeNodes
			chkIncludeNodes.BackColor = SystemColors.Control;
			chkIncludeNodes.Checked = true;
			chkIncludeNodes.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkIncludeNodes.ForeColor = SystemColors.ControlText;
			chkIncludeNodes.IrisColor = Color.DarkSlateGray;
			chkIncludeNodes.IrisWidth = 1;
			chkIncludeNodes.KeyholeBorderColor = Color.Black;
			chkIncludeNodes.KeyholeBorderWidth = 1;
			chkIncludeNodes.KeyholeColor = Color.White;
			chkIncludeNodes.KeyholeGap = 1;
			chkIncludeNodes.LampColorOffCenter = Color.DimGray;
			chkIncludeNodes.LampColorOffOutside = Color.DimGray;
			chkIncludeNodes.LampColorOnCenter = Color.LawnGreen;
			chkIncludeNodes.LampColorOnOutside = Color.LawnGreen;
			chkIncludeNodes.Location = new Point(87, 248);
			chkIncludeNodes.MouseOverBorderColor = Color.Gray;
			chkIncludeNodes.Name = "chkIncludeNodes";
			chkIncludeNodes.Size = new Size(60, 18);
			chkIncludeNodes.SlideRatio = 0.7;
			chkIncludeNodes.Style = RoSwitch.Styles.SwitchHorizontal;
			chkIncludeNodes.SwitchBorderColor = Color.Maroon;
			chkIncludeNodes.SwitchBorderWidth = 0;
			chkIncludeNodes.TabIndex = 124;
			chkIncludeNodes.TemplateSwitch = chkExpertMode;
			chkIncludeNodes.Text = "Nodes";
			tltControls.SetToolTip(chkIncludeNodes, "If checked before searching, the database is searched for nodes.\r\nAfter the search, checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			chkIncludeNodes.UseVisualStyleBackColor = false;
			chkIncludeNodes.Click += chkIncludeNodes_CheckedChanged;
			// chkKeepResults
			chkKeepResults.BackColor = SystemColors.Control;
			chkKeepResults.Checked = false;
			chkKeepResults.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkKeepResults.ForeColor = SystemColors.ControlText;
			chkKeepResults.IrisColor = Color.DarkSlateGray;
			chkKeepResults.IrisWidth = 1;
			chkKeepResults.KeyholeBorderColor = Color.Black;
			chkKeepResults.KeyholeBorderWidth = 1;
			chkKeepResults.KeyholeColor = Color.White;
			chkKeepResults.KeyholeGap = 1;
			chkKeepResults.LampColorOffCenter = Color.DimGray;
			chkKeepResults.LampColorOffOutside = Color.DimGray;
			chkKeepResults.LampColorOnCenter = Color.LawnGreen;
			chkKeepResults.LampColorOnOutside = Color.LawnGreen;
			chkKeepResults.Location = new Point(174, 162);
			chkKeepResults.MouseOverBorderColor = Color.Gray;
			chkKeepResults.Name = "chkKeepResults";
			chkKeepResults.Size = new Size(108, 18);
			chkKeepResults.SlideRatio = 0.7;
			chkKeepResults.Style = RoSwitch.Styles.SwitchHorizontal;
			chkKeepResults.SwitchBorderColor = Color.Maroon;
			chkKeepResults.SwitchBorderWidth = 0;
			chkKeepResults.TabIndex = 122;
			chkKeepResults.TemplateSwitch = chkExpertMode;
			chkKeepResults.Text = "Keep results";
			tltControls.SetToolTip(chkKeepResults, "Keeps the results from previous search actions on the map\r\nand in the list when you perform a new search.");
			chkKeepResults.UseVisualStyleBackColor = false;
			// btnUndo
			btnUndo.AutoSizeFont = false;
			btnUndo.BackColor = Color.FromArgb(130, 160, 180);
			btnUndo.BackgroundImageLayout = ImageLayout.None;
			btnUndo.BackImageScale = 100F;
			btnUndo.BorderColor = Color.FromArgb(80, 100, 120);
			btnUndo.BorderWidth = 2;
			btnUndo.CornerRadius = 8;
			btnUndo.FlatAppearance.BorderColor = Color.Gray;
			btnUndo.FlatStyle = FlatStyle.Flat;
			btnUndo.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnUndo.FocussedBorderColor = Color.Silver;
			btnUndo.FocussedBorderWidth = 2;
			btnUndo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnUndo.ForeColor = Color.White;
			btnUndo.Location = new Point(5, 221);
			btnUndo.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnUndo.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnUndo.MouseOverBorderWidth = 2;
			btnUndo.MouseOverForeColor = Color.White;
			btnUndo.Name = "btnUndo";
			btnUndo.Size = new Size(76, 23);
			btnUndo.Style = RoButton.Styles.RoundCaps;
			btnUndo.TabIndex = 7;
			btnUndo.TemplateButton = btnSearch;
			btnUndo.Text = "Undo";
			btnUndo.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnUndo.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnUndo, "Start searching map elements");
			btnUndo.Transparency = 255;
			btnUndo.UseVisualStyleBackColor = false;
			btnUndo.Visible = false;
			btnUndo.Click += btnUndo_Click;
			// btnSearch
			btnSearch.AutoSizeFont = false;
			btnSearch.BackColor = Color.FromArgb(130, 160, 180);
			btnSearch.BackgroundImageLayout = ImageLayout.None;
			btnSearch.BackImageScale = 100F;
			btnSearch.BorderColor = Color.FromArgb(80, 100, 120);
			btnSearch.BorderWidth = 2;
			btnSearch.CornerRadius = 8;
			btnSearch.FlatAppearance.BorderColor = Color.Gray;
			btnSearch.FlatStyle = FlatStyle.Flat;
			btnSearch.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnSearch.FocussedBorderColor = Color.Silver;
			btnSearch.FocussedBorderWidth = 2;
			btnSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnSearch.ForeColor = Color.White;
			btnSearch.Location = new Point(5, 185);
			btnSearch.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnSearch.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnSearch.MouseOverBorderWidth = 2;
			btnSearch.MouseOverForeColor = Color.White;
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new Size(76, 23);
			btnSearch.Style = RoButton.Styles.RoundCaps;
			btnSearch.TabIndex = 4;
			btnSearch.TemplateButton = null;
			btnSearch.Text = "Search";
			btnSearch.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnSearch.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnSearch, "Start searching map elements");
			btnSearch.Transparency = 255;
			btnSearch.UseVisualStyleBackColor = false;
			btnSearch.Click += BtnSearchClick;
			// btnShowAllFeatures
			btnShowAllFeatures.AutoSizeFont = false;
			btnShowAllFeatures.BackColor = Color.FromArgb(130, 160, 180);
			btnShowAllFeatures.BackgroundImageLayout = ImageLayout.Zoom;
			btnShowAllFeatures.BackImageScale = 100F;
			btnShowAllFeatures.BorderColor = Color.FromArgb(80, 100, 120);
			btnShowAllFeatures.BorderWidth = 2;
			btnShowAllFeatures.CornerRadius = 8;
			btnShowAllFeatures.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnShowAllFeatures.FocussedBorderColor = Color.Silver;
			btnShowAllFeatures.FocussedBorderWidth = 2;
			btnShowAllFeatures.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnShowAllFeatures.ForeColor = Color.White;
			btnShowAllFeatures.Location = new Point(107, 221);
			btnShowAllFeatures.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnShowAllFeatures.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnShowAllFeatures.MouseOverBorderWidth = 2;
			btnShowAllFeatures.MouseOverForeColor = Color.White;
			btnShowAllFeatures.Name = "btnShowAllFeatures";
			btnShowAllFeatures.Size = new Size(142, 23);
			btnShowAllFeatures.Style = RoButton.Styles.RoundCaps;
			btnShowAllFeatures.TabIndex = 8;
			btnShowAllFeatures.TemplateButton = btnSearch;
			btnShowAllFeatures.Text = "Show all map features";
			btnShowAllFeatures.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnShowAllFeatures.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnShowAllFeatures, "Shows all map features in the selected area");
			btnShowAllFeatures.Transparency = 255;
			btnShowAllFeatures.UseVisualStyleBackColor = false;
			btnShowAllFeatures.Visible = false;
			btnShowAllFeatures.Click += btnShowAllFeatures_Click;
			// btnClose
			btnClose.AutoSizeFont = false;
			btnClose.BackColor = Color.FromArgb(130, 160, 180);
			btnClose.BackgroundImageLayout = ImageLayout.Zoom;
			btnClose.BackImageScale = 100F;
			btnClose.BorderColor = Color.FromArgb(80, 100, 120);
			btnClose.BorderWidth = 2;
			btnClose.CornerRadius = 8;
			btnClose.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnClose.FocussedBorderColor = Color.Silver;
			btnClose.FocussedBorderWidth = 2;
			btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnClose.ForeColor = Color.White;
			btnClose.Location = new Point(174, 185);
			btnClose.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnClose.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnClose.MouseOverBorderWidth = 2;
			btnClose.MouseOverForeColor = Color.White;
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(75, 23);
			btnClose.Style = RoButton.Styles.RoundCaps;
			btnClose.TabIndex = 6;
			btnClose.TemplateButton = btnSearch;
			btnClose.Text = "Close";
			btnClose.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnClose.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnClose, "Close this window");
			btnClose.Transparency = 255;
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += BtnCloseClick;
			// btnClearResults
			btnClearResults.AutoSizeFont = false;
			btnClearResults.BackColor = Color.FromArgb(130, 160, 180);
			btnClearResults.BackgroundImageLayout = ImageLayout.Zoom;
			btnClearResults.BackImageScale = 100F;
			btnClearResults.BorderColor = Color.FromArgb(80, 100, 120);
			btnClearResults.BorderWidth = 2;
			btnClearResults.CornerRadius = 8;
			btnClearResults.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnClearResults.FocussedBorderColor = Color.Silver;
			btnClearResults.FocussedBorderWidth = 2;
			btnClearResults.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnClearResults.ForeColor = Color.White;
			btnClearResults.Location = new Point(90, 185);
			btnClearResults.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnClearResults.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnClearResults.MouseOverBorderWidth = 2;
			btnClearResults.MouseOverForeColor = Color.White;
			btnClearResults.Name = "btnClearResults";
			btnClearResults.Size = new Size(75, 23);
			btnClearResults.Style = RoButton.Styles.RoundCaps;
			btnClearResults.TabIndex = 5;
			btnClearResults.TemplateButton = btnSearch;
			btnClearResults.Text = "Clear results";
			btnClearResults.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnClearResults.TextAlignVertical = RoButton.AlignmentV.Center;
			tltControls.SetToolTip(btnClearResults, "Clears the results from the map and the list.");
			btnClearResults.Transparency = 255;
			btnClearResults.UseVisualStyleBackColor = false;
			btnClearResults.Click += BtnClearResultsClick;
			// lblKey1
			lblKey1.AutoSize = true;
			lblKey1.Location = new Point(66, 6);
			lblKey1.Name = "lblKey1";
			lblKey1.Size = new Size(25, 13);
			lblKey1.TabIndex = 76;
			lblKey1.Text = "Key";
			lblKey1.Visible = false;
			// lblValue1
			lblValue1.Location = new Point(48, 26);
			lblValue1.Name = "lblValue1";
			lblValue1.Size = new Size(45, 19);
			lblValue1.TabIndex = 77;
			lblValue1.Text = "Feature";
			lblValue1.TextAlign = ContentAlignment.TopRight;
			// lblKey2
			lblKey2.AutoSize = true;
			lblKey2.Location = new Point(66, 5);
			lblKey2.Name = "lblKey2";
			lblKey2.Size = new Size(25, 13);
			lblKey2.TabIndex = 78;
			lblKey2.Text = "Key";
			lblKey2.Visible = false;
			// lblValue2
			lblValue2.Location = new Point(56, 28);
			lblValue2.Name = "lblValue2";
			lblValue2.Size = new Size(35, 13);
			lblValue2.TabIndex = 79;
			lblValue2.Text = "Name";
			lblValue2.TextAlign = ContentAlignment.TopRight;
			// cmbCondition
			cmbCondition.BackColor = Color.WhiteSmoke;
			cmbCondition.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbCondition.FlatStyle = FlatStyle.Popup;
			cmbCondition.FormattingEnabled = true;
			cmbCondition.Location = new Point(55, 85);
			cmbCondition.Name = "cmbCondition";
			cmbCondition.Size = new Size(56, 21);
			cmbCondition.TabIndex = 1;
			cmbCondition.SelectedIndexChanged += cmbCondition_SelectedIndexChanged;
			// txbK1
			txbK1.Location = new Point(94, 2);
			txbK1.Name = "txbK1";
			txbK1.Size = new Size(132, 20);
			txbK1.TabIndex = 0;
			txbK1.TextChanged += txbK1_TextChanged;
			txbK1.Enter += txbK1_Enter;
			txbK1.KeyDown += txbK1_KeyDown;
			txbK1.MouseLeave += txbK1_MouseLeave;
			// txbK2
			txbK2.Location = new Point(94, 2);
			txbK2.Name = "txbK2";
			txbK2.Size = new Size(132, 20);
			txbK2.TabIndex = 0;
			txbK2.TextChanged += txbK2_TextChanged;
			txbK2.Enter += txbK2_Enter;
			txbK2.KeyDown += txbK2_KeyDown;
			txbK2.MouseLeave += txbK2_MouseLeave;
			// pnlTag1
			pnlTag1.BackColor = Color.Gainsboro;
			pnlTag1.Controls.Add(btnPaste1);
			pnlTag1.Controls.Add(btnTagFinder1);
			pnlTag1.Controls.Add(btnClearBlock1);
			pnlTag1.Controls.Add(abtnV1);
			pnlTag1.Controls.Add(abtnK1);
			pnlTag1.Controls.Add(txbK1);
			pnlTag1.Controls.Add(lblKey1);
			pnlTag1.Controls.Add(txbV1);
			pnlTag1.Controls.Add(lblValue1);
			pnlTag1.Controls.Add(lblColor);
			pnlTag1.Controls.Add(pxbMarkerColor1);
			pnlTag1.Location = new Point(4, 32);
			pnlTag1.Name = "pnlTag1";
			pnlTag1.Size = new Size(290, 47);
			pnlTag1.TabIndex = 94;
			pnlTag1.Click += pnlTag1_Click;
			pnlTag1.Paint += pnlTag1_Paint;
			pnlTag1.MouseEnter += pnlTag1_MouseEnter;
			// abtnV1
			abtnV1.ArrowHostTextBox = txbV1;
			abtnV1.ArrowMenuIsVisible = false;
			abtnV1.BackColor = Color.White;
			abtnV1.BackgroundImage = (Image)resources.GetObject("abtnV1.BackgroundImage");
			abtnV1.BackgroundImageLayout = ImageLayout.Stretch;
			abtnV1.FlatAppearance.BorderColor = Color.Gray;
			abtnV1.FlatAppearance.BorderSize = 0;
			abtnV1.FlatStyle = FlatStyle.Flat;
			abtnV1.Location = new Point(207, 26);
			abtnV1.Name = "abtnV1";
			abtnV1.Size = new Size(18, 18);
			abtnV1.TabIndex = 85;
			abtnV1.UseVisualStyleBackColor = false;
			abtnV1.Click += abtnV1_Click;
			// abtnK1
			abtnK1.ArrowHostTextBox = txbK1;
			abtnK1.ArrowMenuIsVisible = false;
			abtnK1.BackColor = Color.White;
			abtnK1.BackgroundImage = (Image)resources.GetObject("abtnK1.BackgroundImage");
			abtnK1.BackgroundImageLayout = ImageLayout.Stretch;
			abtnK1.FlatAppearance.BorderColor = Color.Gray;
			abtnK1.FlatAppearance.BorderSize = 0;
			abtnK1.FlatStyle = FlatStyle.Flat;
			abtnK1.Location = new Point(207, 3);
			abtnK1.Name = "abtnK1";
			abtnK1.Size = new Size(18, 18);
			abtnK1.TabIndex = 90;
			abtnK1.UseVisualStyleBackColor = false;
			abtnK1.Click += abtnK1_Click;
			// lblColor
			lblColor.AutoSize = true;
			lblColor.Location = new Point(3, 3);
			lblColor.Name = "lblColor";
			lblColor.Size = new Size(31, 13);
			lblColor.TabIndex = 98;
			lblColor.Text = "Color";
			// pnlTag2
			pnlTag2.BackColor = Color.Gainsboro;
			pnlTag2.Controls.Add(lblColor2);
			pnlTag2.Controls.Add(pxbMarkerColor2);
			pnlTag2.Controls.Add(btnPaste2);
			pnlTag2.Controls.Add(btnTagFinder2);
			pnlTag2.Controls.Add(btnClearBlock2);
			pnlTag2.Controls.Add(abtnV2);
			pnlTag2.Controls.Add(abtnK2);
			pnlTag2.Controls.Add(txbV2);
			pnlTag2.Controls.Add(lblKey2);
			pnlTag2.Controls.Add(lblValue2);
			pnlTag2.Controls.Add(txbK2);
			pnlTag2.Location = new Point(5, 111);
			pnlTag2.Name = "pnlTag2";
			pnlTag2.Size = new Size(290, 47);
			pnlTag2.TabIndex = 95;
			pnlTag2.Click += pnlTag2_Click;
			pnlTag2.MouseEnter += pnlTag2_MouseEnter;
			// lblColor2
			lblColor2.AutoSize = true;
			lblColor2.Location = new Point(2, 4);
			lblColor2.Name = "lblColor2";
			lblColor2.Size = new Size(31, 13);
			lblColor2.TabIndex = 118;
			lblColor2.Text = "Color";
			lblColor2.Visible = false;
			// abtnV2
			abtnV2.ArrowHostTextBox = txbV2;
			abtnV2.ArrowMenuIsVisible = false;
			abtnV2.BackColor = Color.White;
			abtnV2.BackgroundImage = (Image)resources.GetObject("abtnV2.BackgroundImage");
			abtnV2.BackgroundImageLayout = ImageLayout.Stretch;
			abtnV2.FlatAppearance.BorderColor = Color.Gray;
			abtnV2.FlatAppearance.BorderSize = 0;
			abtnV2.FlatStyle = FlatStyle.Flat;
			abtnV2.Location = new Point(206, 26);
			abtnV2.Name = "abtnV2";
			abtnV2.Size = new Size(18, 18);
			abtnV2.TabIndex = 92;
			abtnV2.UseVisualStyleBackColor = false;
			abtnV2.Click += abtnV2_Click;
			// abtnK2
			abtnK2.ArrowHostTextBox = txbK2;
			abtnK2.ArrowMenuIsVisible = false;
			abtnK2.BackColor = Color.White;
			abtnK2.BackgroundImage = (Image)resources.GetObject("abtnK2.BackgroundImage");
			abtnK2.BackgroundImageLayout = ImageLayout.Stretch;
			abtnK2.FlatAppearance.BorderColor = Color.Gray;
			abtnK2.FlatAppearance.BorderSize = 0;
			abtnK2.FlatStyle = FlatStyle.Flat;
			abtnK2.Location = new Point(206, 3);
			abtnK2.Name = "abtnK2";
			abtnK2.Size = new Size(18, 18);
			abtnK2.TabIndex = 91;
			abtnK2.UseVisualStyleBackColor = false;
			abtnK2.Click += abtnK2_Click;
			// txbNearDistance
			txbNearDistance.Location = new Point(113, 85);
			txbNearDistance.Name = "txbNearDistance";
			txbNearDistance.Size = new Size(40, 20);
			txbNearDistance.TabIndex = 0;
			txbNearDistance.Visible = false;
			// lblNearDistanceUnit
			lblNearDistanceUnit.AutoSize = true;
			lblNearDistanceUnit.Location = new Point(156, 89);
			lblNearDistanceUnit.Margin = new Padding(0, 0, 3, 0);
			lblNearDistanceUnit.Name = "lblNearDistanceUnit";
			lblNearDistanceUnit.Size = new Size(41, 13);
			lblNearDistanceUnit.TabIndex = 97;
			lblNearDistanceUnit.Text = "m. from";
			lblNearDistanceUnit.Visible = false;
			// lblInclude
			lblInclude.AutoSize = true;
			lblInclude.Location = new Point(7, 250);
			lblInclude.Name = "lblInclude";
			lblInclude.Size = new Size(75, 13);
			lblInclude.TabIndex = 9;
			lblInclude.Text = "Include+Show";
			lblInclude.Visible = false;
			// prbSearching
			prbSearching.ForeColor = Color.Lime;
			prbSearching.Location = new Point(6, 211);
			prbSearching.Maximum = 250;
			prbSearching.Name = "prbSearching";
			prbSearching.Size = new Size(250, 4);
			prbSearching.Step = 1;
			prbSearching.Style = ProgressBarStyle.Continuous;
			prbSearching.TabIndex = 107;
			prbSearching.Visible = false;
			// tmrProgressBar
			tmrProgressBar.Tick += tmrProgressBar_Tick;
			// bgwSearchOverpass
			bgwSearchOverpass.WorkerSupportsCancellation = true;
			// dgvFeatures
			dgvFeatures.AllowUserToAddRows = false;
			dgvFeatures.AllowUserToDeleteRows = false;
			dgvFeatures.AllowUserToResizeColumns = false;
			dgvFeatures.AllowUserToResizeRows = false;
			dgvFeatures.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvFeatures.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvFeatures.ColumnHeadersVisible = false;
			dgvFeatures.Columns.AddRange(new DataGridViewColumn[] { run, text });
			dgvFeatures.Location = new Point(5, 320);
			dgvFeatures.MultiSelect = false;
			dgvFeatures.Name = "dgvFeatures";
			dgvFeatures.ReadOnly = true;
			dgvFeatures.RowHeadersVisible = false;
			dgvFeatures.RowTemplate.Height = 20;
			dgvFeatures.RowTemplate.ReadOnly = true;
			dgvFeatures.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvFeatures.Size = new Size(293, 4);
			dgvFeatures.TabIndex = 13;
			dgvFeatures.Visible = false;
			dgvFeatures.SelectionChanged += dgvfeaturesSelectedIndexChanged;
			dgvFeatures.DoubleClick += dgvFeatures_DoubleClick;
			dgvFeatures.MouseClick += dgvFeatures_MouseClick;
			dgvFeatures.MouseEnter += dgvFeatures_Enter;
			dgvFeatures.MouseLeave += dgvFeatures_Leave;
			dgvFeatures.MouseUp += dgvFeatures_MouseUp;
			// run
			run.HeaderText = "#";
			run.MinimumWidth = 12;
			run.Name = "run";
			run.ReadOnly = true;
			run.Width = 20;
			// text
			text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			text.HeaderText = "Feature";
			text.Name = "text";
			text.ReadOnly = true;
			// txbSearchName
			txbSearchName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			txbSearchName.Location = new Point(79, 354);
			txbSearchName.Name = "txbSearchName";
			txbSearchName.Size = new Size(211, 20);
			txbSearchName.TabIndex = 135;
			// lblSearchName
			lblSearchName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblSearchName.AutoSize = true;
			lblSearchName.Location = new Point(9, 357);
			lblSearchName.Name = "lblSearchName";
			lblSearchName.Size = new Size(64, 13);
			lblSearchName.TabIndex = 136;
			lblSearchName.Text = "Query name";
			// btnImport
			btnImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnImport.AutoSizeFont = false;
			btnImport.BackColor = Color.FromArgb(130, 160, 180);
			btnImport.BackgroundImageLayout = ImageLayout.None;
			btnImport.BackImageScale = 100F;
			btnImport.BorderColor = Color.FromArgb(80, 100, 120);
			btnImport.BorderWidth = 2;
			btnImport.CornerRadius = 8;
			btnImport.FlatAppearance.BorderColor = Color.Gray;
			btnImport.FlatStyle = FlatStyle.Flat;
			btnImport.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnImport.FocussedBorderColor = Color.Silver;
			btnImport.FocussedBorderWidth = 2;
			btnImport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnImport.ForeColor = Color.White;
			btnImport.Location = new Point(232, 293);
			btnImport.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnImport.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnImport.MouseOverBorderWidth = 2;
			btnImport.MouseOverForeColor = Color.White;
			btnImport.Name = "btnImport";
			btnImport.Size = new Size(60, 23);
			btnImport.Style = RoButton.Styles.RoundCaps;
			btnImport.TabIndex = 132;
			btnImport.TemplateButton = null;
			btnImport.Text = "Import";
			btnImport.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnImport.TextAlignVertical = RoButton.AlignmentV.Center;
			btnImport.Transparency = 255;
			btnImport.UseVisualStyleBackColor = false;
			btnImport.Click += btnImport_Click;
			// btnExport
			btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnExport.AutoSizeFont = false;
			btnExport.BackColor = Color.FromArgb(130, 160, 180);
			btnExport.BackgroundImageLayout = ImageLayout.None;
			btnExport.BackImageScale = 100F;
			btnExport.BorderColor = Color.FromArgb(80, 100, 120);
			btnExport.BorderWidth = 2;
			btnExport.CornerRadius = 8;
			btnExport.FlatAppearance.BorderColor = Color.Gray;
			btnExport.FlatStyle = FlatStyle.Flat;
			btnExport.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnExport.FocussedBorderColor = Color.Silver;
			btnExport.FocussedBorderWidth = 2;
			btnExport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnExport.ForeColor = Color.White;
			btnExport.Location = new Point(232, 267);
			btnExport.MouseOverBackColor = Color.FromArgb(100, 120, 160);
			btnExport.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnExport.MouseOverBorderWidth = 2;
			btnExport.MouseOverForeColor = Color.White;
			btnExport.Name = "btnExport";
			btnExport.Size = new Size(60, 23);
			btnExport.Style = RoButton.Styles.RoundCaps;
			btnExport.TabIndex = 130;
			btnExport.TemplateButton = null;
			btnExport.Text = "Export";
			btnExport.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnExport.TextAlignVertical = RoButton.AlignmentV.Center;
			btnExport.Transparency = 255;
			btnExport.UseVisualStyleBackColor = false;
			btnExport.Visible = false;
			btnExport.Click += btnExport_Click;
			// chkInfoBoxAuto
			chkInfoBoxAuto.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkInfoBoxAuto.BackColor = SystemColors.Control;
			chkInfoBoxAuto.Checked = false;
			chkInfoBoxAuto.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkInfoBoxAuto.ForeColor = SystemColors.ControlText;
			chkInfoBoxAuto.IrisColor = Color.DarkSlateGray;
			chkInfoBoxAuto.IrisWidth = 1;
			chkInfoBoxAuto.KeyholeBorderColor = Color.Black;
			chkInfoBoxAuto.KeyholeBorderWidth = 1;
			chkInfoBoxAuto.KeyholeColor = Color.White;
			chkInfoBoxAuto.KeyholeGap = 1;
			chkInfoBoxAuto.LampColorOffCenter = Color.DimGray;
			chkInfoBoxAuto.LampColorOffOutside = Color.DimGray;
			chkInfoBoxAuto.LampColorOnCenter = Color.LawnGreen;
			chkInfoBoxAuto.LampColorOnOutside = Color.LawnGreen;
			chkInfoBoxAuto.Location = new Point(126, 331);
			chkInfoBoxAuto.MouseOverBorderColor = Color.Gray;
			chkInfoBoxAuto.Name = "chkInfoBoxAuto";
			chkInfoBoxAuto.Size = new Size(105, 18);
			chkInfoBoxAuto.SlideRatio = 0.7;
			chkInfoBoxAuto.Style = RoSwitch.Styles.SwitchHorizontal;
			chkInfoBoxAuto.SwitchBorderColor = Color.Maroon;
			chkInfoBoxAuto.SwitchBorderWidth = 0;
			chkInfoBoxAuto.TabIndex = 129;
			chkInfoBoxAuto.TemplateSwitch = chkExpertMode;
			chkInfoBoxAuto.Text = "Auto hide";
			chkInfoBoxAuto.UseVisualStyleBackColor = false;
			chkInfoBoxAuto.Click += chkInfoBoxAuto_CheckedChanged;
			// chkInfoBox
			chkInfoBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkInfoBox.BackColor = SystemColors.Control;
			chkInfoBox.Checked = false;
			chkInfoBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkInfoBox.ForeColor = SystemColors.ControlText;
			chkInfoBox.IrisColor = Color.DarkSlateGray;
			chkInfoBox.IrisWidth = 1;
			chkInfoBox.KeyholeBorderColor = Color.Black;
			chkInfoBox.KeyholeBorderWidth = 1;
			chkInfoBox.KeyholeColor = Color.White;
			chkInfoBox.KeyholeGap = 1;
			chkInfoBox.LampColorOffCenter = Color.DimGray;
			chkInfoBox.LampColorOffOutside = Color.DimGray;
			chkInfoBox.LampColorOnCenter = Color.LawnGreen;
			chkInfoBox.LampColorOnOutside = Color.LawnGreen;
			chkInfoBox.Location = new Point(6, 331);
			chkInfoBox.MouseOverBorderColor = Color.Gray;
			chkInfoBox.Name = "chkInfoBox";
			chkInfoBox.Size = new Size(105, 18);
			chkInfoBox.SlideRatio = 0.7;
			chkInfoBox.Style = RoSwitch.Styles.SwitchHorizontal;
			chkInfoBox.SwitchBorderColor = Color.Maroon;
			chkInfoBox.SwitchBorderWidth = 0;
			chkInfoBox.TabIndex = 128;
			chkInfoBox.TemplateSwitch = chkExpertMode;
			chkInfoBox.Text = "Show info box";
			chkInfoBox.UseVisualStyleBackColor = false;
			chkInfoBox.Click += chkInfoBox_CheckedChanged;
			// chkShowBothFeatures
			chkShowBothFeatures.BackColor = SystemColors.Control;
			chkShowBothFeatures.Checked = false;
			chkShowBothFeatures.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkShowBothFeatures.ForeColor = SystemColors.ControlText;
			chkShowBothFeatures.IrisColor = Color.DarkSlateGray;
			chkShowBothFeatures.IrisWidth = 1;
			chkShowBothFeatures.KeyholeBorderColor = Color.Black;
			chkShowBothFeatures.KeyholeBorderWidth = 1;
			chkShowBothFeatures.KeyholeColor = Color.White;
			chkShowBothFeatures.KeyholeGap = 1;
			chkShowBothFeatures.LampColorOffCenter = Color.DimGray;
			chkShowBothFeatures.LampColorOffOutside = Color.DimGray;
			chkShowBothFeatures.LampColorOnCenter = Color.LawnGreen;
			chkShowBothFeatures.LampColorOnOutside = Color.LawnGreen;
			chkShowBothFeatures.Location = new Point(11, 162);
			chkShowBothFeatures.MouseOverBorderColor = Color.Gray;
			chkShowBothFeatures.Name = "chkShowBothFeatures";
			chkShowBothFeatures.Size = new Size(136, 18);
			chkShowBothFeatures.SlideRatio = 0.7;
			chkShowBothFeatures.Style = RoSwitch.Styles.SwitchHorizontal;
			chkShowBothFeatures.SwitchBorderColor = Color.Maroon;
			chkShowBothFeatures.SwitchBorderWidth = 0;
			chkShowBothFeatures.TabIndex = 123;
			chkShowBothFeatures.TemplateSwitch = chkExpertMode;
			chkShowBothFeatures.Text = "Show both features";
			chkShowBothFeatures.UseVisualStyleBackColor = false;
			chkShowBothFeatures.Click += chkShowBothFeatures_CheckedChanged;
			// Overpass
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImageLayout = ImageLayout.Zoom;
			ClientSize = new Size(306, 405);
			Controls.Add(lblSearchName);
			Controls.Add(txbSearchName);
			Controls.Add(btnOpenSearch);
			Controls.Add(btnSaveSearch);
			Controls.Add(btnImport);
			Controls.Add(chkGlued);
			Controls.Add(btnExport);
			Controls.Add(chkInfoBoxAuto);
			Controls.Add(chkInfoBox);
			Controls.Add(chkShowCenters);
			Controls.Add(chkIncludeRelations);
			Controls.Add(chkIncludeWays);
			Controls.Add(chkIncludeNodes);
			Controls.Add(chkShowBothFeatures);
			Controls.Add(chkKeepResults);
			Controls.Add(chkExpertMode);
			Controls.Add(btnUndo);
			Controls.Add(dgvFeatures);
			Controls.Add(btnShowAllFeatures);
			Controls.Add(btnClose);
			Controls.Add(btnClearResults);
			Controls.Add(btnSearch);
			Controls.Add(prbSearching);
			Controls.Add(lblInclude);
			Controls.Add(lblNearDistanceUnit);
			Controls.Add(txbNearDistance);
			Controls.Add(pnlTag2);
			Controls.Add(pnlTag1);
			Controls.Add(cmbCondition);
			Controls.Add(pxbInfo);
			Controls.Add(lblResults);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MaximumSize = new Size(500, 600);
			MinimizeBox = false;
			MinimumSize = new Size(322, 444);
			Name = "Overpass";
			StartPosition = FormStartPosition.Manual;
			Text = "Explore OpenStreetMap features";
			TopMost = true;
			FormClosing += Overpass_FormClosing;
			Shown += Overpass_Shown;
			ResizeBegin += Overpass_ResizeBegin;
			ResizeEnd += Overpass_ResizeEnd;
			Click += Overpass_Click;
			MouseEnter += Overpass_MouseEnter;
			Move += Overpass_Move;
			((ISupportInitialize)pxbInfo).EndInit();
			((ISupportInitialize)pxbMarkerColor1).EndInit();
			((ISupportInitialize)pxbMarkerColor2).EndInit();
			pnlTag1.ResumeLayout(false);
			pnlTag1.PerformLayout();
			pnlTag2.ResumeLayout(false);
			pnlTag2.PerformLayout();
			((ISupportInitialize)dgvFeatures).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}

}// end of namespace
