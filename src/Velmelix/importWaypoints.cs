/*
 * Lets the user pick waypoints from a GPX file and appends the ticked ones to MainForm's waypoint
 * list and waypoint overlay. The file path arrives either from the caller or from a file dialog
 * opened in the constructor. Setting txbFile.Text fires txbFile_TextChanged, which reads the file
 * into the points table and fills the checked list with one ticked entry per row. btnImport_Click
 * then walks the table and the list together, because item i of the list is row i of the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuaneLio;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Adds the waypoints of a GPX file to MainForm's waypoint list, numbered on from the
    /// waypoints already there. DialogResult is OK when some came in.
    /// </summary>
    public class importWaypoints : Form
    {
        /// <summary>
        /// Rows read from the current file; each needs name, lat, lon, ele, address and description
        /// columns. It is null when the file is missing or could not be read.
        /// </summary>
        private DataTable points;
        // Set when the file dialog is cancelled; the form then closes as soon as it is shown.
        private bool stop = false;

        /// <summary>
        /// "" lets the user pick the file first.
        /// </summary>
        public importWaypoints(string p_gpxFile)
        {
            InitializeComponent();
            // An empty path opens the file dialog right away; cancelling it sets stop, so the form
            // closes from its Shown handler.
            if (string.IsNullOrEmpty(p_gpxFile))
            {
                p_gpxFile = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");
                stop = string.IsNullOrEmpty(p_gpxFile);
            }
            // Assigning the path here fires txbFile_TextChanged, so the list is filled before the
            // form shows.
            txbFile.Text = p_gpxFile ?? "";
        }

        private void importWaypoints_Shown(object sender, EventArgs e)
        {
            if (stop) Close();
        }

        private void txbFile_TextChanged(object sender, EventArgs e)
        {
            // Clearing first means a bad or missing file leaves an empty list and a disabled
            // Import button.
            clbPoints.Items.Clear();
            points = null;
            try
            {
                if (File.Exists(txbFile.Text)) points = importFavourites.readFile(txbFile.Text);
            }
            catch (Exception ex)
            {
                infoBox.Display("Error in file: " + ex.Message);
            }
            if (points != null)
            {
                foreach (DataRow r in points.Rows) clbPoints.Items.Add(r["name"].ToString(), true);
            }
            // Import stays enabled only while the list has entries, so btnImport_Click never sees
            // a null table.
            btnImport.Enabled = clbPoints.Items.Count > 0;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            txbFile.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            int added = 0;
            for (int i = 0; i < points.Rows.Count; i++)
            {
                if (!clbPoints.GetItemChecked(i)) continue;
                DataRow r = points.Rows[i];
                // Taken inside the loop because the list grows by one each pass: with 3 waypoints
                // present, the imported ones get 4, 5, 6.
                int nr = MainForm.WaypointList.Count + 1;
                Bitmap bm = MakeGraphic.numberBitmap("wpt", nr);
                WayPoint wp = new WayPoint(r["name"].ToString(), (double)r["lat"], (double)r["lon"], (double)r["ele"], bm, "");
                wp.Name = r["name"].ToString();
                wp.Address = r["address"].ToString();
                wp.Description = r["description"].ToString();
                wp.Tag = nr;
                wp.SequenceNr = nr;
                wp.Use = "rm";
                wp.IsHitTestVisible = true;
                // numberBitmap keeps the anchor offset of the number icon in the bitmap's Tag.
                wp.Offset = (Point)bm.Tag;
                wp.ToolTipText = db_manage.makeTooltipText("wpt", "", wp.Name, wp.Address, wp.Description, "", "", wp.Elevation, general.PuntLatLonString(wp.Position, " / "));
                MainForm.WaypointList.Add(wp);
                MainForm.ovlWaypoints.Markers.Add(wp);
                added++;
            }
            // The folder of the imported file becomes the next start folder only when that setting
            // is on.
            if (MainForm.UseLastTracksFolder) MainForm.tracksFolder = Path.GetDirectoryName(txbFile.Text);
            DialogResult = added > 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private Label lblFile;
        private TextBox txbFile;
        private Button btnSelectFile;
        private CheckedListBox clbPoints;
        private RoButton btnImport;
        private RoButton btnClose;

        private void InitializeComponent()
        {
            lblFile = new Label();
            txbFile = new TextBox();
            btnSelectFile = new Button();
            clbPoints = new CheckedListBox();
            btnImport = new RoButton();
            btnClose = new RoButton();
            SuspendLayout();
            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Location = new Point(8, 11);
            lblFile.Name = "lblFile";
            lblFile.Text = "File";
            // 
            // txbFile
            // 
            txbFile.Location = new Point(40, 8);
            txbFile.Name = "txbFile";
            txbFile.Size = new Size(260, 20);
            txbFile.TabIndex = 0;
            txbFile.TextChanged += new EventHandler(txbFile_TextChanged);
            // 
            // btnSelectFile
            // 
            btnSelectFile.Location = new Point(306, 7);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new Size(26, 22);
            btnSelectFile.TabIndex = 1;
            btnSelectFile.Text = "...";
            btnSelectFile.Click += new EventHandler(btnSelectFile_Click);
            // 
            // clbPoints
            // 
            clbPoints.CheckOnClick = true;
            clbPoints.Location = new Point(8, 36);
            clbPoints.Name = "clbPoints";
            clbPoints.Size = new Size(324, 184);
            clbPoints.TabIndex = 2;
            // 
            // btnImport
            // 
            btnImport.AutoSizeFont = false;
            btnImport.BackColor = Color.FromArgb(130, 160, 180);
            btnImport.BackgroundImageLayout = ImageLayout.None;
            btnImport.BorderColor = Color.FromArgb(80, 100, 120);
            btnImport.BorderWidth = 2;
            btnImport.CornerRadius = 8;
            btnImport.Enabled = false;
            btnImport.FlatAppearance.BorderColor = Color.Gray;
            btnImport.FlatStyle = FlatStyle.Flat;
            btnImport.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnImport.FocussedBorderColor = Color.Silver;
            btnImport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnImport.ForeColor = Color.White;
            btnImport.Location = new Point(90, 228);
            btnImport.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnImport.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnImport.MouseOverForeColor = Color.White;
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(76, 23);
            btnImport.Style = RoButton.Styles.RoundCaps;
            btnImport.TabIndex = 3;
            btnImport.Text = "Import";
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += new EventHandler(btnImport_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Location = new Point(180, 228);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(76, 23);
            btnClose.TabIndex = 4;
            btnClose.TemplateButton = btnImport;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // importWaypoints
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(340, 260);
            Controls.AddRange(new Control[] { lblFile, txbFile, btnSelectFile, clbPoints, btnImport, btnClose });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "importWaypoints";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import waypoints";
            Shown += new EventHandler(importWaypoints_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
