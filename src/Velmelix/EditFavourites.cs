/*
 * Shows favourites from the favCatList view in a grid and lets the user mark rows through the
 * ca_show checkbox column, then delete the marked ones, mark duplicates, edit one favourite in a
 * dialog, or move the map to a clicked favourite. fillDgvFavourites reloads the grid from SQLite
 * using the filter text box, and it ends with updateCounters, which recounts rows and marks. Every
 * action that changes marks or data finishes with updateCounters, because the loops that follow
 * rely on its cached row count. The constructor and the Close button both call
 * db_manage.readFavourites, with different sort arguments.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



namespace velmelix
{
    public partial class EditFavourites : Form
    {
        /// <summary>
        /// Must be assigned by the caller before a row is clicked with the switch on, since gotoPos
        /// invokes it directly.
        /// </summary>
        public dlgMapPositon gotoFav;

        /// <summary>
        /// Row count cached by updateCounters; the select, delete and duplicate loops iterate up to
        /// it, so it must match the grid.
        /// </summary>
        int aantalFavs;
        /// <summary>
        /// Number of rows whose ca_show value counts as marked, recomputed by updateCounters.
        /// </summary>
        int aantalSelected;
        DataTable dtFavourites;
        /// <summary>
        /// Raw filter text, bound as a parameter, while strFilter holds only the WHERE clause that
        /// references it.
        /// </summary>
        String strFilterText;
        String strFilter;

        public EditFavourites()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Load favourites data into the datagridview
            fillDgvFavourites();

            // Runs after the grid is filled, with the name sort; closing the form calls it again
            // with showID.
            db_manage.readFavourites(db_manage.favouritesSort.name, 0, -1);
        }

        public void fillDgvFavourites()
        {
            strFilterText = txbFilter.Text;
            // A non-empty filter adds a WHERE clause that matches the same parameter against name,
            // category and description; empty text loads every row.
            if (txbFilter.Text != String.Empty)
            {
                strFilter = "WHERE fa_name LIKE @filter OR ca_name LIKE @filter OR fa_description LIKE @filter";
            }
            else
            {
                strFilter = String.Empty;
            }

            dtFavourites = new DataTable();
            // ca_old is aliased to ca_show, which becomes the checkbox column every marking method
            // reads and writes.
            String strQuery =
                    "SELECT " +
                        "ca_old as ca_show, fa_name, ca_name, fa_address, fa_description, fa_entry_date_string, ca_icon_filename, fa_id, ca_id, fa_latitude, fa_longitude " +
                    "FROM favCatList " +
                        strFilter +
                    ";";
            System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(strQuery, db_manage.cnSettings);
            if (txbFilter.Text != String.Empty)
            {
                // The user text is wrapped in % wildcards for a substring match, so "bar" becomes
                // "%bar%" and matches "Harbour".
                adapter.SelectCommand.Parameters.AddWithValue("@filter", "%" + strFilterText + "%");
            }
            // Opens the shared connection only if it is not already open, and closes it right
            // after the fill.
            if (db_manage.cnSettings.State != ConnectionState.Open) { db_manage.cnSettings.Open(); }
            adapter.Fill(dtFavourites);
            db_manage.cnSettings.Close();
            // Binding a new table regenerates the columns, so headers, widths and hidden columns
            // are set again after every fill.
            dgvFavourites.DataSource = dtFavourites;
            dgvFavourites.Columns["ca_show"].Width = 30;
            dgvFavourites.Columns["ca_show"].HeaderText = "";
            dgvFavourites.Columns["fa_name"].HeaderText = "Name";
            dgvFavourites.Columns["fa_name"].Width = 150;
            dgvFavourites.Columns["fa_address"].HeaderText = "Address";
            dgvFavourites.Columns["fa_address"].Width = 150;
            dgvFavourites.Columns["fa_name"].ReadOnly = true;
            dgvFavourites.Columns["ca_name"].HeaderText = "Category";
            dgvFavourites.Columns["ca_name"].Width = 150;
            dgvFavourites.Columns["ca_name"].ReadOnly = true;
            dgvFavourites.Columns["fa_entry_date_string"].HeaderText = "Entry date";
            dgvFavourites.Columns["fa_entry_date_string"].ReadOnly = true;
            dgvFavourites.Columns["fa_description"].HeaderText = "Description";
            dgvFavourites.Columns["fa_description"].ReadOnly = true;
            dgvFavourites.Columns["fa_description"].Width = 150;
            dgvFavourites.Columns["ca_icon_filename"].Visible = false;
            dgvFavourites.Columns["fa_id"].Visible = false;
            dgvFavourites.Columns["ca_id"].Visible = false;
            dgvFavourites.Columns["fa_latitude"].Visible = false;
            dgvFavourites.Columns["fa_longitude"].Visible = false;
            dgvFavourites.Refresh();
            updateCounters();
        }

        private void updateCounters()
        {
            aantalFavs = dgvFavourites.Rows.Count;
            lblAantFavs.Text = aantalFavs.ToString();
            aantalSelected = 0;
            for (int i = 0; i < aantalFavs; i++)   // all favourites
            {
                // Convert.ToInt32 accepts both an integer 1 from the database and a boolean true
                // set in the grid; for values 1, 0 and true the count is 2.
                if (Convert.ToInt32(dgvFavourites.Rows[i].Cells["ca_show"].Value) == 1)
                {
                    aantalSelected += 1;
                }
            }
            lblAantSelected.Text = aantalSelected.ToString();
            lblAantSelected.Refresh();
        }

        void BtnCloseClick(object sender, EventArgs e)
        {
            // Re-reads favourites with the showID sort before the form closes.
            db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
            Close();
        }

        void BtnSelectAllClick(object sender, EventArgs e)
        {
            for (int i = 0; i < aantalFavs; i++)
            {
                dgvFavourites.Rows[i].Cells["ca_show"].Value = true;
            }

            updateCounters();
        }

        void BtnSelectNoneClick(object sender, EventArgs e)
        {
            for (int i = 0; i < aantalFavs; i++)
            {
                dgvFavourites.Rows[i].Cells["ca_show"].Value = false;
            }

            updateCounters();
        }

        void btnSelectHighLighted_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvFavourites.Rows)
            {
                if (row.Selected)
                {
                    row.Cells["ca_show"].Value = true;
                }
            }
            updateCounters();
        }

        void BtnDeleteClick(object sender, EventArgs e)
        {
            // With nothing marked, no confirmation is shown and nothing is deleted.
            if (aantalSelected == 0) { return; }
            DialogResult result = ValteLor.infoBox.Display("Are you sure you want to delete " + aantalSelected.ToString() + " favourites?",
                "Delete favourites", "Yes", "No", QuestionButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // The maximum is the total row count, but the bar steps only for marked rows, so 3
                // marked out of 10 fills it to 30 percent.
                pgbDeleting.Maximum = aantalFavs;
                pgbDeleting.Value = 0;
                pgbDeleting.Visible = true;

                // Opened once around the loop, so each deleteFavourite call can use the open
                // connection.
                if (db_manage.cnSettings.State != ConnectionState.Open) { db_manage.cnSettings.Open(); }
                for (int i = 0; i < aantalFavs; i++)   // all favourites
                {
                    // The cast requires the cell to hold a Boolean, not the integer the counter
                    // also accepts.
                    if ((Boolean)(dgvFavourites.Rows[i].Cells["ca_show"].Value) == true)
                    {
                        db_manage.deleteFavourite(
                        Convert.ToInt32(dgvFavourites.Rows[i].Cells["fa_id"].Value.ToString()),
                        false);
                        pgbDeleting.PerformStep();
                        pgbDeleting.Refresh();
                    }
                }
                if (db_manage.cnSettings.State != ConnectionState.Closed) { db_manage.cnSettings.Close(); }
                db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);

                // Reloads from the database so deleted rows disappear and the counters match the
                // new table.
                fillDgvFavourites();
                updateCounters();
                pgbDeleting.Visible = false;
                pgbDeleting.Refresh();
            }
        }

        void DgvFavouritesCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Checkbox edits stay uncommitted until the cell loses focus; committing here makes
            // each tick count immediately.
            if (dgvFavourites.IsCurrentCellDirty)
            {
                dgvFavourites.CommitEdit(DataGridViewDataErrorContexts.Commit);
                updateCounters();
            }
        }

        void DgvFavouritesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports row index -1 and is ignored.
            if (e.RowIndex < 0) { return; }
            int fa_id = Convert.ToInt32(dgvFavourites.Rows[e.RowIndex].Cells["fa_id"].Value);
            if (fa_id >= 0)
            {
                // Edit favourite
                editFavourite ef = new editFavourite(fa_id);
                ef.ShowDialog();
                // Reloads after the dialog closes so changes made in it show in the grid.
                fillDgvFavourites();
            }
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row; more shows a message and none does nothing.
            if (dgvFavourites.SelectedRows.Count > 1)
            {
                ValteLor.infoBox.Display("Cannot edit more than 1 favourite at a time.\nClear selection to continue");
                return;
            }
            if (dgvFavourites.SelectedRows.Count == 0) { return; }
            // Edit favourite
            int fa_id = Convert.ToInt32(dgvFavourites.SelectedRows[0].Cells["fa_id"].Value);
            if (fa_id >= 0)
            {
                // Edit favourite
                editFavourite ef = new editFavourite(fa_id);
                ef.ShowDialog();
                fillDgvFavourites();
            }
        }

        void TxbFilterTextChanged(object sender, EventArgs e)
        {
            fillDgvFavourites();
        }

        /// <summary>
        /// Marks each row that exactly equals the last unmarked row before it, so only adjacent
        /// duplicates in the current grid order are caught: for rows A, A, B, A only the second is
        /// marked. All marks are cleared first.
        /// </summary>
        void BtnDuplicatesClick(object sender, EventArgs e)
        {
            String faName = "";
            String caName = "";
            String faDescr = "";
            double faLat = 0;
            double faLong = 0;
            BtnSelectNoneClick(null, null);
            for (int i = 0; i < aantalFavs; i++)   // all favourites
            {
                // String == compares contents. The double casts require these cells to hold boxed
                // doubles.
                if ((String)dgvFavourites.Rows[i].Cells["fa_name"].Value == faName &&
                    (String)dgvFavourites.Rows[i].Cells["ca_name"].Value == caName &&
                    (String)dgvFavourites.Rows[i].Cells["fa_description"].Value == faDescr &&
                    (double)dgvFavourites.Rows[i].Cells["fa_latitude"].Value == faLat &&
                    (double)dgvFavourites.Rows[i].Cells["fa_longitude"].Value == faLong)
                {
                    //zelfde als de vorige: markeren voor delete
                    dgvFavourites.Rows[i].Cells["ca_show"].Value = true;
                }
                // Nieuwe waarden definieren voor volgende loop:
                else
                {
                    // A differing row becomes the new reference, so a run of equal rows keeps its
                    // first row unmarked.
                    faName = dgvFavourites.Rows[i].Cells["fa_name"].Value.ToString();
                    caName = dgvFavourites.Rows[i].Cells["ca_name"].Value.ToString();
                    faDescr = dgvFavourites.Rows[i].Cells["fa_description"].Value.ToString();
                    faLat = (double)dgvFavourites.Rows[i].Cells["fa_latitude"].Value;
                    faLong = (double)dgvFavourites.Rows[i].Cells["fa_longitude"].Value;
                }
            }
            updateCounters();
        }

        /// <summary>
        /// @Overridden Dispose method for the designer class
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                
        void gotoPos(int p_rowIndex)
        {
            // Moves the map only when the switch is on and a data row, not the header, was
            // clicked.
            if (chkGoto.Checked &&
                p_rowIndex > -1)
            {
                double latitude = Convert.ToDouble(dgvFavourites.Rows[p_rowIndex].Cells["fa_latitude"].Value);
                double longitude = Convert.ToDouble(dgvFavourites.Rows[p_rowIndex].Cells["fa_longitude"].Value);
                PointLatLng point = new PointLatLng(latitude, longitude);
                // PointLatLng.Empty is (0, 0), so a favourite stored at those coordinates does not
                // move the map.
                if (point != PointLatLng.Empty)
                {
                    gotoFav(point, 5, true);
                }
            }
        }

        /// <summary>
        /// Plain clicks only navigate; editing happens on double-click or through the Edit button.
        /// </summary>
        void dgvFavourites_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            gotoPos(e.RowIndex);
        }
    }
}
