namespace velmelix
{
	partial class editMapObject
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lsbObjects;
		private System.Windows.Forms.Panel pnlObject;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txbDescription;
		private System.Windows.Forms.Label lblLineColor;
		private System.Windows.Forms.PictureBox pxbLineColor;
		private System.Windows.Forms.Label lblLineWidth;
		private System.Windows.Forms.NumericUpDown updLineWidth;
		private System.Windows.Forms.Label lblLineStyle;
		private System.Windows.Forms.ComboBox cmbLineStyle;
		private System.Windows.Forms.Label lblFillColor;
		private System.Windows.Forms.PictureBox pxbFillColor;
		private System.Windows.Forms.Label lblFillStyle;
		private System.Windows.Forms.ComboBox cmbFillStyle;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.CheckBox chkShowLabel;
		private System.Windows.Forms.CheckBox chkLabelOnStem;
		private System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.TextBox txbLabel;
		private System.Windows.Forms.DataGridView dgvPoints;
		private QuaneLio.RoButton btnSave;
		private QuaneLio.RoButton btnDelete;
		private QuaneLio.RoButton btnGoto;
		private QuaneLio.RoButton btnClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lsbObjects = new System.Windows.Forms.ListBox();
			this.pnlObject = new System.Windows.Forms.Panel();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txbDescription = new System.Windows.Forms.TextBox();
			this.lblLineColor = new System.Windows.Forms.Label();
			this.pxbLineColor = new System.Windows.Forms.PictureBox();
			this.lblLineWidth = new System.Windows.Forms.Label();
			this.updLineWidth = new System.Windows.Forms.NumericUpDown();
			this.lblLineStyle = new System.Windows.Forms.Label();
			this.cmbLineStyle = new System.Windows.Forms.ComboBox();
			this.lblFillColor = new System.Windows.Forms.Label();
			this.pxbFillColor = new System.Windows.Forms.PictureBox();
			this.lblFillStyle = new System.Windows.Forms.Label();
			this.cmbFillStyle = new System.Windows.Forms.ComboBox();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.chkShowLabel = new System.Windows.Forms.CheckBox();
			this.chkLabelOnStem = new System.Windows.Forms.CheckBox();
			this.lblLabel = new System.Windows.Forms.Label();
			this.txbLabel = new System.Windows.Forms.TextBox();
			this.dgvPoints = new System.Windows.Forms.DataGridView();
			this.btnSave = new QuaneLio.RoButton();
			this.btnDelete = new QuaneLio.RoButton();
			this.btnGoto = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbFillColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updLineWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
			this.pnlObject.SuspendLayout();
			this.SuspendLayout();
			// 
			// lsbObjects
			// 
			this.lsbObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbObjects.IntegralHeight = false;
			this.lsbObjects.Location = new System.Drawing.Point(8, 8);
			this.lsbObjects.Name = "lsbObjects";
			this.lsbObjects.Size = new System.Drawing.Size(160, 395);
			this.lsbObjects.TabIndex = 0;
			this.lsbObjects.SelectedIndexChanged += new System.EventHandler(this.LsbObjectsSelectedIndexChanged);
			// 
			// pnlObject
			// 
			this.pnlObject.Controls.Add(this.lblName);
			this.pnlObject.Controls.Add(this.txbName);
			this.pnlObject.Controls.Add(this.lblDescription);
			this.pnlObject.Controls.Add(this.txbDescription);
			this.pnlObject.Controls.Add(this.lblLineColor);
			this.pnlObject.Controls.Add(this.pxbLineColor);
			this.pnlObject.Controls.Add(this.lblLineWidth);
			this.pnlObject.Controls.Add(this.updLineWidth);
			this.pnlObject.Controls.Add(this.lblLineStyle);
			this.pnlObject.Controls.Add(this.cmbLineStyle);
			this.pnlObject.Controls.Add(this.lblFillColor);
			this.pnlObject.Controls.Add(this.pxbFillColor);
			this.pnlObject.Controls.Add(this.lblFillStyle);
			this.pnlObject.Controls.Add(this.cmbFillStyle);
			this.pnlObject.Controls.Add(this.chkActive);
			this.pnlObject.Controls.Add(this.chkShowLabel);
			this.pnlObject.Controls.Add(this.chkLabelOnStem);
			this.pnlObject.Controls.Add(this.lblLabel);
			this.pnlObject.Controls.Add(this.txbLabel);
			this.pnlObject.Controls.Add(this.dgvPoints);
			this.pnlObject.Controls.Add(this.btnSave);
			this.pnlObject.Controls.Add(this.btnDelete);
			this.pnlObject.Controls.Add(this.btnGoto);
			this.pnlObject.Location = new System.Drawing.Point(176, 0);
			this.pnlObject.Name = "pnlObject";
			this.pnlObject.Size = new System.Drawing.Size(300, 412);
			this.pnlObject.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(0, 11);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Name";
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(80, 8);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(210, 20);
			this.txbName.TabIndex = 0;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(0, 37);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Text = "Description";
			// 
			// txbDescription
			// 
			this.txbDescription.Location = new System.Drawing.Point(80, 34);
			this.txbDescription.Multiline = true;
			this.txbDescription.Name = "txbDescription";
			this.txbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbDescription.Size = new System.Drawing.Size(210, 40);
			this.txbDescription.TabIndex = 1;
			// 
			// lblLineColor
			// 
			this.lblLineColor.AutoSize = true;
			this.lblLineColor.Location = new System.Drawing.Point(0, 85);
			this.lblLineColor.Name = "lblLineColor";
			this.lblLineColor.Text = "Line colour";
			// 
			// pxbLineColor
			// 
			this.pxbLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbLineColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pxbLineColor.Location = new System.Drawing.Point(80, 82);
			this.pxbLineColor.Name = "pxbLineColor";
			this.pxbLineColor.Size = new System.Drawing.Size(40, 20);
			this.pxbLineColor.Click += new System.EventHandler(this.PxbColorClick);
			// 
			// lblLineWidth
			// 
			this.lblLineWidth.AutoSize = true;
			this.lblLineWidth.Location = new System.Drawing.Point(135, 85);
			this.lblLineWidth.Name = "lblLineWidth";
			this.lblLineWidth.Text = "Width";
			// 
			// updLineWidth
			// 
			this.updLineWidth.Location = new System.Drawing.Point(180, 82);
			this.updLineWidth.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.updLineWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.updLineWidth.Name = "updLineWidth";
			this.updLineWidth.Size = new System.Drawing.Size(45, 20);
			this.updLineWidth.TabIndex = 2;
			this.updLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.updLineWidth.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// lblLineStyle
			// 
			this.lblLineStyle.AutoSize = true;
			this.lblLineStyle.Location = new System.Drawing.Point(0, 111);
			this.lblLineStyle.Name = "lblLineStyle";
			this.lblLineStyle.Text = "Line style";
			// 
			// cmbLineStyle
			// 
			this.cmbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineStyle.Location = new System.Drawing.Point(80, 108);
			this.cmbLineStyle.Name = "cmbLineStyle";
			this.cmbLineStyle.Size = new System.Drawing.Size(120, 21);
			this.cmbLineStyle.TabIndex = 3;
			// 
			// lblFillColor
			// 
			this.lblFillColor.AutoSize = true;
			this.lblFillColor.Location = new System.Drawing.Point(0, 137);
			this.lblFillColor.Name = "lblFillColor";
			this.lblFillColor.Text = "Fill colour";
			// 
			// pxbFillColor
			// 
			this.pxbFillColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbFillColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pxbFillColor.Location = new System.Drawing.Point(80, 134);
			this.pxbFillColor.Name = "pxbFillColor";
			this.pxbFillColor.Size = new System.Drawing.Size(40, 20);
			this.pxbFillColor.Click += new System.EventHandler(this.PxbColorClick);
			// 
			// lblFillStyle
			// 
			this.lblFillStyle.AutoSize = true;
			this.lblFillStyle.Location = new System.Drawing.Point(0, 163);
			this.lblFillStyle.Name = "lblFillStyle";
			this.lblFillStyle.Text = "Fill style";
			// 
			// cmbFillStyle
			// 
			this.cmbFillStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFillStyle.Location = new System.Drawing.Point(80, 160);
			this.cmbFillStyle.Name = "cmbFillStyle";
			this.cmbFillStyle.Size = new System.Drawing.Size(120, 21);
			this.cmbFillStyle.TabIndex = 4;
			// 
			// chkActive
			// 
			this.chkActive.AutoSize = true;
			this.chkActive.Location = new System.Drawing.Point(0, 188);
			this.chkActive.Name = "chkActive";
			this.chkActive.TabIndex = 5;
			this.chkActive.Text = "Visible";
			// 
			// chkShowLabel
			// 
			this.chkShowLabel.AutoSize = true;
			this.chkShowLabel.Location = new System.Drawing.Point(80, 188);
			this.chkShowLabel.Name = "chkShowLabel";
			this.chkShowLabel.TabIndex = 6;
			this.chkShowLabel.Text = "Show name";
			// 
			// chkLabelOnStem
			// 
			this.chkLabelOnStem.AutoSize = true;
			this.chkLabelOnStem.Location = new System.Drawing.Point(180, 188);
			this.chkLabelOnStem.Name = "chkLabelOnStem";
			this.chkLabelOnStem.TabIndex = 7;
			this.chkLabelOnStem.Text = "Label on stem";
			// 
			// lblLabel
			// 
			this.lblLabel.AutoSize = true;
			this.lblLabel.Location = new System.Drawing.Point(0, 215);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Text = "Label at";
			// 
			// txbLabel
			// 
			this.txbLabel.Location = new System.Drawing.Point(80, 212);
			this.txbLabel.Name = "txbLabel";
			this.txbLabel.ReadOnly = true;
			this.txbLabel.Size = new System.Drawing.Size(210, 20);
			this.txbLabel.TabIndex = 8;
			// 
			// dgvPoints
			// 
			this.dgvPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvPoints.ColumnCount = 2;
			this.dgvPoints.Columns[0].HeaderText = "Latitude";
			this.dgvPoints.Columns[1].HeaderText = "Longitude";
			this.dgvPoints.Location = new System.Drawing.Point(0, 240);
			this.dgvPoints.Name = "dgvPoints";
			this.dgvPoints.RowHeadersWidth = 24;
			this.dgvPoints.Size = new System.Drawing.Size(290, 132);
			this.dgvPoints.TabIndex = 9;
			// 
			// btnSave
			// 
			this.btnSave.AutoSizeFont = false;
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnSave.BackImageScale = 100F;
			this.btnSave.BorderColor = System.Drawing.Color.DimGray;
			this.btnSave.BorderWidth = 2;
			this.btnSave.CornerRadius = 8;
			this.btnSave.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnSave.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSave.FocussedBorderWidth = 2;
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(0, 380);
			this.btnSave.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnSave.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnSave.MouseOverBorderWidth = 2;
			this.btnSave.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(68, 23);
			this.btnSave.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSave.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSave.Transparency = 255;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(74, 380);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(68, 23);
			this.btnDelete.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnDelete.TabIndex = 11;
			this.btnDelete.TemplateButton = this.btnSave;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// btnGoto
			// 
			this.btnGoto.Location = new System.Drawing.Point(148, 380);
			this.btnGoto.Name = "btnGoto";
			this.btnGoto.Size = new System.Drawing.Size(68, 23);
			this.btnGoto.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnGoto.TabIndex = 12;
			this.btnGoto.TemplateButton = this.btnSave;
			this.btnGoto.Text = "Go to";
			this.btnGoto.UseVisualStyleBackColor = false;
			this.btnGoto.Click += new System.EventHandler(this.BtnGotoClick);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(398, 380);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(68, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 2;
			this.btnClose.TemplateButton = this.btnSave;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// editMapObject
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(476, 412);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pnlObject);
			this.Controls.Add(this.lsbObjects);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "editMapObject";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Edit map objects";
			this.Shown += new System.EventHandler(this.EditMapObjectShown);
			((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbFillColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updLineWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
			this.pnlObject.ResumeLayout(false);
			this.pnlObject.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
