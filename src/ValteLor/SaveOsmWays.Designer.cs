namespace ValteLor
{
    partial class SaveOsmWays
    {
        private System.ComponentModel.IContainer components = null;
        private QuaneLio.RoButton btnImportAsMapObjects;
        private QuaneLio.RoButton btnImportAsTrack;
        private QuaneLio.RoButton btnClose;
        private System.Windows.Forms.Label lblWayInfo;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.TextBox txbDescription;
        private System.Windows.Forms.Label lblTrackName;
        private System.Windows.Forms.Label lblDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveOsmWays));
            this.lblWayInfo = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.txbDescription = new System.Windows.Forms.TextBox();
            this.lblTrackName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnClose = new QuaneLio.RoButton();
            this.btnImportAsMapObjects = new QuaneLio.RoButton();
            this.btnImportAsTrack = new QuaneLio.RoButton();
            this.SuspendLayout();
            // 
            // lblWayInfo
            // 
            this.lblWayInfo.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblWayInfo.Location = new System.Drawing.Point(12, 9);
            this.lblWayInfo.Name = "lblWayInfo";
            this.lblWayInfo.Size = new System.Drawing.Size(301, 23);
            this.lblWayInfo.TabIndex = 142;
            this.lblWayInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(15, 60);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(298, 20);
            this.txbName.TabIndex = 143;
            this.txbName.TextChanged += new System.EventHandler(this.txbTrackName_TextChanged);
            // 
            // txbDescription
            // 
            this.txbDescription.Location = new System.Drawing.Point(15, 107);
            this.txbDescription.Multiline = true;
            this.txbDescription.Name = "txbDescription";
            this.txbDescription.Size = new System.Drawing.Size(298, 65);
            this.txbDescription.TabIndex = 144;
            // 
            // lblTrackName
            // 
            this.lblTrackName.AutoSize = true;
            this.lblTrackName.Location = new System.Drawing.Point(16, 43);
            this.lblTrackName.Name = "lblTrackName";
            this.lblTrackName.Size = new System.Drawing.Size(35, 13);
            this.lblTrackName.TabIndex = 145;
            this.lblTrackName.Text = "Name";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(19, 91);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 146;
            this.lblDescription.Text = "Description";
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(127, 224);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 141;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = 255;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnImportAsMapObjects
            // 
            this.btnImportAsMapObjects.AutoSizeFont = false;
            this.btnImportAsMapObjects.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnImportAsMapObjects.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportAsMapObjects.BackImageScale = 100F;
            this.btnImportAsMapObjects.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnImportAsMapObjects.BorderWidth = 2;
            this.btnImportAsMapObjects.CornerRadius = 8;
            this.btnImportAsMapObjects.Enabled = false;
            this.btnImportAsMapObjects.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnImportAsMapObjects.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnImportAsMapObjects.FocussedBorderWidth = 2;
            this.btnImportAsMapObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportAsMapObjects.ForeColor = System.Drawing.Color.White;
            this.btnImportAsMapObjects.Location = new System.Drawing.Point(188, 190);
            this.btnImportAsMapObjects.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnImportAsMapObjects.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnImportAsMapObjects.MouseOverBorderWidth = 2;
            this.btnImportAsMapObjects.MouseOverForeColor = System.Drawing.Color.White;
            this.btnImportAsMapObjects.Name = "btnImportAsMapObjects";
            this.btnImportAsMapObjects.Size = new System.Drawing.Size(125, 23);
            this.btnImportAsMapObjects.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnImportAsMapObjects.TabIndex = 138;
            this.btnImportAsMapObjects.TemplateButton = null;
            this.btnImportAsMapObjects.Text = "Import as map object";
            this.btnImportAsMapObjects.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnImportAsMapObjects.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnImportAsMapObjects.Transparency = 255;
            this.btnImportAsMapObjects.UseVisualStyleBackColor = false;
            this.btnImportAsMapObjects.Click += new System.EventHandler(this.btnImportAsMapObjects_Click);
            // 
            // btnImportAsTrack
            // 
            this.btnImportAsTrack.AutoSizeFont = false;
            this.btnImportAsTrack.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnImportAsTrack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportAsTrack.BackImageScale = 100F;
            this.btnImportAsTrack.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnImportAsTrack.BorderWidth = 2;
            this.btnImportAsTrack.CornerRadius = 8;
            this.btnImportAsTrack.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnImportAsTrack.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnImportAsTrack.FocussedBorderWidth = 2;
            this.btnImportAsTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportAsTrack.ForeColor = System.Drawing.Color.White;
            this.btnImportAsTrack.Location = new System.Drawing.Point(15, 190);
            this.btnImportAsTrack.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnImportAsTrack.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnImportAsTrack.MouseOverBorderWidth = 2;
            this.btnImportAsTrack.MouseOverForeColor = System.Drawing.Color.White;
            this.btnImportAsTrack.Name = "btnImportAsTrack";
            this.btnImportAsTrack.Size = new System.Drawing.Size(126, 23);
            this.btnImportAsTrack.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnImportAsTrack.TabIndex = 137;
            this.btnImportAsTrack.TemplateButton = null;
            this.btnImportAsTrack.Text = "Import as track";
            this.btnImportAsTrack.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnImportAsTrack.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnImportAsTrack.Transparency = 255;
            this.btnImportAsTrack.UseVisualStyleBackColor = false;
            this.btnImportAsTrack.Click += new System.EventHandler(this.btnImportAsTrack_Click);
            // 
            // SaveOsmWays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 254);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTrackName);
            this.Controls.Add(this.txbDescription);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.lblWayInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImportAsMapObjects);
            this.Controls.Add(this.btnImportAsTrack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveOsmWays";
            this.Text = "Save OSM way";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveOsmWays_FormClosing);
            this.Shown += new System.EventHandler(this.SaveOsmWays_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
