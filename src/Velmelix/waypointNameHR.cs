/*
 * Edits a waypoint's name, address and description beside a label with its position; the
 * constructor copies the values into the text boxes, and only OK copies the trimmed boxes back
 * into the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using QuaneLio;

namespace velmelix
{
    /// <summary>
    /// Asks the name, address and description of a hybrid route waypoint. The callers read
    /// wpName, wpAddress and wpDescription after closing, so Cancel leaves them as passed in.
    /// </summary>
    public class waypointNameHR : Form
    {
        public string wpName;
        public string wpAddress;
        public string wpDescription;

        public waypointNameHR(PointLatLng p_position, string p_name, string p_address, string p_description)
        {
            InitializeComponent();
            // A null argument becomes an empty string, so neither the fields nor the boxes start
            // out null.
            wpName = p_name ?? "";
            wpAddress = p_address ?? "";
            wpDescription = p_description ?? "";
            txbName.Text = wpName;
            txbAddress.Text = wpAddress;
            txbDescription.Text = wpDescription;
            lblPosition.Text = general.PuntLatLonString(p_position, " / ");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Because of the trim, text made only of spaces comes back as an empty string.
            wpName = txbName.Text.Trim();
            wpAddress = txbAddress.Text.Trim();
            wpDescription = txbDescription.Text.Trim();
            // Cancel needs no handler: btnCancel.DialogResult and the form's CancelButton close
            // the dialog with Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private Label lblName;
        private Label lblAddress;
        private Label lblDescription;
        private Label lblPosition;
        private TextBox txbName;
        private TextBox txbAddress;
        private TextBox txbDescription;
        private RoButton btnOk;
        private RoButton btnCancel;

        private void InitializeComponent()
        {
            lblName = new Label();
            lblAddress = new Label();
            lblDescription = new Label();
            lblPosition = new Label();
            txbName = new TextBox();
            txbAddress = new TextBox();
            txbDescription = new TextBox();
            btnOk = new RoButton();
            btnCancel = new RoButton();
            SuspendLayout();
            // 
            // labels
            // 
            lblName.AutoSize = true;
            lblName.Location = new Point(8, 11);
            lblName.Name = "lblName";
            lblName.Text = "Name";
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(8, 37);
            lblAddress.Name = "lblAddress";
            lblAddress.Text = "Address";
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(8, 63);
            lblDescription.Name = "lblDescription";
            lblDescription.Text = "Description";
            lblPosition.AutoSize = true;
            lblPosition.Location = new Point(81, 120);
            lblPosition.Name = "lblPosition";
            // 
            // txbName
            // 
            txbName.Location = new Point(84, 8);
            txbName.Name = "txbName";
            txbName.Size = new Size(250, 20);
            txbName.TabIndex = 0;
            // 
            // txbAddress
            // 
            txbAddress.Location = new Point(84, 34);
            txbAddress.Name = "txbAddress";
            txbAddress.Size = new Size(250, 20);
            txbAddress.TabIndex = 1;
            // 
            // txbDescription
            // 
            txbDescription.Location = new Point(84, 60);
            txbDescription.Multiline = true;
            txbDescription.Name = "txbDescription";
            txbDescription.Size = new Size(250, 54);
            txbDescription.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.AutoSizeFont = false;
            btnOk.BackColor = Color.FromArgb(130, 160, 180);
            btnOk.BackgroundImageLayout = ImageLayout.None;
            btnOk.BorderColor = Color.FromArgb(80, 100, 120);
            btnOk.BorderWidth = 2;
            btnOk.CornerRadius = 8;
            btnOk.FlatAppearance.BorderColor = Color.Gray;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.FocussedBackColor = Color.FromArgb(130, 160, 180);
            btnOk.FocussedBorderColor = Color.Silver;
            btnOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(84, 142);
            btnOk.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnOk.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnOk.MouseOverForeColor = Color.White;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(76, 23);
            btnOk.Style = RoButton.Styles.RoundCaps;
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Location = new Point(180, 142);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(76, 23);
            btnCancel.TabIndex = 4;
            btnCancel.TemplateButton = btnOk;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // waypointNameHR
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(342, 174);
            Controls.AddRange(new Control[] { lblName, lblAddress, lblDescription, lblPosition, txbName, txbAddress, txbDescription, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "waypointNameHR";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hybrid route waypoint";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
