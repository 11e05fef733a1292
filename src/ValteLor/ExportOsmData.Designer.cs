namespace ValteLor
{
    partial class ExportOsmData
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
            this.components = new System.ComponentModel.Container();
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = new System.Drawing.Drawing2D.GraphicsPath();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportOsmData));
            System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = new System.Drawing.Drawing2D.GraphicsPath();
            this.pnlExportFormat = new QuaneLio.RoPanel();
            this.rbnTypeGpx = new QuaneLio.RoRadioButton();
            this.rbnTypeOsm = new QuaneLio.RoRadioButton();
            this.rbnTypeMobc = new QuaneLio.RoRadioButton();
            this.pnlInclude = new QuaneLio.RoPanel();
            this.chkIncludeRelations = new testForms.RoSwitch();
            this.chkIncludeNodes = new testForms.RoSwitch();
            this.chkIncludeWaysLine = new testForms.RoSwitch();
            this.chkIncludeWayspolygon = new testForms.RoSwitch();
            this.chkWriteId = new testForms.RoSwitch();
            this.btnClose = new QuaneLio.RoButton();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.btnSelectAll = new QuaneLio.RoButton();
            this.btnSelectNone = new QuaneLio.RoButton();
            this.dgvOsmMarkers = new System.Windows.Forms.DataGridView();
            this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.objectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectHighlighted = new QuaneLio.RoButton();
            this.btnExport = new QuaneLio.RoButton();
            this.lblCounter = new System.Windows.Forms.Label();
            this.lblImporting = new System.Windows.Forms.Label();
            this.lblNrOfNodes = new System.Windows.Forms.Label();
            this.lblNodes = new System.Windows.Forms.Label();
            this.lblPolylines = new System.Windows.Forms.Label();
            this.lblNrOfPolylines = new System.Windows.Forms.Label();
            this.lblPolygons = new System.Windows.Forms.Label();
            this.lblNrOfPolygons = new System.Windows.Forms.Label();
            this.pnlWriteDetails = new QuaneLio.RoPanel();
            this.chkWriteArea = new testForms.RoSwitch();
            this.chkWriteLength = new testForms.RoSwitch();
            this.rbnTagsInDescription = new QuaneLio.RoRadioButton();
            this.rbnTagsSeparate = new QuaneLio.RoRadioButton();
            this.chkWriteTag = new testForms.RoSwitch();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDeselectHighlighted = new QuaneLio.RoButton();
            this.lblRelations = new System.Windows.Forms.Label();
            this.lblNrOfRelations = new System.Windows.Forms.Label();
            this.pnlExportFormat.SuspendLayout();
            this.pnlInclude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOsmMarkers)).BeginInit();
            this.pnlWriteDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExportFormat
            // 
            this.pnlExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExportFormat.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlExportFormat.BorderColor = System.Drawing.Color.Gray;
            this.pnlExportFormat.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlExportFormat.BorderWidth = 2;
            this.pnlExportFormat.Controls.Add(this.rbnTypeGpx);
            this.pnlExportFormat.Controls.Add(this.rbnTypeOsm);
            this.pnlExportFormat.Controls.Add(this.rbnTypeMobc);
            this.pnlExportFormat.CornerRadius = 9;
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlExportFormat.GraphPath = graphicsPath1;
            this.pnlExportFormat.Location = new System.Drawing.Point(485, 12);
            this.pnlExportFormat.Name = "pnlExportFormat";
            this.pnlExportFormat.Size = new System.Drawing.Size(174, 93);
            this.pnlExportFormat.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlExportFormat.TabIndex = 0;
            this.pnlExportFormat.Titlebar = true;
            this.pnlExportFormat.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlExportFormat.TitlebarHeight = 24;
            this.pnlExportFormat.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlExportFormat.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlExportFormat.TitlebarLineWidth = 1;
            this.pnlExportFormat.TitlebarText = "Export file format";
            // 
            // rbnTypeGpx
            // 
            this.rbnTypeGpx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnTypeGpx.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnTypeGpx.ButtonBorderWidth = 1;
            this.rbnTypeGpx.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnTypeGpx.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnTypeGpx.ButtonSize = 9;
            this.rbnTypeGpx.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnTypeGpx.CornerRadius = 9;
            this.rbnTypeGpx.Location = new System.Drawing.Point(8, 70);
            this.rbnTypeGpx.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnTypeGpx.MouseOverBorderWidth = 2;
            this.rbnTypeGpx.Name = "rbnTypeGpx";
            this.rbnTypeGpx.Size = new System.Drawing.Size(80, 18);
            this.rbnTypeGpx.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnTypeGpx.TabIndex = 2;
            this.rbnTypeGpx.TemplateButton = null;
            this.rbnTypeGpx.Text = "GPX";
            this.toolTip1.SetToolTip(this.rbnTypeGpx, "GPS eXchange format");
            this.rbnTypeGpx.UseVisualStyleBackColor = true;
            this.rbnTypeGpx.CheckedChanged += new System.EventHandler(this.rbnTyepGpx_CheckedChanged);
            // 
            // rbnTypeOsm
            // 
            this.rbnTypeOsm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnTypeOsm.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnTypeOsm.ButtonBorderWidth = 1;
            this.rbnTypeOsm.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnTypeOsm.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnTypeOsm.ButtonSize = 9;
            this.rbnTypeOsm.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnTypeOsm.CornerRadius = 9;
            this.rbnTypeOsm.Location = new System.Drawing.Point(8, 50);
            this.rbnTypeOsm.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnTypeOsm.MouseOverBorderWidth = 2;
            this.rbnTypeOsm.Name = "rbnTypeOsm";
            this.rbnTypeOsm.Size = new System.Drawing.Size(80, 18);
            this.rbnTypeOsm.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnTypeOsm.TabIndex = 1;
            this.rbnTypeOsm.TemplateButton = null;
            this.rbnTypeOsm.Text = "OSM";
            this.toolTip1.SetToolTip(this.rbnTypeOsm, "OpenStreetMap format");
            this.rbnTypeOsm.UseVisualStyleBackColor = true;
            this.rbnTypeOsm.CheckedChanged += new System.EventHandler(this.rbnTypeOsm_CheckedChanged);
            // 
            // rbnTypeMobc
            // 
            this.rbnTypeMobc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnTypeMobc.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnTypeMobc.ButtonBorderWidth = 1;
            this.rbnTypeMobc.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnTypeMobc.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnTypeMobc.ButtonSize = 9;
            this.rbnTypeMobc.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnTypeMobc.Checked = true;
            this.rbnTypeMobc.CornerRadius = 9;
            this.rbnTypeMobc.Location = new System.Drawing.Point(8, 29);
            this.rbnTypeMobc.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnTypeMobc.MouseOverBorderWidth = 2;
            this.rbnTypeMobc.Name = "rbnTypeMobc";
            this.rbnTypeMobc.Size = new System.Drawing.Size(80, 18);
            this.rbnTypeMobc.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnTypeMobc.TabIndex = 0;
            this.rbnTypeMobc.TabStop = true;
            this.rbnTypeMobc.TemplateButton = null;
            this.rbnTypeMobc.Text = "MOBC";
            this.toolTip1.SetToolTip(this.rbnTypeMobc, "Map Objects collection");
            this.rbnTypeMobc.UseVisualStyleBackColor = true;
            this.rbnTypeMobc.CheckedChanged += new System.EventHandler(this.rbnTypeMobc_CheckedChanged);
            // 
            // pnlInclude
            // 
            this.pnlInclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInclude.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlInclude.BorderColor = System.Drawing.Color.Gray;
            this.pnlInclude.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlInclude.BorderWidth = 2;
            this.pnlInclude.Controls.Add(this.chkIncludeRelations);
            this.pnlInclude.Controls.Add(this.chkIncludeNodes);
            this.pnlInclude.Controls.Add(this.chkIncludeWaysLine);
            this.pnlInclude.Controls.Add(this.chkIncludeWayspolygon);
            this.pnlInclude.CornerRadius = 9;
            graphicsPath2.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlInclude.GraphPath = graphicsPath2;
            this.pnlInclude.Location = new System.Drawing.Point(485, 111);
            this.pnlInclude.Name = "pnlInclude";
            this.pnlInclude.Size = new System.Drawing.Size(174, 137);
            this.pnlInclude.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlInclude.TabIndex = 1;
            this.pnlInclude.Titlebar = true;
            this.pnlInclude.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlInclude.TitlebarHeight = 24;
            this.pnlInclude.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlInclude.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlInclude.TitlebarLineWidth = 1;
            this.pnlInclude.TitlebarText = "Include objects";
            // 
            // chkIncludeRelations
            // 
            this.chkIncludeRelations.BackColor = System.Drawing.Color.FloralWhite;
            this.chkIncludeRelations.Checked = true;
            this.chkIncludeRelations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeRelations.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkIncludeRelations.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkIncludeRelations.IrisWidth = 1;
            this.chkIncludeRelations.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkIncludeRelations.KeyholeBorderWidth = 1;
            this.chkIncludeRelations.KeyholeColor = System.Drawing.Color.White;
            this.chkIncludeRelations.KeyholeGap = 1;
            this.chkIncludeRelations.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkIncludeRelations.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkIncludeRelations.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkIncludeRelations.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkIncludeRelations.Location = new System.Drawing.Point(12, 103);
            this.chkIncludeRelations.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkIncludeRelations.Name = "chkIncludeRelations";
            this.chkIncludeRelations.Size = new System.Drawing.Size(154, 18);
            this.chkIncludeRelations.SlideRatio = 0.7D;
            this.chkIncludeRelations.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkIncludeRelations.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkIncludeRelations.SwitchBorderWidth = 0;
            this.chkIncludeRelations.TabIndex = 133;
            this.chkIncludeRelations.TemplateSwitch = null;
            this.chkIncludeRelations.Text = "Relations";
            this.chkIncludeRelations.UseVisualStyleBackColor = false;
            this.chkIncludeRelations.Click += new System.EventHandler(this.chkIncludeRelations_Click);
            // 
            // chkIncludeNodes
            // 
            this.chkIncludeNodes.BackColor = System.Drawing.Color.FloralWhite;
            this.chkIncludeNodes.Checked = true;
            this.chkIncludeNodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeNodes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkIncludeNodes.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkIncludeNodes.IrisWidth = 1;
            this.chkIncludeNodes.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkIncludeNodes.KeyholeBorderWidth = 1;
            this.chkIncludeNodes.KeyholeColor = System.Drawing.Color.White;
            this.chkIncludeNodes.KeyholeGap = 1;
            this.chkIncludeNodes.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkIncludeNodes.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkIncludeNodes.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkIncludeNodes.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkIncludeNodes.Location = new System.Drawing.Point(12, 31);
            this.chkIncludeNodes.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkIncludeNodes.Name = "chkIncludeNodes";
            this.chkIncludeNodes.Size = new System.Drawing.Size(138, 18);
            this.chkIncludeNodes.SlideRatio = 0.7D;
            this.chkIncludeNodes.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkIncludeNodes.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkIncludeNodes.SwitchBorderWidth = 0;
            this.chkIncludeNodes.TabIndex = 132;
            this.chkIncludeNodes.TemplateSwitch = null;
            this.chkIncludeNodes.Text = "Nodes";
            this.chkIncludeNodes.UseVisualStyleBackColor = false;
            this.chkIncludeNodes.Click += new System.EventHandler(this.chkIncludeNodes_Click);
            // 
            // chkIncludeWaysLine
            // 
            this.chkIncludeWaysLine.BackColor = System.Drawing.Color.FloralWhite;
            this.chkIncludeWaysLine.Checked = true;
            this.chkIncludeWaysLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeWaysLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkIncludeWaysLine.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkIncludeWaysLine.IrisWidth = 1;
            this.chkIncludeWaysLine.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkIncludeWaysLine.KeyholeBorderWidth = 1;
            this.chkIncludeWaysLine.KeyholeColor = System.Drawing.Color.White;
            this.chkIncludeWaysLine.KeyholeGap = 1;
            this.chkIncludeWaysLine.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkIncludeWaysLine.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkIncludeWaysLine.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkIncludeWaysLine.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkIncludeWaysLine.Location = new System.Drawing.Point(12, 55);
            this.chkIncludeWaysLine.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkIncludeWaysLine.Name = "chkIncludeWaysLine";
            this.chkIncludeWaysLine.Size = new System.Drawing.Size(154, 18);
            this.chkIncludeWaysLine.SlideRatio = 0.7D;
            this.chkIncludeWaysLine.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkIncludeWaysLine.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkIncludeWaysLine.SwitchBorderWidth = 0;
            this.chkIncludeWaysLine.TabIndex = 132;
            this.chkIncludeWaysLine.TemplateSwitch = null;
            this.chkIncludeWaysLine.Text = "Ways: polylines";
            this.chkIncludeWaysLine.UseVisualStyleBackColor = false;
            this.chkIncludeWaysLine.Click += new System.EventHandler(this.chkIncludeWaysLine_Click);
            // 
            // chkIncludeWayspolygon
            // 
            this.chkIncludeWayspolygon.BackColor = System.Drawing.Color.FloralWhite;
            this.chkIncludeWayspolygon.Checked = true;
            this.chkIncludeWayspolygon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeWayspolygon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkIncludeWayspolygon.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkIncludeWayspolygon.IrisWidth = 1;
            this.chkIncludeWayspolygon.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkIncludeWayspolygon.KeyholeBorderWidth = 1;
            this.chkIncludeWayspolygon.KeyholeColor = System.Drawing.Color.White;
            this.chkIncludeWayspolygon.KeyholeGap = 1;
            this.chkIncludeWayspolygon.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkIncludeWayspolygon.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkIncludeWayspolygon.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkIncludeWayspolygon.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkIncludeWayspolygon.Location = new System.Drawing.Point(12, 79);
            this.chkIncludeWayspolygon.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkIncludeWayspolygon.Name = "chkIncludeWayspolygon";
            this.chkIncludeWayspolygon.Size = new System.Drawing.Size(154, 18);
            this.chkIncludeWayspolygon.SlideRatio = 0.7D;
            this.chkIncludeWayspolygon.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkIncludeWayspolygon.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkIncludeWayspolygon.SwitchBorderWidth = 0;
            this.chkIncludeWayspolygon.TabIndex = 132;
            this.chkIncludeWayspolygon.TemplateSwitch = null;
            this.chkIncludeWayspolygon.Text = "Ways: polygons";
            this.chkIncludeWayspolygon.UseVisualStyleBackColor = false;
            this.chkIncludeWayspolygon.Click += new System.EventHandler(this.chkIncludeWayspolygon_Click);
            // 
            // chkWriteId
            // 
            this.chkWriteId.Checked = true;
            this.chkWriteId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWriteId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkWriteId.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkWriteId.IrisWidth = 1;
            this.chkWriteId.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkWriteId.KeyholeBorderWidth = 1;
            this.chkWriteId.KeyholeColor = System.Drawing.Color.White;
            this.chkWriteId.KeyholeGap = 1;
            this.chkWriteId.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkWriteId.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkWriteId.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkWriteId.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkWriteId.Location = new System.Drawing.Point(10, 102);
            this.chkWriteId.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkWriteId.Name = "chkWriteId";
            this.chkWriteId.Size = new System.Drawing.Size(123, 18);
            this.chkWriteId.SlideRatio = 0.7D;
            this.chkWriteId.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkWriteId.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkWriteId.SwitchBorderWidth = 0;
            this.chkWriteId.TabIndex = 139;
            this.chkWriteId.TemplateSwitch = null;
            this.chkWriteId.Text = "OSM id";
            this.chkWriteId.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 0;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(394, 416);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 21);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 4;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
            this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectFile.Location = new System.Drawing.Point(443, 385);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
            this.btnSelectFile.TabIndex = 45;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // txbFile
            // 
            this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFile.Location = new System.Drawing.Point(98, 387);
            this.txbFile.Name = "txbFile";
            this.txbFile.Size = new System.Drawing.Size(339, 20);
            this.txbFile.TabIndex = 44;
            // 
            // lblFile
            // 
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(10, 389);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(85, 13);
            this.lblFile.TabIndex = 43;
            this.lblFile.Text = "Export file name:";
            this.lblFile.Click += new System.EventHandler(this.lblFile_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.AutoSizeFont = false;
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAll.BackImageScale = 100F;
            this.btnSelectAll.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSelectAll.BorderWidth = 2;
            this.btnSelectAll.CornerRadius = 0;
            this.btnSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSelectAll.FlatAppearance.BorderSize = 2;
            this.btnSelectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSelectAll.FocussedBorderWidth = 2;
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Location = new System.Drawing.Point(11, 356);
            this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectAll.MouseOverBorderWidth = 2;
            this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(73, 21);
            this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectAll.TabIndex = 47;
            this.btnSelectAll.TemplateButton = null;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectAll.Transparency = 255;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectNone.AutoSizeFont = false;
            this.btnSelectNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectNone.BackImageScale = 100F;
            this.btnSelectNone.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSelectNone.BorderWidth = 2;
            this.btnSelectNone.CornerRadius = 0;
            this.btnSelectNone.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSelectNone.FlatAppearance.BorderSize = 2;
            this.btnSelectNone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSelectNone.FocussedBorderWidth = 2;
            this.btnSelectNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectNone.ForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Location = new System.Drawing.Point(93, 356);
            this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectNone.MouseOverBorderWidth = 2;
            this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(73, 21);
            this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectNone.TabIndex = 48;
            this.btnSelectNone.TemplateButton = null;
            this.btnSelectNone.Text = "Select none";
            this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectNone.Transparency = 255;
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // dgvOsmMarkers
            // 
            this.dgvOsmMarkers.AllowUserToAddRows = false;
            this.dgvOsmMarkers.AllowUserToDeleteRows = false;
            this.dgvOsmMarkers.AllowUserToResizeRows = false;
            this.dgvOsmMarkers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOsmMarkers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOsmMarkers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
            this.objectType,
            this.color,
            this.id,
            this.name,
            this.description,
            this.index});
            this.dgvOsmMarkers.Location = new System.Drawing.Point(8, 4);
            this.dgvOsmMarkers.Name = "dgvOsmMarkers";
            this.dgvOsmMarkers.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvOsmMarkers.RowHeadersVisible = false;
            this.dgvOsmMarkers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOsmMarkers.Size = new System.Drawing.Size(460, 320);
            this.dgvOsmMarkers.TabIndex = 49;
            this.dgvOsmMarkers.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOsmMarkers_CellMouseUp);
            this.dgvOsmMarkers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOsmMarkers_CellValueChanged);
            this.dgvOsmMarkers.MouseEnter += new System.EventHandler(this.dgvOsmMarkers_MouseEnter);
            // 
            // chkSelect
            // 
            this.chkSelect.FillWeight = 26.6073F;
            this.chkSelect.HeaderText = "Select";
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.chkSelect.Width = 40;
            // 
            // objectType
            // 
            this.objectType.HeaderText = "Type";
            this.objectType.Name = "objectType";
            this.objectType.Width = 60;
            // 
            // color
            // 
            this.color.HeaderText = "";
            this.color.Name = "color";
            this.color.ReadOnly = true;
            this.color.Width = 20;
            // 
            // id
            // 
            this.id.HeaderText = "OSM object ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.FillWeight = 78.49152F;
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // description
            // 
            this.description.FillWeight = 213.1979F;
            this.description.HeaderText = "Description";
            this.description.Name = "description";
            this.description.ReadOnly = true;
            this.description.Visible = false;
            this.description.Width = 50;
            // 
            // index
            // 
            this.index.HeaderText = "index";
            this.index.Name = "index";
            this.index.ReadOnly = true;
            this.index.Visible = false;
            // 
            // btnSelectHighlighted
            // 
            this.btnSelectHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectHighlighted.AutoSizeFont = false;
            this.btnSelectHighlighted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectHighlighted.BackImageScale = 100F;
            this.btnSelectHighlighted.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSelectHighlighted.BorderWidth = 2;
            this.btnSelectHighlighted.CornerRadius = 0;
            this.btnSelectHighlighted.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSelectHighlighted.FlatAppearance.BorderSize = 2;
            this.btnSelectHighlighted.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnSelectHighlighted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectHighlighted.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSelectHighlighted.FocussedBorderWidth = 2;
            this.btnSelectHighlighted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectHighlighted.ForeColor = System.Drawing.Color.White;
            this.btnSelectHighlighted.Location = new System.Drawing.Point(174, 356);
            this.btnSelectHighlighted.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnSelectHighlighted.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectHighlighted.MouseOverBorderWidth = 2;
            this.btnSelectHighlighted.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectHighlighted.Name = "btnSelectHighlighted";
            this.btnSelectHighlighted.Size = new System.Drawing.Size(109, 21);
            this.btnSelectHighlighted.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectHighlighted.TabIndex = 50;
            this.btnSelectHighlighted.TemplateButton = null;
            this.btnSelectHighlighted.Text = "Select highlighted";
            this.btnSelectHighlighted.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectHighlighted.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectHighlighted.Transparency = 255;
            this.btnSelectHighlighted.UseVisualStyleBackColor = false;
            this.btnSelectHighlighted.Click += new System.EventHandler(this.btnSelectHighlighted1_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.AutoSizeFont = false;
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExport.BackImageScale = 100F;
            this.btnExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnExport.BorderWidth = 2;
            this.btnExport.CornerRadius = 0;
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnExport.FlatAppearance.BorderSize = 2;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnExport.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnExport.FocussedBorderWidth = 2;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(131, 417);
            this.btnExport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnExport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnExport.MouseOverBorderWidth = 2;
            this.btnExport.MouseOverForeColor = System.Drawing.Color.White;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(73, 21);
            this.btnExport.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnExport.TabIndex = 51;
            this.btnExport.TemplateButton = null;
            this.btnExport.Text = "Export";
            this.btnExport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnExport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnExport.Transparency = 255;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblCounter
            // 
            this.lblCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounter.Location = new System.Drawing.Point(59, 417);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(58, 23);
            this.lblCounter.TabIndex = 53;
            this.lblCounter.Text = " ";
            this.lblCounter.Visible = false;
            // 
            // lblImporting
            // 
            this.lblImporting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImporting.AutoSize = true;
            this.lblImporting.Location = new System.Drawing.Point(5, 421);
            this.lblImporting.Name = "lblImporting";
            this.lblImporting.Size = new System.Drawing.Size(51, 13);
            this.lblImporting.TabIndex = 52;
            this.lblImporting.Text = "Exporting";
            this.lblImporting.Visible = false;
            // 
            // lblNrOfNodes
            // 
            this.lblNrOfNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNrOfNodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNrOfNodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrOfNodes.Location = new System.Drawing.Point(3, 329);
            this.lblNrOfNodes.Name = "lblNrOfNodes";
            this.lblNrOfNodes.Size = new System.Drawing.Size(67, 21);
            this.lblNrOfNodes.TabIndex = 54;
            this.lblNrOfNodes.Text = "999 / 999";
            this.lblNrOfNodes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNodes
            // 
            this.lblNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNodes.Location = new System.Drawing.Point(70, 329);
            this.lblNodes.Name = "lblNodes";
            this.lblNodes.Size = new System.Drawing.Size(45, 21);
            this.lblNodes.TabIndex = 55;
            this.lblNodes.Text = "Nodes";
            this.lblNodes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPolylines
            // 
            this.lblPolylines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPolylines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPolylines.Location = new System.Drawing.Point(187, 329);
            this.lblPolylines.Name = "lblPolylines";
            this.lblPolylines.Size = new System.Drawing.Size(53, 21);
            this.lblPolylines.TabIndex = 57;
            this.lblPolylines.Text = "Polylines";
            this.lblPolylines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNrOfPolylines
            // 
            this.lblNrOfPolylines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNrOfPolylines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNrOfPolylines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrOfPolylines.Location = new System.Drawing.Point(120, 329);
            this.lblNrOfPolylines.Name = "lblNrOfPolylines";
            this.lblNrOfPolylines.Size = new System.Drawing.Size(67, 21);
            this.lblNrOfPolylines.TabIndex = 56;
            this.lblNrOfPolylines.Text = "999 / 999";
            this.lblNrOfPolylines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPolygons
            // 
            this.lblPolygons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPolygons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPolygons.Location = new System.Drawing.Point(312, 330);
            this.lblPolygons.Name = "lblPolygons";
            this.lblPolygons.Size = new System.Drawing.Size(53, 21);
            this.lblPolygons.TabIndex = 59;
            this.lblPolygons.Text = "Polygons";
            this.lblPolygons.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNrOfPolygons
            // 
            this.lblNrOfPolygons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNrOfPolygons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNrOfPolygons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrOfPolygons.Location = new System.Drawing.Point(245, 330);
            this.lblNrOfPolygons.Name = "lblNrOfPolygons";
            this.lblNrOfPolygons.Size = new System.Drawing.Size(67, 21);
            this.lblNrOfPolygons.TabIndex = 58;
            this.lblNrOfPolygons.Text = "999 / 999";
            this.lblNrOfPolygons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlWriteDetails
            // 
            this.pnlWriteDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWriteDetails.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlWriteDetails.BorderColor = System.Drawing.Color.Gray;
            this.pnlWriteDetails.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlWriteDetails.BorderWidth = 2;
            this.pnlWriteDetails.Controls.Add(this.chkWriteArea);
            this.pnlWriteDetails.Controls.Add(this.chkWriteLength);
            this.pnlWriteDetails.Controls.Add(this.chkWriteId);
            this.pnlWriteDetails.Controls.Add(this.rbnTagsInDescription);
            this.pnlWriteDetails.Controls.Add(this.rbnTagsSeparate);
            this.pnlWriteDetails.Controls.Add(this.chkWriteTag);
            this.pnlWriteDetails.CornerRadius = 9;
            graphicsPath3.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlWriteDetails.GraphPath = graphicsPath3;
            this.pnlWriteDetails.Location = new System.Drawing.Point(485, 254);
            this.pnlWriteDetails.Name = "pnlWriteDetails";
            this.pnlWriteDetails.Size = new System.Drawing.Size(174, 188);
            this.pnlWriteDetails.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlWriteDetails.TabIndex = 60;
            this.pnlWriteDetails.Titlebar = true;
            this.pnlWriteDetails.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlWriteDetails.TitlebarHeight = 24;
            this.pnlWriteDetails.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlWriteDetails.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlWriteDetails.TitlebarLineWidth = 1;
            this.pnlWriteDetails.TitlebarText = "Write details";
            // 
            // chkWriteArea
            // 
            this.chkWriteArea.Checked = true;
            this.chkWriteArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWriteArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkWriteArea.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkWriteArea.IrisWidth = 1;
            this.chkWriteArea.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkWriteArea.KeyholeBorderWidth = 1;
            this.chkWriteArea.KeyholeColor = System.Drawing.Color.White;
            this.chkWriteArea.KeyholeGap = 1;
            this.chkWriteArea.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkWriteArea.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkWriteArea.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkWriteArea.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkWriteArea.Location = new System.Drawing.Point(12, 150);
            this.chkWriteArea.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkWriteArea.Name = "chkWriteArea";
            this.chkWriteArea.Size = new System.Drawing.Size(121, 18);
            this.chkWriteArea.SlideRatio = 0.7D;
            this.chkWriteArea.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkWriteArea.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkWriteArea.SwitchBorderWidth = 0;
            this.chkWriteArea.TabIndex = 141;
            this.chkWriteArea.TemplateSwitch = null;
            this.chkWriteArea.Text = "Way area";
            this.chkWriteArea.UseVisualStyleBackColor = false;
            // 
            // chkWriteLength
            // 
            this.chkWriteLength.Checked = true;
            this.chkWriteLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWriteLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkWriteLength.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkWriteLength.IrisWidth = 1;
            this.chkWriteLength.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkWriteLength.KeyholeBorderWidth = 1;
            this.chkWriteLength.KeyholeColor = System.Drawing.Color.White;
            this.chkWriteLength.KeyholeGap = 1;
            this.chkWriteLength.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkWriteLength.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkWriteLength.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkWriteLength.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkWriteLength.Location = new System.Drawing.Point(12, 126);
            this.chkWriteLength.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkWriteLength.Name = "chkWriteLength";
            this.chkWriteLength.Size = new System.Drawing.Size(121, 18);
            this.chkWriteLength.SlideRatio = 0.7D;
            this.chkWriteLength.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkWriteLength.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkWriteLength.SwitchBorderWidth = 0;
            this.chkWriteLength.TabIndex = 140;
            this.chkWriteLength.TemplateSwitch = null;
            this.chkWriteLength.Text = "Way length";
            this.chkWriteLength.UseVisualStyleBackColor = false;
            // 
            // rbnTagsInDescription
            // 
            this.rbnTagsInDescription.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnTagsInDescription.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnTagsInDescription.ButtonBorderWidth = 1;
            this.rbnTagsInDescription.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnTagsInDescription.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnTagsInDescription.ButtonSize = 9;
            this.rbnTagsInDescription.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnTagsInDescription.CornerRadius = 9;
            this.rbnTagsInDescription.Location = new System.Drawing.Point(37, 71);
            this.rbnTagsInDescription.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rbnTagsInDescription.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnTagsInDescription.MouseOverBorderWidth = 2;
            this.rbnTagsInDescription.Name = "rbnTagsInDescription";
            this.rbnTagsInDescription.Size = new System.Drawing.Size(120, 17);
            this.rbnTagsInDescription.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnTagsInDescription.TabIndex = 135;
            this.rbnTagsInDescription.TemplateButton = null;
            this.rbnTagsInDescription.Text = "In description field";
            this.rbnTagsInDescription.UseVisualStyleBackColor = true;
            // 
            // rbnTagsSeparate
            // 
            this.rbnTagsSeparate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnTagsSeparate.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnTagsSeparate.ButtonBorderWidth = 1;
            this.rbnTagsSeparate.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnTagsSeparate.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnTagsSeparate.ButtonSize = 9;
            this.rbnTagsSeparate.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnTagsSeparate.Checked = true;
            this.rbnTagsSeparate.CornerRadius = 9;
            this.rbnTagsSeparate.Location = new System.Drawing.Point(37, 50);
            this.rbnTagsSeparate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rbnTagsSeparate.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnTagsSeparate.MouseOverBorderWidth = 2;
            this.rbnTagsSeparate.Name = "rbnTagsSeparate";
            this.rbnTagsSeparate.Size = new System.Drawing.Size(120, 17);
            this.rbnTagsSeparate.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnTagsSeparate.TabIndex = 134;
            this.rbnTagsSeparate.TabStop = true;
            this.rbnTagsSeparate.TemplateButton = null;
            this.rbnTagsSeparate.Text = "Separate";
            this.rbnTagsSeparate.UseVisualStyleBackColor = true;
            // 
            // chkWriteTag
            // 
            this.chkWriteTag.Checked = true;
            this.chkWriteTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWriteTag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkWriteTag.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkWriteTag.IrisWidth = 1;
            this.chkWriteTag.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkWriteTag.KeyholeBorderWidth = 1;
            this.chkWriteTag.KeyholeColor = System.Drawing.Color.White;
            this.chkWriteTag.KeyholeGap = 1;
            this.chkWriteTag.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkWriteTag.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkWriteTag.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkWriteTag.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkWriteTag.Location = new System.Drawing.Point(10, 32);
            this.chkWriteTag.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkWriteTag.Name = "chkWriteTag";
            this.chkWriteTag.Size = new System.Drawing.Size(123, 18);
            this.chkWriteTag.SlideRatio = 0.7D;
            this.chkWriteTag.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkWriteTag.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkWriteTag.SwitchBorderWidth = 0;
            this.chkWriteTag.TabIndex = 133;
            this.chkWriteTag.TemplateSwitch = null;
            this.chkWriteTag.Text = "Tags";
            this.chkWriteTag.UseVisualStyleBackColor = false;
            this.chkWriteTag.Click += new System.EventHandler(this.chkWriteTags_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(210, 416);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(123, 24);
            this.lblMessage.TabIndex = 61;
            this.lblMessage.Text = "Export ready";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            // 
            // tmrMessage
            // 
            this.tmrMessage.Enabled = true;
            this.tmrMessage.Interval = 3000;
            this.tmrMessage.Tick += new System.EventHandler(this.tmrMessage_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 300;
            // 
            // btnDeselectHighlighted
            // 
            this.btnDeselectHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeselectHighlighted.AutoSizeFont = false;
            this.btnDeselectHighlighted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDeselectHighlighted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeselectHighlighted.BackImageScale = 100F;
            this.btnDeselectHighlighted.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnDeselectHighlighted.BorderWidth = 2;
            this.btnDeselectHighlighted.CornerRadius = 0;
            this.btnDeselectHighlighted.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDeselectHighlighted.FlatAppearance.BorderSize = 2;
            this.btnDeselectHighlighted.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnDeselectHighlighted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeselectHighlighted.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDeselectHighlighted.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnDeselectHighlighted.FocussedBorderWidth = 2;
            this.btnDeselectHighlighted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeselectHighlighted.ForeColor = System.Drawing.Color.White;
            this.btnDeselectHighlighted.Location = new System.Drawing.Point(293, 356);
            this.btnDeselectHighlighted.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnDeselectHighlighted.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnDeselectHighlighted.MouseOverBorderWidth = 2;
            this.btnDeselectHighlighted.MouseOverForeColor = System.Drawing.Color.White;
            this.btnDeselectHighlighted.Name = "btnDeselectHighlighted";
            this.btnDeselectHighlighted.Size = new System.Drawing.Size(126, 21);
            this.btnDeselectHighlighted.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnDeselectHighlighted.TabIndex = 62;
            this.btnDeselectHighlighted.TemplateButton = null;
            this.btnDeselectHighlighted.Text = "Deselect highlighted";
            this.btnDeselectHighlighted.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnDeselectHighlighted.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnDeselectHighlighted.Transparency = 255;
            this.btnDeselectHighlighted.UseVisualStyleBackColor = false;
            this.btnDeselectHighlighted.Click += new System.EventHandler(this.btnDeselectHighlighted_Click);
            // 
            // lblRelations
            // 
            this.lblRelations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRelations.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblRelations.Location = new System.Drawing.Point(423, 330);
            this.lblRelations.Name = "lblRelations";
            this.lblRelations.Size = new System.Drawing.Size(54, 21);
            this.lblRelations.TabIndex = 63;
            this.lblRelations.Text = "Relations";
            this.lblRelations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNrOfRelations
            // 
            this.lblNrOfRelations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNrOfRelations.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNrOfRelations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrOfRelations.Location = new System.Drawing.Point(376, 330);
            this.lblNrOfRelations.Name = "lblNrOfRelations";
            this.lblNrOfRelations.Size = new System.Drawing.Size(47, 21);
            this.lblNrOfRelations.TabIndex = 64;
            this.lblNrOfRelations.Text = "99 / 99";
            this.lblNrOfRelations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ExportOsmData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(671, 446);
            this.Controls.Add(this.lblNrOfRelations);
            this.Controls.Add(this.lblRelations);
            this.Controls.Add(this.btnDeselectHighlighted);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlWriteDetails);
            this.Controls.Add(this.lblPolygons);
            this.Controls.Add(this.lblNrOfPolygons);
            this.Controls.Add(this.lblPolylines);
            this.Controls.Add(this.lblNrOfPolylines);
            this.Controls.Add(this.lblNodes);
            this.Controls.Add(this.lblNrOfNodes);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.lblImporting);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSelectHighlighted);
            this.Controls.Add(this.dgvOsmMarkers);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.txbFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlInclude);
            this.Controls.Add(this.pnlExportFormat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(687, 485);
            this.Name = "ExportOsmData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export OSM data";
            this.MouseEnter += new System.EventHandler(this.ExportOsmData_MouseEnter);
            this.pnlExportFormat.ResumeLayout(false);
            this.pnlInclude.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOsmMarkers)).EndInit();
            this.pnlWriteDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private QuaneLio.RoPanel pnlExportFormat;
        private QuaneLio.RoRadioButton rbnTypeGpx;
        private QuaneLio.RoRadioButton rbnTypeOsm;
        private QuaneLio.RoPanel pnlInclude;
        private testForms.RoSwitch chkIncludeNodes;
        private testForms.RoSwitch chkIncludeWaysLine;
        private testForms.RoSwitch chkWriteId;
        private testForms.RoSwitch chkIncludeWayspolygon;
        private QuaneLio.RoButton btnClose;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.TextBox txbFile;
        private System.Windows.Forms.Label lblFile;
        private QuaneLio.RoButton btnSelectAll;
        private QuaneLio.RoButton btnSelectNone;
        private System.Windows.Forms.DataGridView dgvOsmMarkers;
        private QuaneLio.RoButton btnSelectHighlighted;
        private QuaneLio.RoButton btnExport;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.Label lblImporting;
        private System.Windows.Forms.Label lblNrOfNodes;
        private System.Windows.Forms.Label lblNodes;
        private System.Windows.Forms.Label lblPolylines;
        private System.Windows.Forms.Label lblNrOfPolylines;
        private System.Windows.Forms.Label lblPolygons;
        private System.Windows.Forms.Label lblNrOfPolygons;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn description;
        private System.Windows.Forms.DataGridViewTextBoxColumn index;
        private QuaneLio.RoRadioButton rbnTypeMobc;
        private QuaneLio.RoPanel pnlWriteDetails;
        private QuaneLio.RoRadioButton rbnTagsInDescription;
        private QuaneLio.RoRadioButton rbnTagsSeparate;
        private testForms.RoSwitch chkWriteTag;
        private testForms.RoSwitch chkWriteArea;
        private testForms.RoSwitch chkWriteLength;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer tmrMessage;
        private System.Windows.Forms.ToolTip toolTip1;
        private testForms.RoSwitch chkIncludeRelations;
        private QuaneLio.RoButton btnDeselectHighlighted;
        private System.Windows.Forms.Label lblRelations;
        private System.Windows.Forms.Label lblNrOfRelations;
    }
}
