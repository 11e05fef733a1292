/*
 * Shows a borderless, top-most floating window for one OSM map marker. The title holds the
 * object's type and id, and the body holds the marker's tooltip text. Buttons open the object on
 * the OpenStreetMap website or in the iD editor, or pass the marker to dialogs that save it. The
 * marker constructor stores the marker and a location, builds the controls, then calls fillData,
 * which fills the text and calls setButtonStates. The window has no system border, so dragging the
 * title moves it and dragging the corner picture resizes it; tagWindowLocation keeps its position
 * across hiding and showing.
 */
#region using

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.WindowsForms;

#endregion

namespace ValteLor
{
    /// <summary>
    /// Zobrazí informace o vybraném OSM objektu, nějaké tlačítko na jeho editaci v editoru Id...
    /// </summary>
    public class OsmObjectInfo : Form
    {
        /// <summary>
        /// Set while a mouse button is held on the title label or on the resize picture; both
        /// gestures share this flag and lastMouseLocation.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Grab point from MouseDown, in the pressed control's client coordinates; it is not
        /// updated while dragging.
        /// </summary>
        private Point lastMouseLocation;
        private IContainer components;
        private PictureBox pxbResize;
        public  Label      lblInfo;
        private QuaneLio.RoButton          btnEditWithId;
        private QuaneLio.RoButton          btnShowInOsmWeb;
        private QuaneLio.RoPanel           pnlForm;
        private Label                        lblTitle;
        private Panel                        pnlLblInfo;
        private QuaneLio.RoButton          btnSaveAsFav;
        private OpenFileDialog               openFileDialog1;
        private QuaneLio.RoButton          btnRelationToTrack;
        private QuaneLio.RoButton          btnSaveWay;
        private testForms.RoSwitch           chkKeepOnTop;

        /// <summary>
        /// With this constructor marker stays null, so setButtonStates returns at once and leaves
        /// the buttons as the designer set them.
        /// </summary>
        public OsmObjectInfo()
        {
            InitializeComponent();
            setButtonStates();
        }

        public OsmObjectInfo(Point p_location, OsmMarker p_marker)
        {
            marker        = p_marker;
            // Set before InitializeComponent and again from tagWindowLocation in the Shown
            // handler; the designer sets StartPosition to Manual.
            Location      = p_location;
            tagWindowLocation = p_location;

            InitializeComponent();
            fillData();
        }

        /// <summary>
        /// Informace o OSM prvku na mapě (node, way, relation).
        /// </summary>
        public OsmMarker marker { get; set; }
        public Point tagWindowLocation { get; set; }

        /// <summary>
        /// Enables only the actions that suit the object type, and only when Program.ProductName
        /// equals the first name checked; any other product disables the three save buttons. A
        /// plain way case leaves the buttons unchanged.
        /// </summary>
        private void setButtonStates()
        {
            if (marker == null) return;
            if (velmelix.Program.ProductName == "Velmelix")
            {
                switch (marker.OsmFeature.ObjectType)
                {
                    case ObjectTypes.way:
                        break;
                    case ObjectTypes.node:
                        btnSaveAsFav.Enabled = true;
                        btnSaveWay.Enabled = false;
                        btnRelationToTrack.Enabled = false;
                        break;
                    case ObjectTypes.way_line:
                        btnSaveAsFav.Enabled = true;
                        btnSaveWay.Enabled = true;
                        btnRelationToTrack.Enabled = false;
                        break;
                    case ObjectTypes.way_area:
                        btnSaveAsFav.Enabled = true;
                        btnSaveWay.Enabled = true;
                        btnRelationToTrack.Enabled = false;
                        break;
                    case ObjectTypes.relation:
                        btnSaveAsFav.Enabled = false;
                        btnSaveWay.Enabled = false;
                        btnRelationToTrack.Enabled = true;
                        break;
                }
            }
            else
            {
                btnSaveAsFav.Enabled = false;
                btnSaveWay.Enabled = false;
                btnRelationToTrack.Enabled = false;
            }

        }

        /// <summary>
        /// Naplní titul a text informacemi.
        /// </summary>
        public void fillData()
        {
            // Example: a node with id 123 gives the title "node 123", using the enum member's
            // name.
            lblTitle.Text             = marker.OsmFeature.ObjectType + " " + marker.OsmFeature.Id;
            lblInfo.Text              = marker.ToolTipText;

            setButtonStates();
        }

        private void PxbResizeMouseDown(object sender, MouseEventArgs e)
        {
            mouseDown         = true;
            lastMouseLocation = e.Location;
        }

        /// <summary>
        /// The picture is anchored to the bottom-right corner, so it moves with the edge it
        /// resizes. Example: grabbing at (10,10) and moving to (15,12) adds 5 to the width and 2 to
        /// the height. This puts the picture back under the pointer, which is why the grab point
        /// never needs updating; MinimumSize limits shrinking.
        /// </summary>
        private void PxbResizeMouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                Width  = (Width - lastMouseLocation.X) + e.X;
                Height = (Height - lastMouseLocation.Y) + e.Y;
                Refresh();
            }
        }

        private void PxbResizeMouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            Refresh();
        }

        private void editWithID(object sender, EventArgs e)
        {
            // The zoom is at least 19; a map zoom of 15 becomes "19", and a map zoom of 20 is
            // kept.
            string zoom    = Math.Max(19d, velmelix.MainForm.MainMapZoom).ToString();
            string lat     = velmelix.general.MakeWebStringFromDouble(marker.Position.Lat);
            string lon     = velmelix.general.MakeWebStringFromDouble(marker.Position.Lng);
            string loc     = zoom + "/" + lat + "/" + lon;
            string objId   = "";
            // All three way variants map to "way", and relation maps to "rel". An unmatched type
            // leaves objId empty, giving a parameter like "=123".
            switch (marker.OsmFeature.ObjectType.ToString())
            {
                case "node":
                    objId = "node";
                    break;
                case "way":
                case "way_line":
                case "way_area":
                    objId = "way";
                    break;
                case "relation":
                    objId = "rel";
                    break;
            }
            // The query already starts with the editor parameter, so the object is appended with
            // "&".
            string s       = "&" + objId + "=" + marker.OsmFeature.Id;
            // A top-most form would stay above the browser window being opened.
            TopMost               = false;
            Process.Start("https://www.openstreetmap.org/edit?editor=id" + s + "#map=" + loc);
        }

        private void showInWeb(object sender, EventArgs e)
        {
            string zoom    = Math.Max(19d, velmelix.MainForm.MainMapZoom).ToString();
            string lat     = velmelix.general.MakeWebStringFromDouble(marker.Position.Lat);
            string lon     = velmelix.general.MakeWebStringFromDouble(marker.Position.Lng);
            string loc     = zoom + "/" + lat + "/" + lon;
            string objId   = "";
            switch (marker.OsmFeature.ObjectType.ToString())
            {
                case "node":
                    objId = "node";
                    break;
                case "way":
                case "way_line":
                case "way_area":
                    objId = "way";
                    break;
                case "relation":
                    objId = "rel";
                    break;
            }
            // This URL has no query yet, so the object parameter starts with "?".
            string s       = "?" + objId + "=" + marker.OsmFeature.Id;
            TopMost             = false;
            Process.Start("https://www.openstreetmap.org/" + s + "#map=" + loc);
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown          = true;
            lastMouseLocation  = e.Location;
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Shifts the form by how far the pointer moved from its grab point. Example:
                // grabbing at (10,5) and moving to (14,8) moves the form by (4,3), so the label
                // stays under the pointer.
                Location = new Point((Location.X - lastMouseLocation.X) + e.X, (Location.Y - lastMouseLocation.Y) + e.Y);
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void btnSaveAsFav_Click(object sender, EventArgs e)
        {
            velmelix.editFavourite _dlg = new velmelix.editFavourite(marker.Position, marker.Name, marker.OsmFeature.GetAddress(), marker.ToolTipText);
            _dlg.ShowDialog();
        }

        private void OsmObjectInfo_ResizeEnd(object sender, EventArgs e)
        {
            tagWindowLocation = Location;
        }

        private void OsmObjectInfo_Shown(object sender, EventArgs e)
        {
            // Restores the remembered position, replacing wherever the form would otherwise
            // appear.
            Location = tagWindowLocation;
            // In this product, the controls are anchored to the top while the form shrinks to 283
            // pixels, so they keep their designer positions. Controls placed at or below y 283,
            // such as the three save buttons, then lie outside the form.
            if (velmelix.Program.ProductName == "Osmate")
            {
                pnlLblInfo.Anchor  = AnchorStyles.Top | AnchorStyles.Left;
                chkKeepOnTop.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btnShowInOsmWeb.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btnEditWithId.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btnSaveAsFav.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btnSaveWay.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                btnRelationToTrack.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                // The designer minimum height is 327, so the minimum must drop before Size can go
                // down to 283.
                MinimumSize = new Size(224, 283);
                Size = new Size(224, 283);

                // Bottom anchors return only after the shrink, so later resizes move the buttons
                // with the bottom edge instead of shifting them during the shrink.
                pnlLblInfo.Anchor  = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                chkKeepOnTop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnShowInOsmWeb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnEditWithId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnSaveAsFav.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnSaveWay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnRelationToTrack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                MinimumSize = new Size(224, 200);
            }
            BringToFront();
        }

        private void OsmObjectInfo_VisibleChanged(object sender, EventArgs e)
        {
            // Saving the position on hide lets the next Shown put the window back where it was.
            if (!Visible)
            {
                tagWindowLocation = Location;
            }
        }

        private void OsmObjectInfo_MouseHover(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void btnRelationToTrack_Click(object sender, EventArgs e)
        {
            glueRelationWays _dlg = new glueRelationWays(marker);
            _dlg.ShowDialog();
        }

        private void btnSaveWay_Click(object sender, EventArgs e)
        {
            SaveOsmWays _dlg = new SaveOsmWays(marker);
            _dlg.ShowDialog();
        }

        private void chkKeepOnTop_Click(object sender, EventArgs e)
        {
            // The switch starts checked, matching the designer's TopMost of true.
            TopMost = chkKeepOnTop.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and nests them in pnlForm, which fills the form. Sets a 224 by 378
        /// client size with a 224 by 327 minimum, no border or control box, and TopMost. Wires the
        /// drag, resize, button and form-event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OsmObjectInfo));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlForm = new QuaneLio.RoPanel();
            this.chkKeepOnTop = new testForms.RoSwitch();
            this.btnSaveWay = new QuaneLio.RoButton();
            this.btnRelationToTrack = new QuaneLio.RoButton();
            this.btnSaveAsFav = new QuaneLio.RoButton();
            this.pnlLblInfo = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnEditWithId = new QuaneLio.RoButton();
            this.btnShowInOsmWeb = new QuaneLio.RoButton();
            this.pxbResize = new System.Windows.Forms.PictureBox();
            this.pnlForm.SuspendLayout();
            this.pnlLblInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbResize)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pnlForm
            // 
            this.pnlForm.BackColor = System.Drawing.SystemColors.Control;
            this.pnlForm.BorderColor = System.Drawing.Color.Silver;
            this.pnlForm.BorderPenStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlForm.BorderWidth = 3;
            this.pnlForm.Controls.Add(this.chkKeepOnTop);
            this.pnlForm.Controls.Add(this.btnSaveWay);
            this.pnlForm.Controls.Add(this.btnRelationToTrack);
            this.pnlForm.Controls.Add(this.btnSaveAsFav);
            this.pnlForm.Controls.Add(this.pnlLblInfo);
            this.pnlForm.Controls.Add(this.lblTitle);
            this.pnlForm.Controls.Add(this.btnEditWithId);
            this.pnlForm.Controls.Add(this.btnShowInOsmWeb);
            this.pnlForm.Controls.Add(this.pxbResize);
            this.pnlForm.CornerRadius = 0;
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForm.GraphPath = null;
            this.pnlForm.Location = new System.Drawing.Point(0, 0);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(224, 378);
            this.pnlForm.Style = QuaneLio.RoPanel.Styles.Rectangle;
            this.pnlForm.TabIndex = 4;
            this.pnlForm.Titlebar = false;
            this.pnlForm.TitlebarBackgroundColor = System.Drawing.Color.Empty;
            this.pnlForm.TitlebarHeight = 24;
            this.pnlForm.TitlebarLineColor = System.Drawing.Color.Gray;
            this.pnlForm.TitlebarLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pnlForm.TitlebarLineWidth = 1;
            this.pnlForm.TitlebarText = "";
            // 
            // chkKeepOnTop
            // 
            this.chkKeepOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkKeepOnTop.BackColor = System.Drawing.SystemColors.Control;
            this.chkKeepOnTop.Checked = true;
            this.chkKeepOnTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKeepOnTop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkKeepOnTop.IrisColor = System.Drawing.Color.DarkSlateGray;
            this.chkKeepOnTop.IrisWidth = 1;
            this.chkKeepOnTop.KeyholeBorderColor = System.Drawing.Color.Black;
            this.chkKeepOnTop.KeyholeBorderWidth = 1;
            this.chkKeepOnTop.KeyholeColor = System.Drawing.Color.White;
            this.chkKeepOnTop.KeyholeGap = 1;
            this.chkKeepOnTop.LampColorOffCenter = System.Drawing.Color.DimGray;
            this.chkKeepOnTop.LampColorOffOutside = System.Drawing.Color.DimGray;
            this.chkKeepOnTop.LampColorOnCenter = System.Drawing.Color.LawnGreen;
            this.chkKeepOnTop.LampColorOnOutside = System.Drawing.Color.LawnGreen;
            this.chkKeepOnTop.Location = new System.Drawing.Point(36, 198);
            this.chkKeepOnTop.MouseOverBorderColor = System.Drawing.Color.Gray;
            this.chkKeepOnTop.Name = "chkKeepOnTop";
            this.chkKeepOnTop.Size = new System.Drawing.Size(140, 18);
            this.chkKeepOnTop.SlideRatio = 0.7D;
            this.chkKeepOnTop.Style = testForms.RoSwitch.Styles.SwitchHorizontal;
            this.chkKeepOnTop.SwitchBorderColor = System.Drawing.Color.Maroon;
            this.chkKeepOnTop.SwitchBorderWidth = 0;
            this.chkKeepOnTop.TabIndex = 126;
            this.chkKeepOnTop.TemplateSwitch = null;
            this.chkKeepOnTop.Text = "Keep window on top";
            this.chkKeepOnTop.UseVisualStyleBackColor = false;
            this.chkKeepOnTop.Click += new System.EventHandler(this.chkKeepOnTop_Click);
            // 
            // btnSaveWay
            // 
            this.btnSaveWay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveWay.AutoSizeFont = false;
            this.btnSaveWay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveWay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveWay.BackImageScale = 100F;
            this.btnSaveWay.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSaveWay.BorderWidth = 2;
            this.btnSaveWay.CornerRadius = 8;
            this.btnSaveWay.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveWay.FocussedBorderColor = System.Drawing.Color.DarkOrange;
            this.btnSaveWay.FocussedBorderWidth = 2;
            this.btnSaveWay.ForeColor = System.Drawing.Color.White;
            this.btnSaveWay.Location = new System.Drawing.Point(19, 314);
            this.btnSaveWay.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveWay.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSaveWay.MouseOverBorderWidth = 2;
            this.btnSaveWay.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSaveWay.Name = "btnSaveWay";
            this.btnSaveWay.Size = new System.Drawing.Size(167, 25);
            this.btnSaveWay.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSaveWay.TabIndex = 5;
            this.btnSaveWay.TemplateButton = null;
            this.btnSaveWay.Text = "Save way";
            this.btnSaveWay.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSaveWay.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSaveWay.Transparency = 255;
            this.btnSaveWay.UseVisualStyleBackColor = false;
            this.btnSaveWay.Click += new System.EventHandler(this.btnSaveWay_Click);
            // 
            // btnRelationToTrack
            // 
            this.btnRelationToTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRelationToTrack.AutoSizeFont = false;
            this.btnRelationToTrack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRelationToTrack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRelationToTrack.BackImageScale = 100F;
            this.btnRelationToTrack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnRelationToTrack.BorderWidth = 2;
            this.btnRelationToTrack.CornerRadius = 8;
            this.btnRelationToTrack.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRelationToTrack.FocussedBorderColor = System.Drawing.Color.DarkOrange;
            this.btnRelationToTrack.FocussedBorderWidth = 2;
            this.btnRelationToTrack.ForeColor = System.Drawing.Color.White;
            this.btnRelationToTrack.Location = new System.Drawing.Point(19, 345);
            this.btnRelationToTrack.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnRelationToTrack.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnRelationToTrack.MouseOverBorderWidth = 2;
            this.btnRelationToTrack.MouseOverForeColor = System.Drawing.Color.White;
            this.btnRelationToTrack.Name = "btnRelationToTrack";
            this.btnRelationToTrack.Size = new System.Drawing.Size(167, 25);
            this.btnRelationToTrack.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnRelationToTrack.TabIndex = 4;
            this.btnRelationToTrack.TemplateButton = null;
            this.btnRelationToTrack.Text = "Save relation ways";
            this.btnRelationToTrack.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnRelationToTrack.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnRelationToTrack.Transparency = 255;
            this.btnRelationToTrack.UseVisualStyleBackColor = false;
            this.btnRelationToTrack.Click += new System.EventHandler(this.btnRelationToTrack_Click);
            // 
            // btnSaveAsFav
            // 
            this.btnSaveAsFav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveAsFav.AutoSizeFont = false;
            this.btnSaveAsFav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveAsFav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveAsFav.BackImageScale = 100F;
            this.btnSaveAsFav.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnSaveAsFav.BorderWidth = 2;
            this.btnSaveAsFav.CornerRadius = 8;
            this.btnSaveAsFav.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveAsFav.FocussedBorderColor = System.Drawing.Color.DarkOrange;
            this.btnSaveAsFav.FocussedBorderWidth = 2;
            this.btnSaveAsFav.ForeColor = System.Drawing.Color.White;
            this.btnSaveAsFav.Location = new System.Drawing.Point(18, 283);
            this.btnSaveAsFav.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnSaveAsFav.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSaveAsFav.MouseOverBorderWidth = 2;
            this.btnSaveAsFav.MouseOverForeColor = System.Drawing.Color.White;
            this.btnSaveAsFav.Name = "btnSaveAsFav";
            this.btnSaveAsFav.Size = new System.Drawing.Size(167, 25);
            this.btnSaveAsFav.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnSaveAsFav.TabIndex = 3;
            this.btnSaveAsFav.TemplateButton = null;
            this.btnSaveAsFav.Text = "Save as favourite";
            this.btnSaveAsFav.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnSaveAsFav.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnSaveAsFav.Transparency = 255;
            this.btnSaveAsFav.UseVisualStyleBackColor = false;
            this.btnSaveAsFav.Click += new System.EventHandler(this.btnSaveAsFav_Click);
            // 
            // pnlLblInfo
            // 
            this.pnlLblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLblInfo.AutoScroll = true;
            this.pnlLblInfo.AutoScrollMargin = new System.Drawing.Size(16, 16);
            this.pnlLblInfo.BackColor = System.Drawing.Color.White;
            this.pnlLblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLblInfo.Controls.Add(this.lblInfo);
            this.pnlLblInfo.Location = new System.Drawing.Point(5, 27);
            this.pnlLblInfo.Name = "pnlLblInfo";
            this.pnlLblInfo.Size = new System.Drawing.Size(214, 165);
            this.pnlLblInfo.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.White;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 15);
            this.lblInfo.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(216, 22);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "...";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseUp);
            // 
            // btnEditWithId
            // 
            this.btnEditWithId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditWithId.AutoSizeFont = false;
            this.btnEditWithId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEditWithId.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditWithId.BackImageScale = 100F;
            this.btnEditWithId.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnEditWithId.BorderWidth = 2;
            this.btnEditWithId.CornerRadius = 8;
            this.btnEditWithId.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEditWithId.FocussedBorderColor = System.Drawing.Color.DarkOrange;
            this.btnEditWithId.FocussedBorderWidth = 2;
            this.btnEditWithId.ForeColor = System.Drawing.Color.White;
            this.btnEditWithId.Location = new System.Drawing.Point(18, 252);
            this.btnEditWithId.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnEditWithId.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnEditWithId.MouseOverBorderWidth = 2;
            this.btnEditWithId.MouseOverForeColor = System.Drawing.Color.White;
            this.btnEditWithId.Name = "btnEditWithId";
            this.btnEditWithId.Size = new System.Drawing.Size(167, 25);
            this.btnEditWithId.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnEditWithId.TabIndex = 2;
            this.btnEditWithId.TemplateButton = null;
            this.btnEditWithId.Text = "Edit with iD";
            this.btnEditWithId.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnEditWithId.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnEditWithId.Transparency = 255;
            this.btnEditWithId.UseVisualStyleBackColor = false;
            this.btnEditWithId.Click += new System.EventHandler(this.editWithID);
            // 
            // btnShowInOsmWeb
            // 
            this.btnShowInOsmWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowInOsmWeb.AutoSizeFont = false;
            this.btnShowInOsmWeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnShowInOsmWeb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShowInOsmWeb.BackImageScale = 100F;
            this.btnShowInOsmWeb.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
            this.btnShowInOsmWeb.BorderWidth = 2;
            this.btnShowInOsmWeb.CornerRadius = 8;
            this.btnShowInOsmWeb.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnShowInOsmWeb.FocussedBorderColor = System.Drawing.Color.DarkOrange;
            this.btnShowInOsmWeb.FocussedBorderWidth = 2;
            this.btnShowInOsmWeb.ForeColor = System.Drawing.Color.White;
            this.btnShowInOsmWeb.Location = new System.Drawing.Point(18, 221);
            this.btnShowInOsmWeb.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
            this.btnShowInOsmWeb.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnShowInOsmWeb.MouseOverBorderWidth = 2;
            this.btnShowInOsmWeb.MouseOverForeColor = System.Drawing.Color.White;
            this.btnShowInOsmWeb.Name = "btnShowInOsmWeb";
            this.btnShowInOsmWeb.Size = new System.Drawing.Size(167, 25);
            this.btnShowInOsmWeb.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnShowInOsmWeb.TabIndex = 1;
            this.btnShowInOsmWeb.TemplateButton = null;
            this.btnShowInOsmWeb.Text = "Show in OSM website";
            this.btnShowInOsmWeb.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnShowInOsmWeb.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnShowInOsmWeb.Transparency = 255;
            this.btnShowInOsmWeb.UseVisualStyleBackColor = false;
            this.btnShowInOsmWeb.Click += new System.EventHandler(this.showInWeb);
            // 
            // pxbResize
            // 
            this.pxbResize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pxbResize.BackColor = System.Drawing.SystemColors.Control;
            this.pxbResize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pxbResize.BackgroundImage")));
            this.pxbResize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pxbResize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pxbResize.Location = new System.Drawing.Point(192, 346);
            this.pxbResize.Name = "pxbResize";
            this.pxbResize.Size = new System.Drawing.Size(28, 28);
            this.pxbResize.TabIndex = 1;
            this.pxbResize.TabStop = false;
            this.pxbResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PxbResizeMouseDown);
            this.pxbResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PxbResizeMouseMove);
            this.pxbResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PxbResizeMouseUp);
            // 
            // OsmObjectInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(224, 378);
            this.ControlBox = false;
            this.Controls.Add(this.pnlForm);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(224, 327);
            this.Name = "OsmObjectInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Object info";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.OsmObjectInfo_Shown);
            this.ResizeEnd += new System.EventHandler(this.OsmObjectInfo_ResizeEnd);
            this.VisibleChanged += new System.EventHandler(this.OsmObjectInfo_VisibleChanged);
            this.MouseHover += new System.EventHandler(this.OsmObjectInfo_MouseHover);
            this.pnlForm.ResumeLayout(false);
            this.pnlLblInfo.ResumeLayout(false);
            this.pnlLblInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxbResize)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
