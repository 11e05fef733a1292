namespace velmelix
{
    partial class editCategories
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editCategories));
            this.dgvCategories = new System.Windows.Forms.DataGridView();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.icon_size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.icon_stem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bgcolor = new System.Windows.Forms.DataGridViewImageColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIconFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose1 = new QuaneLio.RoButton();
            this.btnUsed1 = new QuaneLio.RoButton();
            this.btnDelete1 = new QuaneLio.RoButton();
            this.btnEdit1 = new QuaneLio.RoButton();
            this.btnNew1 = new QuaneLio.RoButton();
            this.btnMoveUp = new QuaneLio.RoButton();
            this.btnMoveDown = new QuaneLio.RoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCategories
            // 
            this.dgvCategories.AllowUserToAddRows = false;
            this.dgvCategories.AllowUserToDeleteRows = false;
            this.dgvCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCategories.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCategories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cId,
            this.icon_size,
            this.cIcon,
            this.icon_stem,
            this.bgcolor,
            this.cName,
            this.cIconFilename,
            this.color,
            this.order});
            this.dgvCategories.Location = new System.Drawing.Point(12, 12);
            this.dgvCategories.MinimumSize = new System.Drawing.Size(383, 322);
            this.dgvCategories.Name = "dgvCategories";
            this.dgvCategories.RowHeadersVisible = false;
            this.dgvCategories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCategories.Size = new System.Drawing.Size(383, 322);
            this.dgvCategories.TabIndex = 0;
            this.dgvCategories.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCategoriesCellContentClick);
            this.dgvCategories.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvCategoriesMouseDoubleClick);
            // 
            // cId
            // 
            this.cId.HeaderText = "Id";
            this.cId.Name = "cId";
            this.cId.Visible = false;
            // 
            // icon_size
            // 
            this.icon_size.HeaderText = "size";
            this.icon_size.Name = "icon_size";
            this.icon_size.ReadOnly = true;
            this.icon_size.Visible = false;
            // 
            // cIcon
            // 
            this.cIcon.HeaderText = "Icon";
            this.cIcon.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.cIcon.Name = "cIcon";
            this.cIcon.ReadOnly = true;
            this.cIcon.Width = 37;
            // 
            // icon_stem
            // 
            this.icon_stem.HeaderText = "Stem";
            this.icon_stem.Name = "icon_stem";
            this.icon_stem.ReadOnly = true;
            this.icon_stem.Visible = false;
            // 
            // bgcolor
            // 
            this.bgcolor.HeaderText = "clr";
            this.bgcolor.Name = "bgcolor";
            this.bgcolor.ReadOnly = true;
            this.bgcolor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bgcolor.Width = 24;
            // 
            // cName
            // 
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            // 
            // cIconFilename
            // 
            this.cIconFilename.HeaderText = "file";
            this.cIconFilename.Name = "cIconFilename";
            this.cIconFilename.Visible = false;
            // 
            // color
            // 
            this.color.HeaderText = "color";
            this.color.Name = "color";
            this.color.Visible = false;
            // 
            // order
            // 
            this.order.HeaderText = "Order";
            this.order.Name = "order";
            this.order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.order.Visible = false;
            // 
            // btnClose1
            // 
            this.btnClose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose1.AutoSizeFont = false;
            this.btnClose1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose1.BackImageScale = 100F;
            this.btnClose1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnClose1.BorderWidth = 2;
            this.btnClose1.CornerRadius = 8;
            this.btnClose1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose1.FocussedBorderWidth = 2;
            this.btnClose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose1.ForeColor = System.Drawing.Color.White;
            this.btnClose1.Location = new System.Drawing.Point(409, 307);
            this.btnClose1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnClose1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose1.MouseOverBorderWidth = 2;
            this.btnClose1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(76, 23);
            this.btnClose1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose1.TabIndex = 21;
            this.btnClose1.TemplateButton = null;
            this.btnClose1.Text = "Close";
            this.btnClose1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose1.Transparency = 255;
            this.btnClose1.UseVisualStyleBackColor = false;
            this.btnClose1.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnUsed1
            // 
            this.btnUsed1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsed1.AutoSizeFont = false;
            this.btnUsed1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUsed1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUsed1.BackImageScale = 100F;
            this.btnUsed1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnUsed1.BorderWidth = 2;
            this.btnUsed1.CornerRadius = 8;
            this.btnUsed1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnUsed1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsed1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnUsed1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnUsed1.FocussedBorderWidth = 2;
            this.btnUsed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUsed1.ForeColor = System.Drawing.Color.White;
            this.btnUsed1.Location = new System.Drawing.Point(408, 150);
            this.btnUsed1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnUsed1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnUsed1.MouseOverBorderWidth = 2;
            this.btnUsed1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnUsed1.Name = "btnUsed1";
            this.btnUsed1.Size = new System.Drawing.Size(76, 23);
            this.btnUsed1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnUsed1.TabIndex = 20;
            this.btnUsed1.TemplateButton = null;
            this.btnUsed1.Text = "Show favs.";
            this.btnUsed1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnUsed1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnUsed1.Transparency = 255;
            this.btnUsed1.UseVisualStyleBackColor = false;
            this.btnUsed1.Click += new System.EventHandler(this.BtnUsedClick);
            // 
            // btnDelete1
            // 
            this.btnDelete1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete1.AutoSizeFont = false;
            this.btnDelete1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDelete1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete1.BackImageScale = 100F;
            this.btnDelete1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnDelete1.BorderWidth = 2;
            this.btnDelete1.CornerRadius = 8;
            this.btnDelete1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDelete1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDelete1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnDelete1.FocussedBorderWidth = 2;
            this.btnDelete1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete1.ForeColor = System.Drawing.Color.White;
            this.btnDelete1.Location = new System.Drawing.Point(408, 107);
            this.btnDelete1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnDelete1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnDelete1.MouseOverBorderWidth = 2;
            this.btnDelete1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnDelete1.Name = "btnDelete1";
            this.btnDelete1.Size = new System.Drawing.Size(76, 23);
            this.btnDelete1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnDelete1.TabIndex = 19;
            this.btnDelete1.TemplateButton = null;
            this.btnDelete1.Text = "Delete";
            this.btnDelete1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnDelete1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnDelete1.Transparency = 255;
            this.btnDelete1.UseVisualStyleBackColor = false;
            this.btnDelete1.Click += new System.EventHandler(this.BtnDeleteClick);
            // 
            // btnEdit1
            // 
            this.btnEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit1.AutoSizeFont = false;
            this.btnEdit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEdit1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEdit1.BackImageScale = 100F;
            this.btnEdit1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnEdit1.BorderWidth = 2;
            this.btnEdit1.CornerRadius = 8;
            this.btnEdit1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEdit1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnEdit1.FocussedBorderWidth = 2;
            this.btnEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit1.ForeColor = System.Drawing.Color.White;
            this.btnEdit1.Location = new System.Drawing.Point(408, 64);
            this.btnEdit1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnEdit1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnEdit1.MouseOverBorderWidth = 2;
            this.btnEdit1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(76, 23);
            this.btnEdit1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnEdit1.TabIndex = 18;
            this.btnEdit1.TemplateButton = null;
            this.btnEdit1.Text = "Edit";
            this.btnEdit1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnEdit1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnEdit1.Transparency = 255;
            this.btnEdit1.UseVisualStyleBackColor = false;
            this.btnEdit1.Click += new System.EventHandler(this.BtnEditClick);
            // 
            // btnNew1
            // 
            this.btnNew1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew1.AutoSizeFont = false;
            this.btnNew1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNew1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNew1.BackImageScale = 100F;
            this.btnNew1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnNew1.BorderWidth = 2;
            this.btnNew1.CornerRadius = 8;
            this.btnNew1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnNew1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnNew1.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnNew1.FocussedBorderWidth = 2;
            this.btnNew1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew1.ForeColor = System.Drawing.Color.White;
            this.btnNew1.Location = new System.Drawing.Point(408, 21);
            this.btnNew1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnNew1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnNew1.MouseOverBorderWidth = 2;
            this.btnNew1.MouseOverForeColor = System.Drawing.Color.White;
            this.btnNew1.Name = "btnNew1";
            this.btnNew1.Size = new System.Drawing.Size(76, 23);
            this.btnNew1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnNew1.TabIndex = 17;
            this.btnNew1.TemplateButton = null;
            this.btnNew1.Text = "New";
            this.btnNew1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnNew1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnNew1.Transparency = 255;
            this.btnNew1.UseVisualStyleBackColor = false;
            this.btnNew1.Click += new System.EventHandler(this.BtnNewClick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.AutoSizeFont = false;
            this.btnMoveUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMoveUp.BackImageScale = 100F;
            this.btnMoveUp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnMoveUp.BorderWidth = 2;
            this.btnMoveUp.CornerRadius = 8;
            this.btnMoveUp.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnMoveUp.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnMoveUp.FocussedBorderWidth = 2;
            this.btnMoveUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveUp.ForeColor = System.Drawing.Color.White;
            this.btnMoveUp.Location = new System.Drawing.Point(408, 209);
            this.btnMoveUp.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnMoveUp.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnMoveUp.MouseOverBorderWidth = 2;
            this.btnMoveUp.MouseOverForeColor = System.Drawing.Color.White;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(76, 23);
            this.btnMoveUp.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnMoveUp.TabIndex = 22;
            this.btnMoveUp.TemplateButton = null;
            this.btnMoveUp.Text = "Move up";
            this.btnMoveUp.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnMoveUp.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnMoveUp.Transparency = 255;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.BtnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.AutoSizeFont = false;
            this.btnMoveDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMoveDown.BackImageScale = 100F;
            this.btnMoveDown.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnMoveDown.BorderWidth = 2;
            this.btnMoveDown.CornerRadius = 8;
            this.btnMoveDown.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDown.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnMoveDown.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnMoveDown.FocussedBorderWidth = 2;
            this.btnMoveDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveDown.ForeColor = System.Drawing.Color.White;
            this.btnMoveDown.Location = new System.Drawing.Point(408, 238);
            this.btnMoveDown.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
            this.btnMoveDown.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnMoveDown.MouseOverBorderWidth = 2;
            this.btnMoveDown.MouseOverForeColor = System.Drawing.Color.White;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(76, 23);
            this.btnMoveDown.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnMoveDown.TabIndex = 23;
            this.btnMoveDown.TemplateButton = null;
            this.btnMoveDown.Text = "Move down";
            this.btnMoveDown.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnMoveDown.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnMoveDown.Transparency = 255;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.BtnMoveDown_Click);
            // 
            // editCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 345);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnClose1);
            this.Controls.Add(this.btnUsed1);
            this.Controls.Add(this.btnDelete1);
            this.Controls.Add(this.btnEdit1);
            this.Controls.Add(this.btnNew1);
            this.Controls.Add(this.dgvCategories);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(512, 384);
            this.Name = "editCategories";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit categories";
            this.Shown += new System.EventHandler(this.EditCategories_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategories)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCategories;
        private QuaneLio.RoButton btnNew1;
        private QuaneLio.RoButton btnEdit1;
        private QuaneLio.RoButton btnDelete1;
        private QuaneLio.RoButton btnUsed1;
        private QuaneLio.RoButton btnClose1;
        private QuaneLio.RoButton btnMoveUp;
        private QuaneLio.RoButton btnMoveDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn icon_size;
        private System.Windows.Forms.DataGridViewImageColumn cIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn icon_stem;
        private System.Windows.Forms.DataGridViewImageColumn bgcolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIconFilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.DataGridViewTextBoxColumn order;
    }
}
