/*
 * Shows a list of jmMapProvider entries in an always-on-top tool window so the user can pick one.
 * The constructor sets returnIndex to the current provider index first, so closing without a pick
 * leaves that value unchanged. A click or Enter reads the hidden "index" column, bound to each
 * entry's Index property, into returnIndex and closes the form. The window then closes when the
 * mouse leaves the grid, the close button is clicked or Escape is pressed. The caller reads
 * returnIndex after the form closes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace velmelix
{
    public class selectMapProvider : Form
    {
        public GMapProvider selectedProvider { get; set; }
        public List<jmMapProvider> choices { get; set; }
        public int returnIndex { get; set; }

        public int resultIndex { get; set; }
        private int currentIndex;

        private IContainer components;
        private Button btnClose;
        private DataGridView dgvBookmarks;
        private DataGridViewTextBoxColumn index;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn provider;
        private DataGridViewTextBoxColumn active;

        public selectMapProvider(List<jmMapProvider> p_providers, int p_currentProviderIndex)
        {
            currentIndex = p_currentProviderIndex;
            // This default is kept whenever the form closes without a selection.
            returnIndex = currentIndex;
            choices = p_providers;
            InitializeComponent();
            // Each row is counted as its 24-pixel template height plus 2. For example, 10
            // providers give 260 pixels, which becomes the client height, while 24 providers give
            // 624, so the outer height is capped at 600 with a scroll bar.
            int rowPixels = p_providers.Count * (dgvBookmarks.RowTemplate.Height + 2);

            if (rowPixels < 600)
            {
                this.ClientSize = new Size(this.ClientSize.Width, rowPixels);
            }
            else
            {
                this.Height = 600;
                dgvBookmarks.ScrollBars = ScrollBars.Vertical;
            }

            dgvBookmarks.DataSource = p_providers;
        }

        private void dgvBookmarks_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Returns the entry's own Index value, not the row's position in the grid, so the two
            // may differ.
            returnIndex = Convert.ToInt32(dgvBookmarks.Rows[e.RowIndex].Cells["index"].Value);
            this.Close();
        }

        private void dgvBookmarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                returnIndex = Convert.ToInt32(dgvBookmarks.CurrentRow.Cells["index"].Value);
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

        private void dgvBookmarks_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection that binding sets, so no provider looks chosen when the window
            // opens.
            dgvBookmarks.ClearSelection();
        }

        private void dgvBookmarks_MouseLeave(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
            btnClose = new Button();
            dgvBookmarks = new DataGridView();
            index = new DataGridViewTextBoxColumn();
            name = new DataGridViewTextBoxColumn();
            provider = new DataGridViewTextBoxColumn();
            active = new DataGridViewTextBoxColumn();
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
            index,
            name,
            provider,
            active});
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
            dgvBookmarks.RowTemplate.Height = 24;
            dgvBookmarks.RowTemplate.ReadOnly = true;
            dgvBookmarks.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvBookmarks.ScrollBars = ScrollBars.None;
            dgvBookmarks.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvBookmarks.Size = new Size(187, 309);
            dgvBookmarks.TabIndex = 3;
            dgvBookmarks.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvBookmarks_CellMouseClick);
            dgvBookmarks.CellMouseEnter += new DataGridViewCellEventHandler(dgvBookmarks_CellMouseEnter);
            dgvBookmarks.CellMouseLeave += new DataGridViewCellEventHandler(dgvBookmarks_CellMouseLeave);
            dgvBookmarks.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvBookmarks_DataBindingComplete);
            dgvBookmarks.KeyDown += new KeyEventHandler(dgvBookmarks_KeyDown);
            dgvBookmarks.MouseLeave += new EventHandler(dgvBookmarks_MouseLeave);
            index.DataPropertyName = "Index";
            index.HeaderText = "Index";
            index.Name = "index";
            index.ReadOnly = true;
            index.Resizable = DataGridViewTriState.False;
            index.SortMode = DataGridViewColumnSortMode.NotSortable;
            index.Visible = false;
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            name.DataPropertyName = "Name";
            name.HeaderText = "Name";
            name.Name = "name";
            name.ReadOnly = true;
            name.Resizable = DataGridViewTriState.False;
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            provider.DataPropertyName = "MapProvider";
            provider.HeaderText = "MapProvider";
            provider.Name = "provider";
            provider.ReadOnly = true;
            provider.Visible = false;
            active.DataPropertyName = "Active";
            active.HeaderText = "Active";
            active.Name = "active";
            active.ReadOnly = true;
            active.Visible = false;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(187, 309);
            ControlBox = false;
            Controls.Add(dgvBookmarks);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "selectMapProvider";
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
