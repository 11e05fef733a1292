/*
 * Lists every marker in MainForm.OsmMarkerList in a grid with a tick box per row and stores the
 * ticked ones as favourites under one category chosen from the settings database. The constructor
 * fills the category combo first, then the grid, whose hidden index column keeps each row's
 * position in the marker list even after the grid is re-sorted. On Save, each ticked marker
 * becomes a row in the favourites table plus a row in x_ca_fa linking it to the category,
 * optionally with elevation from geoTools. Afterwards the favourites are reread through
 * db_manage.readFavourites.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GMap.NET;
using GMap.NET.WindowsForms;
using System.Data.SQLite;

namespace velmelix
{
	
	public class saveOsmMarkersAsFavourites : Form
	{
		#region Component designer variables

		private Label lblCounter;
		private Label lblImporting;
		private DataGridView dgvFavourites;
		private ComboBox cmbCategories;
		private Label lblNewCat;
		private ToolTip toolTip1;
		private DataGridViewCheckBoxColumn chkSelect;
		private DataGridViewTextBoxColumn color;
		private DataGridViewTextBoxColumn name;
		private DataGridViewTextBoxColumn description;
		private DataGridViewTextBoxColumn id;
		private DataGridViewTextBoxColumn index;
		private QuaneLio.RoButton btnSelectAll;
		private QuaneLio.RoButton btnSelectNone;
		private QuaneLio.RoButton btnSelectHigh;
		private QuaneLio.RoButton btnImport;
		private QuaneLio.RoButton btnClose;
		private testForms.RoSwitch chkRetrieveElevation;

		#endregion
		#region Component designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(saveOsmMarkersAsFavourites));
			this.lblCounter = new System.Windows.Forms.Label();
			this.lblImporting = new System.Windows.Forms.Label();
			this.dgvFavourites = new System.Windows.Forms.DataGridView();
			this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmbCategories = new System.Windows.Forms.ComboBox();
			this.lblNewCat = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkRetrieveElevation = new testForms.RoSwitch();
			this.btnSelectAll = new QuaneLio.RoButton();
			this.btnSelectNone = new QuaneLio.RoButton();
			this.btnSelectHigh = new QuaneLio.RoButton();
			this.btnImport = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCounter
			// 
			this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCounter.Location = new System.Drawing.Point(47, 181);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new System.Drawing.Size(58, 23);
			this.lblCounter.TabIndex = 25;
			this.lblCounter.Text = " ";
			// 
			// lblImporting
			// 
			this.lblImporting.AutoSize = true;
			this.lblImporting.Location = new System.Drawing.Point(5, 184);
			this.lblImporting.Name = "lblImporting";
			this.lblImporting.Size = new System.Drawing.Size(40, 13);
			this.lblImporting.TabIndex = 24;
			this.lblImporting.Text = "Saving";
			this.lblImporting.Visible = false;
			// 
			// dgvFavourites
			// 
			this.dgvFavourites.AllowUserToAddRows = false;
			this.dgvFavourites.AllowUserToDeleteRows = false;
			this.dgvFavourites.AllowUserToResizeRows = false;
			this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvFavourites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
            this.color,
            this.name,
            this.description,
            this.id,
            this.index});
			this.dgvFavourites.Location = new System.Drawing.Point(112, 12);
			this.dgvFavourites.Name = "dgvFavourites";
			this.dgvFavourites.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvFavourites.RowHeadersVisible = false;
			this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvFavourites.Size = new System.Drawing.Size(345, 247);
			this.dgvFavourites.TabIndex = 28;
			// 
			// chkSelect
			// 
			this.chkSelect.FillWeight = 26.6073F;
			this.chkSelect.HeaderText = "Select";
			this.chkSelect.Name = "chkSelect";
			this.chkSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.chkSelect.Width = 40;
			// 
			// color
			// 
			this.color.HeaderText = "";
			this.color.Name = "color";
			this.color.ReadOnly = true;
			this.color.Width = 20;
			// 
			// name
			// 
			this.name.FillWeight = 78.49152F;
			this.name.HeaderText = "Name";
			this.name.Name = "name";
			this.name.ReadOnly = true;
			this.name.Width = 180;
			// 
			// description
			// 
			this.description.FillWeight = 213.1979F;
			this.description.HeaderText = "Description";
			this.description.Name = "description";
			this.description.ReadOnly = true;
			this.description.Visible = false;
			this.description.Width = 50;
			// 
			// id
			// 
			this.id.HeaderText = "OSM object ID";
			this.id.Name = "id";
			this.id.ReadOnly = true;
			// 
			// index
			// 
			this.index.HeaderText = "index";
			this.index.Name = "index";
			this.index.ReadOnly = true;
			this.index.Visible = false;
			// 
			// cmbCategories
			// 
			this.cmbCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbCategories.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCategories.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCategories.FormattingEnabled = true;
			this.cmbCategories.Location = new System.Drawing.Point(202, 265);
			this.cmbCategories.Name = "cmbCategories";
			this.cmbCategories.Size = new System.Drawing.Size(255, 21);
			this.cmbCategories.TabIndex = 30;
			// 
			// lblNewCat
			// 
			this.lblNewCat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNewCat.AutoSize = true;
			this.lblNewCat.Location = new System.Drawing.Point(111, 268);
			this.lblNewCat.Name = "lblNewCat";
			this.lblNewCat.Size = new System.Drawing.Size(85, 13);
			this.lblNewCat.TabIndex = 29;
			this.lblNewCat.Text = "Assign category:";
			// 
			// chkRetrieveElevation
			// 
			this.chkRetrieveElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkRetrieveElevation.BackColor = System.Drawing.SystemColors.Control;
			this.chkRetrieveElevation.Checked = true;
			this.chkRetrieveElevation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRetrieveElevation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkRetrieveElevation.IrisColor = System.Drawing.Color.DarkSlateGray;
			this.chkRetrieveElevation.IrisWidth = 1;
			this.chkRetrieveElevation.KeyholeBorderColor = System.Drawing.Color.Black;
			this.chkRetrieveElevation.KeyholeBorderWidth = 1;
			this.chkRetrieveElevation.KeyholeColor = System.Drawing.Color.White;
			this.chkRetrieveElevation.KeyholeGap = 1;
			this.chkRetrieveElevation.LampColorOffCenter = System.Drawing.Color.DimGray;
			this.chkRetrieveElevation.LampColorOffOutside = System.Drawing.Color.DimGray;
			this.chkRetrieveElevation.LampColorOnCenter = System.Drawing.Color.LawnGreen;
			this.chkRetrieveElevation.LampColorOnOutside = System.Drawing.Color.LawnGreen;
			this.chkRetrieveElevation.Location = new System.Drawing.Point(112, 290);
			this.chkRetrieveElevation.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkRetrieveElevation.Name = "chkRetrieveElevation";
			this.chkRetrieveElevation.Size = new System.Drawing.Size(110, 18);
			this.chkRetrieveElevation.SlideRatio = 0.7D;
			this.chkRetrieveElevation.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkRetrieveElevation.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkRetrieveElevation.SwitchBorderWidth = 0;
			this.chkRetrieveElevation.TabIndex = 126;
			this.chkRetrieveElevation.TemplateSwitch = null;
			this.chkRetrieveElevation.Text = "Add elevation";
			this.toolTip1.SetToolTip(this.chkRetrieveElevation, "If checked before searching, the database is searched for nodes.\r\nAfter the searc" +
        "h, checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			this.chkRetrieveElevation.UseVisualStyleBackColor = false;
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
			this.btnSelectAll.Location = new System.Drawing.Point(8, 12);
			this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectAll.MouseOverBorderWidth = 2;
			this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(97, 23);
			this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectAll.TabIndex = 32;
			this.btnSelectAll.TemplateButton = null;
			this.btnSelectAll.Text = "Select all";
			this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectAll.Transparency = 255;
			this.btnSelectAll.UseVisualStyleBackColor = false;
			this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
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
			this.btnSelectNone.Location = new System.Drawing.Point(8, 46);
			this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectNone.MouseOverBorderWidth = 2;
			this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(97, 23);
			this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectNone.TabIndex = 33;
			this.btnSelectNone.TemplateButton = null;
			this.btnSelectNone.Text = "Select none";
			this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectNone.Transparency = 255;
			this.btnSelectNone.UseVisualStyleBackColor = false;
			this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
			// 
			// btnSelectHigh
			// 
			this.btnSelectHigh.AutoSizeFont = false;
			this.btnSelectHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectHigh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSelectHigh.BackImageScale = 100F;
			this.btnSelectHigh.BorderColor = System.Drawing.Color.DimGray;
			this.btnSelectHigh.BorderWidth = 2;
			this.btnSelectHigh.CornerRadius = 8;
			this.btnSelectHigh.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectHigh.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSelectHigh.FocussedBorderWidth = 2;
			this.btnSelectHigh.ForeColor = System.Drawing.Color.White;
			this.btnSelectHigh.Location = new System.Drawing.Point(8, 81);
			this.btnSelectHigh.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectHigh.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectHigh.MouseOverBorderWidth = 2;
			this.btnSelectHigh.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectHigh.Name = "btnSelectHigh";
			this.btnSelectHigh.Size = new System.Drawing.Size(97, 32);
			this.btnSelectHigh.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectHigh.TabIndex = 34;
			this.btnSelectHigh.TemplateButton = null;
			this.btnSelectHigh.Text = "Select \r\nhighlighted rows";
			this.btnSelectHigh.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectHigh.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectHigh.Transparency = 255;
			this.btnSelectHigh.UseVisualStyleBackColor = false;
			this.btnSelectHigh.Click += new System.EventHandler(this.btnSelectHigh_Click);
			// 
			// btnImport
			// 
			this.btnImport.AutoSizeFont = false;
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImport.BackImageScale = 100F;
			this.btnImport.BorderColor = System.Drawing.Color.DimGray;
			this.btnImport.BorderWidth = 2;
			this.btnImport.CornerRadius = 8;
			this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnImport.FocussedBorderWidth = 2;
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Location = new System.Drawing.Point(8, 135);
			this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnImport.MouseOverBorderWidth = 2;
			this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(97, 23);
			this.btnImport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImport.TabIndex = 35;
			this.btnImport.TemplateButton = null;
			this.btnImport.Text = "Save";
			this.btnImport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImport.Transparency = 255;
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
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
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(8, 222);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(97, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 36;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// saveOsmMarkersAsFavourites
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(468, 314);
			this.Controls.Add(this.chkRetrieveElevation);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnSelectHigh);
			this.Controls.Add(this.btnSelectNone);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.cmbCategories);
			this.Controls.Add(this.lblNewCat);
			this.Controls.Add(this.dgvFavourites);
			this.Controls.Add(this.lblCounter);
			this.Controls.Add(this.lblImporting);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(484, 353);
			this.Name = "saveOsmMarkersAsFavourites";
			this.ShowInTaskbar = false;
			this.Text = "Save OSM objects as favourites";
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// Row count of the grid, set once in fillDgvOsmMarkers; the select-all, select-none and
		/// save loops run over rows 0 to aantFavs-1, and zero makes BtnImportClick return without
		/// inserting.
		/// </summary>
		private int aantFavs;
		
		public saveOsmMarkersAsFavourites()
		{
			InitializeComponent();
			// fillCatCombo may show modal dialogs before the grid is filled.
			fillCatCombo();
			fillDgvOsmMarkers();
		}
		
		void fillCatCombo()
		{
			System.Data.DataTable categories = new System.Data.DataTable("categories");
			string query = "SELECT ca_name FROM categories ORDER BY ca_name COLLATE NOCASE;";
			SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, db_manage.cnSettings);
			
			// The settings connection is opened only if needed, but closed after the fill in every
			// case.
			if (db_manage.cnSettings.State != ConnectionState.Open)
				db_manage.cnSettings.Open();
			adapter.Fill(categories);
			db_manage.cnSettings.Close();
			
			int cnt = categories.Rows.Count;
			// With an empty categories table, the info box and the editCategories dialog are
			// shown, then the method calls itself again; this repeats until the table has at least
			// one row.
			if (cnt == 0)
			{
				ValteLor.infoBox.Display("There are no favourite categories defined\nIn the next window, you can define a new category.\nWhen finished, you come back automatically in this window");
				editCategories e_c = new editCategories();
				e_c.ShowDialog();
				fillCatCombo();
				return;
			}
			
			for (int i = 0; i< cnt; i++)
			{
				cmbCategories.Items.Add(categories.Rows[i]["ca_name"]);
			}
			// Preselects the first name in case-insensitive alphabetical order.
			cmbCategories.SelectedIndex = 0;
		}
		
		void fillDgvOsmMarkers()
		{
			int row = 0;
			foreach (ValteLor.OsmMarker mrkr in MainForm.OsmMarkerList)
			{
				dgvFavourites.Rows.Add(new DataGridViewRow());
				dgvFavourites.Rows[row].Cells["chkSelect"].Value = true;
				// The colour cell has no value; only its background shows the marker's QueryColor.
				dgvFavourites.Rows[row].Cells["color"].Style = new DataGridViewCellStyle{BackColor = mrkr.QueryColor};
				dgvFavourites.Rows[row].Cells["name"].Value = mrkr.Name;
				dgvFavourites.Rows[row].Cells["id"].Value = mrkr.OsmFeature.Id;
				dgvFavourites.Rows[row].Cells["description"].Value = mrkr.OsmFeature.GetAllObjectTags();
				// The list position is stored as a string, and BtnImportClick turns it back into
				// an int to find the marker, so row order in the grid does not matter.
				dgvFavourites.Rows[row].Cells["index"].Value = row.ToString();
				row++;
			}
			aantFavs = dgvFavourites.Rows.Count;
			
			// Every action control is enabled only when there is at least one marker to save.
			if (aantFavs > 0)
			{
				btnSelectAll.Enabled = true;
				btnSelectNone.Enabled = true;
				btnImport.Enabled = true;
				chkRetrieveElevation.Enabled = true;
				cmbCategories.Enabled = true;
				btnSelectHigh.Enabled = true;
			}
			else
			{
				btnSelectAll.Enabled = false;
				btnSelectNone.Enabled = false;
				btnImport.Enabled = false;
				chkRetrieveElevation.Enabled = false;
				cmbCategories.Enabled = false;
				btnSelectHigh.Enabled = false;
			}
		}
		
		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
		
		void BtnSelectAllClick(object sender, EventArgs e)
		{
			for (int row = 0; row < aantFavs; row++ )
			{
				dgvFavourites.Rows[row].Cells["chkSelect"].Value = true;
			}
		}
		
		void BtnSelectNoneClick(object sender, EventArgs e)
		{
			for (int row = 0; row < aantFavs; row++ )
			{
				dgvFavourites.Rows[row].Cells["chkSelect"].Value = false;
			}
		}
		
		void BtnImportClick(object sender, EventArgs e)
		{
			double elevation = 0;
			string name = "";
			string description = "";
			string color = "";
			// The category is resolved before anything else; an empty combo text becomes "No
			// category", and 0 means no matching row, because Convert.ToInt32 turns a null scalar
			// into 0.
			int caId = manageCategory(cmbCategories.Text);
			if (caId == 0)
			{
				ValteLor.infoBox.Display("Unknown category: " + cmbCategories.Text);
				return;
			}
			PointLatLng coord = PointLatLng.Empty;
			int impored = 0;
			
			// Reached only after getCategoryiD has opened cnLookup, so that connection is open
			// even when the grid is empty.
			if (aantFavs == 0)
				return;
			
			if (db_manage.cnVelmelix.State != ConnectionState.Open)
				db_manage.cnVelmelix.Open();
			if (db_manage.cnLookup.State != ConnectionState.Open)
				db_manage.cnLookup.Open();
			
			string invoer = "";
			SQLiteCommand cmd = new SQLiteCommand(db_manage.cnVelmelix);
			lblImporting.Visible = true;
			lblImporting.Refresh();
			int listIndex = 0;
			for (int row = 0; row < aantFavs; row++)
			{
				// The tick value is cast straight to bool; the code only ever sets it to true or
				// false.
				if ((bool)dgvFavourites.Rows[row].Cells["chkSelect"].Value)
				{
					listIndex = Convert.ToInt32(dgvFavourites.Rows[row].Cells["index"].Value);
					if (chkRetrieveElevation.Checked)	//retrieve elevation
					{
						// One elevation lookup per ticked marker when the switch is on; otherwise
						// 0 is stored.
						elevation = geoTools.get1Elevation(MainForm.OsmMarkerList[listIndex].Position);
					}
					else
					{
						elevation = 0;
					}
					name 		= MainForm.OsmMarkerList[listIndex].Name;
					description = MainForm.OsmMarkerList[listIndex].OsmFeature.GetAllObjectTags();
					coord 		= MainForm.OsmMarkerList[listIndex].Position;
					color 		= general.makeHtmlFromColor(MainForm.OsmMarkerList[listIndex].QueryColor, false);
					invoer = "INSERT INTO favourites (fa_elevation, fa_name, fa_description, fa_latitude, fa_longitude, fa_entry_date_string) VALUES ("
						+ "@elevation, @name, @description, @latitude, @longitude, @entryDate);";
					cmd.CommandText = invoer;
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("@elevation", elevation);
					cmd.Parameters.AddWithValue("@name", name);
					cmd.Parameters.AddWithValue("@description", description);
					// Coordinates are bound as strings made by MakeWebStringFromDouble, not as
					// doubles.
					cmd.Parameters.AddWithValue("@latitude", general.MakeWebStringFromDouble(coord.Lat));
					cmd.Parameters.AddWithValue("@longitude", general.MakeWebStringFromDouble(coord.Lng));
					// Year, then month and day each zero-padded to two digits, joined by hyphens.
					cmd.Parameters.AddWithValue("@entryDate", DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString().PadLeft(2,'0') + "-" + DateTime.Today.Day.ToString().PadLeft(2,'0'));
					cmd.ExecuteNonQuery();
					// Must run right after the insert: the value from getIdentity is passed as the
					// favourite id of the link row.
					int caFaId = db_manage.getIdentity("favourites", "fa_id");
					insertxCaFa(caFaId, caId);
					impored++;
					// The counter is refreshed per row so progress shows while the loop blocks the
					// UI thread.
					lblCounter.Text = impored.ToString();
					lblCounter.Refresh();
				}
			}
			db_manage.cnVelmelix.Close();
			db_manage.cnLookup.Close();
			//reset favouriteMarkers
			db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
			
			lblImporting.Text = "saved:";
			lblImporting.Refresh();
			// Disables Save, so a second click cannot repeat the inserts in this form instance;
			// the sleep holds the UI thread for one second.
			btnImport.Enabled = false;
			System.Threading.Thread.Sleep(1000);
		}
		
		private int manageCategory(string p_catName)
		{
			//returns caId
			
			if (p_catName == string.Empty)
				p_catName = "No category";
			//get katId
			int caId = getCategoryiD(p_catName);
			
			return caId;
		}
		
		private int getCategoryiD(string par_catName)
		{
			//returns caId
			int caId = 0;
			// LIKE makes the match case-insensitive for ASCII names, and % or _ in a name act as
			// wildcards; ExecuteScalar returns the ca_id of the first row found.
			string query = "SELECT ca_id FROM categories WHERE ca_name LIKE @catName;";
			SQLiteCommand cmd = new SQLiteCommand(query, db_manage.cnLookup);
			cmd.Parameters.AddWithValue("@catName", par_catName);
			if (db_manage.cnLookup.State != ConnectionState.Open)
				db_manage.cnLookup.Open();
			caId = Convert.ToInt32(cmd.ExecuteScalar());
			return caId;
		}
		
		private void insertxCaFa(int par_faId, int par_caId)
		{
			// Builds the link row from two ints; it runs on cnVelmelix, which the caller must
			// already have opened.
			string query = "INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (" + par_caId.ToString() + ", " + par_faId.ToString() + ");";
			SQLiteCommand cmd = new SQLiteCommand(query, db_manage.cnVelmelix);
			cmd.ExecuteNonQuery();
		}
		
		/// <summary>
		/// Ticks the highlighted rows only; rows already ticked but not highlighted stay ticked.
		/// </summary>
		void btnSelectHigh_Click(object sender, EventArgs e)
		{
			//select the highlighted rows
			foreach (DataGridViewRow row in dgvFavourites.Rows)
				if (row.Selected)
					row.Cells["chkSelect"].Value = true;
		}
	}
}
