/*
 * Draws a custom tooltip that splits its text at the first "#" into a title band and a body, with
 * an optional border and rounded corners. The Popup handler parses the text, measures both parts
 * and sets the window size. The Draw handler then moves the window, builds the outline paths and
 * paints everything. The two handlers share their layout through instance fields, so the Draw
 * handler depends on the sizes left by the Popup handler just before it. GetRoundPath and
 * GetTitlePath turn a rectangle into the closed outlines that the Draw handler fills and strokes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuaneLio
{
    internal class RoToolTip : ToolTip
    {
        /// <summary>
        /// Layout state written in OnPopup and read in OnDraw for the same tooltip showing;
        /// PaintSize is the whole window, TopBarSize the title band and BottomBarSize the body
        /// band.
        /// </summary>
        private Size PaintSize;
        private Size TitleTextSize;
        private Size TopBarSize;
        private Size BottomBarSize;
        private Size BodyTextSize;
        private Rectangle CanvasRectangle;
        private Rectangle BorderRectangle;
        private Rectangle TitleRectangle;

        /// <summary>
        /// Common text width shared by the title and body bands: the wider measured text plus 6
        /// plus TipTextPadding.
        /// </summary>
        private int MaxTextWidth;
        private Rectangle TipTextRectangle;
        private Pen TipBorderPen;
        /// <summary>
        /// Set in OnPopup when the text contains a title part; it decides whether OnDraw builds and
        /// fills TitlePath and draws the title.
        /// </summary>
        private bool HasTitle;


        /// <summary>
        /// Win32 call that OnDraw uses to move the tooltip window to its own position; it passes
        /// the size unchanged and no repaint.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "MoveWindow")]
        private static extern bool MoveWindow(IntPtr h, int x, int y, int width, int height, bool redraw);//该函数改变指定窗口的位置和大小 

        /// <summary>
        /// GCL_STYLE selects the window-class style word, and CS_DROPSHADOW is the class-style bit
        /// that OnPopup clears.
        /// </summary>
        public const int GCL_STYLE = -26;
        public const int CS_DROPSHADOW = 131072;
        [DllImport("user32.dll")]
        public static extern Int32 GetClassLong(IntPtr hWnd, Int32 nIndex);
        [DllImport("user32.dll")]
        public static extern Int32 SetClassLong(IntPtr hWnd, Int32 nIndex, Int32 dwNewLong);

        private System.Drawing.Font _TitleFont = new Font("Arial", 10);
        /// <summary>
        /// 标题的字体
        /// </summary>
        public Font TitleFont
        {
            get { return _TitleFont; }
            set { _TitleFont = value; }
        }

        private Color _TitleForeColor = Color.Black;
        /// <summary>
        /// 标题的前景色
        /// </summary>
        public Color TitleForeColor
        {
            get
            {
                return _TitleForeColor;
            }
            set
            {
                _TitleForeColor = value;
            }
        }

        private Color _TitleBackColor = Color.White;
        /// <summary>
        /// 标题的背景色
        /// </summary>
        public Color TitleBackColor
        {
            get
            {
                return _TitleBackColor;
            }
            set
            {
                _TitleBackColor = value;
            }
        }

        private string _TitleText;
        /// <summary>
        /// 标题栏文本
        /// </summary>
        public string TitleText
        {
            get { return _TitleText; }
            set { _TitleText = value; }
        }

        /// <summary>
        /// Hides the base ToolTipTitle with an unrelated auto-property, so a value set here never
        /// reaches the base tooltip title; titles come from the "#" prefix instead.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Never)]
        public new string ToolTipTitle { get; set; }

        private Font _TipFont = new Font("Arial", 10);
        /// <summary>
        /// 提示内容的字体
        /// </summary>
        public Font TipFont
        {
            get { return _TipFont; }
            set { _TipFont = value; }
        }


        private string _BodyText;
        /// <summary>
        /// 主题栏的文本
        /// </summary>
        public string BodyText
        {
            get { return _BodyText; }
            set { _BodyText = value; }
        }

        private Color _BorderColor = Color.Gray;
        /// <summary>
        /// 边框的颜色
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        private int _borderWidth = 1;
        /// <summary>
        /// 边框的宽度
        /// </summary>
        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        private int _cornerRadius;
        /// <summary>
        /// 圆角的半径
        /// </summary>
        public int CornerRadius
        {
            get { return _cornerRadius; }
            set { _cornerRadius = value; }
        }

        private Point _tipOffset = Point.Empty;
        /// <summary>
        /// 提示框的偏移值
        /// </summary>
        public Point TipOffset
        {
            get { return _tipOffset; }
            set { _tipOffset = value; }
        }

        private int _tipTextPadding = 2;
        /// <summary>
        /// 提示文本组件的边距
        /// </summary>
        public int TipTextPadding
        {
            get { return _tipTextPadding; }
            set { _tipTextPadding = value; }
        }

        /// <summary>
        /// Construct
        /// </summary>
        public RoToolTip()
        {
            // OwnerDraw must be true for the Draw event to fire; Popup runs first and fixes the
            // size that Draw then paints into.
            this.IsBalloon = false;
            this.OwnerDraw = true;
            this.Popup += this.OnPopup;
            this.Draw += this.OnDraw;
        }

        /// <summary>  
        /// 调整提示工具的尺寸和样式  
        /// </summary>  
        private void OnPopup(object sender, PopupEventArgs e)
        {
            ToolTip objToolTip = sender as ToolTip;

            //获得现在提示显示的文字  
            string currentTextTip = objToolTip.GetToolTip(e.AssociatedControl);
            // The first "#" splits the text. For "Save#Writes the file", the title is "Save" and
            // the body is "Writes the file". A "#" at index 0 or no "#" at all yields no title,
            // and the whole string, including any "#", becomes the body.
            int position = currentTextTip.IndexOf("#");

            if (position > 0)
            {
                // Only the title is trimmed; whitespace after the "#" stays in the body.
                TitleText = currentTextTip.Substring(0, position).Trim();
                BodyText = currentTextTip.Substring(position + 1);
                HasTitle = true;
            }
            else
            {
                TitleText = "";
                BodyText = currentTextTip;
                HasTitle = false;
            }

            //确定提示文本矩形框的尺寸  
            TextFormatFlags t_Flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.NoClipping
                | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding;
            TextFormatFlags t_bodyFlags = TextFormatFlags.HorizontalCenter
                | TextFormatFlags.NoClipping | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding;

            TitleTextSize = TextRenderer.MeasureText(TitleText, TitleFont, Size.Empty, t_Flags);
            BodyTextSize = TextRenderer.MeasureText(BodyText, TipFont, Size.Empty, t_bodyFlags);
            // Example: title width 40, body width 100 and padding 2 give 100 + 6 + 2 = 108.
            MaxTextWidth = Math.Max(TitleTextSize.Width, BodyTextSize.Width) + 6 + TipTextPadding;
            // Both bands get the same width: text width, plus a border on each side, plus the
            // radius, plus padding on each side. With width 108, border 1, radius 4 and padding 2,
            // that is 108 + 2 + 4 + 4 = 118. The height adds one border, half the radius, the
            // padding and 4: a title 16 high gives 16 + 1 + 2 + 2 + 4 = 25.
            TopBarSize = new Size(MaxTextWidth + 2 * BorderWidth + CornerRadius + 2 * TipTextPadding, TitleTextSize.Height + BorderWidth + CornerRadius / 2 + TipTextPadding + 4);
            BottomBarSize = new Size(MaxTextWidth + 2 * BorderWidth + CornerRadius + 2 * TipTextPadding, BodyTextSize.Height + BorderWidth + CornerRadius / 2 + TipTextPadding + 4);

            //提示窗口尺寸  
            PaintSize = new Size(BottomBarSize.Width, TopBarSize.Height + BottomBarSize.Height);
            // Setting ToolTipSize here makes the window exactly PaintSize; the title band is
            // counted in the height even when there is no title.
            e.ToolTipSize = PaintSize;

            //去除阴影  
            var h = (IntPtr)typeof(ToolTip).GetProperty("Handle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objToolTip, new object[] { });
            Int32 CS_Style = GetClassLong(h, GCL_STYLE);
            // The drop shadow is a class style, so clearing it changes the window class and not
            // just this one window; the write is skipped when the bit is already clear.
            if ((CS_Style & CS_DROPSHADOW) == CS_DROPSHADOW)
            {
                CS_Style = CS_Style & (~CS_DROPSHADOW);
                SetClassLong(h, GCL_STYLE, CS_Style);
            }
        }

        /// <summary>  
        /// 自定义绘制提示工具  
        /// </summary>  
        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {

            //使用反射获取ToolTip对象不公开的Handle属性  
            ToolTip tp = (ToolTip)sender;
            PropertyInfo pi = tp.GetType().GetProperty("Handle", BindingFlags.Instance | BindingFlags.NonPublic);
            IntPtr p = (IntPtr)pi.GetValue(tp, null);

            //使用MoveWindow函数改变tooltip的位置  
            var LocCon = e.AssociatedControl.PointToScreen(e.AssociatedControl.Location);
            // A TipOffset of (0,0) equals Point.Empty, so it gets the default placement rather
            // than the control's top-left corner.
            if (TipOffset != Point.Empty)
            {
                MoveWindow(p, LocCon.X - e.AssociatedControl.Location.X + TipOffset.X, LocCon.Y - e.AssociatedControl.Location.Y + TipOffset.Y, e.Bounds.Width, e.Bounds.Height, false);
            }
            else
            {
                // Default placement is 2 px right of the control's client origin and 2 px below
                // its bottom edge.
                MoveWindow(p, LocCon.X - e.AssociatedControl.Location.X + 2, LocCon.Y - e.AssociatedControl.Location.Y + e.AssociatedControl.Height + 2, e.Bounds.Width, e.Bounds.Height, false);
            }



            CanvasRectangle = new Rectangle(new Point(0, 0), PaintSize);
            // The border rectangle is one pixel smaller than the canvas so its right and bottom
            // edges fall inside the window.
            BorderRectangle = new Rectangle(0, 0, CanvasRectangle.Width - 1, CanvasRectangle.Height - 1);
            TitleRectangle = new Rectangle(0, 0, TopBarSize.Width, TopBarSize.Height);
            // textRect is indented by the border, half the radius and the padding; only its Width
            // and Top are used, to place the title.
            Rectangle textRect = new Rectangle(TitleRectangle.Left + BorderWidth + CornerRadius / 2 + TipTextPadding, TitleRectangle.Top + BorderWidth + CornerRadius / 2 + TipTextPadding, MaxTextWidth, TitleTextSize.Height
);
            // The body rectangle starts below the title band and is 20 px wider than MaxTextWidth;
            // DrawString wraps the body inside it.
            TipTextRectangle = new Rectangle(CanvasRectangle.Left + BorderWidth + CornerRadius / 2 + TipTextPadding, TitleRectangle.Bottom + TipTextPadding, MaxTextWidth + 20, BodyTextSize.Height);
            //圆角  
            if (CornerRadius > 0)
            {
                // The rounded outlines are used only for a positive radius, because GetRoundPath
                // and GetTitlePath build arcs of size 2 * radius.
                TipPath = GetRoundPath(CanvasRectangle, CornerRadius);
                BorderPath = GetRoundPath(BorderRectangle, CornerRadius);
                if (HasTitle)
                {
                    TitlePath = new GraphicsPath();
                    TitlePath = GetTitlePath(TitleRectangle, CornerRadius);
                }
            }
            else
            {
                TipPath = new GraphicsPath();
                TipPath.AddRectangle(CanvasRectangle);
                BorderPath = new GraphicsPath();
                BorderPath.AddRectangle(BorderRectangle);
                if (HasTitle)
                {
                    TitlePath = new GraphicsPath();
                    TitlePath.AddRectangle(TitleRectangle);
                }
            }


            //将绘制的矩形框的颜色设置为窗口的背景色  
            e.Graphics.Clear((e.AssociatedControl.Parent ?? e.AssociatedControl).BackColor);

            //填充Graphics对象的内部（绘制提示工具的背景）  
            e.Graphics.FillPath(new SolidBrush(BackColor), TipPath);

            if (HasTitle)
            {
                e.Graphics.FillPath(new SolidBrush(TitleBackColor), TitlePath);
            }


            //如果需要绘制边框，则绘制边框  
            if (BorderWidth > 0)
            {
                //绘制指定颜色和宽度的矩形框  
                TipBorderPen = new Pen(new SolidBrush(BorderColor), BorderWidth);
                // An inset pen keeps the whole stroke width inside the outline, so a wider border
                // is not clipped at the window edge.
                TipBorderPen.Alignment = PenAlignment.Inset;
                if (CornerRadius == 0)
                {
                    e.Graphics.DrawRectangle(TipBorderPen, BorderRectangle);
                }
                else
                {
                    e.Graphics.DrawPath(TipBorderPen, BorderPath);
                }
            }



            //用指定的前景颜色绘制标题和提示文本  
            if (HasTitle)
            {
                // The title's x is half of the space left over in textRect, measured from the
                // canvas's left edge.
                int titleX = (textRect.Width - TitleTextSize.Width) / 2;
                e.Graphics.DrawString(TitleText, TitleFont, new SolidBrush(TitleForeColor), titleX, textRect.Top);
            }
            // The body uses the ToolTip's ForeColor, while the title uses TitleForeColor.
            e.Graphics.DrawString(BodyText, TipFont, new SolidBrush(ForeColor), TipTextRectangle);


        }

        /// <summary>
        /// 获取标题栏的区域
        /// </summary>
        /// <param name="Rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public GraphicsPath GetTitlePath(RectangleF Rect, int radius)
        {
            // Builds an outline with rounded top corners and a square bottom, so the title band
            // meets the body band along a straight edge.
            GraphicsPath gp = new GraphicsPath();
            //左上对角
            gp.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            gp.AddLine(Rect.X + (float)radius, Rect.Y, Rect.Width - radius, Rect.Y);
            //右上对角
            gp.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y, 2 * radius, 2 * radius, 270, 90);
            // The right side runs straight down to the bottom corner, because there is no lower
            // arc.
            gp.AddLine(Rect.X + Rect.Width, Rect.Y + (float)radius, Rect.X + Rect.Width, Rect.Y + Rect.Height);
            //底边
            gp.AddLine(Rect.X + Rect.Width, Rect.Y + Rect.Height, Rect.X, Rect.Y + Rect.Height);
            gp.AddLine(Rect.X, Rect.Y + Rect.Height, Rect.X, Rect.Y + (float)radius);
            // CloseFigure joins the left side back to the start of the top-left arc.
            gp.CloseFigure();
            return gp;
        }
        /// <summary>
        /// 获取圆角区域
        /// </summary>
        /// <param name="Rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public GraphicsPath GetRoundPath(RectangleF Rect, int radius)
        {
            // Builds a closed outline that goes clockwise from the top-left corner, with a quarter
            // arc of the given radius at each corner joined by straight sides.
            GraphicsPath gp = new GraphicsPath();
            //左上对角
            gp.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            gp.AddLine(Rect.X + (float)radius, Rect.Y, Rect.Width - radius, Rect.Y);
            //右上对角
            gp.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y, 2 * radius, 2 * radius, 270, 90);
            gp.AddLine(Rect.X + Rect.Width, Rect.Y + (float)radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            //右下对角
            gp.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y + Rect.Height - 2 * radius, 2 * radius, 2 * radius, 0, 90);
            gp.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + (float)radius, Rect.Y + Rect.Height);
            //左下对角
            gp.AddArc(Rect.X, Rect.Y + Rect.Height - 2 * radius, 2 * radius, 2 * radius, 90, 90);
            gp.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + (float)radius);
            // Closing the figure joins the left side to the start of the first arc, so the outline
            // can be filled.
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// 提示框的区域
        /// </summary>
        public GraphicsPath TipPath { get; set; }
        /// <summary>
        /// 边框的区域
        /// </summary>
        public GraphicsPath BorderPath { get; set; }

        /// <summary>
        /// The title band outline; OnDraw builds and fills it only when the text has a title.
        /// </summary>
        public GraphicsPath TitlePath { get; set; }

    }
}
