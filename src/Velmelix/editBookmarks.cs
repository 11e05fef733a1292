/*
 * List item i stands for MainForm.BookmarkList[i], because fillList adds the names in list order
 * after every change. Rename and Delete write to the database through db_manage and also change
 * the list in memory, then refill. Go there, which a double-click also triggers, hands the
 * bookmark's position to gothere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;

namespace velmelix
{
    /// <summary>
    /// Lists the map bookmarks (MainForm.BookmarkList, table bookmarks) to rename, delete, or go to
    /// through gothere.
    /// </summary>
    public class editBookmarks : Form
    {
        public dlgMapPositon gothere;

        public editBookmarks()
        {
            InitializeComponent();
            fillList();
        }

        private void fillList()
        {
            lsbBookmarks.Items.Clear();
            foreach (Bookmark bm in MainForm.BookmarkList) lsbBookmarks.Items.Add(bm.Name);
        }

        private Bookmark selected()
        {
            // Null when nothing is selected; each action handler checks for this and then does
            // nothing.
            return lsbBookmarks.SelectedIndex < 0 ? null : MainForm.BookmarkList[lsbBookmarks.SelectedIndex];
        }

        private void btnGoto_Click(object sender, EventArgs e)
        {
            Bookmark bm = selected();
            if (bm != null && gothere != null) gothere(bm.Position, 5, true);
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            Bookmark bm = selected();
            if (bm == null) return;
            editBookmark dlg = new editBookmark(bm.Name);
            // Cancel or an empty name leaves the bookmark as it is.
            if (dlg.ShowDialog() == DialogResult.Cancel || string.IsNullOrEmpty(dlg.BookmarkName)) return;
            // The stored position is passed back unchanged, so only the name changes.
            db_manage.EditBookmark(bm.Id, dlg.BookmarkName, bm.Position.Lat, bm.Position.Lng);
            bm.Name = dlg.BookmarkName.Trim();
            // Refilling clears the selection, so the user has to pick again before the next
            // action.
            fillList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Bookmark bm = selected();
            if (bm == null) return;
            db_manage.DeleteBookmark(bm.Id);
            // readBookmarks keeps the old list when the table has become empty, so the list is
            // changed here as well.
            MainForm.BookmarkList.Remove(bm);
            fillList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private ListBox lsbBookmarks;
        private RoButton btnGoto;
        private RoButton btnRename;
        private RoButton btnDelete;
        private RoButton btnClose;

        private void InitializeComponent()
        {
            lsbBookmarks = new ListBox();
            btnGoto = new RoButton();
            btnRename = new RoButton();
            btnDelete = new RoButton();
            btnClose = new RoButton();
            SuspendLayout();
            // 
            // lsbBookmarks
            // 
            lsbBookmarks.BackColor = Color.FromArgb(224, 224, 224);
            lsbBookmarks.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lsbBookmarks.IntegralHeight = false;
            lsbBookmarks.Location = new Point(6, 6);
            lsbBookmarks.Name = "lsbBookmarks";
            lsbBookmarks.Size = new Size(200, 200);
            lsbBookmarks.TabIndex = 0;
            lsbBookmarks.DoubleClick += new EventHandler(btnGoto_Click);
            // 
            // btnGoto
            // 
            btnGoto.AutoSizeFont = false;
            btnGoto.BackColor = Color.FromArgb(130, 160, 180);
            btnGoto.BackgroundImageLayout = ImageLayout.None;
            btnGoto.BorderColor = Color.FromArgb(80, 100, 120);
            btnGoto.BorderWidth = 2;
            btnGoto.CornerRadius = 8;
            btnGoto.FlatAppearance.BorderColor = Color.Gray;
            btnGoto.FlatStyle = FlatStyle.Flat;
            btnGoto.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnGoto.FocussedBorderColor = Color.Silver;
            btnGoto.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGoto.ForeColor = Color.White;
            btnGoto.Location = new Point(214, 6);
            btnGoto.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnGoto.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnGoto.MouseOverForeColor = Color.White;
            btnGoto.Name = "btnGoto";
            btnGoto.Size = new Size(76, 23);
            btnGoto.Style = RoButton.Styles.RoundCaps;
            btnGoto.TabIndex = 1;
            btnGoto.Text = "Go there";
            btnGoto.UseVisualStyleBackColor = false;
            btnGoto.Click += new EventHandler(btnGoto_Click);
            // 
            // btnRename
            // 
            btnRename.FlatStyle = FlatStyle.Flat;
            btnRename.Location = new Point(214, 36);
            btnRename.Name = "btnRename";
            btnRename.Size = new Size(76, 23);
            btnRename.TabIndex = 2;
            btnRename.TemplateButton = btnGoto;
            btnRename.Text = "Rename";
            btnRename.UseVisualStyleBackColor = false;
            btnRename.Click += new EventHandler(btnRename_Click);
            // 
            // btnDelete
            // 
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Location = new Point(214, 66);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(76, 23);
            btnDelete.TabIndex = 3;
            btnDelete.TemplateButton = btnGoto;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnClose
            // 
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Location = new Point(214, 183);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(76, 23);
            btnClose.TabIndex = 4;
            btnClose.TemplateButton = btnGoto;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // editBookmarks
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(296, 212);
            Controls.AddRange(new Control[] { lsbBookmarks, btnGoto, btnRename, btnDelete, btnClose });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "editBookmarks";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Bookmarks";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
