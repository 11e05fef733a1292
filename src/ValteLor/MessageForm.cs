/*
 * Builds and lays out a modal message dialog. Every constructor funnels into setup, which fills up
 * to three pre-made buttons, picks the default and sizes the form around the message. The Shown
 * handler starts the timeout timer, and its Tick handler closes the form with the default button's
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;

namespace ValteLor
{
	/// <summary>
	/// The message box behind infoBox.Display: a message, a title and one to three buttons. Buttons
	/// given as text only answer Yes, No and Cancel in that order; without buttons there is one OK
	/// button. The default button is 1-based. With a timeout above zero the form closes itself after
	/// that many milliseconds with the default button's result.
	/// </summary>
	public class MessageForm : Form
	{
		/// <summary>
		/// Milliseconds until the form closes itself; zero or less means it never does.
		/// </summary>
		private int timeout;
		/// <summary>
		/// Button number n, counted from 1 as the default button is, is buttons[n - 1].
		/// </summary>
		private RoButton[] buttons;

		public MessageForm(string p_message)
			: this(p_message, "", 0) { }

		public MessageForm(string p_message, string p_title)
			: this(p_message, p_title, 0) { }

		public MessageForm(string p_message, string p_title, int p_timeout)
		{
			setup(p_message, p_title, new[] { "OK" }, new[] { DialogResult.OK }, 1, p_timeout);
		}

		public MessageForm(string p_message, string p_title, string p_button1Text)
		{
			setup(p_message, p_title, new[] { p_button1Text }, new[] { DialogResult.Yes }, 1, 0);
		}

		public MessageForm(string p_message, string p_title, string p_button1Text, DialogResult p_button1Result)
		{
			setup(p_message, p_title, new[] { p_button1Text }, new[] { p_button1Result }, 1, 0);
		}

		public MessageForm(string p_message, string p_title, string p_button1Text, string p_button2Text, int p_defaultButton)
			: this(p_message, p_title, p_button1Text, p_button2Text, p_defaultButton, 0) { }

		public MessageForm(string p_message, string p_title, string p_button1Text, string p_button2Text, int p_defaultButton, int p_timeout)
		{
			setup(p_message, p_title, new[] { p_button1Text, p_button2Text }, new[] { DialogResult.Yes, DialogResult.No }, p_defaultButton, p_timeout);
		}

		public MessageForm(string p_message, string p_title, string p_button1Text, DialogResult p_button1Result, string p_button2Text, DialogResult p_button2Result, int p_defaultButton)
		{
			setup(p_message, p_title, new[] { p_button1Text, p_button2Text }, new[] { p_button1Result, p_button2Result }, p_defaultButton, 0);
		}

		public MessageForm(string p_message, string p_title, string p_button1Text, string p_button2Text, string p_button3Text, int p_defaultButton)
		{
			setup(p_message, p_title, new[] { p_button1Text, p_button2Text, p_button3Text },
			      new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, p_defaultButton, 0);
		}

		public MessageForm(string p_message, string p_title, string p_button1Text, DialogResult p_button1Result, string p_button2Text, DialogResult p_button2Result, string p_button3Text, DialogResult p_button3Result, int p_defaultButton)
		{
			setup(p_message, p_title, new[] { p_button1Text, p_button2Text, p_button3Text },
			      new[] { p_button1Result, p_button2Result, p_button3Result }, p_defaultButton, 0);
		}

		/// <summary>
		/// Buttons beyond the given count stay hidden. A default outside 1..count falls back to 1.
		/// </summary>
		private void setup(string p_message, string p_title, string[] p_texts, DialogResult[] p_results, int p_defaultButton, int p_timeout)
		{
			InitializeComponent();
			buttons = new RoButton[] { btnButton1, btnButton2, btnButton3 };
			Text = p_title ?? "";
			lblMessage.Text = p_message ?? "";
			timeout = p_timeout;

			int count = p_texts.Length;
			int rowWidth = 0;
			for (int i = 0; i < count; i++)
			{
				buttons[i].Text = p_texts[i];
				buttons[i].DialogResult = p_results[i];
				// Each shown button is its text width plus 24 of padding, but at least 75 pixels
				// wide; a null text is measured as empty.
				buttons[i].Width = Math.Max(75, TextRenderer.MeasureText(p_texts[i] ?? "", buttons[i].Font).Width + 24);
				buttons[i].Visible = true;
				// rowWidth sums the button widths with 8-pixel gaps between them: buttons of 75
				// and 90 give 173.
				rowWidth += buttons[i].Width + (i > 0 ? 8 : 0);
			}
			int defaultIndex = (p_defaultButton >= 1 && p_defaultButton <= count) ? p_defaultButton - 1 : 0;
			AcceptButton = buttons[defaultIndex];
			ActiveControl = buttons[defaultIndex];
			// With a single button, Escape also answers with that button's result.
			if (count == 1) CancelButton = buttons[0];

			// The label sizes itself within MaximumSize; the form is fitted around it and the
			// button row, which is centred below the message.
			Size textSize = lblMessage.GetPreferredSize(new Size(lblMessage.MaximumSize.Width, 0));
			// The width adds 40 of margin to the wider of message and button row, with 220 as the
			// least: a 300-wide message and a 173-wide row give 340.
			int width = Math.Max(Math.Max(textSize.Width, rowWidth) + 40, 220);
			// The 58 extra pixels leave room below the message for the button row, which sits 35
			// above the bottom edge.
			ClientSize = new Size(width, lblMessage.Top + textSize.Height + 58);
			// The start x centres the row: (340 - 173) / 2 = 83.
			int x = (width - rowWidth) / 2;
			for (int i = 0; i < count; i++)
			{
				buttons[i].Location = new Point(x, ClientSize.Height - 35);
				x += buttons[i].Width + 8;
			}
		}

		private void MessageForm_Shown(object sender, EventArgs e)
		{
			// The timer starts only once the form is shown, so the time counts from when the
			// message appears. A Timer interval must be positive, which this check ensures.
			if (timeout > 0)
			{
				tmrTimeout.Interval = timeout;
				tmrTimeout.Start();
			}
		}

		/// <summary>
		/// Closing by time gives the same result as a click on the default button.
		/// </summary>
		private void tmrTimeout_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so a later tick cannot close the form a second time.
			tmrTimeout.Stop();
			DialogResult = ((Button)AcceptButton).DialogResult;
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
		private RoButton btnButton1;
		private RoButton btnButton2;
		private RoButton btnButton3;
		private Timer tmrTimeout;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnButton1 = new QuaneLio.RoButton();
			this.btnButton2 = new QuaneLio.RoButton();
			this.btnButton3 = new QuaneLio.RoButton();
			this.tmrTimeout = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(20, 18);
			this.lblMessage.MaximumSize = new System.Drawing.Size(560, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.TabIndex = 0;
			// 
			// btnButton1
			// 
			this.btnButton1.AutoSizeFont = false;
			this.btnButton1.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnButton1.BackImageScale = 100F;
			this.btnButton1.BorderColor = System.Drawing.Color.DimGray;
			this.btnButton1.BorderWidth = 2;
			this.btnButton1.CornerRadius = 8;
			this.btnButton1.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnButton1.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnButton1.FocussedBorderWidth = 2;
			this.btnButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnButton1.ForeColor = System.Drawing.Color.White;
			this.btnButton1.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.btnButton1.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnButton1.MouseOverBorderWidth = 2;
			this.btnButton1.MouseOverForeColor = System.Drawing.Color.White;
			this.btnButton1.Name = "btnButton1";
			this.btnButton1.Size = new System.Drawing.Size(75, 23);
			this.btnButton1.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnButton1.TabIndex = 1;
			this.btnButton1.TemplateButton = null;
			this.btnButton1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnButton1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnButton1.Transparency = 255;
			this.btnButton1.UseVisualStyleBackColor = false;
			this.btnButton1.Visible = false;
			// 
			// btnButton2
			// 
			this.btnButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnButton2.Name = "btnButton2";
			this.btnButton2.Size = new System.Drawing.Size(75, 23);
			this.btnButton2.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnButton2.TabIndex = 2;
			this.btnButton2.TemplateButton = this.btnButton1;
			this.btnButton2.UseVisualStyleBackColor = false;
			this.btnButton2.Visible = false;
			// 
			// btnButton3
			// 
			this.btnButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnButton3.Name = "btnButton3";
			this.btnButton3.Size = new System.Drawing.Size(75, 23);
			this.btnButton3.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnButton3.TabIndex = 3;
			this.btnButton3.TemplateButton = this.btnButton1;
			this.btnButton3.UseVisualStyleBackColor = false;
			this.btnButton3.Visible = false;
			// 
			// tmrTimeout
			// 
			this.tmrTimeout.Tick += new System.EventHandler(this.tmrTimeout_Tick);
			// 
			// MessageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 101);
			this.Controls.Add(this.btnButton3);
			this.Controls.Add(this.btnButton2);
			this.Controls.Add(this.btnButton1);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.MessageForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
