namespace velmelix

{
	partial class  downloadTrack 
	{
		private System.ComponentModel.IContainer components;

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

        #region Windows Forms Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(downloadTrack));
            this.dgvSelectedTracks = new System.Windows.Forms.DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.pnlSuitable = new System.Windows.Forms.Panel();
            this.txbMaxLength = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUnitMax = new System.Windows.Forms.Label();
            this.chkCircular = new System.Windows.Forms.CheckBox();
            this.btnMe = new System.Windows.Forms.Button();
            this.chkGrade5 = new System.Windows.Forms.CheckBox();
            this.chkGrade4 = new System.Windows.Forms.CheckBox();
            this.lblRefNr = new System.Windows.Forms.Label();
            this.txbRefNr = new System.Windows.Forms.MaskedTextBox();
            this.chkOnlyArea = new System.Windows.Forms.CheckBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.lblNrOfTracks = new System.Windows.Forms.Label();
            this.chkBikeRoad = new System.Windows.Forms.CheckBox();
            this.chkGrade2 = new System.Windows.Forms.CheckBox();
            this.txbMinLength = new System.Windows.Forms.MaskedTextBox();
            this.txbDescription = new System.Windows.Forms.TextBox();
            this.chkGrade1 = new System.Windows.Forms.CheckBox();
            this.txbTrackName = new System.Windows.Forms.TextBox();
            this.lblSearchName = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblUse = new System.Windows.Forms.Label();
            this.chkGrade3 = new System.Windows.Forms.CheckBox();
            this.chkFoot = new System.Windows.Forms.CheckBox();
            this.chkBikeMountain = new System.Windows.Forms.CheckBox();
            this.chkCar = new System.Windows.Forms.CheckBox();
            this.chkSki = new System.Windows.Forms.CheckBox();
            this.txbAlias = new System.Windows.Forms.TextBox();
            this.chkBoat = new System.Windows.Forms.CheckBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.lblMinLength = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.gMapControlPreview = new GMap.NET.WindowsForms.GMapControl();
            this.pnlSuitableRes = new System.Windows.Forms.Panel();
            this.txbRefResult = new System.Windows.Forms.TextBox();
            this.lblRefResult = new System.Windows.Forms.Label();
            this.chkBikeRoadRes = new System.Windows.Forms.CheckBox();
            this.lblSuitable = new System.Windows.Forms.Label();
            this.chkFootRes = new System.Windows.Forms.CheckBox();
            this.txbUploader = new System.Windows.Forms.TextBox();
            this.lblUploader = new System.Windows.Forms.Label();
            this.chkBikeMountainRes = new System.Windows.Forms.CheckBox();
            this.chkCarRes = new System.Windows.Forms.CheckBox();
            this.chkSkiRes = new System.Windows.Forms.CheckBox();
            this.chkBoatRes = new System.Windows.Forms.CheckBox();
            this.txbLength = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.txbGradeRes = new System.Windows.Forms.TextBox();
            this.lblUnitRes = new System.Windows.Forms.Label();
            this.lblGradeRes = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.chkZoom = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedTracks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.pnlSuitable.SuspendLayout();
            this.pnlSuitableRes.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvSelectedTracks
            // 
            this.dgvSelectedTracks.AllowUserToAddRows = false;
            this.dgvSelectedTracks.AllowUserToDeleteRows = false;
            this.dgvSelectedTracks.AllowUserToResizeRows = false;
            this.dgvSelectedTracks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSelectedTracks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvSelectedTracks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelectedTracks.Location = new System.Drawing.Point(132, 80);
            this.dgvSelectedTracks.MultiSelect = false;
            this.dgvSelectedTracks.Name = "dgvSelectedTracks";
            this.dgvSelectedTracks.ReadOnly = true;
            this.dgvSelectedTracks.RowHeadersVisible = false;
            this.dgvSelectedTracks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSelectedTracks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelectedTracks.Size = new System.Drawing.Size(327, 268);
            this.dgvSelectedTracks.TabIndex = 0;
            this.dgvSelectedTracks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSelectedTracksCellClick);
            this.dgvSelectedTracks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSelectedTracksCellDoubleClick);
            this.dgvSelectedTracks.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvSelectedTracksCellMouseClick);
            // 
            // pnlSuitable
            // 
            this.pnlSuitable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSuitable.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlSuitable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSuitable.Controls.Add(this.txbMaxLength);
            this.pnlSuitable.Controls.Add(this.label1);
            this.pnlSuitable.Controls.Add(this.lblUnitMax);
            this.pnlSuitable.Controls.Add(this.chkCircular);
            this.pnlSuitable.Controls.Add(this.btnMe);
            this.pnlSuitable.Controls.Add(this.chkGrade5);
            this.pnlSuitable.Controls.Add(this.chkGrade4);
            this.pnlSuitable.Controls.Add(this.lblRefNr);
            this.pnlSuitable.Controls.Add(this.txbRefNr);
            this.pnlSuitable.Controls.Add(this.chkOnlyArea);
            this.pnlSuitable.Controls.Add(this.lblGrade);
            this.pnlSuitable.Controls.Add(this.lblNrOfTracks);
            this.pnlSuitable.Controls.Add(this.chkBikeRoad);
            this.pnlSuitable.Controls.Add(this.chkGrade2);
            this.pnlSuitable.Controls.Add(this.txbMinLength);
            this.pnlSuitable.Controls.Add(this.txbDescription);
            this.pnlSuitable.Controls.Add(this.chkGrade1);
            this.pnlSuitable.Controls.Add(this.txbTrackName);
            this.pnlSuitable.Controls.Add(this.lblSearchName);
            this.pnlSuitable.Controls.Add(this.btnSearch);
            this.pnlSuitable.Controls.Add(this.lblUse);
            this.pnlSuitable.Controls.Add(this.chkGrade3);
            this.pnlSuitable.Controls.Add(this.dgvSelectedTracks);
            this.pnlSuitable.Controls.Add(this.chkFoot);
            this.pnlSuitable.Controls.Add(this.chkBikeMountain);
            this.pnlSuitable.Controls.Add(this.chkCar);
            this.pnlSuitable.Controls.Add(this.chkSki);
            this.pnlSuitable.Controls.Add(this.txbAlias);
            this.pnlSuitable.Controls.Add(this.chkBoat);
            this.pnlSuitable.Controls.Add(this.lblAlias);
            this.pnlSuitable.Controls.Add(this.lblMinLength);
            this.pnlSuitable.Controls.Add(this.lblUnit);
            this.pnlSuitable.Location = new System.Drawing.Point(8, 5);
            this.pnlSuitable.MinimumSize = new System.Drawing.Size(405, 405);
            this.pnlSuitable.Name = "pnlSuitable";
            this.pnlSuitable.Size = new System.Drawing.Size(466, 427);
            this.pnlSuitable.TabIndex = 17;
            // 
            // txbMaxLength
            // 
            this.txbMaxLength.Location = new System.Drawing.Point(64, 180);
            this.txbMaxLength.Mask = "####";
            this.txbMaxLength.Name = "txbMaxLength";
            this.txbMaxLength.PromptChar = ' ';
            this.txbMaxLength.Size = new System.Drawing.Size(34, 20);
            this.txbMaxLength.TabIndex = 56;
            this.txbMaxLength.Text = "1000";
            this.txbMaxLength.Click += new System.EventHandler(this.TxbMaxLengthClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "Max. length";
            // 
            // lblUnitMax
            // 
            this.lblUnitMax.AutoSize = true;
            this.lblUnitMax.Location = new System.Drawing.Point(104, 183);
            this.lblUnitMax.Name = "lblUnitMax";
            this.lblUnitMax.Size = new System.Drawing.Size(24, 13);
            this.lblUnitMax.TabIndex = 55;
            this.lblUnitMax.Text = "km.";
            // 
            // chkCircular
            // 
            this.chkCircular.AutoSize = true;
            this.chkCircular.Location = new System.Drawing.Point(7, 204);
            this.chkCircular.Name = "chkCircular";
            this.chkCircular.Size = new System.Drawing.Size(116, 17);
            this.chkCircular.TabIndex = 53;
            this.chkCircular.Text = "Only circular tracks";
            this.chkCircular.UseVisualStyleBackColor = true;
            this.chkCircular.CheckedChanged += new System.EventHandler(this.ChkCircularCheckedChanged);
            // 
            // btnMe
            // 
            this.btnMe.AutoSize = true;
            this.btnMe.Location = new System.Drawing.Point(354, 52);
            this.btnMe.Name = "btnMe";
            this.btnMe.Size = new System.Drawing.Size(32, 23);
            this.btnMe.TabIndex = 52;
            this.btnMe.Text = "Me";
            this.btnMe.UseVisualStyleBackColor = true;
            this.btnMe.Click += new System.EventHandler(this.BtnMeClick);
            // 
            // chkGrade5
            // 
            this.chkGrade5.AutoSize = true;
            this.chkGrade5.Checked = true;
            this.chkGrade5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrade5.Location = new System.Drawing.Point(8, 311);
            this.chkGrade5.Name = "chkGrade5";
            this.chkGrade5.Size = new System.Drawing.Size(105, 17);
            this.chkGrade5.TabIndex = 51;
            this.chkGrade5.Text = "5 Difficult, climbs";
            this.chkGrade5.UseVisualStyleBackColor = true;
            this.chkGrade5.CheckedChanged += new System.EventHandler(this.ChkGrade5CheckedChanged);
            // 
            // chkGrade4
            // 
            this.chkGrade4.AutoSize = true;
            this.chkGrade4.Checked = true;
            this.chkGrade4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrade4.Location = new System.Drawing.Point(8, 294);
            this.chkGrade4.Name = "chkGrade4";
            this.chkGrade4.Size = new System.Drawing.Size(96, 17);
            this.chkGrade4.TabIndex = 50;
            this.chkGrade4.Text = "4 Steep slopes";
            this.chkGrade4.UseVisualStyleBackColor = true;
            this.chkGrade4.CheckedChanged += new System.EventHandler(this.ChkGrade4CheckedChanged);
            // 
            // lblRefNr
            // 
            this.lblRefNr.AutoSize = true;
            this.lblRefNr.Location = new System.Drawing.Point(2, 401);
            this.lblRefNr.Name = "lblRefNr";
            this.lblRefNr.Size = new System.Drawing.Size(42, 13);
            this.lblRefNr.TabIndex = 49;
            this.lblRefNr.Text = "Ref. nr.";
            // 
            // txbRefNr
            // 
            this.txbRefNr.Location = new System.Drawing.Point(47, 398);
            this.txbRefNr.Mask = "#####";
            this.txbRefNr.Name = "txbRefNr";
            this.txbRefNr.PromptChar = ' ';
            this.txbRefNr.Size = new System.Drawing.Size(57, 20);
            this.txbRefNr.TabIndex = 48;
            this.txbRefNr.Click += new System.EventHandler(this.TxbRefNrClick);
            // 
            // chkOnlyArea
            // 
            this.chkOnlyArea.AutoSize = true;
            this.chkOnlyArea.Checked = true;
            this.chkOnlyArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyArea.Location = new System.Drawing.Point(150, 7);
            this.chkOnlyArea.Name = "chkOnlyArea";
            this.chkOnlyArea.Size = new System.Drawing.Size(172, 17);
            this.chkOnlyArea.TabIndex = 47;
            this.chkOnlyArea.Text = "Search only in visible map area";
            this.chkOnlyArea.UseVisualStyleBackColor = true;
            this.chkOnlyArea.CheckedChanged += new System.EventHandler(this.ChkOnlyAreaCheckedChanged);
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrade.Location = new System.Drawing.Point(5, 227);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(41, 13);
            this.lblGrade.TabIndex = 21;
            this.lblGrade.Text = "Grade";
            // 
            // lblNrOfTracks
            // 
            this.lblNrOfTracks.Location = new System.Drawing.Point(14, 375);
            this.lblNrOfTracks.Name = "lblNrOfTracks";
            this.lblNrOfTracks.Size = new System.Drawing.Size(90, 19);
            this.lblNrOfTracks.TabIndex = 41;
            // 
            // chkBikeRoad
            // 
            this.chkBikeRoad.AutoSize = true;
            this.chkBikeRoad.Checked = true;
            this.chkBikeRoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBikeRoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBikeRoad.Location = new System.Drawing.Point(14, 51);
            this.chkBikeRoad.Name = "chkBikeRoad";
            this.chkBikeRoad.Size = new System.Drawing.Size(90, 17);
            this.chkBikeRoad.TabIndex = 8;
            this.chkBikeRoad.Text = "Bicycle (road)";
            this.chkBikeRoad.UseVisualStyleBackColor = true;
            this.chkBikeRoad.CheckedChanged += new System.EventHandler(this.ChkBikeRoadCheckedChanged);
            // 
            // chkGrade2
            // 
            this.chkGrade2.AutoSize = true;
            this.chkGrade2.Checked = true;
            this.chkGrade2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrade2.Location = new System.Drawing.Point(8, 260);
            this.chkGrade2.Name = "chkGrade2";
            this.chkGrade2.Size = new System.Drawing.Size(122, 17);
            this.chkGrade2.TabIndex = 23;
            this.chkGrade2.Text = "2 Easy, some slopes";
            this.chkGrade2.UseVisualStyleBackColor = true;
            this.chkGrade2.CheckedChanged += new System.EventHandler(this.ChkGrade2CheckedChanged);
            // 
            // txbMinLength
            // 
            this.txbMinLength.Location = new System.Drawing.Point(64, 157);
            this.txbMinLength.Mask = "####";
            this.txbMinLength.Name = "txbMinLength";
            this.txbMinLength.PromptChar = ' ';
            this.txbMinLength.Size = new System.Drawing.Size(34, 20);
            this.txbMinLength.TabIndex = 46;
            this.txbMinLength.Text = "0";
            this.txbMinLength.Click += new System.EventHandler(this.TxbMinLengthClick);
            // 
            // txbDescription
            // 
            this.txbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDescription.BackColor = System.Drawing.Color.FloralWhite;
            this.txbDescription.Location = new System.Drawing.Point(129, 353);
            this.txbDescription.Multiline = true;
            this.txbDescription.Name = "txbDescription";
            this.txbDescription.ReadOnly = true;
            this.txbDescription.Size = new System.Drawing.Size(330, 67);
            this.txbDescription.TabIndex = 31;
            // 
            // chkGrade1
            // 
            this.chkGrade1.AutoSize = true;
            this.chkGrade1.Checked = true;
            this.chkGrade1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrade1.Location = new System.Drawing.Point(8, 243);
            this.chkGrade1.Name = "chkGrade1";
            this.chkGrade1.Size = new System.Drawing.Size(78, 17);
            this.chkGrade1.TabIndex = 22;
            this.chkGrade1.Text = "1 Easy, flat";
            this.chkGrade1.UseVisualStyleBackColor = true;
            this.chkGrade1.CheckedChanged += new System.EventHandler(this.ChkGrade1CheckedChanged);
            // 
            // txbTrackName
            // 
            this.txbTrackName.Location = new System.Drawing.Point(220, 30);
            this.txbTrackName.Name = "txbTrackName";
            this.txbTrackName.Size = new System.Drawing.Size(178, 20);
            this.txbTrackName.TabIndex = 39;
            // 
            // lblSearchName
            // 
            this.lblSearchName.AutoSize = true;
            this.lblSearchName.Location = new System.Drawing.Point(156, 33);
            this.lblSearchName.Name = "lblSearchName";
            this.lblSearchName.Size = new System.Drawing.Size(58, 13);
            this.lblSearchName.TabIndex = 38;
            this.lblSearchName.Text = "Track text:";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(14, 331);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 40);
            this.btnSearch.TabIndex = 27;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // lblUse
            // 
            this.lblUse.AutoSize = true;
            this.lblUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUse.Location = new System.Drawing.Point(9, 12);
            this.lblUse.Name = "lblUse";
            this.lblUse.Size = new System.Drawing.Size(109, 13);
            this.lblUse.TabIndex = 15;
            this.lblUse.Text = "Search tracks for:";
            // 
            // chkGrade3
            // 
            this.chkGrade3.AutoSize = true;
            this.chkGrade3.Checked = true;
            this.chkGrade3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrade3.Location = new System.Drawing.Point(8, 277);
            this.chkGrade3.Name = "chkGrade3";
            this.chkGrade3.Size = new System.Drawing.Size(103, 17);
            this.chkGrade3.TabIndex = 24;
            this.chkGrade3.Text = "3 Moderate, hilly";
            this.chkGrade3.UseVisualStyleBackColor = true;
            this.chkGrade3.CheckedChanged += new System.EventHandler(this.ChkGrade3CheckedChanged);
            // 
            // chkFoot
            // 
            this.chkFoot.AutoSize = true;
            this.chkFoot.Checked = true;
            this.chkFoot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFoot.Location = new System.Drawing.Point(14, 30);
            this.chkFoot.Name = "chkFoot";
            this.chkFoot.Size = new System.Drawing.Size(56, 17);
            this.chkFoot.TabIndex = 7;
            this.chkFoot.Text = "Hiking";
            this.chkFoot.UseVisualStyleBackColor = true;
            this.chkFoot.CheckedChanged += new System.EventHandler(this.ChkFootCheckedChanged);
            // 
            // chkBikeMountain
            // 
            this.chkBikeMountain.AutoSize = true;
            this.chkBikeMountain.Checked = true;
            this.chkBikeMountain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBikeMountain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBikeMountain.Location = new System.Drawing.Point(14, 72);
            this.chkBikeMountain.Name = "chkBikeMountain";
            this.chkBikeMountain.Size = new System.Drawing.Size(105, 17);
            this.chkBikeMountain.TabIndex = 9;
            this.chkBikeMountain.Text = "Bicycle (off-road)";
            this.chkBikeMountain.UseVisualStyleBackColor = true;
            this.chkBikeMountain.CheckedChanged += new System.EventHandler(this.ChkBikeMountainCheckedChanged);
            // 
            // chkCar
            // 
            this.chkCar.AutoSize = true;
            this.chkCar.Checked = true;
            this.chkCar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCar.Location = new System.Drawing.Point(14, 93);
            this.chkCar.Name = "chkCar";
            this.chkCar.Size = new System.Drawing.Size(42, 17);
            this.chkCar.TabIndex = 10;
            this.chkCar.Text = "Car";
            this.chkCar.UseVisualStyleBackColor = true;
            this.chkCar.CheckedChanged += new System.EventHandler(this.ChkCarCheckedChanged);
            // 
            // chkSki
            // 
            this.chkSki.AutoSize = true;
            this.chkSki.Checked = true;
            this.chkSki.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSki.Location = new System.Drawing.Point(14, 135);
            this.chkSki.Name = "chkSki";
            this.chkSki.Size = new System.Drawing.Size(41, 17);
            this.chkSki.TabIndex = 12;
            this.chkSki.Text = "Ski";
            this.chkSki.UseVisualStyleBackColor = true;
            this.chkSki.CheckedChanged += new System.EventHandler(this.ChkSkiCheckedChanged);
            // 
            // txbAlias
            // 
            this.txbAlias.Location = new System.Drawing.Point(220, 54);
            this.txbAlias.Name = "txbAlias";
            this.txbAlias.Size = new System.Drawing.Size(128, 20);
            this.txbAlias.TabIndex = 26;
            // 
            // chkBoat
            // 
            this.chkBoat.AutoSize = true;
            this.chkBoat.Checked = true;
            this.chkBoat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoat.Location = new System.Drawing.Point(14, 114);
            this.chkBoat.Name = "chkBoat";
            this.chkBoat.Size = new System.Drawing.Size(48, 17);
            this.chkBoat.TabIndex = 11;
            this.chkBoat.Text = "Boat";
            this.chkBoat.UseVisualStyleBackColor = true;
            this.chkBoat.CheckedChanged += new System.EventHandler(this.ChkBoatCheckedChanged);
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(147, 57);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(70, 13);
            this.lblAlias.TabIndex = 25;
            this.lblAlias.Text = "Uploaded by:";
            // 
            // lblMinLength
            // 
            this.lblMinLength.AutoSize = true;
            this.lblMinLength.Location = new System.Drawing.Point(2, 161);
            this.lblMinLength.Name = "lblMinLength";
            this.lblMinLength.Size = new System.Drawing.Size(59, 13);
            this.lblMinLength.TabIndex = 18;
            this.lblMinLength.Text = "Min. length";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(104, 160);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(24, 13);
            this.lblUnit.TabIndex = 20;
            this.lblUnit.Text = "km.";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(496, 377);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 26);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // gMapControlPreview
            // 
            this.gMapControlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gMapControlPreview.Bearing = 0F;
            this.gMapControlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gMapControlPreview.CanDragMap = true;
            this.gMapControlPreview.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMapControlPreview.GrayScaleMode = false;
            this.gMapControlPreview.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.gMapControlPreview.LevelsKeepInMemmory = 5;
            this.gMapControlPreview.Location = new System.Drawing.Point(618, 5);
            this.gMapControlPreview.MarkersEnabled = true;
            this.gMapControlPreview.MaxZoom = 22;
            this.gMapControlPreview.MinZoom = 4;
            this.gMapControlPreview.MouseWheelZoomEnabled = true;
            this.gMapControlPreview.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.gMapControlPreview.Name = "gMapControlPreview";
            this.gMapControlPreview.NegativeMode = false;
            this.gMapControlPreview.PolygonsEnabled = true;
            this.gMapControlPreview.RetryLoadTile = 0;
            this.gMapControlPreview.RoutesEnabled = true;
            this.gMapControlPreview.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMapControlPreview.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMapControlPreview.ShowTileGridLines = false;
            this.gMapControlPreview.Size = new System.Drawing.Size(350, 372);
            this.gMapControlPreview.TabIndex = 30;
            this.gMapControlPreview.Zoom = 10D;
            this.gMapControlPreview.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.GMapControlPreviewOnMapZoomChanged);
            this.gMapControlPreview.Enter += new System.EventHandler(this.GMapControlPreviewEnter);
            this.gMapControlPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GMapControlPreviewMouseDown);
            this.gMapControlPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMapControlPreviewMouseUp);
            // 
            // pnlSuitableRes
            // 
            this.pnlSuitableRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSuitableRes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSuitableRes.Controls.Add(this.txbRefResult);
            this.pnlSuitableRes.Controls.Add(this.lblRefResult);
            this.pnlSuitableRes.Controls.Add(this.chkBikeRoadRes);
            this.pnlSuitableRes.Controls.Add(this.lblSuitable);
            this.pnlSuitableRes.Controls.Add(this.chkFootRes);
            this.pnlSuitableRes.Controls.Add(this.txbUploader);
            this.pnlSuitableRes.Controls.Add(this.lblUploader);
            this.pnlSuitableRes.Controls.Add(this.chkBikeMountainRes);
            this.pnlSuitableRes.Controls.Add(this.chkCarRes);
            this.pnlSuitableRes.Controls.Add(this.chkSkiRes);
            this.pnlSuitableRes.Controls.Add(this.chkBoatRes);
            this.pnlSuitableRes.Controls.Add(this.txbLength);
            this.pnlSuitableRes.Controls.Add(this.lblLength);
            this.pnlSuitableRes.Controls.Add(this.txbGradeRes);
            this.pnlSuitableRes.Controls.Add(this.lblUnitRes);
            this.pnlSuitableRes.Controls.Add(this.lblGradeRes);
            this.pnlSuitableRes.Location = new System.Drawing.Point(480, 5);
            this.pnlSuitableRes.Name = "pnlSuitableRes";
            this.pnlSuitableRes.Size = new System.Drawing.Size(135, 274);
            this.pnlSuitableRes.TabIndex = 32;
            // 
            // txbRefResult
            // 
            this.txbRefResult.BackColor = System.Drawing.Color.FloralWhite;
            this.txbRefResult.Location = new System.Drawing.Point(51, 210);
            this.txbRefResult.Name = "txbRefResult";
            this.txbRefResult.ReadOnly = true;
            this.txbRefResult.Size = new System.Drawing.Size(71, 20);
            this.txbRefResult.TabIndex = 51;
            // 
            // lblRefResult
            // 
            this.lblRefResult.AutoSize = true;
            this.lblRefResult.Location = new System.Drawing.Point(24, 213);
            this.lblRefResult.Name = "lblRefResult";
            this.lblRefResult.Size = new System.Drawing.Size(24, 13);
            this.lblRefResult.TabIndex = 50;
            this.lblRefResult.Text = "Ref";
            // 
            // chkBikeRoadRes
            // 
            this.chkBikeRoadRes.AutoCheck = false;
            this.chkBikeRoadRes.AutoSize = true;
            this.chkBikeRoadRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBikeRoadRes.Location = new System.Drawing.Point(14, 48);
            this.chkBikeRoadRes.Name = "chkBikeRoadRes";
            this.chkBikeRoadRes.Size = new System.Drawing.Size(90, 17);
            this.chkBikeRoadRes.TabIndex = 8;
            this.chkBikeRoadRes.Text = "Bicycle (road)";
            this.chkBikeRoadRes.UseVisualStyleBackColor = true;
            // 
            // lblSuitable
            // 
            this.lblSuitable.AutoSize = true;
            this.lblSuitable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuitable.Location = new System.Drawing.Point(22, 5);
            this.lblSuitable.Name = "lblSuitable";
            this.lblSuitable.Size = new System.Drawing.Size(94, 13);
            this.lblSuitable.TabIndex = 15;
            this.lblSuitable.Text = "Selected track:";
            // 
            // chkFootRes
            // 
            this.chkFootRes.AutoCheck = false;
            this.chkFootRes.AutoSize = true;
            this.chkFootRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFootRes.Location = new System.Drawing.Point(14, 27);
            this.chkFootRes.Name = "chkFootRes";
            this.chkFootRes.Size = new System.Drawing.Size(56, 17);
            this.chkFootRes.TabIndex = 7;
            this.chkFootRes.Text = "Hiking";
            this.chkFootRes.UseVisualStyleBackColor = true;
            // 
            // txbUploader
            // 
            this.txbUploader.BackColor = System.Drawing.Color.FloralWhite;
            this.txbUploader.Location = new System.Drawing.Point(14, 249);
            this.txbUploader.Name = "txbUploader";
            this.txbUploader.ReadOnly = true;
            this.txbUploader.Size = new System.Drawing.Size(100, 20);
            this.txbUploader.TabIndex = 43;
            // 
            // lblUploader
            // 
            this.lblUploader.AutoSize = true;
            this.lblUploader.Location = new System.Drawing.Point(14, 233);
            this.lblUploader.Name = "lblUploader";
            this.lblUploader.Size = new System.Drawing.Size(70, 13);
            this.lblUploader.TabIndex = 42;
            this.lblUploader.Text = "Uploaded by:";
            // 
            // chkBikeMountainRes
            // 
            this.chkBikeMountainRes.AutoCheck = false;
            this.chkBikeMountainRes.AutoSize = true;
            this.chkBikeMountainRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBikeMountainRes.Location = new System.Drawing.Point(14, 69);
            this.chkBikeMountainRes.Name = "chkBikeMountainRes";
            this.chkBikeMountainRes.Size = new System.Drawing.Size(105, 17);
            this.chkBikeMountainRes.TabIndex = 9;
            this.chkBikeMountainRes.Text = "Bicycle (off-road)";
            this.chkBikeMountainRes.UseVisualStyleBackColor = true;
            // 
            // chkCarRes
            // 
            this.chkCarRes.AutoCheck = false;
            this.chkCarRes.AutoSize = true;
            this.chkCarRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCarRes.Location = new System.Drawing.Point(14, 90);
            this.chkCarRes.Name = "chkCarRes";
            this.chkCarRes.Size = new System.Drawing.Size(42, 17);
            this.chkCarRes.TabIndex = 10;
            this.chkCarRes.Text = "Car";
            this.chkCarRes.UseVisualStyleBackColor = true;
            // 
            // chkSkiRes
            // 
            this.chkSkiRes.AutoCheck = false;
            this.chkSkiRes.AutoSize = true;
            this.chkSkiRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSkiRes.Location = new System.Drawing.Point(14, 132);
            this.chkSkiRes.Name = "chkSkiRes";
            this.chkSkiRes.Size = new System.Drawing.Size(41, 17);
            this.chkSkiRes.TabIndex = 12;
            this.chkSkiRes.Text = "Ski";
            this.chkSkiRes.UseVisualStyleBackColor = true;
            // 
            // chkBoatRes
            // 
            this.chkBoatRes.AutoCheck = false;
            this.chkBoatRes.AutoSize = true;
            this.chkBoatRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoatRes.Location = new System.Drawing.Point(14, 111);
            this.chkBoatRes.Name = "chkBoatRes";
            this.chkBoatRes.Size = new System.Drawing.Size(48, 17);
            this.chkBoatRes.TabIndex = 11;
            this.chkBoatRes.Text = "Boat";
            this.chkBoatRes.UseVisualStyleBackColor = true;
            // 
            // txbLength
            // 
            this.txbLength.BackColor = System.Drawing.Color.FloralWhite;
            this.txbLength.Location = new System.Drawing.Point(51, 156);
            this.txbLength.Name = "txbLength";
            this.txbLength.ReadOnly = true;
            this.txbLength.Size = new System.Drawing.Size(41, 20);
            this.txbLength.TabIndex = 34;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(8, 159);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(40, 13);
            this.lblLength.TabIndex = 33;
            this.lblLength.Text = "Length";
            // 
            // txbGradeRes
            // 
            this.txbGradeRes.BackColor = System.Drawing.Color.FloralWhite;
            this.txbGradeRes.Location = new System.Drawing.Point(51, 183);
            this.txbGradeRes.Name = "txbGradeRes";
            this.txbGradeRes.ReadOnly = true;
            this.txbGradeRes.Size = new System.Drawing.Size(71, 20);
            this.txbGradeRes.TabIndex = 37;
            // 
            // lblUnitRes
            // 
            this.lblUnitRes.AutoSize = true;
            this.lblUnitRes.Location = new System.Drawing.Point(98, 159);
            this.lblUnitRes.Name = "lblUnitRes";
            this.lblUnitRes.Size = new System.Drawing.Size(24, 13);
            this.lblUnitRes.TabIndex = 35;
            this.lblUnitRes.Text = "km.";
            // 
            // lblGradeRes
            // 
            this.lblGradeRes.AutoSize = true;
            this.lblGradeRes.Location = new System.Drawing.Point(12, 186);
            this.lblGradeRes.Name = "lblGradeRes";
            this.lblGradeRes.Size = new System.Drawing.Size(36, 13);
            this.lblGradeRes.TabIndex = 36;
            this.lblGradeRes.Text = "Grade";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.Location = new System.Drawing.Point(494, 316);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(105, 39);
            this.btnOpen.TabIndex = 40;
            this.btnOpen.Text = "Open track";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.BtnOpenClick);
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgress.BackColor = System.Drawing.Color.Yellow;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.ForeColor = System.Drawing.Color.Black;
            this.lblProgress.Location = new System.Drawing.Point(479, 284);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(135, 17);
            this.lblProgress.TabIndex = 45;
            this.lblProgress.Visible = false;
            // 
            // chkZoom
            // 
            this.chkZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkZoom.AutoSize = true;
            this.chkZoom.Location = new System.Drawing.Point(676, 381);
            this.chkZoom.Name = "chkZoom";
            this.chkZoom.Size = new System.Drawing.Size(169, 17);
            this.chkZoom.TabIndex = 46;
            this.chkZoom.Text = "Zoom and center map to track";
            this.chkZoom.UseVisualStyleBackColor = true;
            this.chkZoom.CheckedChanged += new System.EventHandler(this.ChkZoomCheckedChanged);
            // 
            // downloadTrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(982, 444);
            this.Controls.Add(this.chkZoom);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.pnlSuitableRes);
            this.Controls.Add(this.gMapControlPreview);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlSuitable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(990, 482);
            this.Name = "downloadTrack";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search tracks in JustTrackzz";
            this.Shown += new System.EventHandler(this.DownloadTrackShown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedTracks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.pnlSuitable.ResumeLayout(false);
            this.pnlSuitable.PerformLayout();
            this.pnlSuitableRes.ResumeLayout(false);
            this.pnlSuitableRes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblUnitMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txbMaxLength;
        private System.Windows.Forms.CheckBox chkCircular;
        private System.Windows.Forms.Button btnMe;
        private System.Windows.Forms.CheckBox chkGrade5;
        private System.Windows.Forms.CheckBox chkGrade4;
        private System.Windows.Forms.TextBox txbRefResult;
        private System.Windows.Forms.Label lblRefResult;
        private System.Windows.Forms.Label lblRefNr;
        private System.Windows.Forms.MaskedTextBox txbRefNr;
        private System.Windows.Forms.CheckBox chkZoom;
        private System.Windows.Forms.CheckBox chkOnlyArea;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.TextBox txbUploader;
        private System.Windows.Forms.Label lblUploader;
        private System.Windows.Forms.Label lblNrOfTracks;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TextBox txbTrackName;
        private System.Windows.Forms.Label lblSearchName;
        private System.Windows.Forms.TextBox txbGradeRes;
        private System.Windows.Forms.Label lblGradeRes;
        private System.Windows.Forms.Label lblUnitRes;
        private System.Windows.Forms.TextBox txbLength;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.CheckBox chkBoatRes;
        private System.Windows.Forms.CheckBox chkSkiRes;
        private System.Windows.Forms.CheckBox chkCarRes;
        private System.Windows.Forms.CheckBox chkBikeMountainRes;
        private System.Windows.Forms.CheckBox chkFootRes;
        private System.Windows.Forms.Label lblSuitable;
        private System.Windows.Forms.CheckBox chkBikeRoadRes;
        private System.Windows.Forms.Panel pnlSuitableRes;
		private System.Windows.Forms.TextBox txbDescription;
		private GMap.NET.WindowsForms.GMapControl gMapControlPreview;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TextBox txbAlias;
		private System.Windows.Forms.Label lblAlias;
		private System.Windows.Forms.CheckBox chkGrade3;
		private System.Windows.Forms.CheckBox chkGrade2;
		private System.Windows.Forms.CheckBox chkGrade1;
		private System.Windows.Forms.Label lblGrade;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.MaskedTextBox txbMinLength;
		private System.Windows.Forms.Label lblMinLength;
		private System.Windows.Forms.CheckBox chkBoat;
		private System.Windows.Forms.CheckBox chkSki;
		private System.Windows.Forms.CheckBox chkCar;
		private System.Windows.Forms.CheckBox chkBikeMountain;
		private System.Windows.Forms.CheckBox chkFoot;
		private System.Windows.Forms.Label lblUse;
		private System.Windows.Forms.CheckBox chkBikeRoad;
		private System.Windows.Forms.Panel pnlSuitable;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.DataGridView dgvSelectedTracks;
		#endregion
	}
}
