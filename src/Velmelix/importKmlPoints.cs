/*
 * Loads a KML file, lists each Placemark that holds a Point in a grid with a select box per row,
 * and on Import turns every checked row into a numbered waypoint on the main form's waypoint
 * overlay and list. Setting the path box's text reloads the grid through TxbGpxFileTextChanged, so
 * the constructor and the file picker both end in listContents. aantWaypoints, set by each load,
 * bounds every loop over grid rows. When the form is shown while waypoints exist, the user must
 * accept their removal or the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using QuaneLio;

using GMap.NET;
using GMap.NET.ObjectModel;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;


namespace velmelix
{
	/// <summary>
	/// Imports point placemarks from a KML file as waypoints.
	/// </summary>
	public partial class importKmlPoints : Form
	{
		/// <summary>
		/// Row count from the last load, zero after a missing file; the select and import loops run
		/// over rows 0 to aantWaypoints-1.
		/// </summary>
		private int aantWaypoints;
		public int aantImported { get; set; }

		private XmlDocument doc = new XmlDocument();
		private XmlElement root;
		private XmlNodeList placemarkNodes;
		private XmlNamespaceManager mgr;
		
		/// <summary>
		/// An empty path pre-fills the tracks folder with a trailing backslash, puts the caret at
		/// its end and opens the file picker at once; a given path is loaded directly.
		/// </summary>
		public importKmlPoints(string par_favFile)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			if (par_favFile == string.Empty) {
				txbGpxFile.Text = MainForm.tracksFolder + "\\";
				txbGpxFile.Select(txbGpxFile.Text.Length, 0);
				BtnSelectFileClick(null, null);
			}
			else {
				txbGpxFile.Text = par_favFile;
			}
			aantImported = 0;
			listContents(txbGpxFile.Text);
		}

		/// <summary>
		/// The box is read-only, so a double click on an empty box is the way back to the picker.
		/// </summary>
		private void TxbGpxFileDoubleClick(object sender, EventArgs e)
		{
			if (txbGpxFile.Text == string.Empty) {
				BtnSelectFileClick (null, null);
			}
		}

		private void BtnSelectFileClick(object sender, EventArgs e)
		{
			txbGpxFile.Text = general.selectFilePath (MainForm.tracksFolder, "KML files |*.kml");
		}

		/// <summary>
		/// A file that fails to load shows the error and leaves the grid and buttons as they were;
		/// only a missing file clears the grid.
		/// </summary>
		private void listContents(string p_inputFile)
		{
			// Remove all rows from the datagridview except for the column headers row
			if (!File.Exists(p_inputFile)) {
				dgvFavourites.Rows.Clear();
				dgvFavourites.Refresh();
				aantWaypoints = 0;
				btnImport.Enabled = false;
				return;
			}
			
			try {
				doc.Load(p_inputFile);
				root = doc.DocumentElement;
				mgr = new XmlNamespaceManager(doc.NameTable);
				// The prefix maps to the root's namespace, because unprefixed XPath names only
				// match elements in no namespace, while KML elements sit in a default namespace.
				mgr.AddNamespace("sp", root.NamespaceURI);   // Needed for the namespaces
			}
			catch (Exception ex) {
				ValteLor.infoBox.Display("Error in file: " + ex.Message);
				return;
			}

			// The descendant search also finds placemarks nested inside folders.
			placemarkNodes = root.SelectNodes(".//sp:Placemark", mgr);

			dgvFavourites.Rows.Clear();

			// Placemarks without a Point, such as lines or polygons, get no row.
			foreach (XmlNode placemarkNode in placemarkNodes) {
				XmlNode pointNpde = placemarkNode.SelectSingleNode(".//sp:Point", mgr);
				if (pointNpde != null) {
					readOnePoint(placemarkNode);
				}
			}
			aantWaypoints = dgvFavourites.Rows.Count;
			if (aantWaypoints > 0) {
				btnSelectAll.Enabled = true;
				btnSelectNone.Enabled = true;
				btnImport.Enabled = true;
			}
			else {
				btnSelectAll.Enabled = false;
				btnSelectNone.Enabled = false;
				btnImport.Enabled = false;
			}
		}
		
		private void readOnePoint(XmlNode p_pointNode)
		{
			string wpName = "";
			string wpDescr = "";
			string wpCoord = "";
		
			XmlNode nameNode = p_pointNode.SelectSingleNode(".//sp:name", mgr);
			if (nameNode != null) {
				wpName = nameNode.InnerText;
			}
			XmlNode descrNode = p_pointNode.SelectSingleNode(".//sp:description", mgr);
			if (descrNode != null) {
				wpDescr = descrNode.InnerText;
			}
			XmlNode coordNode = p_pointNode.SelectSingleNode(".//sp:Point//sp:coordinates", mgr);
			if (coordNode == null) {
				return;                // no or wrong information
			}
			wpCoord = coordNode.InnerText;
			// The list is read in KML order: for "5.1,52.3,10" index 0 is longitude 5.1, 1 is
			// latitude 52.3 and 2 is elevation 10.
			List<double> coord = general.getDataFromKmlCoordinate(wpCoord);
		
			dgvFavourites.Rows.Add(new DataGridViewRow());
			int rows = dgvFavourites.Rows.Count;
			if (rows == 0) {
				return;
			}
			
			// New rows start checked, so by default every point is imported.
			dgvFavourites.Rows[rows - 1].Cells["chkSelect"].Value = true;
			dgvFavourites.Rows[rows - 1].Cells["name"].Value = wpName;    
			dgvFavourites.Rows[rows - 1].Cells["description"].Value = wpDescr;
			dgvFavourites.Rows[rows - 1].Cells["lat"].Value = coord[1];
			dgvFavourites.Rows[rows - 1].Cells["lon"].Value = coord[0];
			dgvFavourites.Rows[rows - 1].Cells["ele"].Value = coord[2];
		}
		private void BtnShowClick(object sender, EventArgs e)
		{
			listContents(txbGpxFile.Text);
		}

		private void BtnCloseClick(object sender, EventArgs e)
		{
			doc = null;
			Close();
		}

		/// <summary>
		/// btnImport carries DialogResult.OK, so under ShowDialog the click also closes the form
		/// once this handler returns.
		/// </summary>
		private void BtnImportClick(object sender, EventArgs e)
		{
			string wpName = "";
			string wpDescr = "";
			double lat = 0.0;
			double lon = 0.0;
			double ele = 0.0;
		
			aantImported = 0;
			if (aantWaypoints == 0) {
				return;
			}

			lblImporting.Visible = true;
			lblImporting.Refresh();
		
			for (int i=0; i<aantWaypoints; i++) {
				if ((bool)dgvFavourites.Rows[i].Cells["chkSelect"].Value) {
					lat = Convert.ToDouble(dgvFavourites.Rows[i].Cells["lat"].Value);
					lon = Convert.ToDouble(dgvFavourites.Rows[i].Cells["lon"].Value);
					ele = Convert.ToDouble(dgvFavourites.Rows[i].Cells["ele"].Value);
					
					if (dgvFavourites.Rows[i].Cells["name"].Value == null) {
						wpName = "";
					}
					else {
						wpName = general.cvQuotesCsharpToSqlite(dgvFavourites.Rows[i].Cells["name"].Value.ToString());
					}
					
					if (dgvFavourites.Rows[i].Cells["description"].Value == null) {
						wpDescr = "";
					}
					else {
						wpDescr = general.cvQuotesCsharpToSqlite(dgvFavourites.Rows[i].Cells["description"].Value.ToString());
					}

					// Incremented before the call, so the first imported point gets sequence
					// number 1, which also labels its icon.
					aantImported++;
					import1waypoint(wpName, wpDescr, ele, lat, lon, aantImported, "");
					lblCounter.Text = aantImported.ToString();
					lblCounter.Refresh();
				}
			}

			lblImporting.Text = "imported:";
			lblImporting.Refresh();
			// Disabled so the same rows cannot be added a second time.
			btnImport.Enabled = false;
			
			if (MainForm.UseLastTracksFolder) {
				MainForm.tracksFolder = Path.GetDirectoryName(txbGpxFile.Text);
			}
		}

		/// <summary>
		/// Public so other code can add single points; the marker goes into both the overlay and
		/// WaypointList, which ImportWaypointsShown clears together.
		/// </summary>
		public void import1waypoint(string p_name, string p_desc, double p_ele, double p_lat, double p_lon, int p_seqNr, string p_curveId)
		{
			Bitmap bm = ValteLor.MakeGraphic.numberBitmap("wpt", p_seqNr);    // make number icon
			WayPoint wp = new WayPoint(p_name, p_lat, p_lon, Convert.ToDouble(p_ele), bm, p_curveId);
			wp.Tag = p_seqNr.ToString();
			wp.Name = p_name;
			wp.Description = p_desc;
			wp.IsHitTestVisible = true;
			wp.SequenceNr = p_seqNr;
			
			wp.ToolTipText = db_manage.makeTooltipText("wpt", "", p_name, "", p_desc, "", "", p_ele, "");
			wp.Offset = (Point)bm.Tag;         // was set by numberBitmap

			// add this waypoint to our collection
			MainForm.ovlWaypoints.Markers.Add(wp);
			MainForm.WaypointList.Add(wp);
		}

		private void TxbGpxFileTextChanged(object sender, EventArgs e)
		{
			listContents(txbGpxFile.Text);
		}

		private void BtnSelectAllClick(object sender, EventArgs e)
		{
			for (int i=0; i<aantWaypoints; i++) {
				dgvFavourites.Rows[i].Cells["chkSelect"].Value = true;
			}
		}

		private void BtnSelectNoneClick(object sender, EventArgs e)
		{
			for (int i=0; i<aantWaypoints; i++) {
				dgvFavourites.Rows[i].Cells["chkSelect"].Value = false;
			}
		}
		
		private void ImportWaypointsShown(object sender, EventArgs e)
		{
			// Declining closes this form before anything is imported; accepting empties the
			// overlay and the list so the numbering from 1 does not clash with older points.
			if (MainForm.WaypointList.Count > 0) {			// waypoints already in the overlay?
				DialogResult remove = ValteLor.infoBox.Display("Existing waypoints on the map will be removed, Continue?",
															"Remove waypoints", "Yes", "No", QuestionButtons.YesNo);
				if (remove == DialogResult.No) {
					Close ();
				}
				else {
					MainForm.ovlWaypoints.Clear();
					MainForm.WaypointList.Clear();
				}
			}
		}
	}
}
