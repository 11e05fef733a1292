/*
 * Lists the routes that the main form's route overlays currently hold and returns the one the user
 * picks. fillCombo adds an entry for each overlay whose first route has a positive distance.
 * BtnOkClick maps the selected text back to that overlay, names the route after the entry, stores
 * it in ReturnRoute and closes with DialogResult.OK. Double-clicking a list entry goes through the
 * same OK path.
 */
#region Using directives

using System;
using System.Windows.Forms;

using GMap.NET;

using ValteLor;

#endregion

namespace velmelix
{
	public class selectRoute : Form
	{
		public GeoRoute ReturnRoute { get; set; }

		private System.ComponentModel.IContainer components = null;
		private ListBox lsbRoutes;
		private QuaneLio.RoButton btnOk;
		private QuaneLio.RoButton btnCancel;
	
		public selectRoute()
		{
			InitializeComponent();
			// Replaces the icon that InitializeComponent loaded from resources with the
			// executable's own icon.
			this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			
		    fillCombo();
		}

		/// <summary>
		/// The entry texts must match the case labels in BtnOkClick exactly, because the selection
		/// is mapped back by string. The first entry is preselected, so OK works without a click.
		/// </summary>
		void fillCombo()
		{
			if (MainForm.ovlRouteMapQuest.Routes.Count > 0 && MainForm.ovlRouteMapQuest.Routes[0].Distance > 0) {
				lsbRoutes.Items.Add("MapQuest route");
			}
			if (MainForm.ovlRouteMapQuestShortest.Routes.Count > 0 && MainForm.ovlRouteMapQuestShortest.Routes[0].Distance > 0) {
				lsbRoutes.Items.Add("MapQuest shortest route");
			}
			if (MainForm.ovlRouteGoogle.Routes.Count > 0 && MainForm.ovlRouteGoogle.Routes[0].Distance > 0) {
				lsbRoutes.Items.Add("Google route");
			}
			if (MainForm.ovlRouteBing.Routes.Count > 0 && MainForm.ovlRouteBing.Routes[0].Distance > 0) {
				lsbRoutes.Items.Add("Bing route");
			}
			if (MainForm.ovlRouteBingShortest.Routes.Count > 0 && MainForm.ovlRouteBingShortest.Routes[0].Distance > 0) {
				lsbRoutes.Items.Add("Bing shortest route");
			}
			if (lsbRoutes.Items.Count > 0) {
				lsbRoutes.SelectedItem = lsbRoutes.Items[0];
			}
		} // fillCombo
		
		void BtnOkClick(object sender, EventArgs e)
		{
			if (lsbRoutes.SelectedItem == null) { return; }
			string sRouteType = lsbRoutes.SelectedItem.ToString();
			if (sRouteType == null || sRouteType == String.Empty) { return; }
			
			GeoRoute r = null;
			// An entry text with no matching case leaves r null.
			switch (sRouteType) 
			{
				case "MapQuest route":
					r = (GeoRoute)MainForm.ovlRouteMapQuest.Routes[0];
					break;
				case "MapQuest shortest route":
					r = (GeoRoute)MainForm.ovlRouteMapQuestShortest.Routes[0];
					break;
				case "Google route":
					r = (GeoRoute)MainForm.ovlRouteGoogle.Routes[0];
					break;
				case "Bing route":
					r = (GeoRoute)MainForm.ovlRouteBing.Routes[0];
					break;
				case "Bing shortest route":
					r = (GeoRoute)MainForm.ovlRouteBingShortest.Routes[0];
					break;
			}
			// Sets the name on the route object taken from the overlay's list, so the overlay's
			// route carries the entry text afterwards.
			r.Name = sRouteType;
			try {
				ReturnRoute = r;
				// btnOk has no DialogResult in the designer, so it is set here.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex) {
				infoBox.Display("Cannot select route: " + ex.Message);
			}
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
		    Close();
		}

		void CmbRoutesSelectedIndexChanged(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Called with null arguments, which BtnOkClick never reads.
		/// </summary>
		void LsbRoutesDoubleClick(object sender, EventArgs e)
		{
			if (lsbRoutes.SelectedItem != null) {
				BtnOkClick(null,null);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(selectRoute));
			this.lsbRoutes = new System.Windows.Forms.ListBox();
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
			this.lsbRoutes.Size = new System.Drawing.Size(199, 109);
			this.lsbRoutes.TabIndex = 17;
			this.lsbRoutes.DoubleClick += new System.EventHandler(this.LsbRoutesDoubleClick);
			// 
			// btnOk
			// 
			this.btnOk.AutoSizeFont = false;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOk.BackImageScale = 100F;
			this.btnOk.BorderColor = System.Drawing.Color.DimGray;
			this.btnOk.BorderWidth = 2;
			this.btnOk.CornerRadius = 8;
			this.btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOk.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnOk.FocussedBorderWidth = 2;
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.Location = new System.Drawing.Point(41, 137);
			this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnOk.MouseOverBorderWidth = 2;
			this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(55, 23);
			this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOk.TabIndex = 74;
			this.btnOk.TemplateButton = null;
			this.btnOk.Text = "OK";
			this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOk.Transparency = 255;
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(116, 137);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(55, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 75;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = 255;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// selectRoute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(215, 172);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lsbRoutes);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(231, 211);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(231, 192);
			this.Name = "selectRoute";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a route";
			this.ResumeLayout(false);
		}
	}
}
