/*
 * Text box that draws its own text in black while disabled, in place of the system's disabled
 * look.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuaneLio
{
    class RoTextBox : TextBox
    {
        public RoTextBox() : base()
        {
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // User painting is turned on only while disabled, so OnPaint is called then and the
            // enabled box keeps its normal drawing.
            SetStyle(ControlStyles.UserPaint, !Enabled);
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!Enabled)
            {
                StringFormat textStringFormat = new StringFormat();

                e.Graphics.DrawString(Text, Font, Brushes.Black,
                  ClientRectangle, textStringFormat);
            }
        }
    }
}
