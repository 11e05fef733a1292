/*
 * A vertical zoom control drawn as three stacked bands: a plus sign on top, the current zoom value
 * in the middle and a minus sign at the bottom. Pressing the top or bottom band changes the value
 * by one at once. While the button stays down, a timer keeps stepping in the same direction every
 * 400 ms. Pressing the middle band drags the control around its parent instead. OnPaint recomputes
 * the band rectangles that the mouse handlers hit-test, and every mouse release raises
 * ZoomChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace QuaneLio
{
    internal class RoZoom : RoPanel
    {
        /// <summary>
        /// Lower clamp for ZoomValue; changing it later does not re-clamp the value already stored.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Minimum zoom value"), Category("Misc")]
        public int MinValue
        {
            get;
            set;
        } = 4;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Maximum zoom value"), Category("Misc")]
        public int MaxValue
        {
            get;
            set;
        } = 20;

        /// <summary>
        /// The setter clamps into 2..5, so 1 becomes 2 and 7.5 becomes 5.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Zoom step when long click with mouse"), Category("Misc")]
        public double BigZoomStep
        {
            get
            {
                return bigZoomStep;
            }
            set
            {
                if (value < 2)
                {
                    bigZoomStep = 2;
                }
                else if (value > 5)
                {
                    bigZoomStep = 5;
                }
                else
                {
                    bigZoomStep = value;
                }
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Zoom value"), Category("Appearance")]
        public double ZoomValue
        {
            get
            {
                return zoomValue;
            }
            // Out-of-range values are clamped, so 21 with MaxValue 20 stores 20. Only the in-range
            // branch repaints, and only while allowUpdate is true. The mouse handlers clear
            // allowUpdate and call Refresh themselves, so the control draws once per step.
            set
            {
                if (value != zoomValue)
                {
                    if (value < MinValue)
                    {
                        zoomValue = MinValue;
                    }
                    else if (value > MaxValue)
                    {
                        zoomValue = MaxValue;
                    }
                    else
                    {
                        zoomValue = value;
                        if (allowUpdate == true)
                            this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// OnPaint builds the border pen from this color while paintMode is "mouseOver".
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Border color when the mouse is over it"), Category("Appearance")]
        public Color MouseOverBorderColor
        {
            get;
            set;
        } = Color.FromArgb(0, 192, 0);

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Plus and minus sign foreground color"), Category("Appearance")]
        public Color SignForeColor
        {
            get;
            set;
        } = Color.DarkGray;

        /// <summary>
        /// Used for the plus sign when ZoomValue equals MaxValue and for the minus sign when it
        /// equals MinValue.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Plus and minus sign foreground color when ZoomValue is max. or min."), Category("Appearance")]
        public Color SignMinMaxForeColor
        {
            get;
            set;
        } = Color.DarkRed;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Value background color"), Category("Appearance")]
        public Color ValueBackColor
        {
            get;
            set;
        } = Color.White;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Value foreground color"), Category("Appearance")]
        public Color ValueForeColor
        {
            get;
            set;
        } = Color.Black;

        /// <summary>
        /// Width is set to (int)(Height * ratio), so the default 0.33 with a height of 60 gives a
        /// width of 19.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("width / height ratio"), Category("Misc")]
        public double WidthHeightRatio
        {
            get;
            set;
        } = 0.33;

        /// <summary>
        /// Raised from mouseUp with a null sender and null arguments after every release, whether
        /// or not the value changed.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public event EventHandler ZoomChanged;

        // used for mouse up and down events
        private bool allowUpdate = true;
        /// <summary>
        /// Auto-repeat timer for the plus and minus bands; mouseDown starts it and mouseUp stops
        /// it.
        /// </summary>
        private Timer tmrLongClick = new Timer();

        public RoZoom()
        {

            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            // Enabling and then stopping leaves the timer idle, with its interval set, until a
            // press starts it.
            tmrLongClick.Interval = 400;
            tmrLongClick.Enabled = true;
            tmrLongClick.Stop();
            tmrLongClick.Tick += TmrLongClick_Elapsed;

            this.MouseEnter += new EventHandler(mEnter);
            this.MouseLeave += new EventHandler(mLeave);
            this.Resize += new EventHandler(resize);

            this.MouseDown += new MouseEventHandler(mouseDown);
            this.MouseMove += new MouseEventHandler(mouseMove);
            this.MouseUp += new MouseEventHandler(mouseUp);


            this.Text = "";
            textStringFormat = new StringFormat();
            textStringFormat.Alignment = StringAlignment.Center;
            textStringFormat.LineAlignment = StringAlignment.Center;
            // zoomValue starts at 0, so this assignment differs from it and stores MinValue (4 by
            // default).
            this.ZoomValue = this.MinValue;
            this.BackColor = Color.LightGray;
            this.BorderWidth = 2;
            this.BorderColor = Color.DarkGray;
            // These pens are rebuilt in OnPaint from the current colors on every paint.
            borderPen = new Pen(BorderColor, (float)this.BorderWidth);
            borderPen.Alignment = PenAlignment.Inset;
            mouseOverBorderPen = new Pen(MouseOverBorderColor, (float)this.BorderWidth);
            mouseOverBorderPen.Alignment = PenAlignment.Inset;
            this.Height = 60;
            // Height 60 with the default ratio gives a width of 19 here.
            this.resize(null, null);
            base.Refresh();
            this.Refresh();
        }

        private void zoom_changed(object sender, EventArgs e)
        {

        }

        private void TmrLongClick_Elapsed(object sender, EventArgs e)
        {
            // Ticks are skipped while the middle band is being dragged. Each other tick adds step,
            // which is +1 or -1 from the last band press. allowUpdate stays false, so the explicit
            // Refresh draws once.
            if (!mouseIsDown)
            {
                allowUpdate = false;
                this.ZoomValue += this.step;
                this.Refresh();
            }
        }

        /// <summary>
        /// Hit-tests against the rectangles from the last paint. A top press steps +1 at once and
        /// arms the repeat timer, and a bottom press steps -1. A middle press records where the
        /// drag started.
        /// </summary>
        private void mouseDown(object sender, MouseEventArgs e)
        {
            if (topRect.Contains(e.Location))
            {
                step = 1;
                allowUpdate = false;
                this.ZoomValue += 1;
                this.Refresh();
                tmrLongClick.Start();
            }
            if (middleRect.Contains(e.Location))
            {
                mouseIsDown = true;
                lastMouseLocation = e.Location;
            }
            if (bottomRect.Contains(e.Location))
            {
                step = -1;
                allowUpdate = false;
                this.ZoomValue -= 1;
                this.Refresh();
                tmrLongClick.Start();
            }
        }

        private void mouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsDown)
            {
                // e is in client coordinates and the control moves with the pointer, so adding the
                // offset from the press point keeps that point under the cursor.
                this.Location = new Point(this.Location.X - lastMouseLocation.X + e.X, this.Location.Y - lastMouseLocation.Y + e.Y);
            }
        }

        private void mouseUp(object sender, MouseEventArgs e)
        {
            // Any button release clears all press state before ZoomChanged is raised and the
            // control repaints.
            tmrLongClick.Stop();
            step = 0;
            mouseIsDown = false;
            allowUpdate = true;
            ZoomChanged?.Invoke(null, null);
            this.Refresh();
        }

        private void resize(object sender, EventArgs e)
        {
            // Width follows Height; rectangle is the full client frame that the band layout is
            // built from.
            this.Width = (int)(this.Height * this.WidthHeightRatio);
            this.rectangle = new RectangleF(0, 0, this.Width, this.Height);
        }

        private void mEnter(object sender, EventArgs e)
        {
            // OnPaint chooses the border pen from this string; any other value, including the
            // initial null, draws the normal border.
            paintMode = "mouseOver";
            this.Refresh();
        }

        private void mLeave(object sender, EventArgs e)
        {
            paintMode = "normal";
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Width and bands are re-derived on every paint. With height 60, width 19 and
            // BorderWidth 2, topRect is (2,2,15,16), middleRect is (2,20,15,20) and bottomRect is
            // (2,40,15,16).
            this.Width = (int)(this.Height * this.WidthHeightRatio);
            this.rectangle = new RectangleF(0, 0, this.Width, this.Height);
            topRect = new Rectangle((int)rectangle.X + BorderWidth, (int)rectangle.Y + BorderWidth, (int)rectangle.Width - 2 * BorderWidth, (int)(rectangle.Height / 3 - 2 * BorderWidth));
            middleRect = new Rectangle((int)rectangle.X + BorderWidth, (int)rectangle.Y + (int)(rectangle.Height / 3), (int)rectangle.Width - 2 * BorderWidth, (int)(rectangle.Height / 3));
            bottomRect = new Rectangle((int)rectangle.X + BorderWidth, (int)rectangle.Y + (int)(2 * rectangle.Height / 3), (int)rectangle.Width - 2 * BorderWidth, (int)(rectangle.Height / 3) - 2 * BorderWidth);

            Brush valueBrush = new SolidBrush(this.ValueBackColor);
            e.Graphics.FillRectangle(valueBrush, middleRect);

            borderPen = new Pen(BorderColor, (float)this.BorderWidth);
            borderPen.Alignment = PenAlignment.Inset;
            mouseOverBorderPen = new Pen(MouseOverBorderColor, (float)this.BorderWidth);
            mouseOverBorderPen.Alignment = PenAlignment.Inset;
            if (this.GraphPath != null)
            {
                if (paintMode == "mouseOver")
                {
                    e.Graphics.DrawPath(mouseOverBorderPen, this.GraphPath);
                }
                else
                {
                    e.Graphics.DrawPath(borderPen, this.GraphPath);
                }
            }
            // Sign size comes from the smaller side of the top band. In the example, D is 15, so
            // the arm length P is 7 and the stroke width w is 1.
            int D = Math.Min(topRect.Width, topRect.Height);
            int P = D / 2;
            int w = P / 4;

            Pen signPen = new Pen(this.SignForeColor, w);
            Pen signMinMaxPen = new Pen(this.SignMinMaxForeColor, w);
            Pen currentTopPen;
            if (zoomValue == MaxValue)
            {
                currentTopPen = signMinMaxPen;
            }
            else
            {
                currentTopPen = signPen;
            }
            // Centered horizontal and vertical strokes of length P. In the example, they run from
            // x 6 to 13 at y 10, and from y 7 to 13 at x 9.
            e.Graphics.DrawLine(currentTopPen, topRect.X + topRect.Width / 2 - P / 2, topRect.Y + topRect.Height / 2, topRect.Right - topRect.Width / 2 + P / 2, topRect.Y + topRect.Height / 2);
            e.Graphics.DrawLine(currentTopPen, topRect.X + topRect.Width / 2, topRect.Y + topRect.Height / 2 - P / 2, topRect.X + topRect.Width / 2, topRect.Bottom - topRect.Height / 2 + P / 2);
            Pen currentBottomPen;
            if (zoomValue == MinValue)
            {
                currentBottomPen = signMinMaxPen;
            }
            else
            {
                currentBottomPen = signPen;
            }
            // The minus stroke sits 2 pixels below the bottom band's center.
            e.Graphics.DrawLine(currentBottomPen, bottomRect.X + bottomRect.Width / 2 - P / 2, bottomRect.Y + bottomRect.Height / 2 + 2, bottomRect.Right - topRect.Width / 2 + P / 2, bottomRect.Y + bottomRect.Height / 2 + 2);
            Brush valueForeBrush = new SolidBrush(this.ValueForeColor);
            // Font rejects a zero size, so the value text is skipped when the bands are too small.
            if (D / 2 > 0)
            {
                Font font = new Font(this.Font.FontFamily, D / 2, FontStyle.Regular);
                // Uses the default double formatting, so a fractional zoom shows its decimals.
                e.Graphics.DrawString(this.ZoomValue.ToString(), font, valueForeBrush, middleRect, textStringFormat);
            }
            // Thin lines in the border color mark the top and bottom edges of the value band.
            Pen middlePen = new Pen(BorderColor, 1.0f);
            e.Graphics.DrawLine(middlePen, middleRect.X, middleRect.Y, middleRect.Right, middleRect.Y);
            e.Graphics.DrawLine(middlePen, middleRect.X, middleRect.Bottom, middleRect.Right, middleRect.Bottom);
        }

        private double bigZoomStep;
        private int step;
        private double zoomValue;
        private bool mouseIsDown = false;
        private Point lastMouseLocation;
        private StringFormat textStringFormat;
        private Brush backColorBrush = new SolidBrush(Color.GhostWhite);
        private Pen borderPen = new Pen(Color.Silver);
        private Pen mouseOverBorderPen = new Pen(Color.Silver);
        private RectangleF rectangle;
        private Rectangle topRect;
        private Rectangle middleRect;
        private Rectangle bottomRect;
        private string paintMode;
    }
}
