namespace velmelix
{
    partial class IsolineForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IsolineForm));
            this.rbnDistance = new QuaneLio.RoRadioButton();
            this.rbnTime = new QuaneLio.RoRadioButton();
            this.lblMode = new System.Windows.Forms.Label();
            this.updDistance = new System.Windows.Forms.NumericUpDown();
            this.lblDistanceUnit = new System.Windows.Forms.Label();
            this.updHours = new System.Windows.Forms.NumericUpDown();
            this.lblHours = new System.Windows.Forms.Label();
            this.updMinutes = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblTransportMode = new System.Windows.Forms.Label();
            this.cmbTransportMode = new System.Windows.Forms.ComboBox();
            this.btnCalculate = new QuaneLio.RoButton();
            this.btnRemove = new QuaneLio.RoButton();
            this.btnClose = new QuaneLio.RoButton();
            this.lblLat = new System.Windows.Forms.Label();
            this.lblLon = new System.Windows.Forms.Label();
            this.lblCenter = new System.Windows.Forms.Label();
            this.lblLonTxt = new System.Windows.Forms.Label();
            this.pxbLineColor = new System.Windows.Forms.PictureBox();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.updLineWidth = new System.Windows.Forms.NumericUpDown();
            this.btnSaveAsMapObject = new QuaneLio.RoButton();
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.pnlSave = new QuaneLio.RoPanel();
            this.btnInfo = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.updDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updLineWidth)).BeginInit();
            this.pnlSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbnDistance
            // 
            this.rbnDistance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnDistance.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnDistance.ButtonBorderWidth = 1;
            this.rbnDistance.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnDistance.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnDistance.ButtonSize = 12;
            this.rbnDistance.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Circle;
            this.rbnDistance.Checked = true;
            this.rbnDistance.CornerRadius = 9;
            this.rbnDistance.Location = new System.Drawing.Point(15, 28);
            this.rbnDistance.MouseOverBorderColor = System.Drawing.Color.Green;
            this.rbnDistance.MouseOverBorderWidth = 2;
            this.rbnDistance.Name = "rbnDistance";
            this.rbnDistance.Size = new System.Drawing.Size(86, 24);
            this.rbnDistance.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnDistance.TabIndex = 0;
            this.rbnDistance.TabStop = true;
            this.rbnDistance.TemplateButton = null;
            this.rbnDistance.Text = "Distance";
            this.rbnDistance.UseVisualStyleBackColor = true;
            this.rbnDistance.CheckedChanged += new System.EventHandler(this.rbnDistance_CheckedChanged);
            // 
            // rbnTime
            // 
            this.rbnTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rbnTime.ButtonBorderColor = System.Drawing.Color.Black;
            this.rbnTime.ButtonBorderWidth = 1;
            this.rbnTime.ButtonOffBackColor = System.Drawing.Color.Transparent;
            this.rbnTime.ButtonOnBackColor = System.Drawing.Color.LawnGreen;
            this.rbnTime.ButtonSize = 12;
            this.rbnTime.ButtonStyle = QuaneLio.RoRadioButton.ButtonStyles.Circle;
            this.rbnTime.CornerRadius = 9;
            this.rbnTime.Location = new System.Drawing.Point(15, 66);
            this.rbnTime.MouseOverBorderColor = System.Drawing.Color.Green;
            this.rbnTime.MouseOverBorderWidth = 2;
            this.rbnTime.Name = "rbnTime";
            this.rbnTime.Size = new System.Drawing.Size(86, 24);
            this.rbnTime.Style = QuaneLio.RoRadioButton.Styles.Rectangle;
            this.rbnTime.TabIndex = 1;
            this.rbnTime.TemplateButton = null;
            this.rbnTime.Text = "Time";
            this.rbnTime.UseVisualStyleBackColor = true;
            this.rbnTime.CheckedChanged += new System.EventHandler(this.rbnTime_CheckedChanged);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(45, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(100, 13);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "Calculate isoline by:";
            // 
            // updDistance
            // 
            this.updDistance.Location = new System.Drawing.Point(110, 32);
            this.updDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.updDistance.Name = "updDistance";
            this.updDistance.Size = new System.Drawing.Size(50, 20);
            this.updDistance.TabIndex = 3;
            this.updDistance.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblDistanceUnit
            // 
            this.lblDistanceUnit.AutoSize = true;
            this.lblDistanceUnit.Location = new System.Drawing.Point(166, 34);
            this.lblDistanceUnit.Name = "lblDistanceUnit";
            this.lblDistanceUnit.Size = new System.Drawing.Size(24, 13);
            this.lblDistanceUnit.TabIndex = 4;
            this.lblDistanceUnit.Text = "km.";
            // 
            // updHours
            // 
            this.updHours.Enabled = false;
            this.updHours.Location = new System.Drawing.Point(110, 70);
            this.updHours.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.updHours.Name = "updHours";
            this.updHours.Size = new System.Drawing.Size(38, 20);
            this.updHours.TabIndex = 5;
            this.updHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.updHours.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(154, 72);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(19, 13);
            this.lblHours.TabIndex = 6;
            this.lblHours.Text = "hr.";
            // 
            // updMinutes
            // 
            this.updMinutes.Enabled = false;
            this.updMinutes.Location = new System.Drawing.Point(179, 70);
            this.updMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.updMinutes.Name = "updMinutes";
            this.updMinutes.Size = new System.Drawing.Size(41, 20);
            this.updMinutes.TabIndex = 7;
            this.updMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.updMinutes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(226, 72);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(26, 13);
            this.lblMinutes.TabIndex = 8;
            this.lblMinutes.Text = "min.";
            // 
            // lblTransportMode
            // 
            this.lblTransportMode.AutoSize = true;
            this.lblTransportMode.Location = new System.Drawing.Point(21, 114);
            this.lblTransportMode.Name = "lblTransportMode";
            this.lblTransportMode.Size = new System.Drawing.Size(81, 13);
            this.lblTransportMode.TabIndex = 9;
            this.lblTransportMode.Text = "Transport mode";
            // 
            // cmbTransportMode
            // 
            this.cmbTransportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransportMode.FormattingEnabled = true;
            this.cmbTransportMode.Items.AddRange(new object[] {
            "Car   (fastest routes)",
            "Car   (shortest routes)",
            "Pedestrian"});
            this.cmbTransportMode.Location = new System.Drawing.Point(108, 111);
            this.cmbTransportMode.Name = "cmbTransportMode";
            this.cmbTransportMode.Size = new System.Drawing.Size(121, 21);
            this.cmbTransportMode.TabIndex = 11;
            this.cmbTransportMode.SelectedIndexChanged += new System.EventHandler(this.cmbTransportMode_SelectedIndexChanged);
            // 
            // btnCalculate
            // 
            this.btnCalculate.AutoSizeFont = false;
            this.btnCalculate.BackColor = System.Drawing.Color.FromArgb(140, 170, 190);
            this.btnCalculate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCalculate.BackImageScale = 100F;
            this.btnCalculate.BorderColor = System.Drawing.Color.DimGray;
            this.btnCalculate.BorderWidth = 2;
            this.btnCalculate.CornerRadius = 8;
            this.btnCalculate.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCalculate.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnCalculate.FocussedBorderWidth = 2;
            this.btnCalculate.ForeColor = System.Drawing.Color.White;
            this.btnCalculate.Location = new System.Drawing.Point(12, 175);
            this.btnCalculate.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCalculate.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnCalculate.MouseOverBorderWidth = 2;
            this.btnCalculate.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(85, 23);
            this.btnCalculate.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCalculate.TabIndex = 43;
            this.btnCalculate.TemplateButton = null;
            this.btnCalculate.Text = "Make isoline";
            this.btnCalculate.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCalculate.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCalculate.Transparency = 255;
            this.btnCalculate.UseVisualStyleBackColor = false;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSizeFont = false;
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(140, 170, 190);
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRemove.BackImageScale = 100F;
            this.btnRemove.BorderColor = System.Drawing.Color.DimGray;
            this.btnRemove.BorderWidth = 2;
            this.btnRemove.CornerRadius = 8;
            this.btnRemove.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnRemove.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnRemove.FocussedBorderWidth = 2;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(114, 175);
            this.btnRemove.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnRemove.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnRemove.MouseOverBorderWidth = 2;
            this.btnRemove.MouseOverForeColor = System.Drawing.Color.White;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(86, 23);
            this.btnRemove.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnRemove.TabIndex = 44;
            this.btnRemove.TemplateButton = this.btnCalculate;
            this.btnRemove.Text = "Remove all";
            this.btnRemove.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnRemove.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnRemove.Transparency = 255;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(140, 170, 190);
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(223, 175);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 45;
            this.btnClose.TemplateButton = this.btnCalculate;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblLat
            // 
            this.lblLat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLat.Location = new System.Drawing.Point(120, 298);
            this.lblLat.Name = "lblLat";
            this.lblLat.Size = new System.Drawing.Size(76, 23);
            this.lblLat.TabIndex = 46;
            // 
            // lblLon
            // 
            this.lblLon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLon.Location = new System.Drawing.Point(241, 298);
            this.lblLon.Name = "lblLon";
            this.lblLon.Size = new System.Drawing.Size(75, 23);
            this.lblLon.TabIndex = 47;
            // 
            // lblCenter
            // 
            this.lblCenter.AutoSize = true;
            this.lblCenter.Location = new System.Drawing.Point(12, 302);
            this.lblCenter.Name = "lblCenter";
            this.lblCenter.Size = new System.Drawing.Size(104, 13);
            this.lblCenter.TabIndex = 48;
            this.lblCenter.Text = "Center position   Lat:";
            // 
            // lblLonTxt
            // 
            this.lblLonTxt.AutoSize = true;
            this.lblLonTxt.Location = new System.Drawing.Point(207, 302);
            this.lblLonTxt.Name = "lblLonTxt";
            this.lblLonTxt.Size = new System.Drawing.Size(28, 13);
            this.lblLonTxt.TabIndex = 49;
            this.lblLonTxt.Text = "Lon:";
            // 
            // pxbLineColor
            // 
            this.pxbLineColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbLineColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbLineColor.Location = new System.Drawing.Point(108, 140);
            this.pxbLineColor.Name = "pxbLineColor";
            this.pxbLineColor.Size = new System.Drawing.Size(24, 24);
            this.pxbLineColor.TabIndex = 169;
            this.pxbLineColor.TabStop = false;
            this.pxbLineColor.Click += new System.EventHandler(this.pxbLineColor_Click);
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(49, 145);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(53, 13);
            this.lblLineColor.TabIndex = 170;
            this.lblLineColor.Text = "Line color";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(147, 144);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(55, 13);
            this.lblLineWidth.TabIndex = 171;
            this.lblLineWidth.Text = "Line width";
            // 
            // updLineWidth
            // 
            this.updLineWidth.Location = new System.Drawing.Point(205, 140);
            this.updLineWidth.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.updLineWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.updLineWidth.Name = "updLineWidth";
            this.updLineWidth.Size = new System.Drawing.Size(38, 20);
            this.updLineWidth.TabIndex = 172;
            this.updLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.updLineWidth.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // btnSaveAsMapObject
            // 
            this.btnSaveAsMapObject.AutoSizeFont = false;
            this.btnSaveAsMapObject.BackColor = System.Drawing.Color.FromArgb(140, 170, 190);
            this.btnSaveAsMapObject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveAsMapObject.BackImageScale = 100F;
            this.btnSaveAsMapObject.BorderColor = System.Drawing.Color.DimGray;
            this.btnSaveAsMapObject.BorderWidth = 2;
            this.btnSaveAsMapObject.CornerRadius = 8;
            this.btnSaveAsMapObject.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnSaveAsMapObject.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSaveAsMapObject.FocussedBorderWidth = 2;
            this.btnSaveAsMapObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAsMapObject.ForeColor = System.Drawing.Color.White;
            this.btnSaveAsMapObject.Location = new System.Drawing.Point(36, 39);
            this.btnSaveAsMapObject.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnSaveAsMapObject.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnSaveAsMapObject.MouseOverBorderWidth = 2;
            this.btnSaveAsMapObject.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSaveAsMapObject.Name = "btnSaveAsMapObject";
            this.btnSaveAsMapObject.Size = new System.Drawing.Size(145, 23);
            this.btnSaveAsMapObject.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSaveAsMapObject.TabIndex = 173;
            this.btnSaveAsMapObject.TemplateButton = this.btnCalculate;
            this.btnSaveAsMapObject.Text = "Save as mapobject";
            this.btnSaveAsMapObject.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSaveAsMapObject.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSaveAsMapObject.Transparency = 255;
            this.btnSaveAsMapObject.UseVisualStyleBackColor = false;
            this.btnSaveAsMapObject.Click += new System.EventHandler(this.btnSaveAsMapObject_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 174;
            this.lblName.Text = "Name";
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(53, 9);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(146, 20);
            this.txbName.TabIndex = 175;
            // 
            // pnlSave
            // 
            this.pnlSave.BackColor = System.Drawing.Color.Linen;
            this.pnlSave.BorderColor = System.Drawing.Color.Gray;
            this.pnlSave.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlSave.BorderWidth = 2;
            this.pnlSave.Controls.Add(this.btnSaveAsMapObject);
            this.pnlSave.Controls.Add(this.txbName);
            this.pnlSave.Controls.Add(this.lblName);
            this.pnlSave.CornerRadius = 7;
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlSave.GraphPath = graphicsPath1;
            this.pnlSave.Location = new System.Drawing.Point(56, 213);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(212, 73);
            this.pnlSave.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlSave.TabIndex = 176;
            this.pnlSave.Titlebar = false;
            this.pnlSave.TitlebarBackgroundColor = System.Drawing.Color.Empty;
            this.pnlSave.TitlebarHeight = 24;
            this.pnlSave.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlSave.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlSave.TitlebarLineWidth = 1;
            this.pnlSave.TitlebarText = "";
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.AutoSizeFont = false;
            this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
            this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInfo.BackImageScale = 90F;
            this.btnInfo.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInfo.BorderWidth = 2;
            this.btnInfo.CornerRadius = 4;
            this.btnInfo.FocussedBackColor = System.Drawing.Color.Gray;
            this.btnInfo.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnInfo.FocussedBorderWidth = 2;
            this.btnInfo.Location = new System.Drawing.Point(278, 12);
            this.btnInfo.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInfo.MouseOverBorderColor = System.Drawing.Color.LawnGreen;
            this.btnInfo.MouseOverBorderWidth = 2;
            this.btnInfo.MouseOverForeColor = System.Drawing.Color.Black;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(28, 28);
            this.btnInfo.Style = QuaneLio.RoButton.Styles.Ellipse;
            this.btnInfo.TabIndex = 177;
            this.btnInfo.TemplateButton = null;
            this.btnInfo.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnInfo.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnInfo.Transparency = 255;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // IsolineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(318, 329);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.pnlSave);
            this.Controls.Add(this.updLineWidth);
            this.Controls.Add(this.lblLineWidth);
            this.Controls.Add(this.lblLineColor);
            this.Controls.Add(this.pxbLineColor);
            this.Controls.Add(this.lblLonTxt);
            this.Controls.Add(this.lblCenter);
            this.Controls.Add(this.lblLon);
            this.Controls.Add(this.lblLat);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.cmbTransportMode);
            this.Controls.Add(this.lblTransportMode);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.updMinutes);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.updHours);
            this.Controls.Add(this.lblDistanceUnit);
            this.Controls.Add(this.updDistance);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.rbnTime);
            this.Controls.Add(this.rbnDistance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(334, 368);
            this.MinimumSize = new System.Drawing.Size(334, 368);
            this.Name = "IsolineForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Isoline calculator";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.updDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updLineWidth)).EndInit();
            this.pnlSave.ResumeLayout(false);
            this.pnlSave.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private QuaneLio.RoRadioButton rbnDistance;
        private QuaneLio.RoRadioButton rbnTime;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.NumericUpDown updDistance;
        private System.Windows.Forms.Label lblDistanceUnit;
        private System.Windows.Forms.NumericUpDown updHours;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.NumericUpDown updMinutes;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblTransportMode;
        private System.Windows.Forms.ComboBox cmbTransportMode;
        private QuaneLio.RoButton btnCalculate;
        private QuaneLio.RoButton btnRemove;
        private QuaneLio.RoButton btnClose;
        private System.Windows.Forms.Label lblLat;
        private System.Windows.Forms.Label lblLon;
        private System.Windows.Forms.Label lblCenter;
        private System.Windows.Forms.Label lblLonTxt;
        private System.Windows.Forms.PictureBox pxbLineColor;
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.NumericUpDown updLineWidth;
        private QuaneLio.RoButton btnSaveAsMapObject;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private QuaneLio.RoPanel pnlSave;
        private QuaneLio.RoButton btnInfo;
    }
}
