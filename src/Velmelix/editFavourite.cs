/*
 * Edits one favourite in a dialog: a new one starts at a given position with the texts passed in,
 * and a stored one is read by its fa_id through db_manage.getFavInfo. The categories are read with
 * a linked flag for this favourite and shown in query order, so row i of categories and item i of
 * clbCategories belong together. New... opens editCategory, and the static NewCategoryName brings
 * the name of a saved category back so that the refill ticks it. OK turns the ticks into the
 * assigned array, writes through addFavourite or editFavourite, reloads the favourites and closes
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using QuaneLio;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Makes a new favourite at a position, or edits a stored one, with its categories.
    /// </summary>
    public class editFavourite : Form
    {
        /// <summary>
        /// Set by editCategory on every save; a category made from this dialog comes back ticked.
        /// </summary>
        public static string NewCategoryName = "";
        public dlgShowWait showMessage;

        // -1 for a new favourite
        private int favId = -1;
        private PointLatLng position;
        // ca_id, ca_name and linked (1 when the favourite is in the category)
        private DataTable categories;

        /// <summary>
        /// New favourite at p_pos.
        /// </summary>
        public editFavourite(PointLatLng p_pos, string p_name, string p_address, string p_description)
        {
            InitializeComponent();
            position = p_pos;
            // A null text shows as empty.
            txbName.Text = p_name ?? "";
            txbAddress.Text = p_address ?? "";
            txbDescription.Text = p_description ?? "";
            Text = "New favourite";
            showPosition();
            fillCategories();
        }

        /// <summary>
        /// A favourite marker from the map; readFavourites keeps its fa_id in Tag.
        /// </summary>
        public editFavourite(Favourite p_favourite) : this(Convert.ToInt32(p_favourite.Tag ?? (object)p_favourite.Id))
        {
        }

        public editFavourite(int p_fa_id)
        {
            InitializeComponent();
            favId = p_fa_id;
            DataRow row = db_manage.getFavInfo(p_fa_id);
            // With no row the texts stay empty and position keeps its default value.
            if (row != null)
            {
                position = new PointLatLng(Convert.ToDouble(row["fa_latitude"]), Convert.ToDouble(row["fa_longitude"]));
                txbName.Text = row["fa_name"].ToString();
                txbAddress.Text = row["fa_address"].ToString();
                txbDescription.Text = row["fa_description"].ToString();
                txbLink.Text = row["fa_link"].ToString();
                if (general.IsNumeric(row["fa_elevation"].ToString(), true))
                {
                    decimal ele = Convert.ToDecimal(row["fa_elevation"]);
                    // Clamped into the spinner's -500 to 9000 range, since NumericUpDown rejects a
                    // value outside it; 9500 becomes 9000.
                    spnElevation.Value = Math.Max(spnElevation.Minimum, Math.Min(spnElevation.Maximum, ele));
                }
            }
            Text = "Edit favourite";
            showPosition();
            fillCategories();
        }

        private void showPosition()
        {
            lblPosition.Text = general.PuntLatLonString(position, " / ");
        }

        /// <summary>
        /// Lists all categories; ticked are those the user ticked already, or, at the first fill,
        /// those the favourite is in, and a category just made with editCategory.
        /// </summary>
        private void fillCategories()
        {
            List<string> ticked = new List<string>();
            // Ticks are remembered by name because the refill builds new items.
            foreach (object item in clbCategories.CheckedItems) ticked.Add(item.ToString());
            bool firstFill = categories == null;
            // A category saved before this dialog opened (editCategories also sets the name) is not ticked.
            if (firstFill) NewCategoryName = "";

            categories = new DataTable();
            // linked counts the x_ca_fa rows that join the category to favId; the order is
            // ca_order, then the name ignoring case.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                "SELECT c.ca_id, c.ca_name, (SELECT COUNT(*) FROM x_ca_fa x WHERE x.x_ca_fa_ca_id = c.ca_id AND x.x_ca_fa_fa_id = @id) AS linked " +
                "FROM categories c ORDER BY c.ca_order, c.ca_name COLLATE NOCASE;", db_manage.cnLookup);
            adapter.SelectCommand.Parameters.AddWithValue("@id", favId);
            adapter.Fill(categories);

            clbCategories.Items.Clear();
            foreach (DataRow r in categories.Rows)
            {
                string name = r["ca_name"].ToString();
                // On the first fill a category is ticked when linked is above 0; later fills keep
                // the user's ticks by name. The category just made is ticked either way.
                bool tick = firstFill ? Convert.ToInt32(r["linked"]) > 0 : ticked.Contains(name);
                clbCategories.Items.Add(name, tick || (NewCategoryName != "" && name == NewCategoryName));
            }
        }

        private void btnNewCategory_Click(object sender, EventArgs e)
        {
            // Cleared first so that only a save inside editCategory sets it; after a cancel
            // nothing is refilled.
            NewCategoryName = "";
            editCategory dlg = new editCategory();
            dlg.ShowDialog();
            if (NewCategoryName != "") fillCategories();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txbName.Text.Trim() == string.Empty)
            {
                infoBox.Display("A favourite must have a name", "No name");
                return;
            }
            // Per category: id, linked before (0/1), linked after (0/1), as updateAssignedCategories reads it.
            int count = categories.Rows.Count;
            // For example, category 3 linked and unticked plus category 7 unlinked and ticked give
            // rows {3,1,0} and {7,0,1}, and ticked is 1.
            int[,] assigned = new int[count, 3];
            int ticked = 0;
            for (int i = 0; i < count; i++)
            {
                assigned[i, 0] = Convert.ToInt32(categories.Rows[i]["ca_id"]);
                assigned[i, 1] = Convert.ToInt32(categories.Rows[i]["linked"]) > 0 ? 1 : 0;
                // Item i matches categories row i, because fillCategories adds them in the same
                // order.
                assigned[i, 2] = clbCategories.GetItemChecked(i) ? 1 : 0;
                ticked += assigned[i, 2];
            }
            // Favourites are shown through their categories, so one without any would not be seen.
            if (ticked == 0)
            {
                infoBox.Display("Choose at least one category", "No category");
                return;
            }

            double ele = (double)spnElevation.Value;
            // A favId below zero means a new favourite, which is stored with position; an edit
            // passes no position.
            if (favId < 0)
                db_manage.addFavourite(txbName.Text, txbAddress.Text, assigned, txbDescription.Text, position.Lat, position.Lng, ele, txbLink.Text);
            else
                db_manage.editFavourite(favId, txbName.Text, txbAddress.Text, assigned, txbDescription.Text, txbLink.Text, ele);

            db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
            if (showMessage != null) showMessage("Favourite saved", 2000);
            // OK tells the caller the favourite was saved; Cancel closes through btnCancel's
            // DialogResult, with no click handler.
            DialogResult = DialogResult.OK;
            Close();
        }

        private Label lblName;
        private Label lblAddress;
        private Label lblDescription;
        private Label lblLink;
        private Label lblElevation;
        private Label lblPositionCaption;
        private Label lblPosition;
        private Label lblCategories;
        private TextBox txbName;
        private TextBox txbAddress;
        private TextBox txbDescription;
        private TextBox txbLink;
        private NumericUpDown spnElevation;
        private CheckedListBox clbCategories;
        private RoButton btnNewCategory;
        private RoButton btnOk;
        private RoButton btnCancel;

        /// <summary>
        /// Each label gets the caption and the top at the same index of captions and tops.
        /// </summary>
        private void InitializeComponent()
        {
            lblName = new Label();
            lblAddress = new Label();
            lblDescription = new Label();
            lblLink = new Label();
            lblElevation = new Label();
            lblPositionCaption = new Label();
            lblPosition = new Label();
            lblCategories = new Label();
            txbName = new TextBox();
            txbAddress = new TextBox();
            txbDescription = new TextBox();
            txbLink = new TextBox();
            spnElevation = new NumericUpDown();
            clbCategories = new CheckedListBox();
            btnNewCategory = new RoButton();
            btnOk = new RoButton();
            btnCancel = new RoButton();
            ((System.ComponentModel.ISupportInitialize)spnElevation).BeginInit();
            SuspendLayout();
            // 
            // labels
            // 
            Label[] labels = { lblName, lblAddress, lblDescription, lblLink, lblElevation, lblPositionCaption, lblCategories };
            string[] captions = { "Name", "Address", "Description", "Link", "Elevation (m)", "Position", "Categories" };
            int[] tops = { 11, 37, 63, 123, 149, 175, 199 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(8, tops[i]);
                labels[i].Name = "lblCaption" + i;
                labels[i].Text = captions[i];
            }
            // 
            // txbName
            // 
            txbName.Location = new Point(90, 8);
            txbName.Name = "txbName";
            txbName.Size = new Size(270, 20);
            txbName.TabIndex = 0;
            // 
            // txbAddress
            // 
            txbAddress.Location = new Point(90, 34);
            txbAddress.Name = "txbAddress";
            txbAddress.Size = new Size(270, 20);
            txbAddress.TabIndex = 1;
            // 
            // txbDescription
            // 
            txbDescription.Location = new Point(90, 60);
            txbDescription.Multiline = true;
            txbDescription.Name = "txbDescription";
            txbDescription.ScrollBars = ScrollBars.Vertical;
            txbDescription.Size = new Size(270, 54);
            txbDescription.TabIndex = 2;
            // 
            // txbLink
            // 
            txbLink.Location = new Point(90, 120);
            txbLink.Name = "txbLink";
            txbLink.Size = new Size(270, 20);
            txbLink.TabIndex = 3;
            // 
            // spnElevation
            // 
            spnElevation.Location = new Point(90, 146);
            spnElevation.Maximum = new decimal(9000);
            spnElevation.Minimum = new decimal(-500);
            spnElevation.Name = "spnElevation";
            spnElevation.Size = new Size(70, 20);
            spnElevation.TabIndex = 4;
            // 
            // lblPosition
            // 
            lblPosition.AutoSize = true;
            lblPosition.Location = new Point(87, 175);
            lblPosition.Name = "lblPosition";
            // 
            // clbCategories
            // 
            clbCategories.CheckOnClick = true;
            clbCategories.Location = new Point(90, 197);
            clbCategories.Name = "clbCategories";
            clbCategories.Size = new Size(270, 94);
            clbCategories.TabIndex = 5;
            // 
            // btnOk
            // 
            btnOk.AutoSizeFont = false;
            btnOk.BackColor = Color.FromArgb(130, 160, 180);
            btnOk.BackgroundImageLayout = ImageLayout.None;
            btnOk.BorderColor = Color.FromArgb(80, 100, 120);
            btnOk.BorderWidth = 2;
            btnOk.CornerRadius = 8;
            btnOk.FlatAppearance.BorderColor = Color.Gray;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnOk.FocussedBorderColor = Color.Silver;
            btnOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(100, 300);
            btnOk.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnOk.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnOk.MouseOverForeColor = Color.White;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(76, 23);
            btnOk.Style = RoButton.Styles.RoundCaps;
            btnOk.TabIndex = 7;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Location = new Point(200, 300);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(76, 23);
            btnCancel.TabIndex = 8;
            btnCancel.TemplateButton = btnOk;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnNewCategory
            // 
            btnNewCategory.FlatStyle = FlatStyle.Flat;
            btnNewCategory.Location = new Point(8, 222);
            btnNewCategory.Name = "btnNewCategory";
            btnNewCategory.Size = new Size(76, 23);
            btnNewCategory.TabIndex = 6;
            btnNewCategory.TemplateButton = btnOk;
            btnNewCategory.Text = "New...";
            btnNewCategory.UseVisualStyleBackColor = false;
            btnNewCategory.Click += new EventHandler(btnNewCategory_Click);
            // 
            // editFavourite
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(370, 332);
            Controls.AddRange(labels);
            Controls.AddRange(new Control[] { lblPosition, txbName, txbAddress, txbDescription, txbLink, spnElevation, clbCategories, btnNewCategory, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "editFavourite";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Favourite";
            ((System.ComponentModel.ISupportInitialize)spnElevation).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
