/*
 * The settings dialog builds its controls at run time. Each check, number or text call places one
 * control, with a label for numbers and text, below the lowest control already on a tab page. The
 * control shows the current MainForm value, and the call queues a closure in saveActions that
 * writes the value back. btnOk_Click runs every queued closure, so OK stores all settings
 * together. Cancel is the form's CancelButton and runs none of them, so the MainForm fields are
 * left as they were.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuaneLio;

namespace velmelix
{
    /// <summary>
    /// The settings dialog. Each control shows a MainForm setting (the fields readSettings fills
    /// and saveSettings writes); OK writes them all back, Cancel none. The caller applies them
    /// afterwards (applySettings).
    /// </summary>
    public class Preferences : Form
    {
        // One per control: writes the control's value back to its MainForm field.
        private readonly List<Action> saveActions = new List<Action>();

        /// <summary>
        /// p_tabName selects the tab shown first ("" keeps the first tab).
        /// </summary>
        public Preferences(string p_tabName)
        {
            // The tab pages are created here, so this must run before any check, number or text
            // call adds a control to them.
            InitializeComponent();

            // Each line reads the current field now and hands over a setter that runs only when OK
            // is pressed. The order of the calls sets the top-to-bottom order on each page.
            check(tabPageGeneral, "Show tooltips", MainForm.showTips, v => MainForm.showTips = v);
            check(tabPageGeneral, "Show how-to tips", MainForm.ShowHowToTips, v => MainForm.ShowHowToTips = v);
            check(tabPageGeneral, "Show waypoint tooltips", MainForm.ShowWaypointToolTips, v => MainForm.ShowWaypointToolTips = v);
            check(tabPageGeneral, "Show map object tooltips", MainForm.ShowObjectTips, v => MainForm.ShowObjectTips = v);
            check(tabPageGeneral, "Show OSM tag info box", MainForm.ShowTagInfoBox, v => MainForm.ShowTagInfoBox = v);
            check(tabPageGeneral, "Open the OSM tag info box automatically", MainForm.ShowTagInfoBoxAuto, v => MainForm.ShowTagInfoBoxAuto = v);
            check(tabPageGeneral, "Activate windows when the mouse hovers", MainForm.ActivateWindowOnMouseHover, v => MainForm.ActivateWindowOnMouseHover = v);
            check(tabPageGeneral, "Check for updates", MainForm.CheckForUpdate, v => MainForm.CheckForUpdate = v);
            check(tabPageGeneral, "Start maximized", MainForm.startMaximized, v => MainForm.startMaximized = v);
            check(tabPageGeneral, "Keep the map window on top", MainForm.KeepMapOnTop, v => MainForm.KeepMapOnTop = v);
            check(tabPageGeneral, "Show the Google Earth button", MainForm.showEarthButton, v => MainForm.showEarthButton = v);
            // The unit is kept as a string, so any value other than "imperial" shows as unchecked.
            // On OK an unchecked box writes "metric", which replaces any other stored unit string.
            check(tabPageGeneral, "Imperial units (miles, feet)", MainForm.LengthUnit == "imperial", v => MainForm.LengthUnit = v ? "imperial" : "metric");

            // Folder paths are edited as free text. Nothing here checks that the folder exists,
            // and the saved text is trimmed.
            text(tabPageFolders, "Images", MainForm.imagesFolder, v => MainForm.imagesFolder = v);
            check(tabPageFolders, "Remember the last images folder", MainForm.UseLastImagesFolder, v => MainForm.UseLastImagesFolder = v);
            text(tabPageFolders, "Favourites", MainForm.favouritesFolder, v => MainForm.favouritesFolder = v);
            check(tabPageFolders, "Remember the last favourites folder", MainForm.UseLastFavouritesFolder, v => MainForm.UseLastFavouritesFolder = v);
            text(tabPageFolders, "Tracks", MainForm.tracksFolder, v => MainForm.tracksFolder = v);
            check(tabPageFolders, "Remember the last tracks folder", MainForm.UseLastTracksFolder, v => MainForm.UseLastTracksFolder = v);

            // The minimum and maximum limit what the spinner accepts. A stored value outside them
            // is shown clamped and is written back clamped on OK.
            number(tabPageMap, "Pushpin size", MainForm.markerSize, 4, 64, v => MainForm.markerSize = (int)v);
            // The double goes through decimal because NumericUpDown works in decimal, and it is
            // converted back on save. With no decimal places set, the spinner steps in whole
            // numbers from 10 to 20.
            number(tabPageMap, "Magnifier zoom", (decimal)MainForm.MapMagnifierZoom, 10, 20, v => MainForm.MapMagnifierZoom = (double)v);
            number(tabPageMap, "Map centre marker size", MainForm.MapCenterMarkerSize, 10, 200, v => MainForm.MapCenterMarkerSize = (int)v);
            number(tabPageMap, "Map centre marker line width", MainForm.MapCenterMarkerLineWidth, 1, 10, v => MainForm.MapCenterMarkerLineWidth = (int)v);
            check(tabPageMap, "Mouse wheel zooms to the mouse position", MainForm.zoomToMouse, v => MainForm.zoomToMouse = v);
            check(tabPageMap, "Zoom to a selection automatically", MainForm.autoZoomToSelection, v => MainForm.autoZoomToSelection = v);
            check(tabPageMap, "Show the scale ruler", MainForm.ShowScaleRuler, v => MainForm.ShowScaleRuler = v);
            check(tabPageMap, "Show the degrees grid", MainForm.ShowDegreesGrid, v => MainForm.ShowDegreesGrid = v);
            check(tabPageMap, "Show the centre of OSM ways", MainForm.ShowOsmCenterOnWays, v => MainForm.ShowOsmCenterOnWays = v);

            check(tabPageRouting, "MapQuest walking routes", MainForm.useRoutingMapQuestPed, v => MainForm.useRoutingMapQuestPed = v);
            check(tabPageRouting, "MapQuest bicycle routes", MainForm.useRoutingMapQuestBic, v => MainForm.useRoutingMapQuestBic = v);
            check(tabPageRouting, "Google walking routes", MainForm.useRoutingGooglePed, v => MainForm.useRoutingGooglePed = v);
            check(tabPageRouting, "Google bicycle routes", MainForm.useRoutingGoogleBic, v => MainForm.useRoutingGoogleBic = v);
            check(tabPageRouting, "Bing walking routes", MainForm.useRoutingBingPed, v => MainForm.useRoutingBingPed = v);
            check(tabPageRouting, "MapQuest fastest car routes", MainForm.useRoutingMapQuestCar, v => MainForm.useRoutingMapQuestCar = v);
            check(tabPageRouting, "MapQuest shortest car routes", MainForm.useRoutingMapQuestCarShortest, v => MainForm.useRoutingMapQuestCarShortest = v);
            check(tabPageRouting, "Google car routes", MainForm.useRoutingGoogleCar, v => MainForm.useRoutingGoogleCar = v);
            check(tabPageRouting, "Bing fastest car routes", MainForm.useRoutingBingCar, v => MainForm.useRoutingBingCar = v);
            check(tabPageRouting, "Bing shortest car routes", MainForm.useRoutingBingCarShortest, v => MainForm.useRoutingBingCarShortest = v);
            check(tabPageRouting, "Zoom to a calculated route", MainForm.autoZoomToRoute, v => MainForm.autoZoomToRoute = v);
            // These three settings belong to the hybrid route tab, not the routing tab above, even
            // though they follow the routing lines.
            check(tabPageHybrid, "Snap waypoints to the route", MainForm.hybridRouteSnapWaypointsToRoute, v => MainForm.hybridRouteSnapWaypointsToRoute = v);
            check(tabPageHybrid, "Snap waypoints to favourites", MainForm.hybridRouteSnapWaypointsToFavourite, v => MainForm.hybridRouteSnapWaypointsToFavourite = v);
            check(tabPageHybrid, "Ask a name for each waypoint", MainForm.hybridRouteAskWaypointName, v => MainForm.hybridRouteAskWaypointName = v);

            check(tabPageTracks, "Retrieve elevations automatically", MainForm.autoRetrieveElevation, v => MainForm.autoRetrieveElevation = v);
            check(tabPageTracks, "Show gradients", MainForm.ShowGradients, v => MainForm.ShowGradients = v);
            check(tabPageTracks, "Show track points", MainForm.ShowTrackpoints, v => MainForm.ShowTrackpoints = v);
            check(tabPageTracks, "Confirm closing with unsaved tracks", MainForm.confirmCloseIfUnsavedData, v => MainForm.confirmCloseIfUnsavedData = v);
            number(tabPageTracks, "Line width", MainForm.PolylineStrokeWidth, 1, 20, v => MainForm.PolylineStrokeWidth = (int)v);
            number(tabPageTracks, "Polygon line width", MainForm.PolygonStrokeWidth, 1, 20, v => MainForm.PolygonStrokeWidth = (int)v);
            // The stored value is an alpha from 0 (clear) to 255 (solid), matching the label's
            // range.
            number(tabPageTracks, "Polygon fill opacity (0-255)", MainForm.PolygonFillTransparency, 0, 255, v => MainForm.PolygonFillTransparency = (int)v);

            check(tabPageFavourites, "Tooltip: category", MainForm.showFavTipCategory, v => MainForm.showFavTipCategory = v);
            check(tabPageFavourites, "Tooltip: address", MainForm.showFavTipAddress, v => MainForm.showFavTipAddress = v);
            check(tabPageFavourites, "Tooltip: description", MainForm.showFavTipDescription, v => MainForm.showFavTipDescription = v);
            check(tabPageFavourites, "Tooltip: elevation", MainForm.showFavTipElevation, v => MainForm.showFavTipElevation = v);
            check(tabPageFavourites, "Tooltip: link", MainForm.showFavTipLink, v => MainForm.showFavTipLink = v);
            check(tabPageFavourites, "Tooltip: location", MainForm.showFavTipLocation, v => MainForm.showFavTipLocation = v);
            check(tabPageFavourites, "Tooltip: labels before the values", MainForm.showInfoLabels, v => MainForm.showInfoLabels = v);
            number(tabPageFavourites, "Picture preview size", MainForm.pictureSize, 50, 1000, v => MainForm.pictureSize = (int)v);

            check(tabPageStreetview, "Streetview window on top", MainForm.StreetviewStartOnTop, v => MainForm.StreetviewStartOnTop = v);
            check(tabPageStreetview, "Map follows the camera", MainForm.StreetviewMapFollowsCamera, v => MainForm.StreetviewMapFollowsCamera = v);
            check(tabPageStreetview, "Show the address", MainForm.StreetviewShowAddress, v => MainForm.StreetviewShowAddress = v);
            check(tabPageStreetview, "Show favourites", MainForm.StreetviewShowFavourites, v => MainForm.StreetviewShowFavourites = v);
            check(tabPageStreetview, "Show the grid", MainForm.StreetviewShowGrid, v => MainForm.StreetviewShowGrid = v);

            // Margins are stored as the typed text in millimetres. This dialog does no number
            // check, so any text is saved as typed, only trimmed.
            text(tabPagePrinting, "Left margin (mm)", MainForm.marginLtxt, v => MainForm.marginLtxt = v);
            text(tabPagePrinting, "Right margin (mm)", MainForm.marginRtxt, v => MainForm.marginRtxt = v);
            text(tabPagePrinting, "Top margin (mm)", MainForm.marginTtxt, v => MainForm.marginTtxt = v);
            text(tabPagePrinting, "Bottom margin (mm)", MainForm.marginBtxt, v => MainForm.marginBtxt = v);
            check(tabPagePrinting, "All margins the same size", MainForm.marginsSameSize, v => MainForm.marginsSameSize = v);

            // ContainsKey and the indexer match the page Name, which is set to "tabPage" plus the
            // tab text, so a caller passes for example "tabPageMap". A null name turns into "",
            // and an unknown name leaves the first tab selected. The indexer is reached only after
            // the key is found.
            if (tabControl1.TabPages.ContainsKey(p_tabName ?? "")) tabControl1.SelectedTab = tabControl1.TabPages[p_tabName];
        }

        // The next free row of a tab page.
        private static int nextTop(TabPage p_page)
        {
            // Rows start 10 pixels from the page top. Each new row goes 4 pixels below the lowest
            // bottom edge on the page. For example, a control ending at 27 puts the next row at
            // 31.
            int top = 10;
            foreach (Control c in p_page.Controls) top = Math.Max(top, c.Bottom + 4);
            return top;
        }

        private void check(TabPage p_page, string p_text, bool p_value, Action<bool> p_save)
        {
            CheckBox chk = new CheckBox();
            chk.AutoSize = true;
            // The position is computed before the box is added, so the new control never counts
            // itself.
            chk.Location = new Point(12, nextTop(p_page));
            chk.Text = p_text;
            chk.Checked = p_value;
            p_page.Controls.Add(chk);
            // The closure keeps the checkbox and reads Checked when OK runs, so it saves what the
            // user left, not p_value.
            saveActions.Add(() => p_save(chk.Checked));
        }

        private void number(TabPage p_page, string p_text, decimal p_value, decimal p_min, decimal p_max, Action<decimal> p_save)
        {
            NumericUpDown spn = new NumericUpDown();
            spn.Minimum = p_min;
            spn.Maximum = p_max;
            // Setting Value outside Minimum and Maximum throws ArgumentOutOfRangeException, so the
            // value is clamped first. For example, a markerSize of 100 shows as 64, and OK then
            // saves 64.
            spn.Value = Math.Max(p_min, Math.Min(p_max, p_value));
            spn.Size = new Size(60, 20);
            // The label takes the spinner's top after this line, so both share a row. nextTop then
            // sees the taller of the two.
            spn.Location = new Point(200, nextTop(p_page));
            p_page.Controls.Add(label(p_text, spn.Top));
            p_page.Controls.Add(spn);
            saveActions.Add(() => p_save(spn.Value));
        }

        private void text(TabPage p_page, string p_text, string p_value, Action<string> p_save)
        {
            TextBox txb = new TextBox();
            // A null value shows as empty, and OK then writes "" back to the field.
            txb.Text = p_value ?? "";
            txb.Size = new Size(280, 20);
            txb.Location = new Point(150, nextTop(p_page));
            p_page.Controls.Add(label(p_text, txb.Top));
            p_page.Controls.Add(txb);
            // Leading and trailing spaces are trimmed, so " C:\Maps " is saved as "C:\Maps".
            saveActions.Add(() => p_save(txb.Text.Trim()));
        }

        private static Label label(string p_text, int p_top)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            // The 3-pixel offset lines the label text up with the text inside the spinner or
            // textbox next to it.
            lbl.Location = new Point(12, p_top + 3);
            lbl.Text = p_text;
            return lbl;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every setting is written, changed or not, in the order the controls were added.
            foreach (Action save in saveActions) save();
            // Setting DialogResult lets a ShowDialog caller see OK before it calls applySettings.
            DialogResult = DialogResult.OK;
            Close();
        }

        private TabControl tabControl1;
        private TabPage tabPageGeneral;
        private TabPage tabPageFolders;
        private TabPage tabPageMap;
        private TabPage tabPageRouting;
        private TabPage tabPageHybrid;
        private TabPage tabPageTracks;
        private TabPage tabPageFavourites;
        private TabPage tabPageStreetview;
        private TabPage tabPagePrinting;
        private RoButton btnOk;
        private RoButton btnCancel;

        /// <summary>
        /// Builds only the tab control, the nine empty pages and the two buttons. The setting rows
        /// are added later by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPageGeneral = new TabPage();
            tabPageFolders = new TabPage();
            tabPageMap = new TabPage();
            tabPageRouting = new TabPage();
            tabPageHybrid = new TabPage();
            tabPageTracks = new TabPage();
            tabPageFavourites = new TabPage();
            tabPageStreetview = new TabPage();
            tabPagePrinting = new TabPage();
            btnOk = new RoButton();
            btnCancel = new RoButton();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1 and its pages, named as the callers ask for them
            // 
            tabControl1.Location = new Point(6, 6);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.Size = new Size(460, 370);
            tabControl1.TabIndex = 0;
            TabPage[] pages = { tabPageGeneral, tabPageFolders, tabPageMap, tabPageRouting, tabPageHybrid, tabPageTracks, tabPageFavourites, tabPageStreetview, tabPagePrinting };
            string[] names = { "General", "Folders", "Map", "Routing", "Hybrid", "Tracks", "Favourites", "Streetview", "Printing" };
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].Name = "tabPage" + names[i];
                pages[i].Text = names[i];
                pages[i].UseVisualStyleBackColor = true;
                tabControl1.TabPages.Add(pages[i]);
            }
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
            btnOk.Location = new Point(150, 384);
            btnOk.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            btnOk.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            btnOk.MouseOverForeColor = Color.White;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(76, 23);
            btnOk.Style = RoButton.Styles.RoundCaps;
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Location = new Point(246, 384);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(76, 23);
            btnCancel.TabIndex = 2;
            btnCancel.TemplateButton = btnOk;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // Preferences
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(472, 414);
            Controls.Add(tabControl1);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Preferences";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
