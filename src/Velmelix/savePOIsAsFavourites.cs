/*
 * Lets the user save the map's current places as favourites. fillDgvPois copies
 * MainForm.placesList into a grid where every row starts checked, and fillCatCombo loads the
 * category names from the settings database. BtnImportClick inserts each checked row into the
 * favourites table on cnVelmelix, fetching the elevation first if the switch is on. It then links
 * the new row to the chosen category through x_ca_fa, and finally rereads the favourites so other
 * views pick up the new rows. The aantFavs field is set when the grid is filled and bounds every
 * later row loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Data.SQLite;
using GMap.NET;

namespace velmelix
{
	public class savePoisAsFavourites : Form
	{
		/// <summary>
		/// Number of grid rows, set by fillDgvPois. The select-all, select-none and import loops
		/// use it as their upper bound, so it must be refreshed if rows are ever added or removed
		/// later.
		/// </summary>
		private int aantFavs;

		private System.ComponentModel.IContainer components;
		private Label lblNewCat;
		private ComboBox cmbCategories;

		private DataGridViewTextBoxColumn lon;
		private DataGridViewTextBoxColumn lat;
		private DataGridViewTextBoxColumn ele;
		private DataGridViewTextBoxColumn category;
		private DataGridViewTextBoxColumn link;
		private DataGridViewTextBoxColumn address;
		private DataGridViewTextBoxColumn description;
		private DataGridViewTextBoxColumn name;
		private DataGridViewCheckBoxColumn chkSelect;
		private DataGridView dgvFavourites;
		private Label lblImporting;
		private Label lblCounter;
		private QuaneLio.RoButton btnClose;
		private QuaneLio.RoButton btnSelectAll;
		private QuaneLio.RoButton btnSelectNone;
		private QuaneLio.RoButton btnImport;
		private testForms.RoSwitch chkRetrieveElevation;

		/// <summary>
		/// Order matters: InitializeComponent creates the controls the other calls touch, and
		/// fillDgvPois enables or disables cmbCategories after fillCatCombo has filled it.
		/// </summary>
		public savePoisAsFavourites()
		{
			InitializeComponent();
			setDgvPoisProps();
			fillCatCombo();
			// fill the DataGridView
			fillDgvPois();
		}

		#region private properties

		private void fillCatCombo()
		{
			// Get Categorie      
			DataTable dt = new DataTable("categories");

			// COLLATE NOCASE sorts case-insensitively, so "apple" comes before "Bananas" rather
			// than after it.
			string sSql = "SELECT ca_name FROM categories ORDER BY ca_name COLLATE NOCASE;";

			SQLiteDataAdapter sa = new SQLiteDataAdapter(sSql, db_manage.cnSettings);
			// open connection (if not open)
			if (db_manage.cnSettings.State != ConnectionState.Open)
			{
				db_manage.cnSettings.Open();
			}

			sa.Fill(dt);
			// Closed right after reading, even if the connection was already open before this
			// method ran.
			db_manage.cnSettings.Close();
			int AntCat = dt.Rows.Count;

			if (AntCat == 0)
			{
				return;
			}
			for (int i = 0; i < AntCat; i++)
			{
				cmbCategories.Items.Add(dt.Rows[i]["ca_name"]);
			}
			cmbCategories.SelectedIndex = 0;

		}

		private void setDgvPoisProps()
		{

			// The address column takes whatever width the fixed-width columns leave over.
			dgvFavourites.Columns["address"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		private void fillDgvPois()
		{

			Int32 i = 0;
			foreach (Favourite o_fav in MainForm.placesList)
			{
				// Row i is the row just added, because the grid starts empty and gets one row per
				// favourite in list order.
				dgvFavourites.Rows.Add(new DataGridViewRow());
				dgvFavourites.Rows[i].Cells["chkSelect"].Value = true;
				dgvFavourites.Rows[i].Cells["name"].Value = o_fav.Name;
				dgvFavourites.Rows[i].Cells["address"].Value = o_fav.Address;
				dgvFavourites.Rows[i].Cells["description"].Value = o_fav.Description;
				// Coordinates are kept as text. BtnImportClick parses them back with
				// InvariantCulture and also writes them straight into its SQL text, so their
				// format must stay culture-invariant.
				dgvFavourites.Rows[i].Cells["lat"].Value = general.MakeWebStringFromDouble(o_fav.Position.Lat);
				dgvFavourites.Rows[i].Cells["lon"].Value = general.MakeWebStringFromDouble(o_fav.Position.Lng);
				i++;
			}
			// AllowUserToAddRows is false, so Count holds only the favourites, with no blank row
			// for new input.
			aantFavs = dgvFavourites.Rows.Count;

			// With no favourites, every control that acts on rows is disabled, which leaves only
			// Close usable.
			if (aantFavs > 0)
			{
				btnSelectAll.Enabled = true;
				btnSelectNone.Enabled = true;
				btnImport.Enabled = true;
				chkRetrieveElevation.Enabled = true;
				cmbCategories.Enabled = true;
			}
			else
			{
				btnSelectAll.Enabled = false;
				btnSelectNone.Enabled = false;
				btnImport.Enabled = false;
				chkRetrieveElevation.Enabled = false;
				cmbCategories.Enabled = false;

			}
		}

		
		#endregion

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
		void BtnSelectAllClick(object sender, EventArgs e)
		{
			for (Int32 i = 0; i < aantFavs; i++)
			{
				dgvFavourites.Rows[i].Cells["chkSelect"].Value = true;
			}
		}
		void BtnSelectNoneClick(object sender, EventArgs e)
		{
			for (Int32 i = 0; i < aantFavs; i++)
			{
				dgvFavourites.Rows[i].Cells["chkSelect"].Value = false;
			}
		}
		void BtnImportClick(object sender, EventArgs e)
		{
			
			double m_ele = 0;
			string name = "";
			string description = "";
			string address = "";
			string link = "";
			// Runs before the empty-grid check. SelectedItem is only set when fillCatCombo found
			// at least one category, and a favourite needs one.
			if (cmbCategories.SelectedItem == null)
			{
				ValteLor.infoBox.Display("Please make a category first:\nmenu Favourites -> Edit categories", "No category");
				return;
			}
			// Looked up once, before the loop, so every imported row gets this same category id.
			int catId = manageCategory(cmbCategories.SelectedItem.ToString());
			int cntr = 0;
			
			
			if (aantFavs == 0)
			{
				return;
			}

			// open connection if it is not open
			if (db_manage.cnVelmelix.State != ConnectionState.Open)
			{
				// cnLookup was already opened by getCategoryiD during the lookup above. Both
				// connections are closed after the loop.
				db_manage.cnVelmelix.Open();
			}
			// open connection
			if (db_manage.cnLookup.State != ConnectionState.Open)
			{
				db_manage.cnLookup.Open();
			}
			string sSql = "";
			SQLiteCommand cmd = new SQLiteCommand(db_manage.cnVelmelix);

			lblImporting.Visible = true;
			// Refresh repaints at once, because the loop below runs on the UI thread and would
			// otherwise hold back painting until it ends.
			lblImporting.Refresh();
			
			
			for (Int32 i = 0; i < aantFavs; i++)
			{
				if ((bool)dgvFavourites.Rows[i].Cells["chkSelect"].Value)
				{
					if (chkRetrieveElevation.Checked)
					{
						// The elevation is fetched from the row's coordinates only when the cell
						// is null, empty or "0". Otherwise the cell's own value is used.
						if (dgvFavourites.Rows[i].Cells["ele"].Value == null ||
							dgvFavourites.Rows[i].Cells["ele"].Value.ToString() == string.Empty ||
							dgvFavourites.Rows[i].Cells["ele"].Value.ToString() == "0")
						{
							m_ele = geoTools.get1Elevation(Convert.ToDouble(dgvFavourites.Rows[i].Cells["lat"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(dgvFavourites.Rows[i].Cells["lon"].Value, CultureInfo.InvariantCulture));
						}
						else
						{
							m_ele = Convert.ToDouble(dgvFavourites.Rows[i].Cells["ele"].Value);
						}
					}
					// Strings
					if (dgvFavourites.Rows[i].Cells["name"].Value == null)
					{
						name = "";
					}
					else { name = dgvFavourites.Rows[i].Cells["name"].Value.ToString(); }

					if (dgvFavourites.Rows[i].Cells["description"].Value == null)
					{
						description = "";
					}
					else { description = dgvFavourites.Rows[i].Cells["description"].Value.ToString(); }

					if (dgvFavourites.Rows[i].Cells["address"].Value == null)
					{
						address = "";
					}
					else { address = dgvFavourites.Rows[i].Cells["address"].Value.ToString(); }

					sSql = "INSERT INTO favourites (" +
																"fa_elevation, " +
																"fa_name, " +
																"fa_description, " +
																"fa_address, " +
																"fa_link, " +
																"fa_latitude, " +
																"fa_longitude, " +
																"fa_entry_date_string) " +
														"VALUES (" +
																"@ele, " +
																// Strings
																"@name, " +
																"@description, " +
																"@address, " +
																"@link, " +

																// floats
																dgvFavourites.Rows[i].Cells["lat"].Value.ToString() + ", " +
																dgvFavourites.Rows[i].Cells["lon"].Value.ToString() + ", " +

																"@entryDate" +

														");";

					cmd.CommandText = sSql;
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("@ele", m_ele);
					cmd.Parameters.AddWithValue("@name", name);
					cmd.Parameters.AddWithValue("@description", description);
					cmd.Parameters.AddWithValue("@address", address);
					cmd.Parameters.AddWithValue("@link", link);
					// Builds the entry date as year-month-day, with month and day padded to two
					// digits: month 3, day 7 gives "-03-07" after the year.
					cmd.Parameters.AddWithValue("@entryDate", DateTime.Today.Year.ToString() + "-" +
																DateTime.Today.Month.ToString().PadLeft(2, '0') + "-" +
																DateTime.Today.Day.ToString().PadLeft(2, '0'));
					cmd.ExecuteNonQuery();
					
					// Reads back the id of the favourite just inserted. It must run directly after
					// ExecuteNonQuery, before any other insert into favourites.
					Int32 faId = db_manage.getIdentity("favourites", "fa_id");

					// Needs cnVelmelix still open, so it must stay before the close below.
					insertxCaFa(faId, catId);

					

					cntr++;
					// Counts only the checked rows that were actually written.
					lblCounter.Text = cntr.ToString();
					lblCounter.Refresh();

				}
			}
			

			db_manage.cnVelmelix.Close();
			db_manage.cnLookup.Close();
			// read the favourites table (refresh DataGridView)
			db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);

			lblImporting.Text = "imported:";
			lblImporting.Refresh();
			btnImport.Enabled = false;
			// Blocks the UI thread for one second so "imported:" and the count stay visible.
			// btnImport's DialogResult is OK, so a modally shown form closes once this handler
			// returns.
			Thread.Sleep(1000);
		}

		private int manageCategory(string p_catName)
		{
			// if categoryname = "", make it "No category"
			if (p_catName == string.Empty)
			{
				// An empty name is replaced before the lookup, so a row named "No category" must
				// exist for it to resolve.
				p_catName = "No category";
			}

			// get propper category_id given name of category
			int thisCatId = getCategoryiD(p_catName);

			return thisCatId;
		}
		private int getCategoryiD(string par_catName)
		{
			int cat_id = 0;
			// With no wildcards, SQLite LIKE acts as an equality test that ignores ASCII case. A
			// name containing % or _ is treated as a pattern.
			string sSql = "SELECT ca_id FROM categories WHERE ca_name LIKE @caName;";
			SQLiteCommand cmd = new SQLiteCommand(sSql, db_manage.cnLookup);
			cmd.Parameters.AddWithValue("@caName", par_catName);

			// open connection if it is not open
			if (db_manage.cnLookup.State != ConnectionState.Open)
			{
				db_manage.cnLookup.Open();
			}

			// ExecuteScalar returns the first column of the first match. With no match it returns
			// null, which Convert.ToInt32 turns into 0. cnLookup is left open for the caller.
			cat_id = Convert.ToInt32(cmd.ExecuteScalar());
			return cat_id;
		}

		/// <summary>
		/// Writes one link row joining the favourite id to the category id. The caller must already
		/// have opened cnVelmelix.
		/// </summary>
		private void insertxCaFa(Int32 par_faId, Int32 par_caId)
		{
			//  insert the category, no links, no address link possible
			string sSql = "INSERT INTO x_ca_fa (" +
														"x_ca_fa_ca_id, " +
														"x_ca_fa_fa_id" +
												") VALUES (" +
														par_caId.ToString() + ", " +
														par_faId.ToString() +
												");";

			SQLiteCommand cmd = new SQLiteCommand(sSql, db_manage.cnVelmelix);
			cmd.ExecuteNonQuery();
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "<Pending>")]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column Names set here are the keys used by every Cells[...] lookup in the other
		/// methods.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(savePoisAsFavourites));
			this.lblCounter = new System.Windows.Forms.Label();
			this.lblImporting = new System.Windows.Forms.Label();
			this.dgvFavourites = new System.Windows.Forms.DataGridView();
			this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.link = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.category = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ele = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmbCategories = new System.Windows.Forms.ComboBox();
			this.lblNewCat = new System.Windows.Forms.Label();
			this.btnClose = new QuaneLio.RoButton();
			this.btnSelectAll = new QuaneLio.RoButton();
			this.btnSelectNone = new QuaneLio.RoButton();
			this.btnImport = new QuaneLio.RoButton();
			this.chkRetrieveElevation = new testForms.RoSwitch();
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCounter
			// 
			this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCounter.Location = new System.Drawing.Point(67, 181);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new System.Drawing.Size(38, 23);
			this.lblCounter.TabIndex = 25;
			this.lblCounter.Text = " ";
			// 
			// lblImporting
			// 
			this.lblImporting.AutoSize = true;
			this.lblImporting.Location = new System.Drawing.Point(13, 184);
			this.lblImporting.Name = "lblImporting";
			this.lblImporting.Size = new System.Drawing.Size(53, 13);
			this.lblImporting.TabIndex = 24;
			this.lblImporting.Text = "Importing:";
			this.lblImporting.Visible = false;
			// 
			// dgvFavourites
			// 
			this.dgvFavourites.AllowUserToAddRows = false;
			this.dgvFavourites.AllowUserToDeleteRows = false;
			this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvFavourites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
            this.name,
            this.description,
            this.address,
            this.link,
            this.category,
            this.ele,
            this.lat,
            this.lon});
			this.dgvFavourites.Location = new System.Drawing.Point(111, 12);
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
			// name
			// 
			this.name.FillWeight = 78.49152F;
			this.name.HeaderText = "Name";
			this.name.Name = "name";
			this.name.Width = 150;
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
			// address
			// 
			this.address.FillWeight = 172.1706F;
			this.address.HeaderText = "Address";
			this.address.Name = "address";
			this.address.ReadOnly = true;
			this.address.Width = 150;
			// 
			// link
			// 
			this.link.FillWeight = 65.5205F;
			this.link.HeaderText = "Link";
			this.link.Name = "link";
			this.link.ReadOnly = true;
			this.link.Visible = false;
			this.link.Width = 50;
			// 
			// category
			// 
			this.category.FillWeight = 78.49152F;
			this.category.HeaderText = "Category";
			this.category.Name = "category";
			this.category.ReadOnly = true;
			this.category.Visible = false;
			this.category.Width = 55;
			// 
			// ele
			// 
			this.ele.FillWeight = 65.5205F;
			this.ele.HeaderText = "Elevation";
			this.ele.Name = "ele";
			this.ele.ReadOnly = true;
			this.ele.Visible = false;
			this.ele.Width = 45;
			// 
			// lat
			// 
			this.lat.HeaderText = "Latitude";
			this.lat.Name = "lat";
			this.lat.ReadOnly = true;
			this.lat.Visible = false;
			// 
			// lon
			// 
			this.lon.HeaderText = "Longitude";
			this.lon.Name = "lon";
			this.lon.ReadOnly = true;
			this.lon.Visible = false;
			// 
			// cmbCategories
			// 
			this.cmbCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbCategories.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCategories.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCategories.FormattingEnabled = true;
			this.cmbCategories.Location = new System.Drawing.Point(210, 265);
			this.cmbCategories.Name = "cmbCategories";
			this.cmbCategories.Size = new System.Drawing.Size(247, 21);
			this.cmbCategories.TabIndex = 30;
			// 
			// lblNewCat
			// 
			this.lblNewCat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNewCat.AutoSize = true;
			this.lblNewCat.Location = new System.Drawing.Point(121, 268);
			this.lblNewCat.Name = "lblNewCat";
			this.lblNewCat.Size = new System.Drawing.Size(85, 13);
			this.lblNewCat.TabIndex = 29;
			this.lblNewCat.Text = "Assign category:";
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
			this.btnClose.Location = new System.Drawing.Point(12, 268);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 79;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = ((byte)(255));
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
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
			this.btnSelectAll.Location = new System.Drawing.Point(12, 49);
			this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectAll.MouseOverBorderWidth = 2;
			this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(85, 23);
			this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectAll.TabIndex = 80;
			this.btnSelectAll.TemplateButton = null;
			this.btnSelectAll.Text = "Select all";
			this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectAll.Transparency = ((byte)(255));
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
			this.btnSelectNone.Location = new System.Drawing.Point(12, 84);
			this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSelectNone.MouseOverBorderWidth = 2;
			this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(85, 23);
			this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectNone.TabIndex = 81;
			this.btnSelectNone.TemplateButton = null;
			this.btnSelectNone.Text = "Select none";
			this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSelectNone.Transparency = ((byte)(255));
			this.btnSelectNone.UseVisualStyleBackColor = false;
			this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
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
			this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnImport.FocussedBorderWidth = 2;
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Location = new System.Drawing.Point(12, 155);
			this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnImport.MouseOverBorderWidth = 2;
			this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(85, 23);
			this.btnImport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImport.TabIndex = 82;
			this.btnImport.TemplateButton = null;
			this.btnImport.Text = "Import";
			this.btnImport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImport.Transparency = ((byte)(255));
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
			// 
			// chkRetrieveElevation
			// 
			this.chkRetrieveElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkRetrieveElevation.Checked = false;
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
			this.chkRetrieveElevation.Location = new System.Drawing.Point(210, 292);
			this.chkRetrieveElevation.MouseOverBorderColor = System.Drawing.Color.Gray;
			this.chkRetrieveElevation.Name = "chkRetrieveElevation";
			this.chkRetrieveElevation.Size = new System.Drawing.Size(105, 18);
			this.chkRetrieveElevation.SlideRatio = 0.7;
			this.chkRetrieveElevation.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
			this.chkRetrieveElevation.SwitchBorderColor = System.Drawing.Color.Maroon;
			this.chkRetrieveElevation.SwitchBorderWidth = 0;
			this.chkRetrieveElevation.TabIndex = 159;
			this.chkRetrieveElevation.TemplateSwitch = null;
			this.chkRetrieveElevation.Text = "Add elevation";
			this.chkRetrieveElevation.UseVisualStyleBackColor = false;
			// 
			// savePoisAsFavourites
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(468, 314);
			this.Controls.Add(this.chkRetrieveElevation);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnSelectNone);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.cmbCategories);
			this.Controls.Add(this.lblNewCat);
			this.Controls.Add(this.dgvFavourites);
			this.Controls.Add(this.lblCounter);
			this.Controls.Add(this.lblImporting);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(484, 353);
			this.Name = "savePoisAsFavourites";
			this.ShowInTaskbar = false;
			this.Text = "Save POIs as favourites";
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
