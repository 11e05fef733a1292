/*
 * Shows a list of strings under a caption, with no selection possible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace velmelix
{
	/// <summary>
	/// Shows a list of strings under a caption, read only, for example the favourites that use a
	/// category.
	/// </summary>
	public class showList : Form
	{
		public showList(string p_caption, List<string> p_items)
		{
			InitializeComponent();
			Text = p_caption;
			// p_items must not be null, and its strings are added in the given order.
			lsbItems.Items.AddRange(p_items.ToArray());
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
		private ListBox lsbItems;
		private QuaneLio.RoButton btnClose;

		private void InitializeComponent()
		{
			this.lsbItems = new System.Windows.Forms.ListBox();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lsbItems
			// 
			this.lsbItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lsbItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbItems.FormattingEnabled = true;
			this.lsbItems.IntegralHeight = false;
			this.lsbItems.ItemHeight = 15;
			this.lsbItems.Location = new System.Drawing.Point(8, 8);
			this.lsbItems.Name = "lsbItems";
			this.lsbItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lsbItems.Size = new System.Drawing.Size(264, 270);
			this.lsbItems.TabIndex = 0;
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
			this.btnClose.Location = new System.Drawing.Point(212, 286);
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
			// showList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(280, 317);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lsbItems);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "showList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
