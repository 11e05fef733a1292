/*
 * Dialog over the saved Overpass queries. The constructor loads the list, and Open or a
 * double-click returns the picked id to the caller through SelectedQueryId. Delete removes a query
 * through db_manage and reloads the list.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using velmelix;

namespace ValteLor
{
	/// <summary>
	/// Lists the Overpass queries saved in table OSM_queries. Open hands the picked query's qu_id
	/// back in SelectedQueryId; closing without opening leaves it at -1. Delete removes the picked
	/// query after a question.
	/// </summary>
	public class OSMSearchEdit : Form
	{
		public int SelectedQueryId { get; set; } = -1;

		public OSMSearchEdit()
		{
			InitializeComponent();
			fillList();
		}

		/// <summary>
		/// Reads through db_manage.cnLookup, the connection GetOSMQueryById uses.
		/// </summary>
		private void fillList()
		{
			DataTable dt = new DataTable();
			SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT qu_id, qu_name FROM OSM_queries ORDER BY qu_name;", db_manage.cnLookup);
			try
			{
				// The connection is opened only if it is not open yet, and it is closed right
				// after the fill.
				if (db_manage.cnLookup.State != ConnectionState.Open) db_manage.cnLookup.Open();
				adapter.Fill(dt);
				db_manage.cnLookup.Close();
			}
			catch (SQLiteException sqle)
			{
				// After a read error the table stays empty, so the list is empty and Open and
				// Delete are disabled.
				infoBox.Display("Cannot read the saved queries: " + sqle.Message);
			}
			// Clearing DataSource first lets DisplayMember and ValueMember be set before the new
			// table is bound.
			lsbQueries.DataSource = null;
			lsbQueries.DisplayMember = "qu_name";
			lsbQueries.ValueMember = "qu_id";
			lsbQueries.DataSource = dt;
			btnOpen.Enabled = dt.Rows.Count > 0;
			btnDelete.Enabled = dt.Rows.Count > 0;
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			// A double-click on the list also runs this handler; with no item picked nothing
			// happens.
			if (lsbQueries.SelectedValue == null) return;
			// The qu_id value comes boxed from the DataTable, so it is converted rather than cast.
			SelectedQueryId = Convert.ToInt32(lsbQueries.SelectedValue);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lsbQueries.SelectedValue == null) return;
			if (infoBox.Display("Delete the query '" + lsbQueries.Text + "'?", "Delete query", "Yes", "No", QuestionButtons.YesNo) != DialogResult.Yes) return;
			db_manage.DeleteOSMquery(Convert.ToInt32(lsbQueries.SelectedValue));
			// Reloading drops the deleted row and disables the buttons when the list becomes
			// empty.
			fillList();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private ListBox lsbQueries;
		private QuaneLio.RoButton btnOpen;
		private QuaneLio.RoButton btnDelete;
		private QuaneLio.RoButton btnClose;

		private void InitializeComponent()
		{
			this.lsbQueries = new System.Windows.Forms.ListBox();
			this.btnOpen = new QuaneLio.RoButton();
			this.btnDelete = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lsbQueries
			// 
			this.lsbQueries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lsbQueries.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbQueries.FormattingEnabled = true;
			this.lsbQueries.IntegralHeight = false;
			this.lsbQueries.ItemHeight = 15;
			this.lsbQueries.Location = new System.Drawing.Point(8, 8);
			this.lsbQueries.Name = "lsbQueries";
			this.lsbQueries.Size = new System.Drawing.Size(244, 220);
			this.lsbQueries.TabIndex = 0;
			this.lsbQueries.DoubleClick += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOpen.AutoSizeFont = false;
			this.btnOpen.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOpen.BackImageScale = 100F;
			this.btnOpen.BorderColor = System.Drawing.Color.DimGray;
			this.btnOpen.BorderWidth = 2;
			this.btnOpen.CornerRadius = 8;
			this.btnOpen.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOpen.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnOpen.FocussedBorderWidth = 2;
			this.btnOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpen.ForeColor = System.Drawing.Color.White;
			this.btnOpen.Location = new System.Drawing.Point(8, 236);
			this.btnOpen.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.btnOpen.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnOpen.MouseOverBorderWidth = 2;
			this.btnOpen.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(60, 23);
			this.btnOpen.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOpen.TabIndex = 1;
			this.btnOpen.TemplateButton = null;
			this.btnOpen.Text = "Open";
			this.btnOpen.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOpen.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOpen.Transparency = 255;
			this.btnOpen.UseVisualStyleBackColor = false;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Location = new System.Drawing.Point(76, 236);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.TemplateButton = this.btnOpen;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(192, 236);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.TemplateButton = this.btnOpen;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// OSMSearchEdit
			// 
			this.AcceptButton = this.btnOpen;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(260, 267);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.lsbQueries);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(240, 200);
			this.Name = "OSMSearchEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Saved queries";
			this.ResumeLayout(false);
		}
	}
}
