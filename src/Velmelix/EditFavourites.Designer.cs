using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
    partial class EditFavourites
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ProgressBar pgbDeleting;
        private System.Windows.Forms.TextBox txbFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblSelectedTxt;
        private System.Windows.Forms.Label lblAantSelected;
        private System.Windows.Forms.Label lblFavtxt;
        private System.Windows.Forms.Label lblAantFavs;
        private System.Windows.Forms.DataGridView dgvFavourites;
        
        private QuaneLio.RoButton btnSelectHighlighted;
        private QuaneLio.RoButton btnSelectDuplicates;
        private QuaneLio.RoButton btnSelectAll;
        private QuaneLio.RoButton btnSelectNone;
        private QuaneLio.RoButton btnEdit;
        private QuaneLio.RoButton btnDelete;
        private QuaneLio.RoButton btnClose;

        private testForms.RoSwitch chkGoto;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditFavourites));
            this.dgvFavourites = new System.Windows.Forms.DataGridView();
            this.lblAantFavs = new System.Windows.Forms.Label();
            this.lblFavtxt = new System.Windows.Forms.Label();
            this.lblAantSelected = new System.Windows.Forms.Label();
            this.lblSelectedTxt = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txbFilter = new System.Windows.Forms.TextBox();
            this.pgbDeleting = new System.Windows.Forms.ProgressBar();
            this.btnSelectDuplicates = new QuaneLio.RoButton();
            this.btnSelectHighlighted = new QuaneLio.RoButton();
            this.btnSelectAll = new QuaneLio.RoButton();
            this.btnSelectNone = new QuaneLio.RoButton();
            this.btnEdit = new QuaneLio.RoButton();
            this.btnDelete = new QuaneLio.RoButton();
            this.btnClose = new QuaneLio.RoButton();
            this.chkGoto = new testForms.RoSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFavourites
            // 
            this.dgvFavourites.AllowUserToAddRows = false;
            this.dgvFavourites.AllowUserToDeleteRows = false;
            this.dgvFavourites.AllowUserToResizeRows = false;
            this.dgvFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFavourites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFavourites.Location = new System.Drawing.Point(2, 31);
            this.dgvFavourites.Name = "dgvFavourites";
            this.dgvFavourites.RowHeadersVisible = false;
            this.dgvFavourites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFavourites.Size = new System.Drawing.Size(507, 238);
            this.dgvFavourites.TabIndex = 1;
            this.dgvFavourites.VirtualMode = true;
            this.dgvFavourites.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFavourites_CellClick);
            this.dgvFavourites.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFavouritesCellDoubleClick);
            this.dgvFavourites.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvFavouritesCurrentCellDirtyStateChanged);
            // 
            // lblAantFavs
            // 
            this.lblAantFavs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAantFavs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAantFavs.Location = new System.Drawing.Point(13, 274);
            this.lblAantFavs.Name = "lblAantFavs";
            this.lblAantFavs.Size = new System.Drawing.Size(38, 15);
            this.lblAantFavs.TabIndex = 6;
            this.lblAantFavs.Text = "?";
            this.lblAantFavs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFavtxt
            // 
            this.lblFavtxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFavtxt.AutoSize = true;
            this.lblFavtxt.Location = new System.Drawing.Point(57, 275);
            this.lblFavtxt.Name = "lblFavtxt";
            this.lblFavtxt.Size = new System.Drawing.Size(53, 13);
            this.lblFavtxt.TabIndex = 7;
            this.lblFavtxt.Text = "favourites";
            // 
            // lblAantSelected
            // 
            this.lblAantSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAantSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAantSelected.Location = new System.Drawing.Point(117, 274);
            this.lblAantSelected.Name = "lblAantSelected";
            this.lblAantSelected.Size = new System.Drawing.Size(38, 15);
            this.lblAantSelected.TabIndex = 8;
            this.lblAantSelected.Text = "?";
            this.lblAantSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSelectedTxt
            // 
            this.lblSelectedTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectedTxt.Location = new System.Drawing.Point(161, 275);
            this.lblSelectedTxt.Name = "lblSelectedTxt";
            this.lblSelectedTxt.Size = new System.Drawing.Size(56, 19);
            this.lblSelectedTxt.TabIndex = 9;
            this.lblSelectedTxt.Text = "selected";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(165, 8);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(32, 13);
            this.lblFilter.TabIndex = 10;
            this.lblFilter.Text = "Filter:";
            // 
            // txbFilter
            // 
            this.txbFilter.Location = new System.Drawing.Point(203, 5);
            this.txbFilter.Name = "txbFilter";
            this.txbFilter.Size = new System.Drawing.Size(127, 20);
            this.txbFilter.TabIndex = 0;
            this.txbFilter.TextChanged += new System.EventHandler(this.TxbFilterTextChanged);
            // 
            // pgbDeleting
            // 
            this.pgbDeleting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pgbDeleting.Location = new System.Drawing.Point(310, 276);
            this.pgbDeleting.Name = "pgbDeleting";
            this.pgbDeleting.Size = new System.Drawing.Size(100, 10);
            this.pgbDeleting.Step = 1;
            this.pgbDeleting.TabIndex = 11;
            this.pgbDeleting.Visible = false;
            // 
            // btnSelectDuplicates
            // 
            this.btnSelectDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectDuplicates.AutoSizeFont = false;
            this.btnSelectDuplicates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectDuplicates.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectDuplicates.BackImageScale = 100F;
            this.btnSelectDuplicates.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectDuplicates.BorderWidth = 2;
            this.btnSelectDuplicates.CornerRadius = 8;
            this.btnSelectDuplicates.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectDuplicates.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectDuplicates.FocussedBorderWidth = 2;
            this.btnSelectDuplicates.ForeColor = System.Drawing.Color.White;
            this.btnSelectDuplicates.Location = new System.Drawing.Point(106, 324);
            this.btnSelectDuplicates.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectDuplicates.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectDuplicates.MouseOverBorderWidth = 2;
            this.btnSelectDuplicates.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectDuplicates.Name = "btnSelectDuplicates";
            this.btnSelectDuplicates.Size = new System.Drawing.Size(106, 23);
            this.btnSelectDuplicates.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectDuplicates.TabIndex = 83;
            this.btnSelectDuplicates.TemplateButton = null;
            this.btnSelectDuplicates.Text = "Select duplicates";
            this.btnSelectDuplicates.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectDuplicates.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectDuplicates.Transparency = ((byte)(255));
            this.btnSelectDuplicates.UseVisualStyleBackColor = false;
            this.btnSelectDuplicates.Click += new System.EventHandler(this.BtnDuplicatesClick);
            // 
            // btnSelectHighlighted
            // 
            this.btnSelectHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectHighlighted.AutoSizeFont = false;
            this.btnSelectHighlighted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectHighlighted.BackImageScale = 100F;
            this.btnSelectHighlighted.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectHighlighted.BorderWidth = 2;
            this.btnSelectHighlighted.CornerRadius = 8;
            this.btnSelectHighlighted.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectHighlighted.FocussedBorderWidth = 2;
            this.btnSelectHighlighted.ForeColor = System.Drawing.Color.White;
            this.btnSelectHighlighted.Location = new System.Drawing.Point(106, 295);
            this.btnSelectHighlighted.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectHighlighted.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectHighlighted.MouseOverBorderWidth = 2;
            this.btnSelectHighlighted.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectHighlighted.Name = "btnSelectHighlighted";
            this.btnSelectHighlighted.Size = new System.Drawing.Size(106, 23);
            this.btnSelectHighlighted.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectHighlighted.TabIndex = 82;
            this.btnSelectHighlighted.TemplateButton = null;
            this.btnSelectHighlighted.Text = "Select highlighted";
            this.btnSelectHighlighted.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectHighlighted.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectHighlighted.Transparency = ((byte)(255));
            this.btnSelectHighlighted.UseVisualStyleBackColor = false;
            this.btnSelectHighlighted.Click += new System.EventHandler(this.btnSelectHighLighted_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.AutoSizeFont = false;
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAll.BackImageScale = 100F;
            this.btnSelectAll.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectAll.BorderWidth = 2;
            this.btnSelectAll.CornerRadius = 8;
            this.btnSelectAll.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectAll.FocussedBorderWidth = 2;
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Location = new System.Drawing.Point(9, 295);
            this.btnSelectAll.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectAll.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectAll.MouseOverBorderWidth = 2;
            this.btnSelectAll.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectAll.TabIndex = 84;
            this.btnSelectAll.TemplateButton = null;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectAll.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectAll.Transparency = ((byte)(255));
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectNone.AutoSizeFont = false;
            this.btnSelectNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectNone.BackImageScale = 100F;
            this.btnSelectNone.BorderColor = System.Drawing.Color.DimGray;
            this.btnSelectNone.BorderWidth = 2;
            this.btnSelectNone.CornerRadius = 8;
            this.btnSelectNone.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectNone.FocussedBorderWidth = 2;
            this.btnSelectNone.ForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Location = new System.Drawing.Point(9, 324);
            this.btnSelectNone.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSelectNone.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelectNone.MouseOverBorderWidth = 2;
            this.btnSelectNone.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(75, 23);
            this.btnSelectNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSelectNone.TabIndex = 85;
            this.btnSelectNone.TemplateButton = null;
            this.btnSelectNone.Text = "Select none";
            this.btnSelectNone.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSelectNone.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSelectNone.Transparency = ((byte)(255));
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.AutoSizeFont = false;
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.BackImageScale = 100F;
            this.btnEdit.BorderColor = System.Drawing.Color.DimGray;
            this.btnEdit.BorderWidth = 2;
            this.btnEdit.CornerRadius = 8;
            this.btnEdit.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEdit.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnEdit.FocussedBorderWidth = 2;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(238, 295);
            this.btnEdit.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEdit.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnEdit.MouseOverBorderWidth = 2;
            this.btnEdit.MouseOverForeColor = System.Drawing.Color.White;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnEdit.TabIndex = 86;
            this.btnEdit.TemplateButton = null;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnEdit.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnEdit.Transparency = ((byte)(255));
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.AutoSizeFont = false;
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.BackImageScale = 100F;
            this.btnDelete.BorderColor = System.Drawing.Color.DimGray;
            this.btnDelete.BorderWidth = 2;
            this.btnDelete.CornerRadius = 8;
            this.btnDelete.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDelete.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnDelete.FocussedBorderWidth = 2;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(322, 295);
            this.btnDelete.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnDelete.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnDelete.MouseOverBorderWidth = 2;
            this.btnDelete.MouseOverForeColor = System.Drawing.Color.White;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(97, 23);
            this.btnDelete.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnDelete.TabIndex = 87;
            this.btnDelete.TemplateButton = null;
            this.btnDelete.Text = "Delete selected";
            this.btnDelete.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnDelete.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnDelete.Transparency = ((byte)(255));
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnClose.Location = new System.Drawing.Point(430, 295);
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 88;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = ((byte)(255));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // chkGoto
            // 
            this.chkGoto.BackColor = System.Drawing.SystemColors.Control;
            this.chkGoto.Checked = true;
            this.chkGoto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGoto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkGoto.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkGoto.IrisWidth = 1;
            this.chkGoto.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkGoto.KeyholeBorderWidth = 1;
            this.chkGoto.KeyholeColor = System.Drawing.Color.White;
            this.chkGoto.KeyholeGap = 1;
            this.chkGoto.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkGoto.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkGoto.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkGoto.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkGoto.Location = new System.Drawing.Point(240, 325);
            this.chkGoto.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkGoto.Name = "chkGoto";
            this.chkGoto.Size = new System.Drawing.Size(193, 18);
            this.chkGoto.SlideRatio = 0.7D;
            this.chkGoto.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkGoto.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkGoto.SwitchBorderWidth = 0;
            this.chkGoto.TabIndex = 89;
            this.chkGoto.TemplateSwitch = null;
            this.chkGoto.Text = "Goto clicked favourite location";
            this.chkGoto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkGoto.UseVisualStyleBackColor = false;
            // 
            // EditFavourites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 350);
            this.Controls.Add(this.chkGoto);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectDuplicates);
            this.Controls.Add(this.btnSelectHighlighted);
            this.Controls.Add(this.pgbDeleting);
            this.Controls.Add(this.txbFilter);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.lblSelectedTxt);
            this.Controls.Add(this.lblAantSelected);
            this.Controls.Add(this.lblFavtxt);
            this.Controls.Add(this.lblAantFavs);
            this.Controls.Add(this.dgvFavourites);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(527, 300);
            this.Name = "EditFavourites";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit favourites";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFavourites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
