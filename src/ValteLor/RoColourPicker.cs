/*
 * Runs a colour selection dialog. A palette of 18 by 18 swatches is drawn into a bitmap, and an
 * opacity slider, three RGB sliders with matching text boxes, and an HTML hex box all edit the
 * same colour. The four ARGB text boxes hold the working state: each handler copies its input into
 * them and then rebuilds the base colour, the final colour and the hex string from their text.
 * Each TextChanged handler acts only while its own control has focus, so text written by another
 * handler does not start a second update. The caller passes the starting colour to the
 * constructor, shows the form, and reads NewFinalColor once OK, Cancel or a double-click closes
 * it.
 */
using velmelix;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Device.Location;
using testForms;
using QuaneLio;

namespace ValteLor
{
    public partial class RoColourPicker : Form
    {
        #region attributes

        /// <summary>
        /// Colour passed in by the caller. Cancel returns it, and clicking the old-colour box
        /// restores every field from it.
        /// </summary>
        Color oldColor;
        /// <summary>
        /// When false, setOldColors fixes the alpha at 255 and hides the opacity controls, and the
        /// manual switch never shows the transparency box.
        /// </summary>
        bool allowTransparency;
        /// <summary>
        /// Palette bitmap: 18 columns and 18 rows of 15-pixel blocks, which is exactly 270 by 270.
        /// </summary>
        Bitmap nb = new Bitmap(270, 270);
        /// <summary>
        /// Drawing surface on the palette bitmap. drawAllColours sets it and drawColourRow uses it,
        /// so drawAllColours must run before any row is drawn.
        /// </summary>
        Graphics g;
        /// <summary>
        /// Edge length in pixels of one palette swatch. 18 times 15 matches the 270-pixel bitmap.
        /// </summary>
        int blockSize = 15;
        /// <summary>
        /// Selected colour without alpha, shown in the narrow preview box and used as the end
        /// colour of the opacity slider.
        /// </summary>
        public Color NewBaseColor { get; set; }
        /// <summary>
        /// Selected colour including alpha. OK and Cancel set this before closing, and the caller
        /// reads it as the result.
        /// </summary>
        public Color NewFinalColor { get; set; }
        /// <summary>
        /// Hex text in #AARRGGBB form when built from the fields. It is an empty string if any
        /// field is invalid, or the raw typed text when the HTML box is edited directly.
        /// </summary>
        public string NewHTMLColor { get; set; }
        /// <summary>
        /// Amount the Up and Down arrow keys add to or subtract from a component box.
        /// </summary>
        int upDownStep = 10;

        #endregion

        #region constructor and basic methods

        /// <summary>
        /// This class shows a color selection form
        /// </summary>
        /// <param name="p_oldColour">The current color</param>
        /// <param name="p_allowTransparency">Whether the color should have transparency or not</param>
        /// <param name="p_showToolTips">Display information tooltips</param>
        public RoColourPicker(Color p_oldColour, bool p_allowTransparency, bool p_showToolTips)
        {
            // The controls must exist before the wheel handlers below are attached to them and
            // before any field is filled.
            InitializeComponent();

            // Attach a mouse wheel event - <technique>we use lambda methods to attach and call the proper mouseWheel() method </technique>.

            this.txbTransparency.MouseWheel += new MouseEventHandler(
                (object sender, System.Windows.Forms.MouseEventArgs e) =>
                {
                    // Each lambda passes its text box and its paired trackbar, so one mouseWheel
                    // method can serve all four components.
                    mouseWheel(sender, e, this.txbTransparency, this.trkOpacity);
                }
            );
            this.txbRed.MouseWheel += new MouseEventHandler(
                (object sender, System.Windows.Forms.MouseEventArgs e) =>
                {
                    mouseWheel(sender, e, this.txbRed, this.trkRed);
                }
            );
            this.txbGreen.MouseWheel += new MouseEventHandler(
                (object sender, System.Windows.Forms.MouseEventArgs e) =>
                {
                    mouseWheel(sender, e, this.txbGreen, this.trkGreen);
                }
            );
            this.txbBlue.MouseWheel += new MouseEventHandler(
                (object sender, System.Windows.Forms.MouseEventArgs e) =>
                {
                    mouseWheel(sender, e, this.txbBlue, this.trkBlue);
                }
            );

            // Both preview boxes start with the old colour until setOldColors fills the fields.
            this.oldColor = p_oldColour;
            this.pxbOldColour.BackColor = oldColor;
            this.pxbFinalColour.BackColor = oldColor;
            this.trkOpacity.BarColorEnd = oldColor;
            // Must be set before setOldColors, which reads it to choose between the old alpha and
            // a fixed 255.
            this.allowTransparency = p_allowTransparency;

            this.pxbColours.BackgroundImage = new Bitmap(300, 300);
            // Replaces the background image set on the line above with the 270 by 270 palette.
            this.drawAllColours();
            // Fills the text boxes from the old colour. The next lines read those boxes, so this
            // call must come first.
            setOldColors();
            // Rebuilt from the text boxes rather than taken from oldColor, so it has no alpha.
            NewBaseColor = makeColorFromRgb(txbRed.Text, txbGreen.Text, txbBlue.Text);
            this.pxbNewBaseColor.BackColor = NewBaseColor;
            // For example, with opacity 255 and RGB 18, 52, 86 this gives "#FF123456".
            NewHTMLColor = this.makeHTMLColorFromArgb(
                this.txbTransparency.Text,
                this.txbRed.Text,
                this.txbGreen.Text,
                this.txbBlue.Text);
            this.txbHtml.Text = NewHTMLColor;
        }

        /// <summary>
        /// Copies the old colour into the preview boxes, the text boxes and the sliders. It is used
        /// on construction and when the old-colour box is clicked.
        /// </summary>
        private void setOldColors()
        {
            this.pxbNewBaseColor.BackColor = oldColor;
            this.pxbFinalColour.BackColor = oldColor;

            // Without transparency the alpha is forced to 255 even if the old colour had a lower
            // one.
            if (allowTransparency)
            {
                txbTransparency.Text = oldColor.A.ToString();
            }
            else
            {
                this.txbTransparency.Text = "255";
                this.lblTransparency.Visible = false;
                this.txbTransparency.Visible = false;
                this.trkOpacity.Visible = false;
            }
            // Each trackbar is set from the text just written, and Refresh repaints it
            // immediately.
            this.trkOpacity.Value = Convert.ToInt32(this.txbTransparency.Text);
            this.trkOpacity.Refresh();

            this.txbRed.Text = oldColor.R.ToString();
            this.trkRed.Value = Convert.ToInt32(txbRed.Text);
            this.trkRed.Refresh();

            this.txbGreen.Text = oldColor.G.ToString();
            this.trkGreen.Value = Convert.ToInt32(txbGreen.Text);
            this.trkGreen.Refresh();

            this.txbBlue.Text = oldColor.B.ToString();
            this.trkBlue.Value = Convert.ToInt32(txbBlue.Text);
            this.trkBlue.Refresh();
        }

        #endregion

        #region Button redefinitions

        /// <summary>
        /// Takes the final preview box's colour as the result, since every edit path keeps that box
        /// current.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.NewFinalColor = this.pxbFinalColour.BackColor;
            this.Close();
        }

        /// <summary>
        /// Discards all edits and returns the colour the form was opened with.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.NewFinalColor = this.oldColor;
            this.Close();
        }

        #endregion

        #region Color Selection events and methods

        /// <summary>
        /// Draws 18 rows of gradients into the palette bitmap and then makes it the picker's
        /// background image.
        /// </summary>
        private void drawAllColours()
        {
            // The field keeps this surface, so drawColourRow can draw without being passed it.
            g = Graphics.FromImage(nb as Image);

            // Arguments are the row, the start R, G and B, and the per-column step for each. Row 0
            // runs grey from 0 to 15 times 17, which is 255. Every row stays within 0 to 255 at
            // column 17; for example, row 7 ends at 34 + 13 × 17 = 255 red, 255 green and 170
            // blue.
            this.drawColourRow(0, 0, 0, 0, 15, 15, 15);
            this.drawColourRow(1, 34, 0, 0, 13, 0, 0);
            this.drawColourRow(2, 0, 34, 0, 0, 13, 0);
            this.drawColourRow(3, 0, 0, 34, 0, 0, 13);
            this.drawColourRow(4, 0, 0, 0, 15, 15, 0);
            this.drawColourRow(5, 0, 0, 0, 0, 15, 15);
            this.drawColourRow(6, 0, 0, 0, 15, 0, 15);
            this.drawColourRow(7, 34, 0, 0, 13, 15, 10);
            this.drawColourRow(8, 68, 0, 0, 11, 15, 15);
            this.drawColourRow(9, 0, 34, 0, 10, 13, 15);
            this.drawColourRow(10, 0, 68, 0, 15, 11, 10);
            this.drawColourRow(11, 0, 0, 34, 10, 10, 13);
            this.drawColourRow(12, 0, 0, 68, 15, 10, 11);
            // Negative steps make falling ramps. In row 13, blue falls from 255 by 15 per column
            // to 0 at column 17 while green rises from 34 to 204.
            this.drawColourRow(13, 64, 34, 255, 0, 10, -15);
            this.drawColourRow(14, 255, 64, 128, -15, 0, 0);
            this.drawColourRow(15, 128, 255, 34, 0, -15, 10);
            this.drawColourRow(16, 0, 128, 255, 15, 0, -15);
            this.drawColourRow(17, 255, 68, 128, -15, 11, 0);

            // Assigned after drawing so the box shows the finished palette.
            this.pxbColours.BackgroundImage = nb;
        }

        /// <summary>
        /// Fills 18 blocks across one row, with each component moving linearly from its start value
        /// by its step per column.
        /// </summary>
        private void drawColourRow(
            int p_rowNr, int p_startR, int p_startG, int p_startB, int p_stepR, int p_stepG, int p_stepB)
        {
            int currR;
            int currG;
            int currB;

            // Color.FromArgb throws outside 0 to 255, so the start values and steps passed in must
            // keep column 17 within range.
            for (int i = 0; i < 18; i++)
            {
                currR = p_startR + i * p_stepR;
                currG = p_startG + i * p_stepG;
                currB = p_startB + i * p_stepB;

                // Block i of row n covers x from i × 15 and y from n × 15.
                g.FillRectangle(
                    new SolidBrush(Color.FromArgb(currR, currG, currB)),
                    new Rectangle(i * blockSize, p_rowNr * blockSize, blockSize, blockSize));
            }
        }

        /// <summary>
        /// Picks an opaque palette colour and pushes it into every field, slider and preview.
        /// </summary>
        private void pxbColours_MouseClick(object sender, MouseEventArgs e)
        {
            Bitmap bt = (Bitmap)pxbColours.BackgroundImage;

            // The palette is drawn zoomed into the box, which the form's font scaling can make
            // larger than the 270 by 270 bitmap, so mouse coordinates are scaled to the bitmap.
            this.NewBaseColor = bt.GetPixel(Math.Min(e.X * bt.Width / pxbColours.ClientSize.Width, bt.Width - 1), Math.Min(e.Y * bt.Height / pxbColours.ClientSize.Height, bt.Height - 1));
            this.pxbNewBaseColor.BackColor = NewBaseColor;
            this.NewFinalColor = NewBaseColor;
            this.pxbFinalColour.BackColor = NewFinalColor;

            // A palette pick always resets the alpha to fully opaque.
            this.txbTransparency.Text = "255";
            this.txbRed.Text = NewFinalColor.R.ToString();
            this.txbGreen.Text = NewFinalColor.G.ToString();
            this.txbBlue.Text = NewFinalColor.B.ToString();

            // Trackbar values are parsed back from the boxes just filled, so both always show the
            // same numbers.
            this.trkOpacity.Value = 255;
            this.trkOpacity.BarColorEnd = NewBaseColor;
            this.trkOpacity.Refresh();
            this.trkRed.Value = Convert.ToInt32(this.txbRed.Text);
            this.trkRed.Refresh();
            this.trkGreen.Value = Convert.ToInt32(this.txbGreen.Text);
            this.trkGreen.Refresh();
            this.trkBlue.Value = Convert.ToInt32(this.txbBlue.Text);
            this.trkBlue.Refresh();

            // Rebuilt from the boxes, so a pick always gives an "#FF" prefix.
            this.NewHTMLColor = this.makeHTMLColorFromArgb(txbTransparency.Text, txbRed.Text, txbGreen.Text, txbBlue.Text);
            this.txbHtml.Text = NewHTMLColor;
        }

        /// <summary>
        /// Takes the palette colour as the final, opaque result and closes the form straight away.
        /// </summary>
        private void pxbColours_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Bitmap bt = (Bitmap)pxbColours.BackgroundImage;

            this.NewBaseColor = bt.GetPixel(Math.Min(e.X * bt.Width / pxbColours.ClientSize.Width, bt.Width - 1), Math.Min(e.Y * bt.Height / pxbColours.ClientSize.Height, bt.Height - 1));
            this.NewFinalColor = NewBaseColor;
            this.pxbFinalColour.BackColor = NewFinalColor;

            this.txbTransparency.Text = "255";
            this.txbRed.Text = NewFinalColor.R.ToString();
            this.txbGreen.Text = NewFinalColor.G.ToString();
            this.txbBlue.Text = NewFinalColor.B.ToString();

            NewHTMLColor = this.makeHTMLColorFromArgb(
                this.txbTransparency.Text,
                this.txbRed.Text,
                this.txbGreen.Text,
                this.txbBlue.Text);

            // NewFinalColor already holds the picked colour, so the caller receives it just as it
            // would after OK.
            this.Close();
        }

        #endregion

        #region color field controls

        /// <summary>
        /// Wired to the switch's Click event. It shows or hides the manual entry fields and resizes
        /// the form to match.
        /// </summary>
        private void chkManual_CheckedChanged(object sender, EventArgs e)
        {
            this.lblRed.Visible = this.chkManual.Checked;
            this.lblGreen.Visible = this.chkManual.Checked;
            this.lblBlue.Visible = this.chkManual.Checked;
            this.lblHtml.Visible = this.chkManual.Checked;
            // The transparency box stays hidden whenever transparency is not allowed, even in
            // manual mode.
            this.txbTransparency.Visible = this.chkManual.Checked && this.allowTransparency;
            this.txbRed.Visible = this.chkManual.Checked;
            this.txbGreen.Visible = this.chkManual.Checked;
            this.txbBlue.Visible = this.chkManual.Checked;
            this.txbHtml.Visible = this.chkManual.Checked;

            // Title-bar height, added to the client positions below to give the full form height.
            int h = velmelix.general.getFormTitleBarHeight(this);

            if (this.chkManual.Checked)
            {
                // Extends the form 8 pixels past the HTML box's bottom edge, so every row is
                // visible.
                this.Height = txbHtml.Bottom + h + 8;
            }
            else
            {
                // Cuts the form off at the red slider's top edge. The RGB rows lie below it, so
                // only the palette, the opacity row and the buttons remain.
                this.Height = trkRed.Top + h;
            }
        }

        /// <summary>
        /// Applies a typed alpha value to the final colour, the hex text and the opacity slider.
        /// </summary>
        private void txbTransparency_TextChanged(object sender, EventArgs e)
        {
            // Acts only while this box has focus, so text written here by the opacity slider or
            // the HTML box does not trigger a second update.
            if (this.txbTransparency.Focused)
            {
                this.NewFinalColor = makeColorFromArgb(txbTransparency.Text, txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;

                // A non-numeric entry leaves the slider where it was, while the colour helpers
                // fall back to black.
                int i = 0;
                if (Int32.TryParse(txbTransparency.Text, out i))
                {
                    this.trkOpacity.Value = i;
                    this.trkOpacity.Refresh();
                }
            }
        }

        /// <summary>
        /// Rebuilds the final colour, base colour and hex text from all four boxes after a typed
        /// red change.
        /// </summary>
        private void txbRed_TextChanged(object sender, EventArgs e)
        {
            // The red slider handler also writes this box, but the slider has focus at that time,
            // so this handler skips it.
            if (this.txbRed.Focused)
            {
                this.NewFinalColor = makeColorFromArgb(txbTransparency.Text, txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                // The base colour ignores alpha and feeds both the narrow preview box and the
                // opacity slider's end colour.
                this.NewBaseColor = makeColorFromRgb(txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                // The opacity slider's gradient ends at the current opaque colour, so it must be
                // repainted after any RGB change.
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();

                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;

                // The slider follows only numeric text, and out-of-range numbers are passed to it
                // as they are.
                int i = 0;
                if (Int32.TryParse(txbRed.Text, out i))
                {
                    this.trkRed.Value = i;
                    this.trkRed.Refresh();
                }
            }
        }

        /// <summary>
        /// Same flow as the red handler, applied to the green box and slider.
        /// </summary>
        private void txbGreen_TextChanged(object sender, EventArgs e)
        {
            if (this.txbGreen.Focused)
            {
                this.NewFinalColor = makeColorFromArgb(txbTransparency.Text, txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                this.NewBaseColor = makeColorFromRgb(txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();

                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;

                int i = 0;
                if (Int32.TryParse(txbGreen.Text, out i))
                {
                    this.trkGreen.Value = i;
                    this.trkGreen.Refresh();
                }
            }
        }

        /// <summary>
        /// Same flow as the red handler, applied to the blue box and slider.
        /// </summary>
        private void txbBlue_TextChanged(object sender, EventArgs e)
        {
            if (this.txbBlue.Focused)
            {
                this.NewFinalColor = makeColorFromArgb(txbTransparency.Text, txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                this.NewBaseColor = makeColorFromRgb(txbRed.Text, txbGreen.Text, txbBlue.Text);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();

                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;

                int i = 0;
                if (Int32.TryParse(txbBlue.Text, out i))
                {
                    this.trkBlue.Value = i;
                    this.trkBlue.Refresh();
                }
            }
        }

        /// <summary>
        /// Parses the typed hex code and spreads it into the four boxes and sliders.
        /// </summary>
        private void txbHtml_TextChanged(object sender, EventArgs e)
        {
            // The boxes written below do not have focus, so their own handlers do not overwrite
            // this box while the user types.
            if (this.txbHtml.Focused)
            {
                this.NewHTMLColor = this.txbHtml.Text;
                // Incomplete or invalid hex, such as "#12", gives black, so the fields show 0, 0,
                // 0 until the code is valid.
                this.NewBaseColor = makeColorFromHTML(this.txbHtml.Text, Color.Black, false);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                // A 6-digit or 3-digit code has no alpha part and so comes back opaque, which sets
                // the transparency box to 255.
                this.NewFinalColor = makeColorFromHTML(this.txbHtml.Text, Color.Black, true);
                this.pxbFinalColour.BackColor = NewFinalColor;

                // Each box is filled from the final colour, whose components always lie between 0
                // and 255.
                this.txbTransparency.Text = NewFinalColor.A.ToString();
                this.txbRed.Text = NewFinalColor.R.ToString();
                this.txbGreen.Text = NewFinalColor.G.ToString();
                this.txbBlue.Text = NewFinalColor.B.ToString();

                // Each parse always succeeds here, because the boxes were just filled from byte
                // values.
                int i = 0;
                if (Int32.TryParse(txbTransparency.Text, out i))
                {
                    this.trkOpacity.Value = i;
                    this.trkOpacity.Refresh();
                }
                if (Int32.TryParse(txbRed.Text, out i))
                {
                    this.trkRed.Value = i;
                    this.trkRed.Refresh();
                }
                if (Int32.TryParse(txbGreen.Text, out i))
                {
                    this.trkGreen.Value = i;
                    this.trkGreen.Refresh();
                }
                if (Int32.TryParse(txbBlue.Text, out i))
                {
                    this.trkBlue.Value = i;
                    this.trkBlue.Refresh();
                }

                // Repainted once at the end so the gradient matches the parsed base colour.
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();
            }
        }

        /// <summary>
        /// Returns a colour from four decimal strings. Any non-numeric or out-of-range part gives
        /// opaque black; for example, an alpha of "300" gives black.
        /// </summary>
        private Color makeColorFromArgb(string p_Trans, string p_R, string p_G, string p_B)
        {
            int i;
            Color tmpCol = Color.Black;

            // TryParse only checks that each part is numeric; the parsed value is thrown away and
            // the string is converted again below.
            if (
                int.TryParse(p_Trans, out i)
                && int.TryParse(p_R, out i)
                && int.TryParse(p_G, out i)
                && int.TryParse(p_B, out i)
            )
            {
                int trans = Convert.ToInt32(p_Trans);
                int r = Convert.ToInt32(p_R);
                int g = Convert.ToInt32(p_G);
                int b = Convert.ToInt32(p_B);
                // Every component is checked before Color.FromArgb, which would throw on a value
                // outside 0 to 255.
                if (trans >= 0 && trans <= 255 && r >= 0 && r <= 255 && g >= 0 && g <= 255 && b >= 0 && b <= 255)
                {
                    tmpCol = Color.FromArgb(trans, r, g, b);
                }
            }
            return tmpCol;
        }

        /// <summary>
        /// Same as makeColorFromArgb but always opaque; invalid input also gives black.
        /// </summary>
        private Color makeColorFromRgb(string p_R, string p_G, string p_B)
        {
            int i;
            Color tmpCol = Color.Black;

            if (
                int.TryParse(p_R, out i)
                && int.TryParse(p_G, out i)
                && int.TryParse(p_B, out i)
            )
            {
                int r = Convert.ToInt32(p_R);
                int g = Convert.ToInt32(p_G);
                int b = Convert.ToInt32(p_B);
                if (r >= 0 && r <= 255 && g >= 0 && g <= 255 && b >= 0 && b <= 255)
                {
                    tmpCol = Color.FromArgb(r, g, b);
                }
            }
            return tmpCol;
        }

        /// <summary>
        /// Formats four decimal strings as "#AARRGGBB" in upper-case hex, or returns an empty
        /// string if any part is invalid or outside 0 to 255.
        /// </summary>
        private string makeHTMLColorFromArgb(string p_Trans, string p_R, string p_G, string p_B)
        {
            int i;
            string htmlCol = "";

            if (
                int.TryParse(p_Trans, out i)
                && int.TryParse(p_R, out i)
                && int.TryParse(p_G, out i)
                && int.TryParse(p_B, out i)
            )
            {
                int trans = Convert.ToInt32(p_Trans);
                int r = Convert.ToInt32(p_R);
                int g = Convert.ToInt32(p_G);
                int b = Convert.ToInt32(p_B);
                if (trans >= 0 && trans <= 255 && r >= 0 && r <= 255 && g >= 0 && g <= 255 && b >= 0 && b <= 255)
                {
                    // X2 pads each value to two digits. For example, alpha 255 and RGB 18, 52, 86
                    // become "#FF123456".
                    htmlCol = "#"
                        + trans.ToString("X2")
                        + r.ToString("X2")
                        + g.ToString("X2")
                        + b.ToString("X2");
                }
            }
            return htmlCol;
        }

        /// <summary>
        /// Parses a hex colour of 3, 6 or 8 digits, with or without a leading '#'. Null, empty or
        /// malformed input returns the given default.
        /// </summary>
        public static Color makeColorFromHTML(string p_colorString, Color p_defaultColor, bool p_withTransparency)
        {
            // Overwritten on every path that reaches the end.
            Color newColor = p_defaultColor;

            // Checked first, because the prefix test below reads the first character.
            if (string.IsNullOrEmpty(p_colorString)) { return p_defaultColor; }

            //allow input without the # prefix
            if (p_colorString.Substring(0, 1) != "#") { p_colorString = "#" + p_colorString; }

            //check against regex
            if (!Regex.Match(p_colorString, "^#([0-9a-fA-F]{3}|[0-9a-fA-F]{6}|[0-9a-fA-F]{8})$").Success)
            {
                // Four-digit and other lengths are rejected here, so the parsing below only sees
                // 3, 6 or 8 hex digits.
                return p_defaultColor;
            }


            //now get the color
            p_colorString = p_colorString.Replace("#", "");
            // Stays opaque unless an 8-digit code supplies the alpha.
            int a = 255;
            // Tells the end of the method whether an alpha was actually present, so 6-digit codes
            // stay opaque even when transparency is requested.
            bool hasAlpha = false;

            // For example, "abc" expands to "aabbcc" and is then read as 170, 187, 204.
            if (p_colorString.Length == 3)
            { //short form, each digit is doubled
                p_colorString = new string(new[] {
                    p_colorString[0], p_colorString[0],
                    p_colorString[1], p_colorString[1],
                    p_colorString[2], p_colorString[2] });
            }
            // In 8 digits the first pair is the alpha; for example, "80FF0000" gives alpha 128,
            // and the remaining "FF0000" is read as RGB.
            if (p_colorString.Length == 8)
            { //hex code contains transparency
                hasAlpha = true;
                a = int.Parse(p_colorString.Substring(0, 2),
                    System.Globalization.NumberStyles.HexNumber);
                p_colorString = p_colorString.Substring(2);
            }
            // At this point the string always holds exactly 6 hex digits, so each pair can be
            // parsed without checks.
            int r = int.Parse(p_colorString.Substring(0, 2),
                System.Globalization.NumberStyles.HexNumber);
            int g = int.Parse(p_colorString.Substring(2, 2),
                System.Globalization.NumberStyles.HexNumber);
            int b = int.Parse(p_colorString.Substring(4, 2),
                System.Globalization.NumberStyles.HexNumber);

            // Without the flag, an 8-digit code still loses its alpha and the result is opaque.
            if (p_withTransparency & hasAlpha)
            {
                newColor = Color.FromArgb(a, r, g, b);
            }
            else
            {
                newColor = Color.FromArgb(r, g, b);
            }

            return newColor;
        }

        /// <summary>
        /// This event is fired when the user presses a key down on the transparency text box.
        /// The up and down arrows increase or decrease the value by 10.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbTransparency_KeyDown(object sender, KeyEventArgs e)
        {
            // Non-numeric text makes the arrow keys do nothing.
            int cur;
            // While the box has focus, the new text below fires its TextChanged handler, which
            // updates the colours and the slider.
            if (!Int32.TryParse(this.txbTransparency.Text, out cur)) return;
            if (e.KeyCode == Keys.Up)
            {
                // Clamped at 255; for example, 250 plus 10 becomes 255, and 5 minus 10 becomes 0
                // below.
                int i = cur + upDownStep;
                if (i > 255) i = 255;
                this.txbTransparency.Text = i.ToString();
            }
            if (e.KeyCode == Keys.Down)
            {
                int i = cur - upDownStep;
                if (i < 0) i = 0; ;
                this.txbTransparency.Text = i.ToString();
            }
        }

        /// <summary>
        /// Same as the transparency key handler, applied to the red box.
        /// </summary>
        private void txbRed_KeyDown(object sender, KeyEventArgs e)
        {
            int cur;
            if (!Int32.TryParse(this.txbRed.Text, out cur)) return;
            if (e.KeyCode == Keys.Up)
            {
                int i = cur + upDownStep;
                if (i > 255) i = 255;
                this.txbRed.Text = i.ToString();
            }
            if (e.KeyCode == Keys.Down)
            {
                int i = cur - upDownStep;
                if (i < 0) i = 0; ;
                this.txbRed.Text = i.ToString();
            }
        }

        /// <summary>
        /// Same as the transparency key handler, applied to the green box.
        /// </summary>
        private void txbGreen_KeyDown(object sender, KeyEventArgs e)
        {
            int cur;
            if (!Int32.TryParse(this.txbGreen.Text, out cur)) return;
            if (e.KeyCode == Keys.Up)
            {
                int i = cur + upDownStep;
                if (i > 255) i = 255;
                this.txbGreen.Text = i.ToString();
            }
            if (e.KeyCode == Keys.Down)
            {
                int i = cur - upDownStep;
                if (i < 0) i = 0; ;
                this.txbGreen.Text = i.ToString();
            }
        }

        /// <summary>
        /// Same as the transparency key handler, applied to the blue box.
        /// </summary>
        private void txbBlue_KeyDown(object sender, KeyEventArgs e)
        {
            int cur;
            if (!Int32.TryParse(this.txbBlue.Text, out cur)) return;
            if (e.KeyCode == Keys.Up)
            {
                int i = cur + upDownStep;
                if (i > 255) i = 255;
                this.txbBlue.Text = i.ToString();
            }
            if (e.KeyCode == Keys.Down)
            {
                int i = cur - upDownStep;
                if (i < 0) i = 0; ;
                this.txbBlue.Text = i.ToString();
            }
        }

        #endregion
        #region some tricks and workarounds
        /// <summary>
        /// Runs once the form is visible, so it opens in the compact layout with the manual fields
        /// hidden.
        /// </summary>
        private void RoColourPicker_Shown(object sender, EventArgs e)
        {
            // The resize handler is called directly because setting Checked here does not run it;
            // the handler is wired to Click.
            this.chkManual.Checked = false;
            chkManual_CheckedChanged(null, null);
        }

        #endregion

        #region trackbar events and methods

        /// <summary>
        /// Copies the opacity slider's text into the transparency box and rebuilds the final colour
        /// and hex string from the boxes.
        /// </summary>
        private void trkOpacity_TextChanged(object sender, EventArgs e)
        {
            // Each trackbar handler acts only while its slider has focus; the MouseEnter and
            // MouseHover handlers below give it that focus.
            if (this.trkOpacity.Focused)
            {
                this.txbTransparency.Text = this.trkOpacity.Text;
                NewFinalColor = this.makeColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                // Only the preview box is repainted from RGB; opacity does not change the base
                // colour or the slider gradient.
                this.pxbNewBaseColor.BackColor = this.makeColorFromRgb(
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;
            }
        }

        /// <summary>
        /// Copies the red slider's text into its box and rebuilds every derived colour from the
        /// boxes.
        /// </summary>
        private void trkRed_TextChanged(object sender, EventArgs e)
        {
            if (this.trkRed.Focused)
            {
                // The box is written first because all the helpers below read their values from
                // the text boxes.
                this.txbRed.Text = this.trkRed.Text;
                NewFinalColor = this.makeColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                NewBaseColor = this.makeColorFromRgb(
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;
                // A red change alters the opaque colour, so the opacity gradient is redrawn.
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();
            }
        }

        /// <summary>
        /// Same flow as the red slider handler, applied to green.
        /// </summary>
        private void trkGreen_TextChanged(object sender, EventArgs e)
        {
            if (this.trkGreen.Focused)
            {
                this.txbGreen.Text = this.trkGreen.Text;
                NewFinalColor = this.makeColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                NewBaseColor = this.makeColorFromRgb(
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();
            }
        }

        /// <summary>
        /// Same flow as the red slider handler, applied to blue.
        /// </summary>
        private void trkBlue_TextChanged(object sender, EventArgs e)
        {
            if (this.trkBlue.Focused)
            {
                this.txbBlue.Text = this.trkBlue.Text;
                NewFinalColor = this.makeColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbFinalColour.BackColor = NewFinalColor;
                NewBaseColor = this.makeColorFromRgb(
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.pxbNewBaseColor.BackColor = NewBaseColor;
                this.NewHTMLColor = this.makeHTMLColorFromArgb(
                    this.txbTransparency.Text,
                    this.txbRed.Text,
                    this.txbGreen.Text,
                    this.txbBlue.Text);
                this.txbHtml.Text = NewHTMLColor;
                this.trkOpacity.BarColorEnd = NewBaseColor;
                this.trkOpacity.Refresh();
            }
        }

        /// <summary>
        /// Restores the fields, sliders and preview boxes to the colour the form was opened with.
        /// </summary>
        private void pxbOldColour_Click(object sender, EventArgs e)
        {
            this.setOldColors();
            // setOldColors does not touch the opacity slider's gradient end, so it is reset here.
            this.trkOpacity.BarColorEnd = oldColor;
            this.trkOpacity.Refresh();
        }

        /// <summary>
        /// Steps the value in text box t by 1 per wheel event in the direction of the wheel turn,
        /// clamped to 0 to 255. It then sets trackbar tr to match and rebuilds the colours and the
        /// hex text.
        /// </summary>
        private void mouseWheel(object sender, MouseEventArgs e, TextBox t, RoTrackbar tr)
        {
            int i = 0;

            // Only the sign of Delta counts, so a fast turn still moves the value by one.
            if (e.Delta > 0)
            {
                if (Int32.TryParse(t.Text, out i))
                {
                    // At 255 an upward turn rewrites the same value; for example, 255 stays 255,
                    // and 0 stays 0 on the way down.
                    if (i < 255) i++;
                    t.Text = i.ToString();
                }
                else return; //prevent Text from being empty
            }

            if (e.Delta < 0)
            {
                if (Int32.TryParse(t.Text, out i))
                {
                    if (i > 0) i--;
                    t.Text = i.ToString();
                }
                else return; //prevent Text from being empty
            }

            // Repainted at once so the new number shows while the wheel is still turning.
            t.Refresh();
            tr.Value = Int32.Parse(t.Text);
            tr.Refresh();

            // The helpers read all four boxes, so the one just changed is included.
            this.NewFinalColor = this.makeColorFromArgb(
                this.txbTransparency.Text,
                this.txbRed.Text,
                this.txbGreen.Text,
                this.txbBlue.Text);
            this.pxbFinalColour.BackColor = NewFinalColor;
            this.NewBaseColor = this.makeColorFromRgb(
                this.txbRed.Text,
                this.txbGreen.Text,
                this.txbBlue.Text);
            this.pxbNewBaseColor.BackColor = NewBaseColor;
            this.NewHTMLColor = this.makeHTMLColorFromArgb(
                this.txbTransparency.Text,
                this.txbRed.Text,
                this.txbGreen.Text,
                this.txbBlue.Text);
            this.txbHtml.Text = NewHTMLColor;
        }

        /// <summary>
        /// Gives the slider focus on mouse entry so its TextChanged handler accepts drag and wheel
        /// changes.
        /// </summary>
        private void trkOpacity_MouseEnter(object sender, EventArgs e)
        {
            this.trkOpacity.Focus();
        }

        /// <summary>
        /// Red takes focus on hover rather than on entry, so focus arrives only after the pointer
        /// rests on it.
        /// </summary>
        private void trkRed_MouseHover(object sender, EventArgs e)
        {
            this.trkRed.Focus();
        }

        private void trkGreen_MouseEnter(object sender, EventArgs e)
        {
            this.trkGreen.Focus();
        }

        private void trkBlue_MouseEnter(object sender, EventArgs e)
        {
            this.trkBlue.Focus();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
