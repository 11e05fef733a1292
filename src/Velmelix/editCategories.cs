/*
 * Lists the categories from the settings database in a grid and lets the user add, edit, delete
 * and reorder them, or list the favourites that use one. When the form is shown it ensures the
 * ca_order column exists and creates the favCatList view, then fills the grid. Each row carries
 * hidden cells (id, icon size, stem, file name, color, order) that the edit and ordering code read
 * back. Move up and Move down only change order cells in the grid and set orderIsChanged. New,
 * Edit and Close then write those cells to the categories table through UpdateOrder before the
 * grid is reloaded, so the moves are not lost.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.ComponentModel;
using System.IO;
using ValteLor;


namespace velmelix
{
    public partial class editCategories : Form
    {
        /// <summary>
        /// Set by MoveItemUp and MoveItemDown. It is never set back to false here, so after the
        /// first move every later New, Edit or Close rewrites the order.
        /// </summary>
        private bool orderIsChanged;

        public editCategories() {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid from categories sorted by ca_order, then by name ignoring case. The
        /// order cell gets the row's position (0..n-1), not the stored ca_order, so stored values
        /// such as 0,0,5 become 0,1,2 in the grid and are saved that way by UpdateOrder.
        /// </summary>
        public void fillDgvCategories() {
            Image ci;
            // One copy of the circle image is scaled for every row; the category's color is shown
            // as the cell background behind it.
            Image bg_color = new Bitmap(MainForm.catCircle);
            //  fill dgvCategories
            DataTable dtCat = new System.Data.DataTable("favCatList");
            string laCommandText =
                    "SELECT ca_id, ca_icon_filename, ca_name, ca_color, ca_icon_size, ca_stem, ca_order FROM categories ORDER BY ca_order, ca_name COLLATE NOCASE;";
            // Cleared first so that repeated calls after New, Edit or Delete do not append
            // duplicate rows.
            dgvCategories.Rows.Clear();
            SQLiteDataAdapter da = new SQLiteDataAdapter(laCommandText, db_manage.cnSettings);
            // Opened only if not already open, and closed again straight after Fill.
            if (db_manage.cnSettings.State != ConnectionState.Open) {
                db_manage.cnSettings.Open();
            }
            da.Fill(dtCat);
            db_manage.cnSettings.Close();
            Int32 maxi = dtCat.Rows.Count;    //  row count
            // With no categories the grid stays empty and the column settings at the end are
            // skipped.
            if (maxi == 0) { return; }
            string filename = "";
            string ci_Filename = "";
            int icon_size = 20;
            int rec_order = 0;
            for (int i = 0; i < maxi; i++) {
                filename = dtCat.Rows[i]["ca_icon_filename"].ToString();
                icon_size = Convert.ToInt32(dtCat.Rows[i]["ca_icon_size"]);
                dgvCategories.Rows.Add();
                dgvCategories.Rows[i].Cells["cId"].Value = dtCat.Rows[i]["ca_id"];
                dgvCategories.Rows[i].Cells["order"].Value = rec_order;
                rec_order++;
                // Resolves the icon path. An empty name uses default.ico in the icon folder. An
                // existing path is used as it is. A missing name containing a backslash becomes
                // "", which fails File.Exists below and gives a blank image. Any other name is
                // taken from the icon folder, e.g. "star.ico" becomes iconFolderName +
                // "\star.ico".
                if (filename == string.Empty) {
                    // Use default icon
                    ci_Filename = Program.iconFolderName + "\\default.ico";
                } else if (File.Exists(filename)) {    // Check for absolute path
                    ci_Filename = filename;
                } else if (filename.Contains("\\")) {   //  If not, it must be an error
                    ci_Filename = "";
                } else {
                    ci_Filename = Program.iconFolderName + "\\" + filename;
                }
                if (File.Exists(ci_Filename)) {
                    // The paths are built with backslashes, so they are converted to the platform
                    // separator before loading.
                    ci = new Bitmap(ci_Filename.Replace('\\', Path.DirectorySeparatorChar));
                } else {
                    // A missing icon file gives an empty 24x24 image instead of an error.
                    ci = new Bitmap(24,24);
                }
                dgvCategories.Rows[i].Cells["cIcon"].Value = new Bitmap(ci, 24, 24);
                dgvCategories.Rows[i].Cells["cName"].Value = dtCat.Rows[i]["ca_name"].ToString();
                dgvCategories.Rows[i].Cells["cIconFilename"].Value = dtCat.Rows[i]["ca_icon_filename"].ToString();
                dgvCategories.Rows[i].Cells["color"].Value = dtCat.Rows[i]["ca_color"].ToString();
                DataGridViewImageCell cell = (DataGridViewImageCell)dgvCategories.Rows[i].Cells["bgcolor"];
                // FromHtml parses the stored color text such as "#RRGGBB" or a named color; text
                // it cannot parse throws here.
                cell.Style.BackColor
                    = System.Drawing.ColorTranslator.FromHtml(dtCat.Rows[i]["ca_color"].ToString());
                dgvCategories.Rows[i].Cells["bgcolor"].Value
                    = new Bitmap(bg_color, 24, 24);
                dgvCategories.Rows[i].Cells["icon_size"].Value = dtCat.Rows[i]["ca_icon_size"];
                dgvCategories.Rows[i].Cells["icon_stem"].Value = dtCat.Rows[i]["ca_stem"];
                cell.ReadOnly = true;
                // The whole grid is read-only, so categories are changed only through the
                // editCategory dialog.
                dgvCategories.ReadOnly = true;
            }
            //  reset column widths and set column text
            dgvCategories.Columns["cId"].Visible = false;
            dgvCategories.Columns["cName"].HeaderText = "Name";
            dgvCategories.Columns["cName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvCategories.Refresh();
        }

        /// <summary>
        /// Saves any pending reorder before closing, then reloads favourites through
        /// db_manage.readFavourites.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e) {
            // Check whether the order has changed
            if (orderIsChanged) {
                UpdateOrder();
            }
            db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
            Close();
        }

        private void BtnNewClick(object sender, EventArgs e) {
            // Check whether the order has changed
            if (orderIsChanged) {
                UpdateOrder();
            }
            // The constructor without arguments is used for a new category; after the modal dialog
            // the grid is refilled to show it.
            editCategory theEditCategory = new editCategory();
            theEditCategory.ShowDialog();
            fillDgvCategories();
            dgvCategories.Refresh();
        }

        private void DgvCategoriesCellContentClick(object sender, DataGridViewCellEventArgs e) {

        }

        private void DgvCategoriesMouseDoubleClick(object sender, MouseEventArgs e) {
            // Reuses the Edit handler, which does not use its sender or event arguments.
            BtnEditClick(null, null);
        }

        private void BtnEditClick(object sender, EventArgs e) {
            // Check whether the order has changed
            if (orderIsChanged) {
                UpdateOrder();
            }
            // The row index is kept so that the view can scroll back to it after the refill
            // rebuilds every row.
            if (dgvCategories.CurrentRow == null) { return; }
            int originalRow = dgvCategories.CurrentRow.Index;
            Int32 ca_id = Convert.ToInt32(dgvCategories.CurrentRow.Cells["cid"].Value);
            string ca_name = dgvCategories.CurrentRow.Cells["cName"].Value.ToString();
            string ca_icon_filename = dgvCategories.CurrentRow.Cells["cIconFilename"].Value.ToString();
            string ca_color = dgvCategories.CurrentRow.Cells["color"].Value.ToString();
            int ca_icon_size = Convert.ToInt32(dgvCategories.CurrentRow.Cells["icon_size"].Value);
            int ca_stem = Convert.ToInt32(dgvCategories.CurrentRow.Cells["icon_stem"].Value);
            // The hidden cell values fill the dialog, so the grid must have been filled by
            // fillDgvCategories.
            editCategory theEditCategory = new editCategory(ca_id, ca_name, ca_icon_filename, ca_color, ca_icon_size, ca_stem);
            theEditCategory.ShowDialog();
            fillDgvCategories();
            dgvCategories.Refresh();
            if (dgvCategories.Rows[originalRow].Displayed == false) {
                dgvCategories.FirstDisplayedScrollingRowIndex = originalRow;
            }
        }

        private void BtnDeleteClick(object sender, EventArgs e) {
            if (dgvCategories.CurrentRow == null) { return; }
            Int32 ca_id = Convert.ToInt32(dgvCategories.CurrentRow.Cells["cId"].Value);
            // When favourites use the category, the user gets the stronger warning about losing
            // them; otherwise a plain confirmation.
            int used_count = db_manage.categoryUse(ca_id);
            if (used_count > 0) {
                if (infoBox.Display("This category is used by " + used_count.ToString() + " favourites,"
                    + "\nIf you delete this category, those favourites will"
                    + " also be deleted permanently if they are not associated"
                    + " with another category.\n"
                    + "Do you want to continue?", "Warning", "Yes", "No", QuestionButtons.YesNo)
                != DialogResult.Yes) { return; }
            } else {
                DialogResult result = infoBox.Display(
                    "Delete category?",
                    "Delete category", "Yes", "No", QuestionButtons.YesNo);
                if (result != DialogResult.Yes) { return; }
            }
            if (db_manage.cnSettings.State != ConnectionState.Open) {
                db_manage.cnSettings.Open();
            }
            //  Delete these favourites if only used by this category to be deleted
            string laCommandText =
              "DELETE FROM favourites WHERE (fa_id IN (SELECT x_ca_fa_fa_id from x_ca_fa WHERE x_ca_fa_ca_id = "
              + ca_id.ToString() + ")) AND fa_id NOT IN (SELECT x_ca_fa_fa_id from x_ca_fa WHERE x_ca_fa_ca_id IS NOT "
              + ca_id.ToString() + ");";
            // Deletes favourites linked to this category that have no link to any other category.
            // It must run before the x_ca_fa rows are removed, because the first subquery finds
            // the favourites through those links.
            using (SQLiteCommand myCommand = new SQLiteCommand(laCommandText, db_manage.cnSettings)) {
                myCommand.ExecuteNonQuery();
            }
            //  Delete crossfile references
            laCommandText = "DELETE FROM x_ca_fa WHERE x_ca_fa_ca_id = " + ca_id.ToString() + ";";
            using (SQLiteCommand myCommand = new SQLiteCommand(laCommandText, db_manage.cnSettings)) {
                myCommand.ExecuteNonQuery();
            }
            //  Delete the category
            laCommandText = "DELETE FROM categories WHERE ca_id = " + ca_id.ToString() + ";";
            // The category row goes last, after everything that refers to it.
            using (SQLiteCommand myCommand = new SQLiteCommand(laCommandText, db_manage.cnSettings)) {
                myCommand.ExecuteNonQuery();
            }
            // Close the database
            db_manage.cnSettings.Close();
            fillDgvCategories();
        }

        /// <summary>
        /// Reads the favCatList view on the lookup connection; EditCategories_Shown creates that
        /// view before the grid is filled.
        /// </summary>
        private void BtnUsedClick(object sender, EventArgs e) {
            List<string> list = new List<string>();
            if (dgvCategories.CurrentRow == null) { return; }
            Int32 ca_id = Convert.ToInt32(dgvCategories.CurrentRow.Cells["cid"].Value);
            DataTable dtFavs = new System.Data.DataTable("favs");
            string laCommandText = "SELECT * FROM favCatList WHERE ca_id = " +
                  ca_id.ToString() + " ORDER BY fa_name;";
            SQLiteCommand da1 = new SQLiteCommand(laCommandText, db_manage.cnLookup);
            SQLiteDataAdapter da = new SQLiteDataAdapter(da1);
            if (db_manage.cnLookup.State != ConnectionState.Open) {
                db_manage.cnLookup.Open();
            }
            da.Fill(dtFavs);
            db_manage.cnLookup.Close();
            Int32 maxi = dtFavs.Rows.Count;    //  row count
            string caption = "Category: " + dgvCategories.CurrentRow.Cells["cName"].Value.ToString();
            for (int i = 0; i < maxi; i++) {
                list.Add(dtFavs.Rows[i]["fa_name"].ToString());
            }
            // An empty result shows a message instead of opening an empty list dialog.
            if (list.Count == 0) {
                infoBox.Display("No favourites use this category");
                return;
            }
            showList theShowList = new showList(caption, list);
            theShowList.ShowDialog();
        }

        #region ordering
        /// <summary>
        /// Swaps the order values of the row and the row above, then sorts the grid by the order
        /// column. Example: the row at index 2 gets order 1, and the row at index 1 gets order 2.
        /// After sorting, the moved row is at index 1. This relies on each order cell equalling its
        /// row index, which fillDgvCategories sets up and each swap preserves.
        /// </summary>
        void MoveItemUp(int p_rowIndex) {
            if (dgvCategories.Rows.Count < 2) { return; }
            if (p_rowIndex == 0) { return; }
            //  set current row new position to its old position - 1
            dgvCategories.Rows[p_rowIndex].Cells["order"].Value = p_rowIndex - 1;
            //  set the displaced row
            dgvCategories.Rows[p_rowIndex - 1].Cells["order"].Value = p_rowIndex;
            //  sort whole dgv by position field
            dgvCategories.Sort(dgvCategories.Columns["order"], ListSortDirection.Ascending);
            // Set order change flag
            orderIsChanged = true;
            // If the moved row is now off screen, it is scrolled into view. For example, a row
            // moved from index 5 to 4 makes row 2 the first displayed row, three rows above the
            // moved one. Near the top, the moved row itself becomes the first displayed row.
            if (dgvCategories.Rows[p_rowIndex - 1].Displayed == false) {
                int intFirstRow = p_rowIndex - 3;
                if (intFirstRow >= 0) {
                    dgvCategories.FirstDisplayedScrollingRowIndex = p_rowIndex - 3;
                } else {
                    dgvCategories.FirstDisplayedScrollingRowIndex = p_rowIndex - 1;
                }
            }
        }

        void MoveItemDown(int p_rowIndex) {
            if (dgvCategories.Rows.Count < 2) { return; }
            // The last row cannot move down; with 5 rows, index 4 is greater than 3 and returns.
            if (p_rowIndex > dgvCategories.Rows.Count - 2) { return; }
            //  set current row new position to its old position + 1
            dgvCategories.Rows[p_rowIndex].Cells["order"].Value = p_rowIndex + 1;
            //  set the displaced row
            dgvCategories.Rows[p_rowIndex + 1].Cells["order"].Value = p_rowIndex;
            //  sort whole dgv by position field
            dgvCategories.Sort(dgvCategories.Columns["order"], ListSortDirection.Ascending);
            // set order change flag
            orderIsChanged = true;
            // After sorting, index p_rowIndex + 1 holds the moved row. When it is off screen, the
            // view scrolls so that row p_rowIndex - 1 is on top; from row 0 nothing is scrolled.
            if (dgvCategories.Rows[p_rowIndex + 1].Displayed == false) {
                if (p_rowIndex > 0) {
                    dgvCategories.FirstDisplayedScrollingRowIndex = p_rowIndex - 1;
                }
            }
        }

        private void BtnMoveUp_Click(object sender, EventArgs e) {
            // With full-row selection, only the first selected row is moved.
            if (dgvCategories.SelectedRows.Count == 0) { return; }
            MoveItemUp(dgvCategories.SelectedRows[0].Index);
        }

        private void BtnMoveDown_Click(object sender, EventArgs e) {
            if (dgvCategories.SelectedRows.Count == 0) { return; }
            MoveItemDown(dgvCategories.SelectedRows[0].Index);
        }

        /// <summary>
        /// Writes each grid row's order cell to ca_order inside one transaction, reusing a single
        /// command with a new CommandText for each row.
        /// </summary>
        private void UpdateOrder() {
            Int32 ca_id;
            int seq;
            string laCommandText = "";
            SQLiteCommand myCommand = new SQLiteCommand(laCommandText, db_manage.cnSettings);
            if (db_manage.cnSettings.State != ConnectionState.Open) {
                db_manage.cnSettings.Open();
            }
            SQLiteTransaction tr = db_manage.cnSettings.BeginTransaction();
            for (int recPos = 0; recPos < dgvCategories.Rows.Count; recPos++) {
                ca_id = Convert.ToInt32(dgvCategories.Rows[recPos].Cells["cid"].Value);
                seq = Convert.ToInt32(dgvCategories.Rows[recPos].Cells["order"].Value);
                laCommandText = "UPDATE categories SET ca_order = "
                    + seq.ToString() + " WHERE ca_id = " + ca_id.ToString() + ";";
                myCommand.CommandText = laCommandText;
                myCommand.ExecuteNonQuery();
            }
            // commit the transaction:
            tr.Commit();
            // Closed only if still open, leaving the connection closed as the other methods
            // expect.
            if (db_manage.cnSettings.State != ConnectionState.Closed) {
                db_manage.cnSettings.Close();
            }
        }
        #endregion

        private void EditCategories_Shown(object sender, EventArgs e)
        {
            // If the ca_order column cannot be confirmed, an error is shown and the form is
            // closed.
            if (!db_manage.columnExists("categories", "ca_order"
                , "INTEGER DEFAULT 0"
                , true)) {
                infoBox.Display("Error EC248: No sort order field created in categories");
                Close();
            }
            // The view is created before the grid is filled, and BtnUsedClick queries it later.
            db_manage.createViewFavCatList(db_manage.VelmelixDbFile);
            fillDgvCategories();
        }
    }
}
