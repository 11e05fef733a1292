namespace velmelix
{
	partial class exportFavourites
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkAddress;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbnTypeKML;
		private System.Windows.Forms.RadioButton rbnTypeGpx;
		private System.Windows.Forms.Label lblFileType;
		private System.Windows.Forms.Panel pnlTags;
		private System.Windows.Forms.CheckBox chkIconFileName;
		private System.Windows.Forms.CheckBox chkColor;
		private System.Windows.Forms.CheckBox chkCategory;
		private System.Windows.Forms.CheckBox chkEntryDate;
		private System.Windows.Forms.CheckBox chkLink;
		private System.Windows.Forms.CheckBox chkElevation;
		private System.Windows.Forms.CheckBox chkDescription;
		private System.Windows.Forms.Label lblInclude;
		private System.Windows.Forms.RadioButton rbnWpt;
		private System.Windows.Forms.RadioButton rbnFav;
		private System.Windows.Forms.Label lblExportAs;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.TextBox txbFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.DataGridView dgvFavourites;
		private QuaneLio.RoButton btnAll;
		private QuaneLio.RoButton btnNone;
		private QuaneLio.RoButton btnSelectHighLighted;
		private QuaneLio.RoButton btnExport;
		private QuaneLio.RoButton btnCancel;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(exportFavourites));
			this.dgvFavourites = new System.Windows.Forms.DataGridView();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.lblExportAs = new System.Windows.Forms.Label();
			this.rbnFav = new System.Windows.Forms.RadioButton();
			this.rbnWpt = new System.Windows.Forms.RadioButton();
			this.lblInclude = new System.Windows.Forms.Label();
			this.chkDescription = new System.Windows.Forms.CheckBox();
			this.chkElevation = new System.Windows.Forms.CheckBox();
			this.chkLink = new System.Windows.Forms.CheckBox();
			this.chkEntryDate = new System.Windows.Forms.CheckBox();
			this.chkCategory = new System.Windows.Forms.CheckBox();
			this.chkColor = new System.Windows.Forms.CheckBox();
			this.chkIconFileName = new System.Windows.Forms.CheckBox();
			this.pnlTags = new System.Windows.Forms.Panel();
			this.chkAddress = new System.Windows.Forms.CheckBox();
			this.lblFileType = new System.Windows.Forms.Label();
			this.rbnTypeGpx = new System.Windows.Forms.RadioButton();
			this.rbnTypeKML = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAll = new QuaneLio.RoButton();
			this.btnNone = new QuaneLio.RoButton();
			this.btnSelectHighLighted = new QuaneLio.RoButton();
			this.btnExport = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
			this.pnlTags.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvFavourites
			// 
			this.dgvFavourites.AllowUserToAddRows = false;
			this.dgvFavourites.AllowUserToDeleteRows = false;
			this.dgvFavourites.AllowUserToResizeRows = false;
			this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFavourites.Location = new System.Drawing.Point(3, 2);
			this.dgvFavourites.Name = "dgvFavourites";
			this.dgvFavourites.RowHeadersVisible = false;
			this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvFavourites.Size = new System.Drawing.Size(481, 202);
			this.dgvFavourites.TabIndex = 0;
			this.dgvFavourites.VirtualMode = true;
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(13, 335);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(85, 13);
			this.lblFile.TabIndex = 7;
			this.lblFile.Text = "Export file name:";
			// 
			// txbFile
			// 
			this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txbFile.Location = new System.Drawing.Point(109, 332);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(335, 20);
			this.txbFile.TabIndex = 8;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectFile.AutoSize = true;
			this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
			this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSelectFile.Location = new System.Drawing.Point(450, 330);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
			this.btnSelectFile.TabIndex = 21;
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
			// 
			// lblExportAs
			// 
			this.lblExportAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblExportAs.AutoSize = true;
			this.lblExportAs.Location = new System.Drawing.Point(9, 8);
			this.lblExportAs.Name = "lblExportAs";
			this.lblExportAs.Size = new System.Drawing.Size(54, 13);
			this.lblExportAs.TabIndex = 22;
			this.lblExportAs.Text = "Export as:";
			// 
			// rbnFav
			// 
			this.rbnFav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbnFav.AutoSize = true;
			this.rbnFav.Checked = true;
			this.rbnFav.Location = new System.Drawing.Point(69, 6);
			this.rbnFav.Name = "rbnFav";
			this.rbnFav.Size = new System.Drawing.Size(74, 17);
			this.rbnFav.TabIndex = 23;
			this.rbnFav.TabStop = true;
			this.rbnFav.Text = "Favourites";
			this.rbnFav.UseVisualStyleBackColor = true;
			this.rbnFav.CheckedChanged += new System.EventHandler(this.RbnFavCheckedChanged);
			// 
			// rbnWpt
			// 
			this.rbnWpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbnWpt.AutoSize = true;
			this.rbnWpt.Location = new System.Drawing.Point(69, 25);
			this.rbnWpt.Name = "rbnWpt";
			this.rbnWpt.Size = new System.Drawing.Size(75, 17);
			this.rbnWpt.TabIndex = 24;
			this.rbnWpt.Text = "Waypoints";
			this.rbnWpt.UseVisualStyleBackColor = true;
			this.rbnWpt.CheckedChanged += new System.EventHandler(this.RbnWptCheckedChanged);
			// 
			// lblInclude
			// 
			this.lblInclude.AutoSize = true;
			this.lblInclude.Location = new System.Drawing.Point(7, 19);
			this.lblInclude.Name = "lblInclude";
			this.lblInclude.Size = new System.Drawing.Size(68, 13);
			this.lblInclude.TabIndex = 25;
			this.lblInclude.Text = "Include tags:";
			// 
			// chkDescription
			// 
			this.chkDescription.AutoSize = true;
			this.chkDescription.Checked = true;
			this.chkDescription.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDescription.Location = new System.Drawing.Point(84, 9);
			this.chkDescription.Name = "chkDescription";
			this.chkDescription.Size = new System.Drawing.Size(79, 17);
			this.chkDescription.TabIndex = 26;
			this.chkDescription.Text = "Description";
			this.chkDescription.UseVisualStyleBackColor = true;
			// 
			// chkElevation
			// 
			this.chkElevation.AutoSize = true;
			this.chkElevation.Checked = true;
			this.chkElevation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkElevation.Location = new System.Drawing.Point(239, 9);
			this.chkElevation.Name = "chkElevation";
			this.chkElevation.Size = new System.Drawing.Size(70, 17);
			this.chkElevation.TabIndex = 27;
			this.chkElevation.Text = "Elevation";
			this.chkElevation.UseVisualStyleBackColor = true;
			// 
			// chkLink
			// 
			this.chkLink.AutoSize = true;
			this.chkLink.Checked = true;
			this.chkLink.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLink.Location = new System.Drawing.Point(84, 32);
			this.chkLink.Name = "chkLink";
			this.chkLink.Size = new System.Drawing.Size(68, 17);
			this.chkLink.TabIndex = 28;
			this.chkLink.Text = "Web link";
			this.chkLink.UseVisualStyleBackColor = true;
			// 
			// chkEntryDate
			// 
			this.chkEntryDate.AutoSize = true;
			this.chkEntryDate.Checked = true;
			this.chkEntryDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkEntryDate.Location = new System.Drawing.Point(256, 32);
			this.chkEntryDate.Name = "chkEntryDate";
			this.chkEntryDate.Size = new System.Drawing.Size(74, 17);
			this.chkEntryDate.TabIndex = 29;
			this.chkEntryDate.Text = "Entry date";
			this.chkEntryDate.UseVisualStyleBackColor = true;
			// 
			// chkCategory
			// 
			this.chkCategory.AutoSize = true;
			this.chkCategory.Checked = true;
			this.chkCategory.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCategory.Location = new System.Drawing.Point(315, 8);
			this.chkCategory.Name = "chkCategory";
			this.chkCategory.Size = new System.Drawing.Size(68, 17);
			this.chkCategory.TabIndex = 30;
			this.chkCategory.Text = "Category";
			this.chkCategory.UseVisualStyleBackColor = true;
			// 
			// chkColor
			// 
			this.chkColor.AutoSize = true;
			this.chkColor.Checked = true;
			this.chkColor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkColor.Location = new System.Drawing.Point(389, 8);
			this.chkColor.Name = "chkColor";
			this.chkColor.Size = new System.Drawing.Size(50, 17);
			this.chkColor.TabIndex = 31;
			this.chkColor.Text = "Color";
			this.chkColor.UseVisualStyleBackColor = true;
			// 
			// chkIconFileName
			// 
			this.chkIconFileName.AutoSize = true;
			this.chkIconFileName.Checked = true;
			this.chkIconFileName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIconFileName.Location = new System.Drawing.Point(158, 32);
			this.chkIconFileName.Name = "chkIconFileName";
			this.chkIconFileName.Size = new System.Drawing.Size(92, 17);
			this.chkIconFileName.TabIndex = 32;
			this.chkIconFileName.Text = "Icon file name";
			this.chkIconFileName.UseVisualStyleBackColor = true;
			// 
			// pnlTags
			// 
			this.pnlTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlTags.BackColor = System.Drawing.Color.Cornsilk;
			this.pnlTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTags.Controls.Add(this.chkAddress);
			this.pnlTags.Controls.Add(this.chkEntryDate);
			this.pnlTags.Controls.Add(this.chkIconFileName);
			this.pnlTags.Controls.Add(this.lblInclude);
			this.pnlTags.Controls.Add(this.chkColor);
			this.pnlTags.Controls.Add(this.chkDescription);
			this.pnlTags.Controls.Add(this.chkCategory);
			this.pnlTags.Controls.Add(this.chkElevation);
			this.pnlTags.Controls.Add(this.chkLink);
			this.pnlTags.Location = new System.Drawing.Point(9, 270);
			this.pnlTags.Name = "pnlTags";
			this.pnlTags.Size = new System.Drawing.Size(468, 56);
			this.pnlTags.TabIndex = 33;
			// 
			// chkAddress
			// 
			this.chkAddress.AutoSize = true;
			this.chkAddress.Checked = true;
			this.chkAddress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAddress.Location = new System.Drawing.Point(169, 8);
			this.chkAddress.Name = "chkAddress";
			this.chkAddress.Size = new System.Drawing.Size(64, 17);
			this.chkAddress.TabIndex = 33;
			this.chkAddress.Text = "Address";
			this.chkAddress.UseVisualStyleBackColor = true;
			// 
			// lblFileType
			// 
			this.lblFileType.AutoSize = true;
			this.lblFileType.Location = new System.Drawing.Point(6, 6);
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
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.rbnTypeKML);
			this.panel1.Controls.Add(this.lblFileType);
			this.panel1.Controls.Add(this.rbnTypeGpx);
			this.panel1.Location = new System.Drawing.Point(351, 212);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(126, 48);
			this.panel1.TabIndex = 37;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panel2.BackColor = System.Drawing.Color.Cornsilk;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.rbnWpt);
			this.panel2.Controls.Add(this.lblExportAs);
			this.panel2.Controls.Add(this.rbnFav);
			this.panel2.Location = new System.Drawing.Point(181, 212);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(160, 48);
			this.panel2.TabIndex = 38;
			// 
			// btnAll
			// 
			this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAll.AutoSizeFont = false;
			this.btnAll.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnAll.BackImageScale = 100F;
			this.btnAll.BorderColor = System.Drawing.Color.DimGray;
			this.btnAll.BorderWidth = 2;
			this.btnAll.CornerRadius = 8;
			this.btnAll.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnAll.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnAll.FocussedBorderWidth = 2;
			this.btnAll.ForeColor = System.Drawing.Color.White;
			this.btnAll.Location = new System.Drawing.Point(9, 211);
			this.btnAll.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnAll.MouseOverBorderWidth = 2;
			this.btnAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(68, 23);
			this.btnAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnAll.TabIndex = 40;
			this.btnAll.TemplateButton = null;
			this.btnAll.Text = "Select all";
			this.btnAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnAll.Transparency = 255;
			this.btnAll.UseVisualStyleBackColor = false;
			this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnNone
			// 
			this.btnNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNone.AutoSizeFont = false;
			this.btnNone.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnNone.BackImageScale = 100F;
			this.btnNone.BorderColor = System.Drawing.Color.DimGray;
			this.btnNone.BorderWidth = 2;
			this.btnNone.CornerRadius = 8;
			this.btnNone.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnNone.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnNone.FocussedBorderWidth = 2;
			this.btnNone.ForeColor = System.Drawing.Color.White;
			this.btnNone.Location = new System.Drawing.Point(90, 211);
			this.btnNone.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnNone.MouseOverBorderWidth = 2;
			this.btnNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(72, 23);
			this.btnNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnNone.TabIndex = 41;
			this.btnNone.TemplateButton = null;
			this.btnNone.Text = "Select none";
			this.btnNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnNone.Transparency = 255;
			this.btnNone.UseVisualStyleBackColor = false;
			this.btnNone.Click += new System.EventHandler(this.BtnNoneClick);
			// 
			// btnSelectHighLighted
			// 
			this.btnSelectHighLighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectHighLighted.AutoSizeFont = false;
			this.btnSelectHighLighted.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnSelectHighLighted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSelectHighLighted.BackImageScale = 100F;
			this.btnSelectHighLighted.BorderColor = System.Drawing.Color.DimGray;
			this.btnSelectHighLighted.BorderWidth = 2;
			this.btnSelectHighLighted.CornerRadius = 8;
			this.btnSelectHighLighted.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnSelectHighLighted.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSelectHighLighted.FocussedBorderWidth = 2;
			this.btnSelectHighLighted.ForeColor = System.Drawing.Color.White;
			this.btnSelectHighLighted.Location = new System.Drawing.Point(9, 240);
			this.btnSelectHighLighted.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnSelectHighLighted.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnSelectHighLighted.MouseOverBorderWidth = 2;
			this.btnSelectHighLighted.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectHighLighted.Name = "btnSelectHighLighted";
			this.btnSelectHighLighted.Size = new System.Drawing.Size(153, 23);
			this.btnSelectHighLighted.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectHighLighted.TabIndex = 42;
			this.btnSelectHighLighted.TemplateButton = null;
			this.btnSelectHighLighted.Text = "Select highlighted rows";
			this.btnSelectHighLighted.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectHighLighted.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectHighLighted.Transparency = 255;
			this.btnSelectHighLighted.UseVisualStyleBackColor = false;
			this.btnSelectHighLighted.Click += new System.EventHandler(this.btnSelectHighLighted_Click);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExport.AutoSizeFont = false;
			this.btnExport.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnExport.BackImageScale = 100F;
			this.btnExport.BorderColor = System.Drawing.Color.DimGray;
			this.btnExport.BorderWidth = 2;
			this.btnExport.CornerRadius = 8;
			this.btnExport.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnExport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnExport.FocussedBorderWidth = 2;
			this.btnExport.ForeColor = System.Drawing.Color.White;
			this.btnExport.Location = new System.Drawing.Point(109, 359);
			this.btnExport.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnExport.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnExport.MouseOverBorderWidth = 2;
			this.btnExport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(68, 23);
			this.btnExport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnExport.TabIndex = 43;
			this.btnExport.TemplateButton = null;
			this.btnExport.Text = "Export";
			this.btnExport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnExport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnExport.Transparency = 255;
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(409, 359);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 44;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Close";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// exportFavourites
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(486, 387);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnSelectHighLighted);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlTags);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.dgvFavourites);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(502, 426);
			this.Name = "exportFavourites";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export favourites";
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
			this.pnlTags.ResumeLayout(false);
			this.pnlTags.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
