/*
 * Shows a dialog for one OSM marker that lets the user save its way either as a track or as a map
 * object. On Shown it fills the name box from the feature's name, falling back to the marker's
 * Name. It then counts the feature's Nds entries and warns when that count is over
 * maxObjectPointsCount. setButtonState enables the buttons based on three things: whether a name
 * is present, the point count, and whether the feature is an area. The track path adds a new Track
 * to MainForm's list and overlay. The map-object path writes the name and description onto the
 * marker, stores the converted object through mapObjectsManage and reloads the map objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValteLor
{
    using GMap.NET;
    using GMap.NET.WindowsForms;
    using velmelix;

    public partial class SaveOsmWays : Form
    {
        /// <summary>
        /// Supplied by the constructor and read by every handler; the map-object import also
        /// overwrites its Name and Description.
        /// </summary>
        OsmMarker selectedMarker;
        /// <summary>
        /// Stays 0 until Shown assigns it, so any setButtonState call made before that treats the
        /// object as small.
        /// </summary>
        int objectPointsCount;
        /// <summary>
        /// At exactly 2000 points no warning is shown (strict &gt;), but the map-object button is
        /// still disabled (strict &lt;).
        /// </summary>
        int maxObjectPointsCount = 2000;
        public SaveOsmWays(OsmMarker p_marker)
        {
            selectedMarker = p_marker;
            InitializeComponent();
            lblWayInfo.Text = "way id=" + selectedMarker.OsmFeature.Id + " " + selectedMarker.OsmFeature.GetObjectName("");
        }
        void SaveOsmWays_Shown(object sender, EventArgs e)
        {
            // Assigning Text fires TextChanged, which runs setButtonState while objectPointsCount
            // is still 0.
            txbName.Text = selectedMarker.OsmFeature.GetObjectName("");
            if (txbName.Text == "")
            {
                txbName.Text = selectedMarker.Name;
            }
            objectPointsCount = ObjectSize();
            if (objectPointsCount > maxObjectPointsCount)
            {
                infoBox.Display("This object contains " + objectPointsCount.ToString() + " points.\n" +
                    "Big map objects slow down map browsing and make the system less responsive.\n" +
                    "Please save the way as a track and optimize the track in the track edit window,\n" +
                    "until the point count is less than " + maxObjectPointsCount.ToString() + ". Then you can " +
                    "import the track\n" +
                    "as a map object from the map objects menu.");
            }
            // Rerun now that objectPointsCount is known, replacing the state set by the
            // TextChanged call above.
            setButtonState();
        }

        private int ObjectSize()
        {
            return selectedMarker.OsmFeature.Nds.Count;
        }

        private void setButtonState()
        {
            if (txbName.Text == "")
            {
                btnImportAsTrack.Enabled = false;
                btnImportAsMapObjects.Enabled = false;
            }
            else
            {
                btnImportAsTrack.Enabled = true;
                if (objectPointsCount < maxObjectPointsCount)
                {
                    btnImportAsMapObjects.Enabled = true;
                }
                else
                {
                    btnImportAsMapObjects.Enabled = false;
                }
            }
            // Applied last so that an area can never be imported as a track, whatever the name or
            // size.
            if (selectedMarker.OsmFeature.ObjectType == ObjectTypes.way_area)
            {
                btnImportAsTrack.Enabled = false;
            }
        }

        private void makeTrack()
        {
            // Stroke is set after creation, so every imported track is drawn 3 px blue.
            Track newTrack = geoTools.makeTrackFromOsmMarker(selectedMarker, txbName.Text, txbDescription.Text);
            newTrack.Stroke = new Pen(Color.Blue, 3);
            // The track goes both into MainForm's track list and onto the track overlay's routes.
            MainForm.TrackList.Add(newTrack);
            MainForm.ovlTracks.Routes.Add(newTrack);            
        }

        void btnImportAsTrack_Click(object sender, EventArgs e)
        {
            makeTrack();
            MainForm.MapControlTracksDirty = true;
            Toast.Show("Export ready", 2000);
            Close();
        }
        void SaveOsmWays_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void setOverlaysVisibility(bool p_show)
        {
            if (p_show == true)
            {
                MainForm.ovlTracks.IsVisibile = true;
                MainForm.ovlPointsOverTracks.IsVisibile = true;
                MainForm.ovlOsmResults.IsVisibile = false;
                MainForm.ovlOsmNodes.IsVisibile = false;
                MainForm.ovlOsmWays.IsVisibile = false;
                MainForm.ovlOsmRelations.IsVisibile = false;
            }
            else
            {
                MainForm.ovlTracks.IsVisibile = false;
                MainForm.ovlPointsOverTracks.IsVisibile = false;
                MainForm.ovlOsmResults.IsVisibile = true;
                MainForm.ovlOsmNodes.IsVisibile = true;
                MainForm.ovlOsmWays.IsVisibile = true;
                MainForm.ovlOsmRelations.IsVisibile = true;
            }
        }

        private void btnImportAsMapObjects_Click(object sender, EventArgs e)
        {
            MapObject mapObj = new MapObject();
            // Copied onto the marker before conversion because MakeMapObjectFromOsmMarker receives
            // only the marker.
            selectedMarker.Name = txbName.Text;
            selectedMarker.Description = txbDescription.Text;
            mapObj = mapObjectsManage.MakeMapObjectFromOsmMarker(selectedMarker);
            // The stored object takes the Id returned by addObject; LoadMapObjects(false) then
            // reloads the map objects.
            mapObj.Id = mapObjectsManage.addObject(mapObj);
            mapObjectsManage.LoadMapObjects(false);
            Toast.Show("Import ready", 2000);
            Close();
        }

        void txbTrackName_TextChanged(object sender, EventArgs e)
        {
            // Typing re-evaluates the buttons, so clearing the name disables both imports.
            setButtonState();
        }
    }
}
