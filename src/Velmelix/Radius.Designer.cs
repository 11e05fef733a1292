namespace velmelix
{
    partial class Radius
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            this.lblUnit = new QuaneLio.RoLabel();
            this.lblRadius = new QuaneLio.RoLabel();
            this.btnCancel = new QuaneLio.RoButton();
            this.btnClear = new QuaneLio.RoButton();
            this.chkDrawDirection = new testForms.RoSwitch();
            this.chkDrawCircle = new testForms.RoSwitch();
            this.txbRadius = new System.Windows.Forms.TextBox();
            this.chkSetAnchorAsDestination = new testForms.RoSwitch();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkSetAnchorAsStartingPoint = new testForms.RoSwitch();
            this.chkSetMapCenterAsStart = new testForms.RoSwitch();
            this.chkSetMapCenterAsDestination = new testForms.RoSwitch();
            this.pnlSave = new QuaneLio.RoPanel();
            this.btnSaveAsMapObject = new QuaneLio.RoButton();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.BorderColor = System.Drawing.Color.Gray;
            this.lblUnit.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lblUnit.BorderWidth = 0;
            this.lblUnit.CornerRadius = 7;
            this.lblUnit.GraphPath = null;
            this.lblUnit.Location = new System.Drawing.Point(126, 62);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(27, 13);
            this.lblUnit.Style = QuaneLio.RoLabel.Styles.Rectangle;
            this.lblUnit.TabIndex = 12;
            this.lblUnit.Text = "km. ";
            this.lblUnit.TextAlignmentHozontal = System.Drawing.StringAlignment.Near;
            // 
            // lblRadius
            // 
            this.lblRadius.BorderColor = System.Drawing.Color.Gray;
            this.lblRadius.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lblRadius.BorderWidth = 0;
            this.lblRadius.CornerRadius = 7;
            this.lblRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRadius.GraphPath = null;
            this.lblRadius.Location = new System.Drawing.Point(14, 62);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(40, 13);
            this.lblRadius.Style = QuaneLio.RoLabel.Styles.Rectangle;
            this.lblRadius.TabIndex = 11;
            this.lblRadius.Text = "Radius";
            this.lblRadius.TextAlignmentHozontal = System.Drawing.StringAlignment.Near;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSizeFont = false;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.BackImageScale = 100F;
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnCancel.BorderWidth = 2;
            this.btnCancel.CornerRadius = 8;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FocussedBorderWidth = 2;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(45, 231);
            this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnCancel.MouseOverBorderWidth = 2;
            this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 23);
            this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TemplateButton = null;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnCancel.Transparency = 255;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoSizeFont = false;
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.BackImageScale = 100F;
            this.btnClear.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            this.btnClear.BorderWidth = 2;
            this.btnClear.CornerRadius = 8;
            this.btnClear.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnClear.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClear.FocussedBorderWidth = 2;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(45, 199);
            this.btnClear.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            this.btnClear.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnClear.MouseOverBorderWidth = 2;
            this.btnClear.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(117, 23);
            this.btnClear.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClear.TabIndex = 6;
            this.btnClear.TemplateButton = null;
            this.btnClear.Text = "Remove anchor";
            this.btnClear.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClear.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClear.Transparency = 255;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // chkDrawDirection
            // 
            this.chkDrawDirection.Checked = false;
            this.chkDrawDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDrawDirection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDrawDirection.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkDrawDirection.IrisWidth = 1;
            this.chkDrawDirection.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkDrawDirection.KeyholeBorderWidth = 1;
            this.chkDrawDirection.KeyholeColor = System.Drawing.Color.White;
            this.chkDrawDirection.KeyholeGap = 1;
            this.chkDrawDirection.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkDrawDirection.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkDrawDirection.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkDrawDirection.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkDrawDirection.Location = new System.Drawing.Point(4, 6);
            this.chkDrawDirection.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkDrawDirection.Name = "chkDrawDirection";
            this.chkDrawDirection.Size = new System.Drawing.Size(173, 18);
            this.chkDrawDirection.SlideRatio = 0.7D;
            this.chkDrawDirection.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkDrawDirection.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkDrawDirection.SwitchBorderWidth = 0;
            this.chkDrawDirection.TabIndex = 205;
            this.chkDrawDirection.TemplateSwitch = null;
            this.chkDrawDirection.Text = "Draw line to map center";
            this.chkDrawDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkDrawDirection.UseVisualStyleBackColor = false;
            this.chkDrawDirection.Click += new System.EventHandler(this.chkDrawDirection_Click);
            // 
            // chkDrawCircle
            // 
            this.chkDrawCircle.Checked = true;
            this.chkDrawCircle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDrawCircle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDrawCircle.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkDrawCircle.IrisWidth = 1;
            this.chkDrawCircle.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkDrawCircle.KeyholeBorderWidth = 1;
            this.chkDrawCircle.KeyholeColor = System.Drawing.Color.White;
            this.chkDrawCircle.KeyholeGap = 1;
            this.chkDrawCircle.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkDrawCircle.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkDrawCircle.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkDrawCircle.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkDrawCircle.Location = new System.Drawing.Point(4, 30);
            this.chkDrawCircle.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkDrawCircle.Name = "chkDrawCircle";
            this.chkDrawCircle.Size = new System.Drawing.Size(173, 18);
            this.chkDrawCircle.SlideRatio = 0.7D;
            this.chkDrawCircle.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkDrawCircle.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkDrawCircle.SwitchBorderWidth = 0;
            this.chkDrawCircle.TabIndex = 206;
            this.chkDrawCircle.TemplateSwitch = null;
            this.chkDrawCircle.Text = "Draw radius circle";
            this.chkDrawCircle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkDrawCircle.UseVisualStyleBackColor = false;
            this.chkDrawCircle.Click += new System.EventHandler(this.chkDrawCircle_Click);
            // 
            // txbRadius
            // 
            this.txbRadius.Location = new System.Drawing.Point(60, 59);
            this.txbRadius.Name = "txbRadius";
            this.txbRadius.Size = new System.Drawing.Size(61, 20);
            this.txbRadius.TabIndex = 207;
            this.toolTip1.SetToolTip(this.txbRadius, "Use the up- and down arrow keys to\r\nchange the distance in steps\r\n0.1 or with the CTRL key pressed in\r\nsteps of 1 unit (km. or miles)");
            this.txbRadius.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbRadius_KeyUp);
            this.txbRadius.Leave += new System.EventHandler(this.txbRadius_Leave);
            // 
            // chkSetAnchorAsDestination
            // 
            this.chkSetAnchorAsDestination.Checked = false;
            this.chkSetAnchorAsDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSetAnchorAsDestination.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSetAnchorAsDestination.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkSetAnchorAsDestination.IrisWidth = 1;
            this.chkSetAnchorAsDestination.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkSetAnchorAsDestination.KeyholeBorderWidth = 1;
            this.chkSetAnchorAsDestination.KeyholeColor = System.Drawing.Color.White;
            this.chkSetAnchorAsDestination.KeyholeGap = 1;
            this.chkSetAnchorAsDestination.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkSetAnchorAsDestination.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkSetAnchorAsDestination.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkSetAnchorAsDestination.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkSetAnchorAsDestination.Location = new System.Drawing.Point(4, 110);
            this.chkSetAnchorAsDestination.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkSetAnchorAsDestination.Name = "chkSetAnchorAsDestination";
            this.chkSetAnchorAsDestination.Size = new System.Drawing.Size(181, 18);
            this.chkSetAnchorAsDestination.SlideRatio = 0.7D;
            this.chkSetAnchorAsDestination.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkSetAnchorAsDestination.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkSetAnchorAsDestination.SwitchBorderWidth = 0;
            this.chkSetAnchorAsDestination.TabIndex = 208;
            this.chkSetAnchorAsDestination.TemplateSwitch = null;
            this.chkSetAnchorAsDestination.Text = "Set anchor as destination";
            this.chkSetAnchorAsDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSetAnchorAsDestination.UseVisualStyleBackColor = false;
            this.chkSetAnchorAsDestination.Click += new System.EventHandler(this.chkSetAnchorAsDestination_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 400;
            // 
            // chkSetAnchorAsStartingPoint
            // 
            this.chkSetAnchorAsStartingPoint.Checked = false;
            this.chkSetAnchorAsStartingPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSetAnchorAsStartingPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSetAnchorAsStartingPoint.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkSetAnchorAsStartingPoint.IrisWidth = 1;
            this.chkSetAnchorAsStartingPoint.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkSetAnchorAsStartingPoint.KeyholeBorderWidth = 1;
            this.chkSetAnchorAsStartingPoint.KeyholeColor = System.Drawing.Color.White;
            this.chkSetAnchorAsStartingPoint.KeyholeGap = 1;
            this.chkSetAnchorAsStartingPoint.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkSetAnchorAsStartingPoint.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkSetAnchorAsStartingPoint.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkSetAnchorAsStartingPoint.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkSetAnchorAsStartingPoint.Location = new System.Drawing.Point(4, 89);
            this.chkSetAnchorAsStartingPoint.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkSetAnchorAsStartingPoint.Name = "chkSetAnchorAsStartingPoint";
            this.chkSetAnchorAsStartingPoint.Size = new System.Drawing.Size(181, 18);
            this.chkSetAnchorAsStartingPoint.SlideRatio = 0.7D;
            this.chkSetAnchorAsStartingPoint.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkSetAnchorAsStartingPoint.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkSetAnchorAsStartingPoint.SwitchBorderWidth = 0;
            this.chkSetAnchorAsStartingPoint.TabIndex = 209;
            this.chkSetAnchorAsStartingPoint.TemplateSwitch = null;
            this.chkSetAnchorAsStartingPoint.Text = "Set anchor as starting point";
            this.chkSetAnchorAsStartingPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSetAnchorAsStartingPoint.UseVisualStyleBackColor = false;
            this.chkSetAnchorAsStartingPoint.Click += new System.EventHandler(this.chkSetAnchorAsStartingPoint_Click);
            // 
            // chkSetMapCenterAsStart
            // 
            this.chkSetMapCenterAsStart.Checked = false;
            this.chkSetMapCenterAsStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSetMapCenterAsStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSetMapCenterAsStart.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkSetMapCenterAsStart.IrisWidth = 1;
            this.chkSetMapCenterAsStart.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkSetMapCenterAsStart.KeyholeBorderWidth = 1;
            this.chkSetMapCenterAsStart.KeyholeColor = System.Drawing.Color.White;
            this.chkSetMapCenterAsStart.KeyholeGap = 1;
            this.chkSetMapCenterAsStart.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkSetMapCenterAsStart.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkSetMapCenterAsStart.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkSetMapCenterAsStart.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkSetMapCenterAsStart.Location = new System.Drawing.Point(4, 147);
            this.chkSetMapCenterAsStart.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkSetMapCenterAsStart.Name = "chkSetMapCenterAsStart";
            this.chkSetMapCenterAsStart.Size = new System.Drawing.Size(196, 18);
            this.chkSetMapCenterAsStart.SlideRatio = 0.7D;
            this.chkSetMapCenterAsStart.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkSetMapCenterAsStart.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkSetMapCenterAsStart.SwitchBorderWidth = 0;
            this.chkSetMapCenterAsStart.TabIndex = 210;
            this.chkSetMapCenterAsStart.TemplateSwitch = null;
            this.chkSetMapCenterAsStart.Text = "Set map center as starting point";
            this.chkSetMapCenterAsStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSetMapCenterAsStart.UseVisualStyleBackColor = false;
            this.chkSetMapCenterAsStart.Click += new System.EventHandler(this.chkSetMapCenterAsStart_Click);
            // 
            // chkSetMapCenterAsDestination
            // 
            this.chkSetMapCenterAsDestination.Checked = false;
            this.chkSetMapCenterAsDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSetMapCenterAsDestination.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSetMapCenterAsDestination.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkSetMapCenterAsDestination.IrisWidth = 1;
            this.chkSetMapCenterAsDestination.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkSetMapCenterAsDestination.KeyholeBorderWidth = 1;
            this.chkSetMapCenterAsDestination.KeyholeColor = System.Drawing.Color.White;
            this.chkSetMapCenterAsDestination.KeyholeGap = 1;
            this.chkSetMapCenterAsDestination.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkSetMapCenterAsDestination.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkSetMapCenterAsDestination.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkSetMapCenterAsDestination.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkSetMapCenterAsDestination.Location = new System.Drawing.Point(4, 168);
            this.chkSetMapCenterAsDestination.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkSetMapCenterAsDestination.Name = "chkSetMapCenterAsDestination";
            this.chkSetMapCenterAsDestination.Size = new System.Drawing.Size(196, 18);
            this.chkSetMapCenterAsDestination.SlideRatio = 0.7D;
            this.chkSetMapCenterAsDestination.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkSetMapCenterAsDestination.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkSetMapCenterAsDestination.SwitchBorderWidth = 0;
            this.chkSetMapCenterAsDestination.TabIndex = 211;
            this.chkSetMapCenterAsDestination.TemplateSwitch = null;
            this.chkSetMapCenterAsDestination.Text = "Set map center as destination";
            this.chkSetMapCenterAsDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSetMapCenterAsDestination.UseVisualStyleBackColor = false;
            this.chkSetMapCenterAsDestination.Click += new System.EventHandler(this.chkSetMapCenterAsDestination_Click);
            // 
            // pnlSave
            // 
            this.pnlSave.BackColor = System.Drawing.Color.Linen;
            this.pnlSave.BorderColor = System.Drawing.Color.Gray;
            this.pnlSave.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlSave.BorderWidth = 2;
            this.pnlSave.Controls.Add(this.btnSaveAsMapObject);
            this.pnlSave.Controls.Add(this.txbName);
            this.pnlSave.Controls.Add(this.lblName);
            this.pnlSave.CornerRadius = 7;
            graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.pnlSave.GraphPath = graphicsPath1;
            this.pnlSave.Location = new System.Drawing.Point(8, 264);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new System.Drawing.Size(196, 73);
            this.pnlSave.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
            this.pnlSave.TabIndex = 213;
            this.pnlSave.Titlebar = false;
            this.pnlSave.TitlebarBackgroundColor = System.Drawing.Color.Empty;
            this.pnlSave.TitlebarHeight = 24;
            this.pnlSave.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlSave.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlSave.TitlebarLineWidth = 1;
            this.pnlSave.TitlebarText = "";
            // 
            // btnSaveAsMapObject
            // 
            this.btnSaveAsMapObject.AutoSizeFont = false;
            this.btnSaveAsMapObject.BackColor = System.Drawing.Color.FromArgb(140, 170, 190);
            this.btnSaveAsMapObject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveAsMapObject.BackImageScale = 100F;
            this.btnSaveAsMapObject.BorderColor = System.Drawing.Color.DimGray;
            this.btnSaveAsMapObject.BorderWidth = 2;
            this.btnSaveAsMapObject.CornerRadius = 8;
            this.btnSaveAsMapObject.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnSaveAsMapObject.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnSaveAsMapObject.FocussedBorderWidth = 2;
            this.btnSaveAsMapObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAsMapObject.ForeColor = System.Drawing.Color.White;
            this.btnSaveAsMapObject.Location = new System.Drawing.Point(36, 39);
            this.btnSaveAsMapObject.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnSaveAsMapObject.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnSaveAsMapObject.MouseOverBorderWidth = 2;
            this.btnSaveAsMapObject.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSaveAsMapObject.Name = "btnSaveAsMapObject";
            this.btnSaveAsMapObject.Size = new System.Drawing.Size(145, 23);
            this.btnSaveAsMapObject.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSaveAsMapObject.TabIndex = 173;
            this.btnSaveAsMapObject.TemplateButton = null;
            this.btnSaveAsMapObject.Text = "Save circle as mapobject";
            this.btnSaveAsMapObject.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSaveAsMapObject.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSaveAsMapObject.Transparency = 255;
            this.btnSaveAsMapObject.UseVisualStyleBackColor = false;
            this.btnSaveAsMapObject.Click += new System.EventHandler(this.btnSaveAsMapObject_Click);
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(53, 9);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(128, 20);
            this.txbName.TabIndex = 175;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 174;
            this.lblName.Text = "Name";
            // 
            // Radius
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(222, 350);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSave);
            this.Controls.Add(this.chkSetMapCenterAsDestination);
            this.Controls.Add(this.chkSetMapCenterAsStart);
            this.Controls.Add(this.chkSetAnchorAsStartingPoint);
            this.Controls.Add(this.chkSetAnchorAsDestination);
            this.Controls.Add(this.txbRadius);
            this.Controls.Add(this.chkDrawCircle);
            this.Controls.Add(this.chkDrawDirection);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblRadius);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(238, 389);
            this.MinimumSize = new System.Drawing.Size(238, 389);
            this.Name = "Radius";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Radius circle";
            this.pnlSave.ResumeLayout(false);
            this.pnlSave.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private QuaneLio.RoButton btnClear;
        private QuaneLio.RoButton btnCancel;
        private QuaneLio.RoLabel lblRadius;
        private QuaneLio.RoLabel lblUnit;
        private testForms.RoSwitch chkDrawDirection;
        private testForms.RoSwitch chkDrawCircle;
        private System.Windows.Forms.TextBox txbRadius;
        private testForms.RoSwitch chkSetAnchorAsDestination;
        private System.Windows.Forms.ToolTip toolTip1;
        private testForms.RoSwitch chkSetAnchorAsStartingPoint;
        private testForms.RoSwitch chkSetMapCenterAsStart;
        private testForms.RoSwitch chkSetMapCenterAsDestination;
        private QuaneLio.RoPanel pnlSave;
        private QuaneLio.RoButton btnSaveAsMapObject;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblName;
    }
}
