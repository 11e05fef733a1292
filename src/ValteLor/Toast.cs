using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteLor
{
	/// <summary>
	/// A short notice that shows without taking the focus and closes itself after the given time.
	/// Show returns at once; the notice lives on the caller's message loop.
	/// </summary>
	public class Toast : Form
	{
		public static void Show(string p_message, int p_durationMs)
		{
			Toast toast = new Toast(p_message, p_durationMs);
			toast.Show();
		}

		private Toast(string p_message, int p_durationMs)
		{
			InitializeComponent();
			lblMessage.Text = p_message;
			ClientSize = new Size(lblMessage.PreferredWidth + 30, lblMessage.PreferredHeight + 24);
			// Centred on the active window, or on the screen when the program has none.
			Rectangle area = Form.ActiveForm != null ? Form.ActiveForm.Bounds : Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
			tmrClose.Interval = Math.Max(1, p_durationMs);
			tmrClose.Start();
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// On top through WS_EX_TOPMOST rather than TopMost, which would activate the window.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x08;
				return cp;
			}
		}

		private void tmrClose_Tick(object sender, EventArgs e)
		{
			tmrClose.Stop();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private Label lblMessage;
		private Timer tmrClose;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMessage = new System.Windows.Forms.Label();
			this.tmrClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.ForeColor = System.Drawing.Color.White;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.TabIndex = 0;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tmrClose
			// 
			this.tmrClose.Tick += new System.EventHandler(this.tmrClose_Tick);
			// 
			// Toast
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.ClientSize = new System.Drawing.Size(200, 40);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Toast";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
	}
}
