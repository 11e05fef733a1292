/*
 * Builds a window for filtering the OSM node and way markers held in the two static marker
 * overlays on MainForm by tag. At construction it reads every marker's tags from both overlays
 * into de-duplicated lists of tags, keys and values. FilterOsmObjects then walks the same overlays
 * and sets every marker's visibility by whether it carries an exact key and value pair. Because
 * both steps read MainForm's overlays directly, the lists reflect the markers present when the
 * form was created, not later changes.
 */
using GMap.NET;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace velmelix
{
    /// <summary>
    /// Form to filter the visibility of the OSM node and way markers by their OSM tags.
    /// </summary>
    public class FilterOsmMarkers : Form
    {
        /// <summary>
        /// Container released by Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private QuaneLio.RoButton btnRemoveFilters;
        /// <summary>
        /// Arrow button tied to txbV1 through ArrowHostTextBox; abtnK1 is tied to txbK1 the same
        /// way.
        /// </summary>
        private QuaneLio.ArrowButton abtnV1;
        private TextBox txbV1;
        private QuaneLio.ArrowButton abtnK1;
        private TextBox txbK1;
        private Label lblKey1;
        private Label lblValue1;

        /// <summary>
        /// Contains all OSM tags of the current selection of markers
        /// </summary>
        List<ValteLor.OsmTag> tagsInSelection = new List<ValteLor.OsmTag>();

        /// <summary>
        /// Contains all OSM keys of the current selection of markers
        /// </summary>
        List<string> keysInSelection = new List<string>();

        /// <summary>
        /// Contains all OSM values of the current selection of markers
        /// </summary>
        List<string> valuesInSelection = new List<string>();

        #region Construction

        /// <summary>
        /// Creates an instance of this class and fills the lists of tags, keys and values
        /// </summary>
        public FilterOsmMarkers()
        {
            InitializeComponent();
            fillAllLists();
        }
        #endregion

        #region Managing tags and lists

        /// <summary>
        /// Creates three lists with all unique tags, keys and values of the selected markers
        /// </summary>
        private void fillAllLists()
        {
            // Nodes and ways are gathered into one list, so a tag used by both kinds of marker
            // appears once after the Distinct calls below.
            foreach (ValteLor.OsmMarker osmMarker in MainForm.ovlOsmNodes.Markers)
            {
                foreach (ValteLor.OsmTag osmTag in osmMarker.OsmFeature.Tags)
                {
                    tagsInSelection.Add(osmTag);
                }
            }
            foreach (ValteLor.OsmMarker osmMarker in MainForm.ovlOsmWays.Markers)
            {
                foreach (ValteLor.OsmTag osmTag in osmMarker.OsmFeature.Tags)
                {
                    tagsInSelection.Add(osmTag);
                }
            }
            // Tags are de-duplicated first; keys and values are then de-duplicated separately, so
            // a key such as "amenity" appears once even if it pairs with several values.
            tagsInSelection = tagsInSelection.Distinct().ToList();
            keysInSelection = tagsInSelection.Select(x => x.K).Distinct().ToList();
            valuesInSelection = tagsInSelection.Select(x => x.V).Distinct().ToList();
        }
        /// <summary>
        /// Finds all markers with given key and value and toggles their visibility
        /// </summary>
        /// <param name="p_key">OSM key to search</param>
        /// <param name="p_value">OSM value to search</param>
        /// <param name="p_searchNodes">True to include OSM nodes with the given combination of key and value</param>
        /// <param name="p_searchWays">True to include OSM ways with the given combination of key and value</param>
        /// <param name="p_include">If true, show all markers with the given combination of key and value.
        ///If false, hide all markers with the given combination of key and value</param>
        public void FilterOsmObjects(string p_key, string p_value, bool p_searchNodes, bool p_searchWays, bool p_include)
        {
            // An overlay whose flag is false is left entirely untouched, keeping whatever
            // visibility earlier calls gave it.
            if (p_searchNodes)
            {
                foreach (ValteLor.OsmMarker osmMarker in MainForm.ovlOsmNodes.Markers)
                {
                    // Once set, found stays true; later tags on the same marker cannot reset it,
                    // and matching needs exact, case-sensitive equality of both key and value.
                    bool found = false;
                    foreach (ValteLor.OsmTag osmTag in osmMarker.OsmFeature.Tags)
                    {
                        if (osmTag.K == p_key && osmTag.V == p_value)
                        {
                            found = true;
                        }
                    }
                    // Every marker in a searched overlay is assigned, not only matches. With
                    // p_include true, a marker tagged amenity=cafe becomes visible when filtering
                    // for amenity=cafe and every other marker is hidden; with p_include false the
                    // result is inverted, so the filter replaces rather than combines with any
                    // previous one.
                    if (found)
                    {
                        osmMarker.IsVisible = p_include;
                    }
                    else
                    {
                        osmMarker.IsVisible = !p_include;
                    }
                }
            }
            if (p_searchWays)
            {
                foreach (ValteLor.OsmMarker osmMarker in MainForm.ovlOsmWays.Markers)
                {
                    bool found = false;
                    foreach (ValteLor.OsmTag osmTag in osmMarker.OsmFeature.Tags)
                    {
                        if (osmTag.K == p_key && osmTag.V == p_value)
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        osmMarker.IsVisible = p_include;
                    }
                    else
                    {
                        osmMarker.IsVisible = !p_include;
                    }
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Clean up all used resources
        /// </summary>
        /// <param name="disposing">True if resources to be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when called from a finalizer, where managed components
            // must not be touched; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the form
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterOsmMarkers));
            this.btnRemoveFilters = new QuaneLio.RoButton();
            this.abtnV1 = new QuaneLio.ArrowButton();
            this.txbV1 = new TextBox();
            this.abtnK1 = new QuaneLio.ArrowButton();
            this.txbK1 = new TextBox();
            this.lblKey1 = new Label();
            this.lblValue1 = new Label();
            this.SuspendLayout();
            //
            // btnRemoveFilters
            //
            this.btnRemoveFilters.AutoSizeFont = false;
            this.btnRemoveFilters.BackColor = Color.FromArgb(130, 160, 180);
            this.btnRemoveFilters.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnRemoveFilters.BackImageScale = 100F;
            this.btnRemoveFilters.BorderColor = Color.FromArgb(80, 100, 120);
            this.btnRemoveFilters.BorderWidth = 2;
            this.btnRemoveFilters.CornerRadius = 8;
            this.btnRemoveFilters.FocussedBackColor = Color.FromArgb(130, 160, 180);
            this.btnRemoveFilters.FocussedBorderColor = Color.Silver;
            this.btnRemoveFilters.FocussedBorderWidth = 2;
            this.btnRemoveFilters.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveFilters.ForeColor = Color.White;
            this.btnRemoveFilters.Location = new Point(63, 30);
            this.btnRemoveFilters.MouseOverBackColor = Color.FromArgb(100, 120, 160);
            this.btnRemoveFilters.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            this.btnRemoveFilters.MouseOverBorderWidth = 2;
            this.btnRemoveFilters.MouseOverForeColor = Color.White;
            this.btnRemoveFilters.Name = "btnRemoveFilters";
            this.btnRemoveFilters.Size = new Size(117, 23);
            this.btnRemoveFilters.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnRemoveFilters.TabIndex = 8;
            this.btnRemoveFilters.TemplateButton = null;
            this.btnRemoveFilters.Text = "Remove all filters";
            this.btnRemoveFilters.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnRemoveFilters.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnRemoveFilters.Transparency = 255;
            this.btnRemoveFilters.UseVisualStyleBackColor = false;
            //
            // abtnV1
            //
            this.abtnV1.ArrowHostTextBox = this.txbV1;
            this.abtnV1.ArrowMenuIsVisible = false;
            this.abtnV1.BackColor = Color.White;
            this.abtnV1.BackgroundImage = ((Image)(resources.GetObject("abtnV1.BackgroundImage")));
            this.abtnV1.BackgroundImageLayout = ImageLayout.Stretch;
            this.abtnV1.FlatAppearance.BorderColor = Color.Gray;
            this.abtnV1.FlatAppearance.BorderSize = 0;
            this.abtnV1.FlatStyle = FlatStyle.Flat;
            this.abtnV1.Location = new Point(470, 228);
            this.abtnV1.Name = "abtnV1";
            this.abtnV1.Size = new Size(18, 18);
            this.abtnV1.TabIndex = 95;
            this.abtnV1.UseVisualStyleBackColor = false;
            //
            // txbV1
            //
            this.txbV1.Location = new Point(357, 227);
            this.txbV1.Name = "txbV1";
            this.txbV1.Size = new Size(132, 20);
            this.txbV1.TabIndex = 92;
            //
            // abtnK1
            //
            this.abtnK1.ArrowHostTextBox = this.txbK1;
            this.abtnK1.ArrowMenuIsVisible = false;
            this.abtnK1.BackColor = Color.White;
            this.abtnK1.BackgroundImage = ((Image)(resources.GetObject("abtnK1.BackgroundImage")));
            this.abtnK1.BackgroundImageLayout = ImageLayout.Stretch;
            this.abtnK1.FlatAppearance.BorderColor = Color.Gray;
            this.abtnK1.FlatAppearance.BorderSize = 0;
            this.abtnK1.FlatStyle = FlatStyle.Flat;
            this.abtnK1.Location = new Point(470, 205);
            this.abtnK1.Name = "abtnK1";
            this.abtnK1.Size = new Size(18, 18);
            this.abtnK1.TabIndex = 96;
            this.abtnK1.UseVisualStyleBackColor = false;
            //
            // txbK1
            //
            this.txbK1.Location = new Point(357, 204);
            this.txbK1.Name = "txbK1";
            this.txbK1.Size = new Size(132, 20);
            this.txbK1.TabIndex = 91;
            //
            // lblKey1
            //
            this.lblKey1.AutoSize = true;
            this.lblKey1.Location = new Point(329, 208);
            this.lblKey1.Name = "lblKey1";
            this.lblKey1.Size = new Size(25, 13);
            this.lblKey1.TabIndex = 93;
            this.lblKey1.Text = "Key";
            this.lblKey1.Visible = false;
            //
            // lblValue1
            //
            this.lblValue1.Location = new Point(311, 228);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new Size(45, 19);
            this.lblValue1.TabIndex = 94;
            this.lblValue1.Text = "Feature";
            this.lblValue1.TextAlign = ContentAlignment.TopRight;
            //
            // FilterOsmMarkers
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.abtnV1);
            this.Controls.Add(this.abtnK1);
            this.Controls.Add(this.txbK1);
            this.Controls.Add(this.lblKey1);
            this.Controls.Add(this.txbV1);
            this.Controls.Add(this.lblValue1);
            this.Controls.Add(this.btnRemoveFilters);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FilterOsmMarkers";
            this.Text = "Filter visibility of OSM markers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
