namespace velmelix
{
    partial class elevationChart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(elevationChart));
            this.chartElevations = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblMinEle = new System.Windows.Forms.Label();
            this.lblMaxEle = new System.Windows.Forms.Label();
            this.txbMinEle = new System.Windows.Forms.TextBox();
            this.txbMaxEle = new System.Windows.Forms.TextBox();
            this.lblAscends = new System.Windows.Forms.Label();
            this.lblDescends = new System.Windows.Forms.Label();
            this.txbAscends = new System.Windows.Forms.TextBox();
            this.txbDescends = new System.Windows.Forms.TextBox();
            this.lblStartEle = new System.Windows.Forms.Label();
            this.lblEnElevation = new System.Windows.Forms.Label();
            this.txbStartElevation = new System.Windows.Forms.TextBox();
            this.txbEndElevation = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txbStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.txbToGo = new System.Windows.Forms.TextBox();
            this.lblToGo = new System.Windows.Forms.Label();
            this.txbCovered = new System.Windows.Forms.TextBox();
            this.lblCovered = new System.Windows.Forms.Label();
            this.txbPointNr = new System.Windows.Forms.TextBox();
            this.lblLon = new System.Windows.Forms.Label();
            this.lblLat = new System.Windows.Forms.Label();
            this.txbLon = new System.Windows.Forms.TextBox();
            this.txbLat = new System.Windows.Forms.TextBox();
            this.txbElevation = new System.Windows.Forms.TextBox();
            this.lblElevation = new System.Windows.Forms.Label();
            this.lblPointTitle = new System.Windows.Forms.Label();
            this.pxbPointPrevious = new System.Windows.Forms.PictureBox();
            this.pxbPointNext = new System.Windows.Forms.PictureBox();
            this.btnClose = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.chartElevations)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbPointPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbPointNext)).BeginInit();
            this.SuspendLayout();
            // 
            // chartElevations
            // 
            this.chartElevations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.GreenYellow;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.GreenYellow;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.GreenYellow;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.GreenYellow;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.GreenYellow;
            stripLine1.Text = "wat";
            chartArea1.AxisY2.StripLines.Add(stripLine1);
            chartArea1.Name = "elevs";
            this.chartElevations.ChartAreas.Add(chartArea1);
            this.chartElevations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chartElevations.Location = new System.Drawing.Point(0, 0);
            this.chartElevations.Name = "chartElevations";
            series1.ChartArea = "elevs";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series1.Color = System.Drawing.Color.LightSteelBlue;
            series1.MarkerColor = System.Drawing.Color.Red;
            series1.MarkerSize = 3;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "elev";
            this.chartElevations.Series.Add(series1);
            this.chartElevations.Size = new System.Drawing.Size(609, 174);
            this.chartElevations.TabIndex = 0;
            this.chartElevations.Text = "Elevation chart";
            title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title1.ForeColor = System.Drawing.Color.MediumBlue;
            title1.Name = "titel1";
            title1.Text = "???";
            this.chartElevations.Titles.Add(title1);
            this.chartElevations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChartElevationsMouseClick);
            // 
            // lblMinEle
            // 
            this.lblMinEle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMinEle.AutoSize = true;
            this.lblMinEle.Location = new System.Drawing.Point(181, 181);
            this.lblMinEle.Name = "lblMinEle";
            this.lblMinEle.Size = new System.Drawing.Size(94, 13);
            this.lblMinEle.TabIndex = 2;
            this.lblMinEle.Text = "Minimum elevation";
            // 
            // lblMaxEle
            // 
            this.lblMaxEle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMaxEle.AutoSize = true;
            this.lblMaxEle.Location = new System.Drawing.Point(180, 207);
            this.lblMaxEle.Name = "lblMaxEle";
            this.lblMaxEle.Size = new System.Drawing.Size(97, 13);
            this.lblMaxEle.TabIndex = 3;
            this.lblMaxEle.Text = "Maximum elevation";
            // 
            // txbMinEle
            // 
            this.txbMinEle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbMinEle.Location = new System.Drawing.Point(280, 178);
            this.txbMinEle.Name = "txbMinEle";
            this.txbMinEle.ReadOnly = true;
            this.txbMinEle.Size = new System.Drawing.Size(115, 20);
            this.txbMinEle.TabIndex = 4;
            // 
            // txbMaxEle
            // 
            this.txbMaxEle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbMaxEle.Location = new System.Drawing.Point(280, 204);
            this.txbMaxEle.Name = "txbMaxEle";
            this.txbMaxEle.ReadOnly = true;
            this.txbMaxEle.Size = new System.Drawing.Size(115, 20);
            this.txbMaxEle.TabIndex = 5;
            // 
            // lblAscends
            // 
            this.lblAscends.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAscends.AutoSize = true;
            this.lblAscends.Location = new System.Drawing.Point(405, 181);
            this.lblAscends.Name = "lblAscends";
            this.lblAscends.Size = new System.Drawing.Size(74, 13);
            this.lblAscends.TabIndex = 6;
            this.lblAscends.Text = "Total ascends";
            // 
            // lblDescends
            // 
            this.lblDescends.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDescends.AutoSize = true;
            this.lblDescends.Location = new System.Drawing.Point(399, 207);
            this.lblDescends.Name = "lblDescends";
            this.lblDescends.Size = new System.Drawing.Size(80, 13);
            this.lblDescends.TabIndex = 7;
            this.lblDescends.Text = "Total descends";
            // 
            // txbAscends
            // 
            this.txbAscends.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbAscends.Location = new System.Drawing.Point(483, 178);
            this.txbAscends.Name = "txbAscends";
            this.txbAscends.ReadOnly = true;
            this.txbAscends.Size = new System.Drawing.Size(56, 20);
            this.txbAscends.TabIndex = 8;
            // 
            // txbDescends
            // 
            this.txbDescends.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbDescends.Location = new System.Drawing.Point(483, 204);
            this.txbDescends.Name = "txbDescends";
            this.txbDescends.ReadOnly = true;
            this.txbDescends.Size = new System.Drawing.Size(56, 20);
            this.txbDescends.TabIndex = 9;
            // 
            // lblStartEle
            // 
            this.lblStartEle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStartEle.AutoSize = true;
            this.lblStartEle.Location = new System.Drawing.Point(12, 181);
            this.lblStartEle.Name = "lblStartEle";
            this.lblStartEle.Size = new System.Drawing.Size(98, 13);
            this.lblStartEle.TabIndex = 10;
            this.lblStartEle.Text = "Startpoint elevation";
            // 
            // lblEnElevation
            // 
            this.lblEnElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEnElevation.AutoSize = true;
            this.lblEnElevation.Location = new System.Drawing.Point(4, 207);
            this.lblEnElevation.Name = "lblEnElevation";
            this.lblEnElevation.Size = new System.Drawing.Size(106, 13);
            this.lblEnElevation.TabIndex = 11;
            this.lblEnElevation.Text = "Destination elevation";
            // 
            // txbStartElevation
            // 
            this.txbStartElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbStartElevation.Location = new System.Drawing.Point(116, 178);
            this.txbStartElevation.Name = "txbStartElevation";
            this.txbStartElevation.ReadOnly = true;
            this.txbStartElevation.Size = new System.Drawing.Size(56, 20);
            this.txbStartElevation.TabIndex = 12;
            // 
            // txbEndElevation
            // 
            this.txbEndElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txbEndElevation.Location = new System.Drawing.Point(116, 204);
            this.txbEndElevation.Name = "txbEndElevation";
            this.txbEndElevation.ReadOnly = true;
            this.txbEndElevation.Size = new System.Drawing.Size(56, 20);
            this.txbEndElevation.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.LightYellow;
            this.panel1.Controls.Add(this.txbStep);
            this.panel1.Controls.Add(this.lblStep);
            this.panel1.Controls.Add(this.txbToGo);
            this.panel1.Controls.Add(this.lblToGo);
            this.panel1.Controls.Add(this.txbCovered);
            this.panel1.Controls.Add(this.lblCovered);
            this.panel1.Controls.Add(this.txbPointNr);
            this.panel1.Controls.Add(this.lblLon);
            this.panel1.Controls.Add(this.lblLat);
            this.panel1.Controls.Add(this.txbLon);
            this.panel1.Controls.Add(this.txbLat);
            this.panel1.Controls.Add(this.txbElevation);
            this.panel1.Controls.Add(this.lblElevation);
            this.panel1.Controls.Add(this.lblPointTitle);
            this.panel1.Location = new System.Drawing.Point(4, 228);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 52);
            this.panel1.TabIndex = 14;
            // 
            // txbStep
            // 
            this.txbStep.BackColor = System.Drawing.Color.Ivory;
            this.txbStep.Location = new System.Drawing.Point(156, 28);
            this.txbStep.Name = "txbStep";
            this.txbStep.ReadOnly = true;
            this.txbStep.Size = new System.Drawing.Size(53, 20);
            this.txbStep.TabIndex = 24;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(121, 31);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(29, 13);
            this.lblStep.TabIndex = 23;
            this.lblStep.Text = "Step";
            // 
            // txbToGo
            // 
            this.txbToGo.BackColor = System.Drawing.Color.Ivory;
            this.txbToGo.Location = new System.Drawing.Point(282, 28);
            this.txbToGo.Name = "txbToGo";
            this.txbToGo.ReadOnly = true;
            this.txbToGo.Size = new System.Drawing.Size(100, 20);
            this.txbToGo.TabIndex = 22;
            // 
            // lblToGo
            // 
            this.lblToGo.AutoSize = true;
            this.lblToGo.Location = new System.Drawing.Point(241, 31);
            this.lblToGo.Name = "lblToGo";
            this.lblToGo.Size = new System.Drawing.Size(35, 13);
            this.lblToGo.TabIndex = 21;
            this.lblToGo.Text = "To go";
            // 
            // txbCovered
            // 
            this.txbCovered.BackColor = System.Drawing.Color.Ivory;
            this.txbCovered.Location = new System.Drawing.Point(282, 3);
            this.txbCovered.Name = "txbCovered";
            this.txbCovered.ReadOnly = true;
            this.txbCovered.Size = new System.Drawing.Size(100, 20);
            this.txbCovered.TabIndex = 20;
            // 
            // lblCovered
            // 
            this.lblCovered.AutoSize = true;
            this.lblCovered.Location = new System.Drawing.Point(229, 6);
            this.lblCovered.Name = "lblCovered";
            this.lblCovered.Size = new System.Drawing.Size(47, 13);
            this.lblCovered.TabIndex = 19;
            this.lblCovered.Text = "Covered";
            // 
            // txbPointNr
            // 
            this.txbPointNr.BackColor = System.Drawing.Color.Ivory;
            this.txbPointNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbPointNr.Location = new System.Drawing.Point(41, 3);
            this.txbPointNr.Name = "txbPointNr";
            this.txbPointNr.ReadOnly = true;
            this.txbPointNr.Size = new System.Drawing.Size(52, 23);
            this.txbPointNr.TabIndex = 18;
            // 
            // lblLon
            // 
            this.lblLon.AutoSize = true;
            this.lblLon.Location = new System.Drawing.Point(460, 31);
            this.lblLon.Name = "lblLon";
            this.lblLon.Size = new System.Drawing.Size(25, 13);
            this.lblLon.TabIndex = 17;
            this.lblLon.Text = "Lon";
            // 
            // lblLat
            // 
            this.lblLat.AutoSize = true;
            this.lblLat.Location = new System.Drawing.Point(460, 7);
            this.lblLat.Name = "lblLat";
            this.lblLat.Size = new System.Drawing.Size(22, 13);
            this.lblLat.TabIndex = 16;
            this.lblLat.Text = "Lat";
            // 
            // txbLon
            // 
            this.txbLon.BackColor = System.Drawing.Color.Ivory;
            this.txbLon.Location = new System.Drawing.Point(488, 28);
            this.txbLon.Name = "txbLon";
            this.txbLon.ReadOnly = true;
            this.txbLon.Size = new System.Drawing.Size(80, 20);
            this.txbLon.TabIndex = 15;
            // 
            // txbLat
            // 
            this.txbLat.BackColor = System.Drawing.Color.Ivory;
            this.txbLat.Location = new System.Drawing.Point(488, 3);
            this.txbLat.Name = "txbLat";
            this.txbLat.ReadOnly = true;
            this.txbLat.Size = new System.Drawing.Size(80, 20);
            this.txbLat.TabIndex = 14;
            // 
            // txbElevation
            // 
            this.txbElevation.BackColor = System.Drawing.Color.Ivory;
            this.txbElevation.Location = new System.Drawing.Point(156, 3);
            this.txbElevation.Name = "txbElevation";
            this.txbElevation.ReadOnly = true;
            this.txbElevation.Size = new System.Drawing.Size(53, 20);
            this.txbElevation.TabIndex = 13;
            // 
            // lblElevation
            // 
            this.lblElevation.AutoSize = true;
            this.lblElevation.Location = new System.Drawing.Point(99, 8);
            this.lblElevation.Name = "lblElevation";
            this.lblElevation.Size = new System.Drawing.Size(51, 13);
            this.lblElevation.TabIndex = 1;
            this.lblElevation.Text = "Elevation";
            // 
            // lblPointTitle
            // 
            this.lblPointTitle.AutoSize = true;
            this.lblPointTitle.Location = new System.Drawing.Point(4, 6);
            this.lblPointTitle.Name = "lblPointTitle";
            this.lblPointTitle.Size = new System.Drawing.Size(31, 13);
            this.lblPointTitle.TabIndex = 0;
            this.lblPointTitle.Text = "Point";
            // 
            // pxbPointPrevious
            // 
            this.pxbPointPrevious.BackColor = System.Drawing.Color.Transparent;
            this.pxbPointPrevious.BackgroundImage = (System.Drawing.Image)resources.GetObject("pxbPointPrevious.BackgroundImage");
            this.pxbPointPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbPointPrevious.Location = new System.Drawing.Point(266, 9);
            this.pxbPointPrevious.Name = "pxbPointPrevious";
            this.pxbPointPrevious.Size = new System.Drawing.Size(65, 40);
            this.pxbPointPrevious.TabIndex = 15;
            this.pxbPointPrevious.TabStop = false;
            this.pxbPointPrevious.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PxbPointPreviousMouseClick);
            // 
            // pxbPointNext
            // 
            this.pxbPointNext.BackColor = System.Drawing.Color.Transparent;
            this.pxbPointNext.BackgroundImage = (System.Drawing.Image)resources.GetObject("pxbPointNext.BackgroundImage");
            this.pxbPointNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbPointNext.Location = new System.Drawing.Point(329, 9);
            this.pxbPointNext.Name = "pxbPointNext";
            this.pxbPointNext.Size = new System.Drawing.Size(65, 40);
            this.pxbPointNext.TabIndex = 16;
            this.pxbPointNext.TabStop = false;
            this.pxbPointNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PxbPointNextMouseClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(544, 191);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 17;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // elevationChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 291);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pxbPointNext);
            this.Controls.Add(this.pxbPointPrevious);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txbEndElevation);
            this.Controls.Add(this.txbStartElevation);
            this.Controls.Add(this.lblEnElevation);
            this.Controls.Add(this.lblStartEle);
            this.Controls.Add(this.txbDescends);
            this.Controls.Add(this.txbAscends);
            this.Controls.Add(this.lblDescends);
            this.Controls.Add(this.lblAscends);
            this.Controls.Add(this.txbMaxEle);
            this.Controls.Add(this.txbMinEle);
            this.Controls.Add(this.lblMaxEle);
            this.Controls.Add(this.lblMinEle);
            this.Controls.Add(this.chartElevations);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(633, 324);
            this.Name = "elevationChart";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Elevation chart";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ElevationChartFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chartElevations)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbPointPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbPointNext)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txbStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.TextBox txbToGo;
        private System.Windows.Forms.Label lblToGo;
        private System.Windows.Forms.PictureBox pxbPointNext;
        private System.Windows.Forms.PictureBox pxbPointPrevious;
        private System.Windows.Forms.TextBox txbCovered;
        private System.Windows.Forms.Label lblCovered;
        private System.Windows.Forms.TextBox txbPointNr;
        private System.Windows.Forms.Label lblLon;
        private System.Windows.Forms.Label lblLat;
        private System.Windows.Forms.TextBox txbLat;
        private System.Windows.Forms.TextBox txbLon;
        private System.Windows.Forms.TextBox txbElevation;
        private System.Windows.Forms.Label lblElevation;
        private System.Windows.Forms.Label lblPointTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txbEndElevation;
        private System.Windows.Forms.TextBox txbStartElevation;
        private System.Windows.Forms.Label lblEnElevation;
        private System.Windows.Forms.Label lblStartEle;
        private System.Windows.Forms.TextBox txbDescends;
        private System.Windows.Forms.TextBox txbAscends;
        private System.Windows.Forms.Label lblDescends;
        private System.Windows.Forms.Label lblAscends;
        private System.Windows.Forms.TextBox txbMaxEle;
        private System.Windows.Forms.TextBox txbMinEle;
        private System.Windows.Forms.Label lblMaxEle;
        private System.Windows.Forms.Label lblMinEle;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartElevations;
        private QuaneLio.RoButton btnClose;
    }
}
