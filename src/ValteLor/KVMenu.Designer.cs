namespace ValteLor
{
    partial class KVMenu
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
            this.KVmenuListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // KVmenuListBox
            // 
            this.KVmenuListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KVmenuListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KVmenuListBox.FormattingEnabled = true;
            this.KVmenuListBox.Location = new System.Drawing.Point(0, 0);
            this.KVmenuListBox.Name = "KVmenuListBox";
            this.KVmenuListBox.Size = new System.Drawing.Size(284, 261);
            this.KVmenuListBox.Sorted = true;
            this.KVmenuListBox.TabIndex = 0;
            this.KVmenuListBox.Click += new System.EventHandler(this.KVmenuListBoxItems_Click);
            this.KVmenuListBox.SelectedIndexChanged += new System.EventHandler(this.KVmenuListBoxItems_SelectedIndexChanged);
            this.KVmenuListBox.DoubleClick += new System.EventHandler(this.KVmenuListBoxItems_DoubleClick);
            this.KVmenuListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KVmenuListBoxItems_KeyPress);
            this.KVmenuListBox.MouseLeave += new System.EventHandler(this.KVmenuListBox_MouseLeave);
            // 
            // KVMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.KVmenuListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KVMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "StringList";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.ListBox KVmenuListBox;
    }
}
