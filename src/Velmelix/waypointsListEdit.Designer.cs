namespace velmelix
{
    partial class waypointsListEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(waypointsListEdit));
            this.dgvWaypointsList = new System.Windows.Forms.DataGridView();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDown1 = new QuaneLio.RoButton();
            this.btnUp1 = new QuaneLio.RoButton();
            this.btnClose = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWaypointsList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvWaypointsList
            // 
            this.dgvWaypointsList.AllowUserToAddRows = false;
            this.dgvWaypointsList.AllowUserToDeleteRows = false;
            this.dgvWaypointsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvWaypointsList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvWaypointsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWaypointsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seq,
            this.name,
            this.desc});
            this.dgvWaypointsList.Location = new System.Drawing.Point(12, 12);
            this.dgvWaypointsList.MultiSelect = false;
            this.dgvWaypointsList.Name = "dgvWaypointsList";
            this.dgvWaypointsList.RowHeadersVisible = false;
            this.dgvWaypointsList.Size = new System.Drawing.Size(382, 251);
            this.dgvWaypointsList.TabIndex = 0;
            // 
            // seq
            // 
            this.seq.HeaderText = "Seq.Nr";
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            // 
            // name
            // 
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            // 
            // desc
            // 
            this.desc.HeaderText = "Description";
            this.desc.Name = "desc";
            // 
            // btnDown1
            // 
            this.btnDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown1.AutoSizeFont = false;
            this.btnDown1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDown1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDown1.BackImageScale = 100F;
            this.btnDown1.BorderColor = System.Drawing.Color.DimGray;
            this.btnDown1.BorderWidth = 2;
            this.btnDown1.CornerRadius = 8;
            this.btnDown1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDown1.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnDown1.FocussedBorderWidth = 2;
            this.btnDown1.ForeColor = System.Drawing.Color.White;
            this.btnDown1.Location = new System.Drawing.Point(401, 69);
            this.btnDown1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDown1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnDown1.MouseOverBorderWidth = 2;
            this.btnDown1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnDown1.Name = "btnDown1";
            this.btnDown1.Size = new System.Drawing.Size(85, 23);
            this.btnDown1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnDown1.TabIndex = 87;
            this.btnDown1.TemplateButton = null;
            this.btnDown1.Text = "Move down";
            this.btnDown1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnDown1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnDown1.Transparency = ((byte)(255));
            this.btnDown1.UseVisualStyleBackColor = false;
            this.btnDown1.Click += new System.EventHandler(this.BtnDownClick);
            // 
            // btnUp1
            // 
            this.btnUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp1.AutoSizeFont = false;
            this.btnUp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUp1.BackImageScale = 100F;
            this.btnUp1.BorderColor = System.Drawing.Color.DimGray;
            this.btnUp1.BorderWidth = 2;
            this.btnUp1.CornerRadius = 8;
            this.btnUp1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUp1.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnUp1.FocussedBorderWidth = 2;
            this.btnUp1.ForeColor = System.Drawing.Color.White;
            this.btnUp1.Location = new System.Drawing.Point(401, 26);
            this.btnUp1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUp1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnUp1.MouseOverBorderWidth = 2;
            this.btnUp1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnUp1.Name = "btnUp1";
            this.btnUp1.Size = new System.Drawing.Size(85, 23);
            this.btnUp1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnUp1.TabIndex = 86;
            this.btnUp1.TemplateButton = null;
            this.btnUp1.Text = "Move up";
            this.btnUp1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnUp1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnUp1.Transparency = ((byte)(255));
            this.btnUp1.UseVisualStyleBackColor = false;
            this.btnUp1.Click += new System.EventHandler(this.BtnUpClick);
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
            this.btnClose.Location = new System.Drawing.Point(411, 204);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 85;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = ((byte)(255));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // waypointsListEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 275);
            this.Controls.Add(this.btnDown1);
            this.Controls.Add(this.btnUp1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvWaypointsList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 281);
            this.Name = "waypointsListEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit waypoints";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.WaypointsListEditShown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWaypointsList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private QuaneLio.RoButton btnClose;
        private QuaneLio.RoButton btnUp1;
        private QuaneLio.RoButton btnDown1;
        private System.Windows.Forms.DataGridView dgvWaypointsList;
        #endregion
    }
}
