/*
 * Builds a text label image from the user's choices of text, font, size, colours, border width,
 * corner radius and fill alpha, and shows it as a live sample on the form. The sample can be drawn
 * over a map picture. Most control handlers update shared state (txtFont, fillColor, borderWidth)
 * or a colour box, then call paintLabel, which rebuilds bmpLabel from scratch each time. btnSave
 * writes whatever bmpLabel holds at that moment as a PNG. If the target file exists, it first asks
 * exportChoices whether to overwrite, pick a new name or go back.
 */
namespace ValteLor
{
    using velmelix;
    using Newtonsoft.Json;
    using QuaneLio;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using testForms;

    public class MakeTextLabel : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox txbText;
        private Font txtFont;
        private RoButton btnFont;
        /// <summary>
        /// Text size, rewritten by paintLabel and by the corner radius handler before either one
        /// uses it.
        /// </summary>
        private Size txtSize;
        private Rectangle sLabelRect;        // Screen rectangle
        private Rectangle fLabelRect;        // File rectangle
        private Rectangle fTxtRect;          // Label text rectangle
        /// <summary>
        /// Fill colour with the transparency trackbar's value as alpha. pxbFillColor keeps the
        /// colour picked by the user.
        /// </summary>
        private Color fillColor;
        private Graphics gScreen; // screen graphics
        private Graphics gFile;   // file graphics
        /// <summary>
        /// Stays null until paintLabel runs with non-empty text. btnSave checks this before saving.
        /// </summary>
        private Bitmap bmpLabel;
        private RoTrackbar trkFontSize;
        private Label label2;
        private RoTrackbar trkLineWidth;
        private Label lblFillTransparency;
        private RoTrackbar trkFillTransparency;
        private Label lblLineColor;
        private Label lblLineWidth;
        private Label lblFillColor;
        private PictureBox pxbFillColor;
        private PictureBox pxbLineColor;
        private RoTrackbar trkCornerRadius;
        private Label label3;
        private PictureBox pxbFontColor;
        private Label label4;
        private RoPanel pnlFont;
        private RoPanel pnlBackground;
        private RoPanel pnlBorder;
        private TextBox txbFile;
        private Button btnSelectFile;
        private Label lblFile;
        /// <summary>
        /// Set only after a successful save, so the caller can read the saved path.
        /// </summary>
        public string fileName = "";
        private RoButton btnSave;
        private RoButton btnClose;
        private RoSwitch chkShowOnMap;
        public static string exportChoice = "ovr"; // for prompting overwrite, change name, or cancel. same in exportChoices
        private GraphicsPath fLabelPath = new GraphicsPath(); // for the file, may or may not be rounded corners path, depending on trkCornerRadius value
        /// <summary>
        /// Kept in step with trkLineWidth; paintLabel reads this field rather than the trackbar.
        /// </summary>
        private int borderWidth = 2;

        /// <summary>
        /// txtFont must exist before txbText.Text is assigned, because a text change fires
        /// paintLabel, which measures the text with txtFont.
        /// </summary>
        public MakeTextLabel(string p_text)
        {
            InitializeComponent();
            txtFont = new Font("Segoe UI", 10f, FontStyle.Regular);
            txbFile.Text = Program.iconFolderName + "\\icon.png";
            txbText.Text = p_text;
        }

        /// <summary>
        /// Sets the starting colours and pushes them to the controls before the first paint.
        /// fillColor starts opaque to match the transparency value of 255.
        /// </summary>
        private void MakeTextLabel_Shown(object sender, EventArgs e)
        {
            trkLineWidth.Value = 1;
            borderWidth = 1;
            pxbLineColor.BackColor = Color.Black;
            pxbFillColor.BackColor = Color.Ivory;
            fillColor = pxbFillColor.BackColor;
            pxbFontColor.BackColor = Color.Black;
            trkFillTransparency.Value = 255;
            trkFillTransparency.BarColorEnd = pxbFillColor.BackColor;
            trkFillTransparency.Refresh();
            paintLabel();
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = txtFont;
            // The dialog result is not checked; whatever fd.Font holds afterwards is used.
            fd.ShowDialog();
            txtFont = fd.Font;
            trkFontSize.Value = (int)fd.Font.Size; // because FontDialog has a range of 1.0 - 2047.4 tenths of a point, but trackbar maximum is currently 20
            paintLabel();
        }

        // paint the label sample directly on the form
        private void paintLabel()
        {
            Graphics gSample = this.CreateGraphics();
            Rectangle sampleRect = new Rectangle(4, 4, 160, 120);
            using (SolidBrush bBack = new SolidBrush(BackColor))
            {
                gSample.FillRectangle(bBack, sampleRect.X, sampleRect.Y, sampleRect.Width + 20, sampleRect.Height + 20); // clear the area so new iamge is drawn correctly
            }
            if (txbText.Text == String.Empty)
            {
                gSample.Dispose();
                return;
            }

            // A zero proposed size puts no width limit on the measurement, so multi-line text is
            // measured at its full extent.
            txtSize = TextRenderer.MeasureText(txbText.Text, txtFont, new Size(0, 0), TextFormatFlags.NoClipping);
            // Centres the label in the 160x120 sample area. Example: text 60x15 gives a top-left
            // of (4+50, 4+52) = (54, 56).
            Point topLeftLabel = new Point(sampleRect.Left + (sampleRect.Width - txtSize.Width) / 2, sampleRect.Top + (sampleRect.Height - txtSize.Height) / 2);
            // Size is the text size plus half the corner radius plus twice the line width, with 2
            // more in height. Example: text 60x15, radius 5, width 1 gives 60+2+2 = 64 by
            // 15+2+2+2+2 = 23.
            sLabelRect = new Rectangle(topLeftLabel.X, topLeftLabel.Y, txtSize.Width + trkCornerRadius.Value / 2 + 2 * trkLineWidth.Value, txtSize.Height + 2 + trkCornerRadius.Value / 2 + 2 * trkLineWidth.Value);
            fLabelRect = new Rectangle(0, 0, txtSize.Width + trkCornerRadius.Value / 2 + 2 * trkLineWidth.Value, txtSize.Height + 2 + trkCornerRadius.Value / 2 + 2 * trkLineWidth.Value);
            // Text is offset by half the radius plus the line width (3 in the example above). It
            // gets 4 extra pixels so DrawString has room for it.
            fTxtRect = new Rectangle(trkCornerRadius.Value / 2 + trkLineWidth.Value, trkCornerRadius.Value / 2 + trkLineWidth.Value, txtSize.Width + 4, txtSize.Height + 4);
            if (bmpLabel != null)
            {
                bmpLabel.Dispose();
            }
            // Two pixels larger than the path rectangle, because the path's right and bottom edges
            // lie at X+Width and Y+Height.
            bmpLabel = new Bitmap(fLabelRect.Width + 2, fLabelRect.Height + 2);
            gFile = Graphics.FromImage(bmpLabel);
            gScreen = this.CreateGraphics();

            // draw the map background behind the sample
            if (chkShowOnMap.Checked)
            {
                // Loads the named image from the assembly's Properties.Resources and stretches it
                // into the sample area. The label bitmap is drawn later, so it sits on top.
                Assembly asm = Assembly.GetExecutingAssembly();
                string resName = asm.GetName().Name + ".Properties.Resources";
                var rm = new ResourceManager(resName, asm);
                Bitmap bit = (Bitmap)rm.GetObject("vreeland");
                gSample.DrawImage(bit, sampleRect);
                bit.Dispose();
            }

            // draw path to bitmap file
            fLabelPath.Dispose();
            // The path is rebuilt on every paint; the previous one is disposed just above.
            fLabelPath = GetRoundedPath(fLabelRect, trkCornerRadius.Value);
            SolidBrush bFill = new SolidBrush(fillColor);
            gFile.FillPath(bFill, fLabelPath);
            Pen bPen = new Pen(pxbLineColor.BackColor, borderWidth);
            // Inset keeps the stroke inside the path, so wider borders stay within the bitmap.
            bPen.Alignment = PenAlignment.Inset;
            // Skipped at zero so that a zero setting draws no border at all.
            if (borderWidth > 0)
            {
                gFile.DrawPath(bPen, fLabelPath);
            }

            gFile.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            SolidBrush bText = new SolidBrush(pxbFontColor.BackColor);
            gFile.DrawString(txbText.Text, txtFont, bText, fTxtRect);
            // The bitmap is 2 pixels wider and taller than sLabelRect, so DrawImage scales it
            // slightly to fit.
            gScreen.DrawImage(bmpLabel, sLabelRect);
            bText.Dispose();
            bPen.Dispose();
            bFill.Dispose();
            gScreen.Dispose();
            gFile.Dispose();
            gSample.Dispose();
        }
    private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing has been rendered yet, so there is nothing to save.
            if (bmpLabel == null)
            {
                return;
            }

            if (File.Exists(txbFile.Text))
            {
                // "cha" returns with the form still open so the name can be edited. "gen" switches
                // to a name that does not exist yet. Any other choice goes on to overwrite the
                // file.
                exportChoices ec = new exportChoices(txbFile.Text, "label", false);
                ec.ShowDialog();
                exportChoice = ec.choice;
                if (exportChoice == "cha")
                {
                    return;
                }
                else if (exportChoice == "gen")
                {
                    txbFile.Text = general.nonExistentFilename(txbFile.Text);
                }

                txbFile.Refresh();
            }

            // GDI+ on Mono takes no backslash paths.
            bmpLabel.Save(txbFile.Text.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Png);
            // Records the path as typed, not the separator-converted form passed to Save.
            fileName = txbFile.Text;
            Toast.Show("File saved", 1400);
            this.Close();
        }

        /// <summary>
        /// Returns a closed path of four quarter arcs joined by straight edges, going clockwise
        /// from the top-left corner. Each arc sits in a 2*radius square in its corner; for example,
        /// radius 5 puts the top-left arc in a 10x10 box at the rectangle's origin.
        /// </summary>
        public GraphicsPath GetRoundedPath(RectangleF Rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            gp.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y);
            gp.AddArc(Rect.X + Rect.Width - (2 * radius), Rect.Y, 2 * radius, 2 * radius, 270, 90);
            gp.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            gp.AddArc(Rect.X + Rect.Width - (2 * radius), Rect.Y + Rect.Height - (2 * radius), 2 * radius, 2 * radius, 0, 90);
            gp.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height);
            gp.AddArc(Rect.X, Rect.Y + Rect.Height - (2 * radius), 2 * radius, 2 * radius, 90, 90);
            gp.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius);
            gp.CloseFigure();
            return gp;
        }

        private void txbText_TextChanged(object sender, EventArgs e)
        {
            paintLabel();
        }

        private void pxbLineColor_Click(object sender, EventArgs e)
        {
            RoColourPicker rcp = new RoColourPicker(pxbLineColor.BackColor, true, false);
            rcp.ShowDialog();
            // The chosen colour is applied straight to the colour box, which paintLabel reads for
            // the border pen.
            pxbLineColor.BackColor = rcp.NewFinalColor;
            paintLabel();
        }

        private void pxbFillColor_Click(object sender, EventArgs e)
        {
            RoColourPicker rcp = new RoColourPicker(pxbFillColor.BackColor, false, false);
            rcp.ShowDialog();
            pxbFillColor.BackColor = rcp.NewFinalColor;
            // Shows the new fill colour at the end of the transparency bar.
            trkFillTransparency.BarColorEnd = pxbFillColor.BackColor;
            trkFillTransparency.Refresh();
            // Recombines the current alpha with the new colour. Example: a value of 128 with Ivory
            // gives half-transparent ivory.
            fillColor = Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor);
            paintLabel();
        }

        private void pxbFontColor_Click(object sender, EventArgs e)
        {
            RoColourPicker rcp = new RoColourPicker(pxbFontColor.BackColor, true, false);
            rcp.ShowDialog();
            pxbFontColor.BackColor = rcp.NewFinalColor;
            paintLabel();
        }

        /// <summary>
        /// Both Click and TextChanged recompute fillColor, so the sample follows the slider either
        /// way.
        /// </summary>
        private void trkFillTransparency_Click(object sender, EventArgs e)
        {
            fillColor = Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor);
            paintLabel();
        }

        private void trkLineWidth_TextChanged(object sender, EventArgs e)
        {
            borderWidth = trkLineWidth.Value;
            paintLabel();
        }

        private void trkFillTransparency_TextChanged(object sender, EventArgs e)
        {
            fillColor = Color.FromArgb(trkFillTransparency.Value, pxbFillColor.BackColor);
            paintLabel();
        }

        private void trkCornerRadius_TextChanged(object sender, EventArgs e)
        {
            txtSize = TextRenderer.MeasureText(txbText.Text, txtFont);
            // Caps the radius at half the smaller text dimension. Example: text 60x15 allows at
            // most 7, and a larger value is pulled down to 7.
            trkCornerRadius.MaxValue = Math.Min(txtSize.Width, txtSize.Height) / 2;
            if (trkCornerRadius.Value > trkCornerRadius.MaxValue)
            {
                trkCornerRadius.Value = trkCornerRadius.MaxValue;
                trkCornerRadius.Refresh();
            }

            paintLabel();
        }

        private void trkFontSize_TextChanged(object sender, EventArgs e)
        {
            // Parses the trackbar's text as the new point size, keeping the current family and
            // style.
            txtFont = new Font(txtFont.FontFamily, (float)Convert.ToDecimal(trkFontSize.Text), txtFont.Style);
            paintLabel();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Limits the picker to PNG files under the icon folder.
            txbFile.Text = general.selectFilePath(Program.iconFolderName, "PNG files |*.png");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkShowOnMap_Click(object sender, EventArgs e)
        {
            paintLabel();
        }
        /// <summary>
        /// Each handler is attached after its control's initial Text, Value or Checked is set, so
        /// these starting values do not trigger paintLabel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeTextLabel));
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = new System.Drawing.Drawing2D.GraphicsPath();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.chkShowOnMap = new RoSwitch();
            this.btnClose = new QuaneLio.RoButton();
            this.btnSave = new QuaneLio.RoButton();
            this.pnlBorder = new QuaneLio.RoPanel();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.pxbLineColor = new System.Windows.Forms.PictureBox();
            this.trkLineWidth = new QuaneLio.RoTrackbar();
            this.trkFontSize = new QuaneLio.RoTrackbar();
            this.trkCornerRadius = new QuaneLio.RoTrackbar();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.pnlBackground = new QuaneLio.RoPanel();
            this.lblFillColor = new System.Windows.Forms.Label();
            this.pxbFillColor = new System.Windows.Forms.PictureBox();
            this.lblFillTransparency = new System.Windows.Forms.Label();
            this.trkFillTransparency = new QuaneLio.RoTrackbar();
            this.pnlFont = new QuaneLio.RoPanel();
            this.btnFont = new QuaneLio.RoButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pxbFontColor = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbText = new System.Windows.Forms.TextBox();
            this.pnlBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).BeginInit();
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFillColor)).BeginInit();
            this.pnlFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFontColor)).BeginInit();
            this.SuspendLayout();
            // 
            // txbFile
            // 
            this.txbFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFile.Location = new System.Drawing.Point(71, 281);
            this.txbFile.Name = "txbFile";
            this.txbFile.Size = new System.Drawing.Size(239, 20);
            this.txbFile.TabIndex = 207;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
            this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelectFile.Location = new System.Drawing.Point(316, 279);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
            this.btnSelectFile.TabIndex = 208;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(6, 284);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(63, 13);
            this.lblFile.TabIndex = 209;
            this.lblFile.Text = "Save to file:";
            // 
            // chkShowOnMap
            // 
            this.chkShowOnMap.BackColor = System.Drawing.SystemColors.Control;
            this.chkShowOnMap.Checked = true;
            this.chkShowOnMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowOnMap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShowOnMap.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkShowOnMap.IrisWidth = 1;
            this.chkShowOnMap.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkShowOnMap.KeyholeBorderWidth = 1;
            this.chkShowOnMap.KeyholeColor = System.Drawing.Color.White;
            this.chkShowOnMap.KeyholeGap = 1;
            this.chkShowOnMap.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkShowOnMap.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkShowOnMap.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkShowOnMap.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkShowOnMap.Location = new System.Drawing.Point(9, 134);
            this.chkShowOnMap.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkShowOnMap.Name = "chkShowOnMap";
            this.chkShowOnMap.Size = new System.Drawing.Size(164, 18);
            this.chkShowOnMap.SlideRatio = 0.7D;
            this.chkShowOnMap.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkShowOnMap.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkShowOnMap.SwitchBorderWidth = 0;
            this.chkShowOnMap.TabIndex = 213;
            this.chkShowOnMap.TemplateSwitch = null;
            this.chkShowOnMap.Text = "Show on map background";
            this.chkShowOnMap.UseVisualStyleBackColor = false;
            this.chkShowOnMap.Click += new System.EventHandler(this.chkShowOnMap_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 0;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(194, 307);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 21);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 211;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSizeFont = false;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.BackImageScale = 100F;
            this.btnSave.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSave.BorderWidth = 2;
            this.btnSave.CornerRadius = 0;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSave.FlatAppearance.BorderSize = 2;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSave.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnSave.FocussedBorderWidth = 2;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(94, 307);
            this.btnSave.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnSave.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSave.MouseOverBorderWidth = 2;
            this.btnSave.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 21);
            this.btnSave.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSave.TabIndex = 210;
            this.btnSave.TemplateButton = null;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSave.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSave.Transparency = 255;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlBorder.BorderColor = System.Drawing.Color.Gray;
            this.pnlBorder.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlBorder.BorderWidth = 2;
            this.pnlBorder.Controls.Add(this.lblLineColor);
            this.pnlBorder.Controls.Add(this.pxbLineColor);
            this.pnlBorder.Controls.Add(this.trkLineWidth);
            this.pnlBorder.Controls.Add(this.trkCornerRadius);
            this.pnlBorder.Controls.Add(this.label4);
            this.pnlBorder.Controls.Add(this.lblLineWidth);
            this.pnlBorder.CornerRadius = 9;
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlBorder.GraphPath = graphicsPath1;
            this.pnlBorder.Location = new System.Drawing.Point(7, 156);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(166, 118);
            this.pnlBorder.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlBorder.TabIndex = 206;
            this.pnlBorder.Titlebar = true;
            this.pnlBorder.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlBorder.TitlebarHeight = 22;
            this.pnlBorder.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlBorder.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlBorder.TitlebarLineWidth = 1;
            this.pnlBorder.TitlebarText = "Border";
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(41, 62);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(31, 13);
            this.lblLineColor.TabIndex = 196;
            this.lblLineColor.Text = "Color";
            // 
            // pxbLineColor
            // 
            this.pxbLineColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbLineColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbLineColor.Location = new System.Drawing.Point(81, 56);
            this.pxbLineColor.Name = "pxbLineColor";
            this.pxbLineColor.Size = new System.Drawing.Size(24, 24);
            this.pxbLineColor.TabIndex = 192;
            this.pxbLineColor.TabStop = false;
            this.pxbLineColor.Click += new System.EventHandler(this.pxbLineColor_Click);
            // 
            // trkLineWidth
            // 
            this.trkLineWidth.BackColor = System.Drawing.Color.FloralWhite;
            this.trkLineWidth.BarBorder = true;
            this.trkLineWidth.BarBorderColor = System.Drawing.Color.CornflowerBlue;
            this.trkLineWidth.BarColor = System.Drawing.Color.LightSteelBlue;
            this.trkLineWidth.BarColorEnd = System.Drawing.Color.Red;
            this.trkLineWidth.BarColorStart = System.Drawing.Color.Transparent;
            this.trkLineWidth.EllipseProportion = 60;
            this.trkLineWidth.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.trkLineWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trkLineWidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.trkLineWidth.GradientBarColor = false;
            this.trkLineWidth.HoverBorderColor = System.Drawing.Color.Red;
            this.trkLineWidth.Location = new System.Drawing.Point(77, 26);
            this.trkLineWidth.MaxValue = 12;
            this.trkLineWidth.MinValue = 0;
            this.trkLineWidth.MouseWheelStep = 1;
            this.trkLineWidth.Name = "trkLineWidth";
            this.trkLineWidth.Size = new System.Drawing.Size(74, 24);
            this.trkLineWidth.SliderColor = System.Drawing.Color.SteelBlue;
            this.trkLineWidth.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkLineWidth.TabIndex = 199;
            this.trkLineWidth.TemplateTrackbar = this.trkFontSize;
            this.trkLineWidth.Text = "4";
            this.trkLineWidth.TickMarkColor = System.Drawing.Color.Black;
            this.trkLineWidth.TickMarkInterval = 1;
            this.trkLineWidth.TickMarks = false;
            this.trkLineWidth.UseVisualStyleBackColor = false;
            this.trkLineWidth.Value = 4;
            this.trkLineWidth.WriteValueText = true;
            this.trkLineWidth.TextChanged += new System.EventHandler(this.trkLineWidth_TextChanged);
            // 
            // trkFontSize
            // 
            this.trkFontSize.BarBorder = true;
            this.trkFontSize.BarBorderColor = System.Drawing.Color.CornflowerBlue;
            this.trkFontSize.BarColor = System.Drawing.Color.LightSteelBlue;
            this.trkFontSize.BarColorEnd = System.Drawing.Color.Red;
            this.trkFontSize.BarColorStart = System.Drawing.Color.Blue;
            this.trkFontSize.EllipseProportion = 60;
            this.trkFontSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trkFontSize.GradientBarColor = false;
            this.trkFontSize.HoverBorderColor = System.Drawing.Color.Red;
            this.trkFontSize.Location = new System.Drawing.Point(66, 119);
            this.trkFontSize.MaxValue = 20;
            this.trkFontSize.MinValue = 6;
            this.trkFontSize.MouseWheelStep = 1;
            this.trkFontSize.Name = "trkFontSize";
            this.trkFontSize.Size = new System.Drawing.Size(75, 24);
            this.trkFontSize.SliderColor = System.Drawing.Color.SteelBlue;
            this.trkFontSize.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkFontSize.TabIndex = 7;
            this.trkFontSize.TemplateTrackbar = null;
            this.trkFontSize.Text = "9";
            this.trkFontSize.TickMarkColor = System.Drawing.Color.Black;
            this.trkFontSize.TickMarkInterval = 1;
            this.trkFontSize.TickMarks = false;
            this.trkFontSize.Value = 9;
            this.trkFontSize.WriteValueText = true;
            this.trkFontSize.TextChanged += new System.EventHandler(this.trkFontSize_TextChanged);
            // 
            // trkCornerRadius
            // 
            this.trkCornerRadius.BackColor = System.Drawing.Color.FloralWhite;
            this.trkCornerRadius.BarBorder = true;
            this.trkCornerRadius.BarBorderColor = System.Drawing.Color.CornflowerBlue;
            this.trkCornerRadius.BarColor = System.Drawing.Color.LightSteelBlue;
            this.trkCornerRadius.BarColorEnd = System.Drawing.Color.Red;
            this.trkCornerRadius.BarColorStart = System.Drawing.Color.Blue;
            this.trkCornerRadius.EllipseProportion = 60;
            this.trkCornerRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trkCornerRadius.ForeColor = System.Drawing.SystemColors.ControlText;
            this.trkCornerRadius.GradientBarColor = false;
            this.trkCornerRadius.HoverBorderColor = System.Drawing.Color.Red;
            this.trkCornerRadius.Location = new System.Drawing.Point(76, 86);
            this.trkCornerRadius.MaxValue = 21;
            this.trkCornerRadius.MinValue = 1;
            this.trkCornerRadius.MouseWheelStep = 1;
            this.trkCornerRadius.Name = "trkCornerRadius";
            this.trkCornerRadius.Size = new System.Drawing.Size(75, 24);
            this.trkCornerRadius.SliderColor = System.Drawing.Color.SteelBlue;
            this.trkCornerRadius.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkCornerRadius.TabIndex = 200;
            this.trkCornerRadius.TemplateTrackbar = this.trkFontSize;
            this.trkCornerRadius.Text = "5";
            this.trkCornerRadius.TickMarkColor = System.Drawing.Color.Black;
            this.trkCornerRadius.TickMarkInterval = 1;
            this.trkCornerRadius.TickMarks = false;
            this.trkCornerRadius.UseVisualStyleBackColor = false;
            this.trkCornerRadius.Value = 5;
            this.trkCornerRadius.WriteValueText = true;
            this.trkCornerRadius.TextChanged += new System.EventHandler(this.trkCornerRadius_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 203;
            this.label4.Text = "Corner radius";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(44, 32);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(35, 13);
            this.lblLineWidth.TabIndex = 195;
            this.lblLineWidth.Text = "Width";
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlBackground.BorderColor = System.Drawing.Color.Gray;
            this.pnlBackground.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlBackground.BorderWidth = 2;
            this.pnlBackground.Controls.Add(this.lblFillColor);
            this.pnlBackground.Controls.Add(this.pxbFillColor);
            this.pnlBackground.Controls.Add(this.lblFillTransparency);
            this.pnlBackground.Controls.Add(this.trkFillTransparency);
            this.pnlBackground.CornerRadius = 9;
            graphicsPath2.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlBackground.GraphPath = graphicsPath2;
            this.pnlBackground.Location = new System.Drawing.Point(193, 189);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(174, 85);
            this.pnlBackground.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlBackground.TabIndex = 206;
            this.pnlBackground.Titlebar = true;
            this.pnlBackground.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlBackground.TitlebarHeight = 22;
            this.pnlBackground.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlBackground.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlBackground.TitlebarLineWidth = 1;
            this.pnlBackground.TitlebarText = "Background";
            // 
            // lblFillColor
            // 
            this.lblFillColor.AutoSize = true;
            this.lblFillColor.Location = new System.Drawing.Point(10, 30);
            this.lblFillColor.Name = "lblFillColor";
            this.lblFillColor.Size = new System.Drawing.Size(31, 13);
            this.lblFillColor.TabIndex = 194;
            this.lblFillColor.Text = "Color";
            // 
            // pxbFillColor
            // 
            this.pxbFillColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbFillColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbFillColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbFillColor.Location = new System.Drawing.Point(47, 27);
            this.pxbFillColor.Name = "pxbFillColor";
            this.pxbFillColor.Size = new System.Drawing.Size(24, 24);
            this.pxbFillColor.TabIndex = 193;
            this.pxbFillColor.TabStop = false;
            this.pxbFillColor.Click += new System.EventHandler(this.pxbFillColor_Click);
            // 
            // lblFillTransparency
            // 
            this.lblFillTransparency.AutoSize = true;
            this.lblFillTransparency.Location = new System.Drawing.Point(6, 59);
            this.lblFillTransparency.Name = "lblFillTransparency";
            this.lblFillTransparency.Size = new System.Drawing.Size(72, 13);
            this.lblFillTransparency.TabIndex = 197;
            this.lblFillTransparency.Text = "Transparency";
            // 
            // trkFillTransparency
            // 
            this.trkFillTransparency.BackColor = System.Drawing.Color.FloralWhite;
            this.trkFillTransparency.BarBorder = true;
            this.trkFillTransparency.BarBorderColor = System.Drawing.Color.CornflowerBlue;
            this.trkFillTransparency.BarColor = System.Drawing.Color.LightSteelBlue;
            this.trkFillTransparency.BarColorEnd = System.Drawing.Color.Red;
            this.trkFillTransparency.BarColorStart = System.Drawing.Color.Transparent;
            this.trkFillTransparency.EllipseProportion = 60;
            this.trkFillTransparency.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.trkFillTransparency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trkFillTransparency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.trkFillTransparency.GradientBarColor = false;
            this.trkFillTransparency.HoverBorderColor = System.Drawing.Color.Red;
            this.trkFillTransparency.Location = new System.Drawing.Point(84, 54);
            this.trkFillTransparency.MaxValue = 255;
            this.trkFillTransparency.MinValue = 0;
            this.trkFillTransparency.MouseWheelStep = 15;
            this.trkFillTransparency.Name = "trkFillTransparency";
            this.trkFillTransparency.Size = new System.Drawing.Size(74, 24);
            this.trkFillTransparency.SliderColor = System.Drawing.Color.SteelBlue;
            this.trkFillTransparency.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkFillTransparency.TabIndex = 198;
            this.trkFillTransparency.TemplateTrackbar = this.trkFontSize;
            this.trkFillTransparency.Text = "255";
            this.trkFillTransparency.TickMarkColor = System.Drawing.Color.Black;
            this.trkFillTransparency.TickMarkInterval = 30;
            this.trkFillTransparency.TickMarks = false;
            this.trkFillTransparency.UseVisualStyleBackColor = false;
            this.trkFillTransparency.Value = 255;
            this.trkFillTransparency.WriteValueText = true;
            this.trkFillTransparency.TextChanged += new System.EventHandler(this.trkFillTransparency_TextChanged);
            this.trkFillTransparency.Click += new System.EventHandler(this.trkFillTransparency_Click);
            // 
            // pnlFont
            // 
            this.pnlFont.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlFont.BorderColor = System.Drawing.Color.Gray;
            this.pnlFont.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlFont.BorderWidth = 2;
            this.pnlFont.Controls.Add(this.btnFont);
            this.pnlFont.Controls.Add(this.label3);
            this.pnlFont.Controls.Add(this.trkFontSize);
            this.pnlFont.Controls.Add(this.pxbFontColor);
            this.pnlFont.Controls.Add(this.label2);
            this.pnlFont.Controls.Add(this.txbText);
            this.pnlFont.CornerRadius = 9;
            graphicsPath3.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlFont.GraphPath = graphicsPath3;
            this.pnlFont.Location = new System.Drawing.Point(193, 7);
            this.pnlFont.Name = "pnlFont";
            this.pnlFont.Size = new System.Drawing.Size(174, 176);
            this.pnlFont.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlFont.TabIndex = 205;
            this.pnlFont.Titlebar = true;
            this.pnlFont.TitlebarBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlFont.TitlebarHeight = 22;
            this.pnlFont.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlFont.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlFont.TitlebarLineWidth = 1;
            this.pnlFont.TitlebarText = "Text";
            // 
            // btnFont
            // 
            this.btnFont.AutoSizeFont = false;
            this.btnFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnFont.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFont.BackImageScale = 100F;
            this.btnFont.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnFont.BorderWidth = 2;
            this.btnFont.CornerRadius = 8;
            this.btnFont.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFont.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnFont.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnFont.FocussedBorderWidth = 2;
            this.btnFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFont.ForeColor = System.Drawing.Color.White;
            this.btnFont.Location = new System.Drawing.Point(50, 96);
            this.btnFont.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnFont.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnFont.MouseOverBorderWidth = 2;
            this.btnFont.MouseOverForeColor = System.Drawing.Color.White;
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(76, 20);
            this.btnFont.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnFont.TabIndex = 5;
            this.btnFont.TemplateButton = null;
            this.btnFont.Text = "Font";
            this.btnFont.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnFont.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnFont.Transparency = 255;
            this.btnFont.UseVisualStyleBackColor = false;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 202;
            this.label3.Text = "Color";
            // 
            // pxbFontColor
            // 
            this.pxbFontColor.BackColor = System.Drawing.Color.Transparent;
            this.pxbFontColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pxbFontColor.Location = new System.Drawing.Point(73, 147);
            this.pxbFontColor.Name = "pxbFontColor";
            this.pxbFontColor.Size = new System.Drawing.Size(24, 24);
            this.pxbFontColor.TabIndex = 201;
            this.pxbFontColor.TabStop = false;
            this.pxbFontColor.Click += new System.EventHandler(this.pxbFontColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Size";
            // 
            // txbText
            // 
            this.txbText.Location = new System.Drawing.Point(8, 29);
            this.txbText.Multiline = true;
            this.txbText.Name = "txbText";
            this.txbText.Size = new System.Drawing.Size(155, 61);
            this.txbText.TabIndex = 1;
            this.txbText.TextChanged += new System.EventHandler(this.txbText_TextChanged);
            // 
            // MakeTextLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 336);
            this.Controls.Add(this.chkShowOnMap);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.txbFile);
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.pnlFont);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 375);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(393, 375);
            this.Name = "MakeTextLabel";
            this.Text = "Make text label";
            this.Shown += new System.EventHandler(this.MakeTextLabel_Shown);
            this.pnlBorder.ResumeLayout(false);
            this.pnlBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbLineColor)).EndInit();
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFillColor)).EndInit();
            this.pnlFont.ResumeLayout(false);
            this.pnlFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFontColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Releases the designer's component container, if one was created, then lets the form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
