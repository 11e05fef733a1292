namespace velmelix
{
  partial class uploadTrack
  {
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.PictureBox pxbInfo;
    private System.Windows.Forms.CheckBox chkCircular;
    private System.Windows.Forms.Label lblMyAlias;
    private System.Windows.Forms.Label lblAlias;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label lblProgress;
    private System.Windows.Forms.ProgressBar pgbUpload;
    private System.Windows.Forms.Panel pnlSuitable;
    private System.Windows.Forms.Label lblUse;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnUpload;
    private System.Windows.Forms.CheckBox chkSki;
    private System.Windows.Forms.CheckBox chkBoat;
    private System.Windows.Forms.CheckBox chkCar;
    private System.Windows.Forms.CheckBox chkBikeMountain;
    private System.Windows.Forms.CheckBox chkBikeRoad;
    private System.Windows.Forms.CheckBox chkFoot;
    private System.Windows.Forms.ComboBox cmbGrade;
    private System.Windows.Forms.Label lblGrade;
    private System.Windows.Forms.TextBox txbDescription;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.TextBox txbTrackname;
    private System.Windows.Forms.Label lblTrackname;
    private global::GMap.NET.WindowsForms.GMapControl gMapControlUpload;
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

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(velmelix.uploadTrack));
      this.gMapControlUpload = new global::GMap.NET.WindowsForms.GMapControl();
      this.lblTrackname = new System.Windows.Forms.Label();
      this.txbTrackname = new System.Windows.Forms.TextBox();
      this.lblDescription = new System.Windows.Forms.Label();
      this.txbDescription = new System.Windows.Forms.TextBox();
      this.lblGrade = new System.Windows.Forms.Label();
      this.cmbGrade = new System.Windows.Forms.ComboBox();
      this.chkFoot = new System.Windows.Forms.CheckBox();
      this.chkBikeRoad = new System.Windows.Forms.CheckBox();
      this.chkBikeMountain = new System.Windows.Forms.CheckBox();
      this.chkCar = new System.Windows.Forms.CheckBox();
      this.chkBoat = new System.Windows.Forms.CheckBox();
      this.chkSki = new System.Windows.Forms.CheckBox();
      this.btnUpload = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.lblUse = new System.Windows.Forms.Label();
      this.pnlSuitable = new System.Windows.Forms.Panel();
      this.pgbUpload = new System.Windows.Forms.ProgressBar();
      this.lblProgress = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.chkCircular = new System.Windows.Forms.CheckBox();
      this.pxbInfo = new System.Windows.Forms.PictureBox();
      this.lblAlias = new System.Windows.Forms.Label();
      this.lblMyAlias = new System.Windows.Forms.Label();
      this.pnlSuitable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).BeginInit();
      this.SuspendLayout();
      // 
      // gMapControlUpload
      // 
      this.gMapControlUpload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gMapControlUpload.BackColor = System.Drawing.Color.Orange;
      this.gMapControlUpload.Bearing = 0F;
      this.gMapControlUpload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.gMapControlUpload.CanDragMap = true;
      this.gMapControlUpload.EmptyTileColor = System.Drawing.Color.Khaki;
      this.gMapControlUpload.GrayScaleMode = false;
      this.gMapControlUpload.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
      this.gMapControlUpload.LevelsKeepInMemmory = 5;
      this.gMapControlUpload.Location = new System.Drawing.Point(16, 117);
      this.gMapControlUpload.MarkersEnabled = true;
      this.gMapControlUpload.MaxZoom = 18;
      this.gMapControlUpload.MinZoom = 8;
      this.gMapControlUpload.MouseWheelZoomEnabled = true;
      this.gMapControlUpload.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
      this.gMapControlUpload.Name = "gMapControlUpload";
      this.gMapControlUpload.NegativeMode = false;
      this.gMapControlUpload.PolygonsEnabled = true;
      this.gMapControlUpload.RetryLoadTile = 0;
      this.gMapControlUpload.RoutesEnabled = true;
      this.gMapControlUpload.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
      this.gMapControlUpload.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
      this.gMapControlUpload.ShowTileGridLines = false;
      this.gMapControlUpload.Size = new System.Drawing.Size(420, 257);
      this.gMapControlUpload.TabIndex = 0;
      this.gMapControlUpload.Zoom = 10D;
      // 
      // lblTrackname
      // 
      this.lblTrackname.AutoSize = true;
      this.lblTrackname.Location = new System.Drawing.Point(12, 14);
      this.lblTrackname.Name = "lblTrackname";
      this.lblTrackname.Size = new System.Drawing.Size(64, 13);
      this.lblTrackname.TabIndex = 1;
      this.lblTrackname.Text = "Track name";
      // 
      // txbTrackname
      // 
      this.txbTrackname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txbTrackname.Location = new System.Drawing.Point(82, 11);
      this.txbTrackname.Name = "txbTrackname";
      this.txbTrackname.Size = new System.Drawing.Size(354, 20);
      this.txbTrackname.TabIndex = 2;
      this.toolTip1.SetToolTip(this.txbTrackname, "The name of the track, do not include characteristics ");
      // 
      // lblDescription
      // 
      this.lblDescription.AutoSize = true;
      this.lblDescription.Location = new System.Drawing.Point(16, 40);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(60, 13);
      this.lblDescription.TabIndex = 3;
      this.lblDescription.Text = "Description";
      // 
      // txbDescription
      // 
      this.txbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txbDescription.Location = new System.Drawing.Point(82, 37);
      this.txbDescription.MaxLength = 500;
      this.txbDescription.Multiline = true;
      this.txbDescription.Name = "txbDescription";
      this.txbDescription.Size = new System.Drawing.Size(354, 47);
      this.txbDescription.TabIndex = 4;
      this.toolTip1.SetToolTip(this.txbDescription, "Description of the track. Also, add keywords, track source etc...");
      // 
      // lblGrade
      // 
      this.lblGrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblGrade.AutoSize = true;
      this.lblGrade.Location = new System.Drawing.Point(40, 92);
      this.lblGrade.Name = "lblGrade";
      this.lblGrade.Size = new System.Drawing.Size(36, 13);
      this.lblGrade.TabIndex = 5;
      this.lblGrade.Text = "Grade";
      // 
      // cmbGrade
      // 
      this.cmbGrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmbGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbGrade.FormattingEnabled = true;
      this.cmbGrade.Location = new System.Drawing.Point(82, 90);
      this.cmbGrade.Name = "cmbGrade";
      this.cmbGrade.Size = new System.Drawing.Size(121, 21);
      this.cmbGrade.TabIndex = 6;
      this.toolTip1.SetToolTip(this.cmbGrade, "Specify the difficulty level");
      // 
      // chkFoot
      // 
      this.chkFoot.AutoSize = true;
      this.chkFoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkFoot.Location = new System.Drawing.Point(14, 32);
      this.chkFoot.Name = "chkFoot";
      this.chkFoot.Size = new System.Drawing.Size(56, 17);
      this.chkFoot.TabIndex = 7;
      this.chkFoot.Text = "Hiking";
      this.chkFoot.UseVisualStyleBackColor = true;
      // 
      // chkBikeRoad
      // 
      this.chkBikeRoad.AutoSize = true;
      this.chkBikeRoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkBikeRoad.Location = new System.Drawing.Point(14, 53);
      this.chkBikeRoad.Name = "chkBikeRoad";
      this.chkBikeRoad.Size = new System.Drawing.Size(90, 17);
      this.chkBikeRoad.TabIndex = 8;
      this.chkBikeRoad.Text = "Bicycle (road)";
      this.chkBikeRoad.UseVisualStyleBackColor = true;
      // 
      // chkBikeMountain
      // 
      this.chkBikeMountain.AutoSize = true;
      this.chkBikeMountain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkBikeMountain.Location = new System.Drawing.Point(14, 74);
      this.chkBikeMountain.Name = "chkBikeMountain";
      this.chkBikeMountain.Size = new System.Drawing.Size(105, 17);
      this.chkBikeMountain.TabIndex = 9;
      this.chkBikeMountain.Text = "Bicycle (off-road)";
      this.chkBikeMountain.UseVisualStyleBackColor = true;
      // 
      // chkCar
      // 
      this.chkCar.AutoSize = true;
      this.chkCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkCar.Location = new System.Drawing.Point(14, 95);
      this.chkCar.Name = "chkCar";
      this.chkCar.Size = new System.Drawing.Size(42, 17);
      this.chkCar.TabIndex = 10;
      this.chkCar.Text = "Car";
      this.chkCar.UseVisualStyleBackColor = true;
      // 
      // chkBoat
      // 
      this.chkBoat.AutoSize = true;
      this.chkBoat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkBoat.Location = new System.Drawing.Point(14, 116);
      this.chkBoat.Name = "chkBoat";
      this.chkBoat.Size = new System.Drawing.Size(48, 17);
      this.chkBoat.TabIndex = 11;
      this.chkBoat.Text = "Boat";
      this.chkBoat.UseVisualStyleBackColor = true;
      // 
      // chkSki
      // 
      this.chkSki.AutoSize = true;
      this.chkSki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkSki.Location = new System.Drawing.Point(14, 137);
      this.chkSki.Name = "chkSki";
      this.chkSki.Size = new System.Drawing.Size(41, 17);
      this.chkSki.TabIndex = 12;
      this.chkSki.Text = "Ski";
      this.chkSki.UseVisualStyleBackColor = true;
      // 
      // btnUpload
      // 
      this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUpload.Location = new System.Drawing.Point(449, 194);
      this.btnUpload.Name = "btnUpload";
      this.btnUpload.Size = new System.Drawing.Size(75, 23);
      this.btnUpload.TabIndex = 13;
      this.btnUpload.Text = "Upload";
      this.toolTip1.SetToolTip(this.btnUpload, "Upload track and all database info");
      this.btnUpload.UseVisualStyleBackColor = true;
      this.btnUpload.Click += new System.EventHandler(this.BtnUploadClick);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Location = new System.Drawing.Point(449, 232);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 14;
      this.btnCancel.Text = "Close";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
      // 
      // lblUse
      // 
      this.lblUse.AutoSize = true;
      this.lblUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblUse.Location = new System.Drawing.Point(9, 10);
      this.lblUse.Name = "lblUse";
      this.lblUse.Size = new System.Drawing.Size(76, 13);
      this.lblUse.TabIndex = 15;
      this.lblUse.Text = "Suitable for:";
      // 
      // pnlSuitable
      // 
      this.pnlSuitable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlSuitable.BackColor = System.Drawing.Color.Gainsboro;
      this.pnlSuitable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlSuitable.Controls.Add(this.chkBikeRoad);
      this.pnlSuitable.Controls.Add(this.lblUse);
      this.pnlSuitable.Controls.Add(this.chkFoot);
      this.pnlSuitable.Controls.Add(this.chkBikeMountain);
      this.pnlSuitable.Controls.Add(this.chkCar);
      this.pnlSuitable.Controls.Add(this.chkSki);
      this.pnlSuitable.Controls.Add(this.chkBoat);
      this.pnlSuitable.Location = new System.Drawing.Point(449, 14);
      this.pnlSuitable.Name = "pnlSuitable";
      this.pnlSuitable.Size = new System.Drawing.Size(129, 163);
      this.pnlSuitable.TabIndex = 16;
      // 
      // pgbUpload
      // 
      this.pgbUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pgbUpload.Location = new System.Drawing.Point(16, 385);
      this.pgbUpload.Maximum = 6;
      this.pgbUpload.Name = "pgbUpload";
      this.pgbUpload.Size = new System.Drawing.Size(222, 10);
      this.pgbUpload.Step = 1;
      this.pgbUpload.TabIndex = 18;
      this.pgbUpload.Visible = false;
      // 
      // lblProgress
      // 
      this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblProgress.AutoSize = true;
      this.lblProgress.Location = new System.Drawing.Point(244, 385);
      this.lblProgress.Name = "lblProgress";
      this.lblProgress.Size = new System.Drawing.Size(19, 13);
      this.lblProgress.TabIndex = 19;
      this.lblProgress.Text = "??";
      this.lblProgress.Visible = false;
      // 
      // chkCircular
      // 
      this.chkCircular.AutoSize = true;
      this.chkCircular.Location = new System.Drawing.Point(230, 110);
      this.chkCircular.Name = "chkCircular";
      this.chkCircular.Size = new System.Drawing.Size(88, 17);
      this.chkCircular.TabIndex = 24;
      this.chkCircular.Text = "Circular track";
      this.toolTip1.SetToolTip(this.chkCircular, "Check this box if the start and endpoint are (almost) at the same location");
      this.chkCircular.UseVisualStyleBackColor = true;
      // 
      // pxbInfo
      // 
      this.pxbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.pxbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbInfo.BackgroundImage")));
      this.pxbInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.pxbInfo.Location = new System.Drawing.Point(553, 366);
      this.pxbInfo.Name = "pxbInfo";
      this.pxbInfo.Size = new System.Drawing.Size(26, 26);
      this.pxbInfo.TabIndex = 25;
      this.pxbInfo.TabStop = false;
      this.toolTip1.SetToolTip(this.pxbInfo, "Info about uploading tracks");
      this.pxbInfo.Click += new System.EventHandler(this.PxbInfoClick);
      // 
      // lblAlias
      // 
      this.lblAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblAlias.Location = new System.Drawing.Point(449, 306);
      this.lblAlias.Name = "lblAlias";
      this.lblAlias.Size = new System.Drawing.Size(117, 23);
      this.lblAlias.TabIndex = 21;
      this.lblAlias.Text = "??";
      // 
      // lblMyAlias
      // 
      this.lblMyAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMyAlias.AutoSize = true;
      this.lblMyAlias.Location = new System.Drawing.Point(449, 284);
      this.lblMyAlias.Name = "lblMyAlias";
      this.lblMyAlias.Size = new System.Drawing.Size(48, 13);
      this.lblMyAlias.TabIndex = 22;
      this.lblMyAlias.Text = "My alias:";
      // 
      // uploadTrack
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(591, 404);
      this.Controls.Add(this.pxbInfo);
      this.Controls.Add(this.chkCircular);
      this.Controls.Add(this.lblMyAlias);
      this.Controls.Add(this.lblAlias);
      this.Controls.Add(this.lblProgress);
      this.Controls.Add(this.pgbUpload);
      this.Controls.Add(this.pnlSuitable);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnUpload);
      this.Controls.Add(this.cmbGrade);
      this.Controls.Add(this.lblGrade);
      this.Controls.Add(this.txbDescription);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.txbTrackname);
      this.Controls.Add(this.lblTrackname);
      this.Controls.Add(this.gMapControlUpload);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(607, 443);
      this.Name = "uploadTrack";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Upload track to JustTrackzz";
      this.Shown += new System.EventHandler(this.UploadTrackShown);
      this.pnlSuitable.ResumeLayout(false);
      this.pnlSuitable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }

}
