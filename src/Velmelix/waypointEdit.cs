/*
 * Edits one waypoint. The constructor copies the waypoint's fields into the controls, and
 * btnOk_Click writes the trimmed values back and rebuilds the tooltip. If MainForm's list doesn't
 * hold the waypoint yet, btnOk_Click also adds it to that list and to the map overlay. Cancel only
 * closes, leaving the waypoint unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;

namespace velmelix
{
    /// <summary>
    /// Edits the name, address, description and elevation of a waypoint. With okCancel the
    /// waypoint is a new one: OK adds it to MainForm's waypoint list, Cancel drops it.
    /// </summary>
    public class waypointEdit : Form
    {
        private WayPoint waypoint;

        public waypointEdit(WayPoint p_waypoint) : this(p_waypoint, false)
        {
        }

        public waypointEdit(WayPoint p_waypoint, bool p_okCancel)
        {
            InitializeComponent();
            waypoint = p_waypoint;
            txbName.Text = p_waypoint.Name ?? "";
            txbAddress.Text = p_waypoint.Address ?? "";
            txbDescription.Text = p_waypoint.Description ?? "";
            // NumericUpDown throws for values outside its -500..9000 range, so the elevation is
            // clamped first; 9500 shows as 9000.
            spnElevation.Value = Math.Max(spnElevation.Minimum, Math.Min(spnElevation.Maximum, (decimal)p_waypoint.Elevation));
            lblPosition.Text = general.PuntLatLonString(p_waypoint.Position, " / ");
            btnCancel.Visible = p_okCancel;
            // Without Cancel, the button relabelled Close still runs btnOk_Click and so saves the
            // edits.
            if (!p_okCancel) btnOk.Text = "Close";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            waypoint.Name = txbName.Text.Trim();
            waypoint.Address = txbAddress.Text.Trim();
            waypoint.Description = txbDescription.Text.Trim();
            waypoint.Elevation = (double)spnElevation.Value;
            // The tooltip is rebuilt from the new values so the marker shows the edits.
            waypoint.ToolTipText = db_manage.makeTooltipText("wpt", "", waypoint.Name, waypoint.Address, waypoint.Description, "", "", waypoint.Elevation, general.PuntLatLonString(waypoint.Position, " / "));
            // Whether the waypoint is already listed, not the okCancel flag, decides the adding;
            // this check keeps an edited waypoint from being added twice.
            if (!MainForm.WaypointList.Contains(waypoint))
            {
                MainForm.WaypointList.Add(waypoint);
                MainForm.ovlWaypoints.Markers.Add(waypoint);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private Label lblName;
        private Label lblAddress;
        private Label lblDescription;
        private Label lblElevation;
        private Label lblPosition;
        private TextBox txbName;
        private TextBox txbAddress;
        private TextBox txbDescription;
        private NumericUpDown spnElevation;
        private RoButton btnOk;
        private RoButton btnCancel;

        private void InitializeComponent()
        {
            lblName = new Label();
            lblAddress = new Label();
            lblDescription = new Label();
            lblElevation = new Label();
            lblPosition = new Label();
            txbName = new TextBox();
            txbAddress = new TextBox();
            txbDescription = new TextBox();
            spnElevation = new NumericUpDown();
            btnOk = new RoButton();
            btnCancel = new RoButton();
            ((System.ComponentModel.ISupportInitialize)spnElevation).BeginInit();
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
            lblElevation.AutoSize = true;
            lblElevation.Location = new Point(8, 123);
            lblElevation.Name = "lblElevation";
            lblElevation.Text = "Elevation (m)";
            lblPosition.AutoSize = true;
            lblPosition.Location = new Point(170, 123);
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
            // spnElevation
            // 
            spnElevation.DecimalPlaces = 1;
            spnElevation.Location = new Point(84, 120);
            spnElevation.Maximum = new decimal(9000);
            spnElevation.Minimum = new decimal(-500);
            spnElevation.Name = "spnElevation";
            spnElevation.Size = new Size(70, 20);
            spnElevation.TabIndex = 3;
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
            btnOk.Location = new Point(84, 150);
            btnOk.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnOk.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnOk.MouseOverForeColor = Color.White;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(76, 23);
            btnOk.Style = RoButton.Styles.RoundCaps;
            btnOk.TabIndex = 4;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Location = new Point(180, 150);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(76, 23);
            btnCancel.TabIndex = 5;
            btnCancel.TemplateButton = btnOk;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // waypointEdit
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(342, 182);
            Controls.AddRange(new Control[] { lblName, lblAddress, lblDescription, lblElevation, lblPosition, txbName, txbAddress, txbDescription, spnElevation, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "waypointEdit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Waypoint";
            ((System.ComponentModel.ISupportInitialize)spnElevation).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
