/*
 * A tool window that turns its buttons into integer action codes and passes them to the owner
 * through makeRouteChanges. After each action it recolours the three mode buttons from
 * MainForm.hybridRoutingState, so the owner sets that state and the window only reads it. The
 * provider and transport lists write their choice, plus the route type keyword each provider
 * expects, into static MainForm fields. The constructor keeps the requested mode and Shown
 * forwards it. Closing stops routing and resets the shared state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// The small window that drives hybrid routing: the routing mode (0 stop, 1 manual, 2
    /// automatic), the provider and transport mode of automatic segments, undo, clear, zoom and
    /// save. The actions run in MainForm through makeRouteChanges (hybridRouteManage). Closing the
    /// window ends hybrid routing and clears MainForm.HrRouting, so the next toggle opens a new one.
    /// </summary>
    public class hybridRouting : Form
    {
        /// <summary>
        /// Passed on to SaveHybridRoute as showMessageHR, so the save dialog reports through the
        /// same callback as this window.
        /// </summary>
        public delegate void dlgShowMessage(string p_message, int p_timeout);

        /// <summary>
        /// Action codes sent from this window: 0, 1 and 2 for the modes, -1 undo, -2 clear, 12
        /// zoom. While null, the buttons only recolour.
        /// </summary>
        public dlgRouteChanges makeRouteChanges;
        public dlgShowMessage showMessage;

        /// <summary>
        /// Held until the Shown event, so the first action runs once the window is visible.
        /// </summary>
        private int startMode;
        private static readonly Color activeColor = Color.FromArgb(40, 150, 60);
        private static readonly Color inactiveColor = Color.FromArgb(130, 160, 180);

        public hybridRouting(int p_routingMode)
        {
            InitializeComponent();
            startMode = p_routingMode;
            // Takes effect because StartPosition is Manual; the window opens 60 px right of and
            // 120 px below the main form's corner.
            Location = new Point(MainForm.mainformLeft + 60, MainForm.mainformTop + 120);
            cmbProvider.SelectedItem = MainForm.HybridRoutingProvider;
            // A stored value that is not among the items leaves the index at -1, so the first item
            // is chosen instead.
            if (cmbProvider.SelectedIndex < 0) cmbProvider.SelectedIndex = 0;
            cmbTransport.SelectedItem = MainForm.HybridRoutingTransportMode;
            if (cmbTransport.SelectedIndex < 0) cmbTransport.SelectedIndex = 0;
        }

        /// <summary>
        /// Marks the button of the mode in MainForm.hybridRoutingState.
        /// </summary>
        public void SetRoutingModeButtonColours()
        {
            // The array index is the mode number, so this order must stay Stop, Manual, Automatic.
            // A state of -1 marks no button.
            RoButton[] modeButtons = { btnStop, btnManual, btnAutomatic };
            for (int mode = 0; mode < modeButtons.Length; mode++)
            {
                Color c = MainForm.hybridRoutingState == mode ? activeColor : inactiveColor;
                modeButtons[mode].BackColor = c;
                modeButtons[mode].FocussedBackColor = c;
            }
        }

        private void routeChange(int p_action)
        {
            // The owner acts first, so the colours below reflect the state it has just set.
            if (makeRouteChanges != null) makeRouteChanges(p_action);
            SetRoutingModeButtonColours();
        }

        private void hybridRouting_Shown(object sender, EventArgs e)
        {
            routeChange(startMode);
        }

        /// <summary>
        /// Sets the provider and the route type keywords each provider's request expects for the
        /// chosen transport mode.
        /// </summary>
        private void providerOrTransport_Changed(object sender, EventArgs e)
        {
            string transport = cmbTransport.Text;
            MainForm.HybridRoutingTransportMode = transport;
            MainForm.HybridRoutingProvider = cmbProvider.Text;
            // car gives "fastest"; bicycle and pedestrian are passed through unchanged.
            MainForm.hybridRoutingFinalMapquestKeyword = transport == "car" ? "fastest" : transport;
            // car gives "driving", bicycle gives "bicycling", and pedestrian or anything else
            // gives "walking".
            MainForm.hybridRoutingFinalGoogleKeyword = transport == "car" ? "driving" : transport == "bicycle" ? "bicycling" : "walking";
            // This provider gets only two keywords, so bicycle maps to "Walking".
            MainForm.hybridRoutingFinalBingKeyword = transport == "car" ? "Driving" : "Walking";
            // "Select route" matches no case, so hybridRoutingFinalKeyword keeps its previous
            // value.
            switch (cmbProvider.Text)
            {
                case "Mapquest": MainForm.hybridRoutingFinalKeyword = MainForm.hybridRoutingFinalMapquestKeyword; break;
                case "Bing": MainForm.hybridRoutingFinalKeyword = MainForm.hybridRoutingFinalBingKeyword; break;
                case "Google": MainForm.hybridRoutingFinalKeyword = MainForm.hybridRoutingFinalGoogleKeyword; break;
            }
        }

        private void btnStop_Click(object sender, EventArgs e) { routeChange(0); }
        private void btnManual_Click(object sender, EventArgs e) { routeChange(1); }
        private void btnAutomatic_Click(object sender, EventArgs e) { routeChange(2); }
        private void btnUndo_Click(object sender, EventArgs e) { routeChange(-1); }
        private void btnZoom_Click(object sender, EventArgs e) { routeChange(12); }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing (-2) is sent only after the Yes answer; No leaves the route untouched.
            if (infoBox.Display("Remove the whole hybrid route?", "Clear hybrid route", "Yes", "No", QuestionButtons.YesNo) == DialogResult.Yes) routeChange(-2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no segments, a 3000 message is shown and the dialog never opens.
            if (MainForm.HrMain.SegmentCount == 0)
            {
                if (showMessage != null) showMessage("No hybrid route to save", 3000);
                return;
            }
            // Mode 0 is applied before the dialog, the same step FormClosed takes.
            routeChange(0);
            SaveHybridRoute shr = new SaveHybridRoute();
            shr.showMessageHR = showMessage;
            shr.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void hybridRouting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping first turns loose manual points into a segment.
            if (makeRouteChanges != null) makeRouteChanges(0);
            // -1 matches none of the mode buttons.
            MainForm.hybridRoutingState = -1;
            MainForm.HrRouting = null;
        }

        private RoButton btnStop;
        private RoButton btnManual;
        private RoButton btnAutomatic;
        private RoButton btnUndo;
        private RoButton btnClear;
        private RoButton btnZoom;
        private RoButton btnSave;
        private RoButton btnClose;
        private Label lblProvider;
        private Label lblTransport;
        private ComboBox cmbProvider;
        private ComboBox cmbTransport;
        private ToolTip toolTip1;

        /// <summary>
        /// The buttons share one look and are placed in a loop: column i % 3 times 82 px, with rows
        /// at y 6, 90 and 118. For example, Zoom (i = 5) lands at x 6 + 2·82 = 170, y 90. Close (i
        /// = 7) would land at x 88 and is then moved to x 170. The gap from y 38 to 77 holds the
        /// provider and transport lists.
        /// </summary>
        private void InitializeComponent()
        {
            btnStop = new RoButton();
            btnManual = new RoButton();
            btnAutomatic = new RoButton();
            btnUndo = new RoButton();
            btnClear = new RoButton();
            btnZoom = new RoButton();
            btnSave = new RoButton();
            btnClose = new RoButton();
            lblProvider = new Label();
            lblTransport = new Label();
            cmbProvider = new ComboBox();
            cmbTransport = new ComboBox();
            toolTip1 = new ToolTip();
            SuspendLayout();
            // 
            // buttons: three rows of the mode, edit and window buttons
            // 
            RoButton[] buttons = { btnStop, btnManual, btnAutomatic, btnUndo, btnClear, btnZoom, btnSave, btnClose };
            string[] texts = { "Stop", "Manual", "Automatic", "Undo", "Clear", "Zoom", "Save...", "Close" };
            EventHandler[] clicks = { btnStop_Click, btnManual_Click, btnAutomatic_Click, btnUndo_Click, btnClear_Click, btnZoom_Click, btnSave_Click, btnClose_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                RoButton b = buttons[i];
                b.AutoSizeFont = false;
                b.BackColor = inactiveColor;
                b.BackgroundImageLayout = ImageLayout.None;
                b.BorderColor = Color.FromArgb(80, 100, 120);
                b.BorderWidth = 2;
                b.CornerRadius = 8;
                b.FlatAppearance.BorderColor = Color.Gray;
                b.FlatStyle = FlatStyle.Flat;
                b.FocussedBackColor = inactiveColor;
                b.FocussedBorderColor = Color.Silver;
                b.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                b.ForeColor = Color.White;
                b.Location = new Point(6 + (i % 3) * 82, i < 3 ? 6 : i < 6 ? 90 : 118);
                b.MouseOverBackColor = Color.FromArgb(100, 120, 160);
                b.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
                b.MouseOverForeColor = Color.White;
                b.Name = "btn" + texts[i].Replace(".", "");
                b.Size = new Size(76, 23);
                b.Style = RoButton.Styles.RoundCaps;
                b.TabIndex = i;
                b.Text = texts[i];
                b.UseVisualStyleBackColor = false;
                b.Click += clicks[i];
            }
            btnClose.Location = new Point(170, 118);
            toolTip1.SetToolTip(btnManual, "Ctrl-click the map to plot route points by hand");
            toolTip1.SetToolTip(btnAutomatic, "Ctrl-click the map to plot waypoints; the segments between them are calculated");
            // 
            // lblProvider
            // 
            lblProvider.AutoSize = true;
            lblProvider.Location = new Point(6, 38);
            lblProvider.Name = "lblProvider";
            lblProvider.Text = "Provider";
            // 
            // cmbProvider
            // 
            cmbProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbProvider.Items.AddRange(new object[] { "Mapquest", "Google", "Bing", "Select route" });
            cmbProvider.Location = new Point(6, 56);
            cmbProvider.Name = "cmbProvider";
            cmbProvider.Size = new Size(118, 21);
            cmbProvider.TabIndex = 8;
            cmbProvider.SelectedIndexChanged += new EventHandler(providerOrTransport_Changed);
            // 
            // lblTransport
            // 
            lblTransport.AutoSize = true;
            lblTransport.Location = new Point(130, 38);
            lblTransport.Name = "lblTransport";
            lblTransport.Text = "Transport";
            // 
            // cmbTransport
            // 
            cmbTransport.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTransport.Items.AddRange(new object[] { "car", "bicycle", "pedestrian" });
            cmbTransport.Location = new Point(130, 56);
            cmbTransport.Name = "cmbTransport";
            cmbTransport.Size = new Size(116, 21);
            cmbTransport.TabIndex = 9;
            cmbTransport.SelectedIndexChanged += new EventHandler(providerOrTransport_Changed);
            // 
            // hybridRouting
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(252, 147);
            Controls.AddRange(buttons);
            Controls.AddRange(new Control[] { lblProvider, cmbProvider, lblTransport, cmbTransport });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "hybridRouting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Hybrid routing";
            TopMost = true;
            Shown += new EventHandler(hybridRouting_Shown);
            FormClosed += new FormClosedEventHandler(hybridRouting_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
