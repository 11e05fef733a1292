/*
 * Paints a Panel itself in one of four outlines, with an optional title bar, a border and centered
 * text. OnPaint first rebuilds its brushes and pens from the current property values, then draws
 * according to Style. System hands painting back to Panel, and Rectangle fills the client area.
 * Ellipse and RoundedCorners build a GraphicsPath, keep it in GraphPath, apply it as Region to
 * clip the control, and fill it. Layers go background, title bar fill, title line, title text and
 * border. Text is drawn centered on top last, except in System style. GetRoundPath supplies the
 * rounded outline.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QuaneLio
{
    public class RoPanel : Panel
    {
        //------------------------[ ENUMS ]------------------------
        public enum Styles { System, Rectangle, Ellipse, RoundedCorners };

        //------------------------[ PROPERTIES ]------------------------
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Outline of the panel"), Category("Appearance")]
        public Styles Style { get; set; } = Styles.Rectangle;

        /// <summary>
        /// Only positive values draw anything in RoundedCorners style; at 0 or below that style
        /// paints no fill, title bar or border, and only Text is drawn.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Radius of the panel corners"), Category("Appearance")]
        public int CornerRadius { get; set; } = 7;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Border width"), Category("Appearance")]
        public int BorderWidth { get; set; } = 2;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Border color"), Category("Appearance")]
        public Color BorderColor { get; set; } = Color.Gray;

        /// <summary>
        /// Left unset this is DashStyle.Solid, the enum's zero value.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Border width"), Category("Appearance")]
        public DashStyle BorderPenStyle { get; set; }

        /// <summary>
        /// Public, but OnPaint replaces both on every paint, so values assigned from outside are
        /// overwritten before use.
        /// </summary>
        public Brush backgroundBrush;
        public Pen borderPen;

        /// <summary>
        /// Kept in its own auto-property rather than the base Text; OnPaint draws it centered over
        /// the whole control after the style's own drawing.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("text"), Category("Misc")]
        public override string Text { get; set; } = "";

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Title bar line width"), Category("Appearance")]
        public int TitlebarLineWidth { get; set; } = 1;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Title bar line color"), Category("Appearance")]
        public Color TitlebarLineColor { get; set; } = Color.Gray;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Title bar line style"), Category("Appearance")]
        public DashStyle TitlebarLineStyle { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Title bar background color"), Category("Appearance")]
        public Color TitlebarBackgroundColor { get; set; }

        /// <summary>
        /// Like the border objects, these are rebuilt on every paint from the title bar properties.
        /// </summary>
        public Brush titlebarBrush;
        public Pen titlebarLinePen;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Title bar height"), Category("Appearance")]
        public int TitlebarHeight { get; set; } = 24;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Use title bar"), Category("Misc")]
        public bool Titlebar { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Title bar text"), Category("Misc")]
        public string TitlebarText { get; set; } = "";

        /// <summary>
        /// Null until the first Ellipse or RoundedCorners paint and updated only by those styles,
        /// so after switching to Rectangle it still holds the last ellipse or rounded outline.
        /// </summary>
        public GraphicsPath GraphPath { get; set; }

        //------------------------[ CONSTRUCTOR ]------------------------
        public RoPanel()
            : base()
        {
            // Opaque stops the base class from painting the background, so each style fills its
            // own background and System style calls OnPaintBackground explicitly.
            this.SetStyle(ControlStyles.Opaque, true);
            // Property initializers have run by now, so these start from the default title bar
            // color, width and dash style; OnPaint rebuilds them anyway.
            this.titlebarBrush = new SolidBrush(this.TitlebarBackgroundColor);
            this.titlebarLinePen = new Pen(this.TitlebarLineColor, (float)this.TitlebarLineWidth);
            this.titlebarLinePen.DashStyle = this.TitlebarLineStyle;
        }

        //------------------------[ METHODS ]------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            // Rebuilding here means changed properties show up on the next repaint without custom
            // setters. Inset keeps the border stroke inside the outline instead of straddling its
            // edge.
            this.backgroundBrush = new SolidBrush(this.BackColor);
            this.borderPen = new Pen(this.BorderColor, (float)this.BorderWidth);
            this.borderPen.Alignment = PenAlignment.Inset;
            this.borderPen.DashStyle = BorderPenStyle;

            this.titlebarBrush = new SolidBrush(this.TitlebarBackgroundColor);
            this.titlebarLinePen = new Pen(this.TitlebarLineColor, (float)this.TitlebarLineWidth);
            this.titlebarLinePen.DashStyle = this.TitlebarLineStyle;

            Rectangle controlRect = new Rectangle(0, 0, this.Width, this.Height);
            // With the default height of 24 the title bar covers rows 0 to 23, and the title line
            // is drawn at y 24.
            Rectangle titlebarRect = new Rectangle(0, 0, this.Width, this.TitlebarHeight);

            // Centered both ways; used for the title text and for Text.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            switch (this.Style)
            {
                case Styles.System:
                    // Returns early, so the Text drawn at the end of OnPaint is skipped in System
                    // style.
                    base.OnPaintBackground(e);
                    base.OnPaint(e);
                    return;

                case Styles.RoundedCorners:
                    if (this.CornerRadius > 0)
                    {
                        // controlRect starts at 0,0, which is the origin GetRoundPath receives
                        // here.
                        this.GraphPath = GetRoundPath(controlRect, this.CornerRadius);
                        Region panelRegion = new Region(this.GraphPath);
                        // Region.Equals compares the two regions on this Graphics. Region is
                        // replaced only when the shape differs, so repaints at the same size keep
                        // the existing Region and the new one is disposed.
                        if (this.Region == null || !this.Region.Equals(panelRegion, e.Graphics))
                            this.Region = panelRegion;
                        else
                            panelRegion.Dispose();

                        e.Graphics.FillPath(this.backgroundBrush, this.GraphPath);

                        if (this.Titlebar)
                        {
                            // The title bar is a plain rectangle; the rounded Region clips its top
                            // corners.
                            e.Graphics.FillRectangle(this.titlebarBrush, titlebarRect);

                            // A horizontal line spanning the full width just below the title bar.
                            if (this.TitlebarLineWidth > 0)
                                e.Graphics.DrawLine(this.titlebarLinePen, 0, this.TitlebarHeight, titlebarRect.Width, this.TitlebarHeight);

                            if (this.TitlebarText != string.Empty)
                                e.Graphics.DrawString(this.TitlebarText, this.Font, new SolidBrush(this.ForeColor), titlebarRect, drawFormat);
                        }

                        // The border comes last, on top of the title bar, along the same path that
                        // defines the Region.
                        if (this.BorderWidth > 0)
                            e.Graphics.DrawPath(this.borderPen, this.GraphPath);
                    }
                    break;

                // This style never assigns Region, so a Region set while Ellipse or RoundedCorners
                // was the Style keeps clipping the panel.
                case Styles.Rectangle:
                    e.Graphics.FillRectangle(this.backgroundBrush, controlRect);
                    if (this.Titlebar)
                    {
                        e.Graphics.FillRectangle(this.titlebarBrush, titlebarRect);
                        if (this.TitlebarLineWidth > 0)
                            e.Graphics.DrawLine(this.titlebarLinePen, 0, this.TitlebarHeight, titlebarRect.Width, this.TitlebarHeight);

                        if (this.TitlebarText != string.Empty)
                        {
                            e.Graphics.DrawString(this.TitlebarText, this.Font, new SolidBrush(this.ForeColor), titlebarRect, drawFormat);
                        }
                    }

                    // Draws the full client rectangle; the inset pen keeps the stroke within the
                    // visible area.
                    if (this.BorderWidth > 0)
                        e.Graphics.DrawRectangle(this.borderPen, controlRect);
                    break;

                case Styles.Ellipse:
                    // A fresh ellipse inscribed in the client rectangle on each paint; the
                    // rectangular title bar drawn below is cut to the ellipse by the Region.
                    this.GraphPath = new GraphicsPath();
                    this.GraphPath.AddEllipse(controlRect);
                    Region ellipseRegion = new Region(this.GraphPath);
                    if (this.Region == null || !this.Region.Equals(ellipseRegion, e.Graphics))
                        this.Region = ellipseRegion;
                    else
                        ellipseRegion.Dispose();

                    e.Graphics.FillPath(this.backgroundBrush, this.GraphPath);

                    if (this.Titlebar)
                    {
                        e.Graphics.FillRectangle(this.titlebarBrush, titlebarRect);
                        if (this.TitlebarLineWidth > 0)
                            e.Graphics.DrawLine(this.titlebarLinePen, 0, this.TitlebarHeight, titlebarRect.Width, this.TitlebarHeight);

                        if (this.TitlebarText != string.Empty)
                            e.Graphics.DrawString(this.TitlebarText, this.Font, new SolidBrush(this.ForeColor), titlebarRect, drawFormat);
                    }

                    if (this.BorderWidth > 0)
                        e.Graphics.DrawPath(this.borderPen, this.GraphPath);
                    break;
            }
            // Runs for every style except System, including RoundedCorners with a radius of 0 or
            // less.
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), controlRect, drawFormat);
        }

        /// <summary>
        /// Traces a rounded rectangle clockwise from the top-left corner. Each corner is a 90
        /// degree arc in a square of side 2*radius, and straight lines join the arcs into one
        /// figure. For a 100x60 rectangle at the origin with radius 7, the arcs sit in 14x14 boxes
        /// at (0,0), (86,0), (86,46) and (0,46), and the top edge runs from x 7 to 93.
        /// </summary>
        public GraphicsPath GetRoundPath(RectangleF Rect, int radius)
        {
            GraphicsPath RoundRect = new GraphicsPath();
            RoundRect.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            RoundRect.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y);
            RoundRect.AddArc(Rect.X + Rect.Width - (2 * radius), Rect.Y, 2 * radius, 2 * radius, 270, 90);
            RoundRect.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            RoundRect.AddArc(Rect.X + Rect.Width - (2 * radius), Rect.Y + Rect.Height - (2 * radius), 2 * radius, 2 * radius, 0, 90);
            RoundRect.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height);
            RoundRect.AddArc(Rect.X, Rect.Y + Rect.Height - (2 * radius), 2 * radius, 2 * radius, 90, 90);
            RoundRect.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius);
            // Closes the figure from the end of the left edge back to the start of the first arc.
            RoundRect.CloseFigure();
            return RoundRect;
        }
    }
}
