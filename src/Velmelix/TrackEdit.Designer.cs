namespace velmelix
{
    partial class TrackEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = new System.Drawing.Drawing2D.GraphicsPath();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackEdit));
            this.lblSelectedTrack = new System.Windows.Forms.Label();
            this.cmbTracks = new System.Windows.Forms.ComboBox();
            this.pnlOptimize = new QuaneLio.RoPanel();
            this.btnOptimize = new QuaneLio.RoButton();
            this.btnReset = new QuaneLio.RoButton();
            this.btnSaveOptimized = new QuaneLio.RoButton();
            this.lblM = new System.Windows.Forms.Label();
            this.lblMinDistance = new System.Windows.Forms.Label();
            this.lblSmooth = new System.Windows.Forms.Label();
            this.UpDownMaxDistance = new System.Windows.Forms.NumericUpDown();
            this.UpDownSmooth = new System.Windows.Forms.NumericUpDown();
            this.lblTrackpointCount = new System.Windows.Forms.Label();
            this.lblDegrees = new System.Windows.Forms.Label();
            this.btnCloseCurvePanel = new QuaneLio.RoButton();
            this.btnNewTrack = new QuaneLio.RoButton();
            this.btnRefreshTrackMenu = new QuaneLio.RoButton();
            this.pnlTrack = new QuaneLio.RoPanel();
            this.chkShowTrackpoints = new testForms.RoSwitch();
            this.btnInvert = new QuaneLio.RoButton();
            this.txbDescription = new System.Windows.Forms.TextBox();
            this.lblTrackName = new System.Windows.Forms.Label();
            this.txbTrackName = new System.Windows.Forms.TextBox();
            this.chkShowGradients = new testForms.RoSwitch();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.pxbColor = new System.Windows.Forms.PictureBox();
            this.btnUpdateElevation = new QuaneLio.RoButton();
            this.pnlOptimize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMaxDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSmooth)).BeginInit();
            this.pnlTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedTrack
            // 
            this.lblSelectedTrack.AutoSize = true;
            this.lblSelectedTrack.Location = new System.Drawing.Point(4, 13);
            this.lblSelectedTrack.Name = "lblSelectedTrack";
            this.lblSelectedTrack.Size = new System.Drawing.Size(35, 13);
            this.lblSelectedTrack.TabIndex = 21;
            this.lblSelectedTrack.Text = "Track";
            // 
            // cmbTracks
            // 
            this.cmbTracks.BackColor = System.Drawing.Color.Cornsilk;
            this.cmbTracks.DisplayMember = "Name";
            this.cmbTracks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTracks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTracks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTracks.ForeColor = System.Drawing.Color.Black;
            this.cmbTracks.FormattingEnabled = true;
            this.cmbTracks.Location = new System.Drawing.Point(43, 8);
            this.cmbTracks.Name = "cmbTracks";
            this.cmbTracks.Size = new System.Drawing.Size(233, 24);
            this.cmbTracks.TabIndex = 20;
            this.cmbTracks.ValueMember = "Index";
            this.cmbTracks.SelectedIndexChanged += new System.EventHandler(this.cmbTracks_SelectedIndexChanged);
            // 
            // pnlOptimize
            // 
            this.pnlOptimize.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlOptimize.BorderColor = System.Drawing.Color.Gray;
            this.pnlOptimize.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlOptimize.BorderWidth = 2;
            this.pnlOptimize.Controls.Add(this.btnOptimize);
            this.pnlOptimize.Controls.Add(this.btnReset);
            this.pnlOptimize.Controls.Add(this.btnSaveOptimized);
            this.pnlOptimize.Controls.Add(this.lblM);
            this.pnlOptimize.Controls.Add(this.lblMinDistance);
            this.pnlOptimize.Controls.Add(this.lblSmooth);
            this.pnlOptimize.Controls.Add(this.UpDownMaxDistance);
            this.pnlOptimize.Controls.Add(this.UpDownSmooth);
            this.pnlOptimize.Controls.Add(this.lblTrackpointCount);
            this.pnlOptimize.Controls.Add(this.lblDegrees);
            this.pnlOptimize.CornerRadius = 7;
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlOptimize.GraphPath = graphicsPath1;
            this.pnlOptimize.Location = new System.Drawing.Point(12, 224);
            this.pnlOptimize.Name = "pnlOptimize";
            this.pnlOptimize.Size = new System.Drawing.Size(243, 126);
            this.pnlOptimize.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlOptimize.TabIndex = 164;
            this.pnlOptimize.Titlebar = true;
            this.pnlOptimize.TitlebarBackgroundColor = System.Drawing.Color.PaleGoldenrod;
            this.pnlOptimize.TitlebarHeight = 20;
            this.pnlOptimize.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlOptimize.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlOptimize.TitlebarLineWidth = 1;
            this.pnlOptimize.TitlebarText = "Optimize track";
            // 
            // btnOptimize
            // 
            this.btnOptimize.AutoSizeFont = false;
            this.btnOptimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOptimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOptimize.BackImageScale = 100F;
            this.btnOptimize.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnOptimize.BorderWidth = 2;
            this.btnOptimize.CornerRadius = 8;
            this.btnOptimize.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnOptimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptimize.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOptimize.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnOptimize.FocussedBorderWidth = 2;
            this.btnOptimize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptimize.ForeColor = System.Drawing.Color.White;
            this.btnOptimize.Location = new System.Drawing.Point(179, 70);
            this.btnOptimize.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnOptimize.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnOptimize.MouseOverBorderWidth = 2;
            this.btnOptimize.MouseOverForeColor = System.Drawing.Color.White;
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new System.Drawing.Size(55, 23);
            this.btnOptimize.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnOptimize.TabIndex = 134;
            this.btnOptimize.TemplateButton = null;
            this.btnOptimize.Text = "Optimize";
            this.btnOptimize.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnOptimize.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnOptimize.Transparency = 255;
            this.btnOptimize.UseVisualStyleBackColor = false;
            this.btnOptimize.Click += new System.EventHandler(this.btnOptimize_Click);
            // 
            // btnReset
            // 
            this.btnReset.AutoSizeFont = false;
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReset.BackImageScale = 100F;
            this.btnReset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnReset.BorderWidth = 2;
            this.btnReset.CornerRadius = 8;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnReset.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnReset.FocussedBorderWidth = 2;
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(18, 70);
            this.btnReset.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnReset.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnReset.MouseOverBorderWidth = 2;
            this.btnReset.MouseOverForeColor = System.Drawing.Color.White;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(43, 23);
            this.btnReset.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnReset.TabIndex = 133;
            this.btnReset.TemplateButton = null;
            this.btnReset.Text = "Reset";
            this.btnReset.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnReset.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnReset.Transparency = 255;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSaveOptimized
            // 
            this.btnSaveOptimized.AutoSizeFont = false;
            this.btnSaveOptimized.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveOptimized.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSaveOptimized.BackImageScale = 100F;
            this.btnSaveOptimized.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSaveOptimized.BorderWidth = 2;
            this.btnSaveOptimized.CornerRadius = 8;
            this.btnSaveOptimized.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSaveOptimized.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOptimized.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveOptimized.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSaveOptimized.FocussedBorderWidth = 2;
            this.btnSaveOptimized.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOptimized.ForeColor = System.Drawing.Color.White;
            this.btnSaveOptimized.Location = new System.Drawing.Point(91, 97);
            this.btnSaveOptimized.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnSaveOptimized.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSaveOptimized.MouseOverBorderWidth = 2;
            this.btnSaveOptimized.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSaveOptimized.Name = "btnSaveOptimized";
            this.btnSaveOptimized.Size = new System.Drawing.Size(69, 23);
            this.btnSaveOptimized.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSaveOptimized.TabIndex = 135;
            this.btnSaveOptimized.TemplateButton = null;
            this.btnSaveOptimized.Text = "Save";
            this.btnSaveOptimized.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSaveOptimized.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSaveOptimized.Transparency = 255;
            this.btnSaveOptimized.UseVisualStyleBackColor = false;
            this.btnSaveOptimized.Click += new System.EventHandler(this.btnSaveOptimized_Click);
            // 
            // lblM
            // 
            this.lblM.AutoSize = true;
            this.lblM.Location = new System.Drawing.Point(196, 28);
            this.lblM.Name = "lblM";
            this.lblM.Size = new System.Drawing.Size(18, 13);
            this.lblM.TabIndex = 4;
            this.lblM.Text = "m.";
            // 
            // lblMinDistance
            // 
            this.lblMinDistance.AutoSize = true;
            this.lblMinDistance.Location = new System.Drawing.Point(25, 28);
            this.lblMinDistance.Name = "lblMinDistance";
            this.lblMinDistance.Size = new System.Drawing.Size(99, 13);
            this.lblMinDistance.TabIndex = 2;
            this.lblMinDistance.Text = "Max. point distance";
            // 
            // lblSmooth
            // 
            this.lblSmooth.AutoSize = true;
            this.lblSmooth.Location = new System.Drawing.Point(17, 49);
            this.lblSmooth.Name = "lblSmooth";
            this.lblSmooth.Size = new System.Drawing.Size(108, 13);
            this.lblSmooth.TabIndex = 5;
            this.lblSmooth.Text = "Straight line threshold";
            // 
            // UpDownMaxDistance
            // 
            this.UpDownMaxDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpDownMaxDistance.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.UpDownMaxDistance.Location = new System.Drawing.Point(126, 26);
            this.UpDownMaxDistance.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.UpDownMaxDistance.Name = "UpDownMaxDistance";
            this.UpDownMaxDistance.Size = new System.Drawing.Size(66, 20);
            this.UpDownMaxDistance.TabIndex = 3;
            this.UpDownMaxDistance.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.UpDownMaxDistance.ValueChanged += new System.EventHandler(this.UpDownMaxDistance_ValueChanged);
            // 
            // UpDownSmooth
            // 
            this.UpDownSmooth.DecimalPlaces = 2;
            this.UpDownSmooth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.UpDownSmooth.Location = new System.Drawing.Point(126, 47);
            this.UpDownSmooth.Margin = new System.Windows.Forms.Padding(2);
            this.UpDownSmooth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.UpDownSmooth.Name = "UpDownSmooth";
            this.UpDownSmooth.Size = new System.Drawing.Size(66, 20);
            this.UpDownSmooth.TabIndex = 6;
            this.UpDownSmooth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.UpDownSmooth.ValueChanged += new System.EventHandler(this.UpDownSmooth_ValueChanged);
            // 
            // lblTrackpointCount
            // 
            this.lblTrackpointCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTrackpointCount.Location = new System.Drawing.Point(69, 70);
            this.lblTrackpointCount.Name = "lblTrackpointCount";
            this.lblTrackpointCount.Size = new System.Drawing.Size(106, 23);
            this.lblTrackpointCount.TabIndex = 13;
            this.lblTrackpointCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDegrees
            // 
            this.lblDegrees.AutoSize = true;
            this.lblDegrees.Location = new System.Drawing.Point(197, 49);
            this.lblDegrees.Name = "lblDegrees";
            this.lblDegrees.Size = new System.Drawing.Size(28, 13);
            this.lblDegrees.TabIndex = 7;
            this.lblDegrees.Text = "deg.";
            // 
            // btnCloseCurvePanel
            // 
            this.btnCloseCurvePanel.AutoSizeFont = false;
            this.btnCloseCurvePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCloseCurvePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCloseCurvePanel.BackImageScale = 100F;
            this.btnCloseCurvePanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnCloseCurvePanel.BorderWidth = 2;
            this.btnCloseCurvePanel.CornerRadius = 8;
            this.btnCloseCurvePanel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCloseCurvePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseCurvePanel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCloseCurvePanel.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnCloseCurvePanel.FocussedBorderWidth = 2;
            this.btnCloseCurvePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseCurvePanel.ForeColor = System.Drawing.Color.White;
            this.btnCloseCurvePanel.Location = new System.Drawing.Point(272, 304);
            this.btnCloseCurvePanel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnCloseCurvePanel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCloseCurvePanel.MouseOverBorderWidth = 2;
            this.btnCloseCurvePanel.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCloseCurvePanel.Name = "btnCloseCurvePanel";
            this.btnCloseCurvePanel.Size = new System.Drawing.Size(69, 23);
            this.btnCloseCurvePanel.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCloseCurvePanel.TabIndex = 137;
            this.btnCloseCurvePanel.TemplateButton = null;
            this.btnCloseCurvePanel.Text = "Close";
            this.btnCloseCurvePanel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCloseCurvePanel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCloseCurvePanel.Transparency = 255;
            this.btnCloseCurvePanel.UseVisualStyleBackColor = false;
            this.btnCloseCurvePanel.Click += new System.EventHandler(this.btnCloseCurvePanel_Click);
            // 
            // btnNewTrack
            // 
            this.btnNewTrack.AutoSizeFont = false;
            this.btnNewTrack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNewTrack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNewTrack.BackImageScale = 100F;
            this.btnNewTrack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnNewTrack.BorderWidth = 2;
            this.btnNewTrack.CornerRadius = 8;
            this.btnNewTrack.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnNewTrack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewTrack.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNewTrack.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnNewTrack.FocussedBorderWidth = 2;
            this.btnNewTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewTrack.ForeColor = System.Drawing.Color.White;
            this.btnNewTrack.Location = new System.Drawing.Point(272, 246);
            this.btnNewTrack.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnNewTrack.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnNewTrack.MouseOverBorderWidth = 2;
            this.btnNewTrack.MouseOverForeColor = System.Drawing.Color.White;
            this.btnNewTrack.Name = "btnNewTrack";
            this.btnNewTrack.Size = new System.Drawing.Size(69, 23);
            this.btnNewTrack.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnNewTrack.TabIndex = 136;
            this.btnNewTrack.TemplateButton = null;
            this.btnNewTrack.Text = "New track";
            this.btnNewTrack.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnNewTrack.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnNewTrack.Transparency = 255;
            this.btnNewTrack.UseVisualStyleBackColor = false;
            this.btnNewTrack.Click += new System.EventHandler(this.btnNewTrack_Click);
            // 
            // btnRefreshTrackMenu
            // 
            this.btnRefreshTrackMenu.AutoSizeFont = false;
            this.btnRefreshTrackMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRefreshTrackMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefreshTrackMenu.BackImageScale = 100F;
            this.btnRefreshTrackMenu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnRefreshTrackMenu.BorderWidth = 2;
            this.btnRefreshTrackMenu.CornerRadius = 8;
            this.btnRefreshTrackMenu.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRefreshTrackMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshTrackMenu.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRefreshTrackMenu.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnRefreshTrackMenu.FocussedBorderWidth = 2;
            this.btnRefreshTrackMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshTrackMenu.ForeColor = System.Drawing.Color.White;
            this.btnRefreshTrackMenu.Location = new System.Drawing.Point(284, 8);
            this.btnRefreshTrackMenu.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnRefreshTrackMenu.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnRefreshTrackMenu.MouseOverBorderWidth = 2;
            this.btnRefreshTrackMenu.MouseOverForeColor = System.Drawing.Color.White;
            this.btnRefreshTrackMenu.Name = "btnRefreshTrackMenu";
            this.btnRefreshTrackMenu.Size = new System.Drawing.Size(67, 23);
            this.btnRefreshTrackMenu.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnRefreshTrackMenu.TabIndex = 162;
            this.btnRefreshTrackMenu.TemplateButton = null;
            this.btnRefreshTrackMenu.Text = "Refresh list";
            this.btnRefreshTrackMenu.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnRefreshTrackMenu.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnRefreshTrackMenu.Transparency = 255;
            this.btnRefreshTrackMenu.UseVisualStyleBackColor = false;
            this.btnRefreshTrackMenu.Click += new System.EventHandler(this.btnRefreshTrackMenu_Click);
            // 
            // pnlTrack
            // 
            this.pnlTrack.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlTrack.BorderColor = System.Drawing.Color.Gray;
            this.pnlTrack.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlTrack.BorderWidth = 2;
            this.pnlTrack.Controls.Add(this.chkShowTrackpoints);
            this.pnlTrack.Controls.Add(this.btnInvert);
            this.pnlTrack.Controls.Add(this.txbDescription);
            this.pnlTrack.Controls.Add(this.lblTrackName);
            this.pnlTrack.Controls.Add(this.txbTrackName);
            this.pnlTrack.Controls.Add(this.chkShowGradients);
            this.pnlTrack.Controls.Add(this.lblDescription);
            this.pnlTrack.Controls.Add(this.lblColor);
            this.pnlTrack.Controls.Add(this.pxbColor);
            this.pnlTrack.Controls.Add(this.btnUpdateElevation);
            this.pnlTrack.CornerRadius = 7;
            graphicsPath2.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlTrack.GraphPath = graphicsPath2;
            this.pnlTrack.Location = new System.Drawing.Point(12, 38);
            this.pnlTrack.Name = "pnlTrack";
            this.pnlTrack.Size = new System.Drawing.Size(341, 180);
            this.pnlTrack.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlTrack.TabIndex = 163;
            this.pnlTrack.Titlebar = true;
            this.pnlTrack.TitlebarBackgroundColor = System.Drawing.Color.PaleGoldenrod;
            this.pnlTrack.TitlebarHeight = 20;
            this.pnlTrack.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlTrack.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlTrack.TitlebarLineWidth = 1;
            this.pnlTrack.TitlebarText = "Track properties";
            // 
            // chkShowTrackpoints
            // 
            this.chkShowTrackpoints.Checked = false;
            this.chkShowTrackpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowTrackpoints.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShowTrackpoints.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkShowTrackpoints.IrisWidth = 1;
            this.chkShowTrackpoints.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkShowTrackpoints.KeyholeBorderWidth = 1;
            this.chkShowTrackpoints.KeyholeColor = System.Drawing.Color.White;
            this.chkShowTrackpoints.KeyholeGap = 1;
            this.chkShowTrackpoints.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkShowTrackpoints.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkShowTrackpoints.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkShowTrackpoints.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkShowTrackpoints.Location = new System.Drawing.Point(9, 128);
            this.chkShowTrackpoints.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkShowTrackpoints.Name = "chkShowTrackpoints";
            this.chkShowTrackpoints.Size = new System.Drawing.Size(130, 18);
            this.chkShowTrackpoints.SlideRatio = 0.7D;
            this.chkShowTrackpoints.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkShowTrackpoints.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkShowTrackpoints.SwitchBorderWidth = 0;
            this.chkShowTrackpoints.TabIndex = 163;
            this.chkShowTrackpoints.TemplateSwitch = null;
            this.chkShowTrackpoints.Text = "Show trackpoints";
            this.chkShowTrackpoints.UseVisualStyleBackColor = false;
            this.chkShowTrackpoints.Click += new System.EventHandler(this.chkShowTrackpoints_Click);
            // 
            // btnInvert
            // 
            this.btnInvert.AutoSizeFont = false;
            this.btnInvert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnInvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInvert.BackImageScale = 100F;
            this.btnInvert.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnInvert.BorderWidth = 2;
            this.btnInvert.CornerRadius = 8;
            this.btnInvert.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnInvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvert.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnInvert.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnInvert.FocussedBorderWidth = 2;
            this.btnInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInvert.ForeColor = System.Drawing.Color.White;
            this.btnInvert.Location = new System.Drawing.Point(231, 144);
            this.btnInvert.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnInvert.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnInvert.MouseOverBorderWidth = 2;
            this.btnInvert.MouseOverForeColor = System.Drawing.Color.White;
            this.btnInvert.Name = "btnInvert";
            this.btnInvert.Size = new System.Drawing.Size(98, 23);
            this.btnInvert.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnInvert.TabIndex = 162;
            this.btnInvert.TemplateButton = null;
            this.btnInvert.Text = "Invert direction";
            this.btnInvert.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnInvert.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnInvert.Transparency = 255;
            this.btnInvert.UseVisualStyleBackColor = false;
            this.btnInvert.Click += new System.EventHandler(this.btnInvert_Click);
            // 
            // txbDescription
            // 
            this.txbDescription.Location = new System.Drawing.Point(70, 48);
            this.txbDescription.Multiline = true;
            this.txbDescription.Name = "txbDescription";
            this.txbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbDescription.Size = new System.Drawing.Size(254, 44);
            this.txbDescription.TabIndex = 15;
            this.txbDescription.TextChanged += new System.EventHandler(this.TxbDescriptionTextChanged);
            this.txbDescription.MouseLeave += new System.EventHandler(this.txbDescription_MouseLeave);
            // 
            // lblTrackName
            // 
            this.lblTrackName.AutoSize = true;
            this.lblTrackName.Location = new System.Drawing.Point(31, 28);
            this.lblTrackName.Name = "lblTrackName";
            this.lblTrackName.Size = new System.Drawing.Size(35, 13);
            this.lblTrackName.TabIndex = 9;
            this.lblTrackName.Text = "Name";
            // 
            // txbTrackName
            // 
            this.txbTrackName.Location = new System.Drawing.Point(70, 25);
            this.txbTrackName.Name = "txbTrackName";
            this.txbTrackName.Size = new System.Drawing.Size(254, 20);
            this.txbTrackName.TabIndex = 10;
            this.txbTrackName.TextChanged += new System.EventHandler(this.TxbTrackNameTextChanged);
            this.txbTrackName.MouseLeave += new System.EventHandler(this.txbTrackName_MouseLeave);
            // 
            // chkShowGradients
            // 
            this.chkShowGradients.Checked = false;
            this.chkShowGradients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowGradients.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShowGradients.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkShowGradients.IrisWidth = 1;
            this.chkShowGradients.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkShowGradients.KeyholeBorderWidth = 1;
            this.chkShowGradients.KeyholeColor = System.Drawing.Color.White;
            this.chkShowGradients.KeyholeGap = 1;
            this.chkShowGradients.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkShowGradients.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkShowGradients.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkShowGradients.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkShowGradients.Location = new System.Drawing.Point(9, 152);
            this.chkShowGradients.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkShowGradients.Name = "chkShowGradients";
            this.chkShowGradients.Size = new System.Drawing.Size(114, 18);
            this.chkShowGradients.SlideRatio = 0.7D;
            this.chkShowGradients.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkShowGradients.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkShowGradients.SwitchBorderWidth = 0;
            this.chkShowGradients.TabIndex = 161;
            this.chkShowGradients.TemplateSwitch = null;
            this.chkShowGradients.Text = "Show gradients";
            this.chkShowGradients.UseVisualStyleBackColor = false;
            this.chkShowGradients.Click += new System.EventHandler(this.chkShowGradients_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 54);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 14;
            this.lblDescription.Text = "Description";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(4, 103);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(61, 13);
            this.lblColor.TabIndex = 16;
            this.lblColor.Text = "Track color";
            // 
            // pxbColor
            // 
            this.pxbColor.BackColor = System.Drawing.Color.White;
            this.pxbColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbColor.Location = new System.Drawing.Point(70, 98);
            this.pxbColor.Name = "pxbColor";
            this.pxbColor.Size = new System.Drawing.Size(24, 24);
            this.pxbColor.TabIndex = 17;
            this.pxbColor.TabStop = false;
            this.pxbColor.Click += new System.EventHandler(this.pxbColor_Click);
            // 
            // btnUpdateElevation
            // 
            this.btnUpdateElevation.AutoSizeFont = false;
            this.btnUpdateElevation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUpdateElevation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUpdateElevation.BackImageScale = 100F;
            this.btnUpdateElevation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnUpdateElevation.BorderWidth = 2;
            this.btnUpdateElevation.CornerRadius = 8;
            this.btnUpdateElevation.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnUpdateElevation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateElevation.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUpdateElevation.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnUpdateElevation.FocussedBorderWidth = 2;
            this.btnUpdateElevation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateElevation.ForeColor = System.Drawing.Color.White;
            this.btnUpdateElevation.Location = new System.Drawing.Point(231, 106);
            this.btnUpdateElevation.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnUpdateElevation.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnUpdateElevation.MouseOverBorderWidth = 2;
            this.btnUpdateElevation.MouseOverForeColor = System.Drawing.Color.White;
            this.btnUpdateElevation.Name = "btnUpdateElevation";
            this.btnUpdateElevation.Size = new System.Drawing.Size(98, 23);
            this.btnUpdateElevation.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnUpdateElevation.TabIndex = 132;
            this.btnUpdateElevation.TemplateButton = null;
            this.btnUpdateElevation.Text = "Update elevation";
            this.btnUpdateElevation.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnUpdateElevation.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnUpdateElevation.Transparency = 255;
            this.btnUpdateElevation.UseVisualStyleBackColor = false;
            this.btnUpdateElevation.Click += new System.EventHandler(this.btnUpdateElevation_Click);
            // 
            // TrackEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 355);
            this.Controls.Add(this.pnlOptimize);
            this.Controls.Add(this.btnCloseCurvePanel);
            this.Controls.Add(this.btnNewTrack);
            this.Controls.Add(this.btnRefreshTrackMenu);
            this.Controls.Add(this.pnlTrack);
            this.Controls.Add(this.cmbTracks);
            this.Controls.Add(this.lblSelectedTrack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(379, 374);
            this.Name = "TrackEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Edit track properties";
            this.TopMost = true;
            this.pnlOptimize.ResumeLayout(false);
            this.pnlOptimize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownMaxDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownSmooth)).EndInit();
            this.pnlTrack.ResumeLayout(false);
            this.pnlTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private QuaneLio.RoButton btnRefreshTrackMenu;
        private QuaneLio.RoButton btnCloseCurvePanel;
        private QuaneLio.RoButton btnNewTrack;
        private QuaneLio.RoButton btnUpdateElevation;
        private System.Windows.Forms.Label lblTrackpointCount;
        private System.Windows.Forms.Label lblSelectedTrack;
        private QuaneLio.RoButton btnOptimize;
        private QuaneLio.RoButton btnReset;
        private System.Windows.Forms.Label lblSmooth;
        private System.Windows.Forms.NumericUpDown UpDownSmooth;
        private System.Windows.Forms.Label lblDegrees;
        private System.Windows.Forms.NumericUpDown UpDownMaxDistance;
        private System.Windows.Forms.Label lblMinDistance;
        private System.Windows.Forms.Label lblM;
        private System.Windows.Forms.PictureBox pxbColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox txbDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txbTrackName;
        private System.Windows.Forms.Label lblTrackName;
        private QuaneLio.RoPanel pnlTrack;
        private QuaneLio.RoPanel pnlOptimize;
        public System.Windows.Forms.ComboBox cmbTracks;
        private QuaneLio.RoButton btnInvert;
        public testForms.RoSwitch chkShowGradients;
        public QuaneLio.RoButton btnSaveOptimized;
        public testForms.RoSwitch chkShowTrackpoints;
    }
}
