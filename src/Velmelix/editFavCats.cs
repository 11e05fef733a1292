/*
 * Lets the user pick one category, lists the favourites linked to it in a grid with a tick column,
 * and then either unlinks that category from the ticked favourites or moves them to another
 * category. The constructor loads all categories into the category combo boxes. Selecting a
 * category reloads the "other categories" list and the grid. catToClearId and catToAssignId carry
 * the chosen ids from the combo events to the button handlers. The grid reads from
 * db_manage.cnSettings and the category lists from cnVelmelix and cnLookup, while the link table
 * x_ca_fa is counted on cnLookup and changed on cnVelmelix.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;

namespace velmelix
{
    public class editFavCats : Form
    {
        /// <summary>
        /// Row count of the grid as of the last fillDgvFavourites or getAantalSelected call. The
        /// tick loops index rows 0 to aantalFavs - 1, so it must be refreshed after each refill.
        /// </summary>
        int aantalFavs = 0;
        /// <summary>
        /// Written only by getAantalSelected, which stores here the count it also returns.
        /// </summary>
        int aantalSelected = 0;
        /// <summary>
        /// Backing table of dgvFavourites, replaced by a new instance on each refill rather than
        /// cleared.
        /// </summary>
        DataTable dtFavourites = new DataTable();
        DataTable dtAllCategories = new DataTable();
        DataTable dtOtherCategories = new DataTable();
        /// <summary>
        /// Stays 0 until the category combo reports a selection. It also filters the grid and is
        /// the id left out of the other-category list.
        /// </summary>
        int catToClearId = 0;        // category to be removed
        /// <summary>
        /// Read from cmbAssignCategory and passed as the new category to both the remove path and
        /// the assign path.
        /// </summary>
        int catToAssignId = 0;       // category to be assigned to a fav
        #region designer
        private System.Windows.Forms.Label lblAssignTo;
        private System.Windows.Forms.Label lblCat2;
        private System.Windows.Forms.ComboBox cmbCategory2;
        private System.Windows.Forms.ComboBox cmbReassign;
        private System.Windows.Forms.Label lblReassign;
        private System.Windows.Forms.Panel pnlReassign;
        private System.Windows.Forms.Label lblRemoveFromCat;
        private System.Windows.Forms.ComboBox cmbCategoryToClear;
        private System.Windows.Forms.ComboBox cmbAssignCategory;
        private System.Windows.Forms.RadioButton rbnReassignFav;
        private System.Windows.Forms.RadioButton rbnDeleteFav;
        private System.Windows.Forms.Panel pnlRemove;
        private System.Windows.Forms.Label lblWhatToDo;
        private System.Windows.Forms.Label lblCat;
        private DataGridView dgvFavourites;
        private RoButton btnRemoveCats;
        private RoButton btnReassign;
        private RoButton btnClose;
        private RoButton btnSelectHighlighted1;
        private RoButton btnSelectNone;
        private RoButton btnSelectAll;
        private System.ComponentModel.IContainer components;
        #endregion
        
        public editFavCats()
        {
            InitializeComponent();

            // fillAllCategories ends by filling the grid, so the form shows data as soon as it is
            // constructed.
            fillAllCategories();
        }

        /// <summary>
        /// Loads the favCatList rows whose ca_id equals catToClearId and binds them to the grid.
        /// ca_old is aliased to ca_show, which becomes the tick column that the loops read as bool;
        /// fa_id and ca_id stay hidden but readable by the button handlers. For example, before any
        /// selection catToClearId is 0, so the filter is ca_id = 0.
        /// </summary>
        public void fillDgvFavourites()
        {
            dtFavourites = new DataTable();

            // build SELECT query
            string sql = "SELECT ca_old as ca_show, fa_name, fa_description, fa_entry_date_string, ca_name, fa_id, ca_id, fa_latitude, fa_longitude " +
                "FROM favCatList " +
                "WHERE ca_id = " + catToClearId.ToString() + ";";

            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sql, db_manage.cnSettings);
            // The connection is opened only if needed and closed right after the fill, so it is
            // left closed whatever state it was in.
            if (db_manage.cnSettings.State != ConnectionState.Open)
            {
                db_manage.cnSettings.Open();
            }

            dataAdapter.Fill(dtFavourites);

            db_manage.cnSettings.Close();

            dgvFavourites.DataSource = dtFavourites;
            // The column lookups by name fail if the query stops returning that alias.
            dgvFavourites.Columns["ca_show"].Width = 30;
            dgvFavourites.Columns["ca_show"].HeaderText = "";

            dgvFavourites.Columns["fa_name"].HeaderText = "Name";
            dgvFavourites.Columns["fa_name"].Width = 120;
            dgvFavourites.Columns["fa_name"].ReadOnly = true;
            dgvFavourites.Columns["fa_description"].HeaderText = "Description";
            dgvFavourites.Columns["fa_description"].Width = 120;
            dgvFavourites.Columns["fa_description"].ReadOnly = true;
            dgvFavourites.Columns["ca_name"].HeaderText = "Category";
            dgvFavourites.Columns["ca_name"].Width = 120;
            dgvFavourites.Columns["ca_name"].ReadOnly = true;
            dgvFavourites.Columns["fa_entry_date_string"].HeaderText = "Entry date";
            dgvFavourites.Columns["fa_entry_date_string"].ReadOnly = true;
            dgvFavourites.Columns["fa_id"].Visible = false;
            dgvFavourites.Columns["ca_id"].Visible = false;
            dgvFavourites.Columns["fa_latitude"].Visible = false;
            dgvFavourites.Columns["fa_longitude"].Visible = false;
            dgvFavourites.Refresh();

            // AllowUserToAddRows is false in the designer, so Rows.Count holds only data rows and
            // no placeholder row.
            aantalFavs = dgvFavourites.Rows.Count;
        }
        
        /// <summary>
        /// Reads every category into a two-column table and binds it to cmbCategoryToClear and
        /// cmbCategory2, then fills the grid. The columns are added up front, so Fill maps ca_id
        /// and ca_name onto them.
        /// </summary>
        private void fillAllCategories()
        {
            dtAllCategories = new DataTable("dtAllCategories");
            dtAllCategories.Columns.Add("ca_id");
            dtAllCategories.Columns.Add("ca_name");

            // build SELECT query
            string sql = "SELECT ca_id, ca_name " +
                "FROM categories;";

            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sql, db_manage.cnVelmelix);
            if (db_manage.cnVelmelix.State != ConnectionState.Open)
            {
                db_manage.cnVelmelix.Open();
            }

            dataAdapter.Fill(dtAllCategories);

            db_manage.cnVelmelix.Close();

            // now ready to fill comboboxes
            cmbCategoryToClear.ValueMember = "ca_id";
            cmbCategoryToClear.DisplayMember = "ca_name";
            // ValueMember is set before DataSource so that SelectedValue, read in
            // CmbCategoryToClearSelectedIndexChanged, yields ca_id.
            cmbCategoryToClear.DataSource = dtAllCategories;
            cmbCategoryToClear.Refresh();

            cmbCategory2.ValueMember = "ca_id";
            cmbCategory2.DisplayMember = "ca_name";
            // Both combos use the same DataTable through the form's BindingContext, so they share
            // one current position.
            cmbCategory2.DataSource = dtAllCategories;
            cmbCategory2.Refresh();

            fillDgvFavourites();
        }
        
        /// <summary>
        /// Ticks rows 0 to aantalFavs - 1, using the cached count rather than Rows.Count.
        /// </summary>
        void BtnSelectAllClick(object sender, EventArgs e)
        {
            // set ca_show to true for all favs in DataGridView
            for (int ix = 0; ix < aantalFavs; ix++)
            {
                dgvFavourites.Rows[ix].Cells["ca_show"].Value = true;
            }
        }
        
        void BtnSelectNoneClick(object sender, EventArgs e)
        {
            // set ca_show to false for all favs in DataGridView
            for (int ix = 0; ix < aantalFavs; ix++)
            {
                dgvFavourites.Rows[ix].Cells["ca_show"].Value = false;
            }
        }
        
        /// <summary>
        /// Turns highlighted rows into ticked rows; this grid uses full-row selection. Rows already
        /// ticked stay ticked and nothing is unticked.
        /// </summary>
        void btnSelectHighlighted_Click(object sender, EventArgs e)
        {
            // set ca_show to true for selected rows
            foreach (DataGridViewRow dgRow in dgvFavourites.Rows)
            {
                if (dgRow.Selected)
                {
                    dgRow.Cells["ca_show"].Value = true;
                }
            }
        }

        /// <summary>
        /// A tick cell stays dirty until editing ends. Committing at once writes the value into the
        /// cell, so the button handlers see a click without the user first leaving the cell.
        /// </summary>
        void DgvFavouritesCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // to commit editing cell
            if (dgvFavourites.IsCurrentCellDirty)
            {
                dgvFavourites.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Fills cmbAssignCategory and cmbReassign with every category except catToClearId, using
        /// SQLite's IS NOT comparison; for example, catToClearId 4 gives WHERE ca_id IS NOT 4. An
        /// id of -1 returns early and leaves the previous list in place.
        /// </summary>
        private void fillOtherCategories()
        {
            if (catToClearId == -1)
            {
                return;
            }

            dtOtherCategories = new DataTable("dtOtherCategories");
            dtOtherCategories.Columns.Add("ca_id");
            dtOtherCategories.Columns.Add("ca_name");

            // build SELECT query
            string where = " WHERE ca_id IS NOT " + catToClearId.ToString();
            string sql = "SELECT ca_id, ca_name " +
                "FROM categories " + where +
                ";";
            
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sql, db_manage.cnLookup);
            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }

            dataAdapter.Fill(dtOtherCategories);

            db_manage.cnLookup.Close();

            // now ready to fill comboboxes
            cmbAssignCategory.ValueMember = "ca_id";
            cmbAssignCategory.DisplayMember = "ca_name";
            // cmbAssignCategory and cmbReassign share this table, like the pair in
            // fillAllCategories.
            cmbAssignCategory.DataSource = dtOtherCategories;
            cmbAssignCategory.Refresh();

            cmbReassign.ValueMember = "ca_id";
            cmbReassign.DisplayMember = "ca_name";
            cmbReassign.DataSource = dtOtherCategories;
            cmbReassign.Refresh();
        }

        void RbnDeleteFavCheckedChanged(object sender, EventArgs e)
        {
            toggleAction();
        }
        
        void RbnReassignFavCheckedChanged(object sender, EventArgs e)
        {
            toggleAction();
        }

        /// <summary>
        /// Both radio handlers call this because switching buttons raises CheckedChanged on each
        /// one. The assign combo is visible only while rbnReassignFav is checked.
        /// </summary>
        private void toggleAction()
        {
            cmbAssignCategory.Visible = rbnReassignFav.Checked;
        }

        void CmbCategoryToClearSelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null SelectedValue into 0. The other-category list is
            // rebuilt before the grid so both reflect the new id.
            catToClearId = Convert.ToInt32(cmbCategoryToClear.SelectedValue);
            fillOtherCategories();
            fillDgvFavourites();
        }
        
        void CmbAssignCategorySelectedIndexChanged(object sender, EventArgs e)
        {
            catToAssignId = Convert.ToInt32(cmbAssignCategory.SelectedValue);
        }
        
        void btnSelectAllClick(object sender, EventArgs e)
        {
            // set ca_show to true for all favs in DataGridView
            for (int ix = 0; ix < aantalFavs; ix++)
            {
                dgvFavourites.Rows[ix].Cells["ca_show"].Value = true;
            }
        }
        
        void btnSelectNoneClick(object sender, EventArgs e)
        {
            // set ca_show to false for all favs in DataGridView
            for (int ix = 0; ix < aantalFavs; ix++)
            {
                dgvFavourites.Rows[ix].Cells["ca_show"].Value = false;
            }
        }
        
        void BtnRemoveCatsClick(object sender, EventArgs e)
        {
            // remove specified category from chosen favourites, with specified reaction
            if (db_manage.cnVelmelix.State != ConnectionState.Open)
            {
                // Both connections are opened once here because removeCatFromFavs runs its counts
                // on cnLookup and its changes on cnVelmelix without opening them itself.
                db_manage.cnVelmelix.Open();
            }
            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }

            // Each ticked row passes its hidden fa_id with the category from cmbCategoryToClear
            // and the target from cmbAssignCategory. Every ca_show cell must hold a bool for the
            // cast below.
            for (int ix = 0; ix < aantalFavs; ix++)
            {
                if ((bool)dgvFavourites.Rows[ix].Cells["ca_show"].Value)
                {
                    // the fav has to be treated
                    removeCatFromFavs(Convert.ToInt32(dgvFavourites.Rows[ix].Cells["fa_id"].Value), catToClearId, catToAssignId);
                }
            }

            if (db_manage.cnVelmelix.State != ConnectionState.Closed)
            {
                db_manage.cnVelmelix.Close();
            }
            if (db_manage.cnLookup.State != ConnectionState.Closed)
            {
                db_manage.cnLookup.Close();
            }

            // Refilling makes the changed favourites drop out of the list for catToClearId and
            // brings aantalFavs in line with the new rows.
            fillDgvFavourites();
        }
        
        /// <summary>
        /// Decides for each favourite from its total link count in x_ca_fa. With delete chosen, a
        /// favourite with fewer than two links goes to db_manage.deleteFavourite; otherwise only
        /// its link to p_ca_old_id is removed. With reassign chosen, the outcome matches
        /// assignNewCat. Example: favourite 7 is linked to 3 and 5, category 3 is cleared and 9 is
        /// the target. Delete removes row (7,3) and keeps (7,5), while reassign finds no (7,9) row
        /// and rewrites (7,3) as (7,9).
        /// </summary>
        private void removeCatFromFavs(int p_fa_id, int p_ca_old_id, int p_ca_new_id)
        {
            // remove specified category from chosen favourites, with specified reaction
            // first check whether current fav has more than one category

            // count x_ca_fa where x_ca_fa_fa_id = p_fa_id
            SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + ";", db_manage.cnLookup);
            // Counts all categories linked to this favourite, not only p_ca_old_id.
            int noOfAssignments;
            noOfAssignments = Convert.ToInt32(cmd.ExecuteScalar());
            if (rbnDeleteFav.Checked)
            {
                // user chose deletion
                if (noOfAssignments < 2)
                {
                    // This branch is also reached when the count is 0.
                    db_manage.deleteFavourite(p_fa_id, true);
                }
                else
                {
                    // it has more than 1 category; delete the x row  
                    SQLiteCommand cmdDeleteXrow = new SQLiteCommand("DELETE FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                    cmdDeleteXrow.ExecuteNonQuery();
                }
            }
            else
            {
                // user chose reassignment            
                if (noOfAssignments < 2)
                {
                    // it has only 1 category; just reassign
                    cmd = new SQLiteCommand("UPDATE x_ca_fa SET x_ca_fa_ca_id = " + p_ca_new_id.ToString() + " WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // it has more than 1 category
                    // check if fav is already assigned to reassignment category
                    cmd = new SQLiteCommand("SELECT count(*) FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_new_id.ToString() + ";", db_manage.cnLookup);
                    // The variable is reused: from here it counts only links to p_ca_new_id.
                    noOfAssignments = Convert.ToInt32(cmd.ExecuteScalar());
                    // When a link to p_ca_new_id already exists, deleting the old row leaves the
                    // favourite with one link to that category, not two.
                    if (noOfAssignments > 0)
                    {
                        // yes it is; just delete the row of the old category
                        cmd = new SQLiteCommand("DELETE FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {   // no it isn't; reassign the old cat to the new cat
                        cmd = new SQLiteCommand("UPDATE x_ca_fa SET x_ca_fa_ca_id = " + p_ca_new_id.ToString() + " WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the same open, loop, close and refill sequence as BtnRemoveCatsClick, but always
        /// moves links through assignNewCat regardless of the radio buttons. The ids still come
        /// from catToClearId and catToAssignId.
        /// </summary>
        void BtnReassignClick(object sender, EventArgs e)
        {
            // executes the reassignment
            if (db_manage.cnVelmelix.State != ConnectionState.Open)
            {
                db_manage.cnVelmelix.Open();
            }
            if (db_manage.cnLookup.State != ConnectionState.Open)
            {
                db_manage.cnLookup.Open();
            }

            for (int ix = 0; ix < aantalFavs; ix++)
            {
                if ((bool)dgvFavourites.Rows[ix].Cells["ca_show"].Value)
                {
                    // the fav has to be treated
                    assignNewCat(Convert.ToInt32(dgvFavourites.Rows[ix].Cells["fa_id"].Value), catToClearId, catToAssignId);
                }
            }

            if (db_manage.cnVelmelix.State != ConnectionState.Closed)
            {
                db_manage.cnVelmelix.Close();
            }
            if (db_manage.cnLookup.State != ConnectionState.Closed)
            {
                db_manage.cnLookup.Close();
            }

            fillDgvFavourites();
        }
        
        /// <summary>
        /// Moves one favourite's link from p_ca_old_id to p_ca_new_id with the same count checks as
        /// the reassign branch of removeCatFromFavs. Example: favourite 2 is linked only to 3 and
        /// is moved from 3 to 9; the count is 1, so its row becomes (2,9).
        /// </summary>
        private void assignNewCat(int p_fa_id, int p_ca_old_id, int p_ca_new_id)
        {
            // reassign cat for one fav
            // first check whether current fav has more than one category

            // count x_ca_fa where x_ca_fa_fa_id = p_fa_id
            SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + ";", db_manage.cnLookup);
            Int32 noOfAssignments;
            noOfAssignments = Convert.ToInt32(cmd.ExecuteScalar());

            // With fewer than two links there is no other row the update could duplicate, so no
            // check for p_ca_new_id is made.
            if (noOfAssignments < 2)
            {
                // it has only 1 category; just reassign
                cmd = new SQLiteCommand("UPDATE x_ca_fa SET x_ca_fa_ca_id = " + p_ca_new_id.ToString() + " WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                cmd.ExecuteNonQuery();
            }
            else
            {
                // it has more than 1 category
                // check if fav is already assigned to reassignment category
                cmd = new SQLiteCommand("SELECT count(*) FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_new_id.ToString() + ";", db_manage.cnLookup);
                noOfAssignments = Convert.ToInt32(cmd.ExecuteScalar());
                if (noOfAssignments > 0)
                {
                    // yes it is; just delete the row of the old category
                    cmd = new SQLiteCommand("DELETE FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                    cmd.ExecuteNonQuery();
                }
                else
                {   // no it isn't; reassign the old cat to the new cat
                    cmd = new SQLiteCommand("UPDATE x_ca_fa SET x_ca_fa_ca_id = " + p_ca_new_id.ToString() + " WHERE x_ca_fa_fa_id = " + p_fa_id.ToString() + " AND x_ca_fa_ca_id = " + p_ca_old_id.ToString() + ";", db_manage.cnVelmelix);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        
        /// <summary>
        /// Recounts the grid rows into aantalFavs and returns how many tick cells are true, also
        /// storing that count in aantalSelected.
        /// </summary>
        private int getAantalSelected()
        {
            // the actual number of checkboxes checked
            aantalFavs = dgvFavourites.Rows.Count;
            aantalSelected = 0;
            for (int ix = 0; ix < aantalFavs; ix ++)
                {
                if ((bool)dgvFavourites.Rows[ix].Cells["ca_show"].Value)
                    {
                    aantalSelected ++;
                    }
                }
            return aantalSelected;
        }
        
        void BtnCloseClick(object sender, EventArgs e)
        {
            // The designer also gives btnClose a DialogResult of Cancel.
            Close();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // Base Form disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editFavCats));
            this.dgvFavourites = new System.Windows.Forms.DataGridView();
            this.lblCat = new System.Windows.Forms.Label();
            this.lblWhatToDo = new System.Windows.Forms.Label();
            this.pnlRemove = new System.Windows.Forms.Panel();
            this.btnRemoveCats = new QuaneLio.RoButton();
            this.lblRemoveFromCat = new System.Windows.Forms.Label();
            this.cmbAssignCategory = new System.Windows.Forms.ComboBox();
            this.rbnReassignFav = new System.Windows.Forms.RadioButton();
            this.cmbCategoryToClear = new System.Windows.Forms.ComboBox();
            this.rbnDeleteFav = new System.Windows.Forms.RadioButton();
            this.pnlReassign = new System.Windows.Forms.Panel();
            this.btnReassign = new QuaneLio.RoButton();
            this.lblAssignTo = new System.Windows.Forms.Label();
            this.cmbCategory2 = new System.Windows.Forms.ComboBox();
            this.lblCat2 = new System.Windows.Forms.Label();
            this.cmbReassign = new System.Windows.Forms.ComboBox();
            this.lblReassign = new System.Windows.Forms.Label();
            this.btnSelectAll = new QuaneLio.RoButton();
            this.btnSelectNone = new QuaneLio.RoButton();
            this.btnSelectHighlighted1 = new QuaneLio.RoButton();
            this.btnClose = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
            this.pnlRemove.SuspendLayout();
            this.pnlReassign.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvFavourites
            // 
            this.dgvFavourites.AllowUserToAddRows = false;
            this.dgvFavourites.AllowUserToDeleteRows = false;
            this.dgvFavourites.AllowUserToResizeRows = false;
            this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFavourites.Location = new System.Drawing.Point(12, 12);
            this.dgvFavourites.Name = "dgvFavourites";
            this.dgvFavourites.RowHeadersVisible = false;
            this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFavourites.ShowEditingIcon = false;
            this.dgvFavourites.Size = new System.Drawing.Size(368, 345);
            this.dgvFavourites.TabIndex = 2;
            this.dgvFavourites.VirtualMode = true;
            this.dgvFavourites.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvFavouritesCurrentCellDirtyStateChanged);
            // 
            // lblCat
            // 
            this.lblCat.AutoSize = true;
            this.lblCat.Location = new System.Drawing.Point(25, 26);
            this.lblCat.Name = "lblCat";
            this.lblCat.Size = new System.Drawing.Size(52, 13);
            this.lblCat.TabIndex = 6;
            this.lblCat.Text = "Category:";
            // 
            // lblWhatToDo
            // 
            this.lblWhatToDo.Location = new System.Drawing.Point(28, 69);
            this.lblWhatToDo.Name = "lblWhatToDo";
            this.lblWhatToDo.Size = new System.Drawing.Size(233, 23);
            this.lblWhatToDo.TabIndex = 10;
            this.lblWhatToDo.Text = "If a favourite has no other categories, then...";
            // 
            // pnlRemove
            // 
            this.pnlRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRemove.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlRemove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRemove.Controls.Add(this.btnRemoveCats);
            this.pnlRemove.Controls.Add(this.lblRemoveFromCat);
            this.pnlRemove.Controls.Add(this.cmbAssignCategory);
            this.pnlRemove.Controls.Add(this.rbnReassignFav);
            this.pnlRemove.Controls.Add(this.cmbCategoryToClear);
            this.pnlRemove.Controls.Add(this.rbnDeleteFav);
            this.pnlRemove.Controls.Add(this.lblWhatToDo);
            this.pnlRemove.Controls.Add(this.lblCat);
            this.pnlRemove.Location = new System.Drawing.Point(386, 12);
            this.pnlRemove.Name = "pnlRemove";
            this.pnlRemove.Size = new System.Drawing.Size(288, 190);
            this.pnlRemove.TabIndex = 11;
            // 
            // btnRemoveCats
            // 
            this.btnRemoveCats.AutoSizeFont = false;
            this.btnRemoveCats.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRemoveCats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRemoveCats.BackImageScale = 100F;
            this.btnRemoveCats.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnRemoveCats.BorderWidth = 2;
            this.btnRemoveCats.CornerRadius = 8;
            this.btnRemoveCats.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRemoveCats.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnRemoveCats.FocussedBorderWidth = 2;
            this.btnRemoveCats.ForeColor = System.Drawing.Color.White;
            this.btnRemoveCats.Location = new System.Drawing.Point(12, 159);
            this.btnRemoveCats.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRemoveCats.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnRemoveCats.MouseOverBorderWidth = 2;
            this.btnRemoveCats.MouseOverForeColor = System.Drawing.Color.White;
            this.btnRemoveCats.Name = "btnRemoveCats";
            this.btnRemoveCats.Size = new System.Drawing.Size(265, 23);
            this.btnRemoveCats.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnRemoveCats.TabIndex = 114;
            this.btnRemoveCats.TemplateButton = null;
            this.btnRemoveCats.Text = "Remove this category from the selected favourites";
            this.btnRemoveCats.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnRemoveCats.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnRemoveCats.Transparency = ((byte)(255));
            this.btnRemoveCats.UseVisualStyleBackColor = false;
            this.btnRemoveCats.Click += new System.EventHandler(this.BtnRemoveCatsClick);
            // 
            // lblRemoveFromCat
            // 
            this.lblRemoveFromCat.AutoSize = true;
            this.lblRemoveFromCat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoveFromCat.ForeColor = System.Drawing.Color.Black;
            this.lblRemoveFromCat.Location = new System.Drawing.Point(9, 4);
            this.lblRemoveFromCat.Name = "lblRemoveFromCat";
            this.lblRemoveFromCat.Size = new System.Drawing.Size(229, 17);
            this.lblRemoveFromCat.TabIndex = 14;
            this.lblRemoveFromCat.Text = "Remove a category from favourites";
            // 
            // cmbAssignCategory
            // 
            this.cmbAssignCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignCategory.FormattingEnabled = true;
            this.cmbAssignCategory.Location = new System.Drawing.Point(56, 132);
            this.cmbAssignCategory.Name = "cmbAssignCategory";
            this.cmbAssignCategory.Size = new System.Drawing.Size(219, 21);
            this.cmbAssignCategory.TabIndex = 13;
            this.cmbAssignCategory.SelectedIndexChanged += new System.EventHandler(this.CmbAssignCategorySelectedIndexChanged);
            // 
            // rbnReassignFav
            // 
            this.rbnReassignFav.AutoSize = true;
            this.rbnReassignFav.Checked = true;
            this.rbnReassignFav.Location = new System.Drawing.Point(37, 110);
            this.rbnReassignFav.Name = "rbnReassignFav";
            this.rbnReassignFav.Size = new System.Drawing.Size(103, 17);
            this.rbnReassignFav.TabIndex = 12;
            this.rbnReassignFav.TabStop = true;
            this.rbnReassignFav.Text = "Assign category:";
            this.rbnReassignFav.UseVisualStyleBackColor = true;
            this.rbnReassignFav.CheckedChanged += new System.EventHandler(this.RbnReassignFavCheckedChanged);
            // 
            // cmbCategoryToClear
            // 
            this.cmbCategoryToClear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoryToClear.FormattingEnabled = true;
            this.cmbCategoryToClear.Location = new System.Drawing.Point(28, 42);
            this.cmbCategoryToClear.Name = "cmbCategoryToClear";
            this.cmbCategoryToClear.Size = new System.Drawing.Size(225, 21);
            this.cmbCategoryToClear.Sorted = true;
            this.cmbCategoryToClear.TabIndex = 12;
            this.cmbCategoryToClear.SelectedIndexChanged += new System.EventHandler(this.CmbCategoryToClearSelectedIndexChanged);
            // 
            // rbnDeleteFav
            // 
            this.rbnDeleteFav.AutoSize = true;
            this.rbnDeleteFav.Location = new System.Drawing.Point(37, 87);
            this.rbnDeleteFav.Name = "rbnDeleteFav";
            this.rbnDeleteFav.Size = new System.Drawing.Size(118, 17);
            this.rbnDeleteFav.TabIndex = 11;
            this.rbnDeleteFav.Text = "Delete the favourite";
            this.rbnDeleteFav.UseVisualStyleBackColor = true;
            this.rbnDeleteFav.CheckedChanged += new System.EventHandler(this.RbnDeleteFavCheckedChanged);
            // 
            // pnlReassign
            // 
            this.pnlReassign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReassign.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlReassign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReassign.Controls.Add(this.btnReassign);
            this.pnlReassign.Controls.Add(this.lblAssignTo);
            this.pnlReassign.Controls.Add(this.cmbCategory2);
            this.pnlReassign.Controls.Add(this.lblCat2);
            this.pnlReassign.Controls.Add(this.cmbReassign);
            this.pnlReassign.Controls.Add(this.lblReassign);
            this.pnlReassign.Location = new System.Drawing.Point(386, 230);
            this.pnlReassign.Name = "pnlReassign";
            this.pnlReassign.Size = new System.Drawing.Size(288, 126);
            this.pnlReassign.TabIndex = 15;
            // 
            // btnReassign
            // 
            this.btnReassign.AutoSizeFont = false;
            this.btnReassign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnReassign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReassign.BackImageScale = 100F;
            this.btnReassign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnReassign.BorderWidth = 2;
            this.btnReassign.CornerRadius = 8;
            this.btnReassign.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnReassign.FocussedBorderColor = System.Drawing.Color.Black;
            this.btnReassign.FocussedBorderWidth = 2;
            this.btnReassign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReassign.ForeColor = System.Drawing.Color.White;
            this.btnReassign.Location = new System.Drawing.Point(12, 87);
            this.btnReassign.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnReassign.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnReassign.MouseOverBorderWidth = 2;
            this.btnReassign.MouseOverForeColor = System.Drawing.Color.White;
            this.btnReassign.Name = "btnReassign";
            this.btnReassign.Size = new System.Drawing.Size(265, 23);
            this.btnReassign.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnReassign.TabIndex = 115;
            this.btnReassign.TemplateButton = null;
            this.btnReassign.Text = "Assign this category to the selected favourites";
            this.btnReassign.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnReassign.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnReassign.Transparency = ((byte)(255));
            this.btnReassign.UseVisualStyleBackColor = false;
            this.btnReassign.Click += new System.EventHandler(this.BtnReassignClick);
            // 
            // lblAssignTo
            // 
            this.lblAssignTo.AutoSize = true;
            this.lblAssignTo.Location = new System.Drawing.Point(6, 63);
            this.lblAssignTo.Name = "lblAssignTo";
            this.lblAssignTo.Size = new System.Drawing.Size(50, 13);
            this.lblAssignTo.TabIndex = 20;
            this.lblAssignTo.Text = "Assign to";
            // 
            // cmbCategory2
            // 
            this.cmbCategory2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory2.FormattingEnabled = true;
            this.cmbCategory2.Location = new System.Drawing.Point(62, 30);
            this.cmbCategory2.Name = "cmbCategory2";
            this.cmbCategory2.Size = new System.Drawing.Size(191, 21);
            this.cmbCategory2.Sorted = true;
            this.cmbCategory2.TabIndex = 19;
            // 
            // lblCat2
            // 
            this.lblCat2.AutoSize = true;
            this.lblCat2.Location = new System.Drawing.Point(4, 33);
            this.lblCat2.Name = "lblCat2";
            this.lblCat2.Size = new System.Drawing.Size(52, 13);
            this.lblCat2.TabIndex = 18;
            this.lblCat2.Text = "Category:";
            // 
            // cmbReassign
            // 
            this.cmbReassign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReassign.FormattingEnabled = true;
            this.cmbReassign.Location = new System.Drawing.Point(62, 60);
            this.cmbReassign.Name = "cmbReassign";
            this.cmbReassign.Size = new System.Drawing.Size(191, 21);
            this.cmbReassign.TabIndex = 16;
            // 
            // lblReassign
            // 
            this.lblReassign.AutoSize = true;
            this.lblReassign.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReassign.ForeColor = System.Drawing.Color.Black;
            this.lblReassign.Location = new System.Drawing.Point(9, 7);
            this.lblReassign.Name = "lblReassign";
            this.lblReassign.Size = new System.Drawing.Size(166, 17);
            this.lblReassign.TabIndex = 15;
            this.lblReassign.Text = "Assign another category ";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnSelectAll.Location = new System.Drawing.Point(12, 362);
            this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectAll.MouseOverBorderWidth = 2;
            this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(100, 23);
            this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectAll.TabIndex = 83;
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
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnSelectNone.Location = new System.Drawing.Point(124, 362);
            this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectNone.MouseOverBorderWidth = 2;
            this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(100, 23);
            this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectNone.TabIndex = 82;
            this.btnSelectNone.TemplateButton = null;
            this.btnSelectNone.Text = "Select none";
            this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectNone.Transparency = ((byte)(255));
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
            // 
            // btnSelectHighlighted1
            // 
            this.btnSelectHighlighted1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectHighlighted1.AutoSizeFont = false;
            this.btnSelectHighlighted1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectHighlighted1.BackImageScale = 100F;
            this.btnSelectHighlighted1.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectHighlighted1.BorderWidth = 2;
            this.btnSelectHighlighted1.CornerRadius = 8;
            this.btnSelectHighlighted1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted1.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectHighlighted1.FocussedBorderWidth = 2;
            this.btnSelectHighlighted1.ForeColor = System.Drawing.Color.White;
            this.btnSelectHighlighted1.Location = new System.Drawing.Point(274, 362);
            this.btnSelectHighlighted1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectHighlighted1.MouseOverBorderWidth = 2;
            this.btnSelectHighlighted1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectHighlighted1.Name = "btnSelectHighlighted1";
            this.btnSelectHighlighted1.Size = new System.Drawing.Size(106, 23);
            this.btnSelectHighlighted1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectHighlighted1.TabIndex = 81;
            this.btnSelectHighlighted1.TemplateButton = null;
            this.btnSelectHighlighted1.Text = "Select highlighted";
            this.btnSelectHighlighted1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectHighlighted1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectHighlighted1.Transparency = ((byte)(255));
            this.btnSelectHighlighted1.UseVisualStyleBackColor = false;
            this.btnSelectHighlighted1.Click += new System.EventHandler(this.btnSelectHighlighted_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnClose.Location = new System.Drawing.Point(484, 362);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 80;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = ((byte)(255));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // editFavCats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 389);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectHighlighted1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlReassign);
            this.Controls.Add(this.pnlRemove);
            this.Controls.Add(this.dgvFavourites);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(694, 428);
            this.Name = "editFavCats";
            this.ShowInTaskbar = false;
            this.Text = "Manage category assignments";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
            this.pnlRemove.ResumeLayout(false);
            this.pnlRemove.PerformLayout();
            this.pnlReassign.ResumeLayout(false);
            this.pnlReassign.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
