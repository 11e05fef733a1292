/*
 * Searches the favourites table for names or addresses that contain the typed text, and lists the
 * matches sorted by name. The search runs again on every keystroke. Clicking a result passes its
 * coordinates to the locateFavourite delegate, which the caller must set.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using QuaneLio;

namespace velmelix
{
    /// <summary>
    /// Finds favourites whose name or address holds the typed text; clicking one moves the map
    /// there through locateFavourite.
    /// </summary>
    public class searchFavourites : Form
    {
        /// <summary>
        /// This stays null unless the caller sets it; while it is null, clicks on results do
        /// nothing.
        /// </summary>
        public dlgMapPositon locateFavourite;

        public searchFavourites()
        {
            InitializeComponent();
            // The box is empty at this point, so the pattern is %% and the list starts with every
            // favourite whose name or address is not null.
            search();
        }

        private void search()
        {
            DataTable dt = new DataTable();
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                "SELECT fa_name, fa_address, fa_latitude, fa_longitude FROM favourites " +
                "WHERE fa_name LIKE @text OR fa_address LIKE @text ORDER BY fa_name COLLATE NOCASE;", db_manage.cnLookup);
            // The typed text, with its spaces trimmed, is wrapped in % signs for a substring
            // match. It is passed as a parameter, so quotes in it do not change the query.
            adapter.SelectCommand.Parameters.AddWithValue("@text", "%" + txbSearch.Text.Trim() + "%");
            adapter.Fill(dt);
            dgvResults.DataSource = dt;
            lblCount.Text = dt.Rows.Count.ToString() + " found";
        }

        private void txbSearch_TextChanged(object sender, EventArgs e)
        {
            search();
        }

        private void dgvResults_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header arrives with RowIndex -1 and is ignored.
            if (e.RowIndex < 0 || locateFavourite == null) return;
            DataRowView row = (DataRowView)dgvResults.Rows[e.RowIndex].DataBoundItem;
            // The rows are DataRowViews of the filled DataTable, and the call always passes zoom
            // 15 together with true.
            locateFavourite(new PointLatLng(Convert.ToDouble(row["fa_latitude"]), Convert.ToDouble(row["fa_longitude"])), 15, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private Label lblSearch;
        private TextBox txbSearch;
        private Label lblCount;
        private DataGridView dgvResults;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colAddress;
        private RoButton btnClose;

        private void InitializeComponent()
        {
            lblSearch = new Label();
            txbSearch = new TextBox();
            lblCount = new Label();
            dgvResults = new DataGridView();
            colName = new DataGridViewTextBoxColumn();
            colAddress = new DataGridViewTextBoxColumn();
            btnClose = new RoButton();
            ((System.ComponentModel.ISupportInitialize)dgvResults).BeginInit();
            SuspendLayout();
            // 
            // lblSearch
            // 
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(8, 11);
            lblSearch.Name = "lblSearch";
            lblSearch.Text = "Name or address";
            // 
            // txbSearch
            // 
            txbSearch.Location = new Point(100, 8);
            txbSearch.Name = "txbSearch";
            txbSearch.Size = new Size(200, 20);
            txbSearch.TabIndex = 0;
            txbSearch.TextChanged += new EventHandler(txbSearch_TextChanged);
            // 
            // lblCount
            // 
            lblCount.AutoSize = true;
            lblCount.Location = new Point(306, 11);
            lblCount.Name = "lblCount";
            // 
            // dgvResults
            // 
            dgvResults.AllowUserToAddRows = false;
            dgvResults.AllowUserToDeleteRows = false;
            dgvResults.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            dgvResults.AutoGenerateColumns = false;
            dgvResults.Columns.AddRange(new DataGridViewColumn[] { colName, colAddress });
            dgvResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvResults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvResults.BackgroundColor = Color.FromArgb(224, 224, 224);
            dgvResults.Cursor = Cursors.Hand;
            dgvResults.Location = new Point(8, 36);
            dgvResults.MultiSelect = false;
            dgvResults.Name = "dgvResults";
            dgvResults.ReadOnly = true;
            dgvResults.RowHeadersVisible = false;
            dgvResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvResults.Size = new Size(384, 220);
            dgvResults.TabIndex = 1;
            dgvResults.CellClick += new DataGridViewCellEventHandler(dgvResults_CellClick);
            colName.DataPropertyName = "fa_name";
            colName.HeaderText = "Name";
            colName.Name = "colName";
            colAddress.DataPropertyName = "fa_address";
            colAddress.HeaderText = "Address";
            colAddress.Name = "colAddress";
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom;
            btnClose.AutoSizeFont = false;
            btnClose.BackColor = Color.FromArgb(130, 160, 180);
            btnClose.BackgroundImageLayout = ImageLayout.None;
            btnClose.BorderColor = Color.FromArgb(80, 100, 120);
            btnClose.BorderWidth = 2;
            btnClose.CornerRadius = 8;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatAppearance.BorderColor = Color.Gray;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnClose.FocussedBorderColor = Color.Silver;
            btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(162, 264);
            btnClose.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnClose.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnClose.MouseOverForeColor = Color.White;
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(76, 23);
            btnClose.Style = RoButton.Styles.RoundCaps;
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // searchFavourites
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(400, 294);
            Controls.AddRange(new Control[] { lblSearch, txbSearch, lblCount, dgvResults, btnClose });
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MinimumSize = new Size(300, 200);
            Name = "searchFavourites";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Search favourites";
            ((System.ComponentModel.ISupportInitialize)dgvResults).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
