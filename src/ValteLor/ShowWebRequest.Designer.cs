namespace ValteLor
{
    partial class ShowWebRequest
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCopyResponse;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txbResponse;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.TextBox txbStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txbRequest;
        private System.Windows.Forms.Label lblRequest;
        private System.Windows.Forms.Button btnCopyResponse2;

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
            this.lblRequest = new System.Windows.Forms.Label();
            this.txbRequest = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txbStatus = new System.Windows.Forms.TextBox();
            this.lblResponse = new System.Windows.Forms.Label();
            this.txbResponse = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCopyResponse = new System.Windows.Forms.Button();
            this.btnCopyResponse2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRequest
            // 
            this.lblRequest.AutoSize = true;
            this.lblRequest.Location = new System.Drawing.Point(12, 9);
            this.lblRequest.Name = "lblRequest";
            this.lblRequest.Size = new System.Drawing.Size(47, 13);
            this.lblRequest.TabIndex = 0;
            this.lblRequest.Text = "Request";
            // 
            // txbRequest
            // 
            this.txbRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbRequest.Location = new System.Drawing.Point(12, 25);
            this.txbRequest.Multiline = true;
            this.txbRequest.Name = "txbRequest";
            this.txbRequest.ReadOnly = true;
            this.txbRequest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbRequest.Size = new System.Drawing.Size(905, 143);
            this.txbRequest.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 176);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Status";
            // 
            // txbStatus
            // 
            this.txbStatus.Location = new System.Drawing.Point(12, 192);
            this.txbStatus.Multiline = true;
            this.txbStatus.Name = "txbStatus";
            this.txbStatus.ReadOnly = true;
            this.txbStatus.Size = new System.Drawing.Size(666, 48);
            this.txbStatus.TabIndex = 3;
            // 
            // lblResponse
            // 
            this.lblResponse.AutoSize = true;
            this.lblResponse.Location = new System.Drawing.Point(12, 252);
            this.lblResponse.Name = "lblResponse";
            this.lblResponse.Size = new System.Drawing.Size(55, 13);
            this.lblResponse.TabIndex = 4;
            this.lblResponse.Text = "Response";
            // 
            // txbResponse
            // 
            this.txbResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbResponse.Location = new System.Drawing.Point(12, 268);
            this.txbResponse.Multiline = true;
            this.txbResponse.Name = "txbResponse";
            this.txbResponse.ReadOnly = true;
            this.txbResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbResponse.Size = new System.Drawing.Size(905, 209);
            this.txbResponse.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.GreenYellow;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(208, 242);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(457, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Close";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCopyResponse
            // 
            this.btnCopyResponse.Location = new System.Drawing.Point(685, 242);
            this.btnCopyResponse.Name = "btnCopyResponse";
            this.btnCopyResponse.Size = new System.Drawing.Size(104, 23);
            this.btnCopyResponse.TabIndex = 7;
            this.btnCopyResponse.Text = "Copy response";
            this.btnCopyResponse.UseVisualStyleBackColor = true;
            this.btnCopyResponse.Click += new System.EventHandler(this.BtnCopyResponseClick);
            // 
            // btnCopyResponse2
            // 
            this.btnCopyResponse2.Location = new System.Drawing.Point(83, 242);
            this.btnCopyResponse2.Name = "btnCopyResponse2";
            this.btnCopyResponse2.Size = new System.Drawing.Size(104, 23);
            this.btnCopyResponse2.TabIndex = 8;
            this.btnCopyResponse2.Text = "Copy response";
            this.btnCopyResponse2.UseVisualStyleBackColor = true;
            this.btnCopyResponse2.Click += new System.EventHandler(this.BtnCopyResponseClick);
            // 
            // ShowWebRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(929, 489);
            this.Controls.Add(this.btnCopyResponse2);
            this.Controls.Add(this.btnCopyResponse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txbResponse);
            this.Controls.Add(this.lblResponse);
            this.Controls.Add(this.txbStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txbRequest);
            this.Controls.Add(this.lblRequest);
            this.Name = "ShowWebRequest";
            this.Text = "ShowWebRequest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
