namespace velmelix
{
    partial class exportWaypoints
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvWaypoints;
        

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(exportWaypoints));
			this.dgvWaypoints = new System.Windows.Forms.DataGridView();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.chkIncludeAB = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbnTypeKML = new System.Windows.Forms.RadioButton();
			this.lblFileType = new System.Windows.Forms.Label();
			this.rbnTypeGpx = new System.Windows.Forms.RadioButton();
			this.btnAll = new QuaneLio.RoButton();
			this.btnNone = new QuaneLio.RoButton();
			this.btnExport = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvWaypoints)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvWaypoints
			// 
			this.dgvWaypoints.AllowUserToAddRows = false;
			this.dgvWaypoints.AllowUserToDeleteRows = false;
			this.dgvWaypoints.AllowUserToResizeRows = false;
			this.dgvWaypoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvWaypoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvWaypoints.Location = new System.Drawing.Point(3, 2);
			this.dgvWaypoints.MultiSelect = false;
			this.dgvWaypoints.Name = "dgvWaypoints";
			this.dgvWaypoints.RowHeadersVisible = false;
			this.dgvWaypoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvWaypoints.Size = new System.Drawing.Size(435, 270);
			this.dgvWaypoints.TabIndex = 0;
			this.dgvWaypoints.VirtualMode = true;
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(13, 336);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(85, 13);
			this.lblFile.TabIndex = 7;
			this.lblFile.Text = "Export file name:";
			// 
			// txbFile
			// 
			this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txbFile.Location = new System.Drawing.Point(109, 333);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(270, 20);
			this.txbFile.TabIndex = 8;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectFile.AutoSize = true;
			this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
			this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSelectFile.Location = new System.Drawing.Point(385, 331);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
			this.btnSelectFile.TabIndex = 21;
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
			// 
			// chkIncludeAB
			// 
			this.chkIncludeAB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkIncludeAB.AutoSize = true;
			this.chkIncludeAB.Enabled = false;
			this.chkIncludeAB.Location = new System.Drawing.Point(3, 278);
			this.chkIncludeAB.Name = "chkIncludeAB";
			this.chkIncludeAB.Size = new System.Drawing.Size(264, 17);
			this.chkIncludeAB.TabIndex = 22;
			this.chkIncludeAB.Text = "Include starting point (A) and end point (B) markers";
			this.chkIncludeAB.UseVisualStyleBackColor = true;
			this.chkIncludeAB.CheckedChanged += new System.EventHandler(this.ChkIncludeABCheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.rbnTypeKML);
			this.panel1.Controls.Add(this.lblFileType);
			this.panel1.Controls.Add(this.rbnTypeGpx);
			this.panel1.Location = new System.Drawing.Point(286, 278);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(126, 46);
			this.panel1.TabIndex = 38;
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
			// btnAll
			// 
			this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAll.AutoSizeFont = false;
			this.btnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnAll.BackImageScale = 100F;
			this.btnAll.BorderColor = System.Drawing.Color.DimGray;
			this.btnAll.BorderWidth = 2;
			this.btnAll.CornerRadius = 8;
			this.btnAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnAll.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnAll.FocussedBorderWidth = 2;
			this.btnAll.ForeColor = System.Drawing.Color.White;
			this.btnAll.Location = new System.Drawing.Point(25, 358);
			this.btnAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnAll.MouseOverBorderWidth = 2;
			this.btnAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(73, 23);
			this.btnAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnAll.TabIndex = 43;
			this.btnAll.TemplateButton = null;
			this.btnAll.Text = "Select all";
			this.btnAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnAll.Transparency = ((byte)(255));
			this.btnAll.UseVisualStyleBackColor = false;
			this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnNone
			// 
			this.btnNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNone.AutoSizeFont = false;
			this.btnNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnNone.BackImageScale = 100F;
			this.btnNone.BorderColor = System.Drawing.Color.DimGray;
			this.btnNone.BorderWidth = 2;
			this.btnNone.CornerRadius = 8;
			this.btnNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnNone.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnNone.FocussedBorderWidth = 2;
			this.btnNone.ForeColor = System.Drawing.Color.White;
			this.btnNone.Location = new System.Drawing.Point(109, 358);
			this.btnNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnNone.MouseOverBorderWidth = 2;
			this.btnNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(73, 23);
			this.btnNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnNone.TabIndex = 44;
			this.btnNone.TemplateButton = null;
			this.btnNone.Text = "Select none";
			this.btnNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnNone.Transparency = ((byte)(255));
			this.btnNone.UseVisualStyleBackColor = false;
			this.btnNone.Click += new System.EventHandler(this.BtnNoneClick);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExport.AutoSizeFont = false;
			this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnExport.BackImageScale = 100F;
			this.btnExport.BorderColor = System.Drawing.Color.DimGray;
			this.btnExport.BorderWidth = 2;
			this.btnExport.CornerRadius = 8;
			this.btnExport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnExport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnExport.FocussedBorderWidth = 2;
			this.btnExport.ForeColor = System.Drawing.Color.White;
			this.btnExport.Location = new System.Drawing.Point(236, 358);
			this.btnExport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnExport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnExport.MouseOverBorderWidth = 2;
			this.btnExport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(73, 23);
			this.btnExport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnExport.TabIndex = 45;
			this.btnExport.TemplateButton = null;
			this.btnExport.Text = "Export";
			this.btnExport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnExport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnExport.Transparency = ((byte)(255));
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(339, 358);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(73, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 46;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = ((byte)(255));
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// exportWaypoints
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 387);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.chkIncludeAB);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.dgvWaypoints);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(456, 426);
			this.Name = "exportWaypoints";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export waypoints";
			((System.ComponentModel.ISupportInitialize)(this.dgvWaypoints)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        private System.Windows.Forms.RadioButton rbnTypeGpx;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.RadioButton rbnTypeKML;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkIncludeAB;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.TextBox txbFile;
        private System.Windows.Forms.Label lblFile;
        
        
        private QuaneLio.RoButton btnAll;
        private QuaneLio.RoButton btnNone;
        private QuaneLio.RoButton btnExport;
        private QuaneLio.RoButton btnCancel;

    }
}
