/*
 * Lists the picture files linked to one favourite, previews the selected one and lets pictures be
 * linked or unlinked. fillPictures reads the favourite's rows into the pictures table and copies
 * them, in the same order, into the list box. Selecting an entry loads that row's file into the
 * preview, turned by its stored angle. Adding and removing write to favPictures and then call
 * fillPictures again, so table and list stay aligned index for index; the selection, double-click
 * and remove handlers rely on that.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuaneLio;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// The pictures of one favourite (table favPictures): a list of the files with a preview of
    /// MainForm.pictureSize; pictures can be added and removed, and a double click on the preview
    /// shows them full size in showBigPicture. Closes itself at once when the favourite is unknown.
    /// </summary>
    public class showPictures : Form
    {
        /// <summary>
        /// Value matched against fp_fa_id when reading rows and stored there when adding pictures.
        /// </summary>
        private int favId;
        /// <summary>
        /// Row i of this table belongs to list box item i, so lsbPictures.SelectedIndex is used
        /// directly as a row index.
        /// </summary>
        private DataTable pictures;

        public showPictures(int p_favId)
        {
            InitializeComponent();
            favId = p_favId;
            string name = db_manage.getFavName(p_favId.ToString());
            if (name == null)
            {
                Close();
                return;
            }
            Text = "Pictures of " + name;
            // The preview is a square of at least 100 px: a pictureSize of 60 gives 100, a
            // pictureSize of 250 gives 250.
            int size = Math.Max(100, MainForm.pictureSize);
            pxbPicture.Size = new Size(size, size);
            // The form grows around the preview, with room below for the buttons. Example with
            // size 250: the preview at (176, 8) has Right 426 and Bottom 258, giving a client size
            // of 434 by 298.
            ClientSize = new Size(pxbPicture.Right + 8, Math.Max(pxbPicture.Bottom, 200) + 40);
            fillPictures();
        }

        private void fillPictures()
        {
            pictures = new DataTable();
            // Rows come sorted by fp_order, with fp_id breaking ties, and that order is the list
            // order.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT fp_id, fp_picture_file, fp_rotate FROM favPictures WHERE fp_fa_id = @id ORDER BY fp_order, fp_id;", db_manage.cnLookup);
            adapter.SelectCommand.Parameters.AddWithValue("@id", favId);
            adapter.Fill(pictures);
            lsbPictures.Items.Clear();
            foreach (DataRow r in pictures.Rows) lsbPictures.Items.Add(Path.GetFileName(r["fp_picture_file"].ToString()));
            pxbPicture.Image = null;
            // Setting the index raises SelectedIndexChanged, which loads the first preview; an
            // empty list leaves the preview blank.
            if (lsbPictures.Items.Count > 0) lsbPictures.SelectedIndex = 0;
        }

        private void lsbPictures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disposing the old bitmap frees it, and the file it was read from, before the next
            // one is loaded.
            if (pxbPicture.Image != null) pxbPicture.Image.Dispose();
            pxbPicture.Image = null;
            if (lsbPictures.SelectedIndex < 0) return;
            string file = pictures.Rows[lsbPictures.SelectedIndex]["fp_picture_file"].ToString();
            // A file that no longer exists leaves the preview empty, but its entry stays in the
            // list.
            if (!File.Exists(file)) return;
            Bitmap bmp = new Bitmap(file.Replace('\\', Path.DirectorySeparatorChar));
            // fp_rotate holds a clockwise angle in degrees; any value other than 90, 180 or 270
            // shows the picture as loaded.
            switch (Convert.ToInt32(pictures.Rows[lsbPictures.SelectedIndex]["fp_rotate"]))
            {
                case 90: bmp.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case 180: bmp.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 270: bmp.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
            }
            pxbPicture.Image = bmp;
        }

        private void pxbPicture_DoubleClick(object sender, EventArgs e)
        {
            // A preview exists only after a valid selection, so the index passed on points at a
            // real row.
            if (pxbPicture.Image == null) return;
            showBigPicture big = new showBigPicture(pictures, lsbPictures.SelectedIndex);
            big.ShowDialog();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            dlg.InitialDirectory = MainForm.favouritesFolder;
            dlg.Multiselect = true;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO favPictures (fp_fa_id, fp_picture_file, fp_order) VALUES (@id, @file, @order);", db_manage.cnSettings);
            if (db_manage.cnSettings.State != ConnectionState.Open) db_manage.cnSettings.Open();
            // New pictures are ordered after the existing ones: with 3 linked and 2 chosen, they
            // get fp_order 3 and 4.
            int order = pictures.Rows.Count;
            foreach (string file in dlg.FileNames)
            {
                // One command is reused for all files, so its parameters are cleared before each
                // insert.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@id", favId);
                cmd.Parameters.AddWithValue("@file", file);
                cmd.Parameters.AddWithValue("@order", order++);
                cmd.ExecuteNonQuery();
            }
            db_manage.cnSettings.Close();
            // Reloading rebuilds the table and the list together, keeping their indices aligned.
            fillPictures();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lsbPictures.SelectedIndex < 0) return;
            // Only the link is removed; the picture file stays.
            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM favPictures WHERE fp_id = @id;", db_manage.cnSettings);
            // The key is taken from the table row at the list's selected index.
            cmd.Parameters.AddWithValue("@id", Convert.ToInt32(pictures.Rows[lsbPictures.SelectedIndex]["fp_id"]));
            if (db_manage.cnSettings.State != ConnectionState.Open) db_manage.cnSettings.Open();
            cmd.ExecuteNonQuery();
            db_manage.cnSettings.Close();
            fillPictures();
        }

        private ListBox lsbPictures;
        private PictureBox pxbPicture;
        private RoButton btnAdd;
        private RoButton btnRemove;
        private RoButton btnClose;

        /// <summary>
        /// The preview size and client size set here are replaced by the constructor once this has
        /// run.
        /// </summary>
        private void InitializeComponent()
        {
            lsbPictures = new ListBox();
            pxbPicture = new PictureBox();
            btnAdd = new RoButton();
            btnRemove = new RoButton();
            btnClose = new RoButton();
            ((System.ComponentModel.ISupportInitialize)pxbPicture).BeginInit();
            SuspendLayout();
            // 
            // lsbPictures
            // 
            lsbPictures.Location = new Point(8, 8);
            lsbPictures.Name = "lsbPictures";
            lsbPictures.Size = new Size(160, 186);
            lsbPictures.TabIndex = 0;
            lsbPictures.SelectedIndexChanged += new EventHandler(lsbPictures_SelectedIndexChanged);
            // 
            // pxbPicture
            // 
            pxbPicture.BorderStyle = BorderStyle.Fixed3D;
            pxbPicture.Cursor = Cursors.Hand;
            pxbPicture.Location = new Point(176, 8);
            pxbPicture.Name = "pxbPicture";
            pxbPicture.Size = new Size(200, 200);
            pxbPicture.SizeMode = PictureBoxSizeMode.Zoom;
            pxbPicture.TabStop = false;
            pxbPicture.DoubleClick += new EventHandler(pxbPicture_DoubleClick);
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAdd.AutoSizeFont = false;
            btnAdd.BackColor = Color.FromArgb(130, 160, 180);
            btnAdd.BackgroundImageLayout = ImageLayout.None;
            btnAdd.BorderColor = Color.FromArgb(80, 100, 120);
            btnAdd.BorderWidth = 2;
            btnAdd.CornerRadius = 8;
            btnAdd.FlatAppearance.BorderColor = Color.Gray;
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnAdd.FocussedBorderColor = Color.Silver;
            btnAdd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdd.ForeColor = Color.White;
            btnAdd.Location = new Point(8, 210);
            btnAdd.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnAdd.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnAdd.MouseOverForeColor = Color.White;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(76, 23);
            btnAdd.Style = RoButton.Styles.RoundCaps;
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Add...";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // btnRemove
            // 
            btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemove.FlatStyle = FlatStyle.Flat;
            btnRemove.Location = new Point(92, 210);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(76, 23);
            btnRemove.TabIndex = 2;
            btnRemove.TemplateButton = btnAdd;
            btnRemove.Text = "Remove";
            btnRemove.UseVisualStyleBackColor = false;
            btnRemove.Click += new EventHandler(btnRemove_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Location = new Point(300, 210);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(76, 23);
            btnClose.TabIndex = 3;
            btnClose.TemplateButton = btnAdd;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // showPictures
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(384, 242);
            Controls.AddRange(new Control[] { lsbPictures, pxbPicture, btnAdd, btnRemove, btnClose });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "showPictures";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pictures";
            ((System.ComponentModel.ISupportInitialize)pxbPicture).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
