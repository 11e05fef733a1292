/*
 * A dialog for exporting the tracks in MainForm.TrackList to a GPX or KML file. The grid shows one
 * row per track, with an include box and editable name and description. On Export, the edited text
 * is copied back into the shared track objects, and the chosen tracks are collected. They are then
 * written through GPXwriter or KMLWriter, either overwriting the file or appending to it.
 * Afterwards the dialog may offer a waypoint export to the same file and may remember the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GMap.NET;
using System.Xml;

namespace velmelix
{
    public class exportTracks : Form
    {
    	private System.ComponentModel.IContainer components;
    	private System.Windows.Forms.CheckBox chkColor;
    	private System.Windows.Forms.Panel pnlSaveAs;
    	private System.Windows.Forms.RadioButton rbnTypeGpx;
    	private System.Windows.Forms.Label lblFileType;
    	private System.Windows.Forms.RadioButton rbnTypeKML;
    	private System.Windows.Forms.Panel panel1;
    	private System.Windows.Forms.CheckBox chkVdop;
    	private System.Windows.Forms.CheckBox chkHdop;
    	private System.Windows.Forms.CheckBox chkSpeed;
    	private System.Windows.Forms.CheckBox chkTime;
    	private System.Windows.Forms.Label lblIncluse;
    	private System.Windows.Forms.CheckBox chkEle;
    	private System.Windows.Forms.RadioButton rbnSaveAsTrack;
    	private System.Windows.Forms.RadioButton rbnSaveAsRoute;
    	private System.Windows.Forms.Label lblSaveAs;
    	private System.Windows.Forms.DataGridViewTextBoxColumn colDescr;
    	private System.Windows.Forms.Button btnSelectFile;
    	private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    	private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckbox;
    	private System.Windows.Forms.DataGridView dgvTracks;
    	private System.Windows.Forms.Label lblSaveName;
    	private System.Windows.Forms.TextBox txbFileName;
    	private QuaneLio.RoButton btnExport;
    	private QuaneLio.RoButton btnCancel;

    	/// <summary>
    	/// Either "trk" or "rte", set by the Save-as radio handlers; only the GPX writers receive
    	/// it.
    	/// </summary>
    	private string saveAsType = "trk";
    	/// <summary>
    	/// Holds the keys ele, time, speed, hdop, vdop and color. All start true and are refreshed
    	/// from the checkboxes on each export before being passed to the writers.
    	/// </summary>
    	public Dictionary<string, bool> includeTag = new Dictionary<string, bool>();
    	private  XmlDocument doc = new System.Xml.XmlDocument();
    	/// <summary>
    	/// Takes one of "ovr", "cha", "gen" or "add"; it is reset to "ovr" whenever the target file
    	/// does not exist.
    	/// </summary>
    	public static string exportChoice = "ovr";
   
    	public exportTracks()
    	{
    		InitializeComponent();
    		Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

    		// Proposes tracks.gpx in the current tracks folder, matching the GPX type that the
    		// designer selects by default.
    		txbFileName.Text = MainForm.tracksFolder + "\\tracks.gpx";
    		// Moves the caret to the end so that the file name stays visible in a long path.
    		txbFileName.SelectionStart = txbFileName.Text.Length;
    		includeTag.Add("ele", true);
    		includeTag.Add("time", true);
    		includeTag.Add("speed", true);
    		includeTag.Add("hdop", true);
    		includeTag.Add("vdop", true);
    		includeTag.Add("color", true);
    		fillDgv();
    	}
    	
    	/// <summary>
    	/// Adds one row per track in list order, with every row ticked. BtnOkClick depends on row c
    	/// matching MainForm.TrackList[c].
    	/// </summary>
    	private void fillDgv()
    	{
    		
    		dgvTracks.Columns["colDescr"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    		for(int c = 0; c < MainForm.TrackList.Count; c++)
    		{
    			dgvTracks.Rows.Add(new DataGridViewRow());
    			dgvTracks.Rows[c].Cells["colCheckbox"].Value = true;
    			// Name is read through a MapRoute cast, while Description is read straight from
    			// the list element.
    			dgvTracks.Rows[c].Cells["colName"].Value = ((MapRoute)MainForm.TrackList[c]).Name;
    			dgvTracks.Rows[c].Cells["colDescr"].Value = MainForm.TrackList[c].Description;
    		}

    	}

    	void BtnOkClick(object sender, EventArgs e)
    	{
    		if (txbFileName.Text == string.Empty)
    			return;

    		if (rbnTypeGpx.Checked)
    		{
    			// The check is case-insensitive, so a name such as Tracks.GPX is kept unchanged.
    			if (!txbFileName.Text.ToLower().Contains(".gpx"))
    				txbFileName.Text = general.addExtensionToFileName(txbFileName.Text, "gpx");
    		}
    		else
    		{
    			if (!txbFileName.Text.ToLower().Contains(".kml"))
    				txbFileName.Text = general.addExtensionToFileName(txbFileName.Text, "kml");
    		}

    		List<Track> tempTrackList = new List<Track>();
    		includeTag["ele"] = chkEle.Checked;
    		includeTag["time"] = chkTime.Checked;
    		includeTag["speed"] = chkSpeed.Checked;
    		includeTag["hdop"] = chkHdop.Checked;
    		includeTag["vdop"] = chkVdop.Checked;
    		includeTag["color"] = chkColor.Checked;

    		// Edited names and descriptions are written back into the shared track objects, so
    		// they persist even if the export is abandoned later.
    		for (int c = 0; c < dgvTracks.Rows.Count; c++)
    		{
    			if (Convert.ToBoolean(dgvTracks.Rows[c].Cells["colCheckbox"].Value))
    			{
    				MainForm.TrackList[c].ForSki = 1;
    				// An empty name aborts the whole export and leaves the dialog open. Rows
    				// before it have already been copied back.
    				if (dgvTracks.Rows[c].Cells["colName"].Value == null || dgvTracks.Rows[c].Cells["colName"].Value.ToString() == String.Empty)
    				{
    					ValteLor.infoBox.Display("Track must have a name");
    					return;
    				}

    				// A null description is replaced with an empty string so that the ToString
    				// call below cannot throw.
    				if (dgvTracks.Rows[c].Cells["colDescr"].Value == null)
    					dgvTracks.Rows[c].Cells["colDescr"].Value = "";

    				((MapRoute)MainForm.TrackList[c]).Name = dgvTracks.Rows[c].Cells["colName"].Value.ToString();
    				MainForm.TrackList[c].Description = dgvTracks.Rows[c].Cells["colDescr"].Value.ToString();

    				tempTrackList.Add(MainForm.TrackList[c]);
    			}
    		}

    		if (tempTrackList.Count < 1)
    		{
    			ValteLor.infoBox.Display("No tracks selected");
    			return;
    		}

    		// For an existing file, the choice dialog decides the outcome. "cha" returns so the
    		// user can edit the path, "gen" swaps in an unused file name and then writes a new
    		// file, and "add" appends.
    		if (File.Exists(txbFileName.Text))
    		{
    			ValteLor.exportChoices f = new ValteLor.exportChoices(txbFileName.Text, "tracks", true);
    			f.ShowDialog();
    			exportChoice = f.choice;

    			if (exportChoice == "cha")
    				return;

    			if (exportChoice == "gen")
    				txbFileName.Text = general.nonExistentFilename(txbFileName.Text);

    		}
    		else
    			exportChoice = "ovr";

    		// exportChoice is static. When the target file does not exist, the dialog is skipped
    		// and a new file is written through the overwrite branch.
    		if (exportChoice == "ovr" || exportChoice == "cha" || exportChoice == "gen")
    		{
    			if (rbnTypeGpx.Checked)
    				GPXwriter.writeGPXfromRoute(tempTrackList, txbFileName.Text, saveAsType, includeTag);
    			else
    				KMLWriter.exportTracksAsKML(tempTrackList, txbFileName.Text);
    		}

    		if (exportChoice == "add")
    		{
    			// The KML append receives includeTag, but the KML overwrite path does not.
    			if (rbnTypeGpx.Checked)
    				GPXwriter.addTracksToGpxFile(tempTrackList, txbFileName.Text, saveAsType, includeTag);
    			else
    				KMLWriter.addTracksAsKml(tempTrackList, txbFileName.Text, includeTag);
    		}

    		// The waypoint offer appears only when waypoints exist. It passes the same format and
    		// path so that waypoints are added to the file just written.
    		if (MainForm.WaypointList.Count == 0)
    			ValteLor.infoBox.Display("Track(s) saved to: \n" + txbFileName.Text);
    		else
    		{
    			DialogResult res = ValteLor.infoBox.Display("Track(s) saved to: \n" + txbFileName.Text + "\n\nDo you want to add a selection of waypoints to this file?", "Add waypoints?", "Yes", DialogResult.Yes, "No", DialogResult.No, 2);
    			if (res == DialogResult.Yes)
    			{
    				exportWaypoints f; 
    				if (rbnTypeGpx.Checked)
    					f = new exportWaypoints("gpx", txbFileName.Text);
    				else
    					f = new exportWaypoints("kml", txbFileName.Text);

    				f.ShowDialog();

    			}
    		}
    		// The folder is taken from the final path, so a name generated under "gen" still
    		// points to the same directory.
    		if (MainForm.UseLastTracksFolder)
    			MainForm.tracksFolder = Path.GetDirectoryName(txbFileName.Text);


    		Close();
    	}

    	void BtnSelectFileClick(object sender, EventArgs e)
    	{
    		if (rbnTypeGpx.Checked)
    			txbFileName.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");
    		else
    			txbFileName.Text = general.selectFilePath(MainForm.tracksFolder, "KML files |*.kml");
    	}
    	
    	/// <summary>
    	/// Route preset: only elevation stays ticked. The user can still change the boxes before
    	/// exporting.
    	/// </summary>
    	void RbnSaveAsRouteCheckedChanged(object sender, EventArgs e)
    	{
    		if (rbnSaveAsRoute.Checked)
    		{
    			saveAsType = "rte";
    			chkEle.Checked		= true;
    			chkTime.Checked		= false;
    			chkSpeed.Checked 	= false;
    			chkHdop.Checked		= false;
    			chkVdop.Checked		= false;
    			chkColor.Checked	= false;
    		}
    	}
    	
    	/// <summary>
    	/// Track preset: all six tags are ticked again.
    	/// </summary>
    	void RbnSaveAsTrackCheckedChanged(object sender, EventArgs e)
    	{
    		if (rbnSaveAsTrack.Checked)
    		{
    			saveAsType = "trk";
    			chkEle.Checked		= true;
    			chkTime.Checked		= true;
    			chkSpeed.Checked 	= true;
    			chkHdop.Checked		= true;
    			chkVdop.Checked		= true;
    			chkColor.Checked	= true;
    		}
    	}

    	void RbnTypeKMLCheckedChanged(object sender, EventArgs e)
    	{
    		if (rbnTypeKML.Checked)
    		{
    			// Only the exact forms .gpx and .GPX are replaced, anywhere in the path. Other
    			// casings such as .Gpx are left unchanged.
    			txbFileName.Text = txbFileName.Text.Replace(".gpx", ".kml");
    			txbFileName.Text = txbFileName.Text.Replace(".GPX", ".kml");
    		}
    	}
    	
    	void RbnTypeGpxCheckedChanged(object sender, EventArgs e)
    	{
    		if (rbnTypeGpx.Checked)
    		{
    			txbFileName.Text = txbFileName.Text.Replace(".kml", ".gpx");
    			txbFileName.Text = txbFileName.Text.Replace(".KML", ".gpx");
    		}
    	}
    	
    	/// <summary>
    	/// Builds a LineStyle element with id "trackStyle" and color and width children taken
    	/// verbatim from the arguments. It uses the namespace of doc's root element, so doc must
    	/// already have one.
    	/// </summary>
    	private XmlElement getColorStyle(string p_color, string p_width)
    	{
    		XmlElement colorStyle = doc.CreateElement("LineStyle", doc.DocumentElement.NamespaceURI);
    		XmlAttribute id = doc.CreateAttribute("id");
			id.InnerText = "trackStyle";
			colorStyle.Attributes.Append(id);
    		
    		XmlElement color = doc.CreateElement("color", doc.DocumentElement.NamespaceURI);
    		XmlElement width = doc.CreateElement("width", doc.DocumentElement.NamespaceURI);
    		
    		color.InnerText = p_color;
    		width.InnerText = p_width;
    		
    		colorStyle.AppendChild(color);
    		colorStyle.AppendChild(width);
    		
			return colorStyle;
    	}

    	void btnCancel_Click(object sender, EventArgs e)
    	{
    		Close();
    	}

    	protected override void Dispose(bool disposing)
    	{
    		// Releases the designer-created components container before the base form is disposed.
    		if (disposing && components != null)
    			components.Dispose();
    		base.Dispose(disposing);
    	}

    	/// <summary>
    	/// The designer preselects GPX and Track and ticks every tag box, so the form opens in the
    	/// same state as the includeTag defaults. Export and Cancel are wired to BtnOkClick and
    	/// btnCancel_Click.
    	/// </summary>
    	private void InitializeComponent()
    	{
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(exportTracks));
    		this.txbFileName = new System.Windows.Forms.TextBox();
    		this.lblSaveName = new System.Windows.Forms.Label();
    		this.dgvTracks = new System.Windows.Forms.DataGridView();
    		this.colCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    		this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.colDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
    		this.btnSelectFile = new System.Windows.Forms.Button();
    		this.lblSaveAs = new System.Windows.Forms.Label();
    		this.rbnSaveAsRoute = new System.Windows.Forms.RadioButton();
    		this.rbnSaveAsTrack = new System.Windows.Forms.RadioButton();
    		this.chkEle = new System.Windows.Forms.CheckBox();
    		this.lblIncluse = new System.Windows.Forms.Label();
    		this.chkTime = new System.Windows.Forms.CheckBox();
    		this.chkSpeed = new System.Windows.Forms.CheckBox();
    		this.chkHdop = new System.Windows.Forms.CheckBox();
    		this.chkVdop = new System.Windows.Forms.CheckBox();
    		this.panel1 = new System.Windows.Forms.Panel();
    		this.rbnTypeKML = new System.Windows.Forms.RadioButton();
    		this.lblFileType = new System.Windows.Forms.Label();
    		this.rbnTypeGpx = new System.Windows.Forms.RadioButton();
    		this.pnlSaveAs = new System.Windows.Forms.Panel();
    		this.chkColor = new System.Windows.Forms.CheckBox();
    		this.btnExport = new QuaneLio.RoButton();
    		this.btnCancel = new QuaneLio.RoButton();
    		((System.ComponentModel.ISupportInitialize)(this.dgvTracks)).BeginInit();
    		this.panel1.SuspendLayout();
    		this.pnlSaveAs.SuspendLayout();
    		this.SuspendLayout();
    		// 
    		// txbFileName
    		// 
    		this.txbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.txbFileName.Location = new System.Drawing.Point(76, 259);
    		this.txbFileName.Name = "txbFileName";
    		this.txbFileName.Size = new System.Drawing.Size(394, 20);
    		this.txbFileName.TabIndex = 6;
    		// 
    		// lblSaveName
    		// 
    		this.lblSaveName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
    		| System.Windows.Forms.AnchorStyles.Right)));
    		this.lblSaveName.AutoSize = true;
    		this.lblSaveName.Location = new System.Drawing.Point(10, 261);
    		this.lblSaveName.Name = "lblSaveName";
    		this.lblSaveName.Size = new System.Drawing.Size(60, 13);
    		this.lblSaveName.TabIndex = 5;
    		this.lblSaveName.Text = "Save to file";
    		// 
    		// dgvTracks
    		// 
    		this.dgvTracks.AllowUserToAddRows = false;
    		this.dgvTracks.AllowUserToDeleteRows = false;
    		this.dgvTracks.AllowUserToResizeRows = false;
    		this.dgvTracks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
    		| System.Windows.Forms.AnchorStyles.Left) 
    		| System.Windows.Forms.AnchorStyles.Right)));
    		this.dgvTracks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    		this.dgvTracks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
    		this.colCheckbox,
    		this.colName,
    		this.colDescr});
    		this.dgvTracks.Location = new System.Drawing.Point(13, 14);
    		this.dgvTracks.Name = "dgvTracks";
    		this.dgvTracks.RowHeadersVisible = false;
    		this.dgvTracks.Size = new System.Drawing.Size(497, 145);
    		this.dgvTracks.TabIndex = 19;
    		// 
    		// colCheckbox
    		// 
    		this.colCheckbox.FalseValue = "False";
    		this.colCheckbox.HeaderText = "Include";
    		this.colCheckbox.Name = "colCheckbox";
    		this.colCheckbox.TrueValue = "True";
    		this.colCheckbox.Width = 50;
    		// 
    		// colName
    		// 
    		this.colName.HeaderText = "Track name";
    		this.colName.Name = "colName";
    		// 
    		// colDescr
    		// 
    		this.colDescr.HeaderText = "Description";
    		this.colDescr.Name = "colDescr";
    		// 
    		// btnSelectFile
    		// 
    		this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.btnSelectFile.AutoSize = true;
    		this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
    		this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
    		this.btnSelectFile.Location = new System.Drawing.Point(476, 256);
    		this.btnSelectFile.Name = "btnSelectFile";
    		this.btnSelectFile.Size = new System.Drawing.Size(37, 22);
    		this.btnSelectFile.TabIndex = 20;
    		this.btnSelectFile.UseVisualStyleBackColor = true;
    		this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
    		// 
    		// lblSaveAs
    		// 
    		this.lblSaveAs.AutoSize = true;
    		this.lblSaveAs.Location = new System.Drawing.Point(3, 13);
    		this.lblSaveAs.Name = "lblSaveAs";
    		this.lblSaveAs.Size = new System.Drawing.Size(49, 13);
    		this.lblSaveAs.TabIndex = 21;
    		this.lblSaveAs.Text = "Save as:";
    		// 
    		// rbnSaveAsRoute
    		// 
    		this.rbnSaveAsRoute.AutoSize = true;
    		this.rbnSaveAsRoute.Location = new System.Drawing.Point(57, 4);
    		this.rbnSaveAsRoute.Name = "rbnSaveAsRoute";
    		this.rbnSaveAsRoute.Size = new System.Drawing.Size(54, 17);
    		this.rbnSaveAsRoute.TabIndex = 22;
    		this.rbnSaveAsRoute.Text = "Route";
    		this.rbnSaveAsRoute.UseVisualStyleBackColor = true;
    		this.rbnSaveAsRoute.CheckedChanged += new System.EventHandler(this.RbnSaveAsRouteCheckedChanged);
    		// 
    		// rbnSaveAsTrack
    		// 
    		this.rbnSaveAsTrack.AutoSize = true;
    		this.rbnSaveAsTrack.Checked = true;
    		this.rbnSaveAsTrack.Location = new System.Drawing.Point(58, 22);
    		this.rbnSaveAsTrack.Name = "rbnSaveAsTrack";
    		this.rbnSaveAsTrack.Size = new System.Drawing.Size(53, 17);
    		this.rbnSaveAsTrack.TabIndex = 23;
    		this.rbnSaveAsTrack.TabStop = true;
    		this.rbnSaveAsTrack.Text = "Track";
    		this.rbnSaveAsTrack.UseVisualStyleBackColor = true;
    		this.rbnSaveAsTrack.CheckedChanged += new System.EventHandler(this.RbnSaveAsTrackCheckedChanged);
    		// 
    		// chkEle
    		// 
    		this.chkEle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.chkEle.AutoSize = true;
    		this.chkEle.Checked = true;
    		this.chkEle.CheckState = System.Windows.Forms.CheckState.Checked;
    		this.chkEle.Location = new System.Drawing.Point(14, 187);
    		this.chkEle.Name = "chkEle";
    		this.chkEle.Size = new System.Drawing.Size(70, 17);
    		this.chkEle.TabIndex = 24;
    		this.chkEle.Text = "Elevation";
    		this.chkEle.UseVisualStyleBackColor = true;
    		// 
    		// lblIncluse
    		// 
    		this.lblIncluse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.lblIncluse.AutoSize = true;
    		this.lblIncluse.Location = new System.Drawing.Point(12, 171);
    		this.lblIncluse.Name = "lblIncluse";
    		this.lblIncluse.Size = new System.Drawing.Size(68, 13);
    		this.lblIncluse.TabIndex = 25;
    		this.lblIncluse.Text = "Include tags:";
    		// 
    		// chkTime
    		// 
    		this.chkTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.chkTime.AutoSize = true;
    		this.chkTime.Checked = true;
    		this.chkTime.CheckState = System.Windows.Forms.CheckState.Checked;
    		this.chkTime.Location = new System.Drawing.Point(90, 187);
    		this.chkTime.Name = "chkTime";
    		this.chkTime.Size = new System.Drawing.Size(49, 17);
    		this.chkTime.TabIndex = 26;
    		this.chkTime.Text = "Time";
    		this.chkTime.UseVisualStyleBackColor = true;
    		// 
    		// chkSpeed
    		// 
    		this.chkSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.chkSpeed.AutoSize = true;
    		this.chkSpeed.Checked = true;
    		this.chkSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
    		this.chkSpeed.Location = new System.Drawing.Point(145, 187);
    		this.chkSpeed.Name = "chkSpeed";
    		this.chkSpeed.Size = new System.Drawing.Size(57, 17);
    		this.chkSpeed.TabIndex = 27;
    		this.chkSpeed.Text = "Speed";
    		this.chkSpeed.UseVisualStyleBackColor = true;
    		// 
    		// chkHdop
    		// 
    		this.chkHdop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.chkHdop.AutoSize = true;
    		this.chkHdop.Checked = true;
    		this.chkHdop.CheckState = System.Windows.Forms.CheckState.Checked;
    		this.chkHdop.Location = new System.Drawing.Point(208, 187);
    		this.chkHdop.Name = "chkHdop";
    		this.chkHdop.Size = new System.Drawing.Size(52, 17);
    		this.chkHdop.TabIndex = 28;
    		this.chkHdop.Text = "Hdop";
    		this.chkHdop.UseVisualStyleBackColor = true;
    		// 
    		// chkVdop
    		// 
    		this.chkVdop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.chkVdop.AutoSize = true;
    		this.chkVdop.Checked = true;
    		this.chkVdop.CheckState = System.Windows.Forms.CheckState.Checked;
    		this.chkVdop.Location = new System.Drawing.Point(266, 187);
    		this.chkVdop.Name = "chkVdop";
    		this.chkVdop.Size = new System.Drawing.Size(51, 17);
    		this.chkVdop.TabIndex = 29;
    		this.chkVdop.Text = "Vdop";
    		this.chkVdop.UseVisualStyleBackColor = true;
    		// 
    		// panel1
    		// 
    		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.panel1.BackColor = System.Drawing.Color.Cornsilk;
    		this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    		this.panel1.Controls.Add(this.rbnTypeKML);
    		this.panel1.Controls.Add(this.lblFileType);
    		this.panel1.Controls.Add(this.rbnTypeGpx);
    		this.panel1.Location = new System.Drawing.Point(344, 207);
    		this.panel1.Name = "panel1";
    		this.panel1.Size = new System.Drawing.Size(126, 46);
    		this.panel1.TabIndex = 38;
    		// 
    		// rbnTypeKML
    		// 
    		this.rbnTypeKML.AutoSize = true;
    		this.rbnTypeKML.Location = new System.Drawing.Point(61, 23);
    		this.rbnTypeKML.Name = "rbnTypeKML";
    		this.rbnTypeKML.Size = new System.Drawing.Size(47, 17);
    		this.rbnTypeKML.TabIndex = 36;
    		this.rbnTypeKML.TabStop = true;
    		this.rbnTypeKML.Text = "KML";
    		this.rbnTypeKML.UseVisualStyleBackColor = true;
    		this.rbnTypeKML.CheckedChanged += new System.EventHandler(this.RbnTypeKMLCheckedChanged);
    		// 
    		// lblFileType
    		// 
    		this.lblFileType.AutoSize = true;
    		this.lblFileType.Location = new System.Drawing.Point(6, 15);
    		this.lblFileType.Name = "lblFileType";
    		this.lblFileType.Size = new System.Drawing.Size(49, 13);
    		this.lblFileType.TabIndex = 34;
    		this.lblFileType.Text = "File type:";
    		// 
    		// rbnTypeGpx
    		// 
    		this.rbnTypeGpx.AutoSize = true;
    		this.rbnTypeGpx.Checked = true;
    		this.rbnTypeGpx.Location = new System.Drawing.Point(61, 4);
    		this.rbnTypeGpx.Name = "rbnTypeGpx";
    		this.rbnTypeGpx.Size = new System.Drawing.Size(47, 17);
    		this.rbnTypeGpx.TabIndex = 35;
    		this.rbnTypeGpx.TabStop = true;
    		this.rbnTypeGpx.Text = "GPX";
    		this.rbnTypeGpx.UseVisualStyleBackColor = true;
    		this.rbnTypeGpx.CheckedChanged += new System.EventHandler(this.RbnTypeGpxCheckedChanged);
    		// 
    		// pnlSaveAs
    		// 
    		this.pnlSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.pnlSaveAs.BackColor = System.Drawing.Color.Cornsilk;
    		this.pnlSaveAs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    		this.pnlSaveAs.Controls.Add(this.lblSaveAs);
    		this.pnlSaveAs.Controls.Add(this.rbnSaveAsRoute);
    		this.pnlSaveAs.Controls.Add(this.rbnSaveAsTrack);
    		this.pnlSaveAs.Location = new System.Drawing.Point(76, 207);
    		this.pnlSaveAs.Name = "pnlSaveAs";
    		this.pnlSaveAs.Size = new System.Drawing.Size(126, 46);
    		this.pnlSaveAs.TabIndex = 39;
    		// 
    		// chkColor
    		// 
    		this.chkColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.chkColor.AutoSize = true;
    		this.chkColor.Checked = true;
    		this.chkColor.CheckState = System.Windows.Forms.CheckState.Checked;
    		this.chkColor.Location = new System.Drawing.Point(323, 187);
    		this.chkColor.Name = "chkColor";
    		this.chkColor.Size = new System.Drawing.Size(50, 17);
    		this.chkColor.TabIndex = 40;
    		this.chkColor.Text = "Color";
    		this.chkColor.UseVisualStyleBackColor = true;
    		// 
    		// btnExport
    		// 
    		this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.btnExport.AutoSizeFont = false;
    		this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
    		this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
    		this.btnExport.BackImageScale = 100F;
    		this.btnExport.BorderColor = System.Drawing.Color.DimGray;
    		this.btnExport.BorderWidth = 2;
    		this.btnExport.CornerRadius = 8;
    		this.btnExport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
    		this.btnExport.FocussedBorderColor = System.Drawing.Color.Orange;
    		this.btnExport.FocussedBorderWidth = 2;
    		this.btnExport.ForeColor = System.Drawing.Color.White;
    		this.btnExport.Location = new System.Drawing.Point(99, 285);
    		this.btnExport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
    		this.btnExport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
    		this.btnExport.MouseOverBorderWidth = 2;
    		this.btnExport.MouseOverForeColor = System.Drawing.Color.White;
    		this.btnExport.Name = "btnExport";
    		this.btnExport.Size = new System.Drawing.Size(73, 23);
    		this.btnExport.Style = QuaneLio.RoButton.Styles.RoundCaps;
    		this.btnExport.TabIndex = 43;
    		this.btnExport.TemplateButton = null;
    		this.btnExport.Text = "Export";
    		this.btnExport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
    		this.btnExport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
    		this.btnExport.Transparency = 255;
    		this.btnExport.UseVisualStyleBackColor = false;
    		this.btnExport.Click += new System.EventHandler(this.BtnOkClick);
    		// 
    		// btnCancel
    		// 
    		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    		this.btnCancel.AutoSizeFont = false;
    		this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
    		this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
    		this.btnCancel.BackImageScale = 100F;
    		this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
    		this.btnCancel.BorderWidth = 2;
    		this.btnCancel.CornerRadius = 8;
    		this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
    		this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
    		this.btnCancel.FocussedBorderWidth = 2;
    		this.btnCancel.ForeColor = System.Drawing.Color.White;
    		this.btnCancel.Location = new System.Drawing.Point(194, 285);
    		this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
    		this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
    		this.btnCancel.MouseOverBorderWidth = 2;
    		this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
    		this.btnCancel.Name = "btnCancel";
    		this.btnCancel.Size = new System.Drawing.Size(73, 23);
    		this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
    		this.btnCancel.TabIndex = 44;
    		this.btnCancel.TemplateButton = null;
    		this.btnCancel.Text = "Cancel";
    		this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
    		this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
    		this.btnCancel.Transparency = 255;
    		this.btnCancel.UseVisualStyleBackColor = false;
    		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
    		// 
    		// exportTracks
    		// 
    		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    		this.AutoSize = true;
    		this.ClientSize = new System.Drawing.Size(519, 319);
    		this.Controls.Add(this.btnCancel);
    		this.Controls.Add(this.btnExport);
    		this.Controls.Add(this.chkColor);
    		this.Controls.Add(this.pnlSaveAs);
    		this.Controls.Add(this.panel1);
    		this.Controls.Add(this.chkVdop);
    		this.Controls.Add(this.chkHdop);
    		this.Controls.Add(this.chkSpeed);
    		this.Controls.Add(this.chkTime);
    		this.Controls.Add(this.lblIncluse);
    		this.Controls.Add(this.chkEle);
    		this.Controls.Add(this.btnSelectFile);
    		this.Controls.Add(this.dgvTracks);
    		this.Controls.Add(this.txbFileName);
    		this.Controls.Add(this.lblSaveName);
    		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    		this.MinimumSize = new System.Drawing.Size(535, 358);
    		this.Name = "exportTracks";
    		this.ShowInTaskbar = false;
    		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    		this.Text = "Export tracks";
    		((System.ComponentModel.ISupportInitialize)(this.dgvTracks)).EndInit();
    		this.panel1.ResumeLayout(false);
    		this.panel1.PerformLayout();
    		this.pnlSaveAs.ResumeLayout(false);
    		this.pnlSaveAs.PerformLayout();
    		this.ResumeLayout(false);
    		this.PerformLayout();
    	}
    }
}
