/*
 * Shows a bold text label on whichever form is currently active, then removes it after a set
 * delay. The constructor only stores the text, font size, colors, position, size and delay.
 * showToast builds the label, starts a WinForms timer and adds the label to Form.ActiveForm. On
 * the first tick the timer disposes itself and the label.
 */
using System;

using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
    public class ltoast
    {
        private string strText;
        private float fontSize;
        private Color colorForeground;
        private Color colorBackground;

        /// <summary>
        /// timeout becomes the timer interval, in milliseconds.
        /// </summary>
        private int locationX, locationY, sizeW, sizeH, timeout;

        /// <summary>
        /// The timer belongs to the instance, so each showToast call adds two more Tick handlers to
        /// it.
        /// </summary>
        System.Windows.Forms.Timer tmrTimeout = new System.Windows.Forms.Timer();

        public ltoast(string pstrText, float pfontSize, Color pcolorForeground, Color pcolorBackground, int plocationX, int plocationY, int psizeW, int psizeH, int ptimeout)
        {
            strText = pstrText;
            fontSize = pfontSize;
            colorForeground = pcolorForeground;
            colorBackground = pcolorBackground;
            locationX = plocationX;
            locationY = plocationY;
            sizeW = psizeW;
            sizeH = psizeH;
            timeout = ptimeout;
            
        }

        public void showToast()
        {
            
            Label lbl;
            lbl = new Label();
            lbl.Text = strText;
            lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", fontSize, System.Drawing.FontStyle.Bold);
            lbl.ForeColor = colorForeground;
            lbl.BackColor = colorBackground;
            lbl.Left = locationX;
            lbl.Top = locationY;
            lbl.Size = new Size(sizeW, sizeH);
            
            tmrTimeout.Enabled = true;
            tmrTimeout.Interval = timeout;
            tmrTimeout.Tick += new EventHandler(tmrTimeout_Tick);
            // Disposing the label also removes it from the host form's controls.
            tmrTimeout.Tick += delegate { lbl.Dispose(); };
            tmrTimeout.Start();

            // When no form of the application is active, the label is added to no form, and Show
            // displays nothing.
            Form host = Form.ActiveForm;
            if (host != null)
            {
                host.Controls.Add(lbl);
                lbl.BringToFront();
            }
            lbl.Show();
            


        }

        private void tmrTimeout_Tick(object sender, EventArgs e)
        {
            // Disposing the timer stops it, so the label is removed after a single interval.
            tmrTimeout.Dispose();
          
        }
    }
}
