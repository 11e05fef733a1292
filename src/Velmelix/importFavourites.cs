/*
 * A dialog that reads GPX or KML points into a DataTable, lists each one as a checked item, and
 * stores the checked points as favourites. The constructor fills the category list and a parallel
 * list of ids from the categories table, then reads the file given. The list items follow the
 * table rows in order, so Import copies each check back to its row by index. It then resolves the
 * fallback category, saves through saveFavourites and reloads favourites. readFile, categoryId and
 * saveFavourites are static and need no form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using QuaneLio;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Imports the waypoints of a GPX file, or the point placemarks of a KML file, as favourites:
    /// the counterpart of exportFavourites. A category named in the file is used (and made when
    /// missing); points without one go into the category chosen here.
    /// </summary>
    public class importFavourites : Form
    {
        /// <summary>
        /// Row i matches list item i; null while no file has been read successfully.
        /// </summary>
        private DataTable points;
        /// <summary>
        /// Same order as cmbCategory.Items, so a selected index maps directly to a ca_id.
        /// </summary>
        private List<int> categoryIds = new List<int>();

        public importFavourites(string p_file)
        {
            InitializeComponent();
            DataTable dt = new DataTable();
            // Categories are sorted by ca_order, then by name without regard to case. The adapter
            // opens and closes a closed connection by itself.
            new SQLiteDataAdapter("SELECT ca_id, ca_name FROM categories ORDER BY ca_order, ca_name COLLATE NOCASE;", db_manage.cnLookup).Fill(dt);
            foreach (DataRow r in dt.Rows)
            {
                categoryIds.Add(Convert.ToInt32(r["ca_id"]));
                cmbCategory.Items.Add(r["ca_name"].ToString());
            }
            if (cmbCategory.Items.Count > 0) cmbCategory.SelectedIndex = 0;
            txbFile.Text = p_file ?? "";
            // TextChanged already lists a non-empty path; this call also covers "", which raises
            // no change event.
            listFile();
        }

        /// <summary>
        /// The points of a GPX (wpt) or KML (Placemark with a Point) file, one row each, with the
        /// columns import (bool, true), name, address, description, link, category, lat, lon and ele.
        /// Elements are matched by local name, so files with or without a namespace are read.
        /// </summary>
        public static DataTable readFile(string p_file)
        {
            DataTable dt = new DataTable("points");
            dt.Columns.Add("import", typeof(bool));
            foreach (string c in new[] { "name", "address", "description", "link", "category" }) dt.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "lat", "lon", "ele" }) dt.Columns.Add(c, typeof(double));

            XmlDocument doc = new XmlDocument();
            doc.Load(p_file);
            // Only a root named kml, in any case, is read as KML; every other root is treated as
            // GPX.
            bool kml = doc.DocumentElement.LocalName.ToLower() == "kml";
            foreach (XmlNode node in doc.SelectNodes(kml ? "//*[local-name()='Placemark']" : "//*[local-name()='wpt']"))
            {
                double lat, lon, ele = 0;
                if (kml)
                {
                    // KML writes "lon,lat[,ele]"
                    string[] coord = childText(node, "coordinates").Split(',');
                    // Placemarks without a Point, or with fewer than two numbers, add no row.
                    if (node.SelectSingleNode(".//*[local-name()='Point']") == null || coord.Length < 2) continue;
                    lon = general.MakeDoubleFromWebString(coord[0]);
                    lat = general.MakeDoubleFromWebString(coord[1]);
                    if (coord.Length > 2) ele = general.MakeDoubleFromWebString(coord[2]);
                }
                else
                {
                    lat = general.MakeDoubleFromWebString(node.Attributes["lat"]?.Value);
                    lon = general.MakeDoubleFromWebString(node.Attributes["lon"]?.Value);
                    ele = general.MakeDoubleFromWebString(childText(node, "ele"));
                }
                string desc = childText(node, "desc");
                // GPX holds desc and KML holds description; the first non-empty one is used.
                if (desc == "") desc = childText(node, "description");
                string link = childText(node, "link");
                XmlNode linkNode = node.SelectSingleNode(".//*[local-name()='link']/@href");
                // The link's text comes first; the href attribute is used only when that text is
                // empty.
                if (link == "" && linkNode != null) link = linkNode.Value;
                // Values follow the column order added above.
                dt.Rows.Add(true, childText(node, "name"), childText(node, "address"), desc, link, childText(node, "category"), lat, lon, ele);
            }
            return dt;
        }

        private static string childText(XmlNode p_node, string p_name)
        {
            // The search is ".//", so the first matching element at any depth below the node is
            // taken, in document order.
            XmlNode child = p_node.SelectSingleNode(".//*[local-name()='" + p_name + "']");
            return child == null ? "" : child.InnerText.Trim();
        }

        /// <summary>
        /// The id of the category with this name (names compare without case); a missing one is
        /// made, with ca_order -1 as editCategory does.
        /// </summary>
        public static int categoryId(string p_name)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT ca_id FROM categories WHERE ca_name = @name;", db_manage.cnLookup);
            cmd.Parameters.AddWithValue("@name", p_name.Trim());
            // The connection is opened here if needed and closed below on both paths, so each call
            // opens and closes it.
            if (db_manage.cnLookup.State != ConnectionState.Open) db_manage.cnLookup.Open();
            object id = cmd.ExecuteScalar();
            if (id == null)
            {
                cmd.CommandText = "INSERT INTO categories (ca_order, ca_name) VALUES (-1, @name);";
                cmd.ExecuteNonQuery();
                // The id of the row just inserted, read back through getIdentity.
                id = db_manage.getIdentity("categories", "ca_id");
            }
            db_manage.cnLookup.Close();
            return Convert.ToInt32(id);
        }

        /// <summary>
        /// Stores the rows marked import through db_manage.addFavourite, each in its own category or,
        /// without one, in p_defaultCategoryId. Returns the number stored; rows without a name or
        /// with a 0 coordinate are skipped, as addFavourite skips them.
        /// </summary>
        public static int saveFavourites(DataTable p_points, int p_defaultCategoryId)
        {
            int stored = 0;
            foreach (DataRow row in p_points.Rows)
            {
                double lat = (double)row["lat"], lon = (double)row["lon"];
                // Rows are skipped when unchecked, unnamed, or when lat or lon is exactly 0.
                if (!(bool)row["import"] || row["name"].ToString() == "" || lat == 0 || lon == 0) continue;
                string category = row["category"].ToString();
                // Each named category is looked up per row, so a new name is created once and
                // found on the following rows.
                int caId = category != "" ? categoryId(category) : p_defaultCategoryId;
                db_manage.addFavourite(row["name"].ToString(), row["address"].ToString(), new int[,] { { caId, 0, 1 } },
                    row["description"].ToString(), lat, lon, (double)row["ele"], row["link"].ToString());
                stored++;
            }
            return stored;
        }

        private void listFile()
        {
            // Clearing first means a missing or unreadable file leaves an empty list and a
            // disabled Import button.
            clbPoints.Items.Clear();
            points = null;
            if (File.Exists(txbFile.Text))
            {
                try
                {
                    points = readFile(txbFile.Text);
                }
                catch (Exception ex)
                {
                    // The error is shown and points stays null.
                    infoBox.Display("Error in file: " + ex.Message);
                }
            }
            if (points != null)
            {
                foreach (DataRow r in points.Rows)
                    clbPoints.Items.Add(r["name"] + "   (" + general.MakeWebStringFromDouble((double)r["lat"]) + " / " + general.MakeWebStringFromDouble((double)r["lon"]) + ")", true);
            }
            btnImport.Enabled = clbPoints.Items.Count > 0;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which lists the chosen file.
            txbFile.Text = general.selectFilePath(MainForm.favouritesFolder, "GPX or KML files |*.gpx;*.kml");
        }

        private void txbFile_TextChanged(object sender, EventArgs e)
        {
            listFile();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Indexes line up because listFile added one item per row, in row order.
            for (int i = 0; i < points.Rows.Count; i++) points.Rows[i]["import"] = clbPoints.GetItemChecked(i);
            // Without a selection, which happens when there are no categories, the points go to
            // "Imported", created if missing.
            int defaultId = cmbCategory.SelectedIndex >= 0 ? categoryIds[cmbCategory.SelectedIndex] : categoryId("Imported");
            int stored = saveFavourites(points, defaultId);
            db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
            // The file's folder becomes the start folder next time, but only when that option is
            // on.
            if (MainForm.UseLastFavouritesFolder) MainForm.favouritesFolder = Path.GetDirectoryName(txbFile.Text);
            infoBox.Display(stored.ToString() + " favourites were imported from: " + "\n" + txbFile.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private Label lblFile;
        private TextBox txbFile;
        private Button btnSelectFile;
        private CheckedListBox clbPoints;
        private Label lblCategory;
        private ComboBox cmbCategory;
        private RoButton btnImport;
        private RoButton btnClose;

        private void InitializeComponent()
        {
            lblFile = new Label();
            txbFile = new TextBox();
            btnSelectFile = new Button();
            clbPoints = new CheckedListBox();
            lblCategory = new Label();
            cmbCategory = new ComboBox();
            btnImport = new RoButton();
            btnClose = new RoButton();
            SuspendLayout();
            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Location = new Point(8, 11);
            lblFile.Name = "lblFile";
            lblFile.Text = "File";
            // 
            // txbFile
            // 
            txbFile.Location = new Point(40, 8);
            txbFile.Name = "txbFile";
            txbFile.Size = new Size(300, 20);
            txbFile.TabIndex = 0;
            txbFile.TextChanged += new EventHandler(txbFile_TextChanged);
            // 
            // btnSelectFile
            // 
            btnSelectFile.Location = new Point(346, 7);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new Size(26, 22);
            btnSelectFile.TabIndex = 1;
            btnSelectFile.Text = "...";
            btnSelectFile.Click += new EventHandler(btnSelectFile_Click);
            // 
            // clbPoints
            // 
            clbPoints.CheckOnClick = true;
            clbPoints.Location = new Point(8, 36);
            clbPoints.Name = "clbPoints";
            clbPoints.Size = new Size(364, 184);
            clbPoints.TabIndex = 2;
            // 
            // lblCategory
            // 
            lblCategory.AutoSize = true;
            lblCategory.Location = new Point(8, 232);
            lblCategory.Name = "lblCategory";
            lblCategory.Text = "Category for points without one";
            // 
            // cmbCategory
            // 
            cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCategory.Location = new Point(180, 229);
            cmbCategory.Name = "cmbCategory";
            cmbCategory.Size = new Size(192, 21);
            cmbCategory.TabIndex = 3;
            // 
            // btnImport
            // 
            btnImport.AutoSizeFont = false;
            btnImport.BackColor = Color.FromArgb(130, 160, 180);
            btnImport.BackgroundImageLayout = ImageLayout.None;
            btnImport.BorderColor = Color.FromArgb(80, 100, 120);
            btnImport.BorderWidth = 2;
            btnImport.CornerRadius = 8;
            btnImport.FlatAppearance.BorderColor = Color.Gray;
            btnImport.FlatStyle = FlatStyle.Flat;
            btnImport.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnImport.FocussedBorderColor = Color.Silver;
            btnImport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnImport.ForeColor = Color.White;
            btnImport.Location = new Point(110, 262);
            btnImport.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnImport.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnImport.MouseOverForeColor = Color.White;
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(76, 23);
            btnImport.Style = RoButton.Styles.RoundCaps;
            btnImport.TabIndex = 4;
            btnImport.Text = "Import";
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += new EventHandler(btnImport_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Location = new Point(200, 262);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(76, 23);
            btnClose.TabIndex = 5;
            btnClose.TemplateButton = btnImport;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // importFavourites
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(380, 294);
            Controls.AddRange(new Control[] { lblFile, txbFile, btnSelectFile, clbPoints, lblCategory, cmbCategory, btnImport, btnClose });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "importFavourites";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import favourites";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
