namespace ValteLor
{
    partial class RoColourPicker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoColourPicker));
            this.pxbColours = new System.Windows.Forms.PictureBox();
            this.pxbFinalColour = new System.Windows.Forms.PictureBox();
            this.pxbOldColour = new System.Windows.Forms.PictureBox();
            this.txbRed = new System.Windows.Forms.TextBox();
            this.txbGreen = new System.Windows.Forms.TextBox();
            this.txbBlue = new System.Windows.Forms.TextBox();
            this.txbHtml = new System.Windows.Forms.TextBox();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblHtml = new System.Windows.Forms.Label();
            this.txbTransparency = new System.Windows.Forms.TextBox();
            this.lblTransparency = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pxbNewBaseColor = new System.Windows.Forms.PictureBox();
            this.trkBlue = new QuaneLio.RoTrackbar();
            this.trkGreen = new QuaneLio.RoTrackbar();
            this.trkRed = new QuaneLio.RoTrackbar();
            this.trkOpacity = new QuaneLio.RoTrackbar();
            this.btnOk = new QuaneLio.RoButton();
            this.btnCancel = new QuaneLio.RoButton();
            this.lblOld = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.chkManual = new testForms.RoSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.pxbColours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFinalColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbOldColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbNewBaseColor)).BeginInit();
            this.SuspendLayout();
            // 
            // pxbColours
            // 
            this.pxbColours.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbColours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pxbColours.Location = new System.Drawing.Point(0, 0);
            this.pxbColours.Name = "pxbColours";
            this.pxbColours.Size = new System.Drawing.Size(270, 270);
            this.pxbColours.TabIndex = 0;
            this.pxbColours.TabStop = false;
            this.pxbColours.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pxbColours_MouseClick);
            this.pxbColours.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pxbColours_MouseDoubleClick);
            // 
            // pxbFinalColour
            // 
            this.pxbFinalColour.Location = new System.Drawing.Point(306, 105);
            this.pxbFinalColour.Name = "pxbFinalColour";
            this.pxbFinalColour.Size = new System.Drawing.Size(35, 33);
            this.pxbFinalColour.TabIndex = 1;
            this.pxbFinalColour.TabStop = false;
            this.toolTip1.SetToolTip(this.pxbFinalColour, "New color with applied transparency.");
            // 
            // pxbOldColour
            // 
            this.pxbOldColour.Location = new System.Drawing.Point(306, 73);
            this.pxbOldColour.Name = "pxbOldColour";
            this.pxbOldColour.Size = new System.Drawing.Size(35, 33);
            this.pxbOldColour.TabIndex = 8;
            this.pxbOldColour.TabStop = false;
            this.toolTip1.SetToolTip(this.pxbOldColour, "Old color.\r\nClick to reset a changed color to the old color.");
            this.pxbOldColour.Click += new System.EventHandler(this.pxbOldColour_Click);
            // 
            // txbRed
            // 
            this.txbRed.Location = new System.Drawing.Point(216, 305);
            this.txbRed.Name = "txbRed";
            this.txbRed.Size = new System.Drawing.Size(49, 20);
            this.txbRed.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txbRed, "A number from 0 to 255.\r\nUse the Up and Down arrows to increase/decrease\r\nthe number by 10. Hold to repeat.");
            this.txbRed.TextChanged += new System.EventHandler(this.txbRed_TextChanged);
            this.txbRed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbRed_KeyDown);
            // 
            // txbGreen
            // 
            this.txbGreen.Location = new System.Drawing.Point(216, 334);
            this.txbGreen.Name = "txbGreen";
            this.txbGreen.Size = new System.Drawing.Size(49, 20);
            this.txbGreen.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txbGreen, "A number from 0 to 255.\r\nUse the Up and Down arrows to increase/decrease\r\nthe number by 10. Hold to repeat.");
            this.txbGreen.TextChanged += new System.EventHandler(this.txbGreen_TextChanged);
            this.txbGreen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbGreen_KeyDown);
            // 
            // txbBlue
            // 
            this.txbBlue.Location = new System.Drawing.Point(216, 363);
            this.txbBlue.Name = "txbBlue";
            this.txbBlue.Size = new System.Drawing.Size(49, 20);
            this.txbBlue.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txbBlue, "A number from 0 to 255.\r\nUse the Up and Down arrows to increase/decrease\r\nthe number by 10. Hold to repeat.");
            this.txbBlue.TextChanged += new System.EventHandler(this.txbBlue_TextChanged);
            this.txbBlue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbBlue_KeyDown);
            // 
            // txbHtml
            // 
            this.txbHtml.Location = new System.Drawing.Point(216, 388);
            this.txbHtml.Name = "txbHtml";
            this.txbHtml.Size = new System.Drawing.Size(75, 20);
            this.txbHtml.TabIndex = 0;
            this.toolTip1.SetToolTip(this.txbHtml, "Type a valid HTML color.");
            this.txbHtml.TextChanged += new System.EventHandler(this.txbHtml_TextChanged);
            // 
            // lblRed
            // 
            this.lblRed.AutoSize = true;
            this.lblRed.Location = new System.Drawing.Point(28, 308);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(27, 13);
            this.lblRed.TabIndex = 14;
            this.lblRed.Text = "Red";
            this.lblRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.Location = new System.Drawing.Point(19, 337);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(36, 13);
            this.lblGreen.TabIndex = 15;
            this.lblGreen.Text = "Green";
            this.lblGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlue
            // 
            this.lblBlue.AutoSize = true;
            this.lblBlue.Location = new System.Drawing.Point(27, 366);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(28, 13);
            this.lblBlue.TabIndex = 16;
            this.lblBlue.Text = "Blue";
            this.lblBlue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHtml
            // 
            this.lblHtml.AutoSize = true;
            this.lblHtml.Location = new System.Drawing.Point(173, 391);
            this.lblHtml.Name = "lblHtml";
            this.lblHtml.Size = new System.Drawing.Size(37, 13);
            this.lblHtml.TabIndex = 17;
            this.lblHtml.Text = "HTML";
            // 
            // txbTransparency
            // 
            this.txbTransparency.Location = new System.Drawing.Point(216, 276);
            this.txbTransparency.Name = "txbTransparency";
            this.txbTransparency.Size = new System.Drawing.Size(49, 20);
            this.txbTransparency.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txbTransparency, "A number from 0 to 255.\r\nUse the Up and Down arrows to increase/decrease\r\nthe number by 10. Hold to repeat.");
            this.txbTransparency.TextChanged += new System.EventHandler(this.txbTransparency_TextChanged);
            this.txbTransparency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbTransparency_KeyDown);
            // 
            // lblTransparency
            // 
            this.lblTransparency.AutoSize = true;
            this.lblTransparency.Location = new System.Drawing.Point(12, 279);
            this.lblTransparency.Name = "lblTransparency";
            this.lblTransparency.Size = new System.Drawing.Size(43, 13);
            this.lblTransparency.TabIndex = 19;
            this.lblTransparency.Text = "Opacity";
            // 
            // pxbNewBaseColor
            // 
            this.pxbNewBaseColor.Location = new System.Drawing.Point(268, 305);
            this.pxbNewBaseColor.Name = "pxbNewBaseColor";
            this.pxbNewBaseColor.Size = new System.Drawing.Size(10, 78);
            this.pxbNewBaseColor.TabIndex = 21;
            this.pxbNewBaseColor.TabStop = false;
            this.toolTip1.SetToolTip(this.pxbNewBaseColor, "New color without transparency.");
            // 
            // trkBlue
            // 
            this.trkBlue.BarBorder = false;
            this.trkBlue.BarBorderColor = System.Drawing.Color.Black;
            this.trkBlue.BarColor = System.Drawing.Color.White;
            this.trkBlue.BarColorEnd = System.Drawing.Color.Blue;
            this.trkBlue.BarColorStart = System.Drawing.Color.Transparent;
            this.trkBlue.EllipseProportion = 60;
            this.trkBlue.GradientBarColor = true;
            this.trkBlue.HoverBorderColor = System.Drawing.Color.DimGray;
            this.trkBlue.Location = new System.Drawing.Point(60, 361);
            this.trkBlue.MaxValue = 255;
            this.trkBlue.MinValue = 0;
            this.trkBlue.MouseWheelStep = 15;
            this.trkBlue.Name = "trkBlue";
            this.trkBlue.Size = new System.Drawing.Size(154, 23);
            this.trkBlue.SliderColor = System.Drawing.Color.Blue;
            this.trkBlue.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkBlue.TabIndex = 24;
            this.trkBlue.TemplateTrackbar = null;
            this.trkBlue.Text = "0";
            this.trkBlue.TickMarkColor = System.Drawing.Color.Black;
            this.trkBlue.TickMarkInterval = 1;
            this.trkBlue.TickMarks = false;
            this.toolTip1.SetToolTip(this.trkBlue, "Change the blue color component by dragging\r\nthe slider or turning the mouse wheel.");
            this.trkBlue.UseVisualStyleBackColor = true;
            this.trkBlue.Value = 0;
            this.trkBlue.WriteValueText = false;
            this.trkBlue.TextChanged += new System.EventHandler(this.trkBlue_TextChanged);
            this.trkBlue.MouseEnter += new System.EventHandler(this.trkBlue_MouseEnter);
            // 
            // trkGreen
            // 
            this.trkGreen.BarBorder = false;
            this.trkGreen.BarBorderColor = System.Drawing.Color.Black;
            this.trkGreen.BarColor = System.Drawing.Color.White;
            this.trkGreen.BarColorEnd = System.Drawing.Color.Green;
            this.trkGreen.BarColorStart = System.Drawing.Color.Transparent;
            this.trkGreen.EllipseProportion = 60;
            this.trkGreen.GradientBarColor = true;
            this.trkGreen.HoverBorderColor = System.Drawing.Color.DimGray;
            this.trkGreen.Location = new System.Drawing.Point(60, 332);
            this.trkGreen.MaxValue = 255;
            this.trkGreen.MinValue = 0;
            this.trkGreen.MouseWheelStep = 15;
            this.trkGreen.Name = "trkGreen";
            this.trkGreen.Size = new System.Drawing.Size(154, 23);
            this.trkGreen.SliderColor = System.Drawing.Color.Green;
            this.trkGreen.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkGreen.TabIndex = 23;
            this.trkGreen.TemplateTrackbar = null;
            this.trkGreen.Text = "0";
            this.trkGreen.TickMarkColor = System.Drawing.Color.Black;
            this.trkGreen.TickMarkInterval = 1;
            this.trkGreen.TickMarks = false;
            this.toolTip1.SetToolTip(this.trkGreen, "Change the green color component by dragging\r\nthe slider or turning the mouse wheel.");
            this.trkGreen.UseVisualStyleBackColor = true;
            this.trkGreen.Value = 0;
            this.trkGreen.WriteValueText = false;
            this.trkGreen.TextChanged += new System.EventHandler(this.trkGreen_TextChanged);
            this.trkGreen.MouseEnter += new System.EventHandler(this.trkGreen_MouseEnter);
            // 
            // trkRed
            // 
            this.trkRed.BarBorder = false;
            this.trkRed.BarBorderColor = System.Drawing.Color.Black;
            this.trkRed.BarColor = System.Drawing.Color.White;
            this.trkRed.BarColorEnd = System.Drawing.Color.Red;
            this.trkRed.BarColorStart = System.Drawing.Color.Transparent;
            this.trkRed.EllipseProportion = 60;
            this.trkRed.GradientBarColor = true;
            this.trkRed.HoverBorderColor = System.Drawing.Color.DimGray;
            this.trkRed.Location = new System.Drawing.Point(60, 303);
            this.trkRed.MaxValue = 255;
            this.trkRed.MinValue = 0;
            this.trkRed.MouseWheelStep = 15;
            this.trkRed.Name = "trkRed";
            this.trkRed.Size = new System.Drawing.Size(154, 23);
            this.trkRed.SliderColor = System.Drawing.Color.Red;
            this.trkRed.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkRed.TabIndex = 22;
            this.trkRed.TemplateTrackbar = null;
            this.trkRed.Text = "0";
            this.trkRed.TickMarkColor = System.Drawing.Color.Black;
            this.trkRed.TickMarkInterval = 1;
            this.trkRed.TickMarks = false;
            this.toolTip1.SetToolTip(this.trkRed, "Change the red color component by dragging\r\nthe slider or turning the mouse wheel.");
            this.trkRed.UseVisualStyleBackColor = true;
            this.trkRed.Value = 0;
            this.trkRed.WriteValueText = false;
            this.trkRed.TextChanged += new System.EventHandler(this.trkRed_TextChanged);
            this.trkRed.MouseHover += new System.EventHandler(this.trkRed_MouseHover);
            // 
            // trkOpacity
            // 
            this.trkOpacity.BarBorder = false;
            this.trkOpacity.BarBorderColor = System.Drawing.Color.Black;
            this.trkOpacity.BarColor = System.Drawing.Color.White;
            this.trkOpacity.BarColorEnd = System.Drawing.Color.Black;
            this.trkOpacity.BarColorStart = System.Drawing.Color.Transparent;
            this.trkOpacity.EllipseProportion = 60;
            this.trkOpacity.GradientBarColor = true;
            this.trkOpacity.HoverBorderColor = System.Drawing.Color.DimGray;
            this.trkOpacity.Location = new System.Drawing.Point(60, 274);
            this.trkOpacity.MaxValue = 255;
            this.trkOpacity.MinValue = 0;
            this.trkOpacity.MouseWheelStep = 15;
            this.trkOpacity.Name = "trkOpacity";
            this.trkOpacity.Size = new System.Drawing.Size(154, 23);
            this.trkOpacity.SliderColor = System.Drawing.Color.Black;
            this.trkOpacity.Style = QuaneLio.RoTrackbar.Styles.Circles;
            this.trkOpacity.TabIndex = 20;
            this.trkOpacity.TemplateTrackbar = null;
            this.trkOpacity.Text = "0";
            this.trkOpacity.TickMarkColor = System.Drawing.Color.Black;
            this.trkOpacity.TickMarkInterval = 1;
            this.trkOpacity.TickMarks = false;
            this.toolTip1.SetToolTip(this.trkOpacity, "Change the transparency by dragging the \r\nslider or turning the mouse wheel.");
            this.trkOpacity.UseVisualStyleBackColor = true;
            this.trkOpacity.Value = 0;
            this.trkOpacity.WriteValueText = false;
            this.trkOpacity.TextChanged += new System.EventHandler(this.trkOpacity_TextChanged);
            this.trkOpacity.MouseEnter += new System.EventHandler(this.trkOpacity_MouseEnter);
            // 
            // btnOk
            // 
            this.btnOk.AutoSizeFont = false;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.BackImageScale = 100F;
            this.btnOk.BorderColor = System.Drawing.Color.DimGray;
            this.btnOk.BorderWidth = 2;
            this.btnOk.CornerRadius = 8;
            this.btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnOk.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnOk.FocussedBorderWidth = 2;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(276, 173);
            this.btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnOk.MouseOverBorderWidth = 2;
            this.btnOk.MouseOverForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(68, 23);
            this.btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnOk.TabIndex = 1;
            this.btnOk.TemplateButton = null;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnOk, "Apply the new color and close this window.");
            this.btnOk.Transparency = 255;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSizeFont = false;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.BackImageScale = 100F;
            this.btnCancel.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.BorderWidth = 2;
            this.btnCancel.CornerRadius = 8;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.FocussedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.FocussedBorderWidth = 2;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(276, 211);
            this.btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnCancel.MouseOverBorderWidth = 2;
            this.btnCancel.MouseOverForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 23);
            this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TemplateButton = null;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.toolTip1.SetToolTip(this.btnCancel, "Close this window ,revert to old color.");
            this.btnCancel.Transparency = 255;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblOld
            // 
            this.lblOld.AutoSize = true;
            this.lblOld.Location = new System.Drawing.Point(280, 83);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(23, 13);
            this.lblOld.TabIndex = 26;
            this.lblOld.Text = "Old";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(275, 114);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(29, 13);
            this.lblNew.TabIndex = 27;
            this.lblNew.Text = "New";
            // 
            // chkManual
            // 
            this.chkManual.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            this.chkManual.Checked = false;
            this.chkManual.ForeColor = System.Drawing.Color.White;
            this.chkManual.IrisColor = System.Drawing.Color.Black;
            this.chkManual.IrisWidth = 1;
            this.chkManual.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkManual.KeyholeBorderWidth = 1;
            this.chkManual.KeyholeColor = System.Drawing.Color.Black;
            this.chkManual.KeyholeGap = 3;
            this.chkManual.LampColorOffCenter = System.Drawing.Color.DarkGray;
            this.chkManual.LampColorOffOutside = System.Drawing.Color.DarkGray;
            this.chkManual.LampColorOnCenter = System.Drawing.Color.Gold;
            this.chkManual.LampColorOnOutside = System.Drawing.Color.Gold;
            this.chkManual.Location = new System.Drawing.Point(276, 250);
            this.chkManual.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(68, 20);
            this.chkManual.SlideRatio = 0.5D;
            this.chkManual.Style = testForms.RoSwitch.Styles.Lamp;
            this.chkManual.SwitchBorderColor = System.Drawing.Color.DarkSlateGray;
            this.chkManual.SwitchBorderWidth = 0;
            this.chkManual.TabIndex = 0;
            this.chkManual.TemplateSwitch = null;
            this.chkManual.Text = "Manual";
            this.chkManual.UseVisualStyleBackColor = false;
            this.chkManual.Click += new System.EventHandler(this.chkManual_CheckedChanged);
            // 
            // RoColourPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 412);
            this.ControlBox = false;
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblOld);
            this.Controls.Add(this.chkManual);
            this.Controls.Add(this.trkBlue);
            this.Controls.Add(this.trkGreen);
            this.Controls.Add(this.trkRed);
            this.Controls.Add(this.pxbNewBaseColor);
            this.Controls.Add(this.trkOpacity);
            this.Controls.Add(this.lblTransparency);
            this.Controls.Add(this.txbTransparency);
            this.Controls.Add(this.lblHtml);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.txbHtml);
            this.Controls.Add(this.txbBlue);
            this.Controls.Add(this.txbGreen);
            this.Controls.Add(this.txbRed);
            this.Controls.Add(this.pxbOldColour);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pxbFinalColour);
            this.Controls.Add(this.pxbColours);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(366, 300);
            this.Name = "RoColourPicker";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Color selector";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.RoColourPicker_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pxbColours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbFinalColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbOldColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxbNewBaseColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pxbColours;
        private System.Windows.Forms.PictureBox pxbFinalColour;
        private QuaneLio.RoButton btnCancel;
        private QuaneLio.RoButton btnOk;
        private System.Windows.Forms.PictureBox pxbOldColour;
        private System.Windows.Forms.TextBox txbRed;
        private System.Windows.Forms.TextBox txbGreen;
        private System.Windows.Forms.TextBox txbBlue;
        private System.Windows.Forms.TextBox txbHtml;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblHtml;
        private System.Windows.Forms.TextBox txbTransparency;
        private System.Windows.Forms.Label lblTransparency;
        private System.Windows.Forms.ToolTip toolTip1;
        private QuaneLio.RoTrackbar trkOpacity;
        private System.Windows.Forms.PictureBox pxbNewBaseColor;
        private QuaneLio.RoTrackbar trkRed;
        private QuaneLio.RoTrackbar trkGreen;
        private QuaneLio.RoTrackbar trkBlue;
        private testForms.RoSwitch chkManual;
        private System.Windows.Forms.Label lblOld;
        private System.Windows.Forms.Label lblNew;
    }
}
