namespace ValteLor
{
    partial class OsmIds
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ListBox lsbLocations;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.Label lblNodes;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox pxbMarkerColor;
        private System.Windows.Forms.TextBox txbNodes;
        private System.Windows.Forms.PictureBox pxbInfo;
        private System.Windows.Forms.TextBox txbWays;
        private System.Windows.Forms.TextBox txbRels;
        private System.Windows.Forms.Label lblWays;
        private System.Windows.Forms.Label lblRels;
        private System.Windows.Forms.Button btnClearTxbs;
        private QuaneLio.RoButton btnClose;
        private QuaneLio.RoButton btnClearResults;
        private QuaneLio.RoButton btnSearch;
        private testForms.RoSwitch chkKeepResults;

        /// <summary>
        /// Disposing of used resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OsmIds));
            this.lblResults = new System.Windows.Forms.Label();
            this.lsbLocations = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txbNodes = new System.Windows.Forms.TextBox();
            this.txbWays = new System.Windows.Forms.TextBox();
            this.txbRels = new System.Windows.Forms.TextBox();
            this.chkKeepResults = new testForms.RoSwitch();
            this.btnSearch = new QuaneLio.RoButton();
            this.btnClearResults = new QuaneLio.RoButton();
            this.btnClose = new QuaneLio.RoButton();
            this.lblNodes = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.pxbMarkerColor = new System.Windows.Forms.PictureBox();
            this.pxbInfo = new System.Windows.Forms.PictureBox();
            this.lblWays = new System.Windows.Forms.Label();
            this.lblRels = new System.Windows.Forms.Label();
            this.btnClearTxbs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pxbMarkerColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResults
            // 
            this.lblResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResults.Location = new System.Drawing.Point(6, 110);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(252, 18);
            this.lblResults.TabIndex = 10;
            this.lblResults.Text = "??";
            // 
            // lsbLocations
            // 
            this.lsbLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbLocations.DisplayMember = "Name";
            this.lsbLocations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsbLocations.FormattingEnabled = true;
            this.lsbLocations.ItemHeight = 15;
            this.lsbLocations.Location = new System.Drawing.Point(6, 186);
            this.lsbLocations.Name = "lsbLocations";
            this.lsbLocations.Size = new System.Drawing.Size(253, 4);
            this.lsbLocations.TabIndex = 6;
            this.lsbLocations.ValueMember = "Id";
            this.lsbLocations.Visible = false;
            this.lsbLocations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsbLocations_MouseClick);
            this.lsbLocations.SelectedIndexChanged += new System.EventHandler(this.LsbLocationsSelectedIndexChanged);
            this.lsbLocations.Enter += new System.EventHandler(this.lsbLocations_Enter);
            this.lsbLocations.Validating += new System.ComponentModel.CancelEventHandler(this.lsbLocations_Validating);
            // 
            // txbNodes
            // 
            this.txbNodes.Location = new System.Drawing.Point(66, 4);
            this.txbNodes.Name = "txbNodes";
            this.txbNodes.Size = new System.Drawing.Size(180, 20);
            this.txbNodes.TabIndex = 0;
            this.toolTip1.SetToolTip(this.txbNodes, "type one or more node id\'s\r\n(separate nodes with a comma)");
            // 
            // txbWays
            // 
            this.txbWays.Location = new System.Drawing.Point(66, 30);
            this.txbWays.Name = "txbWays";
            this.txbWays.Size = new System.Drawing.Size(180, 20);
            this.txbWays.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txbWays, "type one or more way id\'s\r\n(separate ways with a comma)");
            // 
            // txbRels
            // 
            this.txbRels.Location = new System.Drawing.Point(66, 56);
            this.txbRels.Name = "txbRels";
            this.txbRels.Size = new System.Drawing.Size(180, 20);
            this.txbRels.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txbRels, "type one or more relation id\'s\r\n(separate relations with a comma)");
            // 
            // chkKeepResults
            // 
            this.chkKeepResults.BackColor = System.Drawing.SystemColors.Control;
            this.chkKeepResults.Checked = false;
            this.chkKeepResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKeepResults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkKeepResults.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkKeepResults.IrisWidth = 1;
            this.chkKeepResults.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkKeepResults.KeyholeBorderWidth = 1;
            this.chkKeepResults.KeyholeColor = System.Drawing.Color.White;
            this.chkKeepResults.KeyholeGap = 1;
            this.chkKeepResults.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkKeepResults.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkKeepResults.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkKeepResults.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkKeepResults.Location = new System.Drawing.Point(114, 136);
            this.chkKeepResults.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkKeepResults.Name = "chkKeepResults";
            this.chkKeepResults.Size = new System.Drawing.Size(95, 18);
            this.chkKeepResults.SlideRatio = 0.7D;
            this.chkKeepResults.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkKeepResults.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkKeepResults.SwitchBorderWidth = 0;
            this.chkKeepResults.TabIndex = 129;
            this.chkKeepResults.TemplateSwitch = null;
            this.chkKeepResults.Text = "Keep results";
            this.toolTip1.SetToolTip(this.chkKeepResults, "Keeps the results from previous search actions on the map\r\nand in the list when you perform a new search.");
            this.chkKeepResults.UseVisualStyleBackColor = false;
            // 
            // btnSearch
            // 
            this.btnSearch.AutoSizeFont = false;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.BackImageScale = 100F;
            this.btnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSearch.BorderWidth = 2;
            this.btnSearch.CornerRadius = 8;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSearch.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSearch.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSearch.FocussedBorderWidth = 2;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(6, 80);
            this.btnSearch.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnSearch.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSearch.MouseOverBorderWidth = 2;
            this.btnSearch.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 23);
            this.btnSearch.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSearch.TabIndex = 3;
            this.btnSearch.TemplateButton = null;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSearch.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnSearch, "Search for objects");
            this.btnSearch.Transparency = 255;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // btnClearResults
            // 
            this.btnClearResults.AutoSizeFont = false;
            this.btnClearResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClearResults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearResults.BackImageScale = 100F;
            this.btnClearResults.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnClearResults.BorderWidth = 2;
            this.btnClearResults.CornerRadius = 8;
            this.btnClearResults.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClearResults.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClearResults.FocussedBorderWidth = 2;
            this.btnClearResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearResults.ForeColor = System.Drawing.Color.White;
            this.btnClearResults.Location = new System.Drawing.Point(70, 80);
            this.btnClearResults.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnClearResults.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClearResults.MouseOverBorderWidth = 2;
            this.btnClearResults.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClearResults.Name = "btnClearResults";
            this.btnClearResults.Size = new System.Drawing.Size(55, 23);
            this.btnClearResults.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClearResults.TabIndex = 4;
            this.btnClearResults.TemplateButton = this.btnSearch;
            this.btnClearResults.Text = "Clear";
            this.btnClearResults.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClearResults.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnClearResults, "Clears the results from the map and the list.");
            this.btnClearResults.Transparency = 255;
            this.btnClearResults.UseVisualStyleBackColor = false;
            this.btnClearResults.Click += new System.EventHandler(this.BtnClearResultsClick);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(135, 80);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 5;
            this.btnClose.TemplateButton = this.btnSearch;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnClose, "Close this window");
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // lblNodes
            // 
            this.lblNodes.AutoSize = true;
            this.lblNodes.Location = new System.Drawing.Point(16, 7);
            this.lblNodes.Name = "lblNodes";
            this.lblNodes.Size = new System.Drawing.Size(44, 13);
            this.lblNodes.TabIndex = 78;
            this.lblNodes.Text = "Node(s)";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(5, 136);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(71, 13);
            this.lblColor.TabIndex = 98;
            this.lblColor.Text = "Markers color";
            // 
            // pxbMarkerColor
            // 
            this.pxbMarkerColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pxbMarkerColor.Location = new System.Drawing.Point(82, 134);
            this.pxbMarkerColor.Name = "pxbMarkerColor";
            this.pxbMarkerColor.Size = new System.Drawing.Size(20, 20);
            this.pxbMarkerColor.TabIndex = 99;
            this.pxbMarkerColor.TabStop = false;
            this.pxbMarkerColor.Click += new System.EventHandler(this.pxbMarkerColor_Click);
            // 
            // pxbInfo
            // 
            this.pxbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbInfo.BackgroundImage")));
            this.pxbInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pxbInfo.Location = new System.Drawing.Point(228, 133);
            this.pxbInfo.Name = "pxbInfo";
            this.pxbInfo.Size = new System.Drawing.Size(24, 24);
            this.pxbInfo.TabIndex = 106;
            this.pxbInfo.TabStop = false;
            this.pxbInfo.Visible = false;
            this.pxbInfo.Click += new System.EventHandler(this.pxbInfo_Click);
            // 
            // lblWays
            // 
            this.lblWays.AutoSize = true;
            this.lblWays.Location = new System.Drawing.Point(20, 33);
            this.lblWays.Name = "lblWays";
            this.lblWays.Size = new System.Drawing.Size(40, 13);
            this.lblWays.TabIndex = 109;
            this.lblWays.Text = "Way(s)";
            // 
            // lblRels
            // 
            this.lblRels.AutoSize = true;
            this.lblRels.Location = new System.Drawing.Point(3, 59);
            this.lblRels.Name = "lblRels";
            this.lblRels.Size = new System.Drawing.Size(57, 13);
            this.lblRels.TabIndex = 110;
            this.lblRels.Text = "Relation(s)";
            // 
            // btnClearTxbs
            // 
            this.btnClearTxbs.BackColor = System.Drawing.Color.Snow;
            this.btnClearTxbs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearTxbs.BackgroundImage")));
            this.btnClearTxbs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearTxbs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClearTxbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearTxbs.Location = new System.Drawing.Point(228, 82);
            this.btnClearTxbs.Name = "btnClearTxbs";
            this.btnClearTxbs.Size = new System.Drawing.Size(18, 18);
            this.btnClearTxbs.TabIndex = 111;
            this.btnClearTxbs.UseVisualStyleBackColor = false;
            this.btnClearTxbs.Click += new System.EventHandler(this.btnClearTxbs_Click);
            // 
            // OsmIds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(264, 197);
            this.Controls.Add(this.chkKeepResults);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnClearResults);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClearTxbs);
            this.Controls.Add(this.lblRels);
            this.Controls.Add(this.lblWays);
            this.Controls.Add(this.txbRels);
            this.Controls.Add(this.txbWays);
            this.Controls.Add(this.txbNodes);
            this.Controls.Add(this.pxbInfo);
            this.Controls.Add(this.lblNodes);
            this.Controls.Add(this.pxbMarkerColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lsbLocations);
            this.Controls.Add(this.lblResults);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 630);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(280, 39);
            this.Name = "OsmIds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Search OSM id";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OsmIdsFormClosing);
            this.Shown += new System.EventHandler(this.OsmIds_Shown);
            this.ResizeBegin += new System.EventHandler(this.OsmIds_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.OsmIds_ResizeEnd);
            this.MouseEnter += new System.EventHandler(this.OsmIds_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.pxbMarkerColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
