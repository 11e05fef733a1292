namespace velmelix
{
	partial class streetviewSavePicture
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Timer tmrMessage;
		private System.Windows.Forms.PictureBox pxbColor;
		private System.Windows.Forms.Label lblPenColor;
		private System.Windows.Forms.ComboBox cmbPenWidth;
		private System.Windows.Forms.Label lblPenWidth;
		private System.Windows.Forms.TextBox txbComment;
		private System.Windows.Forms.Label lblSaveName;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.TextBox txbFileName;
		private System.Windows.Forms.PictureBox pxbPicture;
		private testForms.RoSwitch chkAddLocation;
		private testForms.RoSwitch chkDraw;
		private testForms.RoSwitch chkAddText;
		private QuaneLio.RoButton btnCancel;
		private QuaneLio.RoButton btnRemoveLines;
		private QuaneLio.RoButton btnOk;
		private QuaneLio.RoButton btnPrint;
		private QuaneLio.RoLabel lblHowTo;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(streetviewSavePicture));
			System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
			this.pxbPicture = new System.Windows.Forms.PictureBox();
			this.txbFileName = new System.Windows.Forms.TextBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.lblSaveName = new System.Windows.Forms.Label();
			this.txbComment = new System.Windows.Forms.TextBox();
			this.lblPenWidth = new System.Windows.Forms.Label();
			this.cmbPenWidth = new System.Windows.Forms.ComboBox();
			this.lblPenColor = new System.Windows.Forms.Label();
			this.pxbColor = new System.Windows.Forms.PictureBox();
			this.tmrMessage = new System.Windows.Forms.Timer(this.components);
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblHowTo = new QuaneLio.RoLabel();
			this.btnPrint = new QuaneLio.RoButton();
			this.btnOk = new QuaneLio.RoButton();
			this.btnRemoveLines = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			this.chkAddText = new testForms.RoSwitch();
			this.chkDraw = new testForms.RoSwitch();
			this.chkAddLocation = new testForms.RoSwitch();
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbColor)).BeginInit();
			this.SuspendLayout();
			// 
			// pxbPicture
			// 
			this.pxbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pxbPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pxbPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pxbPicture.Location = new System.Drawing.Point(0, 0);
			this.pxbPicture.Name = "pxbPicture";
			this.pxbPicture.Size = new System.Drawing.Size(423, 302);
			this.pxbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pxbPicture.TabIndex = 2;
			this.pxbPicture.TabStop = false;
			this.pxbPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PxbPictureMouseDown);
			this.pxbPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PxbPictureMouseMove);
			this.pxbPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PxbPictureMouseUp);
			// 
			// txbFileName
			// 
			this.txbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txbFileName.Location = new System.Drawing.Point(430, 213);
			this.txbFileName.Name = "txbFileName";
			this.txbFileName.Size = new System.Drawing.Size(229, 20);
			this.txbFileName.TabIndex = 23;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectFile.AutoSize = true;
			this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
			this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSelectFile.Location = new System.Drawing.Point(665, 211);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(37, 22);
			this.btnSelectFile.TabIndex = 24;
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
			// 
			// lblSaveName
			// 
			this.lblSaveName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSaveName.AutoSize = true;
			this.lblSaveName.Location = new System.Drawing.Point(430, 196);
			this.lblSaveName.Name = "lblSaveName";
			this.lblSaveName.Size = new System.Drawing.Size(60, 13);
			this.lblSaveName.TabIndex = 25;
			this.lblSaveName.Text = "Save to file";
			// 
			// txbComment
			// 
			this.txbComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txbComment.Enabled = false;
			this.txbComment.Location = new System.Drawing.Point(430, 90);
			this.txbComment.Multiline = true;
			this.txbComment.Name = "txbComment";
			this.txbComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbComment.Size = new System.Drawing.Size(272, 60);
			this.txbComment.TabIndex = 26;
			this.txbComment.TextChanged += new System.EventHandler(this.TxbCommentTextChanged);
			// 
			// lblPenWidth
			// 
			this.lblPenWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPenWidth.AutoSize = true;
			this.lblPenWidth.Location = new System.Drawing.Point(544, 10);
			this.lblPenWidth.Name = "lblPenWidth";
			this.lblPenWidth.Size = new System.Drawing.Size(35, 13);
			this.lblPenWidth.TabIndex = 31;
			this.lblPenWidth.Text = "Width";
			this.lblPenWidth.Visible = false;
			// 
			// cmbPenWidth
			// 
			this.cmbPenWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPenWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPenWidth.FormattingEnabled = true;
			this.cmbPenWidth.Items.AddRange(new object[] {
			"2",
			"3",
			"4",
			"5",
			"6",
			"8",
			"10",
			"12"});
			this.cmbPenWidth.Location = new System.Drawing.Point(585, 7);
			this.cmbPenWidth.Name = "cmbPenWidth";
			this.cmbPenWidth.Size = new System.Drawing.Size(42, 21);
			this.cmbPenWidth.TabIndex = 32;
			this.cmbPenWidth.Visible = false;
			this.cmbPenWidth.SelectedIndexChanged += new System.EventHandler(this.CmbPenWidthSelectedIndexChanged);
			// 
			// lblPenColor
			// 
			this.lblPenColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPenColor.AutoSize = true;
			this.lblPenColor.Location = new System.Drawing.Point(641, 10);
			this.lblPenColor.Name = "lblPenColor";
			this.lblPenColor.Size = new System.Drawing.Size(31, 13);
			this.lblPenColor.TabIndex = 33;
			this.lblPenColor.Text = "Color";
			this.lblPenColor.Visible = false;
			// 
			// pxbColor
			// 
			this.pxbColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pxbColor.BackColor = System.Drawing.Color.Transparent;
			this.pxbColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pxbColor.Location = new System.Drawing.Point(678, 4);
			this.pxbColor.Name = "pxbColor";
			this.pxbColor.Size = new System.Drawing.Size(24, 24);
			this.pxbColor.TabIndex = 34;
			this.pxbColor.TabStop = false;
			this.pxbColor.Visible = false;
			this.pxbColor.Click += new System.EventHandler(this.PxbColorClick);
			// 
			// tmrMessage
			// 
			this.tmrMessage.Interval = 2000;
			this.tmrMessage.Tick += new System.EventHandler(this.TmrMessageTick);
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(442, 273);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(209, 23);
			this.lblMessage.TabIndex = 37;
			this.lblMessage.Text = "?";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblMessage.Visible = false;
			// 
			// lblHowTo
			// 
			this.lblHowTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHowTo.BackColor = System.Drawing.Color.LemonChiffon;
			this.lblHowTo.BorderColor = System.Drawing.Color.Gray;
			this.lblHowTo.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.lblHowTo.BorderWidth = 2;
			this.lblHowTo.CornerRadius = 7;
			graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.lblHowTo.GraphPath = graphicsPath1;
			this.lblHowTo.Location = new System.Drawing.Point(430, 34);
			this.lblHowTo.Name = "lblHowTo";
			this.lblHowTo.Padding = new System.Windows.Forms.Padding(2, 0, 8, 4);
			this.lblHowTo.Size = new System.Drawing.Size(217, 21);
			this.lblHowTo.Style = QuaneLio.RoLabel.Styles.RoundCaps;
			this.lblHowTo.TabIndex = 133;
			this.lblHowTo.Text = "Press left mouse button and drag to draw ";
			this.lblHowTo.TextAlignmentHozontal = System.Drawing.StringAlignment.Near;
			this.lblHowTo.Visible = false;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.AutoSizeFont = false;
			this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnPrint.BackImageScale = 100F;
			this.btnPrint.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnPrint.BorderWidth = 2;
			this.btnPrint.CornerRadius = 8;
			this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnPrint.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnPrint.FocussedBorderWidth = 2;
			this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.ForeColor = System.Drawing.Color.White;
			this.btnPrint.Location = new System.Drawing.Point(526, 246);
			this.btnPrint.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnPrint.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnPrint.MouseOverBorderWidth = 2;
			this.btnPrint.MouseOverForeColor = System.Drawing.Color.White;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(76, 23);
			this.btnPrint.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnPrint.TabIndex = 132;
			this.btnPrint.TemplateButton = null;
			this.btnPrint.Text = "Print";
			this.btnPrint.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnPrint.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnPrint.Transparency = 255;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
			this.btnOk.Location = new System.Drawing.Point(430, 246);
			this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 23);
			this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOk.TabIndex = 131;
			this.btnOk.TemplateButton = null;
			this.btnOk.Text = "Save";
			this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOk.Transparency = 255;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnRemoveLines
			// 
			this.btnRemoveLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveLines.AutoSizeFont = false;
			this.btnRemoveLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRemoveLines.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnRemoveLines.BackImageScale = 100F;
			this.btnRemoveLines.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnRemoveLines.BorderWidth = 2;
			this.btnRemoveLines.CornerRadius = 8;
			this.btnRemoveLines.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnRemoveLines.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemoveLines.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRemoveLines.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnRemoveLines.FocussedBorderWidth = 2;
			this.btnRemoveLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemoveLines.ForeColor = System.Drawing.Color.White;
			this.btnRemoveLines.Location = new System.Drawing.Point(590, 61);
			this.btnRemoveLines.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnRemoveLines.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnRemoveLines.MouseOverBorderWidth = 2;
			this.btnRemoveLines.MouseOverForeColor = System.Drawing.Color.White;
			this.btnRemoveLines.Name = "btnRemoveLines";
			this.btnRemoveLines.Size = new System.Drawing.Size(82, 23);
			this.btnRemoveLines.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnRemoveLines.TabIndex = 130;
			this.btnRemoveLines.TemplateButton = null;
			this.btnRemoveLines.Text = "Remove lines";
			this.btnRemoveLines.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnRemoveLines.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnRemoveLines.Transparency = 255;
			this.btnRemoveLines.UseVisualStyleBackColor = false;
			this.btnRemoveLines.Visible = false;
			this.btnRemoveLines.Click += new System.EventHandler(this.BtnRemoveLinesClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
			this.btnCancel.Location = new System.Drawing.Point(620, 246);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 129;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Close";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkAddText
			// 
			this.chkAddText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkAddText.BackColor = System.Drawing.SystemColors.Control;
			this.chkAddText.Checked = false;
			this.chkAddText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkAddText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAddText.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkAddText.IrisWidth = 1;
			this.chkAddText.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkAddText.KeyholeBorderWidth = 1;
			this.chkAddText.KeyholeColor = System.Drawing.Color.White;
			this.chkAddText.KeyholeGap = 1;
			this.chkAddText.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkAddText.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkAddText.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkAddText.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkAddText.Location = new System.Drawing.Point(430, 69);
			this.chkAddText.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkAddText.Name = "chkAddText";
			this.chkAddText.Size = new System.Drawing.Size(80, 18);
			this.chkAddText.SlideRatio = 0.7D;
			this.chkAddText.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkAddText.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkAddText.SwitchBorderWidth = 0;
			this.chkAddText.TabIndex = 128;
			this.chkAddText.TemplateSwitch = null;
			this.chkAddText.Text = "Add text";
			this.chkAddText.UseVisualStyleBackColor = false;
			this.chkAddText.Click += new System.EventHandler(this.ChkAddCommentCheckedChanged);
			// 
			// chkDraw
			// 
			this.chkDraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDraw.BackColor = System.Drawing.SystemColors.Control;
			this.chkDraw.Checked = false;
			this.chkDraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkDraw.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkDraw.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkDraw.IrisWidth = 1;
			this.chkDraw.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkDraw.KeyholeBorderWidth = 1;
			this.chkDraw.KeyholeColor = System.Drawing.Color.White;
			this.chkDraw.KeyholeGap = 1;
			this.chkDraw.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkDraw.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkDraw.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkDraw.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkDraw.Location = new System.Drawing.Point(430, 9);
			this.chkDraw.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkDraw.Name = "chkDraw";
			this.chkDraw.Size = new System.Drawing.Size(85, 18);
			this.chkDraw.SlideRatio = 0.7D;
			this.chkDraw.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkDraw.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkDraw.SwitchBorderWidth = 0;
			this.chkDraw.TabIndex = 127;
			this.chkDraw.TemplateSwitch = null;
			this.chkDraw.Text = "Add lines";
			this.chkDraw.UseVisualStyleBackColor = false;
			this.chkDraw.Click += new System.EventHandler(this.ChkDrawCheckedChanged);
			// 
			// chkAddLocation
			// 
			this.chkAddLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkAddLocation.BackColor = System.Drawing.SystemColors.Control;
			this.chkAddLocation.Checked = false;
			this.chkAddLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkAddLocation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAddLocation.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkAddLocation.IrisWidth = 1;
			this.chkAddLocation.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkAddLocation.KeyholeBorderWidth = 1;
			this.chkAddLocation.KeyholeColor = System.Drawing.Color.White;
			this.chkAddLocation.KeyholeGap = 1;
			this.chkAddLocation.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkAddLocation.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkAddLocation.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkAddLocation.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkAddLocation.Location = new System.Drawing.Point(429, 162);
			this.chkAddLocation.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkAddLocation.Name = "chkAddLocation";
			this.chkAddLocation.Size = new System.Drawing.Size(107, 18);
			this.chkAddLocation.SlideRatio = 0.7D;
			this.chkAddLocation.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkAddLocation.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkAddLocation.SwitchBorderWidth = 0;
			this.chkAddLocation.TabIndex = 126;
			this.chkAddLocation.TemplateSwitch = null;
			this.chkAddLocation.Text = "Add location";
			this.chkAddLocation.UseVisualStyleBackColor = false;
			this.chkAddLocation.Click += new System.EventHandler(this.ChkAddLocationCheckedChanged);
			// 
			// streetviewSavePicture
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(706, 303);
			this.Controls.Add(this.lblHowTo);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnRemoveLines);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.chkAddText);
			this.Controls.Add(this.chkDraw);
			this.Controls.Add(this.chkAddLocation);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pxbColor);
			this.Controls.Add(this.lblPenColor);
			this.Controls.Add(this.cmbPenWidth);
			this.Controls.Add(this.lblPenWidth);
			this.Controls.Add(this.txbComment);
			this.Controls.Add(this.lblSaveName);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.txbFileName);
			this.Controls.Add(this.pxbPicture);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(722, 342);
			this.Name = "streetviewSavePicture";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Save / Print image";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.StreetviewSavePicture_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pxbPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbColor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
