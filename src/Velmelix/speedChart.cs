/*
 * Plots speed against distance for a track and shows its duration, top speed and average speed.
 * fillChart walks the track points once, adding up the distance between neighbours. At each point
 * with a readable, later time, it divides the distance since the previous timed point by the time
 * between them. Speeds and the x axis use km/h and km when MainForm.LengthUnit is "metric", and
 * are otherwise converted to miles.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace velmelix
{
	/// <summary>
	/// Speed along a track, worked out from the times and positions of its points, over the distance covered.
	/// </summary>
	public class speedChart : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Chart chartSpeed;
		private Label lblAverage;
		private Label lblMaximum;
		private Label lblDuration;
		private TextBox txbAverage;
		private TextBox txbMaximum;
		private TextBox txbDuration;
		private QuaneLio.RoButton btnClose;

		/// <param name="p_distance">Length of the track in km, used for the title and the average speed</param>
		public speedChart(Track p_track, double p_distance)
		{
			InitializeComponent();
			// StartPosition is Manual in InitializeComponent, so these stored main-form
			// coordinates decide where the window opens.
			this.Left = MainForm.mainformLeft;
			this.Top = MainForm.mainformTop;
			fillChart(p_track, p_distance);
		}

		void fillChart(Track p_track, double p_distance)
		{
			bool metric = MainForm.LengthUnit == "metric";
			string speedUnit = metric ? "km/h" : "mph";
			chartSpeed.Titles["title1"].Text = p_track.Name + ":  " + geoTools.formattedLength(p_distance, "km", 1, false);
			chartSpeed.ChartAreas[0].AxisX.Title = metric ? "km" : "mi";
			chartSpeed.ChartAreas[0].AxisY.Title = speedUnit;
			chartSpeed.ChartAreas[0].AxisX.LabelStyle.Format = "0.0";
			// The series and the title are found by the names "speed" and "title1" set in
			// InitializeComponent; renaming them there breaks this lookup.
			Series series = chartSpeed.Series["speed"];
			series.Points.Clear();

			// Each point with a later time than the last timed point gives the speed over the stretch
			// since that point; points without a time only add their distance.
			List<TrackPoint> points = p_track.TrackPoints;
			double covered = 0, coveredAtLastTime = 0, maxSpeed = 0;
			DateTime firstTime = DateTime.MinValue, lastTime = DateTime.MinValue, time;
			for (int p = 0; p < points.Count; p++)
			{
				if (p > 0) covered += geoTools.geoDistance(points[p - 1].Position, points[p].Position, "km");
				// Any parsed time is later than the starting DateTime.MinValue. Skipping times not
				// later than lastTime keeps the divisor below positive, since a repeated timestamp
				// would divide by zero.
				if (!trackInfo.TryParseGpxTime(points[p].time, out time) || time <= lastTime) continue;
				if (firstTime == DateTime.MinValue)
				{
					firstTime = time;
				}
				else
				{
					// Example: 1.5 km covered since the last timed point, 6 minutes (0.1 h) later,
					// gives 1.5 / 0.1 = 15 km/h. Distance before the first timed point counts on
					// the x axis but in no speed, because coveredAtLastTime is set at that point.
					double speed = (covered - coveredAtLastTime) / (time - lastTime).TotalHours;
					if (!metric) speed = general.KmToMiles(speed);
					maxSpeed = Math.Max(maxSpeed, speed);
					DataPoint dp = new DataPoint(metric ? covered : general.KmToMiles(covered), speed);
					dp.ToolTip = "Point " + p.ToString() + "\n" + speed.ToString("N1") + " " + speedUnit;
					series.Points.Add(dp);
				}
				lastTime = time;
				coveredAtLastTime = covered;
			}

			// With fewer than two timed points, hours is 0 and the chart stays empty; the maximum
			// shows 0.0 and the average stays blank.
			double hours = (lastTime - firstTime).TotalHours;
			// The average divides the given track length by the time between the first and last
			// timed points; a length of 0 or less falls back to the distance summed above.
			if (p_distance <= 0) p_distance = covered;
			txbDuration.Text = general.formattedTime((int)(hours * 3600));
			txbMaximum.Text = maxSpeed.ToString("N1") + " " + speedUnit;
			txbAverage.Text = hours > 0 ? (metric ? p_distance / hours : general.KmToMiles(p_distance) / hours).ToString("N1") + " " + speedUnit : "";
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			this.chartSpeed = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.lblAverage = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.txbAverage = new System.Windows.Forms.TextBox();
			this.txbMaximum = new System.Windows.Forms.TextBox();
			this.txbDuration = new System.Windows.Forms.TextBox();
			this.btnClose = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.chartSpeed)).BeginInit();
			this.SuspendLayout();
			// 
			// chartSpeed
			// 
			this.chartSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.GreenYellow;
			chartArea1.AxisX.Minimum = 0D;
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.GreenYellow;
			chartArea1.Name = "speeds";
			this.chartSpeed.ChartAreas.Add(chartArea1);
			this.chartSpeed.Location = new System.Drawing.Point(0, 0);
			this.chartSpeed.Name = "chartSpeed";
			series1.ChartArea = "speeds";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series1.Color = System.Drawing.Color.SteelBlue;
			series1.BorderWidth = 2;
			series1.Name = "speed";
			this.chartSpeed.Series.Add(series1);
			this.chartSpeed.Size = new System.Drawing.Size(609, 200);
			this.chartSpeed.TabIndex = 0;
			this.chartSpeed.Text = "Speed chart";
			title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
			title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			title1.ForeColor = System.Drawing.Color.MediumBlue;
			title1.Name = "title1";
			this.chartSpeed.Titles.Add(title1);
			// 
			// lblAverage
			// 
			this.lblAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAverage.AutoSize = true;
			this.lblAverage.Location = new System.Drawing.Point(8, 211);
			this.lblAverage.Name = "lblAverage";
			this.lblAverage.Text = "Average speed";
			// 
			// txbAverage
			// 
			this.txbAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txbAverage.Location = new System.Drawing.Point(95, 208);
			this.txbAverage.Name = "txbAverage";
			this.txbAverage.ReadOnly = true;
			this.txbAverage.Size = new System.Drawing.Size(90, 20);
			this.txbAverage.TabIndex = 1;
			// 
			// lblMaximum
			// 
			this.lblMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMaximum.AutoSize = true;
			this.lblMaximum.Location = new System.Drawing.Point(200, 211);
			this.lblMaximum.Name = "lblMaximum";
			this.lblMaximum.Text = "Maximum speed";
			// 
			// txbMaximum
			// 
			this.txbMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txbMaximum.Location = new System.Drawing.Point(290, 208);
			this.txbMaximum.Name = "txbMaximum";
			this.txbMaximum.ReadOnly = true;
			this.txbMaximum.Size = new System.Drawing.Size(90, 20);
			this.txbMaximum.TabIndex = 2;
			// 
			// lblDuration
			// 
			this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDuration.AutoSize = true;
			this.lblDuration.Location = new System.Drawing.Point(395, 211);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Text = "Duration";
			// 
			// txbDuration
			// 
			this.txbDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txbDuration.Location = new System.Drawing.Point(447, 208);
			this.txbDuration.Name = "txbDuration";
			this.txbDuration.ReadOnly = true;
			this.txbDuration.Size = new System.Drawing.Size(80, 20);
			this.txbDuration.TabIndex = 3;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(539, 206);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(62, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// speedChart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(609, 237);
			this.Controls.Add(this.chartSpeed);
			this.Controls.Add(this.lblAverage);
			this.Controls.Add(this.txbAverage);
			this.Controls.Add(this.lblMaximum);
			this.Controls.Add(this.txbMaximum);
			this.Controls.Add(this.lblDuration);
			this.Controls.Add(this.txbDuration);
			this.Controls.Add(this.btnClose);
			this.MinimumSize = new System.Drawing.Size(625, 276);
			this.Name = "speedChart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Speed chart";
			((System.ComponentModel.ISupportInitialize)(this.chartSpeed)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
