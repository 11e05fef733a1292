/*
 * Builds a table with one row per calculated route on the map, showing its length, travel time and
 * point count. Once the form shows, it fills in the elevation columns from an online elevation
 * lookup. CalculatedRoutes gathers the routes, and both the constructor and RouteAnalyzerShown
 * index them in the same order. Because of that, item i of the list view belongs to routes[i].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Length, travel time, points and elevations of the calculated routes on the map. The elevations are
	/// asked online (trackElevationListGoogle) once the window shows.
	/// </summary>
	public class routeAnalyzer : Form
	{
		List<GeoRoute> routes;

		private System.ComponentModel.IContainer components = null;
		private ListView lvwRoutes;
		private QuaneLio.RoButton btnClose;

		public routeAnalyzer()
		{
			InitializeComponent();
			foreach (string column in new string[] { "Route", "Length", "Travel time", "Points", "Min. elevation", "Max. elevation", "Ascent", "Descent" })
			{
				// The route name column is 160 wide and every figure column is 80.
				lvwRoutes.Columns.Add(column, column == "Route" ? 160 : 80);
			}
			routes = CalculatedRoutes();
			foreach (GeoRoute r in routes)
			{
				// The four elevation cells start empty and are filled later by RouteAnalyzerShown.
				lvwRoutes.Items.Add(new ListViewItem(new string[] { r.Name, geoTools.formattedLength(r.Distance, "km", 1, false),
					r.TravelTime > 0 ? general.formattedTime(r.TravelTime) : "", r.Points.Count.ToString(), "", "", "", "" }));
			}
		}

		/// <summary>
		/// The routes of the routing overlays and of an imported GPX route, and the hybrid route as one route.
		/// </summary>
		public static List<GeoRoute> CalculatedRoutes()
		{
			List<GeoRoute> result = new List<GeoRoute>();
			foreach (GMapOverlay ovl in new GMapOverlay[] { MainForm.ovlRouteMapQuest, MainForm.ovlRouteMapQuestShortest, MainForm.ovlRouteGoogle,
				MainForm.ovlRouteBing, MainForm.ovlRouteBingShortest, MainForm.ovlRouteGPXRoute })
			{
				foreach (GMapRoute r in ovl.Routes)
				{
					// Routes with fewer than two points are skipped, and a plain GMapRoute is
					// wrapped in a new GeoRoute with the same points and name.
					if (r.Points.Count > 1) result.Add(r as GeoRoute ?? new GeoRoute(r.Points, r.Name));
				}
			}
			if (MainForm.HrMain != null && MainForm.HrMain.SegmentCount > 0)
			{
				// The hybrid route always comes last, with all of its segments joined into one
				// point list.
				result.Add(new GeoRoute(MainForm.HrMain.GetAllSegmentPoints(), "Hybrid route"));
			}
			return result;
		}

		void RouteAnalyzerShown(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// The table is painted before the elevation requests block the UI thread.
			Refresh();
			trackElevationListGoogle elevationService = new trackElevationListGoogle();
			for (int i = 0; i < routes.Count; i++)
			{
				List<double> elevations = elevationService.getElevationList(routes[i].Points);
				// A route that gets no elevations keeps empty elevation cells, and the loop goes
				// on to the next one.
				if (elevations == null || elevations.Count == 0) continue;
				double[] stats = trackInfo.ElevationStats(elevations);
				for (int s = 0; s < 4; s++)
				{
					// stats[0] to stats[3] fill the Min. elevation, Max. elevation, Ascent and
					// Descent columns in that order.
					lvwRoutes.Items[i].SubItems[4 + s].Text = geoTools.formattedLength(stats[s], "m", 0, true);
				}
				// The table is redrawn after each route, so the results show one by one.
				lvwRoutes.Refresh();
			}
			Cursor = Cursors.Default;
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
			this.lvwRoutes = new System.Windows.Forms.ListView();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lvwRoutes
			// 
			this.lvwRoutes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwRoutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwRoutes.FullRowSelect = true;
			this.lvwRoutes.Location = new System.Drawing.Point(8, 8);
			this.lvwRoutes.Name = "lvwRoutes";
			this.lvwRoutes.Size = new System.Drawing.Size(744, 160);
			this.lvwRoutes.TabIndex = 0;
			this.lvwRoutes.UseCompatibleStateImageBehavior = false;
			this.lvwRoutes.View = System.Windows.Forms.View.Details;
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
			this.btnClose.Location = new System.Drawing.Point(682, 176);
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
			// routeAnalyzer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(760, 207);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lvwRoutes);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "routeAnalyzer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Analyze routes";
			this.Shown += new System.EventHandler(this.RouteAnalyzerShown);
			this.ResumeLayout(false);
		}
	}
}
