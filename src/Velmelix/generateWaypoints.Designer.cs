namespace velmelix
{
    partial class generateWaypoints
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
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(generateWaypoints));
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblChoose = new System.Windows.Forms.Label();
            this.cmbSource = new System.Windows.Forms.ComboBox();
            this.spnDistance = new System.Windows.Forms.NumericUpDown();
            this.lblNumber = new System.Windows.Forms.Label();
            this.spnNumber = new System.Windows.Forms.NumericUpDown();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblNumberRange = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblCa = new System.Windows.Forms.Label();
            this.rbnNumber = new QuaneLio.RoRadioButton();
            this.rbnDistance = new QuaneLio.RoRadioButton();
            this.chkIncludeAB = new testForms.RoSwitch();
            this.btnOk1 = new QuaneLio.RoButton();
            this.btnCancel1 = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.spnDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(230, 61);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(24, 13);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "km.";
            // 
            // lblChoose
            // 
            this.lblChoose.AutoSize = true;
            this.lblChoose.Location = new System.Drawing.Point(5, 9);
            this.lblChoose.Name = "lblChoose";
            this.lblChoose.Size = new System.Drawing.Size(109, 13);
            this.lblChoose.TabIndex = 6;
            this.lblChoose.Text = "Choose route or track";
            // 
            // cmbSource
            // 
            this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSource.FormattingEnabled = true;
            this.cmbSource.Location = new System.Drawing.Point(5, 27);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Size = new System.Drawing.Size(264, 21);
            this.cmbSource.TabIndex = 7;
            this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.CmbSourceSelectedIndexChanged);
            // 
            // spnDistance
            // 
            this.spnDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spnDistance.Location = new System.Drawing.Point(145, 58);
            this.spnDistance.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spnDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnDistance.Name = "spnDistance";
            this.spnDistance.Size = new System.Drawing.Size(79, 21);
            this.spnDistance.TabIndex = 8;
            this.spnDistance.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnDistance.ValueChanged += new System.EventHandler(this.SpnDistanceValueChanged);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(120, 92);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(126, 13);
            this.lblNumber.TabIndex = 11;
            this.lblNumber.Text = "waypoints, evenly spread";
            // 
            // spnNumber
            // 
            this.spnNumber.Location = new System.Drawing.Point(67, 90);
            this.spnNumber.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spnNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnNumber.Name = "spnNumber";
            this.spnNumber.Size = new System.Drawing.Size(47, 20);
            this.spnNumber.TabIndex = 12;
            this.spnNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spnNumber.ValueChanged += new System.EventHandler(this.SpnNumberValueChanged);
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new System.Drawing.Point(260, 62);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(100, 13);
            this.lblDistance.TabIndex = 13;
            this.lblDistance.Text = "(distance 1-100 km)";
            // 
            // lblNumberRange
            // 
            this.lblNumberRange.AutoSize = true;
            this.lblNumberRange.Location = new System.Drawing.Point(253, 92);
            this.lblNumberRange.Name = "lblNumberRange";
            this.lblNumberRange.Size = new System.Drawing.Size(34, 13);
            this.lblNumberRange.TabIndex = 14;
            this.lblNumberRange.Text = "(1-20)";
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(285, 30);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(100, 23);
            this.lblLength.TabIndex = 15;
            this.lblLength.Text = "??";
            // 
            // lblCa
            // 
            this.lblCa.AutoSize = true;
            this.lblCa.Location = new System.Drawing.Point(119, 115);
            this.lblCa.Name = "lblCa";
            this.lblCa.Size = new System.Drawing.Size(119, 13);
            this.lblCa.TabIndex = 17;
            this.lblCa.Text = "Distance appox. ?? km.";
            // 
            // rbnNumber
            // 
            this.rbnNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnNumber.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnNumber.ButtonBorderWidth = 1;
            this.rbnNumber.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnNumber.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnNumber.ButtonSize = 9;
            this.rbnNumber.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnNumber.CornerRadius = 9;
            this.rbnNumber.Location = new System.Drawing.Point(6, 90);
            this.rbnNumber.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rbnNumber.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnNumber.MouseOverBorderWidth = 2;
            this.rbnNumber.Name = "rbnNumber";
            this.rbnNumber.Size = new System.Drawing.Size(46, 17);
            this.rbnNumber.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnNumber.TabIndex = 164;
            this.rbnNumber.TemplateButton = null;
            this.rbnNumber.Text = "Add";
            this.rbnNumber.UseVisualStyleBackColor = true;
            this.rbnNumber.CheckedChanged += new System.EventHandler(this.RbnNumberCheckedChanged);
            // 
            // rbnDistance
            // 
            this.rbnDistance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnDistance.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnDistance.ButtonBorderWidth = 1;
            this.rbnDistance.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnDistance.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnDistance.ButtonSize = 9;
            this.rbnDistance.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Triangle;
            this.rbnDistance.Checked = true;
            this.rbnDistance.CornerRadius = 9;
            this.rbnDistance.Location = new System.Drawing.Point(6, 60);
            this.rbnDistance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rbnDistance.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.rbnDistance.MouseOverBorderWidth = 2;
            this.rbnDistance.Name = "rbnDistance";
            this.rbnDistance.Size = new System.Drawing.Size(137, 17);
            this.rbnDistance.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnDistance.TabIndex = 163;
            this.rbnDistance.TabStop = true;
            this.rbnDistance.TemplateButton = null;
            this.rbnDistance.Text = "Add waypoints every";
            this.rbnDistance.UseVisualStyleBackColor = true;
            this.rbnDistance.CheckedChanged += new System.EventHandler(this.RbnDistanceCheckedChanged);
            // 
            // chkIncludeAB
            // 
            this.chkIncludeAB.Checked = false;
            this.chkIncludeAB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeAB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkIncludeAB.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkIncludeAB.IrisWidth = 1;
            this.chkIncludeAB.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkIncludeAB.KeyholeBorderWidth = 1;
            this.chkIncludeAB.KeyholeColor = System.Drawing.Color.White;
            this.chkIncludeAB.KeyholeGap = 1;
            this.chkIncludeAB.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkIncludeAB.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkIncludeAB.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkIncludeAB.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkIncludeAB.Location = new System.Drawing.Point(8, 140);
            this.chkIncludeAB.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkIncludeAB.Name = "chkIncludeAB";
            this.chkIncludeAB.Size = new System.Drawing.Size(193, 18);
            this.chkIncludeAB.SlideRatio = 0.7D;
            this.chkIncludeAB.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkIncludeAB.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkIncludeAB.SwitchBorderWidth = 0;
            this.chkIncludeAB.TabIndex = 162;
            this.chkIncludeAB.TemplateSwitch = null;
            this.chkIncludeAB.Text = "Include startpoint and endpoint";
            this.chkIncludeAB.UseVisualStyleBackColor = false;
            this.chkIncludeAB.Click += new System.EventHandler(this.ChkIncludeABCheckedChanged);
            // 
            // btnOk1
            // 
            this.btnOk1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk1.AutoSizeFont = false;
            this.btnOk1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk1.BackImageScale = 100F;
            this.btnOk1.BorderColor = System.Drawing.Color.DimGray;
            this.btnOk1.BorderWidth = 2;
            this.btnOk1.CornerRadius = 8;
            this.btnOk1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk1.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnOk1.FocussedBorderWidth = 2;
            this.btnOk1.ForeColor = System.Drawing.Color.White;
            this.btnOk1.Location = new System.Drawing.Point(166, 179);
            this.btnOk1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnOk1.MouseOverBorderWidth = 2;
            this.btnOk1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnOk1.Name = "btnOk1";
            this.btnOk1.Size = new System.Drawing.Size(75, 23);
            this.btnOk1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnOk1.TabIndex = 90;
            this.btnOk1.TemplateButton = null;
            this.btnOk1.Text = "OK";
            this.btnOk1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnOk1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnOk1.Transparency = ((byte)(255));
            this.btnOk1.UseVisualStyleBackColor = false;
            this.btnOk1.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel1
            // 
            this.btnCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel1.AutoSizeFont = false;
            this.btnCancel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel1.BackImageScale = 100F;
            this.btnCancel1.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel1.BorderWidth = 2;
            this.btnCancel1.CornerRadius = 8;
            this.btnCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel1.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel1.FocussedBorderWidth = 2;
            this.btnCancel1.ForeColor = System.Drawing.Color.White;
            this.btnCancel1.Location = new System.Drawing.Point(268, 179);
            this.btnCancel1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCancel1.MouseOverBorderWidth = 2;
            this.btnCancel1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Size = new System.Drawing.Size(75, 23);
            this.btnCancel1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCancel1.TabIndex = 89;
            this.btnCancel1.TemplateButton = null;
            this.btnCancel1.Text = "Cancel";
            this.btnCancel1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCancel1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCancel1.Transparency = ((byte)(255));
            this.btnCancel1.UseVisualStyleBackColor = false;
            this.btnCancel1.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // generateWaypoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 212);
            this.Controls.Add(this.rbnNumber);
            this.Controls.Add(this.rbnDistance);
            this.Controls.Add(this.chkIncludeAB);
            this.Controls.Add(this.btnOk1);
            this.Controls.Add(this.btnCancel1);
            this.Controls.Add(this.lblCa);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblNumberRange);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.spnNumber);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.spnDistance);
            this.Controls.Add(this.cmbSource);
            this.Controls.Add(this.lblChoose);
            this.Controls.Add(this.lblUnit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(392, 251);
            this.MinimumSize = new System.Drawing.Size(392, 251);
            this.Name = "generateWaypoints";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Generate waypoints";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.GenerateWaypointsShown);
            ((System.ComponentModel.ISupportInitialize)(this.spnDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblCa;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblNumberRange;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.NumericUpDown spnNumber;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.NumericUpDown spnDistance;
        private System.Windows.Forms.ComboBox cmbSource;
        private System.Windows.Forms.Label lblChoose;
        private System.Windows.Forms.Label lblUnit;
        private QuaneLio.RoButton btnCancel1;
        private QuaneLio.RoButton btnOk1;
        public testForms.RoSwitch chkIncludeAB;
        private QuaneLio.RoRadioButton rbnDistance;
        private QuaneLio.RoRadioButton rbnNumber;
    }
}
