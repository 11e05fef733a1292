namespace velmelix
{
	partial class splitSaveTrack
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblPart2;
		private System.Windows.Forms.Label lblPart1;
		private System.Windows.Forms.TextBox txbName2;
		private System.Windows.Forms.TextBox txbName1;
		private System.Windows.Forms.Label lblName2;
		private System.Windows.Forms.Label lblName1;
		private QuaneLio.RoButton btnSplit;
		private QuaneLio.RoButton btnCancel;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(splitSaveTrack));
			this.lblName1 = new System.Windows.Forms.Label();
			this.lblName2 = new System.Windows.Forms.Label();
			this.txbName1 = new System.Windows.Forms.TextBox();
			this.txbName2 = new System.Windows.Forms.TextBox();
			this.lblPart1 = new System.Windows.Forms.Label();
			this.lblPart2 = new System.Windows.Forms.Label();
			this.btnSplit = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lblName1
			// 
			this.lblName1.AutoSize = true;
			this.lblName1.Location = new System.Drawing.Point(62, 13);
			this.lblName1.Name = "lblName1";
			this.lblName1.Size = new System.Drawing.Size(64, 13);
			this.lblName1.TabIndex = 3;
			this.lblName1.Text = "Track name";
			// 
			// lblName2
			// 
			this.lblName2.AutoSize = true;
			this.lblName2.Location = new System.Drawing.Point(61, 56);
			this.lblName2.Name = "lblName2";
			this.lblName2.Size = new System.Drawing.Size(64, 13);
			this.lblName2.TabIndex = 4;
			this.lblName2.Text = "Track name";
			// 
			// txbName1
			// 
			this.txbName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbName1.Location = new System.Drawing.Point(132, 10);
			this.txbName1.Name = "txbName1";
			this.txbName1.Size = new System.Drawing.Size(228, 20);
			this.txbName1.TabIndex = 4;
			this.txbName1.Enter += new System.EventHandler(this.TxbName1Enter);
			// 
			// txbName2
			// 
			this.txbName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txbName2.Location = new System.Drawing.Point(132, 53);
			this.txbName2.Name = "txbName2";
			this.txbName2.Size = new System.Drawing.Size(228, 20);
			this.txbName2.TabIndex = 6;
			this.txbName2.Enter += new System.EventHandler(this.TxbName2Enter);
			// 
			// lblPart1
			// 
			this.lblPart1.AutoSize = true;
			this.lblPart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPart1.Location = new System.Drawing.Point(8, 9);
			this.lblPart1.Name = "lblPart1";
			this.lblPart1.Size = new System.Drawing.Size(47, 18);
			this.lblPart1.TabIndex = 8;
			this.lblPart1.Text = "Part 1";
			// 
			// lblPart2
			// 
			this.lblPart2.AutoSize = true;
			this.lblPart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPart2.Location = new System.Drawing.Point(8, 52);
			this.lblPart2.Name = "lblPart2";
			this.lblPart2.Size = new System.Drawing.Size(47, 18);
			this.lblPart2.TabIndex = 9;
			this.lblPart2.Text = "Part 2";
			// 
			// btnSplit
			// 
			this.btnSplit.AutoSizeFont = false;
			this.btnSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSplit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnSplit.BackImageScale = 100F;
			this.btnSplit.BorderColor = System.Drawing.Color.DimGray;
			this.btnSplit.BorderWidth = 2;
			this.btnSplit.CornerRadius = 8;
			this.btnSplit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSplit.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSplit.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnSplit.FocussedBorderWidth = 2;
			this.btnSplit.ForeColor = System.Drawing.Color.White;
			this.btnSplit.Location = new System.Drawing.Point(132, 89);
			this.btnSplit.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSplit.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0))))); // # 00C000
			this.btnSplit.MouseOverBorderWidth = 2;
			this.btnSplit.MouseOverForeColor = System.Drawing.Color.White;
			this.btnSplit.Name = "btnSplit";
			this.btnSplit.Size = new System.Drawing.Size(60, 23);
			this.btnSplit.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSplit.TabIndex = 79;
			this.btnSplit.TemplateButton = null;
			this.btnSplit.Text = "Split";
			this.btnSplit.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSplit.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnSplit.Transparency = ((byte)(255));
			this.btnSplit.UseVisualStyleBackColor = false;
			this.btnSplit.Click += new System.EventHandler(this.BtnSplitClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.AutoSizeFont = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnCancel.BackImageScale = 100F;
			this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.BorderWidth = 2;
			this.btnCancel.CornerRadius = 8;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.FocussedBorderWidth = 2;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(208, 89);
			this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0))))); // # 00C000
			this.btnCancel.MouseOverBorderWidth = 2;
			this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 80;
			this.btnCancel.TemplateButton = null;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnCancel.Transparency = ((byte)(255));
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// splitSaveTrack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 126);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSplit);
			this.Controls.Add(this.lblPart2);
			this.Controls.Add(this.lblPart1);
			this.Controls.Add(this.txbName2);
			this.Controls.Add(this.txbName1);
			this.Controls.Add(this.lblName2);
			this.Controls.Add(this.lblName1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(500, 165);
			this.MinimumSize = new System.Drawing.Size(396, 165);
			this.Name = "splitSaveTrack";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Split track";
			this.Shown += new System.EventHandler(this.SplitSaveTrackShown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
