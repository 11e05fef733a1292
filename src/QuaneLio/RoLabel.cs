/*
 * Draws a label that sizes itself to its text plus padding and border, then paints a background
 * and border shaped by Style: a plain rectangle, rounded corners, half-circle caps on one or both
 * ends, or the standard Label drawing. Each paint rebuilds the pen and brush. For shaped styles it
 * also builds a GraphicsPath that becomes the control's Region, so the control is clipped to that
 * shape. The cap helpers use half the height as the radius. Text is drawn last, centred
 * vertically.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuaneLio
{
  internal class RoLabel : Label
  {
    #region ====================================================================Properties
    /// <summary>
    /// Chooses the branch in OnPaint. With System, the size is still recomputed before the base
    /// Label drawing runs.
    /// </summary>
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Outline of the panel")]
    [Category("Appearance")]
    public Styles Style { get; set; } = Styles.Rectangle;

    /// <summary>
    /// Read only by the RoundedCorners style; each corner arc fills a square twice this size.
    /// </summary>
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Radius of the panel corners")]
    [Category("Appearance")]
    public int CornerRadius { get; set; } = 7;

    /// <summary>
    /// Added twice to each dimension when sizing. A value of 0 or less suppresses the border stroke
    /// in every custom style.
    /// </summary>
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Border width")]
    [Category("Appearance")]
    public int BorderWidth { get; set; } = 2;

    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Border color")]
    [Category("Appearance")]
    public Color BorderColor { get; set; } = Color.Gray;

    /// <summary>
    /// Defaults to Solid, the zero value of DashStyle.
    /// </summary>
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Border width")]
    [Category("Appearance")]
    public DashStyle BorderPenStyle { get; set; }

    /// <summary>
    /// Defaults to Near; the vertical alignment is always Center.
    /// </summary>
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Text alignment horizontal")]
    [Category("Appearance")]
    public StringAlignment TextAlignmentHozontal { get; set; }
    #endregion

    #region ==============================================================================Fields
    public Brush backgroundBrush;
    public Pen borderPen;
    /// <summary>
    /// Kept between paints so that RoundedCorners with a non-positive radius can reuse the last
    /// shape.
    /// </summary>
    public GraphicsPath GraphPath { get; set; }

    Size textSize;
    Rectangle controlRectangle;

    #endregion

    #region============================================================================Draw
    /// <summary>
    /// Overridden draw
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      // Fixed sizing and no standard border are forced on every paint, because the size is
      // computed below.
      AutoSize = false;
      BorderStyle = BorderStyle.None;
      borderPen = new Pen(BorderColor, BorderWidth);
      // Inset keeps the stroke inside the outline instead of straddling it.
      borderPen.Alignment = PenAlignment.Inset;
      borderPen.DashStyle = BorderPenStyle;

      textSize = TextRenderer.MeasureText(Text, this.Font);

      // Example: text 50 by 15, padding 3 on each side and BorderWidth 2 give 3+3+50+4 = 60 by
      // 3+3+15+4 = 25.
      controlRectangle = new Rectangle(0, 0, Padding.Left + Padding.Right + textSize.Width+2*BorderWidth,
        Padding.Top + Padding.Bottom + textSize.Height+2*BorderWidth);
      // Resizes from inside OnPaint. The next paint computes the same size as long as Text, Font,
      // Padding and BorderWidth are unchanged.
      this.Size = new Size(controlRectangle.Width, controlRectangle.Height);

      // With the 60 by 25 example, this gives x=6, y=6, width 54 and height 19.
      var stringRect = new Rectangle(Padding.Left + BorderWidth + 1, Padding.Top + BorderWidth + 1,
        controlRectangle.Width - 2*BorderWidth - 2, controlRectangle.Height - 2*BorderWidth - 2);

      var sf = new StringFormat();
      sf.Alignment = TextAlignmentHozontal;
      sf.LineAlignment = StringAlignment.Center;

      backgroundBrush = new SolidBrush(this.BackColor);

      switch (Style)
      {
        // Hands drawing to Label and returns before the custom text drawing, so the text is not
        // drawn twice.
        case Styles.System:
          base.OnPaint(e);
          return;
        case Styles.RoundedCorners:
          // If CornerRadius is zero or less, the path from an earlier paint is reused, or a plain
          // rectangle if there is none yet.
          if (CornerRadius > 0)
          {
            GraphPath = GetRoundPath(controlRectangle, CornerRadius);
          }
          else if (GraphPath == null)
          {
            GraphPath = new GraphicsPath();
            GraphPath.AddRectangle(controlRectangle);
          }
          // The Region clips the control to the path, so the parent shows through outside the
          // corners.
          this.Region = new Region(GraphPath);
          e.Graphics.FillPath(backgroundBrush, GraphPath);
          if (BorderWidth > 0)
          {
            e.Graphics.DrawPath(borderPen, GraphPath);
          }
          break;
        case Styles.RoundCaps:
          // Replaces any earlier path; CornerRadius is not used here.
          GraphPath = GetRoundCapPath(controlRectangle);
          this.Region = new Region(GraphPath);
          e.Graphics.FillPath(backgroundBrush, GraphPath);
          if (BorderWidth > 0)
            e.Graphics.DrawPath(borderPen, GraphPath);
          break;
        case Styles.RoundLeftCap:
          GraphPath = GetRoundLeftCapPath(controlRectangle);
          this.Region = new Region(GraphPath);
          e.Graphics.FillPath(backgroundBrush, GraphPath);
          if (BorderWidth > 0)
            e.Graphics.DrawPath(borderPen, GraphPath);
          break;
        case Styles.RoundRightCap:
          GraphPath = GetRoundRightCapPath(controlRectangle);
          this.Region = new Region(GraphPath);
          e.Graphics.FillPath(backgroundBrush, GraphPath);
          if (BorderWidth > 0)
            e.Graphics.DrawPath(borderPen, GraphPath);
          break;
        // No Region is set here, so a Region left by an earlier shaped style stays in effect.
        case Styles.Rectangle:
          e.Graphics.FillRectangle(backgroundBrush, controlRectangle);
          if (BorderWidth > 0)
          {
            e.Graphics.DrawRectangle(borderPen, controlRectangle);
          }
          break;
      }
      // Drawn after the background and border so the text sits on top, using the horizontal
      // alignment from sf.
      e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(ForeColor),
        stringRect, sf);

    }
    #endregion

    #region===========================================================================Methods
    /// <summary>
    /// Traces clockwise from the top-left corner: four quarter arcs of diameter 2*radius joined by
    /// straight edges. CloseFigure connects the last edge back to the start.
    /// </summary>
    public GraphicsPath GetRoundPath(RectangleF Rect, int radius)
    {
      GraphicsPath RoundRect = new GraphicsPath();

      RoundRect.AddArc(Rect.X, Rect.Y, radius * 2, radius * 2, 180, 90);
      RoundRect.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y);
      RoundRect.AddArc(Rect.X + Rect.Width - (radius * 2), Rect.Y, radius * 2, radius * 2, 270, 90);
      RoundRect.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
      RoundRect.AddArc(Rect.X + Rect.Width - (radius * 2), Rect.Y + Rect.Height - (radius * 2), radius * 2, radius * 2, 0, 90);
      RoundRect.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height);
      RoundRect.AddArc(Rect.X, Rect.Y + Rect.Height - (radius * 2), radius * 2, radius * 2, 90, 90);
      RoundRect.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius);

      RoundRect.CloseFigure();

      return RoundRect;

    }
    /// <summary>
    /// The radius is half the height, so each end is a full semicircle. For a 60 by 20 rectangle,
    /// r=10, the arcs fill 20 by 20 squares at x=0 and x=40, and the straight edges run from x=10
    /// to x=50.
    /// </summary>
    GraphicsPath GetRoundCapPath(RectangleF p_rect)
    {
      float r = p_rect.Height/2;

      GraphicsPath RoundCap = new GraphicsPath();
      RectangleF left_arc = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height,
        p_rect.Height);
      RectangleF right_arc = new RectangleF(p_rect.X + p_rect.Width - r*2, p_rect.Y,
        p_rect.Height, p_rect.Height);
      // Starts at the bottom (90°) and sweeps 180° clockwise through the left side to the top.
      RoundCap.AddArc(left_arc, 90, 180);
      RoundCap.AddLine(p_rect.X + r, p_rect.Y, p_rect.X + p_rect.Width - r, p_rect.Y);
      // Starts at the top (270°) and sweeps through the right side to the bottom.
      RoundCap.AddArc(right_arc, 270, 180);
      RoundCap.AddLine(p_rect.X + p_rect.Width-r, p_rect.Y + p_rect.Height, p_rect.X + r, p_rect.Y + p_rect.Height);
      RoundCap.CloseFigure();
      return RoundCap;
    }
    /// <summary>
    /// Semicircle on the left end and square corners on the right, with the radius again equal to
    /// half the height.
    /// </summary>
    GraphicsPath GetRoundLeftCapPath(RectangleF p_rect)
    {
      float r = p_rect.Height / 2;

      GraphicsPath RoundCap = new GraphicsPath();
      RectangleF left_arc = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height,
        p_rect.Height);
    
      RoundCap.AddArc(left_arc, 90, 180);
      RoundCap.AddLine(p_rect.X + r, p_rect.Y, p_rect.X + p_rect.Width, p_rect.Y);
      RoundCap.AddLine(p_rect.X + p_rect.Width, p_rect.Y, p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height);
      RoundCap.AddLine(p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height, p_rect.X + r, p_rect.Y + p_rect.Height);
      RoundCap.CloseFigure();
      return RoundCap;
    }
    /// <summary>
    /// Starts at the bottom-left, runs up the left edge and along the top, arcs around the right
    /// end, then returns along the bottom.
    /// </summary>
    GraphicsPath GetRoundRightCapPath(RectangleF p_rect)
    {
      float r = p_rect.Height / 2;

      GraphicsPath RoundCap = new GraphicsPath();
      RectangleF left_arc = new RectangleF(p_rect.X + p_rect.Width - 2*r, p_rect.Y, p_rect.Height,
        p_rect.Height);
      RoundCap.AddLine(p_rect.X, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y);
      RoundCap.AddLine(p_rect.X, p_rect.Y, p_rect.X + p_rect.Width -r , p_rect.Y);
      RoundCap.AddArc(left_arc, 270, 180);
      RoundCap.AddLine(p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y + p_rect.Height);
      RoundCap.CloseFigure();
      return RoundCap;
    }
    #endregion

    #region==========================================================================Types
    /// <summary>
    /// Each value selects one branch of the switch in OnPaint.
    /// </summary>
    public enum Styles
    {
      System,
      Rectangle,
      RoundedCorners,
      RoundCaps,
      RoundLeftCap,
      RoundRightCap
    }
    #endregion
  }
}
