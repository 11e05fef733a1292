/*
 * Creates a new row or updates an existing one in the categories table of the settings SQLite
 * database, as a Windows Forms dialog. The parameterless constructor prepares a new category with
 * a default icon. The other constructor loads the given values and marks the dialog as an edit of
 * row c_id. isNewCat then chooses INSERT or UPDATE when OK is clicked. The icon, size and color
 * controls only change the preview and the text boxes; nothing is written until BtnOkClick, which
 * also passes the name to editFavourite.NewCategoryName before closing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Summary description for editCategory.
    /// </summary>
    public class editCategory : Form
    {
        int c_id;
        /// <summary>
        /// Set by whichever constructor ran; BtnOkClick reads it to pick INSERT or UPDATE.
        /// </summary>
        bool isNewCat;
        /// <summary>
        /// Designer position of the 48x48 preview box, kept so setPxbPreviewSize can center the
        /// resized box on the same square.
        /// </summary>
        Point previewLocation;
        /// <summary>
        /// Last bitmap loaded for the preview; null while no icon could be loaded.
        /// </summary>
        Bitmap catIcon = null;

        private System.ComponentModel.IContainer components = null;
        private CheckBox chkOnStem;
        private NumericUpDown spnSize;
        private PictureBox pxbIcon;
        private Label lblIconSize;
        private TextBox txbColor;
        private PictureBox pxbColor;
        private Label lblColor;
        private Label lblChange;
        private ToolTip toolTip1;
        private Label lblIcon;
        private TextBox txbIconFile;
        private Label lblIconFile;
        private TextBox txbName;
        private Label lblName;
        private QuaneLio.RoButton btnOk1;
        private QuaneLio.RoButton btnCancel1;

        /// <summary>
        /// Constructor for :  new category
        /// </summary>
        public editCategory()
        {
            InitializeComponent();

            // Captured before anything resizes or moves pxbIcon.
            previewLocation = pxbIcon.Location;

            // Tooltips follow the main form's setting.
            toolTip1.Active = MainForm.showTips;


            isNewCat = true;
            Text = "New category";

            //show the icon defined in the default settings
            if (System.IO.File.Exists(Program.iconFolderName + "\\default.ico"))
            {
                // A .ico default is preferred over a .png; only the bare file name is stored,
                // relative to the icon folder.
                txbIconFile.Text = "default.ico";
            }
            else if (System.IO.File.Exists(Program.iconFolderName + "\\default.png"))
            {
                txbIconFile.Text = "default.png";
            }
            else
            {
                txbIconFile.Text = string.Empty;

            }

            if (txbIconFile.Text != string.Empty)
            {
                // Backslashes are turned into the platform separator so the path also resolves
                // where the separator differs.
                catIcon = new Bitmap((Program.iconFolderName + "\\" + txbIconFile.Text).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                pxbIcon.BackgroundImage = catIcon;
            }

            if (spnSize.Value == 0)
                spnSize.Value = 20;
        }

        /// <summary>
        /// Constructor for :  change a category
        /// </summary>
        /// <param name="p_id">category id</param>
        /// <param name="p_name">catefory name</param>
        /// <param name="p_icon">category icon</param>
        /// <param name="p_color">color</param>
        /// <param name="p_icon_size">size in display</param>
        /// <param name="p_stem">display icon with / without stem</param>
        public editCategory(int p_id, string p_name, string p_icon, string p_color, int p_icon_size, int p_stem)
        {
            InitializeComponent();

            //remember the location of the label. 
            //we need to keep this location to have a correct positioning of the (resized) preview image
            previewLocation = pxbIcon.Location;

            c_id = p_id;
            isNewCat = false;

            txbName.Text = p_name;

            txbIconFile.Text = p_icon;
            // A stored value containing a backslash is kept as a full path; a bare name such as
            // "tree.png" is prefixed with the icon folder and a backslash.
            if (p_icon.Contains("\\"))
            {
                txbIconFile.Text = p_icon;
            }
            else
            {
                txbIconFile.Text = Program.iconFolderName + "\\" + p_icon;
            }


            // p_icon_size must lie within the spinner range of 12 to 64 set in
            // InitializeComponent, because NumericUpDown throws for values outside it.
            spnSize.Value = p_icon_size;
            // Any non-zero p_stem checks the box.
            chkOnStem.Checked = Convert.ToBoolean(p_stem);

            if (spnSize.Value == 0)
                spnSize.Value = 20;

            // If the file is missing or unreadable, the exception is swallowed, catIcon stays null
            // and the preview keeps its designer size.
            try
            {
                catIcon = new Bitmap(txbIconFile.Text.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                pxbIcon.BackgroundImage = catIcon;
                setPxbPreviewSize();
            }
            catch { }

            //set the color to the saved color
            if (p_color != string.Empty)
            {
                // ColorConverter accepts names such as "Red" and hex forms such as "#FF0000"; a
                // string it cannot parse throws here, outside the try.
                ColorConverter converter = new ColorConverter();
                pxbColor.BackColor = (Color)converter.ConvertFromString(p_color);
                txbColor.Text = p_color;
            }
        }

        /// <summary>
        /// save and close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOkClick(object sender, EventArgs e)
        {
            // An empty name stops the save and leaves the dialog open.
            if (txbName.Text == string.Empty)
            {
                infoBox.Display("A category must have a name", "No category name");
                return;
            }
            string insert_sql;
            if (isNewCat)
            {
                // New rows get ca_order -1, and ca_id is left to the database.
                insert_sql = "INSERT INTO categories (ca_order, ca_name, ca_icon_filename, ca_color, ca_icon_size, ca_stem) " +
                "VALUES (-1, @name, @icon, @color, @size, @stem);";
            }
            else
            {

                insert_sql = "UPDATE categories " +
                    "SET ca_name = @name, ca_icon_filename = @icon, ca_color = @color, ca_icon_size = @size" +
                    ", ca_stem = @stem" +
                    " WHERE ca_id = @id;";
            }
            // All user text goes in as bound parameters, so quotes in a name cannot alter the SQL.
            SQLiteCommand comm = new SQLiteCommand(insert_sql, db_manage.cnSettings);
            comm.Parameters.AddWithValue("@name", txbName.Text);
            comm.Parameters.AddWithValue("@icon", txbIconFile.Text);
            comm.Parameters.AddWithValue("@color", txbColor.Text);
            comm.Parameters.AddWithValue("@size", (int)spnSize.Value);
            comm.Parameters.AddWithValue("@stem", Convert.ToInt32(chkOnStem.Checked));
            comm.Parameters.AddWithValue("@id", c_id);
            // The shared connection is opened only if needed and is always closed afterwards, even
            // if it was already open before.
            if (db_manage.cnSettings.State != ConnectionState.Open)
                db_manage.cnSettings.Open();
            comm.ExecuteNonQuery();
            db_manage.cnSettings.Close();

            // Publishes the saved name through a static property of editFavourite, where it can be
            // read after this dialog closes.
            editFavourite.NewCategoryName = txbName.Text;

            Close();
        }



        private void PxbColorClick(object sender, EventArgs e)
        {
            Color currentColor = pxbColor.BackColor;
            // The picker starts from the current swatch. Its results are copied back after it
            // closes, and setting txbColor.Text also fires TxbColorTextChanged.
            RoColourPicker dlg = new RoColourPicker(currentColor, true, MainForm.showTips);
            dlg.ShowDialog();
            pxbColor.BackColor = dlg.NewFinalColor;
            txbColor.Text = dlg.NewHTMLColor;
        }

        private void TxbColorTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that FromHtml rejects throws and is ignored, so the swatch keeps its last
                // parsed color while the user types.
                pxbColor.BackColor = ColorTranslator.FromHtml(txbColor.Text);
            }
            catch { }
        }

        /// <summary>
        /// change the size of the pxbIcon picture box
        /// this is to preview the size of the icon for the category
        /// that is saved to the database
        /// </summary>
        void setPxbPreviewSize()
        {
            // The box stays centered on the original 48x48 square. For example, size 24 gives an
            // offset of (48-24)/2 = 12 on each axis, and size 64 gives (48-64)/2 = -8, shifting
            // the box up and left.
            pxbIcon.Size = new Size((int)spnSize.Value, (int)spnSize.Value);
            pxbIcon.Location = new Point(previewLocation.X + (48 - (int)spnSize.Value) / 2, previewLocation.Y + (48 - (int)spnSize.Value) / 2);
        }


        private void SpnSizeValueChanged(object sender, EventArgs e)
        {
            setPxbPreviewSize();
        }

        private void PxbIconClick(object sender, EventArgs e)
        {
         
            // Button 1 returns OK and button 2 returns Yes; any other result leaves the icon
            // unchanged.
            DialogResult dlgResult = infoBox.Display("Select or make an image for this category", "Category image",
                "Select an icon file", DialogResult.OK, "Make a text icon", DialogResult.Yes, 1);
            if (dlgResult == DialogResult.OK)
            {
                selectIconFile();
            }
            if (dlgResult == DialogResult.Yes)
            {
                makeLabel(txbName.Text);
            }
        }

        private void selectIconFile()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The dialog opens in the icon folder, but the full chosen path is what gets stored in
            // txbIconFile.
            openFileDialog1.InitialDirectory = Program.iconFolderName;
            openFileDialog1.Filter = "graphics|*.png;*.ico;*.gif|icons|*.ico|png files|*.png|gif files|*.gif|All files|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // An unreadable file makes the Bitmap constructor throw, and there is no catch
                // here.
                catIcon = new Bitmap(openFileDialog1.FileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                txbIconFile.Text = openFileDialog1.FileName;
                // A copy scaled to the current box size is shown; setPxbPreviewSize then resizes
                // the box, and Zoom layout fits the image to it.
                pxbIcon.BackgroundImage = new Bitmap(catIcon, pxbIcon.Width, pxbIcon.Height);
                setPxbPreviewSize();
            }
        }

        private void makeLabel(string p_name)
        {
            MakeTextLabel lbl_dlg = new MakeTextLabel(p_name);
            lbl_dlg.ShowDialog();
            // Only a non-empty file name from the text-icon dialog replaces the icon file text.
            if (lbl_dlg.fileName != string.Empty)
            {
                txbIconFile.Text = lbl_dlg.fileName;
            }

        }


        /// <summary>
        /// Refresh the preview icon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkOnStemCheckedChanged(object sender, EventArgs e)
        {
            // Without a loaded bitmap there is nothing to show again.
            if(catIcon == null)
            {
                return;
            }
            pxbIcon.BackgroundImage = catIcon;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components such as toolTip1 together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets the spinner to 12–64 in steps of 4 with 24 as default, the preview to
        /// 48x48 at (77,45), and gives the Cancel button DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editCategory));
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblIconFile = new System.Windows.Forms.Label();
            this.txbIconFile = new System.Windows.Forms.TextBox();
            this.lblIcon = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pxbColor = new System.Windows.Forms.PictureBox();
            this.chkOnStem = new System.Windows.Forms.CheckBox();
            this.spnSize = new System.Windows.Forms.NumericUpDown();
            this.btnOk1 = new QuaneLio.RoButton();
            this.btnCancel1 = new QuaneLio.RoButton();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.txbColor = new System.Windows.Forms.TextBox();
            this.lblIconSize = new System.Windows.Forms.Label();
            this.pxbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pxbColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(36, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // txbName
            // 
            this.txbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbName.Location = new System.Drawing.Point(77, 19);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(248, 20);
            this.txbName.TabIndex = 0;
            // 
            // lblIconFile
            // 
            this.lblIconFile.AutoSize = true;
            this.lblIconFile.Location = new System.Drawing.Point(27, 130);
            this.lblIconFile.Name = "lblIconFile";
            this.lblIconFile.Size = new System.Drawing.Size(44, 13);
            this.lblIconFile.TabIndex = 3;
            this.lblIconFile.Text = "Icon file";
            // 
            // txbIconFile
            // 
            this.txbIconFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbIconFile.Location = new System.Drawing.Point(77, 127);
            this.txbIconFile.Name = "txbIconFile";
            this.txbIconFile.ReadOnly = true;
            this.txbIconFile.Size = new System.Drawing.Size(248, 20);
            this.txbIconFile.TabIndex = 2;
            // 
            // lblIcon
            // 
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new System.Drawing.Point(43, 61);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(28, 13);
            this.lblIcon.TabIndex = 1;
            this.lblIcon.Text = "Icon";
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // pxbColor
            // 
            this.pxbColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbColor.Location = new System.Drawing.Point(80, 153);
            this.pxbColor.Name = "pxbColor";
            this.pxbColor.Size = new System.Drawing.Size(24, 24);
            this.pxbColor.TabIndex = 13;
            this.pxbColor.TabStop = false;
            this.toolTip1.SetToolTip(this.pxbColor, "Click to change the color, which is used in \r\nexported gpx files for other applications.");
            this.pxbColor.Click += new System.EventHandler(this.PxbColorClick);
            // 
            // chkOnStem
            // 
            this.chkOnStem.AutoSize = true;
            this.chkOnStem.Location = new System.Drawing.Point(218, 61);
            this.chkOnStem.Name = "chkOnStem";
            this.chkOnStem.Size = new System.Drawing.Size(87, 17);
            this.chkOnStem.TabIndex = 20;
            this.chkOnStem.Text = "Icon on stem";
            this.toolTip1.SetToolTip(this.chkOnStem, "If checked, the favourite icons of this category will\r\nbe shown excentrical of their location on a stem, pointing at the real location.\r\nIf not checked, the icon is centered on the location.");
            this.chkOnStem.UseVisualStyleBackColor = true;
            this.chkOnStem.CheckedChanged += new System.EventHandler(this.ChkOnStemCheckedChanged);
            // 
            // spnSize
            // 
            this.spnSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spnSize.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.spnSize.Location = new System.Drawing.Point(161, 58);
            this.spnSize.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.spnSize.MaximumSize = new System.Drawing.Size(40, 0);
            this.spnSize.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.spnSize.Name = "spnSize";
            this.spnSize.ReadOnly = true;
            this.spnSize.Size = new System.Drawing.Size(40, 23);
            this.spnSize.TabIndex = 19;
            this.spnSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.spnSize, "Category icons are always square. The figure is used both for height and width.");
            this.spnSize.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.spnSize.ValueChanged += new System.EventHandler(this.SpnSizeValueChanged);
            // 
            // btnOk1
            // 
            this.btnOk1.AutoSizeFont = false;
            this.btnOk1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOk1.BackImageScale = 100F;
            this.btnOk1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnOk1.BorderWidth = 2;
            this.btnOk1.CornerRadius = 8;
            this.btnOk1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnOk1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnOk1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnOk1.FocussedBorderWidth = 2;
            this.btnOk1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk1.ForeColor = System.Drawing.Color.White;
            this.btnOk1.Location = new System.Drawing.Point(77, 188);
            this.btnOk1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnOk1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnOk1.MouseOverBorderWidth = 2;
            this.btnOk1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnOk1.Name = "btnOk1";
            this.btnOk1.Size = new System.Drawing.Size(76, 23);
            this.btnOk1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnOk1.TabIndex = 21;
            this.btnOk1.TemplateButton = null;
            this.btnOk1.Text = "OK";
            this.btnOk1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnOk1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnOk1, "Save changes and close this window");
            this.btnOk1.Transparency = 255;
            this.btnOk1.UseVisualStyleBackColor = false;
            this.btnOk1.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel1
            // 
            this.btnCancel1.AutoSizeFont = false;
            this.btnCancel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel1.BackImageScale = 100F;
            this.btnCancel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnCancel1.BorderWidth = 2;
            this.btnCancel1.CornerRadius = 8;
            this.btnCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCancel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnCancel1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnCancel1.FocussedBorderWidth = 2;
            this.btnCancel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel1.ForeColor = System.Drawing.Color.White;
            this.btnCancel1.Location = new System.Drawing.Point(177, 188);
            this.btnCancel1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnCancel1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCancel1.MouseOverBorderWidth = 2;
            this.btnCancel1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Size = new System.Drawing.Size(76, 23);
            this.btnCancel1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCancel1.TabIndex = 22;
            this.btnCancel1.TemplateButton = null;
            this.btnCancel1.Text = "Cancel";
            this.btnCancel1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCancel1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnCancel1, "Save changes and close this window");
            this.btnCancel1.Transparency = 255;
            this.btnCancel1.UseVisualStyleBackColor = false;
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Location = new System.Drawing.Point(52, 96);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(110, 13);
            this.lblChange.TabIndex = 10;
            this.lblChange.Text = "(Click icon to change)";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(36, 159);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 12;
            this.lblColor.Text = "Color";
            // 
            // txbColor
            // 
            this.txbColor.Location = new System.Drawing.Point(110, 155);
            this.txbColor.Name = "txbColor";
            this.txbColor.Size = new System.Drawing.Size(100, 20);
            this.txbColor.TabIndex = 14;
            this.txbColor.TextChanged += new System.EventHandler(this.TxbColorTextChanged);
            // 
            // lblIconSize
            // 
            this.lblIconSize.AutoSize = true;
            this.lblIconSize.Location = new System.Drawing.Point(132, 62);
            this.lblIconSize.Name = "lblIconSize";
            this.lblIconSize.Size = new System.Drawing.Size(27, 13);
            this.lblIconSize.TabIndex = 15;
            this.lblIconSize.Text = "Size";
            // 
            // pxbIcon
            // 
            this.pxbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbIcon.Location = new System.Drawing.Point(77, 45);
            this.pxbIcon.Name = "pxbIcon";
            this.pxbIcon.Size = new System.Drawing.Size(48, 48);
            this.pxbIcon.TabIndex = 17;
            this.pxbIcon.TabStop = false;
            this.pxbIcon.Click += new System.EventHandler(this.PxbIconClick);
            // 
            // editCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 217);
            this.Controls.Add(this.btnCancel1);
            this.Controls.Add(this.btnOk1);
            this.Controls.Add(this.chkOnStem);
            this.Controls.Add(this.spnSize);
            this.Controls.Add(this.pxbIcon);
            this.Controls.Add(this.lblIconSize);
            this.Controls.Add(this.txbColor);
            this.Controls.Add(this.pxbColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.txbIconFile);
            this.Controls.Add(this.lblIconFile);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.lblName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 256);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(354, 256);
            this.Name = "editCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit category";
            ((System.ComponentModel.ISupportInitialize)(this.pxbColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
