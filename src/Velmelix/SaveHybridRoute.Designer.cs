namespace velmelix
{
	partial class SaveHybridRoute
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblNoWaypoints;
		private System.Windows.Forms.Label lblSaveName;
		private System.Windows.Forms.TextBox txbFileName;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbRouteName;
		private QuaneLio.RoButton btnCopyToFilePath;
		private QuaneLio.RoButton btnOk;
		private QuaneLio.RoButton btnCancel;
		private testForms.RoSwitch chkSaveWaypoints;
		private testForms.RoSwitch chkAddElevationData;
		private System.Windows.Forms.Label lblElevation;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveHybridRoute));
			this.txbRouteName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.txbFileName = new System.Windows.Forms.TextBox();
			this.lblSaveName = new System.Windows.Forms.Label();
			this.lblNoWaypoints = new System.Windows.Forms.Label();
			this.lblElevation = new System.Windows.Forms.Label();
			this.chkAddElevationData = new testForms.RoSwitch();
			this.chkSaveWaypoints = new testForms.RoSwitch();
			this.btnCancel = new QuaneLio.RoButton();
			this.btnOk = new QuaneLio.RoButton();
			this.btnCopyToFilePath = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// txbRouteName
			// 
			this.txbRouteName.Location = new System.Drawing.Point(81, 12);
			this.txbRouteName.Name = "txbRouteName";
			this.txbRouteName.Size = new System.Drawing.Size(188, 20);
			this.txbRouteName.TabIndex = 3;
			this.txbRouteName.TextChanged += new System.EventHandler(this.TxbRouteNameTextChanged);
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(11, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(68, 13);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Route name:";
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.AutoSize = true;
			this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
			this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSelectFile.Location = new System.Drawing.Point(353, 63);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(37, 22);
			this.btnSelectFile.TabIndex = 23;
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
			// 
			// txbFileName
			// 
			this.txbFileName.Location = new System.Drawing.Point(81, 63);
			this.txbFileName.Name = "txbFileName";
			this.txbFileName.Size = new System.Drawing.Size(269, 20);
			this.txbFileName.TabIndex = 22;
			this.txbFileName.TextChanged += new System.EventHandler(this.TxbFileNameTextChanged);
			// 
			// lblSaveName
			// 
			this.lblSaveName.AutoSize = true;
			this.lblSaveName.Location = new System.Drawing.Point(15, 66);
			this.lblSaveName.Name = "lblSaveName";
			this.lblSaveName.Size = new System.Drawing.Size(60, 13);
			this.lblSaveName.TabIndex = 21;
			this.lblSaveName.Text = "Save to file";
			// 
			// lblNoWaypoints
			// 
			this.lblNoWaypoints.AutoSize = true;
			this.lblNoWaypoints.ForeColor = System.Drawing.Color.Red;
			this.lblNoWaypoints.Location = new System.Drawing.Point(225, 96);
			this.lblNoWaypoints.Name = "lblNoWaypoints";
			this.lblNoWaypoints.Size = new System.Drawing.Size(71, 13);
			this.lblNoWaypoints.TabIndex = 26;
			this.lblNoWaypoints.Text = "No waypoints";
			this.lblNoWaypoints.Visible = false;
			// 
			// lblElevation
			// 
			this.lblElevation.AutoSize = true;
			this.lblElevation.ForeColor = System.Drawing.Color.Blue;
			this.lblElevation.Location = new System.Drawing.Point(249, 116);
			this.lblElevation.Name = "lblElevation";
			this.lblElevation.Size = new System.Drawing.Size(135, 26);
			this.lblElevation.TabIndex = 166;
			this.lblElevation.Text = "Downloading elevation info\r\nPlease wait...";
			this.lblElevation.Visible = false;
			// 
			// chkAddElevationData
			// 
			this.chkAddElevationData.BackColor = System.Drawing.SystemColors.Control;
			this.chkAddElevationData.Checked = false;
			this.chkAddElevationData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkAddElevationData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAddElevationData.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkAddElevationData.IrisWidth = 1;
			this.chkAddElevationData.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkAddElevationData.KeyholeBorderWidth = 1;
			this.chkAddElevationData.KeyholeColor = System.Drawing.Color.White;
			this.chkAddElevationData.KeyholeGap = 1;
			this.chkAddElevationData.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkAddElevationData.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkAddElevationData.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkAddElevationData.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkAddElevationData.Location = new System.Drawing.Point(81, 117);
			this.chkAddElevationData.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkAddElevationData.Name = "chkAddElevationData";
			this.chkAddElevationData.Size = new System.Drawing.Size(188, 18);
			this.chkAddElevationData.SlideRatio = 0.7D;
			this.chkAddElevationData.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkAddElevationData.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkAddElevationData.SwitchBorderWidth = 0;
			this.chkAddElevationData.TabIndex = 165;
			this.chkAddElevationData.TemplateSwitch = null;
			this.chkAddElevationData.Text = "Add / update elevation data";
			this.chkAddElevationData.UseVisualStyleBackColor = false;
			this.chkAddElevationData.Click += new System.EventHandler(this.ChkAddElevationDataCheckedChanged);
			// 
			// chkSaveWaypoints
			// 
			this.chkSaveWaypoints.BackColor = System.Drawing.SystemColors.Control;
			this.chkSaveWaypoints.Checked = true;
			this.chkSaveWaypoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSaveWaypoints.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSaveWaypoints.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkSaveWaypoints.IrisWidth = 1;
			this.chkSaveWaypoints.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkSaveWaypoints.KeyholeBorderWidth = 1;
			this.chkSaveWaypoints.KeyholeColor = System.Drawing.Color.White;
			this.chkSaveWaypoints.KeyholeGap = 1;
			this.chkSaveWaypoints.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkSaveWaypoints.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkSaveWaypoints.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkSaveWaypoints.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkSaveWaypoints.Location = new System.Drawing.Point(81, 95);
			this.chkSaveWaypoints.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkSaveWaypoints.Name = "chkSaveWaypoints";
			this.chkSaveWaypoints.Size = new System.Drawing.Size(138, 18);
			this.chkSaveWaypoints.SlideRatio = 0.7D;
			this.chkSaveWaypoints.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkSaveWaypoints.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkSaveWaypoints.SwitchBorderWidth = 0;
			this.chkSaveWaypoints.TabIndex = 162;
			this.chkSaveWaypoints.TemplateSwitch = null;
			this.chkSaveWaypoints.Text = "Include waypoints";
			this.chkSaveWaypoints.UseVisualStyleBackColor = false;
			this.chkSaveWaypoints.Click += new System.EventHandler(this.ChkSaveWaypointsCheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(163, 152);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 31;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// btnOk
			// 
			this.btnOk.AutoSizeFont = false;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnOk.BackImageScale = 100F;
			this.btnOk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnOk.BorderWidth = 2;
			this.btnOk.CornerRadius = 8;
			this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnOk.FocussedBorderWidth = 2;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.Location = new System.Drawing.Point(73, 152);
			this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOk.TabIndex = 30;
			this.btnOk.TemplateButton = null;
			this.btnOk.Text = "OK";
			this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOk.Transparency = 255;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCopyToFilePath
			// 
			this.btnCopyToFilePath.AutoSizeFont = false;
			this.btnCopyToFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCopyToFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCopyToFilePath.BackImageScale = 100F;
			this.btnCopyToFilePath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnCopyToFilePath.BorderWidth = 2;
			this.btnCopyToFilePath.CornerRadius = 8;
			this.btnCopyToFilePath.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnCopyToFilePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopyToFilePath.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCopyToFilePath.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnCopyToFilePath.FocussedBorderWidth = 2;
			this.btnCopyToFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCopyToFilePath.ForeColor = System.Drawing.Color.White;
			this.btnCopyToFilePath.Location = new System.Drawing.Point(84, 36);
			this.btnCopyToFilePath.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnCopyToFilePath.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCopyToFilePath.MouseOverBorderWidth = 2;
			this.btnCopyToFilePath.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCopyToFilePath.Name = "btnCopyToFilePath";
			this.btnCopyToFilePath.Size = new System.Drawing.Size(177, 23);
			this.btnCopyToFilePath.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCopyToFilePath.TabIndex = 29;
			this.btnCopyToFilePath.TemplateButton = null;
			this.btnCopyToFilePath.Text = "Copy route name to file name";
			this.btnCopyToFilePath.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCopyToFilePath.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCopyToFilePath.Transparency = 255;
			this.btnCopyToFilePath.UseVisualStyleBackColor = false;
			this.btnCopyToFilePath.Click += new System.EventHandler(this.BtnCopyToFilePathClick);
			// 
			// SaveHybridRoute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 183);
			this.Controls.Add(this.lblElevation);
			this.Controls.Add(this.chkAddElevationData);
			this.Controls.Add(this.chkSaveWaypoints);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCopyToFilePath);
			this.Controls.Add(this.lblNoWaypoints);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.txbFileName);
			this.Controls.Add(this.lblSaveName);
			this.Controls.Add(this.txbRouteName);
			this.Controls.Add(this.lblName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(419, 305);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(419, 222);
			this.Name = "SaveHybridRoute";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Save hybrid route";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.SaveHybridRouteShown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
