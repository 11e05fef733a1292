namespace velmelix
{
    partial class importGpxFile
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txbGpxFile;
        private System.Windows.Forms.Label lblGpxFile;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckbox;
        private System.Windows.Forms.DataGridView dgvRT;
        private GMap.NET.WindowsForms.GMapControl gMapControlPreview;
        private QuaneLio.RoButton btnSelectAll;
        private QuaneLio.RoButton btnSelectNone;
        private QuaneLio.RoButton btnClose;
        private QuaneLio.RoButton btnLoad;
        private QuaneLio.RoZoom zoomPreview;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(importGpxFile));
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            this.gMapControlPreview = new GMap.NET.WindowsForms.GMapControl();
            this.dgvRT = new System.Windows.Forms.DataGridView();
            this.colCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblGpxFile = new System.Windows.Forms.Label();
            this.txbGpxFile = new System.Windows.Forms.TextBox();
            this.zoomPreview = new QuaneLio.RoZoom();
            this.btnLoad = new QuaneLio.RoButton();
            this.btnClose = new QuaneLio.RoButton();
            this.btnSelectNone = new QuaneLio.RoButton();
            this.btnSelectAll = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRT)).BeginInit();
            this.SuspendLayout();
            // 
            // gMapControlPreview
            // 
            this.gMapControlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.gMapControlPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMapControlPreviewMouseUp);
            // 
            // dgvRT
            // 
            this.dgvRT.AllowUserToAddRows = false;
            this.dgvRT.AllowUserToDeleteRows = false;
            this.dgvRT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRT.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckbox,
            this.colRT});
            this.dgvRT.Location = new System.Drawing.Point(11, 56);
            this.dgvRT.Name = "dgvRT";
            this.dgvRT.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRT.RowHeadersVisible = false;
            this.dgvRT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRT.Size = new System.Drawing.Size(355, 327);
            this.dgvRT.TabIndex = 32;
            this.dgvRT.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvRTCellMouseUp);
            this.dgvRT.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvRTCellValueChanged);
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
            this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
            // 
            // lblGpxFile
            // 
            this.lblGpxFile.AutoSize = true;
            this.lblGpxFile.Location = new System.Drawing.Point(11, 6);
            this.lblGpxFile.Name = "lblGpxFile";
            this.lblGpxFile.Size = new System.Drawing.Size(45, 13);
            this.lblGpxFile.TabIndex = 35;
            this.lblGpxFile.Text = "GPX file";
            // 
            // txbGpxFile
            // 
            this.txbGpxFile.Enabled = false;
            this.txbGpxFile.Location = new System.Drawing.Point(11, 30);
            this.txbGpxFile.Name = "txbGpxFile";
            this.txbGpxFile.ReadOnly = true;
            this.txbGpxFile.Size = new System.Drawing.Size(355, 20);
            this.txbGpxFile.TabIndex = 33;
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
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.zoomPreview.GraphPath = graphicsPath1;
            this.zoomPreview.Location = new System.Drawing.Point(723, 170);
            this.zoomPreview.MaxValue = 21;
            this.zoomPreview.MinValue = 5;
            this.zoomPreview.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.zoomPreview.Name = "zoomPreview";
            this.zoomPreview.SignForeColor = System.Drawing.Color.White;
            this.zoomPreview.SignMinMaxForeColor = System.Drawing.Color.DarkRed;
            this.zoomPreview.Size = new System.Drawing.Size(20, 63);
            this.zoomPreview.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.zoomPreview.TabIndex = 143;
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
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.AutoSizeFont = false;
            this.btnLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoad.BackImageScale = 100F;
            this.btnLoad.BorderColor = System.Drawing.Color.DimGray;
            this.btnLoad.BorderWidth = 2;
            this.btnLoad.CornerRadius = 8;
            this.btnLoad.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLoad.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnLoad.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnLoad.FocussedBorderWidth = 2;
            this.btnLoad.ForeColor = System.Drawing.Color.White;
            this.btnLoad.Location = new System.Drawing.Point(381, 389);
            this.btnLoad.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnLoad.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnLoad.MouseOverBorderWidth = 2;
            this.btnLoad.MouseOverForeColor = System.Drawing.Color.White;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(180, 23);
            this.btnLoad.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnLoad.TabIndex = 80;
            this.btnLoad.TemplateButton = null;
            this.btnLoad.Text = "Import selected tracks / routes";
            this.btnLoad.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnLoad.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnLoad.Transparency = 255;
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.BtnLoadClick);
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
            this.btnClose.Location = new System.Drawing.Point(258, 389);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 79;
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
            this.btnSelectNone.Location = new System.Drawing.Point(114, 389);
            this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectNone.MouseOverBorderWidth = 2;
            this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(85, 23);
            this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectNone.TabIndex = 78;
            this.btnSelectNone.TemplateButton = null;
            this.btnSelectNone.Text = "Select none";
            this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectNone.Transparency = 255;
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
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
            this.btnSelectAll.Location = new System.Drawing.Point(12, 389);
            this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectAll.MouseOverBorderWidth = 2;
            this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(85, 23);
            this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectAll.TabIndex = 77;
            this.btnSelectAll.TemplateButton = null;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectAll.Transparency = 255;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
            // 
            // importGpxFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 416);
            this.Controls.Add(this.zoomPreview);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lblGpxFile);
            this.Controls.Add(this.txbGpxFile);
            this.Controls.Add(this.dgvRT);
            this.Controls.Add(this.gMapControlPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(771, 455);
            this.Name = "importGpxFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import tracks / routes";
            this.Shown += new System.EventHandler(this.LoadGpxFileShown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
