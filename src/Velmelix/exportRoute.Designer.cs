namespace velmelix {
    partial class exportRoute {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkIncludeWaypoints;
        private System.Windows.Forms.CheckBox chkIncludeAB;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.TextBox txbFileName;
        private System.Windows.Forms.Label lblSaveName;
        private System.Windows.Forms.ComboBox cmbRoutes;
        private System.Windows.Forms.Label lblWhichRoute;
        private QuaneLio.RoButton btnCopyToFilePath1;
        private QuaneLio.RoButton btnExport;
        private QuaneLio.RoButton btnCancel;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(exportRoute));
            this.lblWhichRoute = new System.Windows.Forms.Label();
            this.cmbRoutes = new System.Windows.Forms.ComboBox();
            this.lblSaveName = new System.Windows.Forms.Label();
            this.txbFileName = new System.Windows.Forms.TextBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.chkIncludeAB = new System.Windows.Forms.CheckBox();
            this.chkIncludeWaypoints = new System.Windows.Forms.CheckBox();
            this.btnCopyToFilePath1 = new QuaneLio.RoButton();
            this.btnExport = new QuaneLio.RoButton();
            this.btnCancel = new QuaneLio.RoButton();
            this.SuspendLayout();
            // 
            // lblWhichRoute
            // 
            this.lblWhichRoute.AutoSize = true;
            this.lblWhichRoute.Location = new System.Drawing.Point(6, 12);
            this.lblWhichRoute.Name = "lblWhichRoute";
            this.lblWhichRoute.Size = new System.Drawing.Size(74, 13);
            this.lblWhichRoute.TabIndex = 0;
            this.lblWhichRoute.Text = "Route to save";
            // 
            // cmbRoutes
            // 
            this.cmbRoutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoutes.FormattingEnabled = true;
            this.cmbRoutes.Location = new System.Drawing.Point(86, 9);
            this.cmbRoutes.Name = "cmbRoutes";
            this.cmbRoutes.Size = new System.Drawing.Size(202, 21);
            this.cmbRoutes.TabIndex = 0;
            // 
            // lblSaveName
            // 
            this.lblSaveName.AutoSize = true;
            this.lblSaveName.Location = new System.Drawing.Point(21, 74);
            this.lblSaveName.Name = "lblSaveName";
            this.lblSaveName.Size = new System.Drawing.Size(60, 13);
            this.lblSaveName.TabIndex = 3;
            this.lblSaveName.Text = "Save to file";
            // 
            // txbFileName
            // 
            this.txbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFileName.Location = new System.Drawing.Point(86, 72);
            this.txbFileName.Name = "txbFileName";
            this.txbFileName.Size = new System.Drawing.Size(290, 20);
            this.txbFileName.TabIndex = 2;
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(86, 41);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(202, 20);
            this.txbName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 44);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 13);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "Route name";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
            this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectFile.Location = new System.Drawing.Point(382, 69);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
            this.btnSelectFile.TabIndex = 3;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
            // 
            // chkIncludeAB
            // 
            this.chkIncludeAB.AutoSize = true;
            this.chkIncludeAB.Location = new System.Drawing.Point(86, 101);
            this.chkIncludeAB.Name = "chkIncludeAB";
            this.chkIncludeAB.Size = new System.Drawing.Size(192, 17);
            this.chkIncludeAB.TabIndex = 26;
            this.chkIncludeAB.Text = "Include starting point and end point";
            this.chkIncludeAB.UseVisualStyleBackColor = true;
            // 
            // chkIncludeWaypoints
            // 
            this.chkIncludeWaypoints.AutoSize = true;
            this.chkIncludeWaypoints.Location = new System.Drawing.Point(86, 122);
            this.chkIncludeWaypoints.Name = "chkIncludeWaypoints";
            this.chkIncludeWaypoints.Size = new System.Drawing.Size(111, 17);
            this.chkIncludeWaypoints.TabIndex = 27;
            this.chkIncludeWaypoints.Text = "Include waypoints";
            this.chkIncludeWaypoints.UseVisualStyleBackColor = true;
            // 
            // btnCopyToFilePath1
            // 
            this.btnCopyToFilePath1.AutoSizeFont = false;
            this.btnCopyToFilePath1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCopyToFilePath1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCopyToFilePath1.BackImageScale = 100F;
            this.btnCopyToFilePath1.BorderColor = System.Drawing.Color.DimGray;
            this.btnCopyToFilePath1.BorderWidth = 2;
            this.btnCopyToFilePath1.CornerRadius = 8;
            this.btnCopyToFilePath1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCopyToFilePath1.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnCopyToFilePath1.FocussedBorderWidth = 2;
            this.btnCopyToFilePath1.ForeColor = System.Drawing.Color.White;
            this.btnCopyToFilePath1.Location = new System.Drawing.Point(294, 39);
            this.btnCopyToFilePath1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCopyToFilePath1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCopyToFilePath1.MouseOverBorderWidth = 2;
            this.btnCopyToFilePath1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCopyToFilePath1.Name = "btnCopyToFilePath1";
            this.btnCopyToFilePath1.Size = new System.Drawing.Size(115, 23);
            this.btnCopyToFilePath1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCopyToFilePath1.TabIndex = 41;
            this.btnCopyToFilePath1.TemplateButton = null;
            this.btnCopyToFilePath1.Text = "Copy to file name";
            this.btnCopyToFilePath1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCopyToFilePath1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCopyToFilePath1.Transparency = 255;
            this.btnCopyToFilePath1.UseVisualStyleBackColor = false;
            this.btnCopyToFilePath1.Click += new System.EventHandler(this.BtnCopyToFilePathClick);
            // 
            // btnExport
            // 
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
            this.btnExport.Location = new System.Drawing.Point(86, 149);
            this.btnExport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnExport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnExport.MouseOverBorderWidth = 2;
            this.btnExport.MouseOverForeColor = System.Drawing.Color.White;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(73, 23);
            this.btnExport.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnExport.TabIndex = 42;
            this.btnExport.TemplateButton = null;
            this.btnExport.Text = "Export";
            this.btnExport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnExport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnExport.Transparency = 255;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel
            // 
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
            this.btnCancel.Location = new System.Drawing.Point(176, 149);
            this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCancel.MouseOverBorderWidth = 2;
            this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 23);
            this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCancel.TabIndex = 43;
            this.btnCancel.TemplateButton = null;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCancel.Transparency = 255;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // exportRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCopyToFilePath1);
            this.Controls.Add(this.chkIncludeWaypoints);
            this.Controls.Add(this.chkIncludeAB);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.txbFileName);
            this.Controls.Add(this.lblSaveName);
            this.Controls.Add(this.cmbRoutes);
            this.Controls.Add(this.lblWhichRoute);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(509, 219);
            this.MinimumSize = new System.Drawing.Size(431, 219);
            this.Name = "exportRoute";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "  Export route";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
