/*
 * Reads an .osm, .gpx or .mobc XML file and puts its features on the map as a new query result.
 * The import button resets the per-import state, raises MainForm.OsmQueryNr and hands the root
 * element to one reader chosen by the extension. Each reader turns elements into addNode, addWay
 * or addRelation calls. These draw lines and polygons through makeLine and makeSurface and pass
 * every marker to placeMarker, which adds it to its overlay and to MainForm.OsmMarkerList and
 * counts it. After reading, the new entries are appended to an open Overpass result grid and the
 * map zooms to all imported points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GMap.NET;
using GMap.NET.WindowsForms;
using velmelix;

namespace ValteLor
{
	/// <summary>
	/// Counterpart of ExportOsmData: reads a .osm, .gpx or .mobc file as ExportOsmData writes it and
	/// puts its features on the map as one more query result, with the overlays, marker bitmaps and
	/// OsmMarkerList that the Overpass search uses. Nodes, GPX waypoints and map points become node
	/// markers; ways, GPX tracks, map lines and map polygons become lines or areas with a centre
	/// marker; relations (.osm only) become their member lines and areas with a centre marker.
	/// Tags are read from tag elements or from "key = value" lines in the description.
	/// </summary>
	public class ImportOsmData : Form
	{
		/// <summary>
		/// Per-import state set by btnImport_Click and read by the helpers, so every feature of one
		/// file gets the same colour, bitmaps and tooltip mode.
		/// </summary>
		private Color colour;
		private Bitmap bmpNode;
		private Bitmap bmpWayLine;
		private Bitmap bmpWayArea;
		private Bitmap bmpRelation;
		private MarkerTooltipMode tooltipMode;
		/// <summary>
		/// Markers placed in this run. Only placeMarker raises it, so it equals the number of
		/// entries added to MainForm.OsmMarkerList.
		/// </summary>
		private int imported;
		/// <summary>
		/// Every drawn point of this run, used by zoomToImport for the bounding box.
		/// </summary>
		private List<PointLatLng> allPoints = new List<PointLatLng>();

		public ImportOsmData()
		{
			InitializeComponent();
		}

		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "OSM data (*.osm, *.gpx, *.mobc)|*.osm;*.gpx;*.mobc|All files (*.*)|*.*";
			if (Directory.Exists(MainForm.tracksFolder)) dlg.InitialDirectory = MainForm.tracksFolder;
			if (dlg.ShowDialog() == DialogResult.OK) txbFile.Text = dlg.FileName;
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			if (!File.Exists(txbFile.Text))
			{
				infoBox.Display("File not found: " + txbFile.Text);
				return;
			}
			string extension = Path.GetExtension(txbFile.Text).ToLower();
			if (extension != ".osm" && extension != ".gpx" && extension != ".mobc")
			{
				infoBox.Display("Choose a .osm, .gpx or .mobc file, please");
				return;
			}
			// Colour and bitmaps are taken fresh on each import, so a colour change in the main
			// form between imports shows in the next one.
			colour = MainForm.CurrentMarkerColor1;
			bmpNode = MakeGraphic.OsmMarker("nd", colour);
			bmpWayLine = MakeGraphic.OsmMarker("wl", colour);
			bmpWayArea = MakeGraphic.OsmMarker("wa", colour);
			bmpRelation = MakeGraphic.OsmMarker("rc", colour);
			tooltipMode = MainForm.ShowObjectTips ? MarkerTooltipMode.OnMouseOver : MarkerTooltipMode.Never;
			imported = 0;
			allPoints.Clear();
			// A new query number per import, so makeSurface, makeLine and placeMarker stamp all
			// features of this file with one id.
			MainForm.OsmQueryNr++;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(txbFile.Text);
				XmlElement root = doc.DocumentElement;
				switch (extension)
				{
					case ".osm": readOsm(root); break;
					case ".gpx": readGpx(root); break;
					default: readMobc(root); break;
				}
			}
			catch (Exception ex)
			{
				// Features placed before an exception stay on the map and in the count; the result
				// line, grid update and zoom below still run for them.
				infoBox.Display("Cannot read " + txbFile.Text + ":\n" + ex.Message, "Import");
			}
			lblResult.Text = imported.ToString() + " objects imported";
			// OsmMarkerList.Count - imported is the list index of the first new marker: with 12
			// entries before and 5 imported, the count is 17 and the first index is 12.
			addToOverpassList(MainForm.OsmMarkerList.Count - imported);
			zoomToImport();
			// The folder is remembered even when reading failed.
			if (MainForm.UseLastTracksFolder) MainForm.tracksFolder = Path.GetDirectoryName(txbFile.Text);
		}

		private void readOsm(XmlElement p_root)
		{
			// Shallow search, so only node, way and relation elements directly under the root are
			// read, and in this order, so nodes come first in OsmMarkerList.
			foreach (XmlNode n in find(p_root, "node", false))
			{
				addNode(attr(n, "id"), attr(n, "lat"), attr(n, "lon"), readTags(n, false), "");
			}
			foreach (XmlNode w in find(p_root, "way", false))
			{
				OsmWay way = makeWay(w, "nd", attr(w, "id"), readTags(w, false));
				addWay(way, "", way.IsArea());
			}
			foreach (XmlNode r in find(p_root, "relation", false))
			{
				OsmRelation relation = new OsmRelation(attr(r, "id"));
				foreach (XmlNode m in find(r, "member", false))
				{
					relation.AddMember(attr(m, "type"), attr(m, "ref"), attr(m, "role"), attr(m, "lat"), attr(m, "lon"));
					foreach (XmlNode nd in find(m, "nd", false))
					{
						// Each nd child goes to the member just added, which is the last one in
						// Members; its ref is left empty.
						relation.Members[relation.Members.Count - 1].AddNd("", attr(nd, "lat"), attr(nd, "lon"));
					}
				}
				relation.Tags = readTags(r, false);
				addRelation(relation);
			}
		}

		/// <summary>
		/// The id of a waypoint is in its extensions; tracks carry none.
		/// </summary>
		private void readGpx(XmlElement p_root)
		{
			foreach (XmlNode w in find(p_root, "wpt", true))
			{
				// Deep search, so tag elements anywhere inside the waypoint, such as in its
				// extensions, are read; tags from the desc text are added after them.
				List<OsmTag> tags = readTags(w, true);
				tags.AddRange(tagsFromText(childText(w, "desc")));
				// The first id element anywhere under the waypoint is used; without one the id
				// stays empty.
				XmlNodeList ids = find(w, "id", true);
				addNode(ids.Count > 0 ? ids[0].InnerText : "", attr(w, "lat"), attr(w, "lon"), tags, childText(w, "name"));
			}
			foreach (XmlNode t in find(p_root, "trk", true))
			{
				List<OsmTag> tags = readTags(t, true);
				tags.AddRange(tagsFromText(childText(t, "desc")));
				// All trkpt elements of all segments are joined into one line; tracks are never
				// drawn as areas and get an empty id.
				addWay(makeWay(t, "trkpt", "", tags), childText(t, "name"), false);
			}
		}

		private void readMobc(XmlElement p_root)
		{
			foreach (XmlNode p in find(p_root, "mappoint", true))
			{
				XmlNodeList points = find(p, "point", true);
				// A map point without any point element has no position and is skipped.
				if (points.Count == 0) continue;
				addNode(attr(p, "id"), attr(points[0], "lat"), attr(points[0], "lon"), tagsFromText(childText(p, "description")), childText(p, "name"));
			}
			foreach (XmlNode l in find(p_root, "mapline", true))
			{
				addWay(makeWay(l, "point", attr(l, "id"), tagsFromText(childText(l, "description"))), childText(l, "name"), false);
			}
			foreach (XmlNode a in find(p_root, "mappolygon", true))
			{
				// Polygons ask for an area, but addWay still draws one with only two points as a
				// line.
				addWay(makeWay(a, "point", attr(a, "id"), tagsFromText(childText(a, "description"))), childText(a, "name"), true);
			}
		}

		private void addNode(string p_id, string p_lat, string p_lon, List<OsmTag> p_tags, string p_name)
		{
			// Without both coordinates no marker can be placed, so the node is dropped and not
			// counted.
			if (p_lat == string.Empty || p_lon == string.Empty) return;
			OsmNode node = new OsmNode(p_id, p_lat, p_lon, p_tags);
			PointLatLng position = new PointLatLng(general.MakeDoubleFromWebString(p_lat), general.MakeDoubleFromWebString(p_lon));
			// A name from the file wins; otherwise the node object supplies one from the id.
			string name = p_name != string.Empty ? p_name : node.GetNodeName(p_id);
			OsmMarker marker = OsmMarker.makeOsmMarker(position, bmpNode, name, "node:" + p_id, node.GetAllNodeTags());
			marker.OsmFeature.ObjectType = ObjectTypes.node;
			marker.OsmFeature.Id = p_id;
			marker.OsmFeature.Lat = p_lat;
			marker.OsmFeature.Lon = p_lon;
			marker.OsmFeature.Tags = node.Tags;
			// Node markers are always shown, unlike the centre markers of ways and relations.
			marker.IsVisible = true;
			placeMarker(marker, MainForm.ovlOsmNodes);
			allPoints.Add(position);
		}

		private void addWay(OsmWay p_way, string p_name, bool p_isArea)
		{
			List<PointLatLng> points = p_way.GetPointLatLonList();
			// Fewer than two points cannot form a line, so the way is dropped without a marker.
			if (points.Count < 2) return;
			string name = p_name != string.Empty ? p_name : p_way.GetWayNameOrRef(p_way.Id);
			PointLatLng centre;
			OsmMarker marker;
			// An area needs at least three points; an area way with two points falls through to
			// the line branch.
			if (p_isArea && points.Count > 2)
			{
				GeoSurface polygon = makeSurface(points, name, p_way.Id);
				MainForm.ovlOsmWays.Polygons.Add(polygon);
				centre = polygon.CenterPosition;
				// The centre is turned back into the string form that OsmCenter and the marker's
				// Lat and Lon hold.
				p_way.Center = new OsmCenter(general.MakeWebStringFromDouble(centre.Lat), general.MakeWebStringFromDouble(centre.Lng));
				marker = OsmMarker.makeOsmMarker(centre, bmpWayArea, name, "way:" + p_way.Id, p_way.GetAllWayTags());
				marker.OsmFeature.ObjectType = ObjectTypes.way_area;
				marker.OsmFeature.ObjectLength = polygon.Distance * 1000;
				// The sign of a signed area follows the winding direction of the points, so only
				// its absolute value is kept.
				marker.OsmFeature.ObjectArea = Math.Abs(geoTools.ComputeSignedArea(points));
			}
			else
			{
				GeoLine route = makeLine(points, name, p_way.Id);
				MainForm.ovlOsmWays.Routes.Add(route);
				centre = route.CenterPosition;
				p_way.Center = new OsmCenter(general.MakeWebStringFromDouble(centre.Lat), general.MakeWebStringFromDouble(centre.Lng));
				marker = OsmMarker.makeOsmMarker(centre, bmpWayLine, name, "way:" + p_way.Id, p_way.GetAllWayTags());
				marker.OsmFeature.ObjectType = ObjectTypes.way_line;
				marker.OsmFeature.ObjectLength = route.Distance * 1000;
			}
			MainForm.ovlOsmWays.Id = "ways";
			marker.OsmFeature.Id = p_way.Id;
			marker.OsmFeature.Lat = p_way.Center.Lat;
			marker.OsmFeature.Lon = p_way.Center.Lon;
			marker.OsmFeature.Center = p_way.Center;
			marker.OsmFeature.Tags = p_way.Tags;
			marker.OsmFeature.Nds = p_way.Nds;
			// Way centre markers follow the ShowOsmCenterOnWays setting; the line or polygon
			// itself is always drawn.
			marker.IsVisible = MainForm.ShowOsmCenterOnWays;
			placeMarker(marker, MainForm.ovlOsmWays);
			allPoints.AddRange(points);
		}

		/// <summary>
		/// Like the Overpass search, only way members with geometry are drawn. The relation's
		/// marker sits in the middle of the box around all member points.
		/// </summary>
		private void addRelation(OsmRelation p_relation)
		{
			string name = p_relation.GetName("relation " + p_relation.Id);
			List<PointLatLng> points = new List<PointLatLng>();
			double length = 0;
			double area = 0;
			foreach (OsmMember member in p_relation.Members)
			{
				List<PointLatLng> memberPoints = member.GetPointLatLonList();
				// Only way members with at least two points count; other members add nothing to
				// the drawing, the totals or the centre box.
				if (member.Type != "way" || memberPoints.Count < 2) continue;
				points.AddRange(memberPoints);
				if (member.IsArea())
				{
					GeoSurface surface = makeSurface(memberPoints, name + " polygon " + member.Ref, p_relation.Id);
					MainForm.ovlOsmRelations.Polygons.Add(surface);
					area += surface.Area;
				}
				else
				{
					GeoLine line = makeLine(memberPoints, name + " way " + member.Ref, p_relation.Id);
					MainForm.ovlOsmRelations.Routes.Add(line);
					length += line.Distance;
				}
			}
			// A relation with no drawable member gets no marker and is not counted.
			if (points.Count == 0) return;
			// Midpoint of the bounding box of all member points: latitudes from 50.0 to 50.4 give
			// 50.2. It need not lie on any member.
			PointLatLng centre = new PointLatLng((points.Min(p => p.Lat) + points.Max(p => p.Lat)) / 2, (points.Min(p => p.Lng) + points.Max(p => p.Lng)) / 2);
			p_relation.Center = new OsmCenter(general.MakeWebStringFromDouble(centre.Lat), general.MakeWebStringFromDouble(centre.Lng));
			OsmMarker marker = OsmMarker.makeOsmMarker(centre, bmpRelation, name, "rel:" + p_relation.Id, p_relation.GetAllTags());
			marker.Tag = p_relation.Id;
			marker.OsmFeature.ObjectType = ObjectTypes.relation;
			marker.OsmFeature.ObjectArea = area;
			marker.OsmFeature.ObjectLength = length * 1000;
			marker.OsmFeature.Id = p_relation.Id;
			marker.OsmFeature.Lat = p_relation.Center.Lat;
			marker.OsmFeature.Lon = p_relation.Center.Lon;
			marker.OsmFeature.Center = p_relation.Center;
			marker.OsmFeature.Tags = p_relation.Tags;
			marker.OsmFeature.Members = p_relation.Members;
			marker.IsVisible = MainForm.ShowOsmCenterOnWays;
			placeMarker(marker, MainForm.ovlOsmRelations);
			allPoints.AddRange(points);
		}

		private void placeMarker(OsmMarker p_marker, GMapOverlay p_overlay)
		{
			// Every marker gets the run's colour and query number, and the file name as what was
			// searched for, which the Overpass grid row shows.
			p_marker.QueryColor = colour;
			p_marker.QueryColor2 = MainForm.CurrentMarkerColor2;
			p_marker.QueryId = MainForm.OsmQueryNr;
			p_marker.SearchedFor = Path.GetFileName(txbFile.Text);
			p_marker.Selected = true;
			p_marker.ToolTip.Offset = new Point(20, 0);
			p_marker.ToolTipMode = tooltipMode;
			// Added to both the overlay and OsmMarkerList; addToOverpassList relies on the list
			// order.
			p_overlay.Markers.Add(p_marker);
			MainForm.OsmMarkerList.Add(p_marker);
			imported++;
		}

		/// <summary>
		/// The imported features join the result list of the open Overpass window after its rows,
		/// in OsmMarkerList order, since row n there is list entry n.
		/// </summary>
		private void addToOverpassList(int p_firstIndex)
		{
			Overpass overpass = Application.OpenForms.OfType<Overpass>().FirstOrDefault();
			// Rows are appended only when the grid holds exactly the entries from before this
			// import, so row n keeps matching list entry n. For example, 12 rows and a first index
			// of 12 add rows 12 to 16 for five features.
			if (overpass == null || overpass.dgvFeatures.Rows.Count != p_firstIndex) return;
			for (int i = p_firstIndex; i < MainForm.OsmMarkerList.Count; i++)
			{
				OsmMarker m = MainForm.OsmMarkerList[i];
				int row = overpass.dgvFeatures.Rows.Add(m.QueryId.ToString(), m.Name + "  (" + m.OsmFeature.ObjectType + ": " + m.SearchedFor + ")");
				overpass.dgvFeatures.Rows[row].Cells[0].Style.BackColor = m.QueryColor;
			}
		}

		private GeoSurface makeSurface(List<PointLatLng> p_points, string p_name, string p_osmId)
		{
			GeoSurface polygon = new GeoSurface(p_points, p_name, "OsmObject");
			// OsmId and Tag get the way id, or for relation members the relation id, so all parts
			// of a relation share one id.
			polygon.OsmId = p_osmId;
			polygon.QueryId = MainForm.OsmQueryNr;
			polygon.Tag = p_osmId;
			polygon.IsHitTestVisible = true;
			Pen borderPen = new Pen(colour, MainForm.PolygonStrokeWidth);
			borderPen.DashStyle = DashStyle.DashDot;
			polygon.Stroke = borderPen;
			polygon.Fill = new SolidBrush(Color.FromArgb(MainForm.PolygonFillTransparency, colour));
			return polygon;
		}

		private GeoLine makeLine(List<PointLatLng> p_points, string p_name, string p_osmId)
		{
			GeoLine route = new GeoLine(p_points, p_name);
			route.OsmId = p_osmId;
			route.QueryId = MainForm.OsmQueryNr;
			route.Tag = p_osmId;
			route.IsHitTestVisible = true;
			route.Stroke = new Pen(colour, MainForm.PolylineStrokeWidth);
			return route;
		}

		private static OsmWay makeWay(XmlNode p_element, string p_pointName, string p_id, List<OsmTag> p_tags)
		{
			OsmWay way = new OsmWay(p_id);
			// Deep search for point elements; a missing ref, lat or lon attribute comes through
			// attr as an empty string.
			foreach (XmlNode point in find(p_element, p_pointName, true))
			{
				way.AddNd(attr(point, "ref"), attr(point, "lat"), attr(point, "lon"));
			}
			way.Tags = p_tags;
			return way;
		}

		private void zoomToImport()
		{
			MainForm mainForm = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
			// Nothing to zoom to when no main form is open or nothing was drawn.
			if (mainForm == null || allPoints.Count == 0) return;
			// FromLTRB takes left as the westmost longitude, top as the northmost latitude, right
			// as the eastmost and bottom as the southmost.
			mainForm.MainMapControl.SetZoomToFitRect(RectLatLng.FromLTRB(allPoints.Min(p => p.Lng), allPoints.Max(p => p.Lat),
			                                                              allPoints.Max(p => p.Lng), allPoints.Min(p => p.Lat)));
			mainForm.MainMapControl.Refresh();
		}

		/// <summary>
		/// Matches on the local name, so GPX files with a namespace are read too.
		/// </summary>
		private static XmlNodeList find(XmlNode p_node, string p_name, bool p_deep)
		{
			// A deep search looks at all descendants, a shallow one only at direct children.
			// p_name goes into the XPath literal as given.
			return p_node.SelectNodes((p_deep ? ".//" : "./") + "*[local-name()='" + p_name + "']");
		}

		private static string attr(XmlNode p_node, string p_name)
		{
			XmlAttribute a = p_node.Attributes[p_name];
			// A missing attribute reads as an empty string, which addNode treats as no coordinate.
			return a == null ? "" : a.Value;
		}

		private static string childText(XmlNode p_node, string p_name)
		{
			XmlNodeList list = find(p_node, p_name, false);
			// Only a direct child is read; an absent one gives an empty string, which makes
			// addNode and addWay fall back to a name from the object.
			return list.Count > 0 ? list[0].InnerText.Trim() : "";
		}

		private static List<OsmTag> readTags(XmlNode p_node, bool p_deep)
		{
			List<OsmTag> tags = new List<OsmTag>();
			foreach (XmlNode tag in find(p_node, "tag", p_deep))
			{
				tags.Add(new OsmTag(attr(tag, "k"), attr(tag, "v")));
			}
			return tags;
		}

		/// <summary>
		/// The exporters write tags into a description as lines "key = value".
		/// </summary>
		private static List<OsmTag> tagsFromText(string p_text)
		{
			List<OsmTag> tags = new List<OsmTag>();
			// Split on line feeds only; a carriage return left from CRLF text is removed by Trim.
			// The key ends at the first " = " and must not be empty: "name = Old Mill" gives name
			// and Old Mill, while a line without " = " or starting with it is skipped.
			foreach (string line in p_text.Split('\n'))
			{
				int i = line.IndexOf(" = ");
				if (i > 0) tags.Add(new OsmTag(line.Substring(0, i).Trim(), line.Substring(i + 3).Trim()));
			}
			return tags;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private Label lblFile;
		private TextBox txbFile;
		private Button btnSelectFile;
		private Label lblResult;
		private QuaneLio.RoButton btnImport;
		private QuaneLio.RoButton btnClose;

		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnImport = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(8, 15);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(23, 13);
			this.lblFile.TabIndex = 0;
			this.lblFile.Text = "File";
			// 
			// txbFile
			// 
			this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbFile.Location = new System.Drawing.Point(40, 12);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(300, 20);
			this.txbFile.TabIndex = 1;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectFile.Location = new System.Drawing.Point(346, 11);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(30, 22);
			this.btnSelectFile.TabIndex = 2;
			this.btnSelectFile.Text = "...";
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
			// 
			// lblResult
			// 
			this.lblResult.AutoSize = true;
			this.lblResult.Location = new System.Drawing.Point(40, 44);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(0, 13);
			this.lblResult.TabIndex = 3;
			// 
			// btnImport
			// 
			this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImport.AutoSizeFont = false;
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImport.BackImageScale = 100F;
			this.btnImport.BorderColor = System.Drawing.Color.DimGray;
			this.btnImport.BorderWidth = 2;
			this.btnImport.CornerRadius = 8;
			this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnImport.FocussedBorderWidth = 2;
			this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Location = new System.Drawing.Point(248, 70);
			this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnImport.MouseOverBorderWidth = 2;
			this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(60, 23);
			this.btnImport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImport.TabIndex = 4;
			this.btnImport.TemplateButton = null;
			this.btnImport.Text = "Import";
			this.btnImport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImport.Transparency = 255;
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(316, 70);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.TemplateButton = this.btnImport;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// ImportOsmData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(384, 101);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.lblFile);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 140);
			this.Name = "ImportOsmData";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import OSM data";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
