/*
 * Lists every category from the settings database in a grid where the user can tick which ones to
 * show, then saves only the changed choices and closes. fillDgvCategories loads the rows once from
 * the constructor. The hidden ca_old column keeps each row's loaded flag so that
 * updateVisibilities can compare it with the check box. OK saves through another connection,
 * rereads the favourites and closes the form. All and None change only the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuaneLio;

namespace velmelix
{
	public class ShowCategories : Form
	{
		/// <summary>
		/// Number of rows loaded by fillDgvCategories; updateVisibilities loops over exactly this
		/// many grid rows, so it must match the grid's row count.
		/// </summary>
		int aantCats;
		private IContainer components;
		private DataGridView dgvCategories;
		private RoButton btnOk;
		private RoButton btnCancel;
		private RoButton btnAll;
		private RoButton btnNone;
		private DataGridViewCheckBoxColumn ca_show;
		private DataGridViewImageColumn ca_icon;
		private DataGridViewTextBoxColumn ca_name;
		private DataGridViewTextBoxColumn ca_id;
		private DataGridViewCheckBoxColumn ca_old;
		
		public ShowCategories()
		{
			InitializeComponent();

			// Aligns the form's bottom-right corner with the main form's bottom-right corner,
			// using MainForm's static bounds; StartPosition is Manual, so these values are kept.
			this.Left = MainForm.mainformLeft + MainForm.mainformWidth - this.Width;
			this.Top = MainForm.mainformTop + MainForm.mainformHeight - this.Height;
			fillDgvCategories();
		}
		public void fillDgvCategories()
		{
			Image foto;
			DataTable dtCategories = new DataTable("categories");
			// ca_show is selected twice so ca_old keeps the stored value while the user edits the
			// visible check box.
			string selSQL = "SELECT ca_id, ca_show, ca_show as ca_old, ca_icon_filename, ca_name FROM categories ORDER BY ca_order, ca_name COLLATE NOCASE;";
			SQLiteDataAdapter da = new SQLiteDataAdapter(selSQL, db_manage.cnSettings);
			// Opens the shared connection only if it is not already open, and closes it again
			// right after the fill.
			if (db_manage.cnSettings.State != ConnectionState.Open) { db_manage.cnSettings.Open(); }
			da.Fill(dtCategories);
			db_manage.cnSettings.Close();
			aantCats = dtCategories.Rows.Count;
			// With no categories the grid stays empty and aantCats 0 makes the OK loop write
			// nothing.
			if (aantCats == 0) { return; }
			string iconFilename = "";
			for (int i = 0; i < aantCats; i++)
			{
				iconFilename = dtCategories.Rows[i]["ca_icon_filename"].ToString();
				// Row index i lines up with the data row because the grid starts empty and
				// AllowUserToAddRows is false, so there is no placeholder row.
				dgvCategories.Rows.Add();
				dgvCategories.Rows[i].Cells["ca_id"].Value = dtCategories.Rows[i]["ca_id"];
				// As a bool: Mono's check box cell shows only bool values, not the stored number.
				dgvCategories.Rows[i].Cells["ca_show"].Value = Convert.ToInt32(dtCategories.Rows[i]["ca_show"]) != 0;
				dgvCategories.Rows[i].Cells["ca_old"].Value = dtCategories.Rows[i]["ca_old"];
				if (iconFilename != string.Empty)
				{
					// Only the file name part of the stored path is looked up in the icon folder;
					// a missing file leaves the icon cell empty.
					if (File.Exists(Program.iconFolderName + "\\" + general.filenameWithoutPath(iconFilename)))
					{
						// Backslashes become the platform separator before loading, and the icon
						// is scaled to 24 by 24 pixels.
						foto = new Bitmap((Program.iconFolderName + "\\" + general.filenameWithoutPath(iconFilename)).Replace('\\', Path.DirectorySeparatorChar));
						dgvCategories.Rows[i].Cells["ca_icon"].Value = new Bitmap(foto, 24, 24);
					}
				}
				dgvCategories.Rows[i].Cells["ca_name"].Value = dtCategories.Rows[i]["ca_name"].ToString();
				dgvCategories.Rows[i].Cells["ca_name"].ReadOnly = true;
			}
			dgvCategories.Columns["ca_name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dgvCategories.Refresh();
		}

        void BtnCancelClick(object sender, EventArgs e)
        {
        	Close();
        }
		
		void BtnOkClick(object sender, EventArgs e)
		{
			updateVisibilities();
		}
		
		private void updateVisibilities()
		{
			string Updsql = "";
			int id = 0;
			int show = 0;
			int oldShow = 0;
			try
			{
				// Updates go through cnVelmelix, while the list was read through cnSettings.
				SQLiteCommand cmd = new SQLiteCommand(db_manage.cnVelmelix);
				if (db_manage.cnVelmelix.State != ConnectionState.Open) { db_manage.cnVelmelix.Open(); }
				for (int i = 0; i < aantCats; i++)
				{
					id = Convert.ToInt32(dgvCategories.Rows[i].Cells["ca_id"].Value);
            		// Convert.ToInt32 turns the bool check value into 1 or 0; for example, stored
            		// 1 and unticked gives show 0, which differs from oldShow 1, so ca_show is set
            		// to 0.
            		show = Convert.ToInt32(dgvCategories.Rows[i].Cells["ca_show"].Value);
            		oldShow = Convert.ToInt32(dgvCategories.Rows[i].Cells["ca_old"].Value);
            		if(show != oldShow)
            		{
            			Updsql = "UPDATE categories SET ca_show = " + show.ToString() + " WHERE ca_id = " + id.ToString() + ";";
            			cmd.CommandText = Updsql;
            			cmd.ExecuteNonQuery();
            		}
                }
				db_manage.cnVelmelix.Close();
			}
			catch (Exception ex)
			{
				ValteLor.infoBox.Display("Error shc106: " + ex.Message);
			}
			// Runs even after an error, so the favourites reflect whatever updates were written
			// before the failure.
			db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
			Close();
		}
		void BtnAllClick(object sender, EventArgs e)
		{
			// Only the check cells change here; nothing is written until OK.
			int aant = dgvCategories.Rows.Count;
			for (int i = 0; i < aant; i++)
			{
				dgvCategories.Rows[i].Cells["ca_show"].Value = true;
			}
		}
		void BtnNoneClick(object sender, EventArgs e)
		{
			int aant = dgvCategories.Rows.Count;
			for (int i = 0; i < aant; i++)
			{
				dgvCategories.Rows[i].Cells["ca_show"].Value = false;
			}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowCategories));
			dgvCategories = new DataGridView();
			btnOk = new RoButton();
			btnCancel = new RoButton();
			btnAll = new RoButton();
			btnNone = new RoButton();
			ca_show = new DataGridViewCheckBoxColumn();
			ca_icon = new DataGridViewImageColumn();
			ca_name = new DataGridViewTextBoxColumn();
			ca_id = new DataGridViewTextBoxColumn();
			ca_old = new DataGridViewCheckBoxColumn();
			((ISupportInitialize)dgvCategories).BeginInit();
			this.SuspendLayout();
			// 
			// dgvCategories
			// 
			dgvCategories.AllowUserToAddRows = false;
			dgvCategories.AllowUserToDeleteRows = false;
			dgvCategories.AllowUserToResizeRows = false;
			dgvCategories.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvCategories.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvCategories.Columns.AddRange(new DataGridViewColumn[] { ca_show, ca_icon, ca_name, ca_id, ca_old });
			dgvCategories.Location = new Point(2, 1);
			dgvCategories.Name = "dgvCategories";
			dgvCategories.RowHeadersVisible = false;
			dgvCategories.Size = new Size(320, 303);
			dgvCategories.TabIndex = 0;
			// 
			// btnOk
			// 
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnOk.AutoSizeFont = false;
			btnOk.BackColor = Color.FromArgb(130, 160, 180);
			btnOk.BackgroundImageLayout = ImageLayout.Zoom;
			btnOk.BackImageScale = 100F;
			btnOk.BorderColor = Color.DimGray;
			btnOk.BorderWidth = 2;
			btnOk.CornerRadius = 8;
			btnOk.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnOk.FocussedBorderColor = Color.Orange;
			btnOk.FocussedBorderWidth = 2;
			btnOk.ForeColor = Color.White;
			btnOk.Location = new Point(148, 310);
			btnOk.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnOk.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnOk.MouseOverBorderWidth = 2;
			btnOk.MouseOverForeColor = Color.White;
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(64, 23);
			btnOk.Style = RoButton.Styles.RoundCaps;
			btnOk.TabIndex = 75;
			btnOk.TemplateButton = null;
			btnOk.Text = "OK";
			btnOk.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnOk.TextAlignVertical = RoButton.AlignmentV.Center;
			btnOk.Transparency = 255;
			btnOk.UseVisualStyleBackColor = false;
			btnOk.Click += new EventHandler(BtnOkClick);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnCancel.AutoSizeFont = false;
			btnCancel.BackColor = Color.FromArgb(130, 160, 180);
			btnCancel.BackgroundImageLayout = ImageLayout.Zoom;
			btnCancel.BackImageScale = 100F;
			btnCancel.BorderColor = Color.DimGray;
			btnCancel.BorderWidth = 2;
			btnCancel.CornerRadius = 8;
			btnCancel.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnCancel.FocussedBorderColor = Color.Orange;
			btnCancel.FocussedBorderWidth = 2;
			btnCancel.ForeColor = Color.White;
			btnCancel.Location = new Point(219, 310);
			btnCancel.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnCancel.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnCancel.MouseOverBorderWidth = 2;
			btnCancel.MouseOverForeColor = Color.White;
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(64, 23);
			btnCancel.Style = RoButton.Styles.RoundCaps;
			btnCancel.TabIndex = 76;
			btnCancel.TemplateButton = null;
			btnCancel.Text = "Cancel";
			btnCancel.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnCancel.TextAlignVertical = RoButton.AlignmentV.Center;
			btnCancel.Transparency = 255;
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new EventHandler(BtnCancelClick);
			// 
			// btnAll
			// 
			btnAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnAll.AutoSizeFont = false;
			btnAll.BackColor = Color.FromArgb(130, 160, 180);
			btnAll.BackgroundImageLayout = ImageLayout.Zoom;
			btnAll.BackImageScale = 100F;
			btnAll.BorderColor = Color.DimGray;
			btnAll.BorderWidth = 2;
			btnAll.CornerRadius = 8;
			btnAll.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnAll.FocussedBorderColor = Color.Orange;
			btnAll.FocussedBorderWidth = 2;
			btnAll.ForeColor = Color.White;
			btnAll.Location = new Point(2, 310);
			btnAll.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnAll.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnAll.MouseOverBorderWidth = 2;
			btnAll.MouseOverForeColor = Color.White;
			btnAll.Name = "btnAll";
			btnAll.Size = new Size(60, 23);
			btnAll.Style = RoButton.Styles.RoundCaps;
			btnAll.TabIndex = 77;
			btnAll.TemplateButton = null;
			btnAll.Text = "All";
			btnAll.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnAll.TextAlignVertical = RoButton.AlignmentV.Center;
			btnAll.Transparency = 255;
			btnAll.UseVisualStyleBackColor = false;
			btnAll.Click += new EventHandler(BtnAllClick);
			// 
			// btnNone
			// 
			btnNone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnNone.AutoSizeFont = false;
			btnNone.BackColor = Color.FromArgb(130, 160, 180);
			btnNone.BackgroundImageLayout = ImageLayout.Zoom;
			btnNone.BackImageScale = 100F;
			btnNone.BorderColor = Color.DimGray;
			btnNone.BorderWidth = 2;
			btnNone.CornerRadius = 8;
			btnNone.FocussedBackColor = Color.FromArgb(130, 160, 180);
			btnNone.FocussedBorderColor = Color.Orange;
			btnNone.FocussedBorderWidth = 2;
			btnNone.ForeColor = Color.White;
			btnNone.Location = new Point(68, 310);
			btnNone.MouseOverBackColor = Color.FromArgb(130, 160, 180);
			btnNone.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
			btnNone.MouseOverBorderWidth = 2;
			btnNone.MouseOverForeColor = Color.White;
			btnNone.Name = "btnNone";
			btnNone.Size = new Size(60, 23);
			btnNone.Style = RoButton.Styles.RoundCaps;
			btnNone.TabIndex = 78;
			btnNone.TemplateButton = null;
			btnNone.Text = "None";
			btnNone.TextAlignHorizontal = RoButton.AlignmentH.Center;
			btnNone.TextAlignVertical = RoButton.AlignmentV.Center;
			btnNone.Transparency = 255;
			btnNone.UseVisualStyleBackColor = false;
			btnNone.Click += new EventHandler(BtnNoneClick);
			// 
			// ca_show
			// 
			ca_show.FalseValue = "0";
			ca_show.HeaderText = "Show";
			ca_show.IndeterminateValue = "0";
			ca_show.Name = "ca_show";
			ca_show.TrueValue = "1";
			ca_show.Width = 40;
			// 
			// ca_icon
			// 
			ca_icon.HeaderText = "Icon";
			ca_icon.Name = "ca_icon";
			ca_icon.Width = 32;
			// 
			// ca_name
			// 
			ca_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			ca_name.HeaderText = "Name";
			ca_name.Name = "ca_name";
			// 
			// ca_id
			// 
			ca_id.HeaderText = "id";
			ca_id.Name = "ca_id";
			ca_id.Visible = false;
			// 
			// ca_old
			// 
			ca_old.HeaderText = "old";
			ca_old.Name = "ca_old";
			ca_old.Visible = false;
			// 
			// ShowCategories
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(326, 341);
			this.Controls.Add(btnNone);
			this.Controls.Add(btnAll);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnOk);
			this.Controls.Add(dgvCategories);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MinimumSize = new Size(303, 380);
			this.Name = "ShowCategories";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Show / hide categories";
			((ISupportInitialize)dgvCategories).EndInit();
			this.ResumeLayout(false);
		}
	}
}
