/*
 * Lets the user pick one of several geocoded locations found for a search word. Bing results are
 * listed first, and BtnAlternativeClick can append Mapquest results below a separator row. Picking
 * a row re-centres the main map through the locatePlace delegate, which the caller must set before
 * any selection. Cancel moves the map back to where it was when the dialog opened. While the
 * dialog is open it adds one marker per Bing result to the shared ovlPointsOverRoutes overlay and
 * lets the switch control the overlay's visibility; closing removes those markers and restores the
 * earlier visibility.
 */
using System;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using System.Collections.Generic;
using System.Drawing;

namespace velmelix
{
	public class selectSearchResult : Form
	{
		public dlgMapPositon locatePlace;
    private List<MapquestLocation> locationsMapquest = new List<MapquestLocation>();

		private PointLatLng clickedPlace;
		private PointLatLng oldMapPosition;
    private string searchWord;
    private bool alternative;

    private List<BingLocation> locationsBing;
    private int aantLocationsBing;

    private int aantLocationsMapquest;

    private Bitmap visorImage;
    private bool oldOverlayVisible;
    private List<WayPoint> dialogMarkers = new List<WayPoint>();

		private System.ComponentModel.IContainer components;
		private ListBox lsbLocations;
		private QuaneLio.RoButton btnOk;
		private QuaneLio.RoButton btnCancel;
		private testForms.RoSwitch chkShowMarkers;

		public selectSearchResult(List<BingLocation> p_locationList, PointLatLng p_oldMapPosition, string p_searchString, int p_top)
		{
			InitializeComponent();
			Top = p_top;
    	// Aligns the dialog's right edge with the main form's right edge; for example, a main form
    	// at left 100 and width 800 with a dialog width of 260 gives Left 640.
    	Left = MainForm.mainformLeft + MainForm.mainformWidth - Width;
			locationsBing = p_locationList;
      oldMapPosition = p_oldMapPosition;
      searchWord = p_searchString;
      // This count fixes the list layout: rows 0 to count-1 are Bing results, row count is the
      // separator, and Mapquest rows follow it.
      aantLocationsBing = p_locationList.Count;
			visorImage = MakeGraphic.Visor(20, Color.Transparent, 30, 2, Color.Red, 1, Color.Black);
      fillDgvLocation();
		}
		private void fillDgvLocation()
		{
			for (var i = 0; i < aantLocationsBing; i++)
      {
        lsbLocations.Items.Add(locationsBing[i].FormattedAddress + "    (" +
          (Math.Round(locationsBing[i].Lat, 5)).ToString() + "/" +
          (Math.Round(locationsBing[i].Lon, 5)).ToString() + ")");
      }
			// The visibility is saved before the switch overrides it, so FormClosing can restore
			// it.
			oldOverlayVisible = MainForm.ovlPointsOverRoutes.IsVisibile;
			MainForm.ovlPointsOverRoutes.IsVisibile = chkShowMarkers.Checked;
			ShowMarkers();
		}

		void LsbLocationsSelectedIndexChanged(object sender, EventArgs e)
		{
      int i = 0;
      // Maps a list row to a Mapquest index past the separator: with 3 Bing results, row 5 gives
      // 5-3-1 = 1. For Bing rows the value is negative and goes unused.
      i = lsbLocations.SelectedIndex - aantLocationsBing - 1;
      // The separator row matches neither branch, so clickedPlace keeps its previous value.
      if (lsbLocations.SelectedIndex < aantLocationsBing)
			  clickedPlace = locationsBing[lsbLocations.SelectedIndex].Position;
		  if (lsbLocations.SelectedIndex > aantLocationsBing)
			  clickedPlace = locationsMapquest[i].Position;
			locatePlace.Invoke(clickedPlace, 5.0, true);
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			Close();
		}
		void BtnCancelClick(object sender, EventArgs e)
		{
			// Cleared so the main form sees no chosen result.
			MainForm.LocationSearchResult = "";

			locatePlace.Invoke(oldMapPosition, 5.0, true);
			Close();
		}
		void BtnAlternativeClick(object sender, EventArgs e)
		{
			// The query runs only while no Mapquest results are held; if the lookup returns none,
			// nothing is appended and a later click queries again.
			if ((!alternative) && (locationsMapquest.Count == 0))
      {
        locationsMapquest = geocode.getLocationFromAddressMapquest(searchWord);
        aantLocationsMapquest = locationsMapquest.Count;
        if (aantLocationsMapquest == 0)
        {
          infoBox.Display("No more locations found");
          return;
        }
        lsbLocations.Items.Add("___________________");
        for (var i = 0; i < aantLocationsMapquest; i++)
        {
          lsbLocations.Items.Add(locationsMapquest[i].FormattedAddress + "    (" +
          (Math.Round(locationsMapquest[i].Lat, 5)).ToString() + "/" +
          (Math.Round(locationsMapquest[i].Lon, 5)).ToString() + ")");
        }
      }
    }
		void LsbLocationsDoubleClick(object sender, EventArgs e)
		{
			BtnOkClick(null, null);
		}

		void chkShowMarkers_Click(object sender, EventArgs e)
		{
			MainForm.ovlPointsOverRoutes.IsVisibile = chkShowMarkers.Checked;
		}
		private void ShowMarkers()
		{
			WayPoint oRouteWayPoint;
			foreach (BingLocation h in locationsBing)
      {
        oRouteWayPoint = new WayPoint(h.FormattedAddress,
					h.Position, visorImage, new Point(-visorImage.Width / 2, -visorImage.Height / 2));
				oRouteWayPoint.ToolTipText = h.FormattedAddress;
				MainForm.ovlPointsOverRoutes.Markers.Add(oRouteWayPoint);
				// Tracked so that closing removes only this dialog's markers from the shared
				// overlay.
				dialogMarkers.Add(oRouteWayPoint);
      }
		}

		void selectSearchResult_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Removing here takes this dialog's markers from the shared overlay.
			foreach (WayPoint m in dialogMarkers)
				MainForm.ovlPointsOverRoutes.Markers.Remove(m);
			MainForm.ovlPointsOverRoutes.IsVisibile = oldOverlayVisible;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(selectSearchResult));
			this.lsbLocations = new ListBox();
			this.btnOk = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			this.chkShowMarkers = new testForms.RoSwitch();
			this.SuspendLayout();
			// 
			// lsbLocations
			// 
			this.lsbLocations.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lsbLocations.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lsbLocations.FormattingEnabled = true;
			this.lsbLocations.ItemHeight = 15;
			this.lsbLocations.Location = new Point(0, -1);
			this.lsbLocations.Name = "lsbLocations";
			this.lsbLocations.Size = new Size(242, 169);
			this.lsbLocations.TabIndex = 0;
			this.lsbLocations.SelectedIndexChanged += new EventHandler(this.LsbLocationsSelectedIndexChanged);
			this.lsbLocations.DoubleClick += new EventHandler(this.LsbLocationsDoubleClick);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnOk.AutoSizeFont = false;
			this.btnOk.BackColor = Color.FromArgb(130, 160, 180);
			this.btnOk.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnOk.BackImageScale = 100F;
			this.btnOk.BorderColor = Color.DimGray;
			this.btnOk.BorderWidth = 2;
			this.btnOk.CornerRadius = 8;
			this.btnOk.FocussedBackColor = Color.FromArgb(130, 160, 180);
			this.btnOk.FocussedBorderColor = Color.Orange;
			this.btnOk.FocussedBorderWidth = 2;
			this.btnOk.ForeColor = Color.White;
			this.btnOk.Location = new Point(20, 176);
			this.btnOk.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			this.btnOk.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(73, 23);
			this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOk.TabIndex = 74;
			this.btnOk.TemplateButton = null;
			this.btnOk.Text = "OK";
			this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOk.Transparency = 255;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = Color.FromArgb(130, 160, 180);
			this.btnCancel.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = Color.DimGray;
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FocussedBackColor = Color.FromArgb(130, 160, 180);
			this.btnCancel.FocussedBorderColor = Color.Orange;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Location = new Point(111, 176);
			this.btnCancel.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			this.btnCancel.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(73, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 75;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
			// 
			// chkShowMarkers
			// 
			this.chkShowMarkers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkShowMarkers.BackColor = SystemColors.Control;
			this.chkShowMarkers.Checked = false;
			this.chkShowMarkers.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.chkShowMarkers.ForeColor = SystemColors.ControlText;
			this.chkShowMarkers.IrisColor = Color.DarkSlateGray;
			this.chkShowMarkers.IrisWidth = 1;
			this.chkShowMarkers.KeyholeBorderColor = Color.Black;
			this.chkShowMarkers.KeyholeBorderWidth = 1;
			this.chkShowMarkers.KeyholeColor = Color.White;
			this.chkShowMarkers.KeyholeGap = 1;
			this.chkShowMarkers.LampColorOffCenter = Color.DimGray;
			this.chkShowMarkers.LampColorOffOutside = Color.DimGray;
			this.chkShowMarkers.LampColorOnCenter = Color.LawnGreen;
			this.chkShowMarkers.LampColorOnOutside = Color.LawnGreen;
			this.chkShowMarkers.Location = new Point(20, 206);
			this.chkShowMarkers.MouseOverBorderColor = Color.Gray;
			this.chkShowMarkers.Name = "chkShowMarkers";
			this.chkShowMarkers.Size = new Size(147, 18);
			this.chkShowMarkers.SlideRatio = 0.7;
			this.chkShowMarkers.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkShowMarkers.SwitchBorderColor = Color.Maroon;
			this.chkShowMarkers.SwitchBorderWidth = 0;
			this.chkShowMarkers.TabIndex = 76;
			this.chkShowMarkers.TemplateSwitch = null;
			this.chkShowMarkers.Text = "Show markers";
			this.chkShowMarkers.UseVisualStyleBackColor = false;
			this.chkShowMarkers.Click += new EventHandler(this.chkShowMarkers_Click);
			// 
			// selectSearchResult
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(244, 227);
			this.Controls.Add(this.chkShowMarkers);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lsbLocations);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(224, 260);
			this.Name = "selectSearchResult";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Select location";
			this.TopMost = true;
			this.FormClosing += new FormClosingEventHandler(this.selectSearchResult_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
