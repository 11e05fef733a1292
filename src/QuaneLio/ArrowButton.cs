/*
 * Provides a small square button showing a drawn chevron that points down or up according to
 * ArrowMenuIsVisible, and places itself inside the right edge of an assigned TextBox. The
 * constructor renders both chevron bitmaps once, and the property setter swaps the background
 * image between them. Assigning ArrowHostTextBox sizes the button and moves it onto that text box.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QuaneLio
{
  public class ArrowButton : Button
  {
    #region ==========================================================================Fields

    /// <summary>
    /// Built once in the constructor; the property setter switches between these images and does
    /// not redraw them.
    /// </summary>
    Bitmap arrowDown;
    Bitmap arrowUp;
    bool arrowMenuIsVisible;
    TextBox arrowHostTextBox;
    #endregion

    #region ==========================================================================Properties
    /// <summary>
    /// The image is swapped only when the value changes. The field starts false, so the
    /// constructor's assignment of false does nothing, which is why the constructor then sets the
    /// image directly.
    /// </summary>
    public bool ArrowMenuIsVisible
    {
      get { return arrowMenuIsVisible; }
      set {
        if (value != arrowMenuIsVisible)
        {
          arrowMenuIsVisible = value;
          if (arrowMenuIsVisible)
            this.BackgroundImage = arrowUp;
          else
            this.BackgroundImage = arrowDown;
        }
      }
    }

    /// <summary>
    /// Setting the host also moves the button. A null host is stored, but the button's position and
    /// size stay unchanged.
    /// </summary>
    public System.Windows.Forms.TextBox ArrowHostTextBox
    {
      get { return arrowHostTextBox; }
      set
      {
        arrowHostTextBox = value;
        setLocation(value);
      }
    }
    #endregion

    #region ========================================================================Constructors
    /// <summary>
    /// InitializeComponent runs first, so the settings below override its values, for example a
    /// border size of 1 instead of 0.
    /// </summary>
    public ArrowButton()
    {
      InitializeComponent();
      arrowDown = makeArrow(false);
      arrowUp = makeArrow(true);
      BackgroundImageLayout = ImageLayout.Zoom;
      BackColor = Color.White;
      FlatAppearance.BorderSize = 1;
      FlatAppearance.BorderColor = Color.Gray;
      ArrowMenuIsVisible = false;
      BackgroundImage = arrowDown;

    }
    #endregion

    #region ==========================================================================Methods
    /// <summary>
    /// Sets ArrowMenuIsVisible to true whatever the value of p_action.
    /// </summary>
    public void SetMenuVisibility(int p_action)
    {
        ArrowMenuIsVisible = true;

    }
    private void setLocation(System.Windows.Forms.TextBox t)
      {
        if (t != null)
        {
          // For a 23-pixel-high text box the button becomes 21 by 21. It sits 1 pixel inside the
          // box's top and right edges, which also leaves a 1-pixel gap at the bottom.
          this.Height = t.Height - 2;
          this.Width = this.Height;
          this.Left = t.Right - this.Width - 1;
          this.Top = t.Top + 1;
          // Keeps the button above overlapping siblings such as the host text box.
          this.BringToFront();
        }
    }
//**************************************************************************************************************
    private Bitmap makeArrow(bool p_up)
    {
      // The chevron fits an 8 by 6 box from (6,7) to (14,13) on a 20 by 20 canvas. Zoom layout
      // scales it to the button's size.
      Rectangle bounds = new Rectangle(6, 7, 8, 6);
      Bitmap bitmap = new Bitmap(20, 20);
      Brush b = new SolidBrush(Color.FromArgb(140, Color.Black));
      // Black at alpha 140, 2 pixels wide, used for both strokes.
      Pen p = new Pen(Color.FromArgb(140, Color.Black),2);
      Graphics g = Graphics.FromImage(bitmap);
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      PointF pt1, pt2, pt3;
      if (p_up)
      {
        // Up arrow: both lower corners join at the top-centre point (10,7). The down arrow below
        // mirrors this, with its apex at (10,13).
        pt1 = new PointF(bounds.Left,bounds.Bottom);
        pt2 = new PointF(bounds.Right,bounds.Bottom);
        pt3 = new PointF(bounds.Left + (bounds.Width/2),bounds.Top);
      }
      else
      {
        pt1 = new PointF(bounds.Left,bounds.Top);
        pt2 = new PointF(bounds.Right,bounds.Top);
        pt3 = new PointF(bounds.Left + (bounds.Width/2),bounds.Bottom);
      }
      g.DrawLine(p,pt1, pt3);
      g.DrawLine(p, pt2, pt3);
      System.IO.MemoryStream ms = new System.IO.MemoryStream();
      bitmap.Save(ms, ImageFormat.Png);
      bitmap.MakeTransparent(Color.White);
      return bitmap;
    }

    #region================================================================================Code from generator
    /// <summary>
    /// Disposes the component container if there is one, then the base button.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.button1 = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // button1
      // 
      this.button1.BackColor = System.Drawing.Color.OrangeRed;
      this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.button1.Location = new System.Drawing.Point(0, 0);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.TabIndex = 0;
      this.button1.Text = "button1";
      this.button1.UseVisualStyleBackColor = false;
      // 
      // ArrowButton
      // 
      this.FlatAppearance.BorderSize = 0;
      this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.ResumeLayout(false);

    }
    #endregion
    #region================================================================================Components
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button button1;
    #endregion
    #endregion
  }
}
