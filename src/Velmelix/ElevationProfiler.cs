/*
 * Builds an elevation profile along the straight line between the route markers A and B. The
 * constructor measures the A–B distance in km or miles and fills the interval choices from it. The
 * Shown handler then closes the form if either marker is missing or the distance is over the
 * limit. Generate spaces sample points evenly in latitude and longitude, fetches their elevations,
 * stores the result as a new track in MainForm.TrackList and on the tracks overlay, and asks the
 * owner through paintTrack to draw it. The two delegates must be set by whoever opens the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Device.Location;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using QuaneLio;

namespace velmelix
{
	public class ElevationProfiler : Form
	{
		/// <summary>
		/// Set by the opener; Generate calls it with "paintProfileTrack" once the profile track has
		/// been added.
		/// </summary>
		public dlgDoAnything paintTrack;
		public dlgCenterAB showAB;
		/// <summary>
		/// Holds the sampled points from the last Generate run, before elevations are added.
		/// </summary>
		public List<PointLatLng> PointList;
		
		/// <summary>
		/// Straight-line distance from A to B, in the unit held by ProfileLengthUnit.
		/// </summary>
		private double ProfileLength;
		private string ProfileLengthUnit = "km";
		
		private System.ComponentModel.IContainer components;
		private QuaneLio.RoButton btnGenerate;
		private System.Windows.Forms.ComboBox cmbInterval;
		private System.Windows.Forms.Label lblPrecision;
		private System.Windows.Forms.Label lblPrecisionUnit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txbLength;
		private System.Windows.Forms.Label lblLengthUnit;
		private System.Windows.Forms.Label lblWait;
		private QuaneLio.RoButton btnShowAB;
		
		public ElevationProfiler()
		{
			InitializeComponent();
			
			if (MainForm.LengthUnit == "imperial") {
				ProfileLengthUnit = "mi";
			}
						
			// The distance is measured here, before the form is shown, because fillIntervalCombo
			// needs it. If the markers aren't on the map yet, Shown closes the form anyway.
			ProfileLength = geoTools.geoDistance(MainForm.markRouteA.Position, MainForm.markRouteB.Position, ProfileLengthUnit);
			txbLength.Text = ProfileLength.ToString("N1");
			
			fillIntervalCombo();
		}
		#region events
		
		private void ElevationProfiler_Shown(object sender, EventArgs e)
		{
			// Both markers must be on the route overlay; positions alone don't count.
			if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA) == false ||
			    MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB) == false) {
				ValteLor.infoBox.Display("Place a starting point (A) and a destination point (B) on the map");
				Close();
				return;
			}
			if (MainForm.LengthUnit == "imperial") {
				if (ProfileLength > 1200) {
					ValteLor.infoBox.Display("Profile is too long (max. 1200 mi.)");
				Close();
				return;
				}
			}
			else {
				if (ProfileLength > 2000) {
					ValteLor.infoBox.Display("Profile is too long (max. 2000 km.)");
				Close();
				return;
				}
			}
			SetControlsState();
		}
		#endregion
		
		#region methods
		/// <summary>
		/// Offers only intervals that keep the point count bounded: in metric, a length under each
		/// threshold means fewer than 2000 points (10 km / 5 m = 2000). For example, 35 km offers
		/// 20, 50, 100, 200, 500 and 1000 m, and 20 is selected.
		/// </summary>
		private void fillIntervalCombo()
		{
			cmbInterval.Items.Clear();
			
			if (MainForm.LengthUnit == "imperial") {
				if (ProfileLength < 6) cmbInterval.Items.Add("15");
				if (ProfileLength < 12) cmbInterval.Items.Add("30");
				if (ProfileLength < 24) cmbInterval.Items.Add("60");
				if (ProfileLength < 60) cmbInterval.Items.Add("150");
				if (ProfileLength < 120) cmbInterval.Items.Add("300");
				if (ProfileLength < 240) cmbInterval.Items.Add("600");
				if (ProfileLength < 600) cmbInterval.Items.Add("1500");
				if (ProfileLength < 1200) cmbInterval.Items.Add("3000");
			}
			else {
				if (ProfileLength < 10) cmbInterval.Items.Add("5");
				if (ProfileLength < 20) cmbInterval.Items.Add("10");
				if (ProfileLength < 40) cmbInterval.Items.Add("20");
				if (ProfileLength < 100) cmbInterval.Items.Add("50");
				if (ProfileLength < 200) cmbInterval.Items.Add("100");
				if (ProfileLength < 400) cmbInterval.Items.Add("200");
				if (ProfileLength < 1000) cmbInterval.Items.Add("500");
				if (ProfileLength < 2000) cmbInterval.Items.Add("1000");
			}
			// At the maximum length or above, no interval is added and nothing is selected.
			if (cmbInterval.Items.Count > 0) cmbInterval.SelectedIndex = 0;
			
		}
		
		private void SetControlsState()
		{
			// Turns Generate off when no interval is chosen; nothing here turns it back on.
			if (cmbInterval.SelectedItem == null || String.IsNullOrEmpty(cmbInterval.SelectedItem.ToString())) btnGenerate.Enabled = false;
			if (MainForm.LengthUnit == "imperial") {
				lblLengthUnit.Text = "mi.";
				lblPrecisionUnit.Text = "ft.";
			}
		}
		#endregion
		
		private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetControlsState();
		}
		
		private void btnGenerate_Click(object sender, EventArgs e)
		{
			// The interval is in metres for metric and feet for imperial, which matches the
			// conversion used for aantPoints below.
			int interval = Convert.ToInt32(cmbInterval.SelectedItem);
			PointList = new List<PointLatLng>();
			
			PointLatLng ptA = MainForm.markRouteA.Position;
			PointLatLng ptB = MainForm.markRouteB.Position;
			double ptLat = 0;
			double ptLng = 0;
			
			double ptALat = ptA.Lat;
			double ptALng = ptA.Lng;
			double ptBLat = ptB.Lat;
			double ptBLng = ptB.Lng;
			
			int aantPoints;
			if (MainForm.LengthUnit == "imperial") {
				aantPoints = (int) Math.Floor(general.MilesToFoot(ProfileLength) / interval);
			}
			else {
				// Example: 12.3 km at 10 m gives floor(12300 / 10) = 1230 points. If the distance
				// is shorter than one interval, the count is 0 and Generate does nothing.
				aantPoints = (int) Math.Floor(ProfileLength * 1000 / interval);
			}
			
			// Point i sits at fraction i/aantPoints along each axis, so the first point is A and
			// the last one falls one step short of B. Both branches of each if give the same
			// value, ptALat + f·(ptBLat − ptALat).
			for (var i = 0; i < aantPoints; i++) {
				if (ptBLat > ptALat) {
					ptLat = ptALat + (Convert.ToDouble(i) / aantPoints) * (ptBLat - ptALat);
				}
				else {
					ptLat = ptALat - (Convert.ToDouble(i) / aantPoints) * (ptALat - ptBLat);
				}
				if (ptBLng > ptALng) {
					ptLng = ptALng + (Convert.ToDouble(i) / aantPoints) * (ptBLng - ptALng);
				}
				else {
					ptLng = ptALng - (Convert.ToDouble(i) / aantPoints) * (ptALng - ptBLng);
				}

				PointList.Add(new PointLatLng(ptLat, ptLng));
			}
			if (PointList.Count > 0) {
				Track wt = new Track(PointList, "t");
				// Refresh paints the label at once, because getElevations runs on the UI thread
				// and blocks repainting until it returns.
				lblWait.Visible = true;
				lblWait.Refresh();
				Track profileTrack = geoTools.getElevations(wt);
				profileTrack.Name = "Profile";
				
				// The stroke is set through the track's GMapRoute type, which gives the profile a
				// 2-pixel dark-green line.
				GMapRoute r = profileTrack;
				Pen p = new Pen(Color.DarkGreen, 2);
				r.Stroke = p;
				
				// The new track becomes the work track at the end of TrackList.
				MainForm.TrackList.Add(profileTrack);
				MainForm.workTrackIndex = MainForm.TrackList.Count - 1;
				// Index and Tag carry its place in TrackList, by which paintProfileTrack finds and
				// replaces its drawn route.
				profileTrack.Index = MainForm.workTrackIndex;
				profileTrack.Tag = profileTrack.Index;
				MainForm.ovlTracks.Routes.Add(profileTrack);
				
				lblWait.Visible = false;
				lblWait.Refresh();
				
				paintTrack("paintProfileTrack");
				Close();
			}
		}
		
		void btnShowAB_Click(object sender, EventArgs e)
		{
			showAB();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The wait label starts hidden and is shown only while elevations are being fetched.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevationProfiler));
			this.cmbInterval = new System.Windows.Forms.ComboBox();
			this.lblPrecision = new System.Windows.Forms.Label();
			this.lblPrecisionUnit = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txbLength = new System.Windows.Forms.TextBox();
			this.lblLengthUnit = new System.Windows.Forms.Label();
			this.lblWait = new System.Windows.Forms.Label();
			this.btnShowAB = new QuaneLio.RoButton();
			this.btnGenerate = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// cmbInterval
			// 
			this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInterval.FormattingEnabled = true;
			this.cmbInterval.Location = new System.Drawing.Point(175, 33);
			this.cmbInterval.Name = "cmbInterval";
			this.cmbInterval.Size = new System.Drawing.Size(53, 21);
			this.cmbInterval.TabIndex = 12;
			this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
			// 
			// lblPrecision
			// 
			this.lblPrecision.AutoSize = true;
			this.lblPrecision.Location = new System.Drawing.Point(12, 36);
			this.lblPrecision.Name = "lblPrecision";
			this.lblPrecision.Size = new System.Drawing.Size(157, 13);
			this.lblPrecision.TabIndex = 13;
			this.lblPrecision.Text = "Generate elevation points every";
			// 
			// lblPrecisionUnit
			// 
			this.lblPrecisionUnit.AutoSize = true;
			this.lblPrecisionUnit.Location = new System.Drawing.Point(234, 36);
			this.lblPrecisionUnit.Name = "lblPrecisionUnit";
			this.lblPrecisionUnit.Size = new System.Drawing.Size(18, 13);
			this.lblPrecisionUnit.TabIndex = 14;
			this.lblPrecisionUnit.Text = "m.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(101, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Profile length";
			// 
			// txbLength
			// 
			this.txbLength.Location = new System.Drawing.Point(175, 7);
			this.txbLength.Name = "txbLength";
			this.txbLength.ReadOnly = true;
			this.txbLength.Size = new System.Drawing.Size(50, 20);
			this.txbLength.TabIndex = 16;
			// 
			// lblLengthUnit
			// 
			this.lblLengthUnit.AutoSize = true;
			this.lblLengthUnit.Location = new System.Drawing.Point(231, 10);
			this.lblLengthUnit.Name = "lblLengthUnit";
			this.lblLengthUnit.Size = new System.Drawing.Size(24, 13);
			this.lblLengthUnit.TabIndex = 17;
			this.lblLengthUnit.Text = "km.";
			// 
			// lblWait
			// 
			this.lblWait.AutoSize = true;
			this.lblWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWait.ForeColor = System.Drawing.Color.Blue;
			this.lblWait.Location = new System.Drawing.Point(28, 107);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(244, 32);
			this.lblWait.TabIndex = 19;
			this.lblWait.Text = "Elevation data is requested from server,\r\nPlease wait.....";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblWait.Visible = false;
			// 
			// btnShowAB
			// 
			this.btnShowAB.AutoSizeFont = false;
			this.btnShowAB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnShowAB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnShowAB.BackImageScale = 100F;
			this.btnShowAB.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnShowAB.BorderWidth = 2;
			this.btnShowAB.CornerRadius = 8;
			this.btnShowAB.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnShowAB.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnShowAB.FocussedBorderWidth = 2;
			this.btnShowAB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnShowAB.ForeColor = System.Drawing.Color.White;
			this.btnShowAB.Location = new System.Drawing.Point(165, 71);
			this.btnShowAB.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnShowAB.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnShowAB.MouseOverBorderWidth = 2;
			this.btnShowAB.MouseOverForeColor = System.Drawing.Color.White;
			this.btnShowAB.Name = "btnShowAB";
			this.btnShowAB.Size = new System.Drawing.Size(120, 23);
			this.btnShowAB.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnShowAB.TabIndex = 20;
			this.btnShowAB.TemplateButton = null;
			this.btnShowAB.Text = "I don't see A and B";
			this.btnShowAB.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnShowAB.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnShowAB.Transparency = 255;
			this.btnShowAB.UseVisualStyleBackColor = false;
			this.btnShowAB.Click += new System.EventHandler(this.btnShowAB_Click);
			// 
			// btnGenerate
			// 
			this.btnGenerate.AutoSizeFont = false;
			this.btnGenerate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnGenerate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnGenerate.BackImageScale = 100F;
			this.btnGenerate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnGenerate.BorderWidth = 2;
			this.btnGenerate.CornerRadius = 8;
			this.btnGenerate.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnGenerate.FocussedBorderColor = System.Drawing.Color.Silver;
			this.btnGenerate.FocussedBorderWidth = 2;
			this.btnGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGenerate.ForeColor = System.Drawing.Color.White;
			this.btnGenerate.Location = new System.Drawing.Point(15, 71);
			this.btnGenerate.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnGenerate.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnGenerate.MouseOverBorderWidth = 2;
			this.btnGenerate.MouseOverForeColor = System.Drawing.Color.White;
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(117, 23);
			this.btnGenerate.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnGenerate.TabIndex = 7;
			this.btnGenerate.TemplateButton = null;
			this.btnGenerate.Text = "Generate profile";
			this.btnGenerate.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnGenerate.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnGenerate.Transparency = 255;
			this.btnGenerate.UseVisualStyleBackColor = false;
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// ElevationProfiler
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(297, 146);
			this.Controls.Add(this.btnShowAB);
			this.Controls.Add(this.lblWait);
			this.Controls.Add(this.lblLengthUnit);
			this.Controls.Add(this.txbLength);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblPrecisionUnit);
			this.Controls.Add(this.lblPrecision);
			this.Controls.Add(this.cmbInterval);
			this.Controls.Add(this.btnGenerate);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ElevationProfiler";
			this.Text = "Elevation profile generator";
			this.Shown += new System.EventHandler(this.ElevationProfiler_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
