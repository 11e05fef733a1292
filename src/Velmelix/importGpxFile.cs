/*
 * Lets the user pick a GPX file, lists each track or route element in it as a checked grid row,
 * previews them on a map, and appends the checked ones to MainForm.TrackList on import. The
 * constructor either opens the file picker at once or stores the path, and the Shown handler then
 * lists it. listContents loads the XML and calls loadOneGpxTrackOrRoute per element, which uses
 * makeTrackpointList for the points. Grid row i, tracksInFile[i] and the route Tag "i" all refer
 * to the same track, and grid and map clicks both restyle through showSelectedTrack.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace velmelix
{
    public partial class importGpxFile : Form
    {
        #region fields

        /// <summary>
        /// Overlay with id "ro" holding one route per listed track; BtnSelectFileClick zooms to
        /// this id.
        /// </summary>
        private GMapOverlay ovlRoutesPreview;
        /// <summary>
        /// Shared strokes that showSelectedTrack assigns: red for checked tracks, blue for
        /// unchecked ones, both 4 wide.
        /// </summary>
        private Pen penActive;
        private Pen penInactive;
        private XmlElement root;
        private XmlNodeList trkNodes;
        /// <summary>
        /// Binds the prefix "sp" to the root element's namespace, so every XPath query here uses
        /// "sp:" and only matches elements in that namespace.
        /// </summary>
        private XmlNamespaceManager mgr;

        public XmlReaderSettings XmlSettings = new XmlReaderSettings();
        private string dec_sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Non-empty only when the constructor received a path; the Shown handler lists the file
        /// only in that case.
        /// </summary>
        private string startTrackFile = "";
        /// <summary>
        /// Element names searched for: a curve type "trk" selects "trk" elements and their "trkpt"
        /// points, "rte" selects "rte" and "rtept".
        /// </summary>
        private string rte_trk = "";
        private string rte_trk_pt = "";
        /// <summary>
        /// Position i matches grid row i and the Tag string "i" of the route drawn for it.
        /// </summary>
        private List<Track> tracksInFile = new List<Track>();
        private List<ValteLor.GeoRoute> currentRoutes = new List<ValteLor.GeoRoute>();
        private GMapMarker kop = new GMarkerGoogle(PointLatLng.Empty, GMarkerGoogleType.green_small);
        private GMapMarker staart = new GMarkerGoogle(PointLatLng.Empty, GMarkerGoogleType.red_dot);
        private string sequenceType = "";
        /// <summary>
        /// Stays true until the Shown handler has listed the file, so checkbox values set while
        /// rows are filled do not trigger DgvRTCellValueChanged.
        /// </summary>
        private bool initializing = true;
        private XmlDocument doc = new XmlDocument();

        #endregion


        #region constructor

        public importGpxFile(string p_gpxFile, string p_curveType)
        {
            InitializeComponent();

            rte_trk = p_curveType;
            rte_trk_pt = p_curveType + "pt";
            sequenceType = p_curveType;

            ovlRoutesPreview = new GMapOverlay("ro");
            gMapControlPreview.Overlays.Add(ovlRoutesPreview);
            gMapControlPreview.MapProvider = GMap.NET.MapProviders.GMapProviders.OpenStreetMap;
            gMapControlPreview.DragButton = MouseButtons.Left;

            penActive = new Pen(Color.Red, 4);
            penInactive = new Pen(Color.Blue, 4);

            // With no path the file picker opens during construction, before the form is shown;
            // with a path, listing waits for the Shown event.
            if (p_gpxFile == string.Empty)
            {
                dgvRT.Rows.Clear();
                BtnSelectFileClick(null, null);
            }
            else
            {
                clearEverything();

                // with option "Last tracks folder"
                startTrackFile = p_gpxFile;

                // now in txbGpxFile
                txbGpxFile.Text = p_gpxFile;
            }

            MainForm.setEmptyMapBackground(ref gMapControlPreview);
        }
        #endregion


        #region methods

        /// <summary>
        /// Resets the overlay, grid and track list together so row numbers and list positions
        /// restart from zero in step.
        /// </summary>
        private void clearEverything()
        {
            ovlRoutesPreview.Routes.Clear();
            dgvRT.Rows.Clear();
            gMapControlPreview.Invalidate();
            currentRoutes.Clear();
            tracksInFile.Clear();
        }

        private void listContents(string p_inputFile)
        {
            // A missing file just empties the grid and returns with no message.
            if (!File.Exists(p_inputFile))
            {
                dgvRT.Rows.Clear();
                dgvRT.Refresh();
                return;
            }

            try
            {
                doc.Load(p_inputFile);

                // XmlElement
                root = doc.DocumentElement;   // root is gpx, child is trk , grandchild is trkseg, grandgrandchild is trkpt

                // Create an XmlNamespaceManager for resolving
                // namespaces.
                mgr = new XmlNamespaceManager(doc.NameTable);
                mgr.AddNamespace("sp", root.NamespaceURI);
            }
            catch (Exception ex)
            {
                // On a load or parse error the message is shown and grid and list are emptied;
                // root and mgr keep whatever they held before.
                ValteLor.infoBox.Display("Error in file: " + ex.Message);
                dgvRT.Rows.Clear();
                tracksInFile.Clear();
                return;
            }

            // XmlNodeList
            trkNodes = root.SelectNodes(".//sp:" + rte_trk, mgr);
            // selects trkpt or rtept

            dgvRT.Rows.Clear();
            // Cleared together with the grid so that each new row index equals the next
            // tracksInFile position.
            tracksInFile.Clear();

            if (trkNodes == null)
            {
                return;
            }

            // Elements are added in document order, one grid row and one route each.
            foreach (XmlNode trk in trkNodes)
            {
                loadOneGpxTrackOrRoute(trk);
            }

            if (dgvRT.Rows.Count == 0)
            {
                return;
            }

            // Fits the preview to the routes only when at least one row was added.
            gMapControlPreview.ZoomAndCenterRoutes(null);
        }

        /// <summary>
        /// Builds one Track from a track or route element, adds its grid row and preview route, and
        /// returns it; the default colour is replaced by an extensions colour element when one
        /// exists.
        /// </summary>
        public Track loadOneGpxTrackOrRoute(XmlNode p_track)
        {
            Track myNewTrack;
            string trackName = "";
            string trackDescription = "";
            string cor = general.makeHtmlFromColor(MainForm.DefaultTrackColor, true);

            // check on name of route / track
            XmlNode xnName = p_track.SelectSingleNode(".//sp:name", mgr);
            // The query searches all descendants, so the first name element in document order is
            // taken.
            if (xnName != null)
            {
                trackName = general.CleanText(xnName.InnerText, "");
            }

            // check on description of route / track
            XmlNode xnDescription = p_track.SelectSingleNode(".//sp:desc", mgr);
            if (xnDescription != null)
            {
                trackDescription = general.CleanText(xnDescription.InnerText, "");
            }

            // check on color of route / track
            
            XmlNode xnColor = p_track.SelectSingleNode(".//sp:extensions//sp:color", mgr);

            if (xnColor != null)
            {
                cor = xnColor.InnerText;
            }

            // load all trkpt of the route / track

            // XmlNodeList
            XmlNodeList trackpoints = p_track.SelectNodes(".//sp:" + rte_trk_pt, mgr);

            if (trackpoints == null)
            {
                // These early returns give an empty Track that is neither listed in the grid nor
                // added to tracksInFile.
                return new Track(new List<PointLatLng>(), "");
            }

            // create a list with all the trackpoints in this track / route
            List<TrackPoint> tpList = new List<TrackPoint>(makeTrackpointList(trackpoints));
            
            // The row is added before reading Count, so the new row's index is Count - 1; for the
            // third track Count is 3 and the row, Index and Tag are 2.
            dgvRT.Rows.Add(new DataGridViewRow());
            int rowIndex = dgvRT.Rows.Count;

            if (rowIndex == 0)
            {
                return new Track(new List<PointLatLng>(), "");
            }

            // Checking the row raises CellValueChanged; if it reaches showSelectedTrack, that
            // returns at its range check because this track is only added to tracksInFile below.
            dgvRT.Rows[rowIndex - 1].Cells["colCheckbox"].Value = true;
            dgvRT.Rows[rowIndex - 1].Cells["colRT"].Value = trackName;

            myNewTrack = new Track(tpList, trackName, trackDescription);
            myNewTrack.Index = rowIndex - 1;
            // Read back as an integer by GMapControlPreviewMouseUp to find the grid row of a
            // clicked route.
            myNewTrack.Tag = (rowIndex-1).ToString();
            // The file colour is used only until the first toggle, when showSelectedTrack replaces
            // it with the red or blue pen.
            myNewTrack.Stroke = new Pen(general.makeColorFromHTML(cor, Color.Red), 4);

            tracksInFile.Add(myNewTrack);
            ovlRoutesPreview.Routes.Add(myNewTrack);

            return myNewTrack;
        }

        private List<TrackPoint> makeTrackpointList(XmlNodeList p_trackpoints)
        {
            // Declared outside the loop, so a point lacking ele, hdop, vdop, speed or time keeps
            // the previous point's value; the first point starts at 0 or "".
            double lat = 0;
            double lon = 0;
            double ele = 0;
            double hdop = 0;
            double vdop = 0;
            string time = "";
            double speed = 0;
            List<TrackPoint> newList = new List<TrackPoint>();
            TrackPoint newTP;

            foreach (XmlNode xnTrkPt in p_trackpoints)
            {
                // check on position attributes
                string inString = xnTrkPt.Attributes["lat", mgr.DefaultNamespace].Value;
                if (inString != null)
                {
                    lat = general.MakeDoubleFromWebString(inString);
                }

                inString = xnTrkPt.Attributes["lon", mgr.DefaultNamespace].Value;
                if (inString != null)
                {
                    lon = general.MakeDoubleFromWebString(inString);
                }

                // check on elevation
                XmlNode xnCheckNode = xnTrkPt.SelectSingleNode(".//sp:ele", mgr);
                if (xnCheckNode != null)
                {
                    ele = general.MakeDoubleFromWebString(xnCheckNode.InnerText);
                }

                //check on horizontal dop
                xnCheckNode = xnTrkPt.SelectSingleNode(".//sp:hdop", mgr);
                if (xnCheckNode != null)
                {
                    hdop = general.MakeDoubleFromWebString(xnCheckNode.InnerText);
                }

                // check on vertical dop
                xnCheckNode = xnTrkPt.SelectSingleNode(".//sp:vdop", mgr);
                if (xnCheckNode != null)
                {
                    vdop = general.MakeDoubleFromWebString(xnCheckNode.InnerText);
                }

                // check on speed
                xnCheckNode = xnTrkPt.SelectSingleNode(".//sp:speed", mgr);
                if (xnCheckNode != null)
                {
                    speed = general.MakeDoubleFromWebString(xnCheckNode.InnerText);
                }

                // check on time
                xnCheckNode = xnTrkPt.SelectSingleNode(".//sp:time", mgr);
                if (xnCheckNode != null)
                {
                    time = xnCheckNode.InnerText;
                }

                // create trackpoint
                newTP = new TrackPoint();
                newTP.Position = new PointLatLng(lat, lon);
                newTP.elevation = ele;
                newTP.hdop = hdop;
                newTP.vdop = vdop;
                newTP.speed = speed;
                newTP.time = time;

                newList.Add(newTP);
            }

            return newList;
        }

        /// <summary>
        /// Clears the dialog before prompting, so cancelling leaves an empty list; an empty
        /// returned path lists nothing.
        /// </summary>
        private void BtnSelectFileClick(object sender, EventArgs e)
        {
            clearEverything();
            txbGpxFile.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");

            if (txbGpxFile.Text != string.Empty)
            {
                listContents(txbGpxFile.Text);
                gMapControlPreview.ZoomAndCenterRoutes("ro");
            }
        }
       
        /// <summary>
        /// Restyles the route of one row: removes it from the overlay and adds it back at the end
        /// of the route collection with the red or blue pen.
        /// </summary>
        private void showSelectedTrack(int p_dgvRowNr, bool p_checked)
        {
            // Guards against header rows and rows whose track is not yet in tracksInFile.
            if (p_dgvRowNr < 0 || p_dgvRowNr >= tracksInFile.Count)
            {
                return;
            }

            int aantal = ovlRoutesPreview.Routes.Count;
            
            if (aantal == 0)
            {
                return;
            }

            // remove
            if ((tracksInFile[p_dgvRowNr] != null) && (p_dgvRowNr < aantal))
            {
                ovlRoutesPreview.Routes.Remove(tracksInFile[p_dgvRowNr]);
            }

            Pen penToPick;

            // make new colored routes
            if (p_checked)
            {
                penToPick = penActive;
            }
            else
            {
                penToPick = penInactive;
            }
            tracksInFile[p_dgvRowNr].Stroke = penToPick;
            ovlRoutesPreview.Routes.Add(tracksInFile[p_dgvRowNr]);
        }

        #endregion


        #region form events

        /// <summary>
        /// Listing happens here rather than in the constructor; clearing initializing afterwards
        /// lets later checkbox changes restyle routes.
        /// </summary>
        private void LoadGpxFileShown(object sender, EventArgs e)
        {
            if (startTrackFile != string.Empty)
            {
                listContents(txbGpxFile.Text);
            }

            initializing = false;
        }

        private void DgvRTCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Moving focus off the grid after a click in the checkbox column ends the cell edit,
            // so the new value is committed and CellValueChanged fires.
            if (e.ColumnIndex == 0)
            {
                gMapControlPreview.Focus();
            }
        }
        
        private void DgvRTCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }

            // Convert.ToBoolean accepts both the true set at load and the 0 or 1 set by the select
            // buttons.
            showSelectedTrack(e.RowIndex, Convert.ToBoolean(dgvRT.Rows[e.RowIndex].Cells["colCheckbox"].Value));
        }
        
        private void GMapControlPreviewMouseUp(object sender, MouseEventArgs e)
        {
            int matches = ovlRoutesPreview.Routes.Count;

            if (matches == 0)
            {
                return;
            }

            // Walks backwards because toggleSelected moves the route at index m to the end of the
            // collection; the moved route then sits above m and is not visited again, while lower
            // indexes are unchanged.
            for (int m = matches - 1; m >= 0; m--)
            {
                if (ovlRoutesPreview.Routes[m].IsMouseOver)
                {
                    int index = Convert.ToInt32(ovlRoutesPreview.Routes[m].Tag);
                    if (index > -1)
                    {
                        toggleSelected(index);

                    }
                }
            }
        }

        /// <summary>
        /// Flips the checkbox of one row and restyles its route, scrolling the row into view first
        /// when it is off screen.
        /// </summary>
        private void toggleSelected(int p_index)
        {
            if (!dgvRT.Rows[p_index].Displayed)
            {
                dgvRT.FirstDisplayedScrollingRowIndex = p_index;
            }

            if (Convert.ToBoolean(dgvRT.Rows[p_index].Cells["colCheckbox"].Value))
            {
                dgvRT.Rows[p_index].Cells["colCheckbox"].Value = 0;
                showSelectedTrack(p_index, false);
            }
            else
            {
                dgvRT.Rows[p_index].Cells["colCheckbox"].Value = 1;
                showSelectedTrack(p_index, true);
            }
        }

        /// <summary>
        /// Sets every row to 1, which Convert.ToBoolean reads as checked, and paints every route
        /// red.
        /// </summary>
        private void BtnSelectAllClick(object sender, EventArgs e)
        {
            int aantal = dgvRT.Rows.Count;
            
            for (int i = 0; i < aantal; i++)
            {
                dgvRT.Rows[i].Cells["colCheckbox"].Value = 1;
                showSelectedTrack(i, true);
            }
        }

        /// <summary>
        /// Sets every row to 0 and paints every route blue.
        /// </summary>
        private void BtnSelectNoneClick(object sender, EventArgs e)
        {
            int aantal = dgvRT.Rows.Count;
            
            for (int i = 0; i < aantal; i++)
            {
                dgvRT.Rows[i].Cells["colCheckbox"].Value = 0;
                showSelectedTrack(i, false);
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            doc = null;
            Close();
        }

        /// <summary>
        /// Appends checked tracks to MainForm.TrackList, giving each the next list index; e.g. with
        /// 5 tracks already loaded and rows 0 and 2 checked, they get indexes 5 and 6, and
        /// workTrackIndex becomes 6.
        /// </summary>
        private void BtnLoadClick(object sender, EventArgs e)
        {
            int aantal = dgvRT.Rows.Count;
            int aantalRoutesInTracklist = MainForm.TrackList.Count;

            for (int i = 0; i < aantal; i++)
            {
                if (Convert.ToBoolean(dgvRT.Rows[i].Cells["colCheckbox"].Value))
                {
                    // The grid index set at load is replaced by the track's position in
                    // MainForm.TrackList, and every point gets the same trackIndex.
                    tracksInFile[i].Index = aantalRoutesInTracklist;

                    // get track length
                    tracksInFile[i].Length = geoTools.GetTrackLength(tracksInFile[i], 0);

                    // assign trackIndex to each TrackPoint
                    foreach (TrackPoint tp in tracksInFile[i].TrackPoints)
                    {
                        tp.trackIndex = aantalRoutesInTracklist;
                    }

                    MainForm.TrackList.Add(tracksInFile[i]);
                    aantalRoutesInTracklist++;
                }
            }

            // last added track or route for clearAll button
            if (MainForm.TrackList.Count > 0)
            {
                // Points at the last track in the list, whether or not this import added any.
                MainForm.workTrackIndex = MainForm.TrackList.Count - 1;
            }

            doc = null;
            // Remembers the folder of the imported file only when that option is on and a file was
            // chosen.
            if (MainForm.UseLastTracksFolder && txbGpxFile.Text != string.Empty)
                MainForm.tracksFolder = Path.GetDirectoryName(txbGpxFile.Text);
            
            Close();
        }

        #endregion

        /// <summary>
        /// Keeps the zoom control showing the map's zoom; the map allows 4 to 22 while the
        /// control's range is 5 to 21.
        /// </summary>
        private void gMapControlPreview_OnMapZoomChanged()
        {
            zoomPreview.ZoomValue = gMapControlPreview.Zoom;
        }

        /// <summary>
        /// Mirror of the handler above: control changes set the map zoom.
        /// </summary>
        private void zoomPreview_ZoomChanged(object sender, EventArgs e)
        {
            gMapControlPreview.Zoom = zoomPreview.ZoomValue;
        }
    }
}
