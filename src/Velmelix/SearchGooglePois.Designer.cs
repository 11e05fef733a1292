namespace velmelix
{
	partial class SearchGooglePois
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchGooglePois));
			this.lblSearchText = new System.Windows.Forms.Label();
			this.txbSearchText = new System.Windows.Forms.TextBox();
			this.lblTypes = new System.Windows.Forms.Label();
			this.cmbRadius = new System.Windows.Forms.ComboBox();
			this.lblResults = new System.Windows.Forms.Label();
			this.lblRadius = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lsbLocations = new System.Windows.Forms.ListBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkMoveMap = new testForms.RoSwitch();
			this.chkKeepResults = new testForms.RoSwitch();
			this.btnClose = new QuaneLio.RoButton();
			this.btnList = new QuaneLio.RoButton();
			this.btnClearResults = new QuaneLio.RoButton();
			this.btnNext20 = new QuaneLio.RoButton();
			this.btnSearch = new QuaneLio.RoButton();
			this.lblSort = new System.Windows.Forms.Label();
			this.rbnAz = new System.Windows.Forms.RadioButton();
			this.rbnProximity = new System.Windows.Forms.RadioButton();
			this.pxbInfo = new System.Windows.Forms.PictureBox();
			this.txbTypes = new System.Windows.Forms.TextBox();
			this.lsbTypes = new System.Windows.Forms.ListBox();
			this.pxbDropDown = new System.Windows.Forms.PictureBox();
			this.pxbClearTypeText = new System.Windows.Forms.PictureBox();
			this.pxbClearSearchText = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbClearTypeText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbClearSearchText)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSearchText
			// 
			this.lblSearchText.AutoSize = true;
			this.lblSearchText.Location = new System.Drawing.Point(8, 4);
			this.lblSearchText.Name = "lblSearchText";
			this.lblSearchText.Size = new System.Drawing.Size(56, 13);
			this.lblSearchText.TabIndex = 0;
			this.lblSearchText.Text = "Search for";
			// 
			// txbSearchText
			// 
			this.txbSearchText.Location = new System.Drawing.Point(8, 21);
			this.txbSearchText.Name = "txbSearchText";
			this.txbSearchText.Size = new System.Drawing.Size(175, 20);
			this.txbSearchText.TabIndex = 0;
			this.toolTip1.SetToolTip(this.txbSearchText, "Type a keyword to search for.\r\nLeave blank to search for all places.\r\nIn regions" +
        " with many places, it is recommended to \r\nuse either a keyword or a type for mor" +
        "e relevant results.");
			this.txbSearchText.DoubleClick += new System.EventHandler(this.TxbSearchTextDoubleClick);
			this.txbSearchText.Enter += new System.EventHandler(this.TxbSearchTextEnter);
			this.txbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxbSearchTextKeyDown);
			// 
			// lblTypes
			// 
			this.lblTypes.AutoSize = true;
			this.lblTypes.Location = new System.Drawing.Point(8, 44);
			this.lblTypes.Name = "lblTypes";
			this.lblTypes.Size = new System.Drawing.Size(31, 13);
			this.lblTypes.TabIndex = 2;
			this.lblTypes.Text = "Type";
			// 
			// cmbRadius
			// 
			this.cmbRadius.FormattingEnabled = true;
			this.cmbRadius.Location = new System.Drawing.Point(86, 92);
			this.cmbRadius.Name = "cmbRadius";
			this.cmbRadius.Size = new System.Drawing.Size(88, 21);
			this.cmbRadius.TabIndex = 3;
			this.cmbRadius.SelectedIndexChanged += new System.EventHandler(this.CmbRadiusSelectedIndexChanged);
			// 
			// lblResults
			// 
			this.lblResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResults.Location = new System.Drawing.Point(12, 178);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(149, 18);
			this.lblResults.TabIndex = 10;
			this.lblResults.Text = "??";
			// 
			// lblRadius
			// 
			this.lblRadius.AutoSize = true;
			this.lblRadius.Location = new System.Drawing.Point(8, 95);
			this.lblRadius.Name = "lblRadius";
			this.lblRadius.Size = new System.Drawing.Size(72, 13);
			this.lblRadius.TabIndex = 15;
			this.lblRadius.Text = "Search radius";
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(180, 96);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(18, 13);
			this.lblUnit.TabIndex = 16;
			this.lblUnit.Text = "m.";
			// 
			// lsbLocations
			// 
			this.lsbLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbLocations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbLocations.FormattingEnabled = true;
			this.lsbLocations.ItemHeight = 15;
			this.lsbLocations.Location = new System.Drawing.Point(1, 268);
			this.lsbLocations.Name = "lsbLocations";
			this.lsbLocations.Size = new System.Drawing.Size(211, 4);
			this.lsbLocations.TabIndex = 7;
			this.lsbLocations.SelectedIndexChanged += new System.EventHandler(this.LsbLocationsSelectedIndexChanged);
			this.lsbLocations.Enter += new System.EventHandler(this.LsbLocationsEnter);
			this.lsbLocations.Leave += new System.EventHandler(this.LsbLocationsLeave);
			// 
			// chkMoveMap
			// 
			this.chkMoveMap.Checked = false;
			this.chkMoveMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkMoveMap.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMoveMap.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkMoveMap.IrisWidth = 1;
			this.chkMoveMap.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkMoveMap.KeyholeBorderWidth = 1;
			this.chkMoveMap.KeyholeColor = System.Drawing.Color.White;
			this.chkMoveMap.KeyholeGap = 1;
			this.chkMoveMap.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkMoveMap.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkMoveMap.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkMoveMap.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkMoveMap.Location = new System.Drawing.Point(12, 226);
			this.chkMoveMap.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkMoveMap.Name = "chkMoveMap";
			this.chkMoveMap.Size = new System.Drawing.Size(191, 18);
			this.chkMoveMap.SlideRatio = 0.7D;
			this.chkMoveMap.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkMoveMap.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkMoveMap.SwitchBorderWidth = 0;
			this.chkMoveMap.TabIndex = 159;
			this.chkMoveMap.TemplateSwitch = null;
			this.chkMoveMap.Text = "Center selected place on map";
			this.toolTip1.SetToolTip(this.chkMoveMap, "If checked before searching, the database is searched for nodes.\r\nAfter the search" +
        ", checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			this.chkMoveMap.UseVisualStyleBackColor = false;
            // 
            // chkKeepResults
            // 
            this.chkKeepResults.Checked = false;
            this.chkKeepResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKeepResults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkKeepResults.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkKeepResults.IrisWidth = 1;
            this.chkKeepResults.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkKeepResults.KeyholeBorderWidth = 1;
            this.chkKeepResults.KeyholeColor = System.Drawing.Color.White;
            this.chkKeepResults.KeyholeGap = 1;
            this.chkKeepResults.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkKeepResults.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkKeepResults.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkKeepResults.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkKeepResults.Location = new System.Drawing.Point(15, 157);
            this.chkKeepResults.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkKeepResults.Name = "chkKeepResults";
            this.chkKeepResults.Size = new System.Drawing.Size(105, 18);
            this.chkKeepResults.SlideRatio = 0.7D;
            this.chkKeepResults.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkKeepResults.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkKeepResults.SwitchBorderWidth = 0;
            this.chkKeepResults.TabIndex = 158;
            this.chkKeepResults.TemplateSwitch = null;
            this.chkKeepResults.Text = "Keep results";
            this.toolTip1.SetToolTip(this.chkKeepResults, "If checked before searching, the database is searched for nodes.\r\nAfter the search" +
        ", checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
            this.chkKeepResults.UseVisualStyleBackColor = false;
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
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(150, 197);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 78;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnClose, "Apply the new color and close this window.");
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnList
            // 
            this.btnList.AutoSizeFont = false;
            this.btnList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnList.BackImageScale = 100F;
            this.btnList.BorderColor = System.Drawing.Color.DimGray;
            this.btnList.BorderWidth = 2;
            this.btnList.CornerRadius = 8;
            this.btnList.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnList.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnList.FocussedBorderWidth = 2;
            this.btnList.ForeColor = System.Drawing.Color.White;
            this.btnList.Location = new System.Drawing.Point(8, 197);
            this.btnList.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnList.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnList.MouseOverBorderWidth = 2;
            this.btnList.MouseOverForeColor = System.Drawing.Color.White;
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(68, 23);
            this.btnList.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnList.TabIndex = 76;
            this.btnList.TemplateButton = null;
            this.btnList.Text = "Show list";
            this.btnList.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnList.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnList, "Apply the new color and close this window.");
            this.btnList.Transparency = 255;
            this.btnList.UseVisualStyleBackColor = false;
            this.btnList.Click += new System.EventHandler(this.BtnListClick);
            // 
            // btnClearResults
            // 
            this.btnClearResults.AutoSizeFont = false;
            this.btnClearResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClearResults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearResults.BackImageScale = 100F;
            this.btnClearResults.BorderColor = System.Drawing.Color.DimGray;
            this.btnClearResults.BorderWidth = 2;
            this.btnClearResults.CornerRadius = 8;
            this.btnClearResults.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClearResults.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnClearResults.FocussedBorderWidth = 2;
            this.btnClearResults.ForeColor = System.Drawing.Color.White;
            this.btnClearResults.Location = new System.Drawing.Point(133, 128);
            this.btnClearResults.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClearResults.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClearResults.MouseOverBorderWidth = 2;
            this.btnClearResults.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClearResults.Name = "btnClearResults";
            this.btnClearResults.Size = new System.Drawing.Size(72, 23);
            this.btnClearResults.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClearResults.TabIndex = 75;
            this.btnClearResults.TemplateButton = null;
            this.btnClearResults.Text = "Clear map";
            this.btnClearResults.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClearResults.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnClearResults, "Apply the new color and close this window.");
            this.btnClearResults.Transparency = 255;
            this.btnClearResults.UseVisualStyleBackColor = false;
            this.btnClearResults.Click += new System.EventHandler(this.BtnClearResultsClick);
            // 
            // btnNext20
            // 
            this.btnNext20.AutoSizeFont = false;
            this.btnNext20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNext20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext20.BackImageScale = 100F;
            this.btnNext20.BorderColor = System.Drawing.Color.DimGray;
            this.btnNext20.BorderWidth = 2;
            this.btnNext20.CornerRadius = 8;
            this.btnNext20.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNext20.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnNext20.FocussedBorderWidth = 2;
            this.btnNext20.ForeColor = System.Drawing.Color.White;
            this.btnNext20.Location = new System.Drawing.Point(71, 128);
            this.btnNext20.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNext20.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnNext20.MouseOverBorderWidth = 2;
            this.btnNext20.MouseOverForeColor = System.Drawing.Color.White;
            this.btnNext20.Name = "btnNext20";
            this.btnNext20.Size = new System.Drawing.Size(55, 23);
            this.btnNext20.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnNext20.TabIndex = 74;
            this.btnNext20.TemplateButton = null;
            this.btnNext20.Text = "More";
            this.btnNext20.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnNext20.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnNext20, "Apply the new color and close this window.");
            this.btnNext20.Transparency = 255;
            this.btnNext20.UseVisualStyleBackColor = false;
            this.btnNext20.Click += new System.EventHandler(this.BtnNext20Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AutoSizeFont = false;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.BackImageScale = 100F;
            this.btnSearch.BorderColor = System.Drawing.Color.DimGray;
            this.btnSearch.BorderWidth = 2;
            this.btnSearch.CornerRadius = 8;
            this.btnSearch.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSearch.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSearch.FocussedBorderWidth = 2;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(8, 128);
            this.btnSearch.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSearch.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSearch.MouseOverBorderWidth = 2;
            this.btnSearch.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 23);
            this.btnSearch.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSearch.TabIndex = 73;
            this.btnSearch.TemplateButton = null;
            this.btnSearch.Text = "OK";
            this.btnSearch.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSearch.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnSearch, "Apply the new color and close this window.");
            this.btnSearch.Transparency = 255;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // lblSort
            // 
            this.lblSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSort.AutoSize = true;
            this.lblSort.Location = new System.Drawing.Point(13, 249);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(41, 13);
            this.lblSort.TabIndex = 21;
            this.lblSort.Text = "Sort list";
            // 
            // rbnAz
            // 
            this.rbnAz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbnAz.AutoSize = true;
            this.rbnAz.Checked = true;
            this.rbnAz.Location = new System.Drawing.Point(61, 247);
            this.rbnAz.Name = "rbnAz";
            this.rbnAz.Size = new System.Drawing.Size(42, 17);
            this.rbnAz.TabIndex = 22;
            this.rbnAz.TabStop = true;
            this.rbnAz.Text = "A-Z";
            this.rbnAz.UseVisualStyleBackColor = true;
            this.rbnAz.CheckedChanged += new System.EventHandler(this.RbnAzCheckedChanged);
            // 
            // rbnProximity
            // 
            this.rbnProximity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbnProximity.AutoSize = true;
            this.rbnProximity.Location = new System.Drawing.Point(114, 247);
            this.rbnProximity.Name = "rbnProximity";
            this.rbnProximity.Size = new System.Drawing.Size(66, 17);
            this.rbnProximity.TabIndex = 23;
            this.rbnProximity.TabStop = true;
            this.rbnProximity.Text = "Proximity";
            this.rbnProximity.UseVisualStyleBackColor = true;
            this.rbnProximity.CheckedChanged += new System.EventHandler(this.RbnProximityCheckedChanged);
            // 
            // pxbInfo
            // 
            this.pxbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbInfo.BackgroundImage")));
            this.pxbInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbInfo.Location = new System.Drawing.Point(174, 160);
            this.pxbInfo.Name = "pxbInfo";
            this.pxbInfo.Size = new System.Drawing.Size(26, 26);
            this.pxbInfo.TabIndex = 69;
            this.pxbInfo.TabStop = false;
            this.pxbInfo.Click += new System.EventHandler(this.PxbInfoClick);
            // 
            // txbTypes
            // 
            this.txbTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbTypes.Location = new System.Drawing.Point(8, 59);
            this.txbTypes.Name = "txbTypes";
            this.txbTypes.Size = new System.Drawing.Size(157, 20);
            this.txbTypes.TabIndex = 1;
            this.txbTypes.TextChanged += new System.EventHandler(this.TxbTypesTextChanged);
            this.txbTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxbTypesKeyDown);
            // 
            // lsbTypes
            // 
            this.lsbTypes.FormattingEnabled = true;
            this.lsbTypes.IntegralHeight = false;
            this.lsbTypes.Location = new System.Drawing.Point(8, 78);
            this.lsbTypes.Name = "lsbTypes";
            this.lsbTypes.ScrollAlwaysVisible = true;
            this.lsbTypes.Size = new System.Drawing.Size(175, 4);
            this.lsbTypes.TabIndex = 2;
            this.lsbTypes.Visible = false;
            this.lsbTypes.Click += new System.EventHandler(this.LsbTypesClick);
            this.lsbTypes.Enter += new System.EventHandler(this.LsbTypesEnter);
            this.lsbTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LsbTypesKeyDown);
            this.lsbTypes.Leave += new System.EventHandler(this.LsbTypesLeave);
            // 
            // pxbDropDown
            // 
            this.pxbDropDown.BackColor = System.Drawing.SystemColors.Window;
            this.pxbDropDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbDropDown.BackgroundImage")));
            this.pxbDropDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbDropDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pxbDropDown.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pxbDropDown.ErrorImage")));
            this.pxbDropDown.InitialImage = ((System.Drawing.Image)(resources.GetObject("pxbDropDown.InitialImage")));
            this.pxbDropDown.Location = new System.Drawing.Point(163, 59);
            this.pxbDropDown.Name = "pxbDropDown";
            this.pxbDropDown.Size = new System.Drawing.Size(20, 20);
            this.pxbDropDown.TabIndex = 70;
            this.pxbDropDown.TabStop = false;
            this.pxbDropDown.Click += new System.EventHandler(this.PxbDropDownClick);
            // 
            // pxbClearTypeText
            // 
            this.pxbClearTypeText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbClearTypeText.BackgroundImage")));
            this.pxbClearTypeText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbClearTypeText.Location = new System.Drawing.Point(187, 59);
            this.pxbClearTypeText.Name = "pxbClearTypeText";
            this.pxbClearTypeText.Size = new System.Drawing.Size(20, 20);
            this.pxbClearTypeText.TabIndex = 71;
            this.pxbClearTypeText.TabStop = false;
            this.pxbClearTypeText.Click += new System.EventHandler(this.PxbClearTypeTextClick);
            // 
            // pxbClearSearchText
            // 
            this.pxbClearSearchText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbClearSearchText.BackgroundImage")));
            this.pxbClearSearchText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbClearSearchText.Location = new System.Drawing.Point(187, 21);
            this.pxbClearSearchText.Name = "pxbClearSearchText";
            this.pxbClearSearchText.Size = new System.Drawing.Size(20, 20);
            this.pxbClearSearchText.TabIndex = 72;
            this.pxbClearSearchText.TabStop = false;
            this.pxbClearSearchText.Click += new System.EventHandler(this.PxbClearSerchTextClick);
            // 
            // SearchGooglePois
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(214, 292);
            this.Controls.Add(this.lsbTypes);
            this.Controls.Add(this.chkMoveMap);
            this.Controls.Add(this.chkKeepResults);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.btnClearResults);
            this.Controls.Add(this.btnNext20);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.pxbClearSearchText);
            this.Controls.Add(this.pxbClearTypeText);
            this.Controls.Add(this.pxbDropDown);
            this.Controls.Add(this.txbTypes);
            this.Controls.Add(this.pxbInfo);
            this.Controls.Add(this.rbnProximity);
            this.Controls.Add(this.rbnAz);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.lsbLocations);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblRadius);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.cmbRadius);
            this.Controls.Add(this.lblTypes);
            this.Controls.Add(this.txbSearchText);
            this.Controls.Add(this.lblSearchText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(227, 263);
            this.Name = "searchGooglePois";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Search Google POIs";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchPlacesFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbClearTypeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbClearSearchText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private System.Windows.Forms.Label lblSearchText;
		private System.Windows.Forms.TextBox txbSearchText;
		private System.Windows.Forms.Label lblTypes;
		private System.Windows.Forms.ComboBox cmbRadius;
		private System.Windows.Forms.Label lblResults;
		private System.Windows.Forms.Label lblRadius;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.ListBox lsbLocations;
		private System.Windows.Forms.Label lblSort;
		private System.Windows.Forms.RadioButton rbnAz;
		private System.Windows.Forms.RadioButton rbnProximity;
		private System.Windows.Forms.PictureBox pxbInfo;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox txbTypes;
		private System.Windows.Forms.ListBox lsbTypes;
		private System.Windows.Forms.PictureBox pxbDropDown;
		private System.Windows.Forms.PictureBox pxbClearTypeText;
		private System.Windows.Forms.PictureBox pxbClearSearchText;
		private QuaneLio.RoButton btnSearch;
		private QuaneLio.RoButton btnNext20;
		private QuaneLio.RoButton btnClearResults;
		private QuaneLio.RoButton btnList;
		private QuaneLio.RoButton btnClose;
		#endregion
		private testForms.RoSwitch chkKeepResults;
		private testForms.RoSwitch chkMoveMap;
	}
}
