namespace velmelix
{
	partial class importKmlPoints
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridViewTextBoxColumn ele;
		private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelect;
		private System.Windows.Forms.Label lblCounter;
		private System.Windows.Forms.Label lblImporting;
		private System.Windows.Forms.DataGridViewTextBoxColumn lon;
		private System.Windows.Forms.DataGridViewTextBoxColumn lat;
		private System.Windows.Forms.DataGridViewTextBoxColumn description;
		private System.Windows.Forms.DataGridViewTextBoxColumn name;
		private System.Windows.Forms.TextBox txbGpxFile;
		private System.Windows.Forms.Label lblKmlFile;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.DataGridView dgvFavourites;
		private QuaneLio.RoButton btnSelectNone;
		private QuaneLio.RoButton btnSelectAll;
		private QuaneLio.RoButton btnImport;
		private QuaneLio.RoButton btnClose;
		private testForms.RoSwitch chkRetrieveElevation;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(importKmlPoints));
			this.dgvFavourites = new System.Windows.Forms.DataGridView();
			this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ele = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.lblKmlFile = new System.Windows.Forms.Label();
			this.txbGpxFile = new System.Windows.Forms.TextBox();
			this.lblImporting = new System.Windows.Forms.Label();
			this.lblCounter = new System.Windows.Forms.Label();
			this.btnSelectNone = new QuaneLio.RoButton();
			this.btnSelectAll = new QuaneLio.RoButton();
			this.btnImport = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.chkRetrieveElevation = new testForms.RoSwitch();
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvFavourites
			// 
			this.dgvFavourites.AllowUserToAddRows = false;
			this.dgvFavourites.AllowUserToDeleteRows = false;
			this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvFavourites.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvFavourites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.chkSelect,
			this.name,
			this.description,
			this.lat,
			this.lon,
			this.ele});
			this.dgvFavourites.Location = new System.Drawing.Point(106, 40);
			this.dgvFavourites.Name = "dgvFavourites";
			this.dgvFavourites.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvFavourites.RowHeadersVisible = false;
			this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvFavourites.Size = new System.Drawing.Size(400, 264);
			this.dgvFavourites.TabIndex = 15;
			// 
			// chkSelect
			// 
			this.chkSelect.FillWeight = 40.60913F;
			this.chkSelect.HeaderText = "Select";
			this.chkSelect.Name = "chkSelect";
			this.chkSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// name
			// 
			this.name.FillWeight = 119.7969F;
			this.name.HeaderText = "Name";
			this.name.Name = "name";
			// 
			// description
			// 
			this.description.FillWeight = 119.7969F;
			this.description.HeaderText = "Description";
			this.description.Name = "description";
			this.description.ReadOnly = true;
			// 
			// lat
			// 
			this.lat.HeaderText = "Latitude";
			this.lat.Name = "lat";
			this.lat.ReadOnly = true;
			this.lat.Visible = false;
			// 
			// lon
			// 
			this.lon.HeaderText = "Longitude";
			this.lon.Name = "lon";
			this.lon.ReadOnly = true;
			this.lon.Visible = false;
			// 
			// ele
			// 
			this.ele.HeaderText = "Elevation";
			this.ele.Name = "ele";
			this.ele.ReadOnly = true;
			this.ele.Visible = false;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.AutoSize = true;
			this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
			this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSelectFile.Location = new System.Drawing.Point(106, 5);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
			this.btnSelectFile.TabIndex = 13;
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
			// 
			// lblKmlFile
			// 
			this.lblKmlFile.AutoSize = true;
			this.lblKmlFile.Location = new System.Drawing.Point(55, 10);
			this.lblKmlFile.Name = "lblKmlFile";
			this.lblKmlFile.Size = new System.Drawing.Size(45, 13);
			this.lblKmlFile.TabIndex = 12;
			this.lblKmlFile.Text = "KML file";
			// 
			// txbGpxFile
			// 
			this.txbGpxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbGpxFile.Location = new System.Drawing.Point(139, 7);
			this.txbGpxFile.Name = "txbGpxFile";
			this.txbGpxFile.ReadOnly = true;
			this.txbGpxFile.Size = new System.Drawing.Size(362, 20);
			this.txbGpxFile.TabIndex = 11;
			this.txbGpxFile.TextChanged += new System.EventHandler(this.TxbGpxFileTextChanged);
			this.txbGpxFile.DoubleClick += new System.EventHandler(this.TxbGpxFileDoubleClick);
			// 
			// lblImporting
			// 
			this.lblImporting.AutoSize = true;
			this.lblImporting.Location = new System.Drawing.Point(8, 201);
			this.lblImporting.Name = "lblImporting";
			this.lblImporting.Size = new System.Drawing.Size(53, 13);
			this.lblImporting.TabIndex = 18;
			this.lblImporting.Text = "Importing:";
			this.lblImporting.Visible = false;
			// 
			// lblCounter
			// 
			this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCounter.Location = new System.Drawing.Point(62, 198);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new System.Drawing.Size(38, 23);
			this.lblCounter.TabIndex = 19;
			this.lblCounter.Text = " ";
			// 
			// btnSelectNone
			// 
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
			this.btnSelectNone.Location = new System.Drawing.Point(7, 105);
			this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectNone.MouseOverBorderWidth = 2;
			this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(85, 23);
			this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectNone.TabIndex = 84;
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
			this.btnSelectAll.Location = new System.Drawing.Point(7, 65);
			this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectAll.MouseOverBorderWidth = 2;
			this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(85, 23);
			this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectAll.TabIndex = 83;
			this.btnSelectAll.TemplateButton = null;
			this.btnSelectAll.Text = "Select all";
			this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectAll.Transparency = 255;
			this.btnSelectAll.UseVisualStyleBackColor = false;
			this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
			// 
			// btnImport
			// 
			this.btnImport.AutoSizeFont = false;
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImport.BackImageScale = 100F;
			this.btnImport.BorderColor = System.Drawing.Color.DimGray;
			this.btnImport.BorderWidth = 2;
			this.btnImport.CornerRadius = 8;
			this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnImport.FocussedBorderWidth = 2;
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Location = new System.Drawing.Point(7, 146);
			this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnImport.MouseOverBorderWidth = 2;
			this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(85, 23);
			this.btnImport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImport.TabIndex = 85;
			this.btnImport.TemplateButton = null;
			this.btnImport.Text = "Import";
			this.btnImport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImport.Transparency = 255;
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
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
			this.btnClose.Location = new System.Drawing.Point(7, 258);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 86;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// chkRetrieveElevation
			// 
			this.chkRetrieveElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkRetrieveElevation.BackColor = System.Drawing.SystemColors.Control;
			this.chkRetrieveElevation.Checked = false;
			this.chkRetrieveElevation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRetrieveElevation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkRetrieveElevation.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkRetrieveElevation.IrisWidth = 1;
			this.chkRetrieveElevation.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkRetrieveElevation.KeyholeBorderWidth = 1;
			this.chkRetrieveElevation.KeyholeColor = System.Drawing.Color.White;
			this.chkRetrieveElevation.KeyholeGap = 1;
			this.chkRetrieveElevation.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkRetrieveElevation.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkRetrieveElevation.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkRetrieveElevation.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkRetrieveElevation.Location = new System.Drawing.Point(106, 310);
			this.chkRetrieveElevation.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkRetrieveElevation.Name = "chkRetrieveElevation";
			this.chkRetrieveElevation.Size = new System.Drawing.Size(218, 18);
			this.chkRetrieveElevation.SlideRatio = 0.7D;
			this.chkRetrieveElevation.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkRetrieveElevation.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkRetrieveElevation.SwitchBorderWidth = 0;
			this.chkRetrieveElevation.TabIndex = 87;
			this.chkRetrieveElevation.TemplateSwitch = null;
			this.chkRetrieveElevation.Text = "Retrieve elevation if missing or zero";
			this.chkRetrieveElevation.UseVisualStyleBackColor = false;
			// 
			// importKmlPoints
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(507, 333);
			this.Controls.Add(this.chkRetrieveElevation);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnSelectNone);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.lblCounter);
			this.Controls.Add(this.lblImporting);
			this.Controls.Add(this.dgvFavourites);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.lblKmlFile);
			this.Controls.Add(this.txbGpxFile);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(523, 372);
			this.Name = "importKmlPoints";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import KML points";
			this.Shown += new System.EventHandler(this.ImportWaypointsShown);
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
