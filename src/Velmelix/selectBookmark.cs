/*
 * Shows the bookmarks from MainForm.BookmarkList in a borderless, always-on-top popup grid. When
 * the user clicks a row or presses Enter, the form reads that bookmark's Position, passes it to
 * the gotoBookmark delegate with 5 and true, and closes. The gotoBookmark delegate must be
 * assigned before the user picks a row. The window's height follows the number of bookmarks up to
 * a cap. The popup also closes when the mouse leaves the grid or when the close button or Escape
 * is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
    public class selectBookmark : Form
    {
        /// <summary>
        /// Called with the chosen bookmark's position, 5 and true; it is never assigned in this
        /// class.
        /// </summary>
        public dlgMapPositon gotoBookmark = null;
        public int resultIndex { get; set; }
        private IContainer components;
        private Button btnClose;
        private DataGridView dgvBookmarks;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn Position;

        public selectBookmark()
        {
            InitializeComponent();
            // The 4 extra pixels cover the 3D border. For example, 5 bookmarks give 5 * 26 + 4 =
            // 134 pixels, and 16 bookmarks give 420, which is capped at 400 with a scroll bar.
            int rowPixels = MainForm.BookmarkList.Count * dgvBookmarks.RowTemplate.Height + 4;

            if (rowPixels < 400)
            {
                this.Height = rowPixels;
            }
            else
            {
                this.Height = 400;
                dgvBookmarks.ScrollBars = ScrollBars.Vertical;
            }

            dgvBookmarks.DataSource = MainForm.BookmarkList;
        }

        private void dgvBookmarks_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The row index matches the list index because the grid is bound straight to the list
            // and no column is sortable.
            resultIndex = e.RowIndex;
            GMap.NET.PointLatLng p = MainForm.BookmarkList[resultIndex].Position;
            gotoBookmark(p, 5, true);
            this.Close();
        }

        private void dgvBookmarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                resultIndex = dgvBookmarks.CurrentRow.Index;
                GMap.NET.PointLatLng p = MainForm.BookmarkList[resultIndex].Position;
                gotoBookmark(p, 5, true);
                this.Close();
            }
        }

        private void dgvBookmarks_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvBookmarks.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.PaleGreen;
        }

        private void dgvBookmarks_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the grey that the cell styles use as their default background.
            dgvBookmarks.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.FromArgb(224, 224, 224);
        }

        private void dgvBookmarks_MouseLeave(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvBookmarks_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection that binding sets, so no row looks chosen when the popup opens.
            dgvBookmarks.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            btnClose = new Button();
            dgvBookmarks = new DataGridView();
            id = new DataGridViewTextBoxColumn();
            name = new DataGridViewTextBoxColumn();
            Position = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dgvBookmarks).BeginInit();
            SuspendLayout();

            btnClose.BackColor = Color.Transparent;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Location = new Point(146, 212);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(27, 23);
            btnClose.TabIndex = 1;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);

            dgvBookmarks.AllowUserToAddRows = false;
            dgvBookmarks.AllowUserToDeleteRows = false;
            dgvBookmarks.AllowUserToResizeColumns = false;
            dgvBookmarks.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dgvBookmarks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvBookmarks.BackgroundColor = Color.FromArgb(224, 224, 224);
            dgvBookmarks.BorderStyle = BorderStyle.Fixed3D;
            dgvBookmarks.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
            dgvBookmarks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvBookmarks.ColumnHeadersVisible = false;
            dgvBookmarks.Columns.AddRange(new DataGridViewColumn[] {
            id,
            name,
            Position});
            dgvBookmarks.Cursor = Cursors.Hand;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (((byte)(0))));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.PaleGreen;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvBookmarks.DefaultCellStyle = dataGridViewCellStyle2;
            dgvBookmarks.Dock = DockStyle.Fill;
            dgvBookmarks.GridColor = Color.FromArgb(224, 224, 224);
            dgvBookmarks.Location = new Point(0, 0);
            dgvBookmarks.MultiSelect = false;
            dgvBookmarks.Name = "dgvBookmarks";
            dgvBookmarks.ReadOnly = true;
            dgvBookmarks.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (((byte)(0))));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dgvBookmarks.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvBookmarks.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            dgvBookmarks.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 192);
            dgvBookmarks.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvBookmarks.RowTemplate.Height = 26;
            dgvBookmarks.RowTemplate.ReadOnly = true;
            dgvBookmarks.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvBookmarks.ScrollBars = ScrollBars.None;
            dgvBookmarks.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvBookmarks.Size = new Size(187, 309);
            dgvBookmarks.TabIndex = 2;
            dgvBookmarks.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvBookmarks_CellMouseClick);
            dgvBookmarks.CellMouseEnter += new DataGridViewCellEventHandler(dgvBookmarks_CellMouseEnter);
            dgvBookmarks.CellMouseLeave += new DataGridViewCellEventHandler(dgvBookmarks_CellMouseLeave);
            dgvBookmarks.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvBookmarks_DataBindingComplete);
            dgvBookmarks.KeyDown += new KeyEventHandler(dgvBookmarks_KeyDown);
            dgvBookmarks.MouseLeave += new EventHandler(dgvBookmarks_MouseLeave);
            id.DataPropertyName = "Id";
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            id.DefaultCellStyle = dataGridViewCellStyle4;
            id.HeaderText = "BmId";
            id.Name = "id";
            id.ReadOnly = true;
            id.Resizable = DataGridViewTriState.False;
            id.SortMode = DataGridViewColumnSortMode.NotSortable;
            id.Visible = false;
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            name.DataPropertyName = "Name";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            name.DefaultCellStyle = dataGridViewCellStyle5;
            name.HeaderText = "BookmarkName";
            name.Name = "name";
            name.ReadOnly = true;
            name.Resizable = DataGridViewTriState.False;
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            Position.DataPropertyName = "Position";
            dataGridViewCellStyle6.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            Position.DefaultCellStyle = dataGridViewCellStyle6;
            Position.HeaderText = "Position";
            Position.Name = "Position";
            Position.ReadOnly = true;
            Position.Resizable = DataGridViewTriState.False;
            Position.SortMode = DataGridViewColumnSortMode.NotSortable;
            Position.Visible = false;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(187, 309);
            ControlBox = false;
            Controls.Add(dgvBookmarks);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "selectBookmark";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Select map provider";
            TopMost = true;
            ((ISupportInitialize)dgvBookmarks).EndInit();
            ResumeLayout(false);
        }
    }
}
