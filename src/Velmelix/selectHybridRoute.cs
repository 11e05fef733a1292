/*
 * Shows a small dialog that lets the user pick one of up to three precomputed routes, labelled
 * Mapquest, Bing and Google, by clicking its button. The constructor rounds each route's distance
 * to two decimals and stores it. setChoices then hides the button and label of any route that is
 * missing or has fewer than two points. SetArrows shows a marker beside every route whose distance
 * equals the smallest nonzero distance. A button click copies that route into SelectedRoute,
 * records its label in chosen and closes the form. Cancel closes the form without changing them.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GMap.NET;

using ValteLor;

#endregion

namespace velmelix
{
	public class selectHybridRoute : Form
	{
		/// <summary>
		/// Starts as an empty route with no points, so a caller whose user cancels reads an empty
		/// route rather than null.
		/// </summary>
		public GeoRoute SelectedRoute { get; set; }
		GeoRoute grMapquest;
		GeoRoute grBing;
		GeoRoute grGoogle;

		/// <summary>
		/// Distances rounded to two decimals, or 0 when the route is null; SetArrows compares these
		/// stored values, not the raw ones.
		/// </summary>
		double distMapquest;
		double distBing;
		double distGoogle;

		/// <summary>
		/// Remains "Unknown" unless one of the three route buttons is clicked.
		/// </summary>
		public string chosen { get; set; } = "Unknown";
		double minDistance;

		private System.ComponentModel.IContainer components = null;
		private Button btnGoogle;
		private Button btnBing;
		private Button btnMapquest;
		private Label lblDistanceGoogle;
		private Label lblDistanceBing;
		private Label lblDistanceMapquest;
		private QuaneLio.RoButton btnNoChoice;
		private QuaneLio.RoMaskedPicture btnMapquestFastest;
		private QuaneLio.RoMaskedPicture btnBingFastest;
		private QuaneLio.RoMaskedPicture btnGoogleFastest;
		
		/// <summary>
		/// Any of the three routes may be null; its distance then becomes 0 and setChoices hides
		/// its button.
		/// </summary>
		public selectHybridRoute(GeoRoute p_routeMapquest, GeoRoute p_routeBing, GeoRoute p_routeGoogle)
		{
			InitializeComponent();
			
			grMapquest = p_routeMapquest;
			grBing     = p_routeBing;
			grGoogle   = p_routeGoogle;

			distMapquest = grMapquest == null ? 0 : Math.Round(grMapquest.Distance,2);
			distBing = grBing == null ? 0 : Math.Round(grBing.Distance,2);
			distGoogle = grGoogle == null ? 0 : Math.Round(grGoogle.Distance,2);
			minDistance = 0;
			
			SelectedRoute = new GeoRoute(new List<PointLatLng>(), "");

	    	setChoices();
	    	SetArrows();
		}		
		
		/// <summary>
		/// Zero means no distance, so it never counts as the minimum. Example: distances 12.34, 0
		/// and 11.5 give a minimum of 11.5, so only the Google marker shows. Ties after rounding
		/// show several markers: 10.004 and 10.001 both round to 10.0.
		/// </summary>
		void SetArrows()
		{
			btnMapquestFastest.Visible = false;
			btnBingFastest.Visible     = false;
			btnGoogleFastest.Visible   = false;
			
			minDistance = 0;
			if (distMapquest > 0) { minDistance = distMapquest; }
			if (distBing > 0 && (minDistance == 0 || distBing < minDistance)) { minDistance = distBing; }
			if (distGoogle > 0 && (minDistance == 0 || distGoogle < minDistance)) { minDistance = distGoogle; }
			// All distances are zero, so every marker stays hidden.
			if (minDistance == 0) { return; }
			
			if (distMapquest == minDistance) {
				btnMapquestFastest.Visible = true;
			}
			if (distBing == minDistance) {
				btnBingFastest.Visible = true;
			}
			
			if (distGoogle == minDistance) {
				btnGoogleFastest.Visible = true;
			}
		}
		
		/// <summary>
		/// A route needs at least two points to be offered; its label shows the rounded distance
		/// with a "km" unit.
		/// </summary>
		void setChoices()
		{			
			if (grMapquest == null || grMapquest.Points.Count < 2) {
				btnMapquest.Visible = false;
				lblDistanceMapquest.Visible = false;
			} else {
				lblDistanceMapquest.Text = geoTools.formattedLength(distMapquest,"km", 2, false);
			}
			if (grBing == null || grBing.Points.Count < 2) {
				btnBing.Visible = false;
				lblDistanceBing.Visible = false;
			} else {
				lblDistanceBing.Text = geoTools.formattedLength(distBing,"km", 2, false);
			}
			if (grGoogle == null || grGoogle.Points.Count < 2) {
				btnGoogle.Visible = false;
				lblDistanceGoogle.Visible = false;
			} else {
				lblDistanceGoogle.Text = geoTools.formattedLength(distGoogle,"km", 2, false);
			}
		}

		/// <summary>
		/// SelectedRoute keeps its empty route and chosen keeps "Unknown".
		/// </summary>
		void BtnNoChoiceClick(object sender, EventArgs e)
	    {
	    	Close();
	    }
	    /// <summary>
	    /// The designer gives this button DialogResult.OK, so ShowDialog returns OK.
	    /// </summary>
	    void BtnMapquestClick(object sender, EventArgs e)
	    {
	    	SelectedRoute = grMapquest;
	    	chosen = "Mapquest";
	    	Close();
	    }
	    void BtnBingClick(object sender, EventArgs e)
	    {
	    	SelectedRoute = grBing;
	    	chosen = "Bing";
	    	Close();
	    }	    
	    void BtnGoogleClick(object sender, EventArgs e)
	    {
	    	SelectedRoute = grGoogle;
	    	chosen = "Google";
	    	Close();
	    }
		
		void SelectHybridRouteShown(object sender, EventArgs e)
		{
	    	// Places the form relative to the stored main-form position; StartPosition is Manual,
	    	// so these coordinates take effect.
	    	this.Left = MainForm.mainformLeft + 20;
	    	this.Top = MainForm.mainformTop + 100;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(selectHybridRoute));
			this.lblDistanceMapquest = new System.Windows.Forms.Label();
			this.lblDistanceBing = new System.Windows.Forms.Label();
			this.lblDistanceGoogle = new System.Windows.Forms.Label();
			this.btnMapquest = new System.Windows.Forms.Button();
			this.btnBing = new System.Windows.Forms.Button();
			this.btnGoogle = new System.Windows.Forms.Button();
			this.btnGoogleFastest = new QuaneLio.RoMaskedPicture();
			this.btnBingFastest = new QuaneLio.RoMaskedPicture();
			this.btnMapquestFastest = new QuaneLio.RoMaskedPicture();
			this.btnNoChoice = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lblDistanceMapquest
			// 
			this.lblDistanceMapquest.Location = new System.Drawing.Point(100, 12);
			this.lblDistanceMapquest.Name = "lblDistanceMapquest";
			this.lblDistanceMapquest.Size = new System.Drawing.Size(58, 16);
			this.lblDistanceMapquest.TabIndex = 7;
			this.lblDistanceMapquest.Text = "0";
			// 
			// lblDistanceBing
			// 
			this.lblDistanceBing.Location = new System.Drawing.Point(100, 41);
			this.lblDistanceBing.Name = "lblDistanceBing";
			this.lblDistanceBing.Size = new System.Drawing.Size(58, 16);
			this.lblDistanceBing.TabIndex = 8;
			this.lblDistanceBing.Text = "0";
			// 
			// lblDistanceGoogle
			// 
			this.lblDistanceGoogle.Location = new System.Drawing.Point(100, 70);
			this.lblDistanceGoogle.Name = "lblDistanceGoogle";
			this.lblDistanceGoogle.Size = new System.Drawing.Size(58, 16);
			this.lblDistanceGoogle.TabIndex = 9;
			this.lblDistanceGoogle.Text = "0";
			// 
			// btnMapquest
			// 
			this.btnMapquest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMapquest.BackColor = System.Drawing.Color.DarkBlue;
			this.btnMapquest.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnMapquest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMapquest.ForeColor = System.Drawing.Color.White;
			this.btnMapquest.Location = new System.Drawing.Point(2, 4);
			this.btnMapquest.Name = "btnMapquest";
			this.btnMapquest.Size = new System.Drawing.Size(72, 26);
			this.btnMapquest.TabIndex = 11;
			this.btnMapquest.Text = "Mapquest";
			this.btnMapquest.UseVisualStyleBackColor = false;
			this.btnMapquest.Click += new System.EventHandler(this.BtnMapquestClick);
			// 
			// btnBing
			// 
			this.btnBing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBing.BackColor = System.Drawing.Color.DarkOrchid;
			this.btnBing.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnBing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBing.ForeColor = System.Drawing.Color.White;
			this.btnBing.Location = new System.Drawing.Point(2, 33);
			this.btnBing.Name = "btnBing";
			this.btnBing.Size = new System.Drawing.Size(72, 26);
			this.btnBing.TabIndex = 12;
			this.btnBing.Text = "Bing";
			this.btnBing.UseVisualStyleBackColor = false;
			this.btnBing.Click += new System.EventHandler(this.BtnBingClick);
			// 
			// btnGoogle
			// 
			this.btnGoogle.BackColor = System.Drawing.Color.DarkRed;
			this.btnGoogle.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnGoogle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGoogle.ForeColor = System.Drawing.Color.White;
			this.btnGoogle.Location = new System.Drawing.Point(2, 62);
			this.btnGoogle.Name = "btnGoogle";
			this.btnGoogle.Size = new System.Drawing.Size(72, 26);
			this.btnGoogle.TabIndex = 13;
			this.btnGoogle.Text = "Google";
			this.btnGoogle.UseVisualStyleBackColor = false;
			this.btnGoogle.Click += new System.EventHandler(this.BtnGoogleClick);
			// 
			// btnGoogleFastest
			// 
			this.btnGoogleFastest.BackColor = System.Drawing.Color.Yellow;
			this.btnGoogleFastest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGoogleFastest.BackgroundImage")));
			this.btnGoogleFastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnGoogleFastest.Location = new System.Drawing.Point(78, 68);
			this.btnGoogleFastest.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnGoogleFastest.MaskPicture = ((System.Drawing.Bitmap)(resources.GetObject("btnGoogleFastest.MaskPicture")));
			this.btnGoogleFastest.MouseOverBackColor = System.Drawing.Color.LawnGreen;
			this.btnGoogleFastest.Name = "btnGoogleFastest";
			this.btnGoogleFastest.OpacityThreshold = 9;
			this.btnGoogleFastest.PictureOpacity = 100;
			this.btnGoogleFastest.Size = new System.Drawing.Size(16, 16);
			this.btnGoogleFastest.Style = QuaneLio.RoMaskedPicture.Styles.Picture;
			this.btnGoogleFastest.TabIndex = 164;
			this.btnGoogleFastest.Visible = false;
			// 
			// btnBingFastest
			// 
			this.btnBingFastest.BackColor = System.Drawing.Color.Yellow;
			this.btnBingFastest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBingFastest.BackgroundImage")));
			this.btnBingFastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnBingFastest.Location = new System.Drawing.Point(78, 38);
			this.btnBingFastest.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnBingFastest.MaskPicture = ((System.Drawing.Bitmap)(resources.GetObject("btnBingFastest.MaskPicture")));
			this.btnBingFastest.MouseOverBackColor = System.Drawing.Color.LawnGreen;
			this.btnBingFastest.Name = "btnBingFastest";
			this.btnBingFastest.OpacityThreshold = 9;
			this.btnBingFastest.PictureOpacity = 100;
			this.btnBingFastest.Size = new System.Drawing.Size(16, 16);
			this.btnBingFastest.Style = QuaneLio.RoMaskedPicture.Styles.Picture;
			this.btnBingFastest.TabIndex = 163;
			this.btnBingFastest.Visible = false;
			// 
			// btnMapquestFastest
			// 
			this.btnMapquestFastest.BackColor = System.Drawing.Color.Yellow;
			this.btnMapquestFastest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMapquestFastest.BackgroundImage")));
			this.btnMapquestFastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnMapquestFastest.Location = new System.Drawing.Point(78, 10);
			this.btnMapquestFastest.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnMapquestFastest.MaskPicture = ((System.Drawing.Bitmap)(resources.GetObject("btnMapquestFastest.MaskPicture")));
			this.btnMapquestFastest.MouseOverBackColor = System.Drawing.Color.LawnGreen;
			this.btnMapquestFastest.Name = "btnMapquestFastest";
			this.btnMapquestFastest.OpacityThreshold = 9;
			this.btnMapquestFastest.PictureOpacity = 100;
			this.btnMapquestFastest.Size = new System.Drawing.Size(16, 16);
			this.btnMapquestFastest.Style = QuaneLio.RoMaskedPicture.Styles.Picture;
			this.btnMapquestFastest.TabIndex = 162;
			this.btnMapquestFastest.Visible = false;
			// 
			// btnNoChoice
			// 
			this.btnNoChoice.AutoSizeFont = false;
			this.btnNoChoice.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnNoChoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnNoChoice.BackImageScale = 100F;
			this.btnNoChoice.BorderColor = System.Drawing.Color.DimGray;
			this.btnNoChoice.BorderWidth = 2;
			this.btnNoChoice.CornerRadius = 8;
			this.btnNoChoice.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNoChoice.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnNoChoice.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnNoChoice.FocussedBorderWidth = 2;
			this.btnNoChoice.ForeColor = System.Drawing.Color.White;
			this.btnNoChoice.Location = new System.Drawing.Point(2, 97);
			this.btnNoChoice.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnNoChoice.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnNoChoice.MouseOverBorderWidth = 2;
			this.btnNoChoice.MouseOverForeColor = System.Drawing.Color.White;
			this.btnNoChoice.Name = "btnNoChoice";
			this.btnNoChoice.Size = new System.Drawing.Size(72, 23);
			this.btnNoChoice.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnNoChoice.TabIndex = 75;
			this.btnNoChoice.TemplateButton = null;
			this.btnNoChoice.Text = "Cancel";
			this.btnNoChoice.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnNoChoice.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnNoChoice.Transparency = 255;
			this.btnNoChoice.UseVisualStyleBackColor = false;
			this.btnNoChoice.Click += new System.EventHandler(this.BtnNoChoiceClick);
			// 
			// selectHybridRoute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(164, 126);
			this.Controls.Add(this.btnGoogleFastest);
			this.Controls.Add(this.btnBingFastest);
			this.Controls.Add(this.btnMapquestFastest);
			this.Controls.Add(this.btnNoChoice);
			this.Controls.Add(this.btnGoogle);
			this.Controls.Add(this.btnBing);
			this.Controls.Add(this.btnMapquest);
			this.Controls.Add(this.lblDistanceGoogle);
			this.Controls.Add(this.lblDistanceBing);
			this.Controls.Add(this.lblDistanceMapquest);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1155, 191);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(180, 165);
			this.Name = "selectHybridRoute";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Select a route";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.SelectHybridRouteShown);
			this.ResumeLayout(false);
		}
	}
}
