namespace velmelix
{
  partial class kmlAnalyzer
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TextBox txbKmlFile;
    private System.Windows.Forms.Label lblKmlFile;
    private System.Windows.Forms.Button btnSelectFile;
    private System.Windows.Forms.Label lblGxTrk;
    private System.Windows.Forms.Label lblTrk;
    private System.Windows.Forms.TextBox txbGxTrk;
    private System.Windows.Forms.TextBox txbTrk;
    private System.Windows.Forms.Label lblWpt;
    private System.Windows.Forms.TextBox txbWpt;
    private System.Windows.Forms.Label lblContains;
    private QuaneLio.RoButton btnGxTrk;
    private QuaneLio.RoButton btnTrk;
    private QuaneLio.RoButton btnWpt;
    private QuaneLio.RoButton btnClose;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kmlAnalyzer));
      this.lblContains = new System.Windows.Forms.Label();
      this.txbWpt = new System.Windows.Forms.TextBox();
      this.lblWpt = new System.Windows.Forms.Label();
      this.txbTrk = new System.Windows.Forms.TextBox();
      this.txbGxTrk = new System.Windows.Forms.TextBox();
      this.lblTrk = new System.Windows.Forms.Label();
      this.lblGxTrk = new System.Windows.Forms.Label();
      this.btnSelectFile = new System.Windows.Forms.Button();
      this.lblKmlFile = new System.Windows.Forms.Label();
      this.txbKmlFile = new System.Windows.Forms.TextBox();
      this.btnGxTrk = new QuaneLio.RoButton();
      this.btnTrk = new QuaneLio.RoButton();
      this.btnWpt = new QuaneLio.RoButton();
      this.btnClose = new QuaneLio.RoButton();
      this.SuspendLayout();
      // 
      // lblContains
      // 
      this.lblContains.AutoSize = true;
      this.lblContains.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblContains.Location = new System.Drawing.Point(63, 69);
      this.lblContains.Name = "lblContains";
      this.lblContains.Size = new System.Drawing.Size(108, 13);
      this.lblContains.TabIndex = 0;
      this.lblContains.Text = "This file contains:";
      // 
      // txbWpt
      // 
      this.txbWpt.BackColor = System.Drawing.Color.Snow;
      this.txbWpt.Location = new System.Drawing.Point(11, 89);
      this.txbWpt.Name = "txbWpt";
      this.txbWpt.ReadOnly = true;
      this.txbWpt.Size = new System.Drawing.Size(40, 20);
      this.txbWpt.TabIndex = 1;
      // 
      // lblWpt
      // 
      this.lblWpt.AutoSize = true;
      this.lblWpt.Location = new System.Drawing.Point(57, 92);
      this.lblWpt.Name = "lblWpt";
      this.lblWpt.Size = new System.Drawing.Size(57, 13);
      this.lblWpt.TabIndex = 2;
      this.lblWpt.Text = "Waypoints";
      // 
      // txbTrk
      // 
      this.txbTrk.BackColor = System.Drawing.Color.Snow;
      this.txbTrk.Location = new System.Drawing.Point(11, 115);
      this.txbTrk.Name = "txbTrk";
      this.txbTrk.ReadOnly = true;
      this.txbTrk.Size = new System.Drawing.Size(40, 20);
      this.txbTrk.TabIndex = 3;
      // 
      // txbGxTrk
      // 
      this.txbGxTrk.BackColor = System.Drawing.Color.Snow;
      this.txbGxTrk.Location = new System.Drawing.Point(11, 141);
      this.txbGxTrk.Name = "txbGxTrk";
      this.txbGxTrk.ReadOnly = true;
      this.txbGxTrk.Size = new System.Drawing.Size(40, 20);
      this.txbGxTrk.TabIndex = 4;
      // 
      // lblTrk
      // 
      this.lblTrk.AutoSize = true;
      this.lblTrk.Location = new System.Drawing.Point(57, 118);
      this.lblTrk.Name = "lblTrk";
      this.lblTrk.Size = new System.Drawing.Size(93, 13);
      this.lblTrk.TabIndex = 5;
      this.lblTrk.Text = "Tracks and routes";
      // 
      // lblGxTrk
      // 
      this.lblGxTrk.AutoSize = true;
      this.lblGxTrk.Location = new System.Drawing.Point(57, 144);
      this.lblGxTrk.Name = "lblGxTrk";
      this.lblGxTrk.Size = new System.Drawing.Size(73, 13);
      this.lblGxTrk.TabIndex = 6;
      this.lblGxTrk.Text = "Google tracks";
      // 
      // btnSelectFile
      // 
      this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSelectFile.AutoSize = true;
      this.btnSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.BackgroundImage")));
      this.btnSelectFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.btnSelectFile.Location = new System.Drawing.Point(235, 7);
      this.btnSelectFile.Name = "btnSelectFile";
      this.btnSelectFile.Size = new System.Drawing.Size(27, 23);
      this.btnSelectFile.TabIndex = 36;
      this.btnSelectFile.UseVisualStyleBackColor = true;
      this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
      // 
      // lblKmlFile
      // 
      this.lblKmlFile.AutoSize = true;
      this.lblKmlFile.Location = new System.Drawing.Point(11, 17);
      this.lblKmlFile.Name = "lblKmlFile";
      this.lblKmlFile.Size = new System.Drawing.Size(45, 13);
      this.lblKmlFile.TabIndex = 37;
      this.lblKmlFile.Text = "KML file";
      // 
      // txbKmlFile
      // 
      this.txbKmlFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txbKmlFile.Location = new System.Drawing.Point(11, 33);
      this.txbKmlFile.Name = "txbKmlFile";
      this.txbKmlFile.ReadOnly = true;
      this.txbKmlFile.Size = new System.Drawing.Size(251, 20);
      this.txbKmlFile.TabIndex = 38;
      // 
      // btnGxTrk
      // 
      this.btnGxTrk.AutoSizeFont = false;
      this.btnGxTrk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnGxTrk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.btnGxTrk.BackImageScale = 100F;
      this.btnGxTrk.BorderColor = System.Drawing.Color.DimGray;
      this.btnGxTrk.BorderWidth = 2;
      this.btnGxTrk.CornerRadius = 8;
      this.btnGxTrk.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnGxTrk.FocussedBorderColor = System.Drawing.Color.Orange;
      this.btnGxTrk.FocussedBorderWidth = 2;
      this.btnGxTrk.ForeColor = System.Drawing.Color.White;
      this.btnGxTrk.Location = new System.Drawing.Point(167, 139);
      this.btnGxTrk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnGxTrk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.btnGxTrk.MouseOverBorderWidth = 2;
      this.btnGxTrk.MouseOverForeColor = System.Drawing.Color.White;
      this.btnGxTrk.Name = "btnGxTrk";
      this.btnGxTrk.Size = new System.Drawing.Size(90, 23);
      this.btnGxTrk.Style = QuaneLio.RoButton.Styles.RoundCaps;
      this.btnGxTrk.TabIndex = 80;
      this.btnGxTrk.TemplateButton = null;
      this.btnGxTrk.Text = "Select";
      this.btnGxTrk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
      this.btnGxTrk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
      this.btnGxTrk.Transparency = 255;
      this.btnGxTrk.UseVisualStyleBackColor = false;
      this.btnGxTrk.Click += new System.EventHandler(this.BtnRteClick);
      // 
      // btnTrk
      // 
      this.btnTrk.AutoSizeFont = false;
      this.btnTrk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnTrk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.btnTrk.BackImageScale = 100F;
      this.btnTrk.BorderColor = System.Drawing.Color.DimGray;
      this.btnTrk.BorderWidth = 2;
      this.btnTrk.CornerRadius = 8;
      this.btnTrk.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnTrk.FocussedBorderColor = System.Drawing.Color.Orange;
      this.btnTrk.FocussedBorderWidth = 2;
      this.btnTrk.ForeColor = System.Drawing.Color.White;
      this.btnTrk.Location = new System.Drawing.Point(167, 113);
      this.btnTrk.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnTrk.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.btnTrk.MouseOverBorderWidth = 2;
      this.btnTrk.MouseOverForeColor = System.Drawing.Color.White;
      this.btnTrk.Name = "btnTrk";
      this.btnTrk.Size = new System.Drawing.Size(90, 23);
      this.btnTrk.Style = QuaneLio.RoButton.Styles.RoundCaps;
      this.btnTrk.TabIndex = 79;
      this.btnTrk.TemplateButton = null;
      this.btnTrk.Text = "Select";
      this.btnTrk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
      this.btnTrk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
      this.btnTrk.Transparency = 255;
      this.btnTrk.UseVisualStyleBackColor = false;
      this.btnTrk.Click += new System.EventHandler(this.BtnTrkClick);
      // 
      // btnWpt
      // 
      this.btnWpt.AutoSizeFont = false;
      this.btnWpt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnWpt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.btnWpt.BackImageScale = 100F;
      this.btnWpt.BorderColor = System.Drawing.Color.DimGray;
      this.btnWpt.BorderWidth = 2;
      this.btnWpt.CornerRadius = 8;
      this.btnWpt.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnWpt.FocussedBorderColor = System.Drawing.Color.Orange;
      this.btnWpt.FocussedBorderWidth = 2;
      this.btnWpt.ForeColor = System.Drawing.Color.White;
      this.btnWpt.Location = new System.Drawing.Point(167, 87);
      this.btnWpt.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnWpt.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.btnWpt.MouseOverBorderWidth = 2;
      this.btnWpt.MouseOverForeColor = System.Drawing.Color.White;
      this.btnWpt.Name = "btnWpt";
      this.btnWpt.Size = new System.Drawing.Size(90, 23);
      this.btnWpt.Style = QuaneLio.RoButton.Styles.RoundCaps;
      this.btnWpt.TabIndex = 78;
      this.btnWpt.TemplateButton = null;
      this.btnWpt.Text = "Select";
      this.btnWpt.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
      this.btnWpt.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
      this.btnWpt.Transparency = 255;
      this.btnWpt.UseVisualStyleBackColor = false;
      this.btnWpt.Click += new System.EventHandler(this.BtnWptClick);
      // 
      // btnClose
      // 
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
      this.btnClose.Location = new System.Drawing.Point(74, 173);
      this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
      this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.btnClose.MouseOverBorderWidth = 2;
      this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(92, 23);
      this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
      this.btnClose.TabIndex = 81;
      this.btnClose.TemplateButton = null;
      this.btnClose.Text = "Continue";
      this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
      this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
      this.btnClose.Transparency = 255;
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
      // 
      // kmlAnalyzer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(271, 202);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnGxTrk);
      this.Controls.Add(this.btnTrk);
      this.Controls.Add(this.btnWpt);
      this.Controls.Add(this.txbKmlFile);
      this.Controls.Add(this.btnSelectFile);
      this.Controls.Add(this.lblKmlFile);
      this.Controls.Add(this.lblGxTrk);
      this.Controls.Add(this.lblTrk);
      this.Controls.Add(this.txbGxTrk);
      this.Controls.Add(this.txbTrk);
      this.Controls.Add(this.lblWpt);
      this.Controls.Add(this.txbWpt);
      this.Controls.Add(this.lblContains);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(600, 241);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(287, 241);
      this.Name = "kmlAnalyzer";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "KML import";
      this.Shown += new System.EventHandler(this.KmlAnalyzerShown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
