/*
 * Shows a property/value list describing the work track: name, description, point count and
 * length, elevation figures and, where points carry times, start, end, duration and average speed.
 * fillList builds the rows in that order through addRow. It stops early when the track has no
 * points or no readable times. TryParseGpxTime and ElevationStats are public static helpers, and
 * speedChart also reads point times through TryParseGpxTime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace velmelix
{
	/// <summary>
	/// Name, points, length, elevations and times of the work track (MainForm.TrackList[MainForm.workTrackIndex]).
	/// </summary>
	public class trackInfo : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ListView lvwInfo;
		private ColumnHeader colProperty;
		private ColumnHeader colValue;
		private QuaneLio.RoButton btnClose;

		public trackInfo()
		{
			InitializeComponent();
			fillList(MainForm.TrackList[MainForm.workTrackIndex]);
		}

		void fillList(Track p_track)
		{
			List<TrackPoint> points = p_track.TrackPoints;
			double length = geoTools.GetTrackLength(p_track, -1);
			addRow("Name", p_track.Name);
			addRow("Description", p_track.Description);
			addRow("Points", points.Count.ToString());
			addRow("Length", geoTools.formattedLength(length, "km", 2, false));
			// Stopping here is required: ElevationStats and the start-elevation row both read the
			// first element of the list.
			if (points.Count == 0) return;

			List<double> elevations = new List<double>();
			foreach (TrackPoint tp in points) elevations.Add(tp.elevation);
			double[] stats = ElevationStats(elevations);
			addRow("Start elevation", geoTools.formattedLength(elevations[0], "m", 1, true));
			addRow("End elevation", geoTools.formattedLength(elevations[elevations.Count - 1], "m", 1, true));
			addRow("Minimum elevation", geoTools.formattedLength(stats[0], "m", 1, true));
			addRow("Maximum elevation", geoTools.formattedLength(stats[1], "m", 1, true));
			addRow("Ascent", geoTools.formattedLength(stats[2], "m", 1, true));
			addRow("Descent", geoTools.formattedLength(stats[3], "m", 1, true));

			// The first and the last point that carry a readable time give start, end and duration.
			DateTime start = DateTime.MinValue, end = DateTime.MinValue, time;
			foreach (TrackPoint tp in points)
			{
				if (!TryParseGpxTime(tp.time, out time)) continue;
				// start is set once, by the first readable time; end keeps the last readable time,
				// in whatever order the times come.
				if (start == DateTime.MinValue) start = time;
				end = time;
			}
			if (start == DateTime.MinValue)
			{
				addRow("Times", "none in this track");
				return;
			}
			double seconds = (end - start).TotalSeconds;
			// Parsed times are UTC, so ToLocalTime shows them in the machine's time zone.
			addRow("Start time", start.ToLocalTime().ToString());
			addRow("End time", end.ToLocalTime().ToString());
			addRow("Duration", general.formattedTime((int)seconds));
			// An average needs a positive duration, so equal or reversed start and end add no row.
			// Example: 12 km over 5400 s is 12 / 1.5 = 8 km/h.
			if (seconds > 0)
			{
				addRow("Average speed", geoTools.formattedLength(length / (seconds / 3600), "km", 1, false) + "/h");
			}
		}

		void addRow(string p_property, string p_value)
		{
			// A null value becomes an empty cell.
			lvwInfo.Items.Add(new ListViewItem(new string[] { p_property, p_value ?? "" }));
		}

		/// <summary>
		/// GPX time text (e.g. 2020-05-01T10:00:00Z) as UTC; false when empty or unreadable.
		/// </summary>
		public static bool TryParseGpxTime(string p_time, out DateTime p_result)
		{
			// AssumeUniversal treats text without a zone as UTC. AdjustToUniversal converts text
			// with an offset to UTC, so 12:00+02:00 becomes 10:00.
			return DateTime.TryParse(p_time, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out p_result);
		}

		/// <summary>
		/// Minimum, maximum, ascent and descent of a row of elevations; every rise and every fall between
		/// neighbouring points counts, as in elevationChart.
		/// </summary>
		public static double[] ElevationStats(IList<double> p_elevations)
		{
			// The list must hold at least one value, and a single value gives min = max with zero
			// ascent and descent. Example with 100, 120, 110, 130: min 100, max 130, ascent 20 +
			// 20 = 40, descent 10. fillList relies on the result order min, max, ascent, descent.
			double min = p_elevations[0], max = p_elevations[0], ascent = 0, descent = 0;
			for (int i = 1; i < p_elevations.Count; i++)
			{
				min = Math.Min(min, p_elevations[i]);
				max = Math.Max(max, p_elevations[i]);
				double rise = p_elevations[i] - p_elevations[i - 1];
				if (rise > 0) ascent += rise; else descent -= rise;
			}
			return new double[] { min, max, ascent, descent };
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
			this.lvwInfo = new System.Windows.Forms.ListView();
			this.colProperty = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lvwInfo
			// 
			this.lvwInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colProperty,
			this.colValue});
			this.lvwInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwInfo.FullRowSelect = true;
			this.lvwInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvwInfo.Location = new System.Drawing.Point(8, 8);
			this.lvwInfo.Name = "lvwInfo";
			this.lvwInfo.Size = new System.Drawing.Size(334, 290);
			this.lvwInfo.TabIndex = 0;
			this.lvwInfo.UseCompatibleStateImageBehavior = false;
			this.lvwInfo.View = System.Windows.Forms.View.Details;
			this.colProperty.Width = 130;
			this.colValue.Width = 195;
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
			this.btnClose.Location = new System.Drawing.Point(272, 306);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(70, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// trackInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(350, 337);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lvwInfo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 250);
			this.Name = "trackInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Track information";
			this.ResumeLayout(false);
		}
	}
}
