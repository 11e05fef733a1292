/*
 * A Windows Forms dialog that loads a KML file, lists its line tracks in a grid with checkboxes,
 * previews them on a map and appends the checked ones to MainForm.TrackList. The constructor or
 * the file button calls listContents, which calls readOneTrack for each Placemark holding a
 * LineString, but only when the sequence type is "trk". readOneTrack keeps grid row i,
 * trackList[i] and the route tagged "i" in the same order. Checkbox changes from the grid, from
 * map clicks or from the select buttons end in showSelectedTrack, which redraws that route with a
 * red or blue pen. The initializing flag blocks grid value-change handling until the constructor
 * has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Shows contents of KML file, gives options to select track(s) / route(s), allows import to active tracklist
	/// </summary>
	public class importKmlFile : Form
	{
		private string dec_sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		private string startTrackFile = "";
        private GMapOverlay ovlTracksPreview;
        /// <summary>
        /// Parallel to dgvTracks rows: entry i is the Track shown in row i, and its Tag is the
        /// string of i.
        /// </summary>
        private List<Track> trackList = new List<Track>();
        private Pen penActive;
		private Pen penInactive;
        /// <summary>
        /// Only "trk" makes listContents read placemarks; any other value leaves the grid empty.
        /// </summary>
        private string sequenceType = "";
        /// <summary>
        /// Stays true until the end of the constructor, so checkbox values set while the first file
        /// is read do not trigger showSelectedTrack.
        /// </summary>
        private bool initializing = true;
        private XmlDocument doc = new XmlDocument();
        private XmlElement root;
        private XmlNodeList placemarkNodes;
        /// <summary>
        /// Maps the prefix "sp" to the root element's namespace, so XPath queries can match KML
        /// elements that are in a default namespace.
        /// </summary>
        private XmlNamespaceManager mgr;
        private int currentRowIndex = -1;


        #region Form controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txbKmlFile;
		private System.Windows.Forms.Label lblKmlFile;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRT;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckbox;
		private System.Windows.Forms.DataGridView dgvTracks;
		private GMap.NET.WindowsForms.GMapControl gMapControlPreview;
		private QuaneLio.RoButton btnImport;
		private QuaneLio.RoButton btnClose;
		private QuaneLio.RoButton btnSelectNone;
		private QuaneLio.RoButton btnSelectAll;
		private QuaneLio.RoZoom zoomPreview;
        #endregion form controls_

        #region Init
        /// <summary>
        /// constructor, called from selected track storage
        /// </summary>
        public importKmlFile(string p_kmlFile, string p_type)
        {
            InitializeComponent();
			sequenceType = p_type;
			// for preview: make overlay and centered gmap
			ovlTracksPreview = new GMapOverlay("ro");
			gMapControlPreview.Overlays.Add(ovlTracksPreview);
            gMapControlPreview.MapProvider = OpenStreetMapProvider.Instance;
            gMapControlPreview.DragButton = MouseButtons.Left;
            penActive = new Pen(Color.Red, 4);
			penInactive = new Pen(Color.Blue, 3);
			// With no path given, the file picker opens at once and lists the chosen file itself;
			// in that case it runs before setEmptyMapBackground, whereas a given path is listed
			// after it.
			if (p_kmlFile == string.Empty)
			{
				dgvTracks.Rows.Clear();
                btnSelectFileClick(null, null);  //-> click to button 'select kml file'
            }
			else
            {
                clearEverything();
                startTrackFile = p_kmlFile;
                txbKmlFile.Text = p_kmlFile;
            }
            MainForm.setEmptyMapBackground(ref gMapControlPreview);
            if (p_kmlFile != string.Empty) listContents(p_kmlFile);
            initializing = false;
        }
		#endregion init_

		#region Clear, List
		/// <summary>
		/// clear display, clear variables
		/// </summary>
		private void clearEverything()
        {
            ovlTracksPreview.Markers.Clear();
            ovlTracksPreview.Routes.Clear();
            dgvTracks.Rows.Clear();
            gMapControlPreview.Invalidate();
            trackList.Clear();
        }

        /// <summary>
        /// read XML contents from selected KML file, and fill preview list with its track(s) / route(s)
        /// </summary>
        /// <param name="p_inputFile">full path of KML file</param>
		private void listContents(string p_inputFile)
        {
            // A missing file only empties the grid; trackList and the overlay routes are left
            // unchanged.
            if (!File.Exists(p_inputFile))
            {
				dgvTracks.Rows.Clear();
				dgvTracks.Refresh();
				return;
            }
			try
			{
				// A null resolver keeps XmlDocument from fetching external resources such as DTDs
				// while loading.
				doc.XmlResolver = null;
				doc.Load(p_inputFile);
				root = doc.DocumentElement;
                mgr = new XmlNamespaceManager(doc.NameTable);
                mgr.AddNamespace("sp", root.NamespaceURI);
            }
			catch (Exception ex)
			{
				infoBox.Display("Error in file: " + ex.Message);
				// root and mgr are assigned only after a successful Load, so after a failed load
				// they still refer to any earlier document, which is then queried again; on a
				// first failure both are null and the method returns.
				if (root == null || mgr == null)
					return;
			}
            // The ".//" path finds Placemarks at any depth, including those nested in Folder or
            // Document elements.
            placemarkNodes = root.SelectNodes(".//sp:Placemark", mgr);
            // empty storage
            dgvTracks.Rows.Clear();
            trackList.Clear();
			if (sequenceType == "trk")
			{
				foreach (XmlNode placemarkNode in placemarkNodes)
				{
					XmlNode lineStringNode = placemarkNode.SelectSingleNode(".//sp:LineString", mgr);
					if (lineStringNode != null)
					{
						// process track, filling trackList
						readOneTrack(placemarkNode);
					}
				}
				// With no track rows the map is not re-zoomed.
				if (dgvTracks.Rows.Count == 0)
					return;
			}
            // A null overlay id lets GMap fit the view to the routes of every overlay.
            gMapControlPreview.ZoomAndCenterRoutes(null);
        }

		/// <summary>
		/// read list of track properties and coordinates
		/// </summary>
		/// <param name="p_placemarkNode"></param>
		private void readOneTrack(XmlNode p_placemarkNode)
        {
            string trackName = "";
            string trackDescription = "";
            string coordinates = "";
            // Default colour, kept unless the placemark's LineStyle has a colour that passes
            // CheckValidHexColor.
            string trackColor = general.makeHtmlFromColor(MainForm.DefaultTrackColor, true);
            XmlNode trackNameNode = p_placemarkNode.SelectSingleNode(".//sp:name", mgr);
            if (trackNameNode != null)
            {
                trackName = general.CleanText(trackNameNode.InnerText, "");
            }
            XmlNode trackDescNode = p_placemarkNode.SelectSingleNode(".//sp:description", mgr);
            if (trackDescNode != null)
            {
                trackDescription = general.CleanText(trackDescNode.InnerText, "");
            }
            XmlNode trackColorNode = p_placemarkNode.SelectSingleNode(".//sp:Style//sp:LineStyle//sp:color", mgr);
            if (trackColorNode != null)
            {
                string tc = trackColorNode.InnerText;
                if (general.CheckValidHexColor(tc))
                    trackColor = tc;
            }
            XmlNode coordinatesNode = p_placemarkNode.SelectSingleNode(".//sp:LineString//sp:coordinates", mgr);
            // A placemark without coordinates gets no row and no Track, so row numbering stays
            // continuous.
            if (coordinatesNode == null)
                return;
            coordinates = coordinatesNode.InnerText;
            List<TrackPoint> routePoints = general.makeListFromKmlCoordinates(coordinates);
            dgvTracks.Rows.Add(new DataGridViewRow());
            int trackCount = dgvTracks.Rows.Count;
            if (trackCount == 0)
                return;
            // This cell is set before trackList.Add, so a CellValueChanged raised here calls
            // showSelectedTrack with a row index equal to trackList.Count, and its bounds check
            // returns early.
            dgvTracks.Rows[trackCount - 1].Cells["colCheckbox"].Value = true;
            dgvTracks.Rows[trackCount - 1].Cells["colRT"].Value = trackName;

            Track tr = new Track(routePoints, trackName, trackDescription);
            // Index and Tag both carry the row number, e.g. the third listed track gets row 2,
            // Index 2 and Tag "2"; the map click handler parses Tag back to find the row.
            tr.Index = trackCount - 1;
            tr.Tag = (trackCount - 1).ToString();
            // A colour string that makeColorFromHTML cannot turn into a colour falls back to red,
            // width 4.
            tr.Stroke = new Pen(general.makeColorFromHTML(trackColor, Color.Red), 4);
            trackList.Add(tr);
            ovlTracksPreview.Routes.Add(tr);
        }

        /// <summary>
        /// display selected track in preview map
        /// </summary>
        /// <param name="p_dgvRowNr">dgvTracks index</param>
        private void showSelectedTrack(int p_dgvRowNr)
        {
            // Guards against rows that have no Track yet, such as while readOneTrack is still
            // filling a row.
            if (p_dgvRowNr < 0 || p_dgvRowNr >= trackList.Count)
                return;
            int lastTrackIndex = ovlTracksPreview.Routes.Count;
            if (lastTrackIndex == 0)
                return;
			// remove previously added and highlighted track
            if (p_dgvRowNr < lastTrackIndex)
                ovlTracksPreview.Routes.Remove(trackList[p_dgvRowNr]);
			// adapt stroke to checkbox value
			Pen penActiveIn;
            // The cell holds either bool true (from readOneTrack) or int 1/0 (from toggling and
            // the select buttons); Convert.ToInt32 maps true and 1 to 1, so both count as checked.
            if (Convert.ToInt32(dgvTracks.Rows[p_dgvRowNr].Cells["colCheckbox"].Value) == 1)
                penActiveIn = penActive;
            else
                penActiveIn = penInactive;
            // This replaces the colour read from the KML, and the replacement stays on the Track
            // when it is imported; all checked tracks share the penActive instance.
            trackList[p_dgvRowNr].Stroke = penActiveIn;
            ovlTracksPreview.Routes.Add(trackList[p_dgvRowNr]);
        }
        #endregion Clear, List_

        #region Controls events
        /// <summary>
        /// select the KML file to fetch tracks / routes from
        /// </summary>
        private void btnSelectFileClick(object sender, EventArgs e)
        {
            clearEverything();
            txbKmlFile.Text = general.selectFilePath(MainForm.tracksFolder, "KML files |*.kml");
            if (txbKmlFile.Text != string.Empty)
            {
                listContents(txbKmlFile.Text);
                gMapControlPreview.ZoomAndCenterRoutes(null);
            }
        }

        /// <summary>
        /// set focus to map if checkbox was clicked, so that arrows can be used to move map
        /// </summary>
        private void dgvTracksCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Column 0 is colCheckbox, from the order of Columns.AddRange.
			if (e.ColumnIndex == 0)  // checkbox
				gMapControlPreview.Focus();
		}

		/// <summary>
		/// for checkbox changed event, highlight selected track
		/// </summary>
		private void dgvTracksCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is negative for the header row.
			if (initializing || e.RowIndex < 0)
				return;
			showSelectedTrack(e.RowIndex);
		}

        /// <summary>
        /// toggle track selection
        /// </summary>
        private void gMapControlPreviewMouseUp(object sender, MouseEventArgs e)
        {
			int trackCount = ovlTracksPreview.Routes.Count;
			if (trackCount == 0)
				return;  // preview list is empty
            for (int i = 0; i < trackCount; i++)
            {
                // Only the first route under the cursor in Routes order is toggled.
                if (ovlTracksPreview.Routes[i].IsMouseOver == true)
                {
                    // Tag holds the grid row number set in readOneTrack.
                    int j = Convert.ToInt32(ovlTracksPreview.Routes[i].Tag);
                    if (j > -1)
                        toggleSelected(j);
                    break;
                }
            }
        }

		/// <summary>
		/// perform toggle in preview list
		/// </summary>
		/// <param name="p_index"></param>
		private void toggleSelected(int p_index)
		{
			// scroll preview list
			if (dgvTracks.Rows[p_index].Displayed == false)
				dgvTracks.FirstDisplayedScrollingRowIndex = p_index;
			// Convert.ToBoolean accepts both the bool and the int values this cell can hold.
			if (Convert.ToBoolean(dgvTracks.Rows[p_index].Cells["colCheckbox"].Value))
            {
                dgvTracks.Rows[p_index].Cells["colCheckbox"].Value = 0;
                showSelectedTrack(p_index);
            }
            else
            {
                dgvTracks.Rows[p_index].Cells["colCheckbox"].Value = 1;
                showSelectedTrack(p_index);
            }
        }

		/// <summary>
		/// select all tracks
		/// </summary>
		private void btnSelectAllClick(object sender, EventArgs e)
		{
			int rowCount = dgvTracks.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				dgvTracks.Rows[i].Cells["colCheckbox"].Value = 1;
				showSelectedTrack(i);
			}
		}

		/// <summary>
		/// select none
		/// </summary>
		private void btnSelectNoneClick(object sender, EventArgs e)
		{
			int rowCount = dgvTracks.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				dgvTracks.Rows[i].Cells["colCheckbox"].Value = 0;
				showSelectedTrack(i);
			}
		}

		/// <summary>
		/// zoom out on preview map
		/// </summary>
		private void BtnZoomMinClick(object sender, EventArgs e)
		{
			// MinZoom is 4, so this stops at 4: from zoom 5 one click gives 4, and at 4 nothing
			// happens.
			if (gMapControlPreview.Zoom < 5)
				return;
			gMapControlPreview.Zoom--;
		}
		/// <summary>
		/// zoom in on preview map
		/// </summary>
		private void BtnZoomPlusClick(object sender, EventArgs e)
		{
			if (gMapControlPreview.Zoom > 22)
				return;
			gMapControlPreview.Zoom++;
		}

		/// <summary>
		/// close form
		/// </summary>
		private void BtnCloseClick(object sender, EventArgs e)
		{
            // Close returns DialogResult.Cancel, set on btnClose in InitializeComponent.
            doc = null;
            Close();
		}

		/// <summary>
		/// add selected tracks to active tracklist, with adapted index
		/// </summary>
		private void BtnImportClick(object sender, EventArgs e)
		{
			int rowCount = dgvTracks.Rows.Count;
			// Numbering continues after the existing tracks: with 3 already loaded and rows 0 and
			// 2 checked, those get Index 3 and 4.
			int activeCount = MainForm.TrackList.Count;
            for (int i = 0; i < rowCount; i++)
            {
                if (Convert.ToBoolean(dgvTracks.Rows[i].Cells["colCheckbox"].Value))
                {
					trackList[i].Index = activeCount;
					// Length is worked out only for tracks that are imported, not for the preview.
					trackList[i].Length = geoTools.GetTrackLength(trackList[i], 0);
					// Each point carries its track's index, so these have to match the new Index.
					foreach (TrackPoint tp in trackList[i].TrackPoints)
						tp.trackIndex = activeCount;
					// The same Track object that the preview overlay holds is added, together with
					// the stroke that showSelectedTrack last gave it.
					MainForm.TrackList.Add(trackList[i]);
					activeCount++;
				}
            }
            doc = null;
			// update main path
			if (MainForm.UseLastTracksFolder && txbKmlFile.Text != string.Empty)
				MainForm.tracksFolder = Path.GetDirectoryName(txbKmlFile.Text);
			Close();
		}

		/// <summary>
		/// remember index of selected dgv row
		/// </summary>
		private void dgvTracksSelectionChanged(object sender, EventArgs e)
		{
			// The selection also changes while the grid is being created, before it has a current cell.
			if (dgvTracks.Rows.Count > 0 && dgvTracks.CurrentCell != null)
			{
				currentRowIndex = dgvTracks.CurrentCell.RowIndex;
			}
		}
		#endregion Controls events_

		#region Preview zoom
		private void zoomPreview_ZoomChanged(object sender, EventArgs e)
		{
			// Together with the handler below, this keeps the RoZoom control and the map zoom in
			// step in both directions.
			gMapControlPreview.Zoom = zoomPreview.ZoomValue;
		}

		private void gMapControlPreview_OnMapZoomChanged()
		{
			zoomPreview.ZoomValue = gMapControlPreview.Zoom;
		}
		#endregion Preview zoom_
		#region Designer_
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Only designer components are disposed here; the two pens and the overlay are not in
            // the container.
            if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// required for Windows Forms designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(importKmlFile));
			System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = new System.Drawing.Drawing2D.GraphicsPath();
			this.gMapControlPreview = new GMap.NET.WindowsForms.GMapControl();
			this.dgvTracks = new System.Windows.Forms.DataGridView();
			this.colCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colRT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.lblKmlFile = new System.Windows.Forms.Label();
			this.txbKmlFile = new System.Windows.Forms.TextBox();
			this.btnImport = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.btnSelectNone = new QuaneLio.RoButton();
			this.btnSelectAll = new QuaneLio.RoButton();
			this.zoomPreview = new QuaneLio.RoZoom();
			((System.ComponentModel.ISupportInitialize)(this.dgvTracks)).BeginInit();
			this.SuspendLayout();
			// 
			// gMapControlPreview
			// 
			this.gMapControlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gMapControlPreview.Bearing = 0F;
            this.gMapControlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gMapControlPreview.CanDragMap = true;
			this.gMapControlPreview.EmptyTileColor = System.Drawing.Color.Navy;
			this.gMapControlPreview.GrayScaleMode = false;
			this.gMapControlPreview.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
			this.gMapControlPreview.LevelsKeepInMemmory = 5;
			this.gMapControlPreview.Location = new System.Drawing.Point(372, 12);
			this.gMapControlPreview.MarkersEnabled = true;
			this.gMapControlPreview.MaxZoom = 22;
			this.gMapControlPreview.MinZoom = 4;
			this.gMapControlPreview.MouseWheelZoomEnabled = true;
			this.gMapControlPreview.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			this.gMapControlPreview.Name = "gMapControlPreview";
			this.gMapControlPreview.NegativeMode = false;
			this.gMapControlPreview.PolygonsEnabled = true;
			this.gMapControlPreview.RetryLoadTile = 0;
			this.gMapControlPreview.RoutesEnabled = true;
			this.gMapControlPreview.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
			this.gMapControlPreview.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
			this.gMapControlPreview.ShowTileGridLines = false;
			this.gMapControlPreview.Size = new System.Drawing.Size(375, 370);
			this.gMapControlPreview.TabIndex = 31;
			this.gMapControlPreview.Zoom = 10D;
			this.gMapControlPreview.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.gMapControlPreview_OnMapZoomChanged);
			this.gMapControlPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gMapControlPreviewMouseUp);
			// 
			// dgvTracks
			// 
			this.dgvTracks.AllowUserToAddRows = false;
			this.dgvTracks.AllowUserToDeleteRows = false;
			this.dgvTracks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTracks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvTracks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTracks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckbox,
            this.colRT});
			this.dgvTracks.Location = new System.Drawing.Point(11, 56);
			this.dgvTracks.Name = "dgvTracks";
			this.dgvTracks.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvTracks.RowHeadersVisible = false;
			this.dgvTracks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTracks.Size = new System.Drawing.Size(355, 327);
			this.dgvTracks.TabIndex = 32;
			this.dgvTracks.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTracksCellMouseUp);
			this.dgvTracks.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTracksCellValueChanged);
			this.dgvTracks.SelectionChanged += new System.EventHandler(this.dgvTracksSelectionChanged);
			// 
			// colCheckbox
			// 
			this.colCheckbox.FillWeight = 30.45685F;
			this.colCheckbox.HeaderText = "on/off";
			this.colCheckbox.Name = "colCheckbox";
			this.colCheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// colRT
			// 
			this.colRT.FillWeight = 169.5432F;
			this.colRT.HeaderText = "track / route";
			this.colRT.Name = "colRT";
			this.colRT.ReadOnly = true;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.AutoSize = true;
			this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
			this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSelectFile.Location = new System.Drawing.Point(62, 1);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(27, 23);
			this.btnSelectFile.TabIndex = 34;
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFileClick);
			// 
			// lblKmlFile
			// 
			this.lblKmlFile.AutoSize = true;
			this.lblKmlFile.Location = new System.Drawing.Point(11, 6);
			this.lblKmlFile.Name = "lblKmlFile";
			this.lblKmlFile.Size = new System.Drawing.Size(45, 13);
			this.lblKmlFile.TabIndex = 35;
			this.lblKmlFile.Text = "KML file";
			// 
			// txbKmlFile
			// 
			this.txbKmlFile.Enabled = false;
			this.txbKmlFile.Location = new System.Drawing.Point(11, 30);
			this.txbKmlFile.Name = "txbKmlFile";
			this.txbKmlFile.ReadOnly = true;
			this.txbKmlFile.Size = new System.Drawing.Size(355, 20);
			this.txbKmlFile.TabIndex = 33;
			// 
			// btnImport
			// 
			this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnImport.AutoSizeFont = false;
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImport.BackImageScale = 100F;
			this.btnImport.BorderColor = System.Drawing.Color.DimGray;
			this.btnImport.BorderWidth = 2;
			this.btnImport.CornerRadius = 8;
			this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnImport.FocussedBorderWidth = 2;
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Location = new System.Drawing.Point(383, 388);
			this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnImport.MouseOverBorderWidth = 2;
			this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(180, 23);
			this.btnImport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImport.TabIndex = 84;
			this.btnImport.TemplateButton = null;
			this.btnImport.Text = "Import selected tracks / routes";
			this.btnImport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImport.Transparency = 255;
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(260, 388);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 83;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnSelectNone
			// 
			this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectNone.AutoSizeFont = false;
			this.btnSelectNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSelectNone.BackImageScale = 100F;
			this.btnSelectNone.BorderColor = System.Drawing.Color.DimGray;
			this.btnSelectNone.BorderWidth = 2;
			this.btnSelectNone.CornerRadius = 8;
			this.btnSelectNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSelectNone.FocussedBorderWidth = 2;
			this.btnSelectNone.ForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Location = new System.Drawing.Point(116, 388);
			this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectNone.MouseOverBorderWidth = 2;
			this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(85, 23);
			this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectNone.TabIndex = 82;
			this.btnSelectNone.TemplateButton = null;
			this.btnSelectNone.Text = "Select none";
			this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectNone.Transparency = 255;
			this.btnSelectNone.UseVisualStyleBackColor = false;
			this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNoneClick);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectAll.AutoSizeFont = false;
			this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSelectAll.BackImageScale = 100F;
			this.btnSelectAll.BorderColor = System.Drawing.Color.DimGray;
			this.btnSelectAll.BorderWidth = 2;
			this.btnSelectAll.CornerRadius = 8;
			this.btnSelectAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSelectAll.FocussedBorderWidth = 2;
			this.btnSelectAll.ForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Location = new System.Drawing.Point(14, 388);
			this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectAll.MouseOverBorderWidth = 2;
			this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(85, 23);
			this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectAll.TabIndex = 81;
			this.btnSelectAll.TemplateButton = null;
			this.btnSelectAll.Text = "Select all";
			this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectAll.Transparency = 255;
			this.btnSelectAll.UseVisualStyleBackColor = false;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAllClick);
			// 
			// zoomPreview
			// 
			this.zoomPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zoomPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.zoomPreview.BigZoomStep = 2D;
			this.zoomPreview.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.zoomPreview.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPreview.BorderWidth = 2;
			this.zoomPreview.CornerRadius = 5;
			this.zoomPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			graphicsPath2.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.zoomPreview.GraphPath = graphicsPath2;
			this.zoomPreview.Location = new System.Drawing.Point(727, 175);
			this.zoomPreview.MaxValue = 21;
			this.zoomPreview.MinValue = 5;
			this.zoomPreview.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.zoomPreview.Name = "zoomPreview";
			this.zoomPreview.SignForeColor = System.Drawing.Color.White;
			this.zoomPreview.SignMinMaxForeColor = System.Drawing.Color.DarkRed;
			this.zoomPreview.Size = new System.Drawing.Size(20, 63);
			this.zoomPreview.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.zoomPreview.TabIndex = 144;
			this.zoomPreview.Titlebar = false;
			this.zoomPreview.TitlebarBackgroundColor = System.Drawing.Color.Empty;
			this.zoomPreview.TitlebarHeight = 24;
			this.zoomPreview.TitlebarLineColor = System.Drawing.Color.Gray;
			this.zoomPreview.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPreview.TitlebarLineWidth = 1;
			this.zoomPreview.TitlebarText = "";
			this.zoomPreview.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.zoomPreview.ValueForeColor = System.Drawing.Color.Black;
			this.zoomPreview.WidthHeightRatio = 0.33D;
			this.zoomPreview.ZoomValue = 14D;
			this.zoomPreview.ZoomChanged += new System.EventHandler(this.zoomPreview_ZoomChanged);
			// 
			// importKmlFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(755, 416);
			this.Controls.Add(this.zoomPreview);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSelectNone);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.lblKmlFile);
			this.Controls.Add(this.txbKmlFile);
			this.Controls.Add(this.dgvTracks);
			this.Controls.Add(this.gMapControlPreview);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(771, 455);
			this.Name = "importKmlFile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import tracks / routes";
			((System.ComponentModel.ISupportInitialize)(this.dgvTracks)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Designer_
	}
}
