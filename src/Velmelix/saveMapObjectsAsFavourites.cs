/*
 * Lists every map object from MainForm.MapObjectList in a grid, lets the user tick rows and pick a
 * category, then saves each ticked object that has a center position as a row in the favourites
 * table. Each saved row is linked to the chosen category through x_ca_fa. The constructor builds
 * the controls, then fills the category combo from cnSettings, then fills the grid. The Save
 * handler opens cnVelmelix and cnLookup, inserts the rows one by one, closes both connections and
 * reloads favourites through db_manage.readFavourites. A hidden index column maps each grid row
 * back to its position in MapObjectList, so the grid and the list must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;

namespace velmelix
{
    public class saveMapObjectsAsFavourites : Form
    {
        /// <summary>
        /// Row count set by fillDgvMapObjects. The select-all, select-none and save loops run from
        /// 0 to aantObjects - 1, so it must equal the number of grid rows.
        /// </summary>
        private int aantObjects;

        private System.ComponentModel.IContainer components;
        private Label lblNewCat;
        private ComboBox cmbCategories;
        private QuaneLio.RoButton btnSelectAll;
        private QuaneLio.RoButton btnSelectNone;
        private DataGridView dgvMapObjects;
        private Label lblImporting;
        private Label lblCounter;
        private QuaneLio.RoButton btnSelectHigh;
        private QuaneLio.RoButton btnImport;
        private ToolTip toolTip1;
        private QuaneLio.RoButton btnClose;
        private DataGridViewCheckBoxColumn chkSelect;
        private DataGridViewTextBoxColumn color;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn description;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn index;
        private testForms.RoSwitch chkRetrieveElevation;

        /// <summary>
        /// InitializeComponent must run first, because both fill methods write to controls it
        /// creates.
        /// </summary>
        public saveMapObjectsAsFavourites()
        {
            InitializeComponent();
            fillCatCombo();
            fillDgvMapObjects();
        }

        /// <summary>
        /// Loads category names, sorted case-insensitively, into the combo. When the table is
        /// empty, the user is sent to editCategories and the method calls itself again. This
        /// repeats, one recursion per empty round, until at least one category exists.
        /// </summary>
        private void fillCatCombo()
        {
            DataTable dt = new DataTable("categories");
            string sql = "SELECT ca_name FROM categories ORDER BY ca_name COLLATE NOCASE;";
            var da = new SQLiteDataAdapter(sql, db_manage.cnSettings);

            if (db_manage.cnSettings.State != ConnectionState.Open)
            {
                db_manage.cnSettings.Open();
            }

            da.Fill(dt);
            // The settings connection is closed after the fill whether or not this method opened
            // it.
            db_manage.cnSettings.Close();
            int aant = dt.Rows.Count;
            if (aant == 0)
            {
                infoBox.Display(
                    "There are no favourite categories defined\nIn the next window, you can define a new category.\nWhen finished, you come back automatically in this window");
                editCategories frmEditCat = new editCategories();
                frmEditCat.ShowDialog();
                fillCatCombo();
                return;
            }

            for (int i = 0; i < aant; i++)
            {
                cmbCategories.Items.Add(dt.Rows[i]["ca_name"]);
            }

            // Selecting the first item gives the combo a category name when the Save handler reads it.
            cmbCategories.SelectedIndex = 0;
        }


        /// <summary>
        /// Adds one row per map object, ticked by default. The hidden index cell holds the object's
        /// list position as a string, so the third object gets "2" and the Save handler reads back
        /// MapObjectList[2]. The color and id cells are left empty.
        /// </summary>
        private void fillDgvMapObjects()
        {
            int i = 0;
            foreach (MapObject mo in MainForm.MapObjectList)
            {
                dgvMapObjects.Rows.Add(new DataGridViewRow());
                dgvMapObjects.Rows[i].Cells["chkSelect"].Value = true;
                dgvMapObjects.Rows[i].Cells["name"].Value = mo.Name;
                dgvMapObjects.Rows[i].Cells["description"].Value = mo.Description;
                dgvMapObjects.Rows[i].Cells["index"].Value = i.ToString();
                i += 1;
            }

            // With no rows, every action control is disabled, so Save cannot run on an empty grid
            // through the UI.
            aantObjects = dgvMapObjects.Rows.Count;
            if (aantObjects > 0)
            {
                btnSelectAll.Enabled = true;
                btnSelectNone.Enabled = true;
                btnImport.Enabled = true;
                chkRetrieveElevation.Enabled=true;
                cmbCategories.Enabled = true;
                btnSelectHigh.Enabled = true;
            }
            else
            {
                btnSelectAll.Enabled = false;
                btnSelectNone.Enabled = false;
                btnImport.Enabled = false;
                chkRetrieveElevation.Enabled=false;
                cmbCategories.Enabled = false;
                btnSelectHigh.Enabled = false;
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
            {
                Close();
            }

        private void BtnSelectAllClick(object sender, EventArgs e)
            {
                for (int i = 0; i < aantObjects; i++)
                {
                    dgvMapObjects.Rows[i].Cells["chkSelect"].Value = true;
                }
            }

        private void BtnSelectNoneClick(object sender, EventArgs e)
            {
                for (int i = 0; i < aantObjects; i++)
                {
                    dgvMapObjects.Rows[i].Cells["chkSelect"].Value = false;
                }
            }

        /// <summary>
        /// Resolves the category first. When no category matches, ExecuteScalar yields null,
        /// Convert.ToInt32 turns that into 0, and the handler stops before any insert.
        /// </summary>
        private void BtnImportClick(object sender, EventArgs e)
        {
            double osmElevation = 0;
            string osmName = "";
            string osmDescription = "";
            int categoryiD = manageCategory(cmbCategories.Text);
            if (categoryiD == 0)
            {
                infoBox.Display("Unknown category: " + cmbCategories.Text);
                return;
            }
            PointLatLng point = PointLatLng.Empty;


            int count = 0;
            if (aantObjects == 0)
            {
                return;
            }

            if (db_manage.cnVelmelix.State != ConnectionState.Open)
            {
                db_manage.cnVelmelix.Open();
            }

            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }

            string strInsert = "";
            SQLiteCommand cmdInsert = new SQLiteCommand(db_manage.cnVelmelix);
            lblImporting.Visible = true;
            lblImporting.Refresh();
            int index = 0;
            PointLatLng pointToVerify = PointLatLng.Empty;
            for (int i = 0; i < aantObjects; i++)
            {
                // The cast needs a boolean cell value. fillDgvMapObjects and the select buttons
                // set one for every row.
                if ((bool) dgvMapObjects.Rows[i].Cells["chkSelect"].Value)
                {
                    index = Convert.ToInt32(dgvMapObjects.Rows[i].Cells["index"].Value);
                    pointToVerify = MainForm.MapObjectList[index].CenterPosition;
                    // Objects with an empty center position are skipped and do not count toward
                    // the counter.
                    if (pointToVerify != PointLatLng.Empty)
                    {
                        // Elevation is looked up only when the switch is on; otherwise the value
                        // stored is 0.
                        if (chkRetrieveElevation.Checked)
                        {
                            osmElevation = geoTools.get1Elevation(pointToVerify);
                        }
                        else
                        {
                            osmElevation = 0;
                        }

                        // Null names and descriptions are stored as empty strings.
                        osmName = MainForm.MapObjectList[index].Name ?? "";
                        osmDescription = MainForm.MapObjectList[index].Description ?? "";
                        point = pointToVerify;

                        strInsert =
                            "INSERT INTO favourites (fa_elevation, fa_name, fa_description, fa_latitude, fa_longitude, fa_entry_date_string) VALUES (" +
                            "@elevation, @name, @description, @latitude, @longitude, @entryDate);";


                        cmdInsert.CommandText = strInsert;
                        cmdInsert.Parameters.Clear();
                        cmdInsert.Parameters.AddWithValue("@elevation", osmElevation);
                        cmdInsert.Parameters.AddWithValue("@name", osmName);
                        cmdInsert.Parameters.AddWithValue("@description", osmDescription);
                        cmdInsert.Parameters.AddWithValue("@latitude", general.MakeWebStringFromDouble(point.Lat));
                        cmdInsert.Parameters.AddWithValue("@longitude", general.MakeWebStringFromDouble(point.Lng));
                        // Builds a year-month-day string with two-digit padding, so month 3 and
                        // day 7 become "-03-07".
                        cmdInsert.Parameters.AddWithValue("@entryDate",
                            System.DateTime.Today.Year + "-" + System.DateTime.Today.Month.ToString().PadLeft(2, '0') +
                            "-" + System.DateTime.Today.Day.ToString().PadLeft(2, '0'));
                        cmdInsert.ExecuteNonQuery();
                        // The new favourite's id comes from db_manage.getIdentity and is passed on
                        // to insertxCaFa to write the category link.
                        int idNewFavourite = db_manage.getIdentity("favourites", "fa_id");


                        insertxCaFa(idNewFavourite, categoryiD);
                        count += 1;
                        lblCounter.Text = count.ToString();
                        lblCounter.Refresh();
                    }
                }
            }


            // Both connections are closed once all rows are written, and the favourites are
            // reloaded. Save stays disabled afterwards because nothing in this form re-enables it.
            // The Sleep blocks the UI thread for one second.
            db_manage.cnVelmelix.Close();
            db_manage.cnLookup.Close();
            db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
            lblImporting.Text = "Saved: ";
            lblImporting.Refresh();
            btnImport.Enabled = false;
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// An empty combo text is looked up as "No category". The method returns 0 when that name
        /// is not in the table.
        /// </summary>
        private int manageCategory(string p_catName)
        {
            if (p_catName == String.Empty)
            {
                p_catName = "No category";
            }

            int nCatId = getCategoryiD(p_catName);
            return nCatId;
        }


        /// <summary>
        /// Matches with LIKE, so SQLite compares ASCII letters case-insensitively, and any % or _
        /// in the name acts as a wildcard. ExecuteScalar returns the ca_id of the first matching
        /// row. cnLookup is left open here; the Save handler closes it later.
        /// </summary>
        private int getCategoryiD(string par_catName)
        {
            int id = 0;
            string sql = "SELECT ca_id FROM categories WHERE ca_name LIKE @catName;";
            SQLiteCommand sqlCommand = new SQLiteCommand(sql, db_manage.cnLookup);
            sqlCommand.Parameters.AddWithValue("@catName", par_catName);
            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }

            id = Convert.ToInt32(sqlCommand.ExecuteScalar());
            return id;
        }

        /// <summary>
        /// Builds the SQL from two integers and runs it on cnVelmelix. That connection must already
        /// be open, which the Save handler ensures before its loop.
        /// </summary>
        private void insertxCaFa(int par_faId, int par_caId)
        {
            string sql = "INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (" + par_caId.ToString() + ", " +
                         par_faId.ToString() + ");";
            SQLiteCommand command = new SQLiteCommand(sql, db_manage.cnVelmelix);
            command.ExecuteNonQuery();
        }


        /// <summary>
        /// Ticks every row highlighted in the grid, whose FullRowSelect mode highlights whole rows.
        /// Rows already ticked keep their tick, and nothing is unticked.
        /// </summary>
        private void btnSelectHigh_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvMapObjects.Rows)
            {
                if (row.Selected == true)
                {
                    row.Cells["chkSelect"].Value = true;
                }
            }
        }


        /// <summary>
        /// Releases the components container, which holds the tooltip, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and lays out the controls and wires the click handlers. The column Name values
        /// are the keys used in Cells["..."] elsewhere in the form, so renaming a column breaks
        /// those lookups. The description and index columns are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(saveMapObjectsAsFavourites));
            this.lblCounter = new System.Windows.Forms.Label();
            this.lblImporting = new System.Windows.Forms.Label();
            this.dgvMapObjects = new System.Windows.Forms.DataGridView();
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
            this.btnClose = new QuaneLio.RoButton();
            this.btnImport = new QuaneLio.RoButton();
            this.btnSelectHigh = new QuaneLio.RoButton();
            this.btnSelectNone = new QuaneLio.RoButton();
            this.btnSelectAll = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCounter
            // 
            this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounter.Location = new System.Drawing.Point(53, 181);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(37, 23);
            this.lblCounter.TabIndex = 25;
            this.lblCounter.Text = " ";
            // 
            // lblImporting
            // 
            this.lblImporting.AutoSize = true;
            this.lblImporting.Location = new System.Drawing.Point(5, 184);
            this.lblImporting.Name = "lblImporting";
            this.lblImporting.Size = new System.Drawing.Size(43, 13);
            this.lblImporting.TabIndex = 24;
            this.lblImporting.Text = "Saving:";
            this.lblImporting.Visible = false;
            // 
            // dgvMapObjects
            // 
            this.dgvMapObjects.AllowUserToAddRows = false;
            this.dgvMapObjects.AllowUserToDeleteRows = false;
            this.dgvMapObjects.AllowUserToResizeRows = false;
            this.dgvMapObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMapObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMapObjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelect,
            this.color,
            this.name,
            this.description,
            this.id,
            this.index});
            this.dgvMapObjects.Location = new System.Drawing.Point(112, 12);
            this.dgvMapObjects.Name = "dgvMapObjects";
            this.dgvMapObjects.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMapObjects.RowHeadersVisible = false;
            this.dgvMapObjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMapObjects.Size = new System.Drawing.Size(345, 247);
            this.dgvMapObjects.TabIndex = 28;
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
            this.btnClose.Transparency = ((byte)(255));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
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
            this.btnImport.Transparency = ((byte)(255));
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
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
            this.btnSelectHigh.Transparency = ((byte)(255));
            this.btnSelectHigh.UseVisualStyleBackColor = false;
            this.btnSelectHigh.Click += new System.EventHandler(this.btnSelectHigh_Click);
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
            this.btnSelectNone.Transparency = ((byte)(255));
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
            this.btnSelectAll.Transparency = ((byte)(255));
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
            // 
            // saveMapObjectsAsFavourites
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
            this.Controls.Add(this.dgvMapObjects);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.lblImporting);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(484, 353);
            this.Name = "saveMapObjectsAsFavourites";
            this.ShowInTaskbar = false;
            this.Text = "Save map objects as favourites";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
