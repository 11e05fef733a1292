namespace ValteLor
{
	partial class glueRelationWays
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

		private void InitializeComponent()
		{
			System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Drawing2D.GraphicsPath graphicsPath4 = new System.Drawing.Drawing2D.GraphicsPath();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(glueRelationWays));
			this.cmbRelations = new System.Windows.Forms.ComboBox();
			this.lblRelation = new System.Windows.Forms.Label();
			this.lblNrOfTracks = new System.Windows.Forms.Label();
			this.lblPolys = new System.Windows.Forms.Label();
			this.numGap = new System.Windows.Forms.NumericUpDown();
			this.lblNrOfLines = new System.Windows.Forms.Label();
			this.lblNrOfSurfaces = new System.Windows.Forms.Label();
			this.pnlSource = new QuaneLio.RoPanel();
			this.lblWays = new System.Windows.Forms.Label();
			this.lblNrOfWays = new System.Windows.Forms.Label();
			this.lblPolylines = new System.Windows.Forms.Label();
			this.lblNrOfPolygons = new System.Windows.Forms.Label();
			this.lblRestPolygons = new System.Windows.Forms.Label();
			this.lblNrOfPolylines = new System.Windows.Forms.Label();
			this.btnRefreshCombobox = new QuaneLio.RoButton();
			this.btnClearResults = new QuaneLio.RoButton();
			this.chkConnectIf = new testForms.RoSwitch();
			this.btnClose = new QuaneLio.RoButton();
			this.btnGenerateLines = new QuaneLio.RoButton();
			this.lblM = new System.Windows.Forms.Label();
			this.pnlResult = new QuaneLio.RoPanel();
			this.btnImportAsTracks = new QuaneLio.RoButton();
			this.btnImportAsMapObjects = new QuaneLio.RoButton();
			this.rbnShowSource = new QuaneLio.RoRadioButton();
			this.rbnShowTracks = new QuaneLio.RoRadioButton();
			this.roPanel1 = new QuaneLio.RoPanel();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.roPanel2 = new QuaneLio.RoPanel();
			this.rbnShowMapObjects = new QuaneLio.RoRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.numGap)).BeginInit();
			this.pnlSource.SuspendLayout();
			this.pnlResult.SuspendLayout();
			this.roPanel1.SuspendLayout();
			this.roPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbRelations
			// 
			this.cmbRelations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRelations.FormattingEnabled = true;
			this.cmbRelations.Location = new System.Drawing.Point(5, 26);
			this.cmbRelations.Name = "cmbRelations";
			this.cmbRelations.Size = new System.Drawing.Size(277, 21);
			this.cmbRelations.TabIndex = 0;
			this.cmbRelations.SelectedIndexChanged += new System.EventHandler(this.cmbRelations_SelectedIndexChanged);
			// 
			// lblRelation
			// 
			this.lblRelation.AutoSize = true;
			this.lblRelation.Location = new System.Drawing.Point(2, 6);
			this.lblRelation.Name = "lblRelation";
			this.lblRelation.Size = new System.Drawing.Size(46, 13);
			this.lblRelation.TabIndex = 1;
			this.lblRelation.Text = "Relation";
			// 
			// lblNrOfTracks
			// 
			this.lblNrOfTracks.AutoSize = true;
			this.lblNrOfTracks.Location = new System.Drawing.Point(50, 32);
			this.lblNrOfTracks.Name = "lblNrOfTracks";
			this.lblNrOfTracks.Size = new System.Drawing.Size(28, 13);
			this.lblNrOfTracks.TabIndex = 14;
			this.lblNrOfTracks.Text = "lines";
			// 
			// lblPolys
			// 
			this.lblPolys.AutoSize = true;
			this.lblPolys.Location = new System.Drawing.Point(50, 56);
			this.lblPolys.Name = "lblPolys";
			this.lblPolys.Size = new System.Drawing.Size(47, 13);
			this.lblPolys.TabIndex = 19;
			this.lblPolys.Text = "surfaces";
			// 
			// numGap
			// 
			this.numGap.Increment = new decimal(new int[] { 10, 0, 0, 0 });
			this.numGap.Location = new System.Drawing.Point(198, 38);
			this.numGap.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numGap.Name = "numGap";
			this.numGap.Size = new System.Drawing.Size(45, 20);
			this.numGap.TabIndex = 24;
			this.numGap.Value = new decimal(new int[] { 20, 0, 0, 0 });
			// 
			// lblNrOfLines
			// 
			this.lblNrOfLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNrOfLines.Location = new System.Drawing.Point(8, 33);
			this.lblNrOfLines.Margin = new System.Windows.Forms.Padding(0);
			this.lblNrOfLines.Name = "lblNrOfLines";
			this.lblNrOfLines.Size = new System.Drawing.Size(39, 14);
			this.lblNrOfLines.TabIndex = 27;
			this.lblNrOfLines.Text = "0";
			this.lblNrOfLines.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblNrOfSurfaces
			// 
			this.lblNrOfSurfaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNrOfSurfaces.Location = new System.Drawing.Point(8, 56);
			this.lblNrOfSurfaces.Margin = new System.Windows.Forms.Padding(0);
			this.lblNrOfSurfaces.Name = "lblNrOfSurfaces";
			this.lblNrOfSurfaces.Size = new System.Drawing.Size(39, 14);
			this.lblNrOfSurfaces.TabIndex = 32;
			this.lblNrOfSurfaces.Text = "0";
			this.lblNrOfSurfaces.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pnlSource
			// 
			this.pnlSource.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlSource.BorderColor = System.Drawing.Color.Gray;
			this.pnlSource.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.pnlSource.BorderWidth = 2;
			this.pnlSource.Controls.Add(this.lblWays);
			this.pnlSource.Controls.Add(this.lblNrOfWays);
			this.pnlSource.Controls.Add(this.lblPolylines);
			this.pnlSource.Controls.Add(this.lblNrOfPolygons);
			this.pnlSource.Controls.Add(this.lblRestPolygons);
			this.pnlSource.Controls.Add(this.lblNrOfPolylines);
			this.pnlSource.CornerRadius = 7;
			graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.pnlSource.GraphPath = graphicsPath1;
			this.pnlSource.Location = new System.Drawing.Point(6, 53);
			this.pnlSource.Name = "pnlSource";
			this.pnlSource.Size = new System.Drawing.Size(139, 80);
			this.pnlSource.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.pnlSource.TabIndex = 33;
			this.pnlSource.Titlebar = true;
			this.pnlSource.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.pnlSource.TitlebarHeight = 24;
			this.pnlSource.TitlebarLineColor = System.Drawing.Color.Gray;
			this.pnlSource.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.pnlSource.TitlebarLineWidth = 1;
			this.pnlSource.TitlebarText = "This relation contains";
			// 
			// lblWays
			// 
			this.lblWays.AutoSize = true;
			this.lblWays.Location = new System.Drawing.Point(47, 29);
			this.lblWays.Name = "lblWays";
			this.lblWays.Size = new System.Drawing.Size(34, 13);
			this.lblWays.TabIndex = 36;
			this.lblWays.Text = "ways:";
			// 
			// lblNrOfWays
			// 
			this.lblNrOfWays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNrOfWays.Location = new System.Drawing.Point(8, 29);
			this.lblNrOfWays.Margin = new System.Windows.Forms.Padding(0);
			this.lblNrOfWays.Name = "lblNrOfWays";
			this.lblNrOfWays.Size = new System.Drawing.Size(34, 14);
			this.lblNrOfWays.TabIndex = 37;
			this.lblNrOfWays.Text = "0";
			this.lblNrOfWays.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPolylines
			// 
			this.lblPolylines.AutoSize = true;
			this.lblPolylines.Location = new System.Drawing.Point(60, 45);
			this.lblPolylines.Name = "lblPolylines";
			this.lblPolylines.Size = new System.Drawing.Size(47, 13);
			this.lblPolylines.TabIndex = 6;
			this.lblPolylines.Text = "polylines";
			// 
			// lblNrOfPolygons
			// 
			this.lblNrOfPolygons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNrOfPolygons.Location = new System.Drawing.Point(25, 62);
			this.lblNrOfPolygons.Margin = new System.Windows.Forms.Padding(0);
			this.lblNrOfPolygons.Name = "lblNrOfPolygons";
			this.lblNrOfPolygons.Size = new System.Drawing.Size(31, 14);
			this.lblNrOfPolygons.TabIndex = 29;
			this.lblNrOfPolygons.Text = "0";
			this.lblNrOfPolygons.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblRestPolygons
			// 
			this.lblRestPolygons.AutoSize = true;
			this.lblRestPolygons.Location = new System.Drawing.Point(61, 62);
			this.lblRestPolygons.Name = "lblRestPolygons";
			this.lblRestPolygons.Size = new System.Drawing.Size(49, 13);
			this.lblRestPolygons.TabIndex = 21;
			this.lblRestPolygons.Text = "polygons";
			// 
			// lblNrOfPolylines
			// 
			this.lblNrOfPolylines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNrOfPolylines.Location = new System.Drawing.Point(25, 45);
			this.lblNrOfPolylines.Margin = new System.Windows.Forms.Padding(0);
			this.lblNrOfPolylines.Name = "lblNrOfPolylines";
			this.lblNrOfPolylines.Size = new System.Drawing.Size(31, 14);
			this.lblNrOfPolylines.TabIndex = 26;
			this.lblNrOfPolylines.Text = "0";
			this.lblNrOfPolylines.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnRefreshCombobox
			// 
			this.btnRefreshCombobox.AutoSizeFont = false;
			this.btnRefreshCombobox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRefreshCombobox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnRefreshCombobox.BackImageScale = 100F;
			this.btnRefreshCombobox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnRefreshCombobox.BorderWidth = 2;
			this.btnRefreshCombobox.CornerRadius = 8;
			this.btnRefreshCombobox.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRefreshCombobox.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnRefreshCombobox.FocussedBorderWidth = 2;
			this.btnRefreshCombobox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefreshCombobox.ForeColor = System.Drawing.Color.White;
			this.btnRefreshCombobox.Location = new System.Drawing.Point(195, 3);
			this.btnRefreshCombobox.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnRefreshCombobox.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnRefreshCombobox.MouseOverBorderWidth = 2;
			this.btnRefreshCombobox.MouseOverForeColor = System.Drawing.Color.White;
			this.btnRefreshCombobox.Name = "btnRefreshCombobox";
			this.btnRefreshCombobox.Size = new System.Drawing.Size(84, 21);
			this.btnRefreshCombobox.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnRefreshCombobox.TabIndex = 20;
			this.btnRefreshCombobox.TemplateButton = null;
			this.btnRefreshCombobox.Text = "Refresh list";
			this.btnRefreshCombobox.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnRefreshCombobox.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnRefreshCombobox.Transparency = 255;
			this.btnRefreshCombobox.UseVisualStyleBackColor = false;
			this.btnRefreshCombobox.Click += new System.EventHandler(this.btnRefreshCombobox_Click);
			// 
			// btnClearResults
			// 
			this.btnClearResults.AutoSizeFont = false;
			this.btnClearResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClearResults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClearResults.BackImageScale = 100F;
			this.btnClearResults.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClearResults.BorderWidth = 2;
			this.btnClearResults.CornerRadius = 8;
			this.btnClearResults.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClearResults.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnClearResults.FocussedBorderWidth = 2;
			this.btnClearResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClearResults.ForeColor = System.Drawing.Color.White;
			this.btnClearResults.Location = new System.Drawing.Point(38, 61);
			this.btnClearResults.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnClearResults.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClearResults.MouseOverBorderWidth = 2;
			this.btnClearResults.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClearResults.Name = "btnClearResults";
			this.btnClearResults.Size = new System.Drawing.Size(107, 23);
			this.btnClearResults.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClearResults.TabIndex = 15;
			this.btnClearResults.TemplateButton = null;
			this.btnClearResults.Text = "Clear results";
			this.btnClearResults.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClearResults.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClearResults.Transparency = 255;
			this.btnClearResults.UseVisualStyleBackColor = false;
			this.btnClearResults.Visible = false;
			this.btnClearResults.Click += new System.EventHandler(this.btnClearResults_Click);
			// 
			// chkConnectIf
			// 
			this.chkConnectIf.BackColor = System.Drawing.SystemColors.Control;
			this.chkConnectIf.Checked = false;
			this.chkConnectIf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkConnectIf.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkConnectIf.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkConnectIf.IrisWidth = 1;
			this.chkConnectIf.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkConnectIf.KeyholeBorderWidth = 1;
			this.chkConnectIf.KeyholeColor = System.Drawing.Color.White;
			this.chkConnectIf.KeyholeGap = 1;
			this.chkConnectIf.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkConnectIf.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkConnectIf.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkConnectIf.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkConnectIf.Location = new System.Drawing.Point(7, 38);
			this.chkConnectIf.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkConnectIf.Name = "chkConnectIf";
			this.chkConnectIf.Size = new System.Drawing.Size(193, 18);
			this.chkConnectIf.SlideRatio = 0.7D;
			this.chkConnectIf.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkConnectIf.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkConnectIf.SwitchBorderWidth = 0;
			this.chkConnectIf.TabIndex = 25;
			this.chkConnectIf.TemplateSwitch = null;
			this.chkConnectIf.Text = "Connect lines if gap is less than";
			this.chkConnectIf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkConnectIf.UseVisualStyleBackColor = false;
			// 
			// btnClose
			// 
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(99, 346);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(98, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 5;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnGenerateLines
			// 
			this.btnGenerateLines.AutoSizeFont = false;
			this.btnGenerateLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnGenerateLines.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnGenerateLines.BackImageScale = 100F;
			this.btnGenerateLines.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnGenerateLines.BorderWidth = 2;
			this.btnGenerateLines.CornerRadius = 8;
			this.btnGenerateLines.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnGenerateLines.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnGenerateLines.FocussedBorderWidth = 2;
			this.btnGenerateLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGenerateLines.ForeColor = System.Drawing.Color.White;
			this.btnGenerateLines.Location = new System.Drawing.Point(38, 8);
			this.btnGenerateLines.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnGenerateLines.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnGenerateLines.MouseOverBorderWidth = 2;
			this.btnGenerateLines.MouseOverForeColor = System.Drawing.Color.White;
			this.btnGenerateLines.Name = "btnGenerateLines";
			this.btnGenerateLines.Size = new System.Drawing.Size(225, 23);
			this.btnGenerateLines.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnGenerateLines.TabIndex = 4;
			this.btnGenerateLines.TemplateButton = null;
			this.btnGenerateLines.Text = "Make lines and surfaces from OSM ways";
			this.btnGenerateLines.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnGenerateLines.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnGenerateLines.Transparency = 255;
			this.btnGenerateLines.UseVisualStyleBackColor = false;
			this.btnGenerateLines.Click += new System.EventHandler(this.btnGlue_Click);
			// 
			// lblM
			// 
			this.lblM.AutoSize = true;
			this.lblM.Location = new System.Drawing.Point(247, 40);
			this.lblM.Name = "lblM";
			this.lblM.Size = new System.Drawing.Size(18, 13);
			this.lblM.TabIndex = 34;
			this.lblM.Text = "m.";
			// 
			// pnlResult
			// 
			this.pnlResult.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlResult.BorderColor = System.Drawing.Color.Gray;
			this.pnlResult.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.pnlResult.BorderWidth = 2;
			this.pnlResult.Controls.Add(this.lblPolys);
			this.pnlResult.Controls.Add(this.lblNrOfTracks);
			this.pnlResult.Controls.Add(this.lblNrOfLines);
			this.pnlResult.Controls.Add(this.lblNrOfSurfaces);
			this.pnlResult.CornerRadius = 7;
			graphicsPath2.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.pnlResult.GraphPath = graphicsPath2;
			this.pnlResult.Location = new System.Drawing.Point(173, 53);
			this.pnlResult.Name = "pnlResult";
			this.pnlResult.Size = new System.Drawing.Size(109, 80);
			this.pnlResult.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.pnlResult.TabIndex = 35;
			this.pnlResult.Titlebar = true;
			this.pnlResult.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.pnlResult.TitlebarHeight = 24;
			this.pnlResult.TitlebarLineColor = System.Drawing.Color.Gray;
			this.pnlResult.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.pnlResult.TitlebarLineWidth = 1;
			this.pnlResult.TitlebarText = "Results";
			// 
			// btnImportAsTracks
			// 
			this.btnImportAsTracks.AutoSizeFont = false;
			this.btnImportAsTracks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImportAsTracks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImportAsTracks.BackImageScale = 100F;
			this.btnImportAsTracks.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnImportAsTracks.BorderWidth = 2;
			this.btnImportAsTracks.CornerRadius = 8;
			this.btnImportAsTracks.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImportAsTracks.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnImportAsTracks.FocussedBorderWidth = 2;
			this.btnImportAsTracks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportAsTracks.ForeColor = System.Drawing.Color.White;
			this.btnImportAsTracks.Location = new System.Drawing.Point(8, 38);
			this.btnImportAsTracks.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnImportAsTracks.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnImportAsTracks.MouseOverBorderWidth = 2;
			this.btnImportAsTracks.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImportAsTracks.Name = "btnImportAsTracks";
			this.btnImportAsTracks.Size = new System.Drawing.Size(126, 23);
			this.btnImportAsTracks.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImportAsTracks.TabIndex = 36;
			this.btnImportAsTracks.TemplateButton = null;
			this.btnImportAsTracks.Text = "Import as tracks";
			this.btnImportAsTracks.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImportAsTracks.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImportAsTracks.Transparency = 255;
			this.btnImportAsTracks.UseVisualStyleBackColor = false;
			this.btnImportAsTracks.Click += new System.EventHandler(this.btnImportAsTracks_Click);
			// 
			// btnImportAsMapObjects
			// 
			this.btnImportAsMapObjects.AutoSizeFont = false;
			this.btnImportAsMapObjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImportAsMapObjects.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImportAsMapObjects.BackImageScale = 100F;
			this.btnImportAsMapObjects.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnImportAsMapObjects.BorderWidth = 2;
			this.btnImportAsMapObjects.CornerRadius = 8;
			this.btnImportAsMapObjects.Enabled = false;
			this.btnImportAsMapObjects.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImportAsMapObjects.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnImportAsMapObjects.FocussedBorderWidth = 2;
			this.btnImportAsMapObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportAsMapObjects.ForeColor = System.Drawing.Color.White;
			this.btnImportAsMapObjects.Location = new System.Drawing.Point(9, 69);
			this.btnImportAsMapObjects.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnImportAsMapObjects.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnImportAsMapObjects.MouseOverBorderWidth = 2;
			this.btnImportAsMapObjects.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImportAsMapObjects.Name = "btnImportAsMapObjects";
			this.btnImportAsMapObjects.Size = new System.Drawing.Size(125, 23);
			this.btnImportAsMapObjects.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImportAsMapObjects.TabIndex = 37;
			this.btnImportAsMapObjects.TemplateButton = null;
			this.btnImportAsMapObjects.Text = "Import as map objects";
			this.btnImportAsMapObjects.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImportAsMapObjects.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImportAsMapObjects.Transparency = 255;
			this.btnImportAsMapObjects.UseVisualStyleBackColor = false;
			this.btnImportAsMapObjects.Click += new System.EventHandler(this.btnImportAsMapObjects_Click);
			// 
			// rbnShowSource
			// 
			this.rbnShowSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.rbnShowSource.ButtonBorderColor = System.Drawing.Color.Black;
			this.rbnShowSource.ButtonBorderWidth = 1;
			this.rbnShowSource.ButtonOffBackColor = System.Drawing.Color.Transparent;
			this.rbnShowSource.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
			this.rbnShowSource.ButtonSize = 9;
			this.rbnShowSource.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
			this.rbnShowSource.Checked = true;
			this.rbnShowSource.CornerRadius = 9;
			this.rbnShowSource.Location = new System.Drawing.Point(143, 9);
			this.rbnShowSource.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
			this.rbnShowSource.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
			this.rbnShowSource.MouseOverBorderWidth = 2;
			this.rbnShowSource.Name = "rbnShowSource";
			this.rbnShowSource.Size = new System.Drawing.Size(92, 17);
			this.rbnShowSource.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
			this.rbnShowSource.TabIndex = 135;
			this.rbnShowSource.TabStop = true;
			this.rbnShowSource.TemplateButton = null;
			this.rbnShowSource.Text = "Show ways";
			this.rbnShowSource.UseVisualStyleBackColor = true;
			this.rbnShowSource.CheckedChanged += new System.EventHandler(this.rbnShowSource_CheckedChanged);
			// 
			// rbnShowTracks
			// 
			this.rbnShowTracks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.rbnShowTracks.ButtonBorderColor = System.Drawing.Color.Black;
			this.rbnShowTracks.ButtonBorderWidth = 1;
			this.rbnShowTracks.ButtonOffBackColor = System.Drawing.Color.Transparent;
			this.rbnShowTracks.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
			this.rbnShowTracks.ButtonSize = 9;
			this.rbnShowTracks.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
			this.rbnShowTracks.CornerRadius = 9;
			this.rbnShowTracks.Location = new System.Drawing.Point(143, 41);
			this.rbnShowTracks.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
			this.rbnShowTracks.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
			this.rbnShowTracks.MouseOverBorderWidth = 2;
			this.rbnShowTracks.Name = "rbnShowTracks";
			this.rbnShowTracks.Size = new System.Drawing.Size(90, 17);
			this.rbnShowTracks.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
			this.rbnShowTracks.TabIndex = 136;
			this.rbnShowTracks.TemplateButton = null;
			this.rbnShowTracks.Text = "Show tracks";
			this.rbnShowTracks.UseVisualStyleBackColor = true;
			this.rbnShowTracks.CheckedChanged += new System.EventHandler(this.rbnShowTracks_CheckedChanged);
			// 
			// roPanel1
			// 
			this.roPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.roPanel1.BorderColor = System.Drawing.Color.Gray;
			this.roPanel1.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.roPanel1.BorderWidth = 2;
			this.roPanel1.Controls.Add(this.numGap);
			this.roPanel1.Controls.Add(this.lbl1);
			this.roPanel1.Controls.Add(this.btnGenerateLines);
			this.roPanel1.Controls.Add(this.chkConnectIf);
			this.roPanel1.Controls.Add(this.lblM);
			this.roPanel1.Controls.Add(this.btnClearResults);
			this.roPanel1.CornerRadius = 7;
			graphicsPath3.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.roPanel1.GraphPath = graphicsPath3;
			this.roPanel1.Location = new System.Drawing.Point(7, 141);
			this.roPanel1.Name = "roPanel1";
			this.roPanel1.Size = new System.Drawing.Size(276, 87);
			this.roPanel1.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.roPanel1.TabIndex = 137;
			this.roPanel1.Titlebar = false;
			this.roPanel1.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.roPanel1.TitlebarHeight = 24;
			this.roPanel1.TitlebarLineColor = System.Drawing.Color.Gray;
			this.roPanel1.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.roPanel1.TitlebarLineWidth = 1;
			this.roPanel1.TitlebarText = "";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1.Location = new System.Drawing.Point(5, 4);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(24, 26);
			this.lbl1.TabIndex = 138;
			this.lbl1.Text = "1";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl2.Location = new System.Drawing.Point(7, 6);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(24, 26);
			this.lbl2.TabIndex = 139;
			this.lbl2.Text = "2";
			// 
			// roPanel2
			// 
			this.roPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.roPanel2.BorderColor = System.Drawing.Color.Gray;
			this.roPanel2.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.roPanel2.BorderWidth = 2;
			this.roPanel2.Controls.Add(this.rbnShowMapObjects);
			this.roPanel2.Controls.Add(this.btnImportAsMapObjects);
			this.roPanel2.Controls.Add(this.lbl2);
			this.roPanel2.Controls.Add(this.rbnShowTracks);
			this.roPanel2.Controls.Add(this.rbnShowSource);
			this.roPanel2.Controls.Add(this.btnImportAsTracks);
			this.roPanel2.CornerRadius = 7;
			graphicsPath4.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.roPanel2.GraphPath = graphicsPath4;
			this.roPanel2.Location = new System.Drawing.Point(7, 237);
			this.roPanel2.Name = "roPanel2";
			this.roPanel2.Size = new System.Drawing.Size(276, 103);
			this.roPanel2.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.roPanel2.TabIndex = 140;
			this.roPanel2.Titlebar = false;
			this.roPanel2.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.roPanel2.TitlebarHeight = 24;
			this.roPanel2.TitlebarLineColor = System.Drawing.Color.Gray;
			this.roPanel2.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.roPanel2.TitlebarLineWidth = 1;
			this.roPanel2.TitlebarText = "";
			// 
			// rbnShowMapObjects
			// 
			this.rbnShowMapObjects.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.rbnShowMapObjects.ButtonBorderColor = System.Drawing.Color.Black;
			this.rbnShowMapObjects.ButtonBorderWidth = 1;
			this.rbnShowMapObjects.ButtonOffBackColor = System.Drawing.Color.Transparent;
			this.rbnShowMapObjects.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
			this.rbnShowMapObjects.ButtonSize = 9;
			this.rbnShowMapObjects.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
			this.rbnShowMapObjects.CornerRadius = 9;
			this.rbnShowMapObjects.Location = new System.Drawing.Point(143, 72);
			this.rbnShowMapObjects.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
			this.rbnShowMapObjects.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
			this.rbnShowMapObjects.MouseOverBorderWidth = 2;
			this.rbnShowMapObjects.Name = "rbnShowMapObjects";
			this.rbnShowMapObjects.Size = new System.Drawing.Size(120, 17);
			this.rbnShowMapObjects.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
			this.rbnShowMapObjects.TabIndex = 140;
			this.rbnShowMapObjects.TemplateButton = null;
			this.rbnShowMapObjects.Text = "Show map objects";
			this.rbnShowMapObjects.UseVisualStyleBackColor = true;
			this.rbnShowMapObjects.CheckedChanged += new System.EventHandler(this.rbnShowMapObjects_CheckedChanged);
			// 
			// glueRelationWays
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(313, 376);
			this.Controls.Add(this.roPanel2);
			this.Controls.Add(this.roPanel1);
			this.Controls.Add(this.pnlResult);
			this.Controls.Add(this.pnlSource);
			this.Controls.Add(this.btnRefreshCombobox);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblRelation);
			this.Controls.Add(this.cmbRelations);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "glueRelationWays";
			this.ShowInTaskbar = false;
			this.Text = "Connect relation ways";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.glueRelationWays_FormClosing);
			this.Shown += new System.EventHandler(this.glueRelationWays_Shown);
			((System.ComponentModel.ISupportInitialize)(this.numGap)).EndInit();
			this.pnlSource.ResumeLayout(false);
			this.pnlSource.PerformLayout();
			this.pnlResult.ResumeLayout(false);
			this.pnlResult.PerformLayout();
			this.roPanel1.ResumeLayout(false);
			this.roPanel1.PerformLayout();
			this.roPanel2.ResumeLayout(false);
			this.roPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox cmbRelations;
		private System.Windows.Forms.Label lblRelation;
		private QuaneLio.RoButton btnGenerateLines;
		private QuaneLio.RoButton btnClose;
		private System.Windows.Forms.Label lblPolylines;
		private System.Windows.Forms.Label lblNrOfTracks;
		private QuaneLio.RoButton btnClearResults;
		private System.Windows.Forms.Label lblPolys;
		private QuaneLio.RoButton btnRefreshCombobox;
		private System.Windows.Forms.Label lblRestPolygons;
		private System.Windows.Forms.NumericUpDown numGap;
		private testForms.RoSwitch chkConnectIf;
		private System.Windows.Forms.Label lblNrOfPolylines;
		private System.Windows.Forms.Label lblNrOfLines;
		private System.Windows.Forms.Label lblNrOfPolygons;
		private System.Windows.Forms.Label lblNrOfSurfaces;
		private QuaneLio.RoPanel pnlSource;
		private System.Windows.Forms.Label lblM;
		private QuaneLio.RoPanel pnlResult;
		private System.Windows.Forms.Label lblWays;
		private System.Windows.Forms.Label lblNrOfWays;
		private QuaneLio.RoButton btnImportAsTracks;
		private QuaneLio.RoButton btnImportAsMapObjects;
		private QuaneLio.RoRadioButton rbnShowSource;
		private QuaneLio.RoRadioButton rbnShowTracks;
		private QuaneLio.RoPanel roPanel1;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl2;
		private QuaneLio.RoPanel roPanel2;
		private QuaneLio.RoRadioButton rbnShowMapObjects;
	}
}
