namespace velmelix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class editBookmark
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(editBookmark));
            label1 = new System.Windows.Forms.Label();
            txbName = new System.Windows.Forms.TextBox();
            btnOk = new QuaneLio.RoButton();
            btnCancel = new QuaneLio.RoButton();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 13);
            label1.TabIndex = 0;
            label1.Text = "Name";
            // 
            // txbName
            // 
            txbName.Location = new System.Drawing.Point(45, 8);
            txbName.Name = "txbName";
            txbName.Size = new System.Drawing.Size(221, 20);
            txbName.TabIndex = 1;
            // 
            // btnOk
            // 
            btnOk.AutoSizeFont = false;
            btnOk.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            btnOk.BackgroundImageLayout = ImageLayout.None;
            btnOk.BackImageScale = 100F;
            btnOk.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            btnOk.BorderWidth = 2;
            btnOk.CornerRadius = 8;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            btnOk.FocussedBorderColor = System.Drawing.Color.Silver;
            btnOk.FocussedBorderWidth = 2;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnOk.ForeColor = System.Drawing.Color.White;
            btnOk.Location = new System.Drawing.Point(67, 34);
            btnOk.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            btnOk.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            btnOk.MouseOverBorderWidth = 2;
            btnOk.MouseOverForeColor = System.Drawing.Color.White;
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(76, 23);
            btnOk.Style = QuaneLio.RoButton.Styles.RoundCaps;
            btnOk.TabIndex = 22;
            btnOk.TemplateButton = null;
            btnOk.Text = "OK";
            btnOk.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            btnOk.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            btnOk.Transparency = 255;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.AutoSizeFont = false;
            btnCancel.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            btnCancel.BackgroundImageLayout = ImageLayout.None;
            btnCancel.BackImageScale = 100F;
            btnCancel.BorderColor = System.Drawing.Color.FromArgb(80, 100, 120);
            btnCancel.BorderWidth = 2;
            btnCancel.CornerRadius = 8;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
            btnCancel.FocussedBorderColor = System.Drawing.Color.Silver;
            btnCancel.FocussedBorderWidth = 2;
            btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(165, 34);
            btnCancel.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
            btnCancel.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            btnCancel.MouseOverBorderWidth = 2;
            btnCancel.MouseOverForeColor = System.Drawing.Color.White;
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(76, 23);
            btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
            btnCancel.TabIndex = 23;
            btnCancel.TemplateButton = null;
            btnCancel.Text = "Cancel";
            btnCancel.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            btnCancel.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            btnCancel.Transparency = 255;
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // editBookmark
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(272, 62);
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(txbName);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "editBookmark";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Edit bookmark name";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbName;
        private QuaneLio.RoButton btnOk;
        private QuaneLio.RoButton btnCancel;
    }
}
