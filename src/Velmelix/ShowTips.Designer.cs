using testForms;

namespace velmelix
{
    partial class ShowTips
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
            System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = new System.Drawing.Drawing2D.GraphicsPath();
            this.lblHeader = new QuaneLio.RoLabel();
            this.btnClose = new QuaneLio.RoButton();
            this.chkDescription = new RoSwitch();
            this.chkElevation = new RoSwitch();
            this.chkLink = new RoSwitch();
            this.chkAddress = new RoSwitch();
            this.chkLocation = new RoSwitch();
            this.chkLabels = new RoSwitch();
            this.chkCategory = new RoSwitch();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BorderColor = System.Drawing.Color.Gray;
            this.lblHeader.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lblHeader.BorderWidth = 2;
            this.lblHeader.CornerRadius = 7;
            graphicsPath3.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
            this.lblHeader.GraphPath = graphicsPath3;
            this.lblHeader.Location = new System.Drawing.Point( 3, 6 );
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size( 187, 17 );
            this.lblHeader.Style = QuaneLio.RoLabel.Styles.System;
            this.lblHeader.TabIndex = 144;
            this.lblHeader.Text = "Show the following info in tip balloons";
            this.lblHeader.TextAlignmentHozontal = System.Drawing.StringAlignment.Near;
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeFont = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))) );
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.BackImageScale = 100F;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb( ((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))) );
            this.btnClose.BorderWidth = 2;
            this.btnClose.CornerRadius = 8;
            this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))) );
            this.btnClose.FocussedBorderColor = System.Drawing.Color.Silver;
            this.btnClose.FocussedBorderWidth = 2;
            this.btnClose.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point( 65, 228 );
            this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))) );
            this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb( ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))) );
            this.btnClose.MouseOverBorderWidth = 2;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 23 );
            this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnClose.TabIndex = 143;
            this.btnClose.TemplateButton = null;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnClose.Transparency = ((byte)(255));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler( this.BtnClose_Click );
            // 
            // chkDescription
            // 
            this.chkDescription.BackColor = System.Drawing.SystemColors.Control;
            this.chkDescription.Checked = true;
            this.chkDescription.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDescription.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkDescription.IrisWidth = 1;
            this.chkDescription.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkDescription.KeyholeBorderWidth = 1;
            this.chkDescription.KeyholeColor = System.Drawing.Color.White;
            this.chkDescription.KeyholeGap = 1;
            this.chkDescription.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkDescription.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkDescription.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkDescription.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkDescription.Location = new System.Drawing.Point( 9, 50 );
            this.chkDescription.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkDescription.Name = "chkDescription";
            this.chkDescription.Size = new System.Drawing.Size( 153, 18 );
            this.chkDescription.SlideRatio = 0.7D;
            this.chkDescription.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkDescription.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkDescription.SwitchBorderWidth = 0;
            this.chkDescription.TabIndex = 8;
            this.chkDescription.TemplateSwitch = null;
            this.chkDescription.Text = "Description";
            this.chkDescription.UseVisualStyleBackColor = false;
            // 
            // chkElevation
            // 
            this.chkElevation.BackColor = System.Drawing.SystemColors.Control;
            this.chkElevation.Checked = true;
            this.chkElevation.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkElevation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkElevation.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkElevation.IrisWidth = 1;
            this.chkElevation.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkElevation.KeyholeBorderWidth = 1;
            this.chkElevation.KeyholeColor = System.Drawing.Color.White;
            this.chkElevation.KeyholeGap = 1;
            this.chkElevation.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkElevation.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkElevation.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkElevation.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkElevation.Location = new System.Drawing.Point( 9, 146 );
            this.chkElevation.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkElevation.Name = "chkElevation";
            this.chkElevation.Size = new System.Drawing.Size( 153, 18 );
            this.chkElevation.SlideRatio = 0.7D;
            this.chkElevation.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkElevation.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkElevation.SwitchBorderWidth = 0;
            this.chkElevation.TabIndex = 7;
            this.chkElevation.TemplateSwitch = null;
            this.chkElevation.Text = "Elevation";
            this.chkElevation.UseVisualStyleBackColor = false;
            // 
            // chkLink
            // 
            this.chkLink.BackColor = System.Drawing.SystemColors.Control;
            this.chkLink.Checked = true;
            this.chkLink.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkLink.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkLink.IrisWidth = 1;
            this.chkLink.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkLink.KeyholeBorderWidth = 1;
            this.chkLink.KeyholeColor = System.Drawing.Color.White;
            this.chkLink.KeyholeGap = 1;
            this.chkLink.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkLink.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkLink.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkLink.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkLink.Location = new System.Drawing.Point( 9, 74 );
            this.chkLink.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkLink.Name = "chkLink";
            this.chkLink.Size = new System.Drawing.Size( 153, 18 );
            this.chkLink.SlideRatio = 0.7D;
            this.chkLink.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkLink.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkLink.SwitchBorderWidth = 0;
            this.chkLink.TabIndex = 6;
            this.chkLink.TemplateSwitch = null;
            this.chkLink.Text = "Web link";
            this.chkLink.UseVisualStyleBackColor = false;
            // 
            // chkAddress
            // 
            this.chkAddress.BackColor = System.Drawing.SystemColors.Control;
            this.chkAddress.Checked = true;
            this.chkAddress.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAddress.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkAddress.IrisWidth = 1;
            this.chkAddress.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkAddress.KeyholeBorderWidth = 1;
            this.chkAddress.KeyholeColor = System.Drawing.Color.White;
            this.chkAddress.KeyholeGap = 1;
            this.chkAddress.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkAddress.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkAddress.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkAddress.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkAddress.Location = new System.Drawing.Point( 9, 26 );
            this.chkAddress.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkAddress.Name = "chkAddress";
            this.chkAddress.Size = new System.Drawing.Size( 153, 18 );
            this.chkAddress.SlideRatio = 0.7D;
            this.chkAddress.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkAddress.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkAddress.SwitchBorderWidth = 0;
            this.chkAddress.TabIndex = 5;
            this.chkAddress.TemplateSwitch = null;
            this.chkAddress.Text = "Address";
            this.chkAddress.UseVisualStyleBackColor = false;
            // 
            // chkLocation
            // 
            this.chkLocation.BackColor = System.Drawing.SystemColors.Control;
            this.chkLocation.Checked = true;
            this.chkLocation.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkLocation.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkLocation.IrisWidth = 1;
            this.chkLocation.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkLocation.KeyholeBorderWidth = 1;
            this.chkLocation.KeyholeColor = System.Drawing.Color.White;
            this.chkLocation.KeyholeGap = 1;
            this.chkLocation.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkLocation.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkLocation.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkLocation.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkLocation.Location = new System.Drawing.Point( 9, 122 );
            this.chkLocation.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.Size = new System.Drawing.Size( 153, 18 );
            this.chkLocation.SlideRatio = 0.7D;
            this.chkLocation.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkLocation.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkLocation.SwitchBorderWidth = 0;
            this.chkLocation.TabIndex = 4;
            this.chkLocation.TemplateSwitch = null;
            this.chkLocation.Text = "Location";
            this.chkLocation.UseVisualStyleBackColor = false;
            // 
            // chkLabels
            // 
            this.chkLabels.BackColor = System.Drawing.SystemColors.Control;
            this.chkLabels.Checked = true;
            this.chkLabels.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkLabels.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkLabels.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkLabels.IrisWidth = 1;
            this.chkLabels.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkLabels.KeyholeBorderWidth = 1;
            this.chkLabels.KeyholeColor = System.Drawing.Color.White;
            this.chkLabels.KeyholeGap = 1;
            this.chkLabels.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkLabels.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkLabels.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkLabels.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkLabels.Location = new System.Drawing.Point( 9, 199 );
            this.chkLabels.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkLabels.Name = "chkLabels";
            this.chkLabels.Size = new System.Drawing.Size( 198, 18 );
            this.chkLabels.SlideRatio = 0.7D;
            this.chkLabels.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkLabels.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkLabels.SwitchBorderWidth = 0;
            this.chkLabels.TabIndex = 3;
            this.chkLabels.TemplateSwitch = null;
            this.chkLabels.Text = "Show labels in front of the items";
            this.chkLabels.UseVisualStyleBackColor = false;
            // 
            // chkCategory
            // 
            this.chkCategory.BackColor = System.Drawing.SystemColors.Control;
            this.chkCategory.Checked = true;
            this.chkCategory.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.chkCategory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCategory.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkCategory.IrisWidth = 1;
            this.chkCategory.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkCategory.KeyholeBorderWidth = 1;
            this.chkCategory.KeyholeColor = System.Drawing.Color.White;
            this.chkCategory.KeyholeGap = 1;
            this.chkCategory.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkCategory.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkCategory.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkCategory.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkCategory.Location = new System.Drawing.Point( 9, 98 );
            this.chkCategory.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size( 153, 18 );
            this.chkCategory.SlideRatio = 0.7D;
            this.chkCategory.Style = RoSwitch.Styles.SwitchHorizontal;
            this.chkCategory.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkCategory.SwitchBorderWidth = 0;
            this.chkCategory.TabIndex = 2;
            this.chkCategory.TemplateSwitch = null;
            this.chkCategory.Text = "Category";
            this.chkCategory.UseVisualStyleBackColor = false;
            // 
            // ShowTips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 210, 257 );
            this.ControlBox = false;
            this.Controls.Add( this.lblHeader );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.chkDescription );
            this.Controls.Add( this.chkElevation );
            this.Controls.Add( this.chkLink );
            this.Controls.Add( this.chkAddress );
            this.Controls.Add( this.chkLocation );
            this.Controls.Add( this.chkLabels );
            this.Controls.Add( this.chkCategory );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ShowTips";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show info";
            this.ResumeLayout( false );

        }

        #endregion

        private RoSwitch chkCategory;
        private RoSwitch chkLabels;
        private RoSwitch chkLocation;
        private RoSwitch chkAddress;
        private RoSwitch chkLink;
        private RoSwitch chkElevation;
        private RoSwitch chkDescription;
        private QuaneLio.RoButton btnClose;
        private QuaneLio.RoLabel lblHeader;
    }
}
