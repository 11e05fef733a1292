/*
 * Draws a text label as a rounded, bordered bitmap for placing on the map, either centred on its
 * point or raised on a thin stem that ends in a red dot. The constructors fix the text and style.
 * Each read of Bitmap or BitmapOnStem measures the text, sizes the rectangles, and paints the
 * fill, border and text. It then writes into the bitmap's Tag the Point offset that anchors it.
 * GeoMarker reads that Tag, so the drawing methods and the marker agree on where the point sits.
 */
namespace ValteLor
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using GMap.NET;
    using System.Windows.Forms;
    class MapLabel
    {
        public String Text { get; set; }
        public int BorderWidth { get; set; } = 2;
        public int CornerRadius { get; set; } = 3;
        public Font TextFont { get; set; }
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color FontColor { get; set; }
        /// <summary>
        /// Working state shared by both drawing methods; every call overwrites these, so they hold
        /// only the most recent drawing.
        /// </summary>
        Graphics gr;
        Size txtSize;
        Rectangle labelRect;
        Rectangle txtRect;
        GraphicsPath labelPath = new GraphicsPath();
        Bitmap BmpLabel;

        public MapLabel(string p_text, string p_use)
        {
            // Text keeps only what comes before the first underscore, e.g. "Well_12" gives "Well";
            // a leading underscore gives index 0, so the whole text is kept.
            int cutPos = p_text.IndexOf("_");
            if (cutPos > 0) Text = p_text.Substring(0, cutPos);
            else Text = p_text;

            // The four known uses set the same style; any other value leaves TextFont unassigned
            // and the colors at their defaults.
            switch (p_use)
            {
                case "waypoint":
                    TextFont = new Font("Segoe UI", 8);
                    BorderColor = Color.Black;
                    BorderWidth = 1;
                    CornerRadius = 3;
                    FillColor = Color.Ivory;
                    FontColor = Color.Black;
                    break;
                case "geopoint":
                    TextFont = new Font("Segoe UI", 8);
                    BorderColor = Color.Black;
                    BorderWidth = 1;
                    CornerRadius = 3;
                    FillColor = Color.Ivory;
                    FontColor = Color.Black;
                    break;
                case "geoline":
                    TextFont = new Font("Segoe UI", 8);
                    BorderColor = Color.Black;
                    BorderWidth = 1;
                    CornerRadius = 3;
                    FillColor = Color.Ivory;
                    FontColor = Color.Black;
                    break;
                case "geosurface":
                    TextFont = new Font("Segoe UI", 8);
                    BorderColor = Color.Black;
                    BorderWidth = 1;
                    CornerRadius = 3;
                    FillColor = Color.Ivory;
                    FontColor = Color.Black;
                    break;
            }
        }
        public MapLabel(string p_text, Font p_textFont, Color p_borderColor, int p_borderWidth,
                         int p_cornerRadius, Color p_fillColor, Color p_fontColor)
        {
            int cutPos = p_text.IndexOf("_");
            if (cutPos > 0) Text = p_text.Substring(0, cutPos);
            else Text = p_text;

            TextFont = p_textFont;
            BorderColor = p_borderColor;
            BorderWidth = p_borderWidth;
            CornerRadius = p_cornerRadius;
            FillColor = p_fillColor;
            FontColor = p_fontColor;
        }

        /// <summary>
        /// Each read draws a fresh bitmap through the shared fields; nothing is cached.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return getMapLabelBitmap();
            }
        }
        public Bitmap BitmapOnStem
        {
            get
            {
                return getMapLabelBitmapOnStem();
            }
        }

        private Bitmap getMapLabelBitmap()
        {
            Rectangle bmpRect = new Rectangle(4, 4, 160, 120);

            txtSize = TextRenderer.MeasureText(Text, TextFont,
                      new Size(0, 0), TextFormatFlags.NoClipping);
            Point txtPoint = new Point(bmpRect.Left + (bmpRect.Width - txtSize.Width) / 2,
                                   bmpRect.Top + (bmpRect.Height - txtSize.Height) / 2);
            // The label grows with the text plus half the corner radius and the border on both
            // sides, e.g. text 40x15 with radius 3 and border 1 gives 43x20, and the bitmap below
            // is 45x22.
            labelRect = new Rectangle(0, 0, txtSize.Width + CornerRadius / 2 + 2 * BorderWidth,
                              txtSize.Height + 2 + CornerRadius / 2 + 2 * BorderWidth);
            // Text is inset by half the radius plus the border, 2 pixels in that example, so it
            // clears the rounded corner and the outline.
            txtRect = new Rectangle(CornerRadius / 2 + BorderWidth, CornerRadius / 2 + BorderWidth, txtSize.Width + 4, txtSize.Height + 4);
            BmpLabel = new Bitmap(labelRect.Width + 2, labelRect.Height + 2);

            gr = Graphics.FromImage(BmpLabel);
            Color myColor = Color.FromArgb(111, 112, 113, 114);
            labelPath = GetRoundedPath(labelRect, CornerRadius);
            Brush brFill = new SolidBrush(FillColor);
            gr.FillPath(brFill, labelPath);

            Pen myPen = new Pen(BorderColor, BorderWidth);
            // Inset alignment keeps the whole pen width inside the path, so the outline is not cut
            // off at the bitmap edge.
            myPen.Alignment = PenAlignment.Inset;
            if (BorderWidth > 0) gr.DrawPath(myPen, labelPath);

            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            Brush brFont = new SolidBrush(FontColor);
            gr.DrawString(Text, TextFont, brFont, txtRect);

            // Negated half size centres the label on its point: for 45x22 the Tag is (-22, -11).
            BmpLabel.Tag = new Point(-BmpLabel.Width / 2, -BmpLabel.Height / 2);
            return BmpLabel;
        }
        private Bitmap getMapLabelBitmapOnStem()
        {
            // The stem adds 16 pixels below the label, e.g. a 20 pixel label yields a 36 pixel
            // bitmap.
            int stemHeight = 16;
            txtSize = TextRenderer.MeasureText(Text, TextFont,
                      new Size(0, 0), TextFormatFlags.NoClipping);
            // The label starts 3 pixels in from the left so the stem and dot have room along that
            // edge.
            labelRect = new Rectangle(3, 0, txtSize.Width + CornerRadius/2 + BorderWidth,
                              txtSize.Height + 2 + CornerRadius / 2 + 2 * BorderWidth);
            txtRect = new Rectangle(3 + CornerRadius / 2 + BorderWidth, CornerRadius / 2 + BorderWidth, txtSize.Width + 2, txtSize.Height + 4);
            BmpLabel = new Bitmap(labelRect.Width + 5, labelRect.Height + stemHeight);

            // The stem runs from the label's lower edge, 9 pixels in, to the bottom left corner,
            // where a 3x3 red dot marks the point.
            Point p1 = new Point(labelRect.Left + 9, labelRect.Height-1);
            Point p2 = new Point(2, BmpLabel.Height-2);
            Rectangle p3 = new Rectangle(0, BmpLabel.Height - 3, 3, 3);

            // Stem and dot are drawn before the label fill so the label covers the top end of the
            // line.
            gr = Graphics.FromImage(BmpLabel);
            gr.DrawLine(new Pen(Color.Black, 1), p1, p2);
            gr.FillEllipse(new SolidBrush(Color.Red), p3);

            labelPath = GetRoundedPath(labelRect, CornerRadius);
            Brush brFill = new SolidBrush(FillColor);
            gr.FillPath(brFill, labelPath);

            Pen myPen = new Pen(BorderColor, BorderWidth);
            myPen.Alignment = PenAlignment.Inset;
            if (BorderWidth > 0) gr.DrawPath(myPen, labelPath);

            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            Brush brFont = new SolidBrush(FontColor);
            gr.DrawString(Text, TextFont, brFont, txtRect);

            // The Tag offset places the stem's lower end on the map point: with a 36 pixel bitmap
            // it is (-2, -34).
            BmpLabel.Tag = new Point(-2, -(BmpLabel.Height - 2));
            return BmpLabel;
        }

        /// <summary>
        /// Builds a closed outline from four quarter arcs of diameter 2*radius, one per corner,
        /// taken clockwise from the upper left at 180 degrees and joined by straight edges.
        /// </summary>
        public GraphicsPath GetRoundedPath(RectangleF Rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            gp.AddLine(Rect.X + radius, Rect.Y, Rect.Width - (float)radius, Rect.Y);
            gp.AddArc(Rect.X + Rect.Width - (float)(2 * radius), Rect.Y, 2 * radius, 2 * radius, 270, 90);
            gp.AddLine(Rect.X + Rect.Width, Rect.Y + (float)radius, Rect.X + Rect.Width,
                       Rect.Y + Rect.Height - (float)radius);
            gp.AddArc(Rect.X + Rect.Width - (float)(2 * radius), Rect.Y + Rect.Height - (float)(2 * radius),
                      2 * radius, 2 * radius, 0, 90);
            gp.AddLine(Rect.X + Rect.Width - (float)radius, Rect.Y + Rect.Height, Rect.X + (float)radius, Rect.Y + Rect.Height);
            gp.AddArc(Rect.X, Rect.Y + Rect.Height - (float)(2 * radius), 2 * radius, 2 * radius, 90, 90);
            gp.AddLine(Rect.X, Rect.Y + Rect.Height - (float)radius, Rect.X, Rect.Y + (float)radius);
            gp.CloseFigure();

            return gp;
        }
    }
}
