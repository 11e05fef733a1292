/*
 * Lists waypoints in an editable grid and writes the ticked ones as GPX or KML, either to a new
 * file or into an existing one. The constructors copy waypoints from the map overlay ("wp") or
 * from MainForm.HrMain into a fresh DataTable with every row ticked. From then on the grid, not
 * the source objects, supplies every written value, so edited names and descriptions are what get
 * saved. BtnExportClick chooses the route: a new file is streamed through the static gpxXmlWriter,
 * while adding loads the file into the doc field, inserts elements created from that same document
 * and saves it back. The early returns in BtnExportClick leave the form open; otherwise it closes
 * at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace velmelix
{
	public partial class exportWaypoints: Form
	{
		/// <summary>
		/// Shared by all instances and reset to "ovr" by the first constructor. BtnExportClick
		/// overwrites it from the exportChoices dialog: "cha" returns without writing, "gen"
		/// switches to a non-existing file name, "ovr" and "gen" write a new file, and "add"
		/// inserts into the existing one.
		/// </summary>
		public static string exportChoice = "ovr";
		
		/// <summary>
		/// Counts only the source waypoints; the optional start and end rows are not included.
		/// </summary>
		int aantWaypoints;
		
		/// <summary>
		/// Static and shared. exportWaypointsAsGpx or exportWaypointsAsKml opens it and later
		/// closes it and sets it back to null. The matching write method adds one waypoint per
		/// call, so it may only be called between those two points.
		/// </summary>
		public static XmlTextWriter gpxXmlWriter;
		/// <summary>
		/// "wp" reads MainForm.ovlWaypoints and allows the start and end markers; any other value
		/// reads MainForm.HrMain.Waypoints.
		/// </summary>
		string waypointType;
				
		/// <summary>
		/// Set only by the second constructor. It makes Export add to the fixed file without asking
		/// about an existing file.
		/// </summary>
		bool addToTrackMode;

        /// <summary>
        /// Loaded by the add methods. writeWaypointAsXMLElement and addOnePlacemark create their
        /// nodes from it, because nodes from another document could not be inserted, so it must be
        /// loaded before they run.
        /// </summary>
        XmlDocument doc;

        /// <summary>
        /// Counts the rows inserted by addWaypointsAsGpx, for its final message.
        /// </summary>
        int aantExported;

        public exportWaypoints(string p_waypointType)
		{
			InitializeComponent();
			
			txbFile.Text = MainForm.tracksFolder + "\\waypoints.gpx";
			exportChoice = "ovr";

            waypointType = p_waypointType;

            // The start/end checkbox starts disabled from the designer. It is enabled only when
            // both route markers A and B are in the route marker overlay.
            if (waypointType == "wp")
            {
                if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA) && MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
                {
                    chkIncludeAB.Enabled = true;
                }
            }
            else
            {
                chkIncludeAB.Enabled = false;
            }
            
			
			fillDgvWaypoints();
		}
		
		/// <summary>
		/// Adds waypoints to a given file. The file box, the browse button and the format buttons
		/// are locked, so the arguments alone decide the path and the format.
		/// </summary>
		public exportWaypoints(string p_exportFormat, string p_exportFilePath)
		{
            InitializeComponent();
			
			waypointType = "wp";
			addToTrackMode = true;
			
			txbFile.Text = p_exportFilePath;
			txbFile.Enabled = false;
			btnSelectFile.Enabled = false;
						
			if (p_exportFormat == "kml"){
				// Checking KML unchecks GPX in the same panel and raises CheckedChanged, which
				// runs checkFileExtension and may add a kml extension to the supplied path. GPX is
				// already checked by the designer, so the other branch raises no event.
				rbnTypeKML.Checked = true;
            } else {
                rbnTypeGpx.Checked = true;

            }
			rbnTypeGpx.Enabled = false;
			rbnTypeKML.Enabled = false;

            // Same test as in the first constructor, without the type check, because this mode
            // always uses "wp".
            if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA) && MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
            {
                chkIncludeAB.Enabled = true;
            }
            else
            {
                chkIncludeAB.Enabled = false;
            }


            fillDgvWaypoints();
		}
		
		
		/// <summary>
		/// Builds a new table on every call, with every row ticked. ChkIncludeABCheckedChanged also
		/// calls it, so toggling that box discards any edits and unticks made in the grid.
		/// </summary>
		public void fillDgvWaypoints()
		{
            WayPoint Waypoint;

            DataTable dt = new DataTable("wpt");
			dt.Columns.Add("select", typeof(bool));
			dt.Columns.Add("name");
			dt.Columns.Add("desc");
			dt.Columns.Add("ele");
			dt.Columns.Add("lat");
			dt.Columns.Add("lon");
			
			// One array serves all rows. DataRowCollection.Add copies the values into a new row,
			// so overwriting the array for the next row leaves earlier rows unchanged.
			object[] columnValues = new object[6];

            if (waypointType == "wp")
            {
                aantWaypoints = MainForm.ovlWaypoints.Markers.Count;

                // The start row goes first and the end row last, so the grid, and therefore the
                // file, runs A, waypoints, B. For example, 3 markers with the box ticked give 5
                // rows, while aantWaypoints stays 3.
                if (chkIncludeAB.Checked)
                {
                    Waypoint = new WayPoint();
                    Waypoint.Name = "Starting point";
                    Waypoint.Position = MainForm.markRouteA.Position;

                    columnValues[0] = true;
                    columnValues[1] = Waypoint.Name;
                    columnValues[2] = "";
                    columnValues[3] = general.MakeEleString(Waypoint.Elevation.ToString());
                    columnValues[4] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lat);
                    columnValues[5] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lng);

                    dt.Rows.Add(columnValues);
                }

                
                for (int i = 0; i < aantWaypoints; i++)
                {
                    // Every marker in the overlay must be a WayPoint, or this cast throws
                    // InvalidCastException.
                    Waypoint = (WayPoint)MainForm.ovlWaypoints.Markers[i];

                    columnValues[0] = true;
                    columnValues[1] = Waypoint.Name;
                    columnValues[2] = Waypoint.Description;
                    columnValues[3] = general.MakeEleString(Waypoint.Elevation.ToString());
                    columnValues[4] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lat);
                    columnValues[5] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lng);

                    dt.Rows.Add(columnValues);
                }

                if (chkIncludeAB.Checked)
                {
                    Waypoint = new WayPoint();
                    Waypoint.Name = "End point";
                    Waypoint.Position = MainForm.markRouteB.Position;

                    columnValues[0] = true;
                    columnValues[1] = Waypoint.Name;
                    columnValues[2] = "";
                    columnValues[3] = general.MakeEleString(Waypoint.Elevation.ToString());
                    columnValues[4] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lat);
                    columnValues[5] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lng);

                    dt.Rows.Add(columnValues);
                }
            }
            else
            {
                aantWaypoints = MainForm.HrMain.Waypoints.Count;

                foreach (WayPoint Waypoint_hr in MainForm.HrMain.Waypoints)
                {
                    Waypoint = Waypoint_hr.WaypointClone();

                    columnValues[0] = true;
                    columnValues[1] = Waypoint.Name;
                    columnValues[2] = Waypoint.Description;
                    columnValues[3] = general.MakeEleString(Waypoint.Elevation.ToString());
                    columnValues[4] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lat);
                    columnValues[5] = general.MakeLocalizedGeoStringFromDouble(Waypoint.Position.Lng);

                    dt.Rows.Add(columnValues);
                }
            }

			// The DataTable column names become the grid column names that every other method
			// reads through Cells["select"], Cells["lat"] and so on.
			dgvWaypoints.DataSource = dt;

            dgvWaypoints.Columns["select"].Width = 30;

			dgvWaypoints.Columns["name"].HeaderText="Name";
			dgvWaypoints.Columns["name"].Width=120;
			
			dgvWaypoints.Columns["desc"].HeaderText="Description";
			dgvWaypoints.Columns["desc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			
			dgvWaypoints.Columns["ele"].HeaderText="Elevation";
			// Elevation, latitude and longitude cannot be edited. Name and description stay
			// editable, and their edited text is what gets written.
			dgvWaypoints.Columns["ele"].ReadOnly=true;
			dgvWaypoints.Columns["ele"].Width=55;
			
			dgvWaypoints.Columns["lat"].HeaderText="Latitude";
			dgvWaypoints.Columns["lat"].ReadOnly=true;
			// Hidden columns still hold values, and the writers read latitude and longitude from
			// them.
			dgvWaypoints.Columns["lat"].Visible = false;
			
			dgvWaypoints.Columns["lon"].HeaderText="Longitude";
			dgvWaypoints.Columns["lon"].ReadOnly=true;
			dgvWaypoints.Columns["lon"].Visible = false;

            dgvWaypoints.Refresh();
		}
		
		void BtnAllClick(object sender, EventArgs e)
		{
			for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				dgvWaypoints.Rows[i].Cells["select"].Value = true;
			}
		}
		void BtnNoneClick(object sender, EventArgs e)
		{
			for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				dgvWaypoints.Rows[i].Cells["select"].Value = false;
			}
		}
		
		/// <summary>
		/// In adding mode only the selection check runs before writing. In export mode the order
		/// is: file name check, extension, dialog for an existing file, selection check, then the
		/// write.
		/// </summary>
		void BtnExportClick(object sender, EventArgs e)
		{
			if (addToTrackMode)
			{
				// klik op knop Add to track
				
				int aantWaypointsSelected = 0;
				for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
				{
					if (Convert.ToBoolean(dgvWaypoints.Rows[i].Cells["select"].Value))
					{
						aantWaypointsSelected++;
					}
				}
				if (aantWaypointsSelected == 0)
				{
					infoBox.Display("No waypoints selected");
					return;
				}
				
				if (rbnTypeGpx.Checked)
				{
					addWaypointsAsGpx();
				}
				else
				{
					addWaypointsAsKml();
				}
			}
			else
			{
				// klik op knop Export
                // see if a file name is entered
                if (txbFile.Text == string.Empty) {
                    infoBox.Display("No file name entered");
                    return;
                }
                
				if (rbnTypeGpx.Checked)
				{
					// Contains searches the whole path, so a name such as "trip.gpx.old" already
					// counts as having the extension and is left as it is.
					if (!txbFile.Text.ToLower().Contains(".gpx"))
					{
						txbFile.Text = general.addExtensionToFileName(txbFile.Text, "gpx");
					}
				}
				else
				{
					if (!txbFile.Text.ToLower().Contains(".kml"))
					{
						txbFile.Text = general.addExtensionToFileName(txbFile.Text, "kml");
					}
				}
				
				// Only an existing file brings up the choice dialog. A new path is set to "ovr",
				// so a value left from an earlier dialog cannot select adding into a file that
				// does not exist.
				if (System.IO.File.Exists(txbFile.Text))
				{
					exportChoices exportChoicesForm = new exportChoices(txbFile.Text, "waypoints", true);
					exportChoicesForm.ShowDialog();

					exportChoice = exportChoicesForm.choice;
					if (exportChoice == "cha")
					{
						return;
					}
					if (exportChoice == "gen")
					{
						txbFile.Text = general.nonExistentFilename(txbFile.Text);
					}
				}
				else
				{
					exportChoice = "ovr";
				}

				int aantWaypointsSelected = 0;
				for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
				{
					if (Convert.ToBoolean(dgvWaypoints.Rows[i].Cells["select"].Value))
					{
						aantWaypointsSelected++;
					}
				}
				if (aantWaypointsSelected == 0)
				{
					infoBox.Display("No waypoints selected");
					return;
				}
				
				if (((exportChoice == "ovr") || (exportChoice == "cha") || (exportChoice == "gen")))
				{
					if (rbnTypeGpx.Checked)
					{
						exportWaypointsAsGpx();
					}
					else
					{
						exportWaypointsAsKml();
					}
				}
				if (exportChoice == "add")
				{
					if (rbnTypeGpx.Checked)
					{
						addWaypointsAsGpx();
					}
					else
					{
						addWaypointsAsKml();
					}
				}
			}
			
			// Runs after either branch. In adding mode it stores the directory of the fixed file.
			if (MainForm.UseLastTracksFolder)
			{
				MainForm.tracksFolder = System.IO.Path.GetDirectoryName(txbFile.Text);
			}
			Close();
		}
		
		void addWaypointsAsGpx()
		{
			aantExported = 0;
				
			doc = new XmlDocument();
			// With no resolver, no external resources such as a DTD are fetched while the file
			// loads.
			doc.XmlResolver = null;
			doc.Load(txbFile.Text);
			
			XmlElement root = doc.DocumentElement;

			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			// GPX elements sit in a default namespace, and an XPath name without a prefix matches
			// only elements in no namespace, so every query uses the "sp" prefix.
			ns.AddNamespace("sp", root.NamespaceURI);

            // node anchor will be the element to which new elements are appended, 
            // after the cumulative element
			XmlNode laatsteWpt = root.SelectSingleNode(".//sp:wpt[last()]", ns);
            XmlNode anchor;
            bool firstNewWaypoint;
			
			// If the file has no wpt, the first new waypoint goes directly under the root, before
			// any rte, trk or extensions. Later ones then follow it as siblings.
			if (laatsteWpt == null)
			{
				anchor = root;
				firstNewWaypoint = true;
			}
			else
			{
				// The query picks the last wpt within each parent, and SelectSingleNode returns
				// the first of those in document order. When every wpt is directly under gpx, that
				// is the final wpt.
				anchor = laatsteWpt;
				firstNewWaypoint = false;
			}
			
			// Each new wpt is placed after the previous new one, so the file keeps the grid order.
			for(int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				if((bool)dgvWaypoints.Rows[i].Cells["select"].Value)
				{
					XmlElement newWpt = writeWaypointAsXMLElement(dgvWaypoints.Rows[i]);
					
					if (firstNewWaypoint)
					{
						// The union returns the first rte, trk or extensions child in document
						// order. If there is none, InsertBefore with a null reference appends the
						// waypoint as the last child of root. The query on the next line then
						// finds this element, because it is now the only wpt.
						anchor.InsertBefore(newWpt, root.SelectSingleNode("sp:rte|sp:trk|sp:extensions", ns));
						anchor = root.SelectSingleNode(".//sp:wpt[last()]", ns);
						firstNewWaypoint = false;
					}
					else
					{
						// Inserts directly after the anchor, so any later sibling, such as a trk,
						// stays after the new waypoint.
						anchor.ParentNode.InsertAfter(newWpt, anchor);
						anchor = newWpt;
					}
					
					aantExported += 1;
				}
			}
			doc.Save(txbFile.Text);
            infoBox.Display(aantExported + " waypoints added to: \n" + txbFile.Text);

		}
		
		/// <summary>
		/// desc is appended inside the if, before the other children, so the order becomes desc
		/// (only when the cell text is non-empty, trimmed), ele, name, cmt. The wpt and its
		/// children take the root's namespace; the lat and lon attributes get no namespace.
		/// </summary>
		public XmlElement writeWaypointAsXMLElement(DataGridViewRow curr)
		{
			XmlElement xe = doc.CreateElement("wpt", doc.DocumentElement.NamespaceURI);
			
			XmlAttribute xa0 = doc.CreateAttribute("lat");
			xa0.InnerText = general.PuntLatLonString(curr.Cells["lat"].Value.ToString());
			xe.Attributes.Append(xa0);

			XmlAttribute xa1 = doc.CreateAttribute("lon");
			xa1.InnerText = general.PuntLatLonString(curr.Cells["lon"].Value.ToString());
			xe.Attributes.Append(xa1);
			
			XmlElement xe2 = doc.CreateElement("ele", doc.DocumentElement.NamespaceURI);
			xe2.InnerText = general.PuntLatLonString(curr.Cells["ele"].Value.ToString());

			XmlElement xe4 = doc.CreateElement("name", doc.DocumentElement.NamespaceURI);
			xe4.InnerText = curr.Cells["name"].Value.ToString();
			
			if (curr.Cells["desc"].Value.ToString() != string.Empty)
			{
				XmlElement xe5 = doc.CreateElement("desc", doc.DocumentElement.NamespaceURI);
				xe5.InnerText = curr.Cells["desc"].Value.ToString().Trim();
				xe.AppendChild(xe5);
			}
			
			XmlElement xe3 = doc.CreateElement("cmt", doc.DocumentElement.NamespaceURI);
			xe3.InnerText = "Velmelix wpt";
			
			xe.AppendChild(xe2);
			xe.AppendChild(xe4);
			xe.AppendChild(xe3);
			
			return xe;
		}
		
		/// <summary>
		/// XmlTextWriter opened on a path creates the file and replaces any existing one, which is
		/// how both "ovr" and "gen" write. WriteStartDocument(false) writes standalone="no".
		/// </summary>
		void exportWaypointsAsGpx()
		{
			gpxXmlWriter = new XmlTextWriter(txbFile.Text, System.Text.Encoding.UTF8);

			gpxXmlWriter.Formatting = Formatting.Indented;
			gpxXmlWriter.WriteStartDocument(false);
			gpxXmlWriter.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
			gpxXmlWriter.WriteAttributeString("version", "1.1");
			gpxXmlWriter.WriteAttributeString("creator", "velmelix");

            int countExported= 0 ;
			for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				if ((bool)dgvWaypoints.Rows[i].Cells["select"].Value)
				{
					writeWaypointAsGpx(dgvWaypoints.Rows[i]);
					countExported++;
				}
			}
			gpxXmlWriter.WriteEndElement();
			
			gpxXmlWriter.Flush();
			gpxXmlWriter.Close();
			gpxXmlWriter = null;
            infoBox.Display(countExported + " waypoints exported to: \n" + txbFile.Text);
        }

        /// <summary>
        /// Child elements are written without a namespace argument, so they carry no xmlns of their
        /// own and fall in the root's GPX 1.1 default namespace. The order is ele, cmt, name, then
        /// desc if it is non-empty. Elevation text is written unchanged, while latitude and
        /// longitude pass through PuntLatLonString.
        /// </summary>
        public void writeWaypointAsGpx(DataGridViewRow curr)
		{
			gpxXmlWriter.WriteStartElement("wpt");
            gpxXmlWriter.WriteAttributeString("lat", general.PuntLatLonString(curr.Cells["lat"].Value.ToString()));
			gpxXmlWriter.WriteAttributeString("lon", general.PuntLatLonString(curr.Cells["lon"].Value.ToString()));
			
			gpxXmlWriter.WriteStartElement("ele");
			gpxXmlWriter.WriteString(curr.Cells["ele"].Value.ToString());
			gpxXmlWriter.WriteEndElement();
			
			gpxXmlWriter.WriteStartElement("cmt");
			gpxXmlWriter.WriteString("Velmelix waypoint");
			gpxXmlWriter.WriteEndElement();
			
			gpxXmlWriter.WriteStartElement("name");
			gpxXmlWriter.WriteString(curr.Cells["name"].Value.ToString());
			gpxXmlWriter.WriteEndElement();
			
			if (curr.Cells["desc"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("desc");
				gpxXmlWriter.WriteString(curr.Cells["desc"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			
			
			gpxXmlWriter.WriteEndElement();
			
		}
		
		void addWaypointsAsKml()
		{
			// The count is local, so the aantExported field keeps its previous value.
			int aantExported = 0;
				
			doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(txbFile.Text);
			
			XmlElement root = doc.DocumentElement;

			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("sp", root.NamespaceURI);

			// node mainDocumentNode will be the element to which the waypoints are appended, after being made child
			// of note waypointsFolder
			XmlNode mainDocumentNode = root.SelectSingleNode(".//sp:Document", ns);
			
			// The parentheses apply [1] to the whole result, which gives the first matching Folder
			// in the document; without them, [1] would be applied within each parent. The id
			// matches the folder that exportWaypointsAsKml writes, so files from this form get new
			// placemarks in their existing folder.
			XmlNode waypointsFolderNode = root.SelectSingleNode("(.//sp:Folder[@id='Waypoints'])[1]", ns);
			
			if (waypointsFolderNode == null)
			{
				// A missing folder is created here with id "Waypoints" and is appended as the last
				// child of the first Document found.
				waypointsFolderNode = doc.CreateElement("Folder", doc.DocumentElement.NamespaceURI);
                XmlAttribute xa0 = doc.CreateAttribute("id");
                xa0.InnerText = "Waypoints";
                waypointsFolderNode.Attributes.Append(xa0);
				if (mainDocumentNode == null)
				{
					// There is no Document element  in the file. Let the user add it manually
					infoBox.Display("No Document element in xml file");
				}
				else
				{
					mainDocumentNode.AppendChild(waypointsFolderNode);
				}
			}

			// New placemarks are appended at the end of the folder, in grid order.
			for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				if ((bool)dgvWaypoints.Rows[i].Cells["select"].Value)
				{
					XmlElement newPlacemark = addOnePlacemark(dgvWaypoints.Rows[i]);
					
					waypointsFolderNode.AppendChild(newPlacemark);
					
					aantExported += 1;
				}
			}
			doc.Save(txbFile.Text);
            infoBox.Display(aantExported + " waypoints added to: \n" + txbFile.Text);
        }
		
		/// <summary>
		/// The coordinates text is longitude, a comma, then latitude, which is KML's
		/// longitude-first order. For example, converted values of 5.2 and 52.1 give "5.2,52.1".
		/// Only the name and the point are written, without description or elevation.
		/// </summary>
		XmlElement addOnePlacemark(DataGridViewRow curr)
		{
			XmlElement xePlacemark = doc.CreateElement("Placemark", doc.DocumentElement.NamespaceURI);
			
			XmlElement xeName = doc.CreateElement("name", doc.DocumentElement.NamespaceURI);
			xeName.InnerText = curr.Cells["name"].Value.ToString();

			XmlElement xePoint = doc.CreateElement("Point", doc.DocumentElement.NamespaceURI);
			
			XmlElement xeCoordinates = doc.CreateElement("coordinates", doc.DocumentElement.NamespaceURI);
			xeCoordinates.InnerText = general.PuntLatLonString(curr.Cells["lon"].Value.ToString()) + "," + general.PuntLatLonString(curr.Cells["lat"].Value.ToString());
			
			xePlacemark.AppendChild(xeName);
			xePlacemark.AppendChild(xePoint);
			xePoint.AppendChild(xeCoordinates);
			
			return xePlacemark;
		}
		
		/// <summary>
		/// Writes kml, then Document, then a Folder with id "Waypoints", then one Placemark per
		/// ticked row. Like the GPX writer, it replaces any existing file at the path.
		/// </summary>
		void exportWaypointsAsKml()
		{
			gpxXmlWriter = new XmlTextWriter(txbFile.Text, System.Text.Encoding.UTF8);

			gpxXmlWriter.Formatting = Formatting.Indented;
			gpxXmlWriter.WriteStartDocument();
			gpxXmlWriter.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
			
			gpxXmlWriter.WriteStartElement("Document");
			gpxXmlWriter.WriteStartElement("Folder");
			gpxXmlWriter.WriteAttributeString("id", "Waypoints");

            int countExported = 0;
			for (int i = 0; i < dgvWaypoints.Rows.Count; i++)
			{
				if ((bool)dgvWaypoints.Rows[i].Cells["select"].Value)
				{
					writeWaypointAsKml(dgvWaypoints.Rows[i]);
                    countExported++;
				}
			}

			// These two calls close Folder and then Document.
			gpxXmlWriter.WriteEndElement();
			gpxXmlWriter.WriteEndElement();
			
			gpxXmlWriter.Flush();
			gpxXmlWriter.Close();
			gpxXmlWriter = null;
            infoBox.Display(countExported + " waypoints exported to: \n" + txbFile.Text);
        }
		
		/// <summary>
		/// Builds the same structure as addOnePlacemark through the writer. The three end calls
		/// close coordinates, Point and Placemark.
		/// </summary>
		public void writeWaypointAsKml(DataGridViewRow curr)
		{
			gpxXmlWriter.WriteStartElement("Placemark");
			gpxXmlWriter.WriteStartElement("name");
			gpxXmlWriter.WriteString(curr.Cells["name"].Value.ToString());
			gpxXmlWriter.WriteEndElement();
			
			gpxXmlWriter.WriteStartElement("Point");
			gpxXmlWriter.WriteStartElement("coordinates");
			gpxXmlWriter.WriteString(general.PuntLatLonString(curr.Cells["lon"].Value.ToString()) + "," + general.PuntLatLonString(curr.Cells["lat"].Value.ToString()));
			gpxXmlWriter.WriteEndElement();
			gpxXmlWriter.WriteEndElement();
			gpxXmlWriter.WriteEndElement();
		}
		
		void BtnSelectFileClick(object sender, EventArgs e)
		{
            // The file filter follows the current format, and the dialog starts in the tracks
            // folder. The return keeps the KML call from replacing the GPX choice.
            if (rbnTypeGpx.Checked)
            {
                txbFile.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");
                return;
            }
            txbFile.Text = general.selectFilePath(MainForm.tracksFolder, "KML files |*.kml");
        }

		void ChkIncludeABCheckedChanged(object sender, EventArgs e)
		{
			fillDgvWaypoints();
		}

		void RbnTypeKMLCheckedChanged(object sender, EventArgs e)
		{
			checkFileExtension();
		}
		
		void RbnTypeGpxCheckedChanged(object sender, EventArgs e)
		{
			checkFileExtension();
		}
		
		/// <summary>
		/// Runs on the CheckedChanged event of both buttons, so one switch can call it more than
		/// once. The Contains test makes a repeat call leave an already matching name alone.
		/// </summary>
		void checkFileExtension()
		{
			if (rbnTypeGpx.Checked)
			{
				if (!txbFile.Text.ToLower().Contains(".gpx"))
				{
					txbFile.Text = general.addExtensionToFileName(txbFile.Text, "gpx");
				}			
			}
			else
			{
				if (!txbFile.Text.ToLower().Contains(".kml"))
				{
                    txbFile.Text = general.addExtensionToFileName(txbFile.Text, "kml");
				}					
			}
		}

		/// <summary>
		/// Closes without writing anything. The static exportChoice keeps whatever value it last
		/// held.
		/// </summary>
		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
