/*
 * Clips a control to the opaque pixels of a mask image and paints it in one of three looks. On
 * resize, MaskPicture is stretched to the control size. Every pixel whose alpha exceeds
 * OpacityThreshold becomes a one-pixel square in a shared GraphicsPath, and Region is set from
 * that path so the window takes the mask's shape. OnPaint picks the normal, hover or disabled
 * painter, and these fill the same path. In Picture style they also draw the background image,
 * stretched and optionally faded. Mouse enter and leave flip the hover flag and repaint at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace QuaneLio
{
    internal class RoMaskedPicture : Control
    {
        //------------------------[ ENUMS ]------------------------
        public enum Styles { System, Picture, Silhouette };

        //------------------------[ FIELDS ]------------------------
        private int pictureOpacity;
        /// <summary>
        /// controlRectangle is the full client area: the mask is stretched to it and the background
        /// picture is drawn into it. paintRectangle is two pixels narrower and only sets the size
        /// the picture is resampled to before being drawn back into controlRectangle.
        /// </summary>
        private RectangleF controlRectangle, paintRectangle;
        /// <summary>
        /// Starting brushes only; the constructor replaces both, and the painters rebuild them from
        /// the current color properties each time they fill.
        /// </summary>
        private Brush backColorBrush = new SolidBrush(Color.GhostWhite);
        private Brush mouseOverBackColorBrush = new SolidBrush(Color.GhostWhite);

        /// <summary>
        /// Fill for the disabled look; unlike the other brushes it is never rebuilt from a
        /// property, so its color stays gray.
        /// </summary>
        private Brush grayBrush = new SolidBrush(Color.Gray);
        /// <summary>
        /// Set by the mouse enter and leave handlers and read by OnPaint to choose the hover
        /// painter.
        /// </summary>
        private bool isMouseOver;

        private Pen borderPen = new Pen(Color.GhostWhite);
        /// <summary>
        /// Outline shared by Region and the painters. getOutline replaces it on resize, and OnPaint
        /// replaces it with the plain rectangle in design mode, so whichever ran last decides what
        /// gets filled.
        /// </summary>
        private GraphicsPath graphPath = new GraphicsPath();

        //------------------------[ PROPERTIES ]------------------------
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Highest Alpha value that is considered transparent"), Category("Misc")]
        public int OpacityThreshold { get; set; }

        /// <summary>
        /// Setting it does not rebuild the outline; a new mask takes effect at the next size
        /// change, which calls getOutline.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Image A"), Category("Appearance")]
        public Bitmap MaskPicture { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Picture transparency in % of opaque"), Category("Appearance")]
        public int PictureOpacity
        {
            get
            {
                return this.pictureOpacity;
            }
            set
            {
                // Only 1 to 100 is kept and anything else falls back to fully opaque: 50 stays 50,
                // while 0, -5 or 150 become 100.
                if ((value > 0) && (value <= 100))
                    this.pictureOpacity = value;
                else
                    this.pictureOpacity = 100;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Appearance of the control"), Category("Appearance")]
        public Styles Style { get; set; } = Styles.Picture;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Border color when the mouse is over it"), Category("Appearance")]
        public Color MouseOverBackColor { get; set; } = Color.LawnGreen;

        //------------------------[ CONSTRUCTOR ]------------------------
        public RoMaskedPicture()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.PictureOpacity = 100;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // Property initializers have already run, so these start from the default BackColor
            // and MouseOverBackColor.
            this.backColorBrush = new SolidBrush(this.BackColor);
            this.mouseOverBackColorBrush = new SolidBrush(this.MouseOverBackColor);
            this.borderPen = new Pen(this.MouseOverBackColor, 2.0f);
            this.borderPen.Alignment = PenAlignment.Inset;

            this.MouseEnter += new EventHandler(this.mEnter);
            this.MouseLeave += new EventHandler(this.mLeave);
            this.Resize += new EventHandler(this.resize);
            // MaskPicture has not been assigned yet, so getOutline works on the 1x1 placeholder
            // from makeStrechedBitmap; the Resize handler rebuilds rectangles, path and Region
            // whenever the size changes.
            this.controlRectangle = new RectangleF(0.0f, 0.0f, this.Width, this.Height);
            this.paintRectangle = new RectangleF(0.0f, 0.0f, this.Width - 2, this.Height);
            this.isMouseOver = false;

            this.getOutline();
            this.Region = new Region(this.graphPath);
        }

        //------------------------[ HANDLERS ]------------------------
        private void resize(object sender, EventArgs e)
        {
            // Rectangles must be updated before getOutline, which stretches the mask to
            // controlRectangle, and the path before Region, which is built from it.
            this.controlRectangle = new RectangleF(0, 0, this.Width, this.Height);
            this.paintRectangle = new RectangleF(0, 0, this.Width - 2, this.Height);
            this.getOutline();
            this.Region = new Region(this.graphPath);
        }

        private void mEnter(object sender, EventArgs e)
        {
            this.isMouseOver = true;
            // Refresh repaints immediately rather than waiting for the next invalidation, so the
            // hover look follows the pointer.
            this.Refresh();
        }

        private void mLeave(object sender, EventArgs e)
        {
            this.isMouseOver = false;
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In the designer the mask outline is swapped for the full rectangle so the whole
            // control stays visible; the mask outline returns at the next resize.
            if (this.DesignMode)
            {
                this.graphPath = new GraphicsPath();
                this.graphPath.AddRectangle(this.controlRectangle);
                this.Region = new Region(this.graphPath);
            }

            if (this.Enabled == true)
            {
                if (this.isMouseOver == true)
                    this.paintMouseOver(this.graphPath, e);
                else
                    this.paintNormal(this.graphPath, e);
            }
            else
                this.paintDisabled(this.graphPath, e);
        }

        private void paintNormal(GraphicsPath p_path, PaintEventArgs ne)
        {
            if (this.Style == Styles.System)
            {
                // The base control paints instead; no path fill happens, but the mask Region still
                // clips the result.
                base.OnPaint(ne);
                return;
            }

            if (this.Style == Styles.Silhouette)
            {
                this.backColorBrush = new SolidBrush(this.BackColor);
                ne.Graphics.FillPath(this.backColorBrush, p_path);
            }

            // Design mode forces the picture branch for every style, so a Silhouette control in
            // the designer is filled twice and then gets the image on top.
            if ((this.Style == Styles.Picture) || (this.DesignMode))
            {
                this.backColorBrush = new SolidBrush(this.BackColor);
                ne.Graphics.FillPath(this.backColorBrush, p_path);

                if( this.BackgroundImage != null )
                {
                    // The image is resampled to paintRectangle and then drawn into
                    // controlRectangle: a 100x50 control gets a 98x50 bitmap stretched back to
                    // 100x50. The cast throws if BackgroundImage is not a Bitmap.
                    Bitmap newBitmap = this.makeStrechedBitmap((Bitmap)this.BackgroundImage, this.paintRectangle);
                    // Fading creates a second bitmap, so the stretched one is disposed here and
                    // only the final bitmap is disposed after drawing.
                    if (this.PictureOpacity < 100)
                    {
                        Bitmap stretchedBitmap = newBitmap;
                        newBitmap = (Bitmap)this.SetBitmapOpacity(stretchedBitmap, this.PictureOpacity);
                        stretchedBitmap.Dispose();
                    }
                    ne.Graphics.DrawImage(newBitmap, this.controlRectangle);
                    newBitmap.Dispose();
                }
            }
        }

        private void paintMouseOver(GraphicsPath p_path, PaintEventArgs ne)
        {
            // On hover the System style draws nothing at all, not even the base painting.
            if (this.Style == Styles.System)
                return;

            if (this.Style == Styles.Silhouette)
            {
                this.mouseOverBackColorBrush = new SolidBrush(this.MouseOverBackColor);
                ne.Graphics.FillPath(this.mouseOverBackColorBrush, p_path);
            }

            // Unlike paintNormal, design mode does not force the picture here.
            if (this.Style == Styles.Picture)
            {
                this.mouseOverBackColorBrush = new SolidBrush(this.MouseOverBackColor);
                ne.Graphics.FillPath(this.mouseOverBackColorBrush, p_path);

                if (this.BackgroundImage != null)
                {
                    Bitmap newBitmap = this.makeStrechedBitmap((Bitmap)this.BackgroundImage, this.paintRectangle);
                    if (this.PictureOpacity < 100)
                    {
                        Bitmap stretchedBitmap = newBitmap;
                        newBitmap = (Bitmap)this.SetBitmapOpacity(stretchedBitmap, this.PictureOpacity);
                        stretchedBitmap.Dispose();
                    }
                    ne.Graphics.DrawImage(newBitmap, this.controlRectangle);
                    newBitmap.Dispose();
                }
            }
        }

        private void paintDisabled(GraphicsPath p_path, PaintEventArgs ne)
        {
            // Ignores Style: every disabled control is drawn as its outline filled gray.
            ne.Graphics.FillPath(this.grayBrush, p_path);
        }

        //------------------------[ RELATIVE METHODS ]------------------------
        private void getOutline()
        {
            // Stretching to the full control size makes pixel (x,y) of the scaled mask line up
            // with client pixel (x,y) of the Region.
            Bitmap newBitmap = this.makeStrechedBitmap(this.MaskPicture, this.controlRectangle);
            this.graphPath = this.GetPictureOutlinePath(newBitmap);
        }

        private Bitmap makeStrechedBitmap(Bitmap p_originalBitmap, RectangleF p_fitRect)
        {
            // A missing image yields a 1x1 bitmap, so callers never get null back.
            if (p_originalBitmap == null)
                return new Bitmap(1, 1);

            Bitmap newBitmap = new Bitmap(p_originalBitmap, new Size((int)p_fitRect.Width, (int)p_fitRect.Height));
            return newBitmap;
        }

        private GraphicsPath GetPictureOutlinePath(Bitmap p_bitmap)
        {
            GraphicsPath newGraphPath = new GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, 1, 1);

            // Each pixel with alpha strictly above OpacityThreshold becomes a 1x1 square. At
            // threshold 0 any alpha of 1 or more counts; at 128 a pixel of alpha exactly 128 is
            // left out. GetPixel runs Width*Height times, e.g. 120000 calls for a 400x300 control
            // on each resize.
            for (int i = 0; i < p_bitmap.Height; i++)
            {
                for (int j = 0; j < p_bitmap.Width; j++)
                {
                    if (p_bitmap.GetPixel(j, i).A > this.OpacityThreshold)
                    {
                        // Rectangle is a struct passed by value, so AddRectangle stores its own
                        // copy and the one instance can be reused for every pixel.
                        rect.X = j;
                        rect.Y = i;
                        newGraphPath.AddRectangle(rect);
                    }
                }
            }

            newGraphPath.CloseFigure();
            return newGraphPath;
        }

        private System.Drawing.Image SetBitmapOpacity(System.Drawing.Image p_image, int p_opacity)
        {
            // Matrix33 is the alpha-to-alpha entry of an otherwise identity ColorMatrix, so only
            // alpha is scaled: opacity 40 gives 0.4, turning alpha 200 into 80 and leaving the
            // colors unchanged.
            float opacity = p_opacity / 100f;

            //create a Bitmap the size of the image provided  
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(p_image.Width, p_image.Height);

            //create a graphics object from the image  
            using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(bmp))
            {

                //create a color matrix object  
                System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();

                //set the opacity  
                matrix.Matrix33 = opacity;

                //create image attributes  
                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                //set the color(opacity) of the image  
                attributes.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                //now draw the image  
                gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The whole source is drawn at its own size through the attributes into the new
                // bitmap, which the caller owns and must dispose.
                gfx.DrawImage(p_image, new System.Drawing.Rectangle(0, 0, p_image.Width, p_image.Height), 0, 0, p_image.Width, p_image.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
            }
            return bmp;
        }
    }
}
