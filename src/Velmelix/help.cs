/*
 * Displays a help HTML file as plain text: the constructor finds the file, converts it with
 * htmlToText and stores in topicStart where the topic's anchor falls in that text. help_Shown then
 * scrolls there once the form is visible.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace velmelix
{
	/// <summary>
	/// Shows a help HTML file from the program folder as plain text, scrolled to the topic's
	/// anchor (&lt;a name="topic"&gt;); an empty or unknown topic starts at the top. A read-only
	/// text box is used because the WebBrowser control does not run under Mono.
	/// </summary>
	public class help : Form
	{
		public help(string p_htmlFile, string p_topic, string p_title)
		{
			InitializeComponent();
			Text = p_title;
			string file = Path.Combine(Program.StartupFolder, p_htmlFile);
			// Callers spell the name "help1.html" and "Help1.html"; file names on Linux are case-sensitive.
			if (!File.Exists(file) && Directory.Exists(Program.StartupFolder))
			{
				// When the exact name is missing, a case-insensitive match among the folder's
				// files is used; if there is none, the original path is kept for the not-found
				// message.
				file = Array.Find(Directory.GetFiles(Program.StartupFolder), f => string.Equals(Path.GetFileName(f), p_htmlFile, StringComparison.OrdinalIgnoreCase)) ?? file;
			}
			if (!File.Exists(file))
			{
				rtbHelp.Text = "Help file not found: " + file;
				return;
			}
			string html = File.ReadAllText(file);
			rtbHelp.Text = htmlToText(html);
			// The topic is escaped so it matches literally, and the name attribute may use either
			// quote style.
			Match anchor = Regex.Match(html, "<a\\s[^>]*name\\s*=\\s*[\"']" + Regex.Escape(p_topic ?? "") + "[\"']", RegexOptions.IgnoreCase);
			if (p_topic != string.Empty && anchor.Success)
			{
				// The caret goes where the text before the anchor ends.
				topicStart = htmlToText(html.Substring(0, anchor.Index)).Length;
			}
		}

		private int topicStart = 0;

		/// <summary>
		/// Drops head, script and style, breaks lines at block ends, strips the other tags and
		/// decodes entities.
		/// </summary>
		private static string htmlToText(string p_html)
		{
			// An unclosed head, script or style block is removed to the end of the text.
			string s = Regex.Replace(p_html, "<(head|script|style)[^>]*>.*?(</\\1>|$)", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// Whitespace is collapsed before line breaks are inserted so the breaks survive, and
			// entities are decoded after tags are stripped so a decoded "<" is not removed as a
			// tag; "<p>A</p> <p>B</p>" ends as two lines, A and B.
			s = Regex.Replace(s, "\\s+", " ");
			s = Regex.Replace(s, "<(br|/p|/h[1-6]|/li|/tr|/div|/ul|/ol|/table)\\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<h[1-6]\\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<li\\b[^>]*>", "- ", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<[^>]*>", "");
			s = WebUtility.HtmlDecode(s);
			s = Regex.Replace(s, " *\n *", "\n");
			s = Regex.Replace(s, "\n{3,}", "\n\n");
			return s.TrimStart();
		}

		private void help_Shown(object sender, EventArgs e)
		{
			// Scrolling to the end first brings the topic to the top of the box.
			rtbHelp.SelectionStart = rtbHelp.TextLength;
			rtbHelp.ScrollToCaret();
			// Math.Min keeps the caret inside the text if the converted prefix is longer than the
			// text.
			rtbHelp.SelectionStart = Math.Min(topicStart, rtbHelp.TextLength);
			rtbHelp.ScrollToCaret();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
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

		private System.ComponentModel.IContainer components = null;
		private RichTextBox rtbHelp;
		private QuaneLio.RoButton btnClose;

		/// <summary>
		/// The button is the form's CancelButton, so Escape closes the form as a click would.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtbHelp = new System.Windows.Forms.RichTextBox();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// rtbHelp
			// 
			this.rtbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbHelp.BackColor = System.Drawing.Color.White;
			this.rtbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbHelp.Location = new System.Drawing.Point(8, 8);
			this.rtbHelp.Name = "rtbHelp";
			this.rtbHelp.ReadOnly = true;
			this.rtbHelp.Size = new System.Drawing.Size(568, 410);
			this.rtbHelp.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(516, 426);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 1;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// help
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(584, 457);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.rtbHelp);
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "help";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Shown += new System.EventHandler(this.help_Shown);
			this.ResumeLayout(false);
		}
	}
}
