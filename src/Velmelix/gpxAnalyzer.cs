/*
 * A dialog that reads a GPX file's text, counts waypoint, track and route closing tags, and
 * enables one import button for each kind found. Each button opens an import dialog and, on OK,
 * sets a matching flag on MainForm and disables itself. Once every button is disabled, the form
 * closes. If the file holds exactly one item in total, the Shown handler imports it directly and
 * closes. Cancelling the initial file picker sets a flag that also closes the form when it is
 * shown.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

#endregion

namespace velmelix
{
	public class gpxAnalyzer : Form
	{
		/// <summary>
		/// Set when the file picker is cancelled. It is read only in GpxAnalyzerShown, which then
		/// closes the form.
		/// </summary>
		bool stop = false;

        /// <summary>
        /// True during the single-item auto-import, so the click handlers leave closing to
        /// GpxAnalyzerShown.
        /// </summary>
        bool instantSelect = false;

        /// <summary>
        /// Filled by analyze and read by GpxAnalyzerShown to detect the single-item case.
        /// </summary>
        int aantalWpt = 0;
        int aantalTrk = 0;
        int aantalRte = 0;
        int aantalRteSeg = 0;

		#region Variable and object declarations

		private IContainer components;
		
		private TextBox txbGpxFile;
		private Label lblGpxFile;
		private Button btnSelectFile;
		
		private Label lblRte;
		private Label lblTrk;
		private TextBox txbRte;
		private TextBox txbTrk;
		private Label lblWpt;
		private TextBox txbWpt;
		private Label lblContains;
		private QuaneLio.RoButton btnWpt;
		private QuaneLio.RoButton btnTrk;
		private QuaneLio.RoButton btnRte;
		private QuaneLio.RoButton btnClose;
		
		#endregion
		
		#region Constructors and Destructor

		public gpxAnalyzer(string p_gpxFile)
		{
			InitializeComponent();
			
			// With no path given, the picker runs inside the constructor, before the form is
			// shown. A chosen file is analyzed right away.
			if (p_gpxFile == string.Empty)
			{
				BtnSelectFileClick(null, null);
			}
			else
			{
                this.txbGpxFile.Text = p_gpxFile;
                analyze();
			}
		}

        /// <summary>
        /// Counts closing tags in the raw text. For example, three &lt;/wpt&gt; and one
        /// &lt;/trk&gt; show 3, 1 and 0, and enable only the waypoint and track buttons. Buttons
        /// are enabled or disabled here from the counts.
        /// </summary>
        private void analyze()
        {
            StreamReader reader = new StreamReader(this.txbGpxFile.Text.Trim());
            string data = reader.ReadToEnd();
            reader.Close();

            // These are plain text matches, not parsed elements, so any occurrence of the tag text
            // is counted.
            MatchCollection wPt = Regex.Matches(data, @"</wpt>");
            aantalWpt = wPt.Count;

            MatchCollection tRk = Regex.Matches(data, @"</trk>");
            aantalTrk = tRk.Count;

            MatchCollection rTe = Regex.Matches(data, @"</rte>");
            aantalRte = rTe.Count;

            MatchCollection rTeS = Regex.Matches(data, @"</rteseg>");
            aantalRteSeg = rTe.Count;

            this.txbWpt.Text = aantalWpt.ToString();
            this.txbTrk.Text = aantalTrk.ToString();
            this.txbRte.Text = aantalRte.ToString();

            this.btnWpt.Enabled = aantalWpt > 0;
            this.btnTrk.Enabled = aantalTrk > 0;
            this.btnRte.Enabled = aantalRte > 0;

        }

		private void BtnWptClick(object sender, System.EventArgs e)
		{
			if (txbGpxFile.Text.Trim() != string.Empty)
			{
                importWaypoints iWL = new importWaypoints(this.txbGpxFile.Text.Trim());
				// The button is disabled only on OK, so a cancelled import can be retried.
				if (iWL.ShowDialog() == DialogResult.OK)
				{
					MainForm.WptImported = true;
					btnWpt.Enabled = false;
				}
			}

            // A button that was never enabled also counts as done here. For example, in a file
            // with waypoints only, one successful waypoint import closes the form.
            if (!instantSelect && !btnWpt.Enabled && !btnTrk.Enabled && !btnRte.Enabled)
            {
                this.Close();
            }
		}

		private void BtnTrkClick(object sender, System.EventArgs e)
		{
			if (txbGpxFile.Text.Trim() != string.Empty)
			{
                // The same dialog class handles tracks and routes, chosen by the "trk" or "rte"
                // argument.
                importGpxFile iGXL = new importGpxFile(this.txbGpxFile.Text.Trim(), "trk");
                if (iGXL.ShowDialog() == DialogResult.OK)
                {
					MainForm.TrkImported = true;
					btnTrk.Enabled = false;
				}
			}

            if (!instantSelect && !btnWpt.Enabled && !btnTrk.Enabled && !btnRte.Enabled)
            {
                this.Close();
            }
		}

		private void BtnRteClick(object sender, System.EventArgs e)
		{
			if (txbGpxFile.Text.Trim() != string.Empty)
			{
                importGpxFile iGXL = new importGpxFile(this.txbGpxFile.Text.Trim(), "rte");
                if (iGXL.ShowDialog() == DialogResult.OK)
                {
					MainForm.gpxRteImported = true;
					btnRte.Enabled = false;
				}
			}

            if (!instantSelect && !btnWpt.Enabled && !btnTrk.Enabled && !btnRte.Enabled)
            {
                this.Close();
            }
		}

		private void BtnCloseClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		private void BtnSelectFileClick(object sender, EventArgs e)
		{
			OpenFileDialog ofdlg = new OpenFileDialog();
            ofdlg.Filter = "GPX files|*.gpx";
			ofdlg.InitialDirectory = MainForm.tracksFolder;
			ofdlg.Title = "Open GPX file";

			DialogResult dlgResult = ofdlg.ShowDialog();
			// Cancelling, or an empty file name, marks the form to close on Shown instead of
			// analyzing.
			if (dlgResult == DialogResult.OK && ofdlg.FileName != string.Empty)
			{
                txbGpxFile.Text = ofdlg.FileName;
                analyze();
            }
			else
			{
				this.stop = true;
			}
		}
		
		private void GpxAnalyzerShown(object sender, EventArgs e)
		{
            // For example, counts of 0, 1 and 0 call only BtnTrkClick. The form then closes
            // whatever the import dialog returned.
            if ((aantalWpt + aantalTrk + aantalRte) == 1)
            {
                instantSelect = true;
                if (aantalWpt == 1) { this.BtnWptClick(null, null); }
                if (aantalTrk == 1) { this.BtnTrkClick(null, null); }
                if (aantalRte == 1) { this.BtnRteClick(null, null); }
                this.Close();
            }
			if (stop) { this.Close(); }
		}
		

		/// <summary>
		/// Releases designer components before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout. The Continue button returns Cancel. Equal minimum and maximum heights
		/// let the form resize only horizontally. Shown is wired to the auto-import handler.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(gpxAnalyzer));
            this.lblContains = new System.Windows.Forms.Label();
            this.txbWpt = new System.Windows.Forms.TextBox();
            this.lblWpt = new System.Windows.Forms.Label();
            this.txbTrk = new System.Windows.Forms.TextBox();
            this.txbRte = new System.Windows.Forms.TextBox();
            this.lblTrk = new System.Windows.Forms.Label();
            this.lblRte = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblGpxFile = new System.Windows.Forms.Label();
            this.txbGpxFile = new System.Windows.Forms.TextBox();
            this.btnClose = new QuaneLio.RoButton();
            this.btnRte = new QuaneLio.RoButton();
            this.btnTrk = new QuaneLio.RoButton();
            this.btnWpt = new QuaneLio.RoButton();
            this.SuspendLayout();
            // 
            // lblContains
            // 
            this.lblContains.AutoSize = true;
            this.lblContains.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContains.Location = new System.Drawing.Point(38, 68);
            this.lblContains.Name = "lblContains";
            this.lblContains.Size = new System.Drawing.Size(108, 13);
            this.lblContains.TabIndex = 0;
            this.lblContains.Text = "This file contains:";
            // 
            // txbWpt
            // 
            this.txbWpt.BackColor = System.Drawing.Color.Snow;
            this.txbWpt.Location = new System.Drawing.Point(30, 89);
            this.txbWpt.Name = "txbWpt";
            this.txbWpt.ReadOnly = true;
            this.txbWpt.Size = new System.Drawing.Size(40, 20);
            this.txbWpt.TabIndex = 1;
            // 
            // lblWpt
            // 
            this.lblWpt.AutoSize = true;
            this.lblWpt.Location = new System.Drawing.Point(76, 92);
            this.lblWpt.Name = "lblWpt";
            this.lblWpt.Size = new System.Drawing.Size(57, 13);
            this.lblWpt.TabIndex = 2;
            this.lblWpt.Text = "Waypoints";
            // 
            // txbTrk
            // 
            this.txbTrk.BackColor = System.Drawing.Color.Snow;
            this.txbTrk.Location = new System.Drawing.Point(30, 115);
            this.txbTrk.Name = "txbTrk";
            this.txbTrk.ReadOnly = true;
            this.txbTrk.Size = new System.Drawing.Size(40, 20);
            this.txbTrk.TabIndex = 3;
            // 
            // txbRte
            // 
            this.txbRte.BackColor = System.Drawing.Color.Snow;
            this.txbRte.Location = new System.Drawing.Point(30, 141);
            this.txbRte.Name = "txbRte";
            this.txbRte.ReadOnly = true;
            this.txbRte.Size = new System.Drawing.Size(40, 20);
            this.txbRte.TabIndex = 4;
            // 
            // lblTrk
            // 
            this.lblTrk.AutoSize = true;
            this.lblTrk.Location = new System.Drawing.Point(76, 118);
            this.lblTrk.Name = "lblTrk";
            this.lblTrk.Size = new System.Drawing.Size(40, 13);
            this.lblTrk.TabIndex = 5;
            this.lblTrk.Text = "Tracks";
            // 
            // lblRte
            // 
            this.lblRte.AutoSize = true;
            this.lblRte.Location = new System.Drawing.Point(76, 144);
            this.lblRte.Name = "lblRte";
            this.lblRte.Size = new System.Drawing.Size(41, 13);
            this.lblRte.TabIndex = 6;
            this.lblRte.Text = "Routes";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
            this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectFile.Location = new System.Drawing.Point(235, 7);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(27, 23);
            this.btnSelectFile.TabIndex = 36;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
            // 
            // lblGpxFile
            // 
            this.lblGpxFile.AutoSize = true;
            this.lblGpxFile.Location = new System.Drawing.Point(11, 17);
            this.lblGpxFile.Name = "lblGpxFile";
            this.lblGpxFile.Size = new System.Drawing.Size(45, 13);
            this.lblGpxFile.TabIndex = 37;
            this.lblGpxFile.Text = "GPX file";
            // 
            // txbGpxFile
            // 
            this.txbGpxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbGpxFile.Location = new System.Drawing.Point(11, 33);
            this.txbGpxFile.Name = "txbGpxFile";
            this.txbGpxFile.ReadOnly = true;
            this.txbGpxFile.Size = new System.Drawing.Size(251, 20);
            this.txbGpxFile.TabIndex = 38;
            // 
            // btnClose
            // 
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
            this.btnClose.Location = new System.Drawing.Point(79, 171);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 78;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Continue";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnRte
            // 
            this.btnRte.AutoSizeFont = false;
            this.btnRte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRte.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRte.BackImageScale = 100F;
            this.btnRte.BorderColor = System.Drawing.Color.DimGray;
            this.btnRte.BorderWidth = 2;
            this.btnRte.CornerRadius = 8;
            this.btnRte.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRte.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnRte.FocussedBorderWidth = 2;
            this.btnRte.ForeColor = System.Drawing.Color.White;
            this.btnRte.Location = new System.Drawing.Point(160, 138);
            this.btnRte.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRte.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnRte.MouseOverBorderWidth = 2;
            this.btnRte.MouseOverForeColor = System.Drawing.Color.White;
            this.btnRte.Name = "btnRte";
            this.btnRte.Size = new System.Drawing.Size(102, 23);
            this.btnRte.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnRte.TabIndex = 77;
            this.btnRte.TemplateButton = null;
            this.btnRte.Text = "Select routes";
            this.btnRte.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnRte.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnRte.Transparency = 255;
            this.btnRte.UseVisualStyleBackColor = false;
            this.btnRte.Click += new System.EventHandler(this.BtnRteClick);
            // 
            // btnTrk
            // 
            this.btnTrk.AutoSizeFont = false;
            this.btnTrk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnTrk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTrk.BackImageScale = 100F;
            this.btnTrk.BorderColor = System.Drawing.Color.DimGray;
            this.btnTrk.BorderWidth = 2;
            this.btnTrk.CornerRadius = 8;
            this.btnTrk.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnTrk.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnTrk.FocussedBorderWidth = 2;
            this.btnTrk.ForeColor = System.Drawing.Color.White;
            this.btnTrk.Location = new System.Drawing.Point(160, 112);
            this.btnTrk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnTrk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnTrk.MouseOverBorderWidth = 2;
            this.btnTrk.MouseOverForeColor = System.Drawing.Color.White;
            this.btnTrk.Name = "btnTrk";
            this.btnTrk.Size = new System.Drawing.Size(102, 23);
            this.btnTrk.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnTrk.TabIndex = 76;
            this.btnTrk.TemplateButton = null;
            this.btnTrk.Text = "Select tracks";
            this.btnTrk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnTrk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnTrk.Transparency = 255;
            this.btnTrk.UseVisualStyleBackColor = false;
            this.btnTrk.Click += new System.EventHandler(this.BtnTrkClick);
            // 
            // btnWpt
            // 
            this.btnWpt.AutoSizeFont = false;
            this.btnWpt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnWpt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWpt.BackImageScale = 100F;
            this.btnWpt.BorderColor = System.Drawing.Color.DimGray;
            this.btnWpt.BorderWidth = 2;
            this.btnWpt.CornerRadius = 8;
            this.btnWpt.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnWpt.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnWpt.FocussedBorderWidth = 2;
            this.btnWpt.ForeColor = System.Drawing.Color.White;
            this.btnWpt.Location = new System.Drawing.Point(160, 86);
            this.btnWpt.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnWpt.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnWpt.MouseOverBorderWidth = 2;
            this.btnWpt.MouseOverForeColor = System.Drawing.Color.White;
            this.btnWpt.Name = "btnWpt";
            this.btnWpt.Size = new System.Drawing.Size(102, 23);
            this.btnWpt.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnWpt.TabIndex = 75;
            this.btnWpt.TemplateButton = null;
            this.btnWpt.Text = "Select waypoints";
            this.btnWpt.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnWpt.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnWpt.Transparency = 255;
            this.btnWpt.UseVisualStyleBackColor = false;
            this.btnWpt.Click += new System.EventHandler(this.BtnWptClick);
            // 
            // gpxAnalyzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 202);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRte);
            this.Controls.Add(this.btnTrk);
            this.Controls.Add(this.btnWpt);
            this.Controls.Add(this.txbGpxFile);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lblGpxFile);
            this.Controls.Add(this.lblRte);
            this.Controls.Add(this.lblTrk);
            this.Controls.Add(this.txbRte);
            this.Controls.Add(this.txbTrk);
            this.Controls.Add(this.lblWpt);
            this.Controls.Add(this.txbWpt);
            this.Controls.Add(this.lblContains);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 241);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(287, 241);
            this.Name = "gpxAnalyzer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GPX import";
            this.Shown += new System.EventHandler(this.GpxAnalyzerShown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

	}
}
