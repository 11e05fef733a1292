namespace velmelix
{
	partial class CrossMainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnTile2hsplit;
		private System.Windows.Forms.Label lblPos;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnTile1;
		private System.Windows.Forms.Button btnTile2vsplit;
		private System.Windows.Forms.Button btnTile4;
		private GMap.NET.WindowsForms.GMapControl gMapControlRB;
		private GMap.NET.WindowsForms.GMapControl gMapControlRT;
		private GMap.NET.WindowsForms.GMapControl gMapControlLB;
		public GMap.NET.WindowsForms.GMapControl gMapControlLT;
		private System.Windows.Forms.SplitContainer splitContainerRight;
		private System.Windows.Forms.SplitContainer splitContainerLeft;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private QuaneLio.RoButton btnRefresh;
		private QuaneLio.RoZoom zoomPaneLt;
		private QuaneLio.RoZoom zoomPaneRt;
		private QuaneLio.RoZoom zoomPaneLb;
		private QuaneLio.RoZoom zoomPaneRb;
		private QuaneLio.RoButton btnClose;
		private testForms.RoSwitch chkFollowPosition;
		private testForms.RoSwitch chkFollowsCursor;
		private testForms.RoSwitch chkOnTop;
		private testForms.RoSwitch chkZoomLinked;
		private QuaneLio.RoPanel roPanel1;
		private QuaneLio.RoButton btnMapProviderNameLT;
		private QuaneLio.RoButton btnMapProviderNameRT;
		private QuaneLio.RoButton btnMapProviderNameLB;
		private QuaneLio.RoButton btnMapProviderNameRB;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Drawing2D.GraphicsPath graphicsPath4 = new System.Drawing.Drawing2D.GraphicsPath();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossMainForm));
			System.Drawing.Drawing2D.GraphicsPath graphicsPath5 = new System.Drawing.Drawing2D.GraphicsPath();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
			this.btnMapProviderNameLT = new QuaneLio.RoButton();
			this.zoomPaneLt = new QuaneLio.RoZoom();
			this.lblPos = new System.Windows.Forms.Label();
			this.gMapControlLT = new GMap.NET.WindowsForms.GMapControl();
			this.btnMapProviderNameLB = new QuaneLio.RoButton();
			this.zoomPaneLb = new QuaneLio.RoZoom();
			this.gMapControlLB = new GMap.NET.WindowsForms.GMapControl();
			this.splitContainerRight = new System.Windows.Forms.SplitContainer();
			this.btnMapProviderNameRT = new QuaneLio.RoButton();
			this.zoomPaneRt = new QuaneLio.RoZoom();
			this.gMapControlRT = new GMap.NET.WindowsForms.GMapControl();
			this.btnMapProviderNameRB = new QuaneLio.RoButton();
			this.zoomPaneRb = new QuaneLio.RoZoom();
			this.gMapControlRB = new GMap.NET.WindowsForms.GMapControl();
			this.btnTile4 = new System.Windows.Forms.Button();
			this.btnTile2vsplit = new System.Windows.Forms.Button();
			this.btnTile1 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnTile2hsplit = new System.Windows.Forms.Button();
			this.chkFollowsCursor = new testForms.RoSwitch();
			this.chkFollowPosition = new testForms.RoSwitch();
			this.chkZoomLinked = new testForms.RoSwitch();
			this.chkOnTop = new testForms.RoSwitch();
			this.btnRefresh = new QuaneLio.RoButton();
			this.roPanel1 = new QuaneLio.RoPanel();
			this.btnClose = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
			this.splitContainerLeft.Panel1.SuspendLayout();
			this.splitContainerLeft.Panel2.SuspendLayout();
			this.splitContainerLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
			this.splitContainerRight.Panel1.SuspendLayout();
			this.splitContainerRight.Panel2.SuspendLayout();
			this.splitContainerRight.SuspendLayout();
			this.roPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMain.Name = "splitContainerMain";
			this.splitContainerMain.Panel1.Controls.Add(this.splitContainerLeft);
			this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
			this.splitContainerMain.Size = new System.Drawing.Size(510, 417);
			this.splitContainerMain.SplitterDistance = 250;
			this.splitContainerMain.TabIndex = 0;
			// 
			// splitContainerLeft
			// 
			this.splitContainerLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
			this.splitContainerLeft.Name = "splitContainerLeft";
			this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerLeft.Panel1.Controls.Add(this.btnMapProviderNameLT);
			this.splitContainerLeft.Panel1.Controls.Add(this.zoomPaneLt);
			this.splitContainerLeft.Panel1.Controls.Add(this.lblPos);
			this.splitContainerLeft.Panel1.Controls.Add(this.gMapControlLT);
			this.splitContainerLeft.Panel2.Controls.Add(this.btnMapProviderNameLB);
			this.splitContainerLeft.Panel2.Controls.Add(this.zoomPaneLb);
			this.splitContainerLeft.Panel2.Controls.Add(this.gMapControlLB);
			this.splitContainerLeft.Size = new System.Drawing.Size(250, 417);
			this.splitContainerLeft.SplitterDistance = 207;
			this.splitContainerLeft.TabIndex = 0;
			// 
			// btnMapProviderNameLT
			// 
			this.btnMapProviderNameLT.AutoSizeFont = false;
			this.btnMapProviderNameLT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnMapProviderNameLT.BackImageScale = 100F;
			this.btnMapProviderNameLT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(170)))), ((int)(((byte)(190)))));
			this.btnMapProviderNameLT.BorderWidth = 2;
			this.btnMapProviderNameLT.CornerRadius = 5;
			this.btnMapProviderNameLT.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameLT.FocussedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
			this.btnMapProviderNameLT.FocussedBorderWidth = 2;
			this.btnMapProviderNameLT.ForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameLT.Location = new System.Drawing.Point(2, 3);
			this.btnMapProviderNameLT.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameLT.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnMapProviderNameLT.MouseOverBorderWidth = 2;
			this.btnMapProviderNameLT.MouseOverForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameLT.Name = "btnMapProviderNameLT";
			this.btnMapProviderNameLT.Size = new System.Drawing.Size(140, 21);
			this.btnMapProviderNameLT.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnMapProviderNameLT.TabIndex = 159;
			this.btnMapProviderNameLT.TemplateButton = null;
			this.btnMapProviderNameLT.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnMapProviderNameLT.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnMapProviderNameLT, "Choose map provider");
			this.btnMapProviderNameLT.Transparency = 255;
			this.btnMapProviderNameLT.UseVisualStyleBackColor = false;
			this.btnMapProviderNameLT.Click += new System.EventHandler(this.LblMapProviderNameLTClick);
			// 
			// zoomPaneLt
			// 
			this.zoomPaneLt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zoomPaneLt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.zoomPaneLt.BigZoomStep = 2D;
			this.zoomPaneLt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.zoomPaneLt.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneLt.BorderWidth = 2;
			this.zoomPaneLt.CornerRadius = 5;
			this.zoomPaneLt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.zoomPaneLt.GraphPath = graphicsPath1;
			this.zoomPaneLt.Location = new System.Drawing.Point(225, 22);
			this.zoomPaneLt.MaxValue = 21;
			this.zoomPaneLt.MinValue = 5;
			this.zoomPaneLt.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.zoomPaneLt.Name = "zoomPaneLt";
			this.zoomPaneLt.SignForeColor = System.Drawing.Color.White;
			this.zoomPaneLt.SignMinMaxForeColor = System.Drawing.Color.DarkRed;
			this.zoomPaneLt.Size = new System.Drawing.Size(20, 63);
			this.zoomPaneLt.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.zoomPaneLt.TabIndex = 141;
			this.zoomPaneLt.Titlebar = false;
			this.zoomPaneLt.TitlebarBackgroundColor = System.Drawing.Color.Empty;
			this.zoomPaneLt.TitlebarHeight = 24;
			this.zoomPaneLt.TitlebarLineColor = System.Drawing.Color.Gray;
			this.zoomPaneLt.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneLt.TitlebarLineWidth = 1;
			this.zoomPaneLt.TitlebarText = "";
			this.zoomPaneLt.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.zoomPaneLt.ValueForeColor = System.Drawing.Color.Black;
			this.zoomPaneLt.WidthHeightRatio = 0.33D;
			this.zoomPaneLt.ZoomValue = 14D;
			this.zoomPaneLt.ZoomChanged += new System.EventHandler(this.zoomPaneLt_PropertyChanged);
			// 
			// lblPos
			// 
			this.lblPos.BackColor = System.Drawing.SystemColors.Control;
			this.lblPos.ForeColor = System.Drawing.Color.Black;
			this.lblPos.Location = new System.Drawing.Point(140, 0);
			this.lblPos.Name = "lblPos";
			this.lblPos.Size = new System.Drawing.Size(168, 13);
			this.lblPos.TabIndex = 4;
			// 
			// gMapControlLT
			// 
			this.gMapControlLT.Bearing = 0F;
			this.gMapControlLT.CanDragMap = true;
			this.gMapControlLT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gMapControlLT.EmptyTileColor = System.Drawing.Color.SteelBlue;
			this.gMapControlLT.GrayScaleMode = false;
			this.gMapControlLT.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
			this.gMapControlLT.LevelsKeepInMemmory = 5;
			this.gMapControlLT.Location = new System.Drawing.Point(0, 0);
			this.gMapControlLT.MarkersEnabled = true;
			this.gMapControlLT.MaxZoom = 21;
			this.gMapControlLT.MinZoom = 5;
			this.gMapControlLT.MouseWheelZoomEnabled = true;
			this.gMapControlLT.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			this.gMapControlLT.Name = "gMapControlLT";
			this.gMapControlLT.NegativeMode = false;
			this.gMapControlLT.PolygonsEnabled = true;
			this.gMapControlLT.RetryLoadTile = 0;
			this.gMapControlLT.RoutesEnabled = true;
			this.gMapControlLT.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
			this.gMapControlLT.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
			this.gMapControlLT.ShowTileGridLines = false;
			this.gMapControlLT.Size = new System.Drawing.Size(248, 205);
			this.gMapControlLT.TabIndex = 0;
			this.gMapControlLT.Zoom = 16D;
			this.gMapControlLT.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.GMapControlLTOnSelectionChange);
			this.gMapControlLT.OnPositionChanged += new GMap.NET.PositionChanged(this.GMapControlLTOnPositionChanged);
			this.gMapControlLT.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.GMapControlLTOnMapZoomChanged);
			this.gMapControlLT.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GMapControlLTMouseDoubleClick);
			this.gMapControlLT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMapControlLTMouseUp);
			// 
			// btnMapProviderNameLB
			// 
			this.btnMapProviderNameLB.AutoSizeFont = false;
			this.btnMapProviderNameLB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameLB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnMapProviderNameLB.BackImageScale = 100F;
			this.btnMapProviderNameLB.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(170)))), ((int)(((byte)(190)))));
			this.btnMapProviderNameLB.BorderWidth = 2;
			this.btnMapProviderNameLB.CornerRadius = 5;
			this.btnMapProviderNameLB.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameLB.FocussedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
			this.btnMapProviderNameLB.FocussedBorderWidth = 2;
			this.btnMapProviderNameLB.ForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameLB.Location = new System.Drawing.Point(2, 3);
			this.btnMapProviderNameLB.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameLB.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnMapProviderNameLB.MouseOverBorderWidth = 2;
			this.btnMapProviderNameLB.MouseOverForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameLB.Name = "btnMapProviderNameLB";
			this.btnMapProviderNameLB.Size = new System.Drawing.Size(140, 21);
			this.btnMapProviderNameLB.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnMapProviderNameLB.TabIndex = 160;
			this.btnMapProviderNameLB.TemplateButton = null;
			this.btnMapProviderNameLB.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnMapProviderNameLB.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnMapProviderNameLB, "Choose map provider");
			this.btnMapProviderNameLB.Transparency = 255;
			this.btnMapProviderNameLB.UseVisualStyleBackColor = false;
			this.btnMapProviderNameLB.Click += new System.EventHandler(this.LblMapProviderNameLBClick);
			// 
			// zoomPaneLb
			// 
			this.zoomPaneLb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zoomPaneLb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.zoomPaneLb.BigZoomStep = 2D;
			this.zoomPaneLb.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.zoomPaneLb.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneLb.BorderWidth = 2;
			this.zoomPaneLb.CornerRadius = 5;
			this.zoomPaneLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			graphicsPath2.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.zoomPaneLb.GraphPath = graphicsPath2;
			this.zoomPaneLb.Location = new System.Drawing.Point(226, 23);
			this.zoomPaneLb.MaxValue = 21;
			this.zoomPaneLb.MinValue = 5;
			this.zoomPaneLb.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.zoomPaneLb.Name = "zoomPaneLb";
			this.zoomPaneLb.SignForeColor = System.Drawing.Color.White;
			this.zoomPaneLb.SignMinMaxForeColor = System.Drawing.Color.DarkRed;
			this.zoomPaneLb.Size = new System.Drawing.Size(20, 63);
			this.zoomPaneLb.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.zoomPaneLb.TabIndex = 142;
			this.zoomPaneLb.Titlebar = false;
			this.zoomPaneLb.TitlebarBackgroundColor = System.Drawing.Color.Empty;
			this.zoomPaneLb.TitlebarHeight = 24;
			this.zoomPaneLb.TitlebarLineColor = System.Drawing.Color.Gray;
			this.zoomPaneLb.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneLb.TitlebarLineWidth = 1;
			this.zoomPaneLb.TitlebarText = "";
			this.zoomPaneLb.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.zoomPaneLb.ValueForeColor = System.Drawing.Color.Black;
			this.zoomPaneLb.WidthHeightRatio = 0.33D;
			this.zoomPaneLb.ZoomValue = 14D;
			this.zoomPaneLb.ZoomChanged += new System.EventHandler(this.zoomPaneLb_PropertyChanged);
			// 
			// gMapControlLB
			// 
			this.gMapControlLB.Bearing = 0F;
			this.gMapControlLB.CanDragMap = true;
			this.gMapControlLB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gMapControlLB.EmptyTileColor = System.Drawing.Color.SteelBlue;
			this.gMapControlLB.GrayScaleMode = false;
			this.gMapControlLB.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
			this.gMapControlLB.LevelsKeepInMemmory = 5;
			this.gMapControlLB.Location = new System.Drawing.Point(0, 0);
			this.gMapControlLB.MarkersEnabled = true;
			this.gMapControlLB.MaxZoom = 21;
			this.gMapControlLB.MinZoom = 5;
			this.gMapControlLB.MouseWheelZoomEnabled = true;
			this.gMapControlLB.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			this.gMapControlLB.Name = "gMapControlLB";
			this.gMapControlLB.NegativeMode = false;
			this.gMapControlLB.PolygonsEnabled = true;
			this.gMapControlLB.RetryLoadTile = 0;
			this.gMapControlLB.RoutesEnabled = true;
			this.gMapControlLB.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
			this.gMapControlLB.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
			this.gMapControlLB.ShowTileGridLines = false;
			this.gMapControlLB.Size = new System.Drawing.Size(248, 204);
			this.gMapControlLB.TabIndex = 0;
			this.gMapControlLB.Zoom = 16D;
			this.gMapControlLB.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.GMapControlLBOnSelectionChange);
			this.gMapControlLB.OnPositionChanged += new GMap.NET.PositionChanged(this.GMapControlLBOnPositionChanged);
			this.gMapControlLB.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.GMapControlLBOnMapZoomChanged);
			this.gMapControlLB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GMapControlLBMouseDoubleClick);
			this.gMapControlLB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMapControlLBMouseUp);
			// 
			// splitContainerRight
			// 
			this.splitContainerRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
			this.splitContainerRight.Name = "splitContainerRight";
			this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerRight.Panel1.Controls.Add(this.btnMapProviderNameRT);
			this.splitContainerRight.Panel1.Controls.Add(this.zoomPaneRt);
			this.splitContainerRight.Panel1.Controls.Add(this.gMapControlRT);
			this.splitContainerRight.Panel2.Controls.Add(this.btnMapProviderNameRB);
			this.splitContainerRight.Panel2.Controls.Add(this.zoomPaneRb);
			this.splitContainerRight.Panel2.Controls.Add(this.gMapControlRB);
			this.splitContainerRight.Size = new System.Drawing.Size(256, 417);
			this.splitContainerRight.SplitterDistance = 207;
			this.splitContainerRight.TabIndex = 0;
			// 
			// btnMapProviderNameRT
			// 
			this.btnMapProviderNameRT.AutoSizeFont = false;
			this.btnMapProviderNameRT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameRT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnMapProviderNameRT.BackImageScale = 100F;
			this.btnMapProviderNameRT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(170)))), ((int)(((byte)(190)))));
			this.btnMapProviderNameRT.BorderWidth = 2;
			this.btnMapProviderNameRT.CornerRadius = 5;
			this.btnMapProviderNameRT.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameRT.FocussedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
			this.btnMapProviderNameRT.FocussedBorderWidth = 2;
			this.btnMapProviderNameRT.ForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameRT.Location = new System.Drawing.Point(2, 3);
			this.btnMapProviderNameRT.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameRT.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnMapProviderNameRT.MouseOverBorderWidth = 2;
			this.btnMapProviderNameRT.MouseOverForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameRT.Name = "btnMapProviderNameRT";
			this.btnMapProviderNameRT.Size = new System.Drawing.Size(140, 21);
			this.btnMapProviderNameRT.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnMapProviderNameRT.TabIndex = 160;
			this.btnMapProviderNameRT.TemplateButton = null;
			this.btnMapProviderNameRT.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnMapProviderNameRT.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnMapProviderNameRT, "Choose map provider");
			this.btnMapProviderNameRT.Transparency = 255;
			this.btnMapProviderNameRT.UseVisualStyleBackColor = false;
			this.btnMapProviderNameRT.Click += new System.EventHandler(this.LblMapProviderNameRTClick);
			// 
			// zoomPaneRt
			// 
			this.zoomPaneRt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zoomPaneRt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.zoomPaneRt.BigZoomStep = 2D;
			this.zoomPaneRt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.zoomPaneRt.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneRt.BorderWidth = 2;
			this.zoomPaneRt.CornerRadius = 5;
			this.zoomPaneRt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			graphicsPath3.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.zoomPaneRt.GraphPath = graphicsPath3;
			this.zoomPaneRt.Location = new System.Drawing.Point(231, 22);
			this.zoomPaneRt.MaxValue = 21;
			this.zoomPaneRt.MinValue = 5;
			this.zoomPaneRt.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.zoomPaneRt.Name = "zoomPaneRt";
			this.zoomPaneRt.SignForeColor = System.Drawing.Color.White;
			this.zoomPaneRt.SignMinMaxForeColor = System.Drawing.Color.DarkRed;
			this.zoomPaneRt.Size = new System.Drawing.Size(20, 63);
			this.zoomPaneRt.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.zoomPaneRt.TabIndex = 142;
			this.zoomPaneRt.Titlebar = false;
			this.zoomPaneRt.TitlebarBackgroundColor = System.Drawing.Color.Empty;
			this.zoomPaneRt.TitlebarHeight = 24;
			this.zoomPaneRt.TitlebarLineColor = System.Drawing.Color.Gray;
			this.zoomPaneRt.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneRt.TitlebarLineWidth = 1;
			this.zoomPaneRt.TitlebarText = "";
			this.zoomPaneRt.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.zoomPaneRt.ValueForeColor = System.Drawing.Color.Black;
			this.zoomPaneRt.WidthHeightRatio = 0.33D;
			this.zoomPaneRt.ZoomValue = 14D;
			this.zoomPaneRt.ZoomChanged += new System.EventHandler(this.zoomPaneRt_PropertyChanged);
			// 
			// gMapControlRT
			// 
			this.gMapControlRT.BackColor = System.Drawing.Color.Wheat;
			this.gMapControlRT.Bearing = 0F;
			this.gMapControlRT.CanDragMap = true;
			this.gMapControlRT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gMapControlRT.EmptyTileColor = System.Drawing.Color.SteelBlue;
			this.gMapControlRT.GrayScaleMode = false;
			this.gMapControlRT.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
			this.gMapControlRT.LevelsKeepInMemmory = 5;
			this.gMapControlRT.Location = new System.Drawing.Point(0, 0);
			this.gMapControlRT.MarkersEnabled = true;
			this.gMapControlRT.MaxZoom = 21;
			this.gMapControlRT.MinZoom = 5;
			this.gMapControlRT.MouseWheelZoomEnabled = true;
			this.gMapControlRT.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			this.gMapControlRT.Name = "gMapControlRT";
			this.gMapControlRT.NegativeMode = false;
			this.gMapControlRT.PolygonsEnabled = true;
			this.gMapControlRT.RetryLoadTile = 0;
			this.gMapControlRT.RoutesEnabled = true;
			this.gMapControlRT.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
			this.gMapControlRT.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
			this.gMapControlRT.ShowTileGridLines = false;
			this.gMapControlRT.Size = new System.Drawing.Size(254, 205);
			this.gMapControlRT.TabIndex = 0;
			this.gMapControlRT.Zoom = 16D;
			this.gMapControlRT.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.GMapControlRTOnSelectionChange);
			this.gMapControlRT.OnPositionChanged += new GMap.NET.PositionChanged(this.GMapControlRTOnPositionChanged);
			this.gMapControlRT.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.GMapControlRTOnMapZoomChanged);
			this.gMapControlRT.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GMapControlRTMouseDoubleClick);
			this.gMapControlRT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMapControlRTMouseUp);
			// 
			// btnMapProviderNameRB
			// 
			this.btnMapProviderNameRB.AutoSizeFont = false;
			this.btnMapProviderNameRB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameRB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnMapProviderNameRB.BackImageScale = 100F;
			this.btnMapProviderNameRB.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(170)))), ((int)(((byte)(190)))));
			this.btnMapProviderNameRB.BorderWidth = 2;
			this.btnMapProviderNameRB.CornerRadius = 5;
			this.btnMapProviderNameRB.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameRB.FocussedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
			this.btnMapProviderNameRB.FocussedBorderWidth = 2;
			this.btnMapProviderNameRB.ForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameRB.Location = new System.Drawing.Point(2, 3);
			this.btnMapProviderNameRB.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnMapProviderNameRB.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnMapProviderNameRB.MouseOverBorderWidth = 2;
			this.btnMapProviderNameRB.MouseOverForeColor = System.Drawing.Color.Black;
			this.btnMapProviderNameRB.Name = "btnMapProviderNameRB";
			this.btnMapProviderNameRB.Size = new System.Drawing.Size(140, 21);
			this.btnMapProviderNameRB.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnMapProviderNameRB.TabIndex = 161;
			this.btnMapProviderNameRB.TemplateButton = null;
			this.btnMapProviderNameRB.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnMapProviderNameRB.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnMapProviderNameRB, "Choose map provider");
			this.btnMapProviderNameRB.Transparency = 255;
			this.btnMapProviderNameRB.UseVisualStyleBackColor = false;
			this.btnMapProviderNameRB.Click += new System.EventHandler(this.LblMapProviderNameRBClick);
			// 
			// zoomPaneRb
			// 
			this.zoomPaneRb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zoomPaneRb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.zoomPaneRb.BigZoomStep = 2D;
			this.zoomPaneRb.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.zoomPaneRb.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneRb.BorderWidth = 2;
			this.zoomPaneRb.CornerRadius = 5;
			this.zoomPaneRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			graphicsPath4.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.zoomPaneRb.GraphPath = graphicsPath4;
			this.zoomPaneRb.Location = new System.Drawing.Point(231, 23);
			this.zoomPaneRb.MaxValue = 21;
			this.zoomPaneRb.MinValue = 5;
			this.zoomPaneRb.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.zoomPaneRb.Name = "zoomPaneRb";
			this.zoomPaneRb.SignForeColor = System.Drawing.Color.White;
			this.zoomPaneRb.SignMinMaxForeColor = System.Drawing.Color.DarkRed;
			this.zoomPaneRb.Size = new System.Drawing.Size(20, 63);
			this.zoomPaneRb.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.zoomPaneRb.TabIndex = 142;
			this.zoomPaneRb.Titlebar = false;
			this.zoomPaneRb.TitlebarBackgroundColor = System.Drawing.Color.Empty;
			this.zoomPaneRb.TitlebarHeight = 24;
			this.zoomPaneRb.TitlebarLineColor = System.Drawing.Color.Gray;
			this.zoomPaneRb.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.zoomPaneRb.TitlebarLineWidth = 1;
			this.zoomPaneRb.TitlebarText = "";
			this.zoomPaneRb.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.zoomPaneRb.ValueForeColor = System.Drawing.Color.Black;
			this.zoomPaneRb.WidthHeightRatio = 0.33D;
			this.zoomPaneRb.ZoomValue = 14D;
			this.zoomPaneRb.ZoomChanged += new System.EventHandler(this.zoomPaneRb_PropertyChanged);
			// 
			// gMapControlRB
			// 
			this.gMapControlRB.Bearing = 0F;
			this.gMapControlRB.CanDragMap = true;
			this.gMapControlRB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gMapControlRB.EmptyTileColor = System.Drawing.Color.SteelBlue;
			this.gMapControlRB.GrayScaleMode = false;
			this.gMapControlRB.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
			this.gMapControlRB.LevelsKeepInMemmory = 5;
			this.gMapControlRB.Location = new System.Drawing.Point(0, 0);
			this.gMapControlRB.MarkersEnabled = true;
			this.gMapControlRB.MaxZoom = 21;
			this.gMapControlRB.MinZoom = 5;
			this.gMapControlRB.MouseWheelZoomEnabled = true;
			this.gMapControlRB.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
			this.gMapControlRB.Name = "gMapControlRB";
			this.gMapControlRB.NegativeMode = false;
			this.gMapControlRB.PolygonsEnabled = true;
			this.gMapControlRB.RetryLoadTile = 0;
			this.gMapControlRB.RoutesEnabled = true;
			this.gMapControlRB.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
			this.gMapControlRB.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
			this.gMapControlRB.ShowTileGridLines = false;
			this.gMapControlRB.Size = new System.Drawing.Size(254, 204);
			this.gMapControlRB.TabIndex = 0;
			this.gMapControlRB.Zoom = 16D;
			this.gMapControlRB.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.GMapControlRBOnSelectionChange);
			this.gMapControlRB.OnPositionChanged += new GMap.NET.PositionChanged(this.GMapControlRBOnPositionChanged);
			this.gMapControlRB.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.GMapControlRBOnMapZoomChanged);
			this.gMapControlRB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GMapControlRBMouseDoubleClick);
			this.gMapControlRB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMapControlRBMouseUp);
			// 
			// btnTile4
			// 
			this.btnTile4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTile4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTile4.BackgroundImage")));
			this.btnTile4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnTile4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTile4.Location = new System.Drawing.Point(563, 58);
			this.btnTile4.Name = "btnTile4";
			this.btnTile4.Size = new System.Drawing.Size(20, 20);
			this.btnTile4.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnTile4, "Show all 4 panes");
			this.btnTile4.UseVisualStyleBackColor = true;
			this.btnTile4.Click += new System.EventHandler(this.BtnTile4Click);
			// 
			// btnTile2vsplit
			// 
			this.btnTile2vsplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTile2vsplit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTile2vsplit.BackgroundImage")));
			this.btnTile2vsplit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnTile2vsplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTile2vsplit.Location = new System.Drawing.Point(535, 58);
			this.btnTile2vsplit.Name = "btnTile2vsplit";
			this.btnTile2vsplit.Size = new System.Drawing.Size(20, 20);
			this.btnTile2vsplit.TabIndex = 3;
			this.toolTip1.SetToolTip(this.btnTile2vsplit, "Show 2 panes (top left & top right)");
			this.btnTile2vsplit.UseVisualStyleBackColor = true;
			this.btnTile2vsplit.Click += new System.EventHandler(this.BtnTile2vsplitClick);
			// 
			// btnTile1
			// 
			this.btnTile1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTile1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTile1.BackgroundImage")));
			this.btnTile1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnTile1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTile1.Location = new System.Drawing.Point(535, 32);
			this.btnTile1.Name = "btnTile1";
			this.btnTile1.Size = new System.Drawing.Size(20, 20);
			this.btnTile1.TabIndex = 4;
			this.toolTip1.SetToolTip(this.btnTile1, "Show only 1 pane (the top left one)");
			this.btnTile1.UseVisualStyleBackColor = true;
			this.btnTile1.Click += new System.EventHandler(this.BtnTile1Click);
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			// 
			// btnTile2hsplit
			// 
			this.btnTile2hsplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTile2hsplit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTile2hsplit.BackgroundImage")));
			this.btnTile2hsplit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnTile2hsplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTile2hsplit.Location = new System.Drawing.Point(563, 32);
			this.btnTile2hsplit.Name = "btnTile2hsplit";
			this.btnTile2hsplit.Size = new System.Drawing.Size(20, 20);
			this.btnTile2hsplit.TabIndex = 5;
			this.toolTip1.SetToolTip(this.btnTile2hsplit, "Show 2 panes (top left & bottom left)");
			this.btnTile2hsplit.UseVisualStyleBackColor = true;
			this.btnTile2hsplit.Click += new System.EventHandler(this.BtnTile2hsplitClick);
			// 
			// chkFollowsCursor
			// 
			this.chkFollowsCursor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkFollowsCursor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(210)))), ((int)(((byte)(220)))));
			this.chkFollowsCursor.Checked = true;
			this.chkFollowsCursor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkFollowsCursor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkFollowsCursor.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkFollowsCursor.IrisWidth = 1;
			this.chkFollowsCursor.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkFollowsCursor.KeyholeBorderWidth = 1;
			this.chkFollowsCursor.KeyholeColor = System.Drawing.Color.White;
			this.chkFollowsCursor.KeyholeGap = 1;
			this.chkFollowsCursor.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkFollowsCursor.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkFollowsCursor.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkFollowsCursor.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkFollowsCursor.Location = new System.Drawing.Point(9, 45);
			this.chkFollowsCursor.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkFollowsCursor.Name = "chkFollowsCursor";
			this.chkFollowsCursor.Size = new System.Drawing.Size(84, 18);
			this.chkFollowsCursor.SlideRatio = 0.7D;
			this.chkFollowsCursor.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkFollowsCursor.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkFollowsCursor.SwitchBorderWidth = 0;
			this.chkFollowsCursor.TabIndex = 157;
			this.chkFollowsCursor.TemplateSwitch = null;
			this.chkFollowsCursor.Text = "Mouse";
			this.toolTip1.SetToolTip(this.chkFollowsCursor, "The map positions follow the movements of the mouse cursor in the main map.");
			this.chkFollowsCursor.UseVisualStyleBackColor = false;
			this.chkFollowsCursor.Click += new System.EventHandler(this.ChkFollowsCursorCheckedChanged);
			// 
			// chkFollowPosition
			// 
			this.chkFollowPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkFollowPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(210)))), ((int)(((byte)(220)))));
			this.chkFollowPosition.Checked = false;
			this.chkFollowPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkFollowPosition.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkFollowPosition.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkFollowPosition.IrisWidth = 1;
			this.chkFollowPosition.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkFollowPosition.KeyholeBorderWidth = 1;
			this.chkFollowPosition.KeyholeColor = System.Drawing.Color.White;
			this.chkFollowPosition.KeyholeGap = 1;
			this.chkFollowPosition.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkFollowPosition.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkFollowPosition.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkFollowPosition.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkFollowPosition.Location = new System.Drawing.Point(9, 25);
			this.chkFollowPosition.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkFollowPosition.Name = "chkFollowPosition";
			this.chkFollowPosition.Size = new System.Drawing.Size(84, 18);
			this.chkFollowPosition.SlideRatio = 0.7D;
			this.chkFollowPosition.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkFollowPosition.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkFollowPosition.SwitchBorderWidth = 0;
			this.chkFollowPosition.TabIndex = 156;
			this.chkFollowPosition.TemplateSwitch = null;
			this.chkFollowPosition.Text = "Main map";
			this.toolTip1.SetToolTip(this.chkFollowPosition, "The maps follow position changes of the main map.");
			this.chkFollowPosition.UseVisualStyleBackColor = false;
			this.chkFollowPosition.Click += new System.EventHandler(this.ChkFollowPositionCheckedChanged);
			// 
			// chkZoomLinked
			// 
			this.chkZoomLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkZoomLinked.BackColor = System.Drawing.Color.Gainsboro;
			this.chkZoomLinked.Checked = true;
			this.chkZoomLinked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkZoomLinked.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkZoomLinked.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkZoomLinked.IrisWidth = 1;
			this.chkZoomLinked.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkZoomLinked.KeyholeBorderWidth = 1;
			this.chkZoomLinked.KeyholeColor = System.Drawing.Color.White;
			this.chkZoomLinked.KeyholeGap = 1;
			this.chkZoomLinked.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkZoomLinked.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkZoomLinked.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkZoomLinked.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkZoomLinked.Location = new System.Drawing.Point(520, 114);
			this.chkZoomLinked.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkZoomLinked.Name = "chkZoomLinked";
			this.chkZoomLinked.Size = new System.Drawing.Size(98, 18);
			this.chkZoomLinked.SlideRatio = 0.7D;
			this.chkZoomLinked.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkZoomLinked.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkZoomLinked.SwitchBorderWidth = 0;
			this.chkZoomLinked.TabIndex = 157;
			this.chkZoomLinked.TemplateSwitch = null;
			this.chkZoomLinked.Text = "Zoom linked";
			this.chkZoomLinked.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.chkZoomLinked, "If checked, the map zooms follow zoom changes of the main map.");
			this.chkZoomLinked.UseVisualStyleBackColor = false;
			this.chkZoomLinked.Click += new System.EventHandler(this.PxbZoomLinkedClick);
			// 
			// chkOnTop
			// 
			this.chkOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkOnTop.BackColor = System.Drawing.Color.Gainsboro;
			this.chkOnTop.Checked = true;
			this.chkOnTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkOnTop.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkOnTop.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkOnTop.IrisWidth = 1;
			this.chkOnTop.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkOnTop.KeyholeBorderWidth = 1;
			this.chkOnTop.KeyholeColor = System.Drawing.Color.White;
			this.chkOnTop.KeyholeGap = 1;
			this.chkOnTop.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkOnTop.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkOnTop.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkOnTop.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkOnTop.Location = new System.Drawing.Point(520, 93);
			this.chkOnTop.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkOnTop.Name = "chkOnTop";
			this.chkOnTop.Size = new System.Drawing.Size(93, 18);
			this.chkOnTop.SlideRatio = 0.7D;
			this.chkOnTop.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkOnTop.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkOnTop.SwitchBorderWidth = 0;
			this.chkOnTop.TabIndex = 156;
			this.chkOnTop.TemplateSwitch = null;
			this.chkOnTop.Text = "Keep on top";
			this.toolTip1.SetToolTip(this.chkOnTop, "Keep this window on top of all other windows.");
			this.chkOnTop.UseVisualStyleBackColor = false;
			this.chkOnTop.Click += new System.EventHandler(this.ChkOnTopCheckedChanged);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.AutoSizeFont = false;
			this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
			this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnRefresh.BackImageScale = 75F;
			this.btnRefresh.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnRefresh.BorderWidth = 2;
			this.btnRefresh.CornerRadius = 5;
			this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.btnRefresh.FocussedBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefresh.FocussedBorderColor = System.Drawing.Color.OliveDrab;
			this.btnRefresh.FocussedBorderWidth = 2;
			this.btnRefresh.ForeColor = System.Drawing.Color.Black;
			this.btnRefresh.Location = new System.Drawing.Point(549, 2);
			this.btnRefresh.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefresh.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnRefresh.MouseOverBorderWidth = 2;
			this.btnRefresh.MouseOverForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(24, 24);
			this.btnRefresh.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnRefresh.TabIndex = 154;
			this.btnRefresh.TemplateButton = null;
			this.btnRefresh.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnRefresh.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnRefresh, "Reload (parts of) the map");
			this.btnRefresh.Transparency = 255;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.PxbRefreshClick);
			// 
			// roPanel1
			// 
			this.roPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.roPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(210)))), ((int)(((byte)(220)))));
			this.roPanel1.BorderColor = System.Drawing.Color.Gray;
			this.roPanel1.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.roPanel1.BorderWidth = 2;
			this.roPanel1.Controls.Add(this.chkFollowsCursor);
			this.roPanel1.Controls.Add(this.chkFollowPosition);
			this.roPanel1.CornerRadius = 7;
			graphicsPath5.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.roPanel1.GraphPath = graphicsPath5;
			this.roPanel1.Location = new System.Drawing.Point(518, 143);
			this.roPanel1.Name = "roPanel1";
			this.roPanel1.Size = new System.Drawing.Size(98, 68);
			this.roPanel1.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.roPanel1.TabIndex = 158;
			this.roPanel1.Titlebar = true;
			this.roPanel1.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
			this.roPanel1.TitlebarHeight = 20;
			this.roPanel1.TitlebarLineColor = System.Drawing.Color.Gray;
			this.roPanel1.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.roPanel1.TitlebarLineWidth = 1;
			this.roPanel1.TitlebarText = "Maps follow";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 5;
			this.btnClose.FocussedBackColor = System.Drawing.Color.Gray;
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Black;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(524, 241);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 21);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnClose.TabIndex = 155;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// CrossMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(625, 425);
			this.Controls.Add(this.roPanel1);
			this.Controls.Add(this.chkZoomLinked);
			this.Controls.Add(this.chkOnTop);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnTile2hsplit);
			this.Controls.Add(this.btnTile1);
			this.Controls.Add(this.btnTile2vsplit);
			this.Controls.Add(this.btnTile4);
			this.Controls.Add(this.splitContainerMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(424, 371);
			this.Name = "CrossMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CrossMapzz viewer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CrossMainFormFormClosing);
			this.Load += new System.EventHandler(this.CrossMainFormLoad);
			this.MouseEnter += new System.EventHandler(this.CrossMainForm_MouseEnter);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			this.splitContainerLeft.Panel1.ResumeLayout(false);
			this.splitContainerLeft.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
			this.splitContainerLeft.ResumeLayout(false);
			this.splitContainerRight.Panel1.ResumeLayout(false);
			this.splitContainerRight.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
			this.splitContainerRight.ResumeLayout(false);
			this.roPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
