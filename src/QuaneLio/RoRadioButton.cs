using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuaneLio
{
    /// <summary>
    /// RoRadioButton: radio button control with customizable appearance
    /// </summary> 
    public class RoRadioButton: RadioButton
    {
        public enum Styles{System, Rectangle, RoundedCorners, RoundCaps}

        private GraphicsPath controlGraphPath;
        private GraphicsPath buttonGraphPath;
        
        private StringFormat textStringFormat;
        private string paintMode;

        private System.Drawing.Brush backColorBrush = new SolidBrush(System.Drawing.Color.GhostWhite);
        private System.Drawing.Pen controlBorderPen = new System.Drawing.Pen(System.Drawing.Color.Green);
        private System.Drawing.Pen buttonBorderPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
        private RectangleF controlRectangle;
        private RectangleF buttonRectangle;
        private RectangleF textRectangle;
        private Font drawFont;
        private bool initializing = true;

       
        
        
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Outline form of the button")]
        [Category("Appearance")]
        public ButtonStyles ButtonStyle { get; set; } 

        public enum ButtonStyles{Circle, Triangle}

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Outline form of the button")]
        [Category("Misc")]
        public RoRadioButton TemplateButton { get; set; }
        

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Outline form of the button")]
        [Category("Appearance")]
        public Styles Style { get; set; } = Styles.Rectangle;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Radius of the control corners")]
        [Category("Appearance")]
        public int CornerRadius { get; set; } = 9;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Width and height of the button")]
        [Category("Appearance")]
        public int ButtonSize { get; set; } = 16;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Button background color when not checked")]
        [Category("Appearance")]
        public System.Drawing.Color ButtonOffBackColor { get; set; } = Color.Transparent;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Button background color when checked")]
        [Category("Appearance")]
        public System.Drawing.Color ButtonOnBackColor { get; set; } =  Color.Green;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Button border color")]
        [Category("Appearance")]
        public System.Drawing.Color ButtonBorderColor { get; set; } = Color.Black;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Button border width")]
        [Category("Appearance")]
        public int ButtonBorderWidth { get; set; } = 1;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border color when the mouse is over it")]
        [Category("Appearance")]
        public System.Drawing.Color MouseOverBorderColor { get; set; } = Color.Green;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Border width")]
        [Category("Appearance")]
        public int MouseOverBorderWidth { get; set; } = 2;

        public RoRadioButton() : base()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            MouseEnter += new EventHandler(mEnter);
            MouseLeave += new EventHandler(mLeave);

            // A BackColor change reuses the mouse-leave handler to reset to the normal look and
            // repaint.
            BackColorChanged += new EventHandler(mLeave);
            Resize += new EventHandler(resize);

            // The constructor builds the outline from the default size; resize rebuilds it
            // whenever the size changes.
            controlRectangle = new RectangleF(0, 0, Width, Height);
            controlGraphPath = getControlOutline();
            Region = new Region(controlGraphPath);
            BackgroundImageLayout = ImageLayout.Zoom; 
            

            setStringFormat();
            paintMode = "normal";
            drawFont = Font;
        }

        private void resize(object sender, EventArgs e)
        {
            controlRectangle = new RectangleF(0, 0, Width, Height);
            controlGraphPath = getControlOutline();
            Region = Style == Styles.System ? null : new Region(controlGraphPath);
        }
        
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


        private void makeRectangles()
        {
            
            // s centres the marker vertically and is reused as its left inset. Example: Height 24,
            // ButtonSize 16 gives s = 4, so the marker sits at (4, 4). If ButtonSize exceeds
            // Height, s goes negative and the marker is clipped.
            int s = (Height - ButtonSize) / 2;
            controlRectangle = new RectangleF(0, 0, Width, Height);

            buttonRectangle = new RectangleF(s, s, ButtonSize, ButtonSize);
            
            // Text starts after the marker plus an equal gap on each side: with s = 4, ButtonSize
            // 16 and Margin.Left 3, text begins at x = 27. Its width is what remains after
            // subtracting that and Margin.Right.
            textRectangle = new RectangleF((2 * s) + buttonRectangle.Width + Margin.Left, Margin.Top, Width - 2 * s - buttonRectangle.Width - Margin.Left - Margin.Right, Height - Margin.Vertical);
            
        }
        

        protected override void OnPaint(PaintEventArgs e)
        {

            // Styles.System hands painting entirely to the base RadioButton and ignores every
            // custom property.
            if (Style == Styles.System)
            {
                base.OnPaint(e);
                return;
            }

            // The template is copied once, on the first custom paint; setTemplateProperties clears
            // initializing, so later changes to the template are not picked up by this button.
            if (TemplateButton != null && initializing)
            {
                setTemplateProperties(TemplateButton);
            }
            // The outline and Region are rebuilt on every paint because Style, CornerRadius or
            // template values may have changed since the last resize.
            controlGraphPath = getControlOutline();
            // Region clips the control to its outline, so corners outside a rounded or capsule
            // shape show the parent behind them.
            Region = new Region(controlGraphPath);
            makeRectangles();
            buttonGraphPath = getButtonOutline();

           
            
            setStringFormat();
            // A clone is drawn with, so drawFont does not share the Font instance held by the
            // control.
            drawFont = (Font)Font.Clone();
            if (Enabled)
            {
                    
                    if (paintMode == "mouseOver")
                    {
                        paintMouseOver(controlGraphPath, textStringFormat , e);
                        
                    }else
                    {
                        paintNormal(controlGraphPath, textStringFormat , e);
                    }
                
            }else
            {
                paintDisabled(controlGraphPath, textStringFormat , e);
            }

        }

        private void paintNormal(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {

       
            buttonBorderPen = new Pen(ButtonBorderColor, ButtonBorderWidth);
            buttonBorderPen.Alignment = PenAlignment.Inset;
            controlBorderPen.EndCap = LineCap.Round;

            

            backColorBrush = new SolidBrush(BackColor);

            ne.Graphics.FillPath(backColorBrush,p_path );
            
            if (Checked)
            {
                ne.Graphics.FillPath(new SolidBrush(ButtonOnBackColor), buttonGraphPath);
            }else
            {
                ne.Graphics.FillPath(new SolidBrush(ButtonOffBackColor), buttonGraphPath);
            }

            if (ButtonBorderWidth > 0) {
               ne.Graphics.DrawPath(buttonBorderPen, buttonGraphPath);
            }
            ne.Graphics.DrawString(Text, drawFont, new SolidBrush(ForeColor), textRectangle, p_strFormat);
        }

        private void paintMouseOver(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {

            

            buttonBorderPen = new Pen(ButtonBorderColor, ButtonBorderWidth);
            buttonBorderPen.Alignment = PenAlignment.Inset;
            controlBorderPen.EndCap = LineCap.Round;
            
            // The control border appears only in the mouse-over look; paintNormal and
            // paintDisabled draw no control border.
            controlBorderPen = new Pen(MouseOverBorderColor, MouseOverBorderWidth);
            controlBorderPen.Alignment= PenAlignment.Inset;

            // The fill uses backColorBrush as last built by paintNormal or paintDisabled, not a
            // brush from the current BackColor; before any normal paint it is the GhostWhite
            // initial brush.
            ne.Graphics.FillPath(backColorBrush, p_path);

            // A width of zero or less skips the border, since a Pen cannot have such a width
            // usefully.
            if (MouseOverBorderWidth > 0) {
                ne.Graphics.DrawPath(controlBorderPen, p_path);
            }
            if (Checked)
            {
                ne.Graphics.FillPath(new SolidBrush(ButtonOnBackColor), buttonGraphPath);
            }else
            {
                ne.Graphics.FillPath(new SolidBrush(ButtonOffBackColor), buttonGraphPath);
            }

            if (ButtonBorderWidth > 0) {
                    ne.Graphics.DrawPath(buttonBorderPen, buttonGraphPath);
            }

            ne.Graphics.DrawString(Text, drawFont, new SolidBrush(ForeColor), textRectangle, p_strFormat);
        }

        /// <summary>
        /// Draws the marker as an ellipse in buttonRectangle regardless of ButtonStyle.
        /// </summary>
        private void paintFocussed(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {
            

            buttonBorderPen = new Pen(ButtonBorderColor, ButtonBorderWidth);
            buttonBorderPen.Alignment = PenAlignment.Inset;
            
            controlBorderPen = new Pen(MouseOverBorderColor, MouseOverBorderWidth);
            controlBorderPen.Alignment= PenAlignment.Inset;
            controlBorderPen.EndCap = LineCap.Round;

            ne.Graphics.FillPath(backColorBrush, p_path);

            if (MouseOverBorderWidth > 0)
            {
                ne.Graphics.DrawPath(controlBorderPen, p_path);
            }

            
            if (Checked)
            {
                ne.Graphics.FillEllipse(new SolidBrush(ButtonOnBackColor), buttonRectangle);
            }else
            {
                ne.Graphics.FillEllipse(new SolidBrush(ButtonOffBackColor), buttonRectangle);
            }

            if (ButtonBorderWidth > 0)
            {
             ne.Graphics.DrawEllipse(buttonBorderPen, buttonRectangle);
            }

            ne.Graphics.DrawString(Text, drawFont, new SolidBrush(ForeColor), textRectangle, p_strFormat);
        }

        /// <summary>
        /// The disabled look ignores the checked state: the marker is always filled grey and the
        /// text is grey.
        /// </summary>
        private void paintDisabled(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {

            
            buttonBorderPen = new Pen(Color.Silver, ButtonBorderWidth);
            buttonBorderPen.Alignment= PenAlignment.Inset;
            controlBorderPen.EndCap = LineCap.Round;
            

            backColorBrush = new SolidBrush(BackColor);
            
            ne.Graphics.FillPath(backColorBrush, p_path );

            ne.Graphics.FillPath(new SolidBrush(Color.Gray), buttonGraphPath);
            ne.Graphics.DrawString(Text, drawFont, new SolidBrush(Color.Gray), textRectangle, p_strFormat);
        }

        /// <summary>
        /// Text is left aligned, vertically centred and kept on one line.
        /// </summary>
        private void setStringFormat()
        {

            textStringFormat = new StringFormat();

            textStringFormat.Alignment = StringAlignment.Near;
            textStringFormat.LineAlignment = StringAlignment.Center;
            textStringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        private GraphicsPath getControlOutline()
        {
            GraphicsPath tPath = new GraphicsPath();
            
            controlRectangle = new RectangleF(0, 0, Width, Height);

            // Styles.System matches no case and yields an empty path; OnPaint returns before using
            // it in that style.
            switch(Style)
            {
                case Styles.Rectangle:
                    tPath.AddRectangle(controlRectangle);
                    break;
                  
                case Styles.RoundedCorners:
                    // A radius of zero or less falls back to a plain rectangle, since an arc needs
                    // a positive size.
                    if (CornerRadius > 0)
                    {
                        tPath = GetRoundedPath(controlRectangle, CornerRadius);
                    }else
                    {
                        tPath.AddRectangle(controlRectangle);
                    }
                    break;
                  
                case Styles.RoundCaps:
                    tPath = GetRoundCapPath(controlRectangle);
                    break;
            }
            
            return tPath;
        }
        
        /// <summary>
        /// Traces the corners clockwise from the top left, each arc with a 2 * radius box. Example:
        /// a 100 by 30 rectangle with radius 9 uses 18 by 18 boxes at each corner. A radius over
        /// half the height or width makes the arcs overlap.
        /// </summary>
        private GraphicsPath GetRoundedPath(System.Drawing.RectangleF Rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            // top left arc  
            gp.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);

            gp.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y);
            // top right arc  
            gp.AddArc(Rect.X + Rect.Width - (2 * radius), Rect.Y, 2 * radius, 2 * radius, 270, 90);

            gp.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            // bottom right arc  
            gp.AddArc(Rect.X + Rect.Width - (2 * radius), Rect.Y + Rect.Height - (2 * radius), 2 * radius, 2 * radius, 0, 90);

            gp.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height);
            // bottom left arc 
            gp.AddArc(Rect.X, Rect.Y + Rect.Height - (2 * radius), 2 * radius, 2 * radius, 90, 90);

            gp.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius);

            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Builds a capsule: two half circles of diameter Height joined by straight top and bottom
        /// edges. Example: 100 by 20 gives caps in boxes at x = 0 and x = 80, with straight edges
        /// from x = 10 to x = 90. If Width is less than Height the caps overlap.
        /// </summary>
        private GraphicsPath GetRoundCapPath(RectangleF p_rect)
        {
            float d = p_rect.Height / 2;
            GraphicsPath tPath = new GraphicsPath();
            RectangleF capL = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height, p_rect.Height);

            RectangleF capR = new RectangleF(p_rect.X + p_rect.Width - (d * 2), p_rect.Y, p_rect.Height, p_rect.Height);

            // The left arc runs from 90 to 270 degrees, bottom through left to top; the right arc
            // from 270 to 450, top through right to bottom, keeping the figure in one direction.
            tPath.AddArc(capL, 90, 180);
            tPath.AddLine(p_rect.X + d, p_rect.Y, p_rect.X + p_rect.Width - d, p_rect.Y);

            tPath.AddArc(capR, 270, 180);
            tPath.AddLine(p_rect.X + p_rect.Width - d, p_rect.Y + p_rect.Height, p_rect.X + d, p_rect.Y + p_rect.Height);
            
            tPath.CloseFigure();

            return tPath;
        }

        /// <summary>
        /// Copies appearance only; Text, Checked, size and position stay this button's own.
        /// </summary>
        private void setTemplateProperties(RoRadioButton p_template)
        {
            MouseOverBorderWidth = p_template.MouseOverBorderWidth;
            MouseOverBorderColor = p_template.MouseOverBorderColor;

       
            ButtonOffBackColor = p_template.ButtonOffBackColor;
            ButtonOnBackColor = p_template.ButtonOnBackColor;
            ButtonBorderColor = p_template.ButtonBorderColor;
            ButtonBorderWidth = p_template.ButtonBorderWidth;
            ButtonSize = p_template.ButtonSize;
            

            Style = p_template.Style;
            ButtonStyle = p_template.ButtonStyle;
            CornerRadius = p_template.CornerRadius;
            BackColor = p_template.BackColor;
            ForeColor = p_template.ForeColor;
            Font = p_template.Font;
            TextAlign = p_template.TextAlign   ;

            // Cleared last so the copy happens only once.
            initializing = false;
        }

        /// <summary>
        /// The triangle points right, with its tip at the middle of the right edge. An unlisted
        /// ButtonStyle gives an empty path.
        /// </summary>
        private GraphicsPath getButtonOutline()
        {
            GraphicsPath tPath = new GraphicsPath();

            switch(ButtonStyle)
            {
                case ButtonStyles.Circle:
                    tPath.AddEllipse(buttonRectangle);
                    break;

                case ButtonStyles.Triangle:
                    tPath.AddLine(buttonRectangle.Left, buttonRectangle.Top, buttonRectangle.Right, buttonRectangle.Top + buttonRectangle.Height / 2);
                    tPath.AddLine(buttonRectangle.Right, buttonRectangle.Top + buttonRectangle.Height / 2, buttonRectangle.Left, buttonRectangle.Bottom);
                    // The closing edge is added explicitly, so the figure is closed without
                    // CloseFigure.
                    tPath.AddLine(buttonRectangle.Left, buttonRectangle.Bottom, buttonRectangle.Left, buttonRectangle.Top);
                    break;

            }



            return tPath;
        }
    }
}
