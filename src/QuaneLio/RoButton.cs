/*
 * Draws a Windows Forms button in one of several outlines: rectangle, ellipse, rounded corners, or
 * one or two half-circle end caps. The System style instead leaves all drawing to the base Button.
 * The outline is built as a GraphicsPath by getOutline, which OnPaint and the Resize handler both
 * call. That path becomes the control's Region, so the button is clipped to its shape, and it is
 * also what gets filled and stroked. The mouse handlers set paintMode and force a repaint, and
 * OnPaint then picks the mouse-over, focused, normal or disabled painter. Each painter fills the
 * outline, draws the background image, then the border, then the text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuaneLio
{
    public class RoButton : Button
    {
        public enum AlignmentH
        {
            Left,
            Center,
            Right
        }

        public enum AlignmentV
        {
            Top,
            Center,
            Bottom
        }

        /// <summary>
        /// System hands all painting to the base Button; every other value selects an outline path
        /// from getOutline.
        /// </summary>
        public enum Styles
        {
            System,
            Rectangle,
            Ellipse,
            RoundedCorners,
            RoundCaps,
            RoundLeftCap,
            RoundRightCap
        }

        /// <summary>
        /// When set, its colors, widths, style, radius, transparency, font and TextAlign are copied
        /// into this button during the first custom paint.
        /// </summary>
        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Outline form of the button"),
        Category("Misc")
        ]
        public RoButton TemplateButton { get; set; }

        /// <summary>
        /// Shrinks the drawing font when the measured text is wider than the control, but only for
        /// text longer than four characters.
        /// </summary>
        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Scale font if Text is too long"),
        Category("Appearance")
        ]
        public bool AutoSizeFont { get; set; }

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Horizontal text alignment"),
        Category("Misc")
        ]
        public AlignmentH TextAlignHorizontal { get; set; } =
                AlignmentH.Center;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Vertical text alignment"),
        Category("Misc")
        ]
        public AlignmentV TextAlignVertical { get; set; } =
                AlignmentV.Center;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Background color when the mouse is over it"),
        Category("Appearance")
        ]
        public Color MouseOverBackColor { get; set; } =
                                 Color.YellowGreen;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Fore color when the mouse is over it"),
        Category("Appearance")
        ]
        public Color MouseOverForeColor { get; set; } =
                                 Color.Black;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Border width when the mouse is over it"),
        Category("Appearance")
        ]
        public int MouseOverBorderWidth { get; set; } = 2;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Border color when the mouse is over it"),
        Category("Appearance")
        ]
        public Color MouseOverBorderColor { get; set; } =
                                  Color.Orange;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Border width"),
        Category("Appearance")
        ]
        public int BorderWidth { get; set; } = 2;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Border color"),
        Category("Appearance")
        ]
        public Color BorderColor { get; set; } = Color.Black;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Background color when the button has focus"),
        Category("Appearance")
        ]
        public Color FocussedBackColor { get; set; } =
                                   Color.Gray;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Border width when the button has focus"),
        Category("Appearance")
        ]
        public int FocussedBorderWidth { get; set; } = 2;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Border color when the button has focus"),
        Category("Appearance")
        ]
        public Color FocussedBorderColor { get; set; } =
                                    Color.Black;

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Outline form of the button"),
        Category("Appearance")
        ]
        public Styles Style { get; set; } = Styles.Rectangle;

        /// <summary>
        /// Used only by the RoundedCorners style; a value of zero or less falls back to a plain
        /// rectangle.
        /// </summary>
        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Radius of the button corners"),
        Category("Appearance")
        ]
        public int CornerRadius { get; set; } = 9;

        /// <summary>
        /// Alpha of the back color, applied only in the normal state; Color.FromArgb throws for
        /// values outside 0..255.
        /// </summary>
        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Transparency of the button background color"),
        Category("Appearance")
        ]
        public int Transparency { get; set; } = 255;  //Range: 0..255

        /// <summary>
        /// Applied only when BackgroundImageLayout is Zoom, on top of the fit-to-control ratio.
        /// </summary>
        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Description("Scale of the background image in %"),
        Category("Appearance")
        ]
        public float BackImageScale { get; set; } = 100f;  //in percent
        /// <summary>
        /// Outline of the current style, rebuilt on every resize and custom paint.
        /// </summary>
        private GraphicsPath graphPath;
        private StringFormat textStringFormat;
        /// <summary>
        /// Holds either "normal" or "mouseOver"; OnPaint checks it before the Enabled and Focused
        /// states, so mouse-over wins over both.
        /// </summary>
        private string paintMode;
        /// <summary>
        /// Full control bounds at origin (0,0), refreshed by getOutline; it is the base for the
        /// outline paths and for placing the background image.
        /// </summary>
        private RectangleF rectangle;
        private RectangleF textRectangle;
        /// <summary>
        /// Font actually used for the text, either a clone of Font or a smaller font from
        /// AutoSizeFont.
        /// </summary>
        private Font drawFont;
        private Brush backColorBrush =
                      new SolidBrush(Color.GhostWhite);
        public Pen borderPen = new Pen(Color.Silver);
        /// <summary>
        /// Stays true until the template has been copied, so the template is applied at most once.
        /// </summary>
        private bool initializing = true;

        /// <summary>
        /// Sets the first Region from the default Rectangle style, before the designer has assigned
        /// any properties.
        /// </summary>
        public RoButton()
                : base()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor,
                          true);
            MouseEnter += new EventHandler(mEnter);
            MouseLeave += new EventHandler(mLeave);
            // A back color change reuses the leave handler, which resets to the normal state and
            // repaints.
            BackColorChanged += new EventHandler(mLeave);
            Resize += new EventHandler(resize);
            rectangle = new RectangleF(0.0f, 0.0f, Width, Height);
            graphPath = getOutline();
            Region = new Region(graphPath);
            // Zoom is the default layout, so paintBackGroundImage uses the scaled and centred
            // branch unless this is changed.
            BackgroundImageLayout = ImageLayout.Zoom;
            setStringFormat();
            paintMode = "normal";
            borderPen.Alignment = PenAlignment.Inset;
            drawFont = Font;
        }

        /// <summary>
        /// Maps the two alignment enums to StringFormat Near/Center/Far. NoWrap keeps the text on
        /// one line, which is why AutoSizeFont shrinks it instead.
        /// </summary>
        private void setStringFormat()
        {
            textStringFormat = new StringFormat();
            switch (TextAlignHorizontal)
            {
                case AlignmentH.Left:
                    textStringFormat.Alignment =
                                     StringAlignment.Near; break;
                case AlignmentH.Center:
                    textStringFormat.Alignment =
                                     StringAlignment.Center; break;
                case AlignmentH.Right:
                    textStringFormat.Alignment =
                                     StringAlignment.Far; break;
            }
            switch (TextAlignVertical)
            {
                case AlignmentV.Top:
                    textStringFormat.LineAlignment =
                              StringAlignment.Near; break;
                case AlignmentV.Center:
                    textStringFormat.LineAlignment =
                              StringAlignment.Center; break;
                case AlignmentV.Bottom:
                    textStringFormat.LineAlignment =
                              StringAlignment.Far; break;
            }
            textStringFormat.FormatFlags =
                      StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Copies the template's appearance, then clears initializing so later paints do not
        /// overwrite values changed afterwards.
        /// </summary>
        private void setTemplateProperties(
                          RoButton p_template)
        {
            MouseOverBackColor = p_template.MouseOverBackColor;
            MouseOverForeColor = p_template.MouseOverForeColor;
            MouseOverBorderWidth = p_template.MouseOverBorderWidth;
            MouseOverBorderColor = p_template.MouseOverBorderColor;
            BorderWidth = p_template.BorderWidth;
            BorderColor = p_template.BorderColor;
            FocussedBackColor = p_template.FocussedBackColor;
            FocussedBorderWidth = p_template.FocussedBorderWidth;
            FocussedBorderColor = p_template.FocussedBorderColor;
            Style = p_template.Style;
            CornerRadius = p_template.CornerRadius;
            Transparency = p_template.Transparency;
            BackColor = p_template.BackColor;
            ForeColor = p_template.ForeColor;
            Font = p_template.Font;
            TextAlign = p_template.TextAlign;
            initializing = false;
        }

        /// <summary>
        /// Rebuilds the bounds and the outline for the new size. The System style gets a null
        /// Region, so the base button is not clipped.
        /// </summary>
        private void resize(object sender, EventArgs e)
        {
            rectangle = new RectangleF(0.0f, 0.0f, Width, Height);
            graphPath = getOutline();
            Region = Style == Styles.System ? null : new Region(graphPath);
        }

        /// <summary>
        /// Refresh repaints at once, so the mouse-over colors show without waiting for another
        /// invalidation.
        /// </summary>
        private void mEnter(object sender, System.EventArgs e)
        {
            paintMode = "mouseOver";
            Refresh();
        }

        private void mLeave(object sender, System.EventArgs e)
        {
            paintMode = "normal";
            Refresh();
        }

        /// <summary>
        /// The custom path rebuilds the outline and Region, sets the text area inset by Margin and
        /// refreshes the alignment before choosing a painter.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Returns before any outline or Region work, so the System style keeps whatever Region
            // the Resize handler set.
            if (Style == Styles.System)
            {
                base.OnPaint(e); return;
            }

            if (TemplateButton != null && initializing)
            {
                setTemplateProperties(TemplateButton);
            }

            graphPath = getOutline();
            Region = new Region(graphPath);
            // Text box is the control size minus Margin; for example, a 100x40 button with Margin
            // 3 on all sides gives a rectangle at (3,3) of 94x34.
            textRectangle = new RectangleF(Margin.Left, Margin.Top,
                                      Width - Margin.Horizontal,
                                      Height - Margin.Vertical);
            setStringFormat();
            if (AutoSizeFont)
            {
                Size rectSize = new Size((int)rectangle.Width,
                                         (int)rectangle.Height);
                Size textSize = TextRenderer.MeasureText(Text, Font, rectSize);
                // The font shrinks by the ratio of available width to measured width: 12 pt text
                // measuring 150 px in a 100 px button becomes 12*100/150 = 8 pt.
                if (textSize.Width > rectangle.Width && Text.Length > 4)
                    drawFont = new Font(Font.FontFamily,
                          Font.Size * rectSize.Width / textSize.Width);
                else
                    drawFont = (Font)Font.Clone();
            }
            else
            {
                drawFont = (Font)Font.Clone();
            }
            // paintMode goes back to "normal" after one mouse-over paint, so a later repaint with
            // no new MouseEnter draws the focused or normal look.
            if (paintMode == "mouseOver")
            {
                paintMouseOver(graphPath, textStringFormat, e);
                paintMode = "normal";
                return;
            }
            // Disabled wins over focus; the focused look appears only on an enabled control.
            if (Enabled)
            {
                if (Focused)
                {
                    paintFocussed(graphPath, textStringFormat, e);
                    return;
                }
                paintNormal(graphPath, textStringFormat, e);
            }
            else
                paintDisabled(graphPath, textStringFormat, e);
            return;
        }

        /// <summary>
        /// Only this painter applies Transparency to the back color. A border width of 0 draws no
        /// border.
        /// </summary>
        private void paintNormal(GraphicsPath p_path,
                 StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.FromArgb(
                              Transparency, BackColor));
            ne.Graphics.FillPath(backColorBrush, p_path);
            paintBackGroundImage(ne);  //Background images are filled with backcolor.
            if (BorderWidth > 0)
            {
                borderPen = new Pen(BorderColor, BorderWidth);
                borderPen.Alignment = PenAlignment.Inset;
                ne.Graphics.DrawPath(borderPen, p_path);
            }
            // A new brush is created per paint in ForeColor; the text is placed in textRectangle
            // with the alignment from setStringFormat.
            ne.Graphics.DrawString(Text, drawFont,
                  new SolidBrush(ForeColor),
                  textRectangle, p_strFormat);
        }

        /// <summary>
        /// Uses FocussedBackColor at full alpha and draws the border at alpha 128, so the focused
        /// border is half see-through.
        /// </summary>
        private void paintFocussed(GraphicsPath p_path,
               StringFormat p_strFormat, PaintEventArgs fe)
        {
            Brush brush = new SolidBrush(FocussedBackColor);
            fe.Graphics.FillPath(brush, p_path);
            paintBackGroundImage(fe);
            if (FocussedBorderWidth > 0)
            {
                borderPen = new Pen(Color.FromArgb(128,
                          FocussedBorderColor), FocussedBorderWidth);
                borderPen.Alignment = PenAlignment.Inset;
                fe.Graphics.DrawPath(borderPen, p_path);
            }
            fe.Graphics.DrawString(Text, drawFont,
                  new SolidBrush(ForeColor), textRectangle, p_strFormat);
        }

        /// <summary>
        /// The mouse-over back color is forced to full alpha, whatever its own alpha value.
        /// </summary>
        private void paintMouseOver(GraphicsPath p_path,
                      StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.FromArgb(
                                    255,MouseOverBackColor));
            ne.Graphics.FillPath(backColorBrush, p_path);
            paintBackGroundImage(ne);
            if (MouseOverBorderWidth > 0)
            {
                borderPen = new Pen(MouseOverBorderColor,
                                    MouseOverBorderWidth);
                borderPen.Alignment = PenAlignment.Inset;
                ne.Graphics.DrawPath(borderPen, p_path);
            }
            ne.Graphics.DrawString(Text, drawFont,
                  new SolidBrush(MouseOverForeColor),
                  textRectangle, p_strFormat);
        }

        /// <summary>
        /// Silver fill and gray text with no border, whatever the color properties are.
        /// </summary>
        private void paintDisabled(GraphicsPath p_path,
                 StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.Silver);
            ne.Graphics.FillPath(backColorBrush, p_path);
            paintBackGroundImage(ne);
            ne.Graphics.DrawString(Text, drawFont,
                  new SolidBrush(Color.Gray), textRectangle,
                  p_strFormat);
        }

        /// <summary>
        /// Also refreshes the rectangle field, which the painters and paintBackGroundImage read.
        /// The System style falls through the switch and returns an empty path.
        /// </summary>
        private GraphicsPath getOutline()
        {
            GraphicsPath path = new GraphicsPath();
            rectangle = new RectangleF(0.0f, 0.0f, Width, Height);
            switch (Style)
            {
                case Styles.Rectangle:
                    path.AddRectangle(rectangle);
                    break;
                case Styles.RoundedCorners:
                    if (CornerRadius > 0)
                        path = GetRoundedPath(rectangle, CornerRadius);
                    else
                        path.AddRectangle(rectangle);
                    break;
                case Styles.RoundCaps:
                    path = GetRoundCapPath(rectangle);
                    break;
                case Styles.Ellipse:
                    // The ellipse uses ClientSize rather than the rectangle field, so it fits the
                    // client area.
                    path.AddEllipse(0, 0, ClientSize.Width,
                                          ClientSize.Height);
                    break;
                case Styles.RoundLeftCap:
                    path = GetRoundLeftCapPath(rectangle);
                    break;
                case Styles.RoundRightCap:
                    path = GetRoundRightCapPath(rectangle);
                    break;
            }
            return path;
        }

        /// <summary>
        /// Draws the image inside the rectangle field after the fill, so it sits on top of the back
        /// color. Images 4 px wide or less, and the Tile layout, are skipped.
        /// </summary>
        private void paintBackGroundImage(PaintEventArgs be)
        {
            if (BackgroundImage != null && BackgroundImage.Width > 4)
            {
                switch (BackgroundImageLayout)
                {
                    case ImageLayout.None:
                        be.Graphics.DrawImageUnscaled(BackgroundImage,
                                       new Point((int)rectangle.X,
                                                 (int)rectangle.Y));
                        return;
                    case ImageLayout.Center:
                        // Centres the unscaled image: a 50x50 image in a 200x100 button lands at
                        // (100-25, 50-25) = (75,25).
                        int posx = (int)rectangle.X +
                           (int)(rectangle.Width / 2) - BackgroundImage.Width / 2;
                        int posy = (int)rectangle.Y +
                         (int)(rectangle.Height / 2) - BackgroundImage.Height / 2;
                        be.Graphics.DrawImage(BackgroundImage,
                                              new Point(posx, posy));
                        return;
                    // Fits the image inside the control, keeping its aspect: a 50x50 image in
                    // 200x100 gives min(4,2) = 2, so a 100x100 copy drawn at (50,0).
                    case ImageLayout.Zoom:
                        float ratio = Math.Min(rectangle.Width / BackgroundImage.Width,
                                      rectangle.Height / BackgroundImage.Height);
                        // With BackImageScale 50 the ratio 2 above becomes 1, so the image is
                        // drawn at its own size.
                        ratio = ratio * BackImageScale / 100f;
                        Bitmap zoomImage = new Bitmap(BackgroundImage, new Size(
                                           (int)(BackgroundImage.Width * ratio),
                                           (int)(BackgroundImage.Height * ratio)));
                        int x = (int)rectangle.X + (int)rectangle.Width / 2 -
                                                   zoomImage.Width / 2;
                        int y = (int)rectangle.Y + (int)rectangle.Height / 2
                                                 - zoomImage.Height / 2;
                        Point xy = new Point(x, y);
                        be.Graphics.DrawImage(zoomImage, xy);
                        // The scaled copy is made on every paint and disposed right after drawing.
                        zoomImage.Dispose();
                        return;
                    case ImageLayout.Stretch:
                        // Stretch fills the whole rectangle and ignores the aspect ratio.
                        be.Graphics.DrawImage(BackgroundImage, rectangle);
                        return;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a clockwise rounded rectangle: four quarter arcs of side 2*radius at the corners
        /// joined by straight edges, starting at the top-left arc.
        /// </summary>
        private GraphicsPath GetRoundedPath(RectangleF Rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(Rect.X, Rect.Y, radius * 2, radius * 2, 180, 90);
            path.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius,
                                                  Rect.Y);
            path.AddArc(Rect.X + Rect.Width - (radius * 2), Rect.Y,
                        radius * 2, radius * 2, 270, 90);
            path.AddLine(Rect.X + Rect.Width, Rect.Y + radius,
                    Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            path.AddArc(Rect.X + Rect.Width - (radius * 2),
                        Rect.Y + Rect.Height - (radius * 2),
                        radius * 2, radius * 2, 0, 90);
            path.AddLine(Rect.X + Rect.Width - radius,
                         Rect.Y + Rect.Height,
                         Rect.X + radius, Rect.Y + Rect.Height);
            path.AddArc(Rect.X, Rect.Y + Rect.Height - (radius * 2),
                         radius * 2, radius * 2, 90, 90);
            path.AddLine(Rect.X, Rect.Y + Rect.Height - radius,
                                 Rect.X, Rect.Y + radius);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// The caps are half circles of radius Height/2. For a 100x40 button the radius is 20 and
        /// the right square starts at x = 100-40 = 60.
        /// </summary>
        private GraphicsPath GetRoundCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2;
            GraphicsPath path = new GraphicsPath();
            RectangleF leftRect = new RectangleF(p_rect.X, p_rect.Y,
                                 p_rect.Height, p_rect.Height);
            RectangleF rightRect = new RectangleF(p_rect.X +
                                 p_rect.Width - (radius * 2), p_rect.Y,
                                 p_rect.Height, p_rect.Height);
            // Sweeps 180 degrees from the bottom (90) through the left to the top, giving the left
            // half circle.
            path.AddArc(leftRect, 90, 180);
            path.AddLine(p_rect.X + radius, p_rect.Y,
                         p_rect.X + p_rect.Width - radius, p_rect.Y);
            // Sweeps 180 degrees from the top (270) through the right to the bottom, giving the
            // right half circle.
            path.AddArc(rightRect, 270, 180);
            path.AddLine(p_rect.X + p_rect.Width - radius,
                         p_rect.Y + p_rect.Height,
                         p_rect.X + radius, p_rect.Y + p_rect.Height);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Half circle on the left, square corners on the right; the closing segment runs back to
        /// the start of the arc.
        /// </summary>
        private GraphicsPath GetRoundLeftCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2;
            GraphicsPath path = new GraphicsPath();
            RectangleF leftRect = new RectangleF(p_rect.X, p_rect.Y,
                                 p_rect.Height, p_rect.Height);
            path.AddArc(leftRect, 90, 180);
            path.AddLine(p_rect.X + radius, p_rect.Y,
                         p_rect.X + p_rect.Width, p_rect.Y);
            path.AddLine(p_rect.X + p_rect.Width, p_rect.Y,
                p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height);
            path.AddLine(p_rect.X + p_rect.Width,
                         p_rect.Y + p_rect.Height,
                         p_rect.X + radius, p_rect.Y + p_rect.Height);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Square corners on the left and a half circle on the right, drawn clockwise from the
        /// bottom-left corner.
        /// </summary>
        private GraphicsPath GetRoundRightCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2;
            GraphicsPath path = new GraphicsPath();
            RectangleF rightRect = new RectangleF(p_rect.X + p_rect.Width
                                                  - 2 * radius, p_rect.Y,
                                                  p_rect.Height, p_rect.Height);
            path.AddLine(p_rect.X, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y);
            path.AddLine(p_rect.X, p_rect.Y, p_rect.X + p_rect.Width - radius,
                                                                  p_rect.Y);
            path.AddArc(rightRect, 270, 180);
            path.AddLine(p_rect.X + p_rect.Width,
                         p_rect.Y + p_rect.Height,
                         p_rect.X, p_rect.Y + p_rect.Height);
            path.CloseFigure();
            return path;
        }
    }
}
