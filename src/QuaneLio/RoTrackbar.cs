/*
 * Provides a horizontal slider control that maps an integer Value in the range MinValue to
 * MaxValue onto a pixel position (clickX) along a painted bar, and draws a marker there in one of
 * five shapes. The mouse-down, drag and wheel handlers turn pointer position or wheel direction
 * into Value. The Value setter clamps the number, copies it into Text and recomputes clickX. Each
 * paint recomputes barMargin, barLength and clickX from the current size and Style, so the
 * handlers work from the layout of the latest paint. On the first paint, a zero MaxValue becomes
 * 10, and if TemplateTrackbar is set its appearance properties are copied once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace QuaneLio
{
    /// <summary>
    /// Derives from Button, so it inherits focus handling, Text, Font and TextAlign. OnPaint never
    /// calls the base painting, so none of the button's own look is drawn.
    /// </summary>
    public class RoTrackbar : Button
    {

        #region " Declarations "

        /// <summary>
        /// Selects a case of the switch in OnPaint. Ellipse sizes the bar inset from the slider
        /// width; every other style uses a fixed 6-pixel inset.
        /// </summary>
        public enum Styles
        {
            Line = 0,
            Circles = 1,
            Triangles = 2,
            Squares = 3,
            Ellipse = 4
        }

        /// <summary>
        /// Backing store for Value; it is assigned only inside the Value setter, after the clamp.
        /// </summary>
        int val;
        StringFormat textStringFormat;
        Rectangle rectangleBase;
        Rectangle rectangleBar;
        /// <summary>
        /// Replaced with a solid or gradient brush in every OnPaint case before the bar is filled.
        /// </summary>
        Brush backColorBrush = new SolidBrush(Color.GhostWhite);
        Pen borderPen = new Pen(Color.Silver);
        /// <summary>
        /// mouseIsDown gates dragging in mouseMove; mouseIsOver decides whether the dashed hover
        /// border is painted.
        /// </summary>
        bool mouseIsDown, mouseIsOver;
        /// <summary>
        /// X pixel of the slider's centre line, in control coordinates.
        /// </summary>
        int clickX;
        /// <summary>
        /// Horizontal inset of the bar from each control edge; barLength is Width minus twice this
        /// inset.
        /// </summary>
        int barMargin;
        int barLength;
        /// <summary>
        /// Stays true until the first paint has run its one-time setup, which includes applying the
        /// template.
        /// </summary>
        bool initializing = true;

        #endregion

        #region "Properties"

        #region " Template "

        /// <summary>
        /// Read only during the first paint, so later changes to the template trackbar are not
        /// picked up.
        /// </summary>
        [Category("Misc"), Description("Appearance of the trackbar")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public RoTrackbar TemplateTrackbar { get; set; }


        #endregion

        #region " Value, MinValue, MaxValue "
        [Category(""), Description("Minimum value")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public int MinValue { get; set; }
        [Category(""), Description("Maximum value")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public int MaxValue { get; set; }
        /// <summary>
        /// Setting Value clamps it, updates Text and moves clickX. Example: MinValue 0, MaxValue
        /// 10, Width 100 (barMargin 6, barLength 88); setting 15 stores 10, and setting 5 gives
        /// clickX = 6 + 5*88/10 = 50. MinValue is checked before MaxValue, so if the range is
        /// inverted the MaxValue clamp wins.
        /// </summary>
        [Category(""),Description("Value")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public int Value { 
            get { return val; }
            set { 
                val = value;
                {
                    if (Value < MinValue)
                    {
                        val = MinValue;
                    }
                    if (Value > MaxValue)
                    {
                        val = MaxValue;
                    }
                    this.Text = val.ToString();
                    // Guards the division for an empty range. The integer division truncates, so
                    // clickX lands on the whole pixel at or left of the exact position.
                    if (MaxValue != MinValue)
                        clickX = barMargin + ((val - MinValue) * barLength) / (MaxValue - MinValue);
                }
            }
        }

        #endregion

        #region " Bar Colors "

        [Category("Appearance"), Description("Background color is a gradient")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public bool GradientBarColor { get; set; }

        [Category("Appearance"), Description("Bar color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color BarColor { get; set; } = Color.LightSalmon;

        [Category("Appearance"), Description("First gradient color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color BarColorStart { get; set; } = Color.Blue;

        [Category("Appearance"), Description("Second gradient color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color BarColorEnd { get; set; } = Color.Red;

        [Category("Appearance"), Description("Slider color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color SliderColor { get; set; } = Color.Black;

        [Category("Appearance"), Description("Slider Style")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Styles Style { get; set; } = Styles.Circles;

        [Category("Appearance"), Description("Bar border")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public bool BarBorder { get; set; }

        [Category("Appearance"), Description("Bar border color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color BarBorderColor { get; set; } = Color.Black;

        [Category("Appearance"), Description("WriteValueText")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public bool WriteValueText { get; set; }

        [Category("Appearance"), Description("Mouse hover border color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color HoverBorderColor { get; set; } = Color.Red;

        /// <summary>
        /// Slider width as a percentage of its height. Integer arithmetic in OnPaint truncates the
        /// result.
        /// </summary>
        [Category(""), Description("Proportion Width/Height of the ellipse (only if Slider type is Ellipse)")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public int EllipseProportion { get; set; } = 60;

        [Category("Appearance"), Description("Print tick marks")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public bool TickMarks { get; set; }

        /// <summary>
        /// Distance between tick marks, in value units rather than pixels.
        /// </summary>
        [Category("Appearance"), Description("Tick mark distance")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public int TickMarkInterval { get; set; } = 1;

        [Category("Appearance"), Description("Tick mark color")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public Color TickMarkColor { get; set; } = Color.Black;

        /// <summary>
        /// Amount added or removed per wheel event. Only the sign of the wheel delta is used, not
        /// its size.
        /// </summary>
        [Category("Appearance"), Description("Mouse wheel step")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public int MouseWheelStep { get; set; } = 2;
        #endregion

        #endregion

        #region " Methods "

        /// <summary>
        /// Wires all mouse handlers to this control's own events and prepares a centred text
        /// format, which WriteValueText uses to draw the value in the middle of the control.
        /// </summary>
        public RoTrackbar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MouseDown += new MouseEventHandler(mouseDown);
            MouseMove += new MouseEventHandler(mouseMove);
            MouseUp += new MouseEventHandler(mouseUp);
            MouseEnter += new EventHandler(mouseEnter);
            MouseHover += new EventHandler(mouseOver);
            MouseLeave += new EventHandler(mouseLeave);
            MouseWheel += new MouseEventHandler(mouseWheel);
            textStringFormat = new StringFormat();
            textStringFormat.Alignment = StringAlignment.Center;
            textStringFormat.LineAlignment = StringAlignment.Center;
            TabStop = true;
        }

        /// <summary>
        /// Copies the template's appearance but not its range, BarColorStart, BarColorEnd,
        /// SliderColor, TickMarkInterval or MouseWheelStep. Clearing initializing here makes the
        /// copy happen once.
        /// </summary>
        private void setTemplateProperties(RoTrackbar p_template)
        { 
            Style = p_template.Style;
            GradientBarColor = p_template.GradientBarColor;
            BarColor = p_template.BarColor;
            BarBorder = p_template.BarBorder;
            BarBorderColor = p_template.BarBorderColor;
            WriteValueText = p_template.WriteValueText;
            HoverBorderColor = p_template.HoverBorderColor;
            EllipseProportion = p_template.EllipseProportion;
            TickMarks = p_template.TickMarks;
            TickMarkColor = p_template.TickMarkColor;
            BackColor = p_template.BackColor;
            ForeColor = p_template.ForeColor;
            Font = p_template.Font;
            TextAlign = p_template.TextAlign;
            initializing = false;
        }

        /// <summary>
        /// Sets mouseIsDown even when the press is outside the bar, so a drag that starts in the
        /// margin begins tracking once the pointer enters the bar. The x position maps linearly to
        /// a value: with x 50, margin 6 and length 88, rate is 0.5, and a 0..10 range gives 5.
        /// Math.Round uses its default to-even rounding. The Value setter then overwrites clickX,
        /// snapping the marker to the rounded value.
        /// </summary>
        private void mouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown = true;
            if (e.X >= barMargin && e.X <= (this.Width - barMargin))
            {
                clickX = e.X;
                double rate = ((double)(e.X - barMargin) / (double)barLength);
                Value = (int)Math.Round((((MaxValue - MinValue) * rate) + MinValue),0);
                Refresh();
            }
        }
        /// <summary>
        /// Uses the same mapping as mouseDown, but only while the button is held. Positions outside
        /// the bar are ignored, so the value stays at the last position inside the bar.
        /// </summary>
        private void mouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsDown && e.X >= barMargin && e.X <= (this.Width - barMargin))
            {
                clickX = e.X;
                double rate = ((double)(e.X - barMargin) / (double)barLength);
                Value = (int)Math.Round((((MaxValue - MinValue) * rate) + MinValue), 0);
                Refresh();
            }
        }
        private void mouseUp(object sender, MouseEventArgs e)
        {
            mouseIsDown = false;
        }
        /// <summary>
        /// MouseEnter and MouseHover both set mouseIsOver, and MouseLeave clears it. These handlers
        /// do not repaint; the flag takes effect at the next paint.
        /// </summary>
        private void mouseEnter(object sender, EventArgs e)
        {
            mouseIsOver = true;
        }
        private void mouseOver(object sender, EventArgs e)
        {
            mouseIsOver = true;
        }

        private void mouseLeave(object sender, EventArgs e)
        {
            mouseIsOver = false;
        }

        /// <summary>
        /// Steps Value up or down by MouseWheelStep, and the setter clamps any overshoot. Example:
        /// Value 9, MaxValue 10 and step 2 gives 11, which is stored as 10.
        /// </summary>
        private void mouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0 && Value < MaxValue)
            {
                Value= Value + MouseWheelStep;
            }
            if (e.Delta < 0 && Value > MinValue)
            {
                Value = Value - MouseWheelStep;
            }
            // Repeats the setter's clickX calculation using the current barMargin and barLength
            // from the last paint.
            clickX = barMargin + ((Value - MinValue) * barLength) / (MaxValue - MinValue);
            Text = Value.ToString();
            Refresh();
        }

        #region " Overrides Functions "
        /// <summary>
        /// Paints the whole control itself: background, then bar and slider for the chosen Style,
        /// then the optional border, value text and hover outline, with greyed colours while
        /// disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            if (initializing)
            {
                // A MaxValue of zero is replaced by 10, giving a usable default range; this is
                // checked only on the first paint.
                if (MaxValue == 0)
                {
                    MaxValue = 10;
                }
                // Syncs Text in case Value was never set, so WriteValueText shows the starting
                // value.
                Text = Value.ToString();
                if (TemplateTrackbar == null)
                {
                    initializing = false;
                }
                else
                {
                    setTemplateProperties(TemplateTrackbar);
                }
            }

            // Covers the whole client area; it is reused as the bounds for the tick marks and for
            // centring the value text.
            rectangleBase = new Rectangle(0, 0, this.Width,this.Height);
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), rectangleBase);

            // While disabled, the colour properties are set to grey for this paint only. The
            // hover border is drawn in BackColor so it does not show.
            Color barColor = BarColor, barColorStart = BarColorStart, barColorEnd = BarColorEnd;
            // These saved values are written back at the end of OnPaint, so the grey override
            // affects only this paint.
            Color hoverBorderColor = HoverBorderColor, sliderColor = SliderColor, tickMarkColor = TickMarkColor;
            if (!Enabled)
            {
                BarColor = Color.Gray;
                BarColorStart = Color.Gray;
                BarColorEnd = Color.Gray;
                HoverBorderColor = BackColor;
                SliderColor = Color.Gray;
                TickMarkColor = Color.Gray;
            }

            // Each case sets barMargin, barLength and clickX before drawing; the mouse handlers
            // rely on these values between paints.
            switch (Style)
            {
                case Styles.Ellipse:

                    // Calculate Bar size according to slider size
                    int sliderHeight = Height - 7;
                    // The product is divided as integers before rounding, so the width is
                    // truncated. Example: Height 27 gives sliderHeight 20 and width 20*60/100 =
                    // 12.
                    int sliderWidth = (int)Math.Round((double)((sliderHeight * EllipseProportion) / 100),0);
                    // Insetting the bar by a full slider width keeps the ellipse inside the
                    // control. At the lowest value its left edge is barMargin - sliderWidth/2,
                    // which is at least zero.
                    barMargin = sliderWidth;
                    barLength = Width - 2 * barMargin;
                    clickX = barMargin + (((Value - MinValue) * barLength) / (MaxValue - MinValue));

                    // Paint background
                    rectangleBar = new Rectangle(barMargin, 2, barLength, Height - 4);
                    if (GradientBarColor)
                    {
                        // A gradient angle of zero runs left to right across rectangleBar, from
                        // BarColorStart to BarColorEnd.
                        backColorBrush = new LinearGradientBrush(rectangleBar, BarColorStart, BarColorEnd, 0f);
                    }
                    else
                    {
                        backColorBrush = new SolidBrush(BarColor);
                    }
                    e.Graphics.FillRectangle(backColorBrush, rectangleBar);
                    // In this style the bar is filled before the ticks, so ticks are drawn over
                    // the bar. The other styles fill the bar afterwards, so their ticks show only
                    // above and below it.
                    if (TickMarks)
                    {
                        paintTickMarks(rectangleBase, rectangleBar, e);
                    }

                    // Paint Slider
                    Brush sliderBrush = new SolidBrush(SliderColor);
                    Rectangle rectangleSlider = new Rectangle(clickX - sliderWidth / 2, 03, sliderWidth, sliderHeight);
                    e.Graphics.FillEllipse(sliderBrush, rectangleSlider);

                    break;

                case Styles.Line:

                    // Calculate Bar size according to slider size
                    barMargin = 6;
                    barLength = this.Width - 2 * barMargin;
                    clickX = barMargin + (((Value - MinValue) * barLength) / (MaxValue - MinValue));

                    // Paint background
                    rectangleBar = new Rectangle(barMargin, 8, barLength, this.Height - 16);
                    if (GradientBarColor)
                    {
                        backColorBrush = new LinearGradientBrush(rectangleBar, BarColorStart, BarColorEnd, 0f);
                    }
                    else
                    {
                        backColorBrush = new SolidBrush(BarColor);
                    }
                    if (TickMarks)
                    {
                        paintTickMarks(rectangleBase, rectangleBar, e);
                    }
                    e.Graphics.FillRectangle(backColorBrush, rectangleBar);

                    // Paint Slider
                    Brush lineSliderBrush = new SolidBrush(SliderColor);
                    // A 3-pixel-wide line centred on clickX, running from y 4 to Height-3.
                    Rectangle lineSliderRect = new Rectangle(clickX - 1, 4, 3, this.Height - 7);
                    e.Graphics.FillRectangle(lineSliderBrush, lineSliderRect);

                    break;

                case Styles.Circles:

                    rectangleBase = new Rectangle(0, 0, this.Width, this.Height);
                    barMargin = 6;
                    barLength = this.Width - 2 * barMargin;
                    clickX = barMargin + (((Value - MinValue) * barLength) / (MaxValue - MinValue));

                    // Paint background
                    rectangleBar = new Rectangle(barMargin, 10, barLength, this.Height - 19);
                    if (GradientBarColor)
                    {
                        backColorBrush = new LinearGradientBrush(rectangleBar, BarColorStart, BarColorEnd, 0f);
                    }
                    else
                    {
                        backColorBrush = new SolidBrush(BarColor);
                    }
                    if (TickMarks)
                    {
                        paintTickMarks(rectangleBase, rectangleBar, e);
                    }
                    e.Graphics.FillRectangle(backColorBrush, rectangleBar);

                    // Paint Slider
                    Brush sliderBrush2 = new SolidBrush(SliderColor);
                    Rectangle rectangleSlider2 = new Rectangle(clickX - 1, 3, 2, this.Height - 7);
                    e.Graphics.FillRectangle(sliderBrush2, rectangleSlider2);
                    // 7x7 circles cap the top and bottom of the 2-pixel slider line.
                    Rectangle rectangleSliderEllipseTop = new Rectangle(clickX - 4, 1, 7, 7);
                    Rectangle rectangleSliderEllipseBottom = new Rectangle(clickX - 4, this.Height - 8, 7, 7);
                    e.Graphics.FillEllipse(sliderBrush2, rectangleSliderEllipseTop);
                    e.Graphics.FillEllipse(sliderBrush2, rectangleSliderEllipseBottom);

                    break;

                case Styles.Squares:

                    barMargin = 6;
                    barLength = this.Width - 2 * barMargin;
                    clickX = barMargin + (((Value - MinValue) * barLength) / (MaxValue - MinValue));

                    // Paint background
                    rectangleBar = new Rectangle(barMargin, 10, barLength, this.Height - 19);
                    if (GradientBarColor)
                    {
                        backColorBrush = new LinearGradientBrush(rectangleBar, BarColorStart, BarColorEnd, 0f);
                    }
                    else
                    {
                        backColorBrush = new SolidBrush(BarColor);
                    }
                    if (TickMarks)
                    {
                        paintTickMarks(rectangleBase, rectangleBar, e);
                    }
                    e.Graphics.FillRectangle(backColorBrush, rectangleBar);

                    // Paint Slider
                    Brush sliderBrush3 = new SolidBrush(SliderColor);
                    Rectangle rectangleSlider3 = new Rectangle(clickX, 2, 1, this.Height - 6);
                    e.Graphics.FillRectangle(sliderBrush3, rectangleSlider3);
                    // The squares span clickX-3 to clickX+3 around the 1-pixel line.
                    Rectangle rectangleSliderSquareTop = new Rectangle(clickX - 3, 1, 7, 7);
                    Rectangle rectangleSliderSquareBottom = new Rectangle(clickX - 3, this.Height - 7, 7, 7);
                    e.Graphics.FillRectangle(sliderBrush3, rectangleSliderSquareTop);
                    e.Graphics.FillRectangle(sliderBrush3, rectangleSliderSquareBottom);

                    break;
            
                case Styles.Triangles:

                    barMargin = 6;
                    barLength = this.Width - 2 * barMargin;
                    clickX = barMargin + (((Value - MinValue) * barLength) / (MaxValue - MinValue));
                
                    // Paint background
                    rectangleBar = new Rectangle(barMargin, 10, barLength, this.Height - 19);
                    if (GradientBarColor)
                    {
                        backColorBrush = new LinearGradientBrush(rectangleBar, BarColorStart, BarColorEnd, 0f);
                    }
                    else
                    {
                        backColorBrush = new SolidBrush(BarColor);
                    }
                    if (TickMarks)
                    {
                        paintTickMarks(rectangleBase, rectangleBar, e);
                    }
                    e.Graphics.FillRectangle(backColorBrush, rectangleBar);

                    // Paint Slider
                    Brush sliderBrush4 = new SolidBrush(SliderColor);
                    Rectangle rectangleSlider4 = new Rectangle(clickX, 3, 1, this.Height - 7);
                    e.Graphics.FillRectangle(sliderBrush4, rectangleSlider4);
                    // The top triangle points down from y 3 to y 9. The bottom one, built from pf4
                    // to pf6, points up from Height-2 to Height-8.
                    PointF pf1 = new PointF(clickX - 5, 3);
                    PointF pf2 = new Point(clickX + 5, 3);
                    PointF pf3 = new Point(clickX, 9);
                    PointF[] pfs1 = { pf1, pf2, pf3 };
                    e.Graphics.FillPolygon(sliderBrush4, pfs1);
                    PointF pf4 = new PointF(clickX - 5, this.Height - 2);
                    PointF pf5 = new Point(clickX + 5, this.Height - 2);
                    PointF pf6 = new Point(clickX, this.Height - 8);
                    PointF[] pfs2 = { pf4, pf5, pf6 };
                    e.Graphics.FillPolygon(sliderBrush4, pfs2);

                    break;
            }

            // Drawn after the slider with an inset pen, so the 1-pixel outline sits inside
            // rectangleBar and over any part of the slider that crosses it.
            if (BarBorder)
            {
                Pen borderPen = new Pen(BarBorderColor, 1);
                borderPen.Alignment = PenAlignment.Inset;
                e.Graphics.DrawRectangle(borderPen, rectangleBar);
            }


            if (WriteValueText)
            {
                // Centred over the whole control, not just the bar, and drawn grey while disabled.
                e.Graphics.DrawString(Text, Font, new SolidBrush(Enabled ? ForeColor : Color.Gray), rectangleBase, textStringFormat);
            }

            if (mouseIsOver)
            {
                // The rectangle is inset 1 pixel, and with the inset pen the dashed outline stays
                // inside the control edge.
                Rectangle r = new Rectangle(1, 1, Width - 2, Height - 2);
                Pen p = new Pen(HoverBorderColor, 1);
                p.DashStyle = DashStyle.Dash;
                p.Alignment = PenAlignment.Inset;
                e.Graphics.DrawRectangle(p, r);
            }

            // Restores the colours saved before the disabled override, so a disabled paint does
            // not permanently change the properties.
            BarColor = barColor;
            BarColorStart = barColorStart;
            BarColorEnd = barColorEnd;
            HoverBorderColor = hoverBorderColor;
            SliderColor = sliderColor;
            TickMarkColor = tickMarkColor;
        }

        /// <summary>
        /// Draws vertical ticks from 3 pixels below the top to 3 pixels above the bottom of p_base.
        /// Their spacing is unit = TickMarkInterval * barWidth / range pixels. Example: bar width
        /// 88, range 10 and interval 1 give unit 8.8, so ticks fall at offsets 0, 8, 17, 26 and so
        /// on up to 88.
        /// </summary>
        void paintTickMarks(Rectangle p_base, Rectangle p_bar,PaintEventArgs te)
        {
            int y1 = p_base.Top + 3;
            int y2 = p_base.Bottom - 3;
            Pen tickPen = new Pen(TickMarkColor, 1);
            int x= p_bar.X;
            int xt= x;
            int x2 = p_bar.X + p_bar.Width;
            int idx = 0;
            double unit = ((double)TickMarkInterval * (double)p_bar.Width) / (MaxValue - MinValue);
            while (xt<=x2)
            {
                // Each tick offset is truncated from idx * unit separately, so rounding errors do
                // not build up along the bar.
                xt = x + (int)(idx * unit);
                te.Graphics.DrawLine(tickPen, xt, y1, xt, y2);
                idx++;
            }
        }
#endregion

        #endregion

    }
}
