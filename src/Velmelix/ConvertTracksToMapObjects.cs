/*
 * Lists every track in MainForm.TrackList in a grid and turns the checked ones into map objects
 * through mapObjectsManage. loadTracks fills one row per track in list order, so row i always
 * stands for TrackList[i], and the Convert handler relies on that pairing. Each converted row is
 * greyed out and locked, so a track can't be picked again while the dialog stays open. The
 * select-all and select-none handlers use the row count saved by loadTracks. When the form is
 * shown with an empty track list, it tells the user and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using QuaneLio;

namespace velmelix
{
	public class ConvertTracksToMapObjects : Form
	{
		/// <summary>
		/// Row count read when Convert runs; used only inside that handler.
		/// </summary>
		int aantTracks;
		/// <summary>
		/// Row count as of the last loadTracks run; the select-all and select-none loops use it as
		/// their bound.
		/// </summary>
		int aantRows;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dgvTracks;
		private QuaneLio.RoButton btnClose;
		private QuaneLio.RoButton btnConvert;
		private QuaneLio.RoButton btnSelectNone;
		private QuaneLio.RoButton btnSelectAll;
		private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelect;
		private System.Windows.Forms.DataGridViewTextBoxColumn name;
		private System.Windows.Forms.DataGridViewTextBoxColumn description;
		
		/// <summary>
		/// Public so the caller can read how many tracks the last Convert run turned into map
		/// objects.
		/// </summary>
		public int aantConverted { get; set; }

		#region events
		
		private void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
		
		private void BtnConvertClick(object sender, EventArgs e)
		{
			aantConverted = 0;
			aantTracks = dgvTracks.Rows.Count;
			if (aantTracks == 0) return;
			
			for (var i = 0; i < aantTracks; i++) {
				if ((bool)dgvTracks.Rows[i].Cells["chkSelect"].Value) {
					
					// The name typed in the grid is written back to the track before conversion,
					// so the map object is made under the edited name.
					MainForm.TrackList[i].Name = dgvTracks.Rows[i].Cells["name"].Value.ToString();
					
					MapObject so = mapObjectsManage.MakeMapObjectFromTrack(MainForm.TrackList[i]);
					mapObjectsManage.addObject(so);
					
					// The row is unticked and made read-only, so a second Convert skips it and
					// Select all leaves it alone.
					dgvTracks.Rows[i].Cells["chkSelect"].Value = false;
					dgvTracks.Rows[i].Cells["chkSelect"].ReadOnly = true;
					dgvTracks.Rows[i].Cells["chkSelect"].Style.BackColor = Color.Gray;
					dgvTracks.Rows[i].Cells["chkSelect"].Style.SelectionBackColor = Color.Gray;
					
					dgvTracks.Rows[i].Cells["name"].ReadOnly = true;
					dgvTracks.Rows[i].Cells["name"].Style.ForeColor = Color.Gray;
					dgvTracks.Rows[i].Cells["name"].Style.SelectionBackColor = Color.Gray;
					
					aantConverted += 1;
				}
			}
			
			ValteLor.Toast.Show(aantConverted.ToString() + " tracks converted", 2000);
			// Map objects are reloaded only when something was added; with zero conversions only
			// the toast shows.
			if (aantConverted > 0) {
				mapObjectsManage.LoadMapObjects(false);
			}
		}
		
		private void BtnSelectAllClick(object sender, EventArgs e)
		{
			for (var i = 0; i < aantRows; i++) {
				if (!dgvTracks.Rows[i].Cells["chkSelect"].ReadOnly) {
					dgvTracks.Rows[i].Cells["chkSelect"].Value = true;
				}
			}
			dgvTracks.Refresh();
		}
		
		private void BtnSelectNoneClick(object sender, EventArgs e)
		{
			for (var i = 0; i < aantRows; i++) {
				dgvTracks.Rows[i].Cells["chkSelect"].Value = false;
			}
			dgvTracks.Refresh();
		}
		#endregion

		#region methods
		
		public ConvertTracksToMapObjects()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			aantConverted = 0;
			loadTracks();
		}
		
		public void loadTracks()
		{
			dgvTracks.Rows.Clear();
			foreach(Track wt in MainForm.TrackList) {
				dgvTracks.Rows.Add(new DataGridViewRow());
				aantRows = dgvTracks.Rows.Count;
				// Each new row starts ticked; the Convert handler casts this value to bool.
				dgvTracks.Rows[aantRows - 1].Cells["chkSelect"].Value = true;
				dgvTracks.Rows[aantRows - 1].Cells["name"].Value = wt.Name;
				dgvTracks.Rows[aantRows - 1].Cells["name"].ReadOnly = false;
				dgvTracks.Rows[aantRows - 1].Cells["description"].Value = wt.Description;
				dgvTracks.Rows[aantRows - 1].Cells["description"].ReadOnly = true;
			}
		}
		
		private void setControlsState()
		{

		}
	
		#endregion
		
		/// <summary>
		/// Runs on Shown rather than in the constructor, because a form can't close itself before
		/// it has been shown.
		/// </summary>
		private void ConvertTracksToMapObjectsShown(object sender, EventArgs e)
		{
			if (MainForm.TrackList.Count == 0) {
				ValteLor.infoBox.Display("No tracks on the map");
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
		
		/// <summary>
		/// The handlers look cells up by the column names set here (chkSelect, name, description),
		/// so renaming a column breaks those lookups.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertTracksToMapObjects));
			this.dgvTracks = new System.Windows.Forms.DataGridView();
			this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnClose = new QuaneLio.RoButton();
			this.btnConvert = new QuaneLio.RoButton();
			this.btnSelectNone = new QuaneLio.RoButton();
			this.btnSelectAll = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvTracks)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvTracks
			// 
			this.dgvTracks.AllowUserToAddRows = false;
			this.dgvTracks.AllowUserToDeleteRows = false;
			this.dgvTracks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTracks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvTracks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTracks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.chkSelect,
			this.name,
			this.description});
			this.dgvTracks.Location = new System.Drawing.Point(106, 40);
			this.dgvTracks.Name = "dgvTracks";
			this.dgvTracks.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvTracks.RowHeadersVisible = false;
			this.dgvTracks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTracks.Size = new System.Drawing.Size(400, 264);
			this.dgvTracks.TabIndex = 15;
			// 
			// chkSelect
			// 
			this.chkSelect.FillWeight = 40.60913F;
			this.chkSelect.HeaderText = "Select";
			this.chkSelect.Name = "chkSelect";
			// 
			// name
			// 
			this.name.FillWeight = 119.7969F;
			this.name.HeaderText = "Name";
			this.name.Name = "name";
			this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// description
			// 
			this.description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.description.FillWeight = 119.7969F;
			this.description.HeaderText = "Description";
			this.description.Name = "description";
			this.description.ReadOnly = true;
			this.description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnClose
			// 
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(11, 304);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 91;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnConvert
			// 
			this.btnConvert.AutoSizeFont = false;
			this.btnConvert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnConvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnConvert.BackImageScale = 100F;
			this.btnConvert.BorderColor = System.Drawing.Color.DimGray;
			this.btnConvert.BorderWidth = 2;
			this.btnConvert.CornerRadius = 8;
			this.btnConvert.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnConvert.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnConvert.FocussedBorderWidth = 2;
			this.btnConvert.ForeColor = System.Drawing.Color.White;
			this.btnConvert.Location = new System.Drawing.Point(11, 190);
			this.btnConvert.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnConvert.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnConvert.MouseOverBorderWidth = 2;
			this.btnConvert.MouseOverForeColor = System.Drawing.Color.White;
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(85, 23);
			this.btnConvert.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnConvert.TabIndex = 90;
			this.btnConvert.TemplateButton = null;
			this.btnConvert.Text = "Convert";
			this.btnConvert.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnConvert.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnConvert.Transparency = 255;
			this.btnConvert.UseVisualStyleBackColor = false;
			this.btnConvert.Click += new System.EventHandler(this.BtnConvertClick);
			// 
			// btnSelectNone
			// 
			this.btnSelectNone.AutoSizeFont = false;
			this.btnSelectNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSelectNone.BackImageScale = 100F;
			this.btnSelectNone.BorderColor = System.Drawing.Color.DimGray;
			this.btnSelectNone.BorderWidth = 2;
			this.btnSelectNone.CornerRadius = 8;
			this.btnSelectNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSelectNone.FocussedBorderWidth = 2;
			this.btnSelectNone.ForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Location = new System.Drawing.Point(7, 131);
			this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectNone.MouseOverBorderWidth = 2;
			this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(91, 23);
			this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectNone.TabIndex = 89;
			this.btnSelectNone.TemplateButton = null;
			this.btnSelectNone.Text = "Select none";
			this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectNone.Transparency = 255;
			this.btnSelectNone.UseVisualStyleBackColor = false;
			this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.AutoSizeFont = false;
			this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSelectAll.BackImageScale = 100F;
			this.btnSelectAll.BorderColor = System.Drawing.Color.DimGray;
			this.btnSelectAll.BorderWidth = 2;
			this.btnSelectAll.CornerRadius = 8;
			this.btnSelectAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSelectAll.FocussedBorderWidth = 2;
			this.btnSelectAll.ForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Location = new System.Drawing.Point(7, 93);
			this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectAll.MouseOverBorderWidth = 2;
			this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(92, 23);
			this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectAll.TabIndex = 88;
			this.btnSelectAll.TemplateButton = null;
			this.btnSelectAll.Text = "Select all";
			this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectAll.Transparency = 255;
			this.btnSelectAll.UseVisualStyleBackColor = false;
			this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
			// 
			// ConvertTracksToMapObjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(507, 333);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnConvert);
			this.Controls.Add(this.btnSelectNone);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.dgvTracks);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(523, 372);
			this.Name = "ConvertTracksToMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert tracks to map objects";
			this.Shown += new System.EventHandler(this.ConvertTracksToMapObjectsShown);
			((System.ComponentModel.ISupportInitialize)(this.dgvTracks)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
