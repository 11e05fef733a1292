/*
 * Lets the user pick one track from the shared MainForm.TrackList, edit its name, description and
 * stroke color, and thin out its points. MainForm.workTrackIndex selects the track that every
 * handler reads and writes, and most handlers first check IsEditable. Painting, optimizing,
 * elevation and draw-mode work is handed to trackDlg as string commands. After "optimizeTrack",
 * points whose status is "i" count as dropped, and SaveOptimized removes them from the track. The
 * initializing flag mutes the combo's selection handler while UpdateCmbTracks rebuilds the list.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.MapProviders;
using ValteLor;

using System;
using System.Security.Cryptography;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.SQLite;

namespace velmelix
{
    public partial class TrackEdit : Form
    {
        /// <summary>
        /// Receives every string command through Invoke; it is not assigned in this class, so the
        /// owner must set it before any handler that reaches an Invoke call runs.
        /// </summary>
        public dlgDoAnything trackDlg;
        /// <summary>
        /// Point count of the work track before optimizing; compared with nrOfResultPoints to
        /// decide the label text and whether Reset is enabled.
        /// </summary>
        private int nrOfPoints;
        /// <summary>
        /// Count of points not marked "i" after the last optimize or reset.
        /// </summary>
        private int nrOfResultPoints;
        /// <summary>
        /// Scratch values written by bearing: deltaX holds the longitude difference and deltaY the
        /// latitude difference.
        /// </summary>
        private double deltaX;
        private double deltaY;
        /// <summary>
        /// Starts true so selection changes made while the form and list are being built are
        /// ignored by cmbTracks_SelectedIndexChanged.
        /// </summary>
        private bool initializing = true;

        public TrackEdit()
        {
            InitializeComponent();
            // A negative index with tracks present falls back to the first track, so
            // UpdateCmbTracks can select it.
            if (MainForm.TrackList.Count > 0 && MainForm.workTrackIndex < 0)
            {
                MainForm.workTrackIndex = 0;
            }
            UpdateCmbTracks();
            setControlStates();

            // With an empty track list UpdateCmbTracks clears the label and returns early; both
            // counters are still 0, so this call shows "0 points".
            reportOptimalizationResult();
        }

        /// <summary>
        /// Reset is enabled only when the counts differ, e.g. 1200 before and 850 after optimizing;
        /// the gradients switch is shown only while trackpoints are shown.
        /// </summary>
        private void setControlStates()
        {
            chkShowTrackpoints.Checked = MainForm.ShowTrackpoints;
            chkShowGradients.Visible = chkShowTrackpoints.Checked;
            if (nrOfResultPoints == nrOfPoints)
            {
                btnReset.Enabled = false;
            }
            else
            {
                btnReset.Enabled = true;
            }
            // This check runs after the Reset decision, so an empty list disables Reset too; the
            // non-empty branch leaves Reset as decided above.
            if (cmbTracks.Items.Count == 0)
            {
                btnUpdateElevation.Enabled = false;
                btnInvert.Enabled = false;
                chkShowGradients.Enabled = false;
                btnOptimize.Enabled = false;
                btnSaveOptimized.Enabled = false;
                btnReset.Enabled = false;
                txbTrackName.Enabled = false;
                txbDescription.Enabled = false;
            }
            else
            {
                btnUpdateElevation.Enabled = true;
                btnInvert.Enabled = true;
                chkShowGradients.Enabled = true;
                btnOptimize.Enabled = true;
                btnSaveOptimized.Enabled = true;
                txbTrackName.Enabled = true;
                txbDescription.Enabled = true;
            }
        }

        /// <summary>
        /// False when there are no tracks, the work index is past the end, or the combo is empty;
        /// callers use it to skip indexing TrackList.
        /// </summary>
        public bool IsEditable()
        {
            if (MainForm.TrackList.Count == 0 || MainForm.workTrackIndex> MainForm.TrackList.Count -1 || cmbTracks.Items.Count ==0)
            {
                return false;
            }
            else
            { 
                return true;
            }
        }

        /// <summary>
        /// Fills the combo with track names in list order, so a combo index equals the TrackList
        /// index of the same track.
        /// </summary>
        public void UpdateCmbTracks()
        {
            initializing = true;
            cmbTracks.Items.Clear();

            if (MainForm.TrackList.Count == 0)
            {
                txbTrackName.Text = "";
                txbDescription.Text = "";
                pxbColor.BackColor = Color.White;
                lblTrackpointCount.Text = "";
                return;
            }
            else
            {
                foreach (Track track in MainForm.TrackList)
                {
                    cmbTracks.Items.Add(track.Name);
                }
                // An index past the end falls back to the first track.
                if (MainForm.workTrackIndex > MainForm.TrackList.Count - 1)
                {
                    MainForm.workTrackIndex = 0;
                }

                int c = cmbTracks.Items.Count;
                if (c > 0 && c > MainForm.workTrackIndex && MainForm.workTrackIndex >= 0)
                {
                    cmbTracks.SelectedIndex = MainForm.workTrackIndex;
                    // Both counters get the current point count, so the label shows a single count
                    // and Reset stays disabled until the next optimize.
                    nrOfPoints = MainForm.TrackList[MainForm.workTrackIndex].TrackPoints.Count;
                    nrOfResultPoints = nrOfPoints;
                    txbTrackName.Text = MainForm.TrackList[MainForm.workTrackIndex].Name;
                    txbDescription.Text = MainForm.TrackList[MainForm.workTrackIndex].Description;
                    pxbColor.BackColor = MainForm.TrackList[MainForm.workTrackIndex].Stroke.Color;
                }
                cmbTracks.Refresh();
            }
            reportOptimalizationResult();

            chkShowGradients.Checked = MainForm.ShowGradients;
            initializing = false;
            setControlStates();
        }

        private void btnRefreshTrackMenu_Click(object sender, EventArgs e)
        {
            UpdateCmbTracks();
        }

        public void setSelectedIndex(int p_index)
        {
            if (p_index < cmbTracks.Items.Count)
            {
                cmbTracks.SelectedIndex = p_index;
            }
        }

        /// <summary>
        /// Ignored while the list is being rebuilt; otherwise the chosen position becomes the work
        /// track and the fields are refilled.
        /// </summary>
        private void cmbTracks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(initializing || cmbTracks.Items.Count==0)
            {
                return;
            }
            if (cmbTracks.SelectedIndex < 0)
            {
                return;
            }
            else
            {
                MainForm.workTrackIndex = cmbTracks.SelectedIndex;
                UpdatePropertiesPanelActiveTrack(MainForm.TrackList[MainForm.workTrackIndex]);
                txbTrackName.Text = MainForm.TrackList[MainForm.workTrackIndex].Name;
                txbDescription.Text = MainForm.TrackList[MainForm.workTrackIndex].Description;
                pxbColor.BackColor = MainForm.TrackList[MainForm.workTrackIndex].Stroke.Color;
                pxbColor.Refresh();
                // The name is set before the box gets focus, so TxbTrackNameTextChanged sees it
                // unfocused and does not write it back as a rename.
                txbTrackName.Focus();
            }
        }

        /// <summary>
        /// Makes p_track the work track through its Index, which must match its position in
        /// TrackList, then rebuilds the combo and fills the fields. UpdateCmbTracks sets
        /// nrOfResultPoints from the track at the new index.
        /// </summary>
        public void UpdatePropertiesPanelActiveTrack(Track p_track)
        {

            if ( !IsEditable() || p_track == null || p_track.TrackPoints == null)
            {
                return;
            }

            MainForm.workTrackIndex = p_track.Index;
            UpdateCmbTracks();
            txbTrackName.Text = p_track.Name;
            txbDescription.Text = p_track.Description;
            pxbColor.BackColor = p_track.Stroke.Color;
            nrOfPoints = p_track.TrackPoints.Count;
            reportOptimalizationResult();


            int c = cmbTracks.Items.Count;
            // Reselects the track and sends "accentuate" only when the index fits inside the
            // rebuilt combo.
            if (c > 0 && (c > MainForm.workTrackIndex) && (MainForm.workTrackIndex >= 0) && (MainForm.workTrackIndex < cmbTracks.Items.Count) && (p_track.Index < cmbTracks.Items.Count))
            {
                cmbTracks.SelectedIndex = MainForm.workTrackIndex;
                if(MainForm.TrackList[MainForm.workTrackIndex] !=null)
                {
                    trackDlg.Invoke("accentuate");
                }
            }
            setControlStates();
        }

        private void TxbTrackNameTextChanged(object sender, EventArgs e)
        {
            if(!IsEditable())
            {
                return;
            }

            // Only typing in the focused box renames; programmatic fills happen while it is
            // unfocused. The combo item at the same index is replaced so the list shows the new
            // name.
            if(txbTrackName.Focused)
            {
                if (MainForm.TrackList.Count > 0 && MainForm.workTrackIndex < 0)
                {
                    MainForm.workTrackIndex = 0;
                }
                MainForm.TrackList[MainForm.workTrackIndex].Name = txbTrackName.Text;
                cmbTracks.Items[MainForm.workTrackIndex] = txbTrackName.Text;
            }
        }

        private void TxbDescriptionTextChanged(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }

            // Runs on every change, including fills from the work track, which write back the same
            // text.
            MainForm.TrackList[MainForm.workTrackIndex].Description = txbDescription.Text;
        }

        private void pxbColor_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }

            // Opens the picker modally and takes its NewFinalColor; the track gets a new 4-pixel
            // pen, its Index is reset to its combo position, and "paintTrack" redraws it.
            Color oldColor = pxbColor.BackColor;
            RoColourPicker cp = new RoColourPicker(oldColor, true, MainForm.showTips);
            cp.ShowDialog();
            pxbColor.BackColor = cp.NewFinalColor;
            MainForm.workTrackIndex = cmbTracks.SelectedIndex;
            MainForm.TrackList[MainForm.workTrackIndex].Stroke = new Pen(new SolidBrush(pxbColor.BackColor), 4);
            MainForm.TrackList[MainForm.workTrackIndex].Index = MainForm.workTrackIndex;
            trackDlg.Invoke("paintTrack");
            return;
        }

        private void btnSaveOptimized_Click(object sender, EventArgs e)
        {
            SaveOptimized();
        }

        /// <summary>
        /// Keeps only points whose status is not "i" in a new list that replaces the track's
        /// points. Example: 1200 points with 350 marked "i" leaves 850, and the label reads "850
        /// points".
        /// </summary>
        public void SaveOptimized()
        {

            if (!IsEditable())
            {
                return;
            }

            List<TrackPoint> resultPoints = new List<TrackPoint>();
            // Repeats the range check so the index used below is inside TrackList.
            if (MainForm.TrackList.Count == 0 || MainForm.workTrackIndex >= MainForm.TrackList.Count)
            {
                return;
            }
            foreach (TrackPoint p in MainForm.TrackList[MainForm.workTrackIndex].TrackPoints)
            {
                if (p.status != "i")
                {
                    resultPoints.Add(p);
                }
            }
            MainForm.TrackList[MainForm.workTrackIndex].TrackPoints = resultPoints;
            nrOfPoints = resultPoints.Count;
            nrOfResultPoints = nrOfPoints;
            reportOptimalizationResult();
            setControlStates();
            trackDlg.Invoke("paintOptimized");
        }

        private void btnUpdateElevation_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            trackDlg.Invoke("elevationUpdate");
        }

        private void UpDownMaxDistance_ValueChanged(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Stores the distance and reruns the optimizer at once, then changes the spinner step:
            // above 500 it is 100, 101 to 500 gives 50, 11 to 50 gives 10, and 10 or less gives 1;
            // 51 to 100 keeps the last step.
            MainForm.maxDistance = (double)UpDownMaxDistance.Value;
            btnOptimize_Click(null, null);

            if (UpDownMaxDistance.Value > 500)
            {
                UpDownMaxDistance.Increment = 100;
            }
            if (UpDownMaxDistance.Value <= 500 && UpDownMaxDistance.Value > 100)
            {
                UpDownMaxDistance.Increment = 50;
            }
            if (UpDownMaxDistance.Value <= 50 && UpDownMaxDistance.Value > 10)
            {
                UpDownMaxDistance.Increment = 10;
            }
            if (UpDownMaxDistance.Value <= 10)
            {
                UpDownMaxDistance.Increment = 1;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }

            // Setting every point to "e" means countResultPoints counts them all, so the counts
            // match again and Reset turns off.
            foreach (TrackPoint p in MainForm.TrackList[MainForm.workTrackIndex].TrackPoints)
            {
                p.status = "e";
            }
            nrOfResultPoints = countResultPoints();
            reportOptimalizationResult();

            setControlStates();
            trackDlg.Invoke("paintOptimized");
        }

        private void btnOptimize_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Pushes both thresholds to MainForm before "optimizeTrack", then counts the points
            // not marked "i"; e.g. 1200 before and 850 after shows "1200 -> 850  points".
            MainForm.maxDistance = (double)UpDownMaxDistance.Value;
            MainForm.maxDeviation = (double)UpDownSmooth.Value;
            trackDlg.Invoke("optimizeTrack");
            nrOfResultPoints = countResultPoints();
            reportOptimalizationResult();
            setControlStates();
        }

        private void UpDownSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Reruns the optimizer, then sets the step. The checks overlap: a value of 2.00 first
            // gets 0.5, then the second check sets 0.2, so only values above 2 keep 0.5; 0.4 or
            // less gives 0.1.
            MainForm.maxDeviation = (double)UpDownSmooth.Value;
            btnOptimize_Click(null, null);

            if (UpDownSmooth.Value > 1.9M)
            {
                UpDownSmooth.Increment = 0.5M;
            }
            if (UpDownSmooth.Value <= 2M && UpDownSmooth.Value > 0.4M)
            {
                UpDownSmooth.Increment = 0.20M;
            }
            if (UpDownSmooth.Value <= 0.4M)
            {
                UpDownSmooth.Increment = 0.1M;
            }
        }

        private void reportOptimalizationResult()
        {
            if (nrOfResultPoints == nrOfPoints)
            {
                lblTrackpointCount.Text = nrOfPoints.ToString() + " points";
            }
            else
            {
                lblTrackpointCount.Text = nrOfPoints.ToString() + " -> " + nrOfResultPoints.ToString() + "  points";
            }
        }

        /// <summary>
        /// Returns atan(deltaLng / deltaLat) in radians; when either difference is zero it returns
        /// 0, so movement straight along one axis also gives 0.
        /// </summary>
        private double bearing(PointLatLng p_fromPoint, PointLatLng p_toPoint)
        {
            if (p_fromPoint.Lat == p_toPoint.Lat)
            {
                deltaY = 0;
            }
            else
            {
                deltaY = p_toPoint.Lat - p_fromPoint.Lat;
            }

            if (p_fromPoint.Lng == p_toPoint.Lng)
            {
                deltaX = 0;
            }
            else
            {
                deltaX = p_toPoint.Lng - p_fromPoint.Lng;
            }

            if (deltaX == 0 || deltaY == 0)
            {
                return (0);
            }
            else
            {
                return (Math.Atan(deltaX / deltaY));
            }
        }

        /// <summary>
        /// Counts the work track's points whose status is not "i".
        /// </summary>
        private int countResultPoints()
        {
            int counter = 0;
            foreach (TrackPoint p in MainForm.TrackList[MainForm.workTrackIndex].TrackPoints)
            {
                if (p.status != "i")
                {
                    counter = counter + 1;
                }
            }
            return (counter);
        }

        private void btnCloseCurvePanel_Click(object sender, EventArgs e)
        {
            // "stopDrawMode" is sent only when a track is editable; the form closes in both cases.
            if (IsEditable())
            {
                trackDlg.Invoke("stopDrawMode");
            }
            this.Close();
        }

        private void btnNewTrack_Click(object sender, EventArgs e)
        {
            // Rebuilds the combo after "startDrawMode" so the list reflects the current TrackList.
            trackDlg.Invoke("startDrawMode");
            UpdateCmbTracks();
        }

        private void btnInvert_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Replaces the points with the list from geoTools.invertTrackPointsList;
            // UpdateCmbTracks then resets both counters to the new count.
            List<TrackPoint> invertedTrack = geoTools.invertTrackPointsList(MainForm.TrackList[MainForm.workTrackIndex].TrackPoints);
            MainForm.TrackList[MainForm.workTrackIndex].TrackPoints = invertedTrack;
            trackDlg.Invoke("paintOptimized");
            UpdateCmbTracks();
        }

        private void txbTrackName_MouseLeave(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Leaving the name box commits the optimization, so points marked "i" are removed at
            // that moment.
            SaveOptimized();
        }

        private void txbDescription_MouseLeave(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Same commit as for the name box, triggered on leaving the description box.
            SaveOptimized();
        }

        private void roButton1_Click(object sender, EventArgs e)
        {

        }

        private void chkShowGradients_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }
            // Copies the switch state to MainForm before "ShowGradients" so the receiver can read
            // it.
            MainForm.ShowGradients = chkShowGradients.Checked;

            trackDlg.Invoke("ShowGradients");
        }

        private void chkShowTrackpoints_Click(object sender, EventArgs e)
        {
            if (!IsEditable())
            {
                return;
            }

            MainForm.ShowTrackpoints = chkShowTrackpoints.Checked;

            trackDlg.Invoke("ShowTrackpoints");
            // setControlStates re-reads MainForm.ShowTrackpoints and shows or hides the gradients
            // switch to match.
            setControlStates();
        }
    }
}
