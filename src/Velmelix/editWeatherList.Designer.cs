using System;

namespace velmelix
{
	partial class editWeatherList
	{
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox pxbRefresh;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.TextBox txbFilter;
		private System.Windows.Forms.ProgressBar pgb1;
		private System.Windows.Forms.DataGridView dgvFavourites;

		private QuaneLio.RoButton btnClose;
		private QuaneLio.RoButton btnOk1;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editWeatherList));
			this.dgvFavourites = new System.Windows.Forms.DataGridView();
			this.pgb1 = new System.Windows.Forms.ProgressBar();
			this.txbFilter = new System.Windows.Forms.TextBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.pxbRefresh = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnClose = new QuaneLio.RoButton();
			this.btnOk1 = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRefresh)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvFavourites
			// 
			this.dgvFavourites.AllowUserToAddRows = false;
			this.dgvFavourites.AllowUserToDeleteRows = false;
			this.dgvFavourites.AllowUserToResizeRows = false;
			this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFavourites.Location = new System.Drawing.Point(8, 34);
			this.dgvFavourites.MultiSelect = false;
			this.dgvFavourites.Name = "dgvFavourites";
			this.dgvFavourites.RowHeadersVisible = false;
			this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvFavourites.Size = new System.Drawing.Size(289, 257);
			this.dgvFavourites.TabIndex = 2;
			this.dgvFavourites.VirtualMode = true;
			// 
			// pgb1
			// 
			this.pgb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pgb1.Location = new System.Drawing.Point(8, 299);
			this.pgb1.Name = "pgb1";
			this.pgb1.Size = new System.Drawing.Size(289, 12);
			this.pgb1.TabIndex = 7;
			this.pgb1.Visible = false;
			// 
			// txbFilter
			// 
			this.txbFilter.Location = new System.Drawing.Point(147, 8);
			this.txbFilter.Name = "txbFilter";
			this.txbFilter.Size = new System.Drawing.Size(127, 20);
			this.txbFilter.TabIndex = 11;
			this.txbFilter.TextChanged += new System.EventHandler(this.TxbFilterTextChanged);
			// 
			// lblFilter
			// 
			this.lblFilter.AutoSize = true;
			this.lblFilter.Location = new System.Drawing.Point(109, 11);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(32, 13);
			this.lblFilter.TabIndex = 12;
			this.lblFilter.Text = "Filter:";
			// 
			// pxbRefresh
			// 
			this.pxbRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.pxbRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbRefresh.BackgroundImage")));
			this.pxbRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pxbRefresh.Location = new System.Drawing.Point(322, 34);
			this.pxbRefresh.Name = "pxbRefresh";
			this.pxbRefresh.Size = new System.Drawing.Size(20, 20);
			this.pxbRefresh.TabIndex = 49;
			this.pxbRefresh.TabStop = false;
			this.toolTip1.SetToolTip(this.pxbRefresh, "Sort list (selected first)");
			this.pxbRefresh.Click += new System.EventHandler(this.PxbRefreshClick);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(307, 153);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(56, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 90;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Cancel";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnOk1
			// 
			this.btnOk1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk1.AutoSizeFont = false;
			this.btnOk1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnOk1.BackImageScale = 100F;
			this.btnOk1.BorderColor = System.Drawing.Color.DimGray;
			this.btnOk1.BorderWidth = 2;
			this.btnOk1.CornerRadius = 8;
			this.btnOk1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk1.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnOk1.FocussedBorderWidth = 2;
			this.btnOk1.ForeColor = System.Drawing.Color.White;
			this.btnOk1.Location = new System.Drawing.Point(307, 110);
			this.btnOk1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnOk1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnOk1.MouseOverBorderWidth = 2;
			this.btnOk1.MouseOverForeColor = System.Drawing.Color.White;
			this.btnOk1.Name = "btnOk1";
			this.btnOk1.Size = new System.Drawing.Size(56, 23);
			this.btnOk1.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnOk1.TabIndex = 91;
			this.btnOk1.TemplateButton = null;
			this.btnOk1.Text = "OK";
			this.btnOk1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnOk1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnOk1.Transparency = 255;
			this.btnOk1.UseVisualStyleBackColor = false;
			this.btnOk1.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// editWeatherList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 318);
			this.Controls.Add(this.btnOk1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pxbRefresh);
			this.Controls.Add(this.txbFilter);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.pgb1);
			this.Controls.Add(this.dgvFavourites);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "editWeatherList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit weather report locations";
			((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pxbRefresh)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
