/*
 * Shows a modal question built from the existing path, a kind code and the allowAdd flag. The
 * constructor turns the kind code into the word used in the title, the message and the add button.
 * All four buttons share one click handler, which sets choice from the sender and closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ValteLor
{
	/// <summary>
	/// Asked before an export writes to a file that exists. After ShowDialog, choice holds "ovr"
	/// (overwrite), "add" (append; offered only when allowAdd), "gen" (write under a new free name)
	/// or "cha" (change the name: the caller returns without writing). Closing the window counts
	/// as "cha".
	/// </summary>
	public class exportChoices : Form
	{
		public string choice = "cha";

		public exportChoices(string p_existingFile, string p_kind, bool p_allowAdd)
		{
			InitializeComponent();
			string what;
			// Unknown kind codes are shown as given, so "gpx" gives the title "Export gpx".
			switch (p_kind)
			{
				case "favs": what = "favourites"; break;
				case "pic": what = "picture"; break;
				case "HR": what = "hybrid route"; break;
				case "osm": what = "OSM data"; break;
				default: what = p_kind; break;
			}
			Text = "Export " + what;
			lblMessage.Text = "The file " + Path.GetFileName(p_existingFile) + " already exists in\n"
				+ Path.GetDirectoryName(p_existingFile) + "\n\nWhat do you want to do?";
			btnAdd.Text = "Add " + what;
			btnAdd.Visible = p_allowAdd;
		}

		private void btnChoice_Click(object sender, EventArgs e)
		{
			// Any other sender, including btnChange when Escape triggers it as CancelButton,
			// leaves "cha".
			if (sender == btnOverwrite) choice = "ovr";
			else if (sender == btnAdd) choice = "add";
			else if (sender == btnNewName) choice = "gen";
			else choice = "cha";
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
		private Label lblMessage;
		private QuaneLio.RoButton btnOverwrite;
		private QuaneLio.RoButton btnAdd;
		private QuaneLio.RoButton btnNewName;
		private QuaneLio.RoButton btnChange;

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOverwrite = new QuaneLio.RoButton();
			this.btnAdd = new QuaneLio.RoButton();
			this.btnNewName = new QuaneLio.RoButton();
			this.btnChange = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(436, 80);
			this.lblMessage.TabIndex = 0;
			// 
			// btnOverwrite
			// 
			this.btnOverwrite.AutoSizeFont = true;
			this.btnOverwrite.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOverwrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOverwrite.BackImageScale = 100F;
			this.btnOverwrite.BorderColor = System.Drawing.Color.DimGray;
			this.btnOverwrite.BorderWidth = 2;
			this.btnOverwrite.CornerRadius = 8;
			this.btnOverwrite.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnOverwrite.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnOverwrite.FocussedBorderWidth = 2;
			this.btnOverwrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOverwrite.ForeColor = System.Drawing.Color.White;
			this.btnOverwrite.Location = new System.Drawing.Point(12, 100);
			this.btnOverwrite.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.btnOverwrite.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnOverwrite.MouseOverBorderWidth = 2;
			this.btnOverwrite.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOverwrite.Name = "btnOverwrite";
			this.btnOverwrite.Size = new System.Drawing.Size(100, 25);
			this.btnOverwrite.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOverwrite.TabIndex = 1;
			this.btnOverwrite.TemplateButton = null;
			this.btnOverwrite.Text = "Overwrite";
			this.btnOverwrite.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOverwrite.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOverwrite.Transparency = 255;
			this.btnOverwrite.UseVisualStyleBackColor = false;
			this.btnOverwrite.Click += new System.EventHandler(this.btnChoice_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AutoSizeFont = true;
			this.btnAdd.Location = new System.Drawing.Point(124, 100);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 25);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.TemplateButton = this.btnOverwrite;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnChoice_Click);
			// 
			// btnNewName
			// 
			this.btnNewName.AutoSizeFont = true;
			this.btnNewName.Location = new System.Drawing.Point(236, 100);
			this.btnNewName.Name = "btnNewName";
			this.btnNewName.Size = new System.Drawing.Size(100, 25);
			this.btnNewName.TabIndex = 3;
			this.btnNewName.TemplateButton = this.btnOverwrite;
			this.btnNewName.Text = "New file name";
			this.btnNewName.UseVisualStyleBackColor = false;
			this.btnNewName.Click += new System.EventHandler(this.btnChoice_Click);
			// 
			// btnChange
			// 
			this.btnChange.AutoSizeFont = true;
			this.btnChange.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnChange.Location = new System.Drawing.Point(348, 100);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(100, 25);
			this.btnChange.TabIndex = 4;
			this.btnChange.TemplateButton = this.btnOverwrite;
			this.btnChange.Text = "Change name";
			this.btnChange.UseVisualStyleBackColor = false;
			this.btnChange.Click += new System.EventHandler(this.btnChoice_Click);
			// 
			// exportChoices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnChange;
			this.ClientSize = new System.Drawing.Size(460, 137);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.btnNewName);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnOverwrite);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "exportChoices";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "File exists";
			this.ResumeLayout(false);
		}
	}
}
