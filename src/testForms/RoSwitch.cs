/*
 * Draws a Button subclass as an on/off indicator in one of four looks: a round-capped lamp, a
 * square light, or a vertical or horizontal slide switch. Each click while enabled flips its
 * Checked flag. All drawing happens in OnPaint, which recomputes nested rectangles from the
 * control size on every paint: an outer region, then for the switch styles a keyhole slot, then an
 * iris ring and a lamp inside it. The lamp is filled with a radial gradient whose colors depend on
 * Checked. Mouse enter and leave set a string mode that makes the next paint draw a dashed border
 * instead of the solid one, and on the first paint with TemplateSwitch set the template's
 * appearance is copied in before drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace testForms
{
    /// <summary>
    /// Owner-drawn Button whose look is chosen by Style and whose on/off state is the Checked flag.
    /// OnPaint draws everything itself and does not call base.OnPaint, so none of the base Button
    /// face appears.
    /// </summary>
    public class RoSwitch : System.Windows.Forms.Button
    {

        /// <summary>
        /// Capsule outline built by GetRoundCapPath; set and used only by the Lamp style.
        /// </summary>
        private GraphicsPath regionPath;
        /// <summary>
        /// Recreated on every paint; the caption is left aligned and vertically centered in the
        /// strip to the right of the iris or keyhole.
        /// </summary>
        private StringFormat textStringFormat;

        /// <summary>
        /// Holds "mouseOver" or "normal". The mouse handlers set it, and OnPaint sets it back to
        /// "normal" once the dashed border is drawn, so the hover look lasts for a single paint.
        /// </summary>
        private string paintMode;

        /// <summary>
        /// Outer drawing area; OnPaint trims its height so it is always odd.
        /// </summary>
        private Rectangle regionRectangle;
        /// <summary>
        /// Slot the switch knob moves along; only the two switch styles set it.
        /// </summary>
        private Rectangle keyholeRectangle;
        /// <summary>
        /// Square bounding box of the ring drawn in IrisColor around the lamp.
        /// </summary>
        private Rectangle irisRectangle;
        /// <summary>
        /// The iris rectangle shrunk by IrisWidth on every side; holds the gradient-filled lamp.
        /// </summary>
        private Rectangle lampRectangle;

        /// <summary>
        /// Kept as fields because the switch styles build the brush inside the Checked branch and
        /// fill with it later, after the keyhole and iris are drawn.
        /// </summary>
        private PathGradientBrush lampOnBrush;
        private PathGradientBrush lampOffBrush;

        #region Public Properties
        /// <summary>
        /// Selects the OnPaint branch and defaults to Lamp, the first enum value.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Type of the switch"),
        CategoryAttribute("Appearance"),
        ]
        public Styles Style { get; set; }

        /// <summary>
        /// Toggled by the click handler. Changing it from code shows only at the next paint,
        /// because the auto-property triggers no refresh.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Active / Inactive"),
        CategoryAttribute("Appearance"),
        ]
        public bool Checked { get; set; }

        /// <summary>
        /// When set, OnPaint copies this switch's appearance properties into the control on its
        /// first paint, before anything is drawn.
        /// </summary>
        [BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Appearance of the switch"),
        CategoryAttribute("Misc"),
        ]        
        public RoSwitch TemplateSwitch
        {
            get;
            set;
        }


        /// <summary>
        /// Fraction of the trimmed height by which the knob slides in the two switch styles. At 0
        /// the keyhole is round, and larger values lengthen it; Lamp and SquareLight ignore it.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Ratio of the slide length"),
        CategoryAttribute("Appearance"),
        ]
        public double SlideRatio { get; set; } = 0.5;


        /// <summary>
        /// Pen width of the keyhole outline in the switch styles, and also part of the inset from
        /// the keyhole edge to the iris. At 0 no outline is drawn.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Width of the keyhole border"),
        CategoryAttribute("Appearance"),
        ]
        public int KeyholeBorderWidth { get; set; } = 1;

        /// <summary>
        /// Extra inset added to the iris beyond the keyhole border in the switch styles, or beyond
        /// the switch border in Lamp and SquareLight.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Width of the gap between the keyhole and the button"),
        CategoryAttribute("Appearance"),
        ]
        public int KeyholeGap { get; set; } = 1;

        /// <summary>
        /// Fill of the keyhole slot; used as is even when the control is disabled.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the keyhole"),
        CategoryAttribute("Appearance"),
        ]
        public Color KeyholeColor { get; set; } = Color.Black;

        /// <summary>
        /// Outline color of the keyhole; replaced by the disabled gray when Enabled is false.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the keyhole border"),
        CategoryAttribute("Appearance"),
        ]
        public Color KeyholeBorderColor { get; set; } = Color.Black;

        /// <summary>
        /// Thickness of the iris ring. The lamp width is the iris width minus twice this value, so
        /// a thick ring leaves a small lamp.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Width of the switch border"),
        CategoryAttribute("Appearance"),
        ]
        public int IrisWidth { get; set; } = 3;

        /// <summary>
        /// Solid fill of the iris, seen as a ring around the lamp; grayed when disabled.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the switch rim and button rim"),
        CategoryAttribute("Appearance"),
        ]
        public Color IrisColor { get; set; } = Color.DarkSlateGray;

        /// <summary>
        /// Pen width of both the solid outer border and the dashed hover border, and at 0 neither
        /// is drawn. It also insets the iris in Lamp and SquareLight, and the keyhole in the switch
        /// styles.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Width of the switch border"),
        CategoryAttribute("Appearance"),
        ]
        public int SwitchBorderWidth { get; set; } = 1;


        /// <summary>
        /// Solid outer border color outside hover; grayed when disabled.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the switch rim"),
        CategoryAttribute("Appearance"),
        ]
        public Color SwitchBorderColor { get; set; } = Color.Maroon;

        /// <summary>
        /// Center and edge colors of the lamp gradient while Checked; the Off pair below is used
        /// when unchecked.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the button light center if Active"),
        CategoryAttribute("Appearance"),
        ]
        public Color LampColorOnCenter { get; set; } = Color.YellowGreen;


        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the button light outer edge if Active"),
        CategoryAttribute("Appearance"),
        ]
        public Color LampColorOnOutside { get; set; } = Color.DarkGreen;


        /// <summary>
        /// Gradient colors of the unchecked lamp, center first; both become the disabled gray when
        /// Enabled is false.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the button light center if Inactive"),
        CategoryAttribute("Appearance"),
        ]
        public Color LampColorOffCenter { get; set; } = Color.LightGray;


        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the button light outer edge if Inactive"),
        CategoryAttribute("Appearance"),
        ]
        public Color LampColorOffOutside { get; set; } = Color.Black;

        /// <summary>
        /// Color of the dashed hover border. paintMouseOver reads this property directly rather
        /// than the grayed copy OnPaint makes.
        /// </summary>
        [
        BrowsableAttribute(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DescriptionAttribute("Color of the border when the mouse is over the control"),
        CategoryAttribute("Appearance"),
        ]
        public Color MouseOverBorderColor { get; set; } = Color.Gray;
        #endregion

        #region Private fields
        /// <summary>
        /// Starting brushes and pen. OnPaint replaces the back, iris and border ones with new
        /// objects built from the current colors.
        /// </summary>
        Brush backColorBrush = new SolidBrush(Color.GhostWhite);
        Brush irisBrush = new SolidBrush(Color.GhostWhite);
        Brush lampBrush = new SolidBrush(Color.Gray);
        GraphicsPath lampPath = new GraphicsPath();
        Brush switchRingBorderBrush = new SolidBrush(Color.Black);
        Pen switchBorderPen = new Pen(Color.Black);
        /// <summary>
        /// The single gray that replaces most colors while Enabled is false; BackColor and
        /// KeyholeColor keep their own values.
        /// </summary>
        Color disabledColor = Color.Gray;

        /// <summary>
        /// Cleared once the template has been copied, so TemplateSwitch is applied on the first
        /// paint only; it stays true when no template is set.
        /// </summary>
        bool initializing = true;
        #endregion

        /// <summary>
        /// Wires the click and mouse handlers that change state and call Refresh; the control
        /// starts in normal mode.
        /// </summary>
        public RoSwitch()
        {
            this.Resize += new EventHandler(resize);
            this.Click += new EventHandler(click);
            this.MouseEnter += new EventHandler(mEnter);
            this.MouseLeave += new EventHandler(mLeave);
            paintMode = "normal";
        }

        /// <summary>
        /// Copies style, geometry and color properties plus BackColor, ForeColor, Font and
        /// TextAlign from the template, then clears initializing so the copy is not repeated. Text
        /// and Checked are not copied, so each switch keeps its own caption and state.
        /// </summary>
        private void setTemplateProperties(RoSwitch p_template)
        {
            this.Style = p_template.Style;

            this.SlideRatio = p_template.SlideRatio;
            this.KeyholeBorderWidth = p_template.KeyholeBorderWidth;
            this.KeyholeGap = p_template.KeyholeGap;
            this.MouseOverBorderColor = p_template.MouseOverBorderColor;
            this.KeyholeColor = p_template.KeyholeColor;
            this.IrisWidth = p_template.IrisWidth;
            this.IrisColor = p_template.IrisColor;
            this.SwitchBorderWidth = p_template.SwitchBorderWidth;
            this.SwitchBorderColor = p_template.SwitchBorderColor;
            this.LampColorOnCenter = p_template.LampColorOnCenter;
            this.LampColorOnOutside = p_template.LampColorOnOutside;
            this.LampColorOffCenter = p_template.LampColorOffCenter;
            this.LampColorOffOutside = p_template.LampColorOffOutside;
            this.MouseOverBorderColor = p_template.MouseOverBorderColor;

            this.BackColor = p_template.BackColor;
            this.ForeColor = p_template.ForeColor;
            this.Font = p_template.Font;
            this.TextAlign = p_template.TextAlign;

            initializing = false;
        }

        /// <summary>
        /// Lamp and SquareLight draw a fixed light with a caption. The two switch styles draw a
        /// knob that sits at one end of a keyhole slot, depending on Checked.
        /// </summary>
        public enum Styles
        {
            Lamp,
            SwitchVertical,
            SwitchHorizontal,
            SquareLight
        }

        private void resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignores clicks while disabled. Otherwise it flips Checked and repaints at once with
        /// Refresh, since Checked has no change logic of its own.
        /// </summary>
        private void click(object sender, EventArgs e)
        {
            if (!this.Enabled)
                return;
            Checked = !Checked;
            this.Refresh();
        }

        /// <summary>
        /// Draws the hover outline along a path (the Lamp capsule) with a dashed inset pen of
        /// SwitchBorderWidth. Does nothing when that width is 0 or negative.
        /// </summary>
        private void paintMouseOver(GraphicsPath p_path, PaintEventArgs ne)
        {
            if (SwitchBorderWidth > 0)
            {
                Pen p = new Pen(MouseOverBorderColor, SwitchBorderWidth);
                p.DashStyle = DashStyle.Dash;
                p.Alignment = PenAlignment.Inset;
                ne.Graphics.DrawPath(p, p_path);
            }
        }

        /// <summary>
        /// Rectangle overload of the same hover outline, used by the square and switch styles.
        /// </summary>
        private void paintMouseOver(Rectangle p_path, PaintEventArgs ne)
        {
            if (SwitchBorderWidth > 0)
            {
                Pen p = new Pen(MouseOverBorderColor, SwitchBorderWidth);
                p.DashStyle = DashStyle.Dash;
                p.Alignment = PenAlignment.Inset;
                ne.Graphics.DrawRectangle(p, p_path);
            }
        }
        /// <summary>
        /// Rebuilds all geometry from Width and Height on every call, so no layout is cached
        /// between paints. Each style draws the background, then the border or hover border, then
        /// the ring and lamp, then the caption; later shapes cover earlier ones.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Copy the template before any property is read below, so the very first paint already
            // uses its look.
            if (TemplateSwitch != null && initializing)
                setTemplateProperties(this.TemplateSwitch);

            Color currentBackColor = this.BackColor;
            Color currentForeColor = this.ForeColor;
            Color currentIrisColor = this.IrisColor;
            Color currentLampOffCenterColor = this.LampColorOffCenter;
            Color currentLampOffOutsideColor = this.LampColorOffOutside;
            Color currentLampOnCenterColor = this.LampColorOnCenter;
            Color currentLampOnOutsideColor = this.LampColorOnOutside;
            Color currentSwitchBorderColor = this.SwitchBorderColor;
            Color currentMouseOverBorderColor = this.MouseOverBorderColor;
            Color currentKeyholeBorderColor = this.KeyholeBorderColor;

            // Gray out everything except the back color and keyhole fill; the click handler also
            // ignores clicks in this state.
            if (!this.Enabled)
            {
                currentForeColor = disabledColor;
                currentIrisColor = disabledColor;
                currentLampOffCenterColor = disabledColor;
                currentLampOffOutsideColor = disabledColor;
                currentLampOnCenterColor = disabledColor;
                currentLampOnOutsideColor = disabledColor;
                currentSwitchBorderColor = disabledColor;
                currentMouseOverBorderColor = disabledColor;
                currentKeyholeBorderColor = disabledColor;
            }
            // littleTail offsets the keyhole one pixel further inside the border, and only the
            // switch styles use it.
            int littleTail = 1, halfHeight, restHeight;
            switch (this.Style)
            {
                case Styles.Lamp:
                    // Trims the region to an odd height: Height 24 leaves remainder 0 and a region
                    // 23 high, while Height 25 keeps 25.
                    halfHeight = Math.DivRem(this.Height, 2, out restHeight);
                    if (restHeight == 0)
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height - 1);
                    else
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height);
                    // Square iris at the left, sized from the height only and inset by border and
                    // gap. With region height 23, border 1 and gap 1 it sits at X=Y=2 with side
                    // 23-2-2=19.
                    irisRectangle = new Rectangle(regionRectangle.X + this.SwitchBorderWidth + this.KeyholeGap, regionRectangle.Y + this.SwitchBorderWidth + this.KeyholeGap, regionRectangle.Height - 2 * this.SwitchBorderWidth - 2 * this.KeyholeGap, regionRectangle.Height - 2 * this.SwitchBorderWidth - 2 * this.KeyholeGap);
                    // Lamp inside the iris, inset by IrisWidth; with IrisWidth 3 the 19-pixel iris
                    // at 2 gives a 13-pixel lamp at 5.
                    lampRectangle = new Rectangle(
                        irisRectangle.X + IrisWidth,
                        irisRectangle.Y + IrisWidth,
                        irisRectangle.Width - 2 * IrisWidth,
                        irisRectangle.Height - 2 * IrisWidth);
                    // Setting Region clips both painting and mouse hit testing to the capsule, so
                    // the corners outside the round caps no longer belong to the control.
                    this.regionPath = GetRoundCapPath(regionRectangle);
                    this.Region = new Region(this.regionPath);
                    backColorBrush = new SolidBrush(currentBackColor);
                    e.Graphics.FillPath(backColorBrush, this.regionPath);
                    // The hover outline replaces the solid border for this paint only. The mode is
                    // switched back so a later repaint without a new MouseEnter draws the normal
                    // border.
                    if (this.paintMode == "mouseOver")
                    {
                        paintMouseOver(this.regionPath, e);
                        paintMode = "normal";
                    }
                    else
                    {
                        // Inset alignment keeps the stroke inside the path, which is also the clip
                        // region here.
                        if (this.SwitchBorderWidth > 0)
                        {
                            switchBorderPen = new Pen(currentSwitchBorderColor, this.SwitchBorderWidth);
                            switchBorderPen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawPath(switchBorderPen, this.regionPath);
                        }
                    }
                    irisBrush = new SolidBrush(currentIrisColor);
                    e.Graphics.FillEllipse(irisBrush, irisRectangle);
                    // The lamp ellipse as a path, because PathGradientBrush takes its shape from a
                    // path.
                    GraphicsPath graphicsPath = new GraphicsPath();
                    graphicsPath.AddEllipse(lampRectangle);
                    if (this.Checked)
                    {
                        // As assigned below, Positions become 0, 0.3, 0.7, 1 and Factors 0, 0.6,
                        // 0.9, 1. For a path gradient, position 0 is the outline and 1 the center,
                        // and the factor is the share of CenterColor. The lit lamp is therefore
                        // pure outside color at its edge and already 60% center color 0.3 of the
                        // way in.
                        float[] bellFactors = { 0f, 0.3f, 0.7f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.6f, 0.9f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOnBrush = new PathGradientBrush(graphicsPath);
                        lampOnBrush.Blend = bell;
                        lampOnBrush.CenterColor = currentLampOnCenterColor;
                        lampOnBrush.SurroundColors = new Color[] { currentLampOnOutsideColor };
                        // Integer halves place the center: a 13-pixel lamp at X=5 gets center X
                        // 5+6=11.
                        lampOnBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                        e.Graphics.FillPath(lampOnBrush, graphicsPath);
                    }
                    else
                    {
                        // As assigned, Positions become 0, 0.5, 0.8, 1 and Factors 0, 0.3, 0.6, 1.
                        // The center color therefore builds up more slowly toward the middle than
                        // it does for the lit lamp.
                        float[] bellFactors = { 0f, 0.5f, 0.8f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.3f, 0.6f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOffBrush = new PathGradientBrush(graphicsPath);
                        lampOffBrush.Blend = bell;
                        lampOffBrush.CenterColor = currentLampOffCenterColor;
                        lampOffBrush.SurroundColors = new Color[] { currentLampOffOutsideColor };
                        lampOffBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                        e.Graphics.FillPath(lampOffBrush, graphicsPath);
                    }
                    // Caption area starts 2 pixels right of the iris, ends 2 pixels before the
                    // right edge, and spans the iris height.
                    RectangleF textRectangle = new RectangleF(irisRectangle.Right + 2, irisRectangle.Top, this.Width - irisRectangle.Right - 4, irisRectangle.Height);
                    Brush textBrush = new SolidBrush(currentForeColor);
                    textStringFormat = new StringFormat();
                    this.textStringFormat.Alignment = StringAlignment.Near;
                    this.textStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, this.Font, textBrush, textRectangle, this.textStringFormat);
                    break;
                // Same layout as Lamp, with a plain rectangle in place of the capsule and
                // rectangles in place of the ellipses.
                case Styles.SquareLight:
                    halfHeight = Math.DivRem(this.Height, 2, out restHeight);
                    if (restHeight == 0)
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height - 1);
                    else
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height);
                    irisRectangle = new Rectangle(regionRectangle.X + this.SwitchBorderWidth + this.KeyholeGap, regionRectangle.Y + this.SwitchBorderWidth + this.KeyholeGap, regionRectangle.Height - 2 * this.SwitchBorderWidth - 2 * this.KeyholeGap, regionRectangle.Height - 2 * this.SwitchBorderWidth - 2 * this.KeyholeGap);
                    lampRectangle = new Rectangle(
                        irisRectangle.X + IrisWidth,
                        irisRectangle.Y + IrisWidth,
                        irisRectangle.Width - 2 * IrisWidth,
                        irisRectangle.Height - 2 * IrisWidth);
                    // Region here is the whole trimmed rectangle, so only the bottom row is
                    // dropped when Height is even.
                    this.Region = new Region(regionRectangle);
                    backColorBrush = new SolidBrush(currentBackColor);
                    e.Graphics.FillRectangle(backColorBrush, regionRectangle);
                    if (this.paintMode == "mouseOver")
                    {
                        paintMouseOver(regionRectangle, e);
                        paintMode = "normal";
                    }
                    else
                    {
                        if (this.SwitchBorderWidth > 0)
                        {
                            switchBorderPen = new Pen(currentSwitchBorderColor, this.SwitchBorderWidth);
                            switchBorderPen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawRectangle(switchBorderPen, regionRectangle);
                        }
                    }
                    irisBrush = new SolidBrush(currentIrisColor);
                    e.Graphics.FillRectangle(irisBrush, irisRectangle);
                    graphicsPath = new GraphicsPath();
                    // A rectangular path still works with PathGradientBrush; the gradient runs
                    // from the four sides toward CenterPoint.
                    graphicsPath.AddRectangle(lampRectangle);
                    if (this.Checked)
                    {
                        float[] bellFactors = { 0f, 0.3f, 0.7f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.6f, 0.9f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOnBrush = new PathGradientBrush(graphicsPath);
                        lampOnBrush.Blend = bell;
                        lampOnBrush.CenterColor = currentLampOnCenterColor;
                        lampOnBrush.SurroundColors = new Color[] { currentLampOnOutsideColor };
                        lampOnBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                        e.Graphics.FillPath(lampOnBrush, graphicsPath);
                    }
                    else
                    {
                        float[] bellFactors = { 0f, 0.5f, 0.8f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.3f, 0.6f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOffBrush = new PathGradientBrush(graphicsPath);
                        lampOffBrush.Blend = bell;
                        lampOffBrush.CenterColor = currentLampOffCenterColor;
                        lampOffBrush.SurroundColors = new Color[] { currentLampOffOutsideColor };
                        lampOffBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                        e.Graphics.FillPath(lampOffBrush, graphicsPath);
                    }
                    textRectangle = new RectangleF(irisRectangle.Right + 2, irisRectangle.Top, this.Width - irisRectangle.Right - 4, irisRectangle.Height);
                    textBrush = new SolidBrush(currentForeColor);
                    textStringFormat = new StringFormat();
                    this.textStringFormat.Alignment = StringAlignment.Near;
                    this.textStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, this.Font, textBrush, textRectangle, this.textStringFormat);
                    break;
                // Slide switch with a vertical keyhole at the left. This branch does not set
                // Region, and it fills the full client area with the back color first.
                case Styles.SwitchVertical:
                    halfHeight = Math.DivRem(this.Height, 2, out restHeight);
                    if (restHeight == 0)
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height - 1);
                    else
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height);
                    backColorBrush = new SolidBrush(currentBackColor);
                    e.Graphics.FillRectangle(backColorBrush, new Rectangle(0, 0, this.Width, this.Height));
                    if (this.paintMode == "mouseOver")
                    {
                        paintMouseOver(regionRectangle, e);
                        paintMode = "normal";
                    }
                    else
                    {
                        if (this.SwitchBorderWidth > 0)
                        {
                            switchBorderPen = new Pen(currentSwitchBorderColor, this.SwitchBorderWidth);
                            switchBorderPen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawRectangle(switchBorderPen, regionRectangle);
                        }
                    }
                    // Slide length is taken from the trimmed height less the tail and 2 pixels.
                    // Height 60 gives region 59, and at SlideRatio 0.5 the shift is
                    // round(0.5*56)=28.
                    int slideShift = (int)Math.Round(SlideRatio * (regionRectangle.Height - littleTail - 2), 0);
                    // Keyhole width is its height minus slideShift, so its length exceeds its
                    // width by exactly the slide. With the numbers above it sits at X=Y=2 with
                    // width 26 and height 54.
                    keyholeRectangle = new Rectangle(regionRectangle.X + this.SwitchBorderWidth + littleTail, regionRectangle.Y + this.SwitchBorderWidth + littleTail, regionRectangle.Height - 2 * this.SwitchBorderWidth - littleTail - 2 - slideShift, regionRectangle.Height - 2 * this.SwitchBorderWidth - littleTail - 2);
                    // Checked places the knob at the top of the keyhole; unchecked moves it down
                    // by slideShift.
                    if (this.Checked)
                    {
                        // Iris side is the keyhole width less border and gap on both sides:
                        // 26-2-2=22, placed at X=Y=4.
                        irisRectangle = new Rectangle(keyholeRectangle.X + this.KeyholeBorderWidth + this.KeyholeGap, keyholeRectangle.Y + this.KeyholeBorderWidth + this.KeyholeGap, keyholeRectangle.Width - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap, keyholeRectangle.Width - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap);
                        lampRectangle = new Rectangle(
                            irisRectangle.X + IrisWidth,
                            irisRectangle.Y + IrisWidth,
                            irisRectangle.Width - 2 * IrisWidth,
                            irisRectangle.Height - 2 * IrisWidth);
                        graphicsPath = new GraphicsPath();
                        graphicsPath.AddEllipse(lampRectangle);
                        float[] bellFactors = { 0f, 0.3f, 0.7f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.6f, 0.9f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOnBrush = new PathGradientBrush(graphicsPath);
                        lampOnBrush.Blend = bell;
                        lampOnBrush.CenterColor = currentLampOnCenterColor;
                        lampOnBrush.SurroundColors = new Color[] { currentLampOnOutsideColor };
                        lampOnBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                    }
                    else
                    {
                        // The same square shifted down by slideShift. With the example numbers its
                        // Y is 32 and its bottom 54, leaving the same 2-pixel inset from the
                        // keyhole bottom (56) as at the top.
                        irisRectangle = new Rectangle(keyholeRectangle.X + this.KeyholeBorderWidth + this.KeyholeGap, keyholeRectangle.Y + this.KeyholeBorderWidth + this.KeyholeGap + slideShift, keyholeRectangle.Width - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap, keyholeRectangle.Width - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap);
                        lampRectangle = new Rectangle(
                            irisRectangle.X + IrisWidth,
                            irisRectangle.Y + IrisWidth,
                            irisRectangle.Width - 2 * IrisWidth,
                            irisRectangle.Height - 2 * IrisWidth);
                        graphicsPath = new GraphicsPath();
                        graphicsPath.AddEllipse(lampRectangle);
                        float[] bellFactors = { 0f, 0.5f, 0.8f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.3f, 0.6f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOffBrush = new PathGradientBrush(graphicsPath);
                        lampOffBrush.Blend = bell;
                        lampOffBrush.CenterColor = currentLampOffCenterColor;
                        lampOffBrush.SurroundColors = new Color[] { currentLampOffOutsideColor };
                        lampOffBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                    }
                    // Stadium outline: a top half circle as wide as the keyhole, the right side
                    // running down by slideShift, a bottom half circle moved down by slideShift,
                    // then the left side. With width 26 and shift 28 the figure spans 26+28=54,
                    // the keyhole height.
                    Brush keyHoleBrush = new SolidBrush(KeyholeColor);
                    GraphicsPath keyholePath = new GraphicsPath();
                    keyholePath.AddArc(keyholeRectangle.X, keyholeRectangle.Y, keyholeRectangle.Width, keyholeRectangle.Width, 180f, 180f);
                    keyholePath.AddLine(keyholeRectangle.Right, keyholeRectangle.Y + keyholeRectangle.Width / 2, keyholeRectangle.Right, keyholeRectangle.Y + keyholeRectangle.Width / 2 + slideShift);
                    keyholePath.AddArc(keyholeRectangle.X, keyholeRectangle.Y + slideShift, keyholeRectangle.Width, keyholeRectangle.Width, 0f, 180f);
                    keyholePath.AddLine(keyholeRectangle.X, keyholeRectangle.Y + keyholeRectangle.Width / 2, keyholeRectangle.X, keyholeRectangle.Y + keyholeRectangle.Width / 2 + slideShift);
                    keyholePath.CloseFigure();
                    e.Graphics.FillPath(keyHoleBrush, keyholePath);
                    if (this.paintMode == "mouseOver")
                    {
                        if (this.KeyholeBorderWidth > 0)
                        {
                            Pen keyHolePen = new Pen(currentMouseOverBorderColor, this.KeyholeBorderWidth);
                            e.Graphics.DrawPath(keyHolePen, keyholePath);
                            paintMode = "normal";
                        }
                    }
                    else
                    {
                        if (this.KeyholeBorderWidth > 0)
                        {
                            Pen keyHolePen = new Pen(currentKeyholeBorderColor, this.KeyholeBorderWidth);
                            keyHolePen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawPath(keyHolePen, keyholePath);
                        }
                    }
                    // Iris and lamp are drawn on top of the keyhole fill and outline.
                    irisBrush = new SolidBrush(currentIrisColor);
                    e.Graphics.FillEllipse(irisBrush, irisRectangle);
                    // Fills with the brush the Checked branch above just built; the same Checked
                    // value picks both, so the field read here is the fresh one.
                    if (this.Checked)
                        e.Graphics.FillPath(lampOnBrush, graphicsPath);
                    else
                        e.Graphics.FillPath(lampOffBrush, graphicsPath);
                    // Caption sits to the right of the keyhole rather than the iris and uses the
                    // keyhole height.
                    textRectangle = new RectangleF(keyholeRectangle.Right + 2, keyholeRectangle.Top, this.Width - keyholeRectangle.Right - 4, keyholeRectangle.Height);
                    textBrush = new SolidBrush(currentForeColor);
                    textStringFormat = new StringFormat();
                    this.textStringFormat.Alignment = StringAlignment.Near;
                    this.textStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, this.Font, textBrush, textRectangle, this.textStringFormat);
                    break;

                // Slide switch with a horizontal keyhole. The knob is at the left when unchecked
                // and slides right by slideShift when checked.
                case Styles.SwitchHorizontal:

                    halfHeight = Math.DivRem(this.Height, 2, out restHeight);
                    if (restHeight == 0)
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height - 1);
                    else
                        regionRectangle = new Rectangle(0, 0, this.Width, this.Height);
                    backColorBrush = new SolidBrush(this.BackColor);
                    e.Graphics.FillRectangle(backColorBrush, new Rectangle(0, 0, this.Width, this.Height));
                    if (this.paintMode == "mouseOver")
                    {
                        paintMouseOver(regionRectangle, e);
                        paintMode = "normal";
                    }
                    else
                    {
                        if (this.SwitchBorderWidth > 0)
                        {
                            switchBorderPen = new Pen(currentSwitchBorderColor, this.SwitchBorderWidth);
                            switchBorderPen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawRectangle(switchBorderPen, regionRectangle);
                        }
                    }
                    // Horizontal slide uses the trimmed height less 4. Height 30 gives 29, and
                    // round(0.5*25) is 12, since Math.Round sends 12.5 to the even neighbor.
                    slideShift = (int)Math.Round(SlideRatio * (regionRectangle.Height - 4), 0);
                    // Keyhole is slideShift wider than it is tall: at X=Y=2 its height is
                    // 29-2-1-2=24 and its width 24+12=36.
                    keyholeRectangle = new Rectangle(regionRectangle.X + this.SwitchBorderWidth + littleTail, regionRectangle.Y + this.SwitchBorderWidth + littleTail, regionRectangle.Height - 2 * this.SwitchBorderWidth - littleTail - 2 + slideShift, regionRectangle.Height - 2 * this.SwitchBorderWidth - littleTail - 2);
                    if (this.Checked)
                    {
                        // Checked shifts the iris right by slideShift; its side, 24-2-2=20, comes
                        // from the keyhole height.
                        irisRectangle = new Rectangle(keyholeRectangle.X + this.KeyholeBorderWidth + this.KeyholeGap + slideShift, keyholeRectangle.Y + this.KeyholeBorderWidth + this.KeyholeGap, keyholeRectangle.Height - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap, keyholeRectangle.Height - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap);
                        lampRectangle = new Rectangle(
                            irisRectangle.X + IrisWidth,
                            irisRectangle.Y + IrisWidth,
                            irisRectangle.Width - 2 * IrisWidth,
                            irisRectangle.Height - 2 * IrisWidth);
                        graphicsPath = new GraphicsPath();
                        graphicsPath.AddEllipse(lampRectangle);
                        float[] bellFactors = { 0f, 0.3f, 0.7f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.6f, 0.9f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOnBrush = new PathGradientBrush(graphicsPath);
                        lampOnBrush.Blend = bell;
                        lampOnBrush.CenterColor = currentLampOnCenterColor;
                        lampOnBrush.SurroundColors = new Color[] { currentLampOnOutsideColor };
                        lampOnBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                    }
                    else
                    {
                        // Unchecked iris stays at the left end, at the same inset as the top edge.
                        irisRectangle = new Rectangle(keyholeRectangle.X + this.KeyholeBorderWidth + this.KeyholeGap, keyholeRectangle.Y + this.KeyholeBorderWidth + this.KeyholeGap, keyholeRectangle.Height - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap, keyholeRectangle.Height - 2 * this.KeyholeBorderWidth - 2 * this.KeyholeGap);
                        lampRectangle = new Rectangle(
                            irisRectangle.X + IrisWidth,
                            irisRectangle.Y + IrisWidth,
                            irisRectangle.Width - 2 * IrisWidth,
                            irisRectangle.Height - 2 * IrisWidth);
                        graphicsPath = new GraphicsPath();
                        graphicsPath.AddEllipse(lampRectangle);
                        float[] bellFactors = { 0f, 0.5f, 0.8f, 1.0f };
                        float[] bellPositions = { 0.0f, 0.3f, 0.6f, 1.0f };
                        Blend bell = new Blend();
                        bell.Factors = bellPositions;
                        bell.Positions = bellFactors;
                        lampOffBrush = new PathGradientBrush(graphicsPath);
                        lampOffBrush.Blend = bell;
                        lampOffBrush.CenterColor = currentLampOffCenterColor;
                        lampOffBrush.SurroundColors = new Color[] { currentLampOffOutsideColor };
                        lampOffBrush.CenterPoint = new PointF(lampRectangle.X + lampRectangle.Width / 2, lampRectangle.Y + lampRectangle.Height / 2);
                    }
                    keyHoleBrush = new SolidBrush(KeyholeColor);
                    keyholePath = new GraphicsPath();
                    // Stadium outline: a left half circle whose diameter is the keyhole height,
                    // the top edge, a right half circle moved right by slideShift that ends at
                    // keyholeRectangle.Right, then the bottom edge.
                    keyholePath.AddArc(keyholeRectangle.X, keyholeRectangle.Y, keyholeRectangle.Height, keyholeRectangle.Height, 90f, 180f);
                    keyholePath.AddLine(keyholeRectangle.X + keyholeRectangle.Height / 2, keyholeRectangle.Y, keyholeRectangle.X + keyholeRectangle.Height / 2 + slideShift, keyholeRectangle.Y);
                    keyholePath.AddArc(keyholeRectangle.X + slideShift, keyholeRectangle.Y, keyholeRectangle.Height, keyholeRectangle.Height, 270f, 180f);
                    keyholePath.AddLine(keyholeRectangle.X + keyholeRectangle.Height / 2, keyholeRectangle.Bottom, keyholeRectangle.X + keyholeRectangle.Height / 2 + slideShift, keyholeRectangle.Bottom);
                    keyholePath.CloseFigure();
                    e.Graphics.FillPath(keyHoleBrush, keyholePath);
                    if (this.paintMode == "mouseOver")
                    {
                        if (this.KeyholeBorderWidth > 0)
                        {
                            Pen keyHolePen = new Pen(currentMouseOverBorderColor, this.KeyholeBorderWidth);
                            keyHolePen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawPath(keyHolePen, keyholePath);
                            paintMode = "normal";
                        }
                    }
                    else
                    {
                        if (this.KeyholeBorderWidth > 0)
                        {
                            Pen keyHolePen = new Pen(currentKeyholeBorderColor, this.KeyholeBorderWidth);
                            keyHolePen.Alignment = PenAlignment.Inset;
                            e.Graphics.DrawPath(keyHolePen, keyholePath);
                        }
                    }
                    irisBrush = new SolidBrush(currentIrisColor);
                    e.Graphics.FillEllipse(irisBrush, irisRectangle);
                    if (this.Checked)
                        e.Graphics.FillPath(lampOnBrush, graphicsPath);
                    else
                        e.Graphics.FillPath(lampOffBrush, graphicsPath);
                    // Caption starts right of the keyhole, whose right edge moves with SlideRatio,
                    // so a longer slide narrows the text area.
                    textRectangle = new RectangleF(keyholeRectangle.Right + 2, keyholeRectangle.Top, this.Width - keyholeRectangle.Right - 4, keyholeRectangle.Height);
                    textBrush = new SolidBrush(currentForeColor);
                    textStringFormat = new StringFormat();
                    this.textStringFormat.Alignment = StringAlignment.Near;
                    this.textStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, this.Font, textBrush, textRectangle, this.textStringFormat);
                    break;
                // A Style value outside the four named ones draws nothing, not even the
                // background.
                default:
                    return;
            }
        }


        /// <summary>
        /// Builds a capsule: half circles of diameter p_rect.Height at both ends, joined by
        /// straight top and bottom edges. For 0,0,100,23 the radius is 11.5, the arc boxes are
        /// 0,0,23,23 and 77,0,23,23, and the edges run from x 11.5 to 88.5. A rectangle narrower
        /// than it is tall makes the end boxes overlap.
        /// </summary>
        private GraphicsPath GetRoundCapPath(RectangleF p_rect)
        {
            float radius = p_rect.Height / 2f;
            GraphicsPath graphicsPath = new GraphicsPath();
            RectangleF leftArcRectangle = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height, p_rect.Height);
            RectangleF rightArcRectangle = new RectangleF(p_rect.X + p_rect.Width - (radius * 2f), p_rect.Y, p_rect.Height, p_rect.Height);
            // The left arc starts at the bottom (90 degrees) and sweeps 180 degrees through the
            // left to the top, so the top edge begins where the arc ends.
            graphicsPath.AddArc(leftArcRectangle, 90, 180);
            graphicsPath.AddLine(p_rect.X + radius, p_rect.Y, p_rect.X + p_rect.Width - radius, p_rect.Y);
            // The right arc starts at the top (270 degrees) and sweeps down to the bottom, where
            // the bottom edge starts back toward the left.
            graphicsPath.AddArc(rightArcRectangle, 270, 180);
            graphicsPath.AddLine(p_rect.X + p_rect.Width - radius, p_rect.Y + p_rect.Height, p_rect.X + radius, p_rect.Y + p_rect.Height);
            graphicsPath.CloseFigure();
            return graphicsPath;
        }

        /// <summary>
        /// Sets hover mode and repaints at once; that OnPaint draws the dashed border and then
        /// resets the mode.
        /// </summary>
        private void mEnter(object sender, EventArgs e)
        {
            this.paintMode = "mouseOver";
            this.Refresh();
        }

        /// <summary>
        /// Repaints so the solid border replaces any hover outline once the pointer leaves.
        /// </summary>
        private void mLeave(object sender, EventArgs e)
        {
            this.paintMode = "normal";
            this.Refresh();
        }
    }
}
