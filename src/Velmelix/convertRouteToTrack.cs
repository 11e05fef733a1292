/*
 * The routes come from routeAnalyzer.CalculatedRoutes and are listed in the same order, so a list
 * index picks the route directly; choosing a route fills the name box with its name. Convert
 * copies the route's points into new TrackPoints, wraps them in a Track with the route's distance
 * and closes with OK. Cancel, or an empty route list found when the form is shown, closes without
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Picks one of the calculated routes and appends it to MainForm.TrackList as a new track, which becomes
	/// the work track. MainForm.updateElevation tells the caller whether to ask the elevations online.
	/// </summary>
	public class convertRouteToTrack : Form
	{
		List<GeoRoute> routes;

		private System.ComponentModel.IContainer components = null;
		private ListBox lsbRoutes;
		private Label lblName;
		private TextBox txbName;
		private CheckBox chkElevation;
		private QuaneLio.RoButton btnOk;
		private QuaneLio.RoButton btnCancel;

		/// <param name="p_askElevation">Offer the choice to look up the elevations of the new track</param>
		public convertRouteToTrack(bool p_askElevation)
		{
			InitializeComponent();
			chkElevation.Visible = p_askElevation;
			chkElevation.Checked = MainForm.updateElevation;
			routes = routeAnalyzer.CalculatedRoutes();
			foreach (GeoRoute r in routes) lsbRoutes.Items.Add(r.Name);
			if (lsbRoutes.Items.Count > 0) lsbRoutes.SelectedIndex = 0;
		}

		void LsbRoutesSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lsbRoutes.SelectedIndex >= 0) txbName.Text = routes[lsbRoutes.SelectedIndex].Name;
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			// The list's double-click also lands here, so with no selection it does nothing.
			if (lsbRoutes.SelectedIndex < 0) return;
			if (txbName.Text.Trim() == string.Empty)
			{
				infoBox.Display("Please enter a track name");
				return;
			}
			GeoRoute route = routes[lsbRoutes.SelectedIndex];
			List<TrackPoint> points = new List<TrackPoint>();
			// One point per route point, in route order; sequenceNr is the running count, so the
			// points get 0, 1, 2 and so on, and time stays empty because no time is known.
			foreach (PointLatLng p in route.Points)
			{
				TrackPoint tp = new TrackPoint();
				tp.Position = p;
				tp.sequenceNr = points.Count;
				tp.time = "";
				points.Add(tp);
			}
			Track track = new Track(points, txbName.Text.Trim(), "", route.Distance);
			MainForm.TrackList.Add(track);
			// The new track's index is its position in TrackList: with three tracks before, it
			// gets index 3, and every point's trackIndex is then set to 3.
			MainForm.workTrackIndex = MainForm.TrackList.Count - 1;
			track.Index = MainForm.workTrackIndex;
			foreach (TrackPoint tp in points) tp.trackIndex = track.Index;
			// The choice is kept only when the box was offered.
			if (chkElevation.Visible) MainForm.updateElevation = chkElevation.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}

		void ConvertRouteToTrackShown(object sender, EventArgs e)
		{
			if (routes.Count == 0)
			{
				infoBox.Display("No route to convert");
				Close();
			}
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
			this.lsbRoutes = new System.Windows.Forms.ListBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.chkElevation = new System.Windows.Forms.CheckBox();
			this.btnOk = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lsbRoutes
			// 
			this.lsbRoutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbRoutes.FormattingEnabled = true;
			this.lsbRoutes.ItemHeight = 15;
			this.lsbRoutes.Location = new System.Drawing.Point(8, 8);
			this.lsbRoutes.Name = "lsbRoutes";
			this.lsbRoutes.Size = new System.Drawing.Size(240, 109);
			this.lsbRoutes.TabIndex = 0;
			this.lsbRoutes.SelectedIndexChanged += new System.EventHandler(this.LsbRoutesSelectedIndexChanged);
			this.lsbRoutes.DoubleClick += new System.EventHandler(this.BtnOkClick);
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 128);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Track name";
			// 
			// txbName
			// 
			this.txbName.Location = new System.Drawing.Point(78, 125);
			this.txbName.Name = "txbName";
			this.txbName.Size = new System.Drawing.Size(170, 20);
			this.txbName.TabIndex = 1;
			// 
			// chkElevation
			// 
			this.chkElevation.AutoSize = true;
			this.chkElevation.Location = new System.Drawing.Point(78, 152);
			this.chkElevation.Name = "chkElevation";
			this.chkElevation.TabIndex = 2;
			this.chkElevation.Text = "Get elevation data";
			// 
			// btnOk
			// 
			this.btnOk.AutoSizeFont = false;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOk.BackImageScale = 100F;
			this.btnOk.BorderColor = System.Drawing.Color.DimGray;
			this.btnOk.BorderWidth = 2;
			this.btnOk.CornerRadius = 8;
			this.btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOk.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnOk.FocussedBorderWidth = 2;
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.Location = new System.Drawing.Point(78, 180);
			this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 23);
			this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "Convert";
			this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOk.Transparency = 255;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(178, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 4;
			this.btnCancel.TemplateButton = this.btnOk;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// convertRouteToTrack
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(256, 212);
			this.Controls.Add(this.lsbRoutes);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.chkElevation);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "convertRouteToTrack";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert route to track";
			this.Shown += new System.EventHandler(this.ConvertRouteToTrackShown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
