/*
 * Searches a remote MySQL track table, lists the matching tracks in a grid, draws each track's
 * preview line on a GMap overlay, and on Open downloads the chosen track's GPX file, loads it as a
 * Track and adds it to MainForm.TrackList. The constructor first checks the licensed user and then
 * prepareForm sets up the map and opens the search connection; if either step fails, prepOk is
 * cleared and the Shown handler closes the form. A search builds its SQL in strSelectionString
 * from the str* fragments, binds the result to the grid, and showAllPreviews makes one route per
 * row, named by tr_id. A click on a grid row or on a map route sets rowIndex, fills the right-hand
 * result panel and recolours that route through AccentuateSelectedTrack, which keeps the
 * highlighted route in curRedRoute. Nearly every filter change, and any pan or zoom of the map,
 * runs the search again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Device.Location;
using System.Net;

using MySql.Data;
using MySql.Data.MySqlClient;

using Newtonsoft.Json;
using ValteLor;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.MapProviders;

namespace velmelix
{
	public partial class downloadTrack : Form
	{
        /// <summary>
        /// Shared by every query. openDb, getUserData and prepareForm each assign a new connection
        /// object here, so whichever of them ran last is the one that later searches use.
        /// </summary>
        private MySqlConnection connTracks;
        /// <summary>
        /// Recreated on each search with the SQL text from strSelectionString.
        /// </summary>
        private MySqlDataAdapter daTracks;
        private DataTable dtTrackSelection;

        /// <summary>
        /// Holds one route per search row, each named by its tr_id. Clearing and refilling it on
        /// each search replaces every GeoRoute object in it.
        /// </summary>
        private GMapOverlay ovlTracks;
        /// <summary>
        /// Set by downloadSelectedTrack. BtnOpenClick adds it to the main track list only when it
        /// is non-null.
        /// </summary>
        private Track curTrack;
        private DataTable dtUserData;
        private string curTrackIdString = "";
        private string destinationFilePath;
        /// <summary>
        /// Cleared by the constructor when the user lookup or prepareForm fails. The constructor
        /// cannot close the form itself, so DownloadTrackShown checks this flag and closes it.
        /// </summary>
        private bool prepOk = true;
        /// <summary>
        /// Grid row of the selected track, set by grid clicks and map clicks and read by the
        /// download and Open code. A click on a column header sets it to -1, which showCurrentTrack
        /// and downloadSelectedTrack both reject.
        /// </summary>
        public int rowIndex;

        /// <summary>
        /// The route currently stroked in clrActiveTrack. It is reset to null only by a search that
        /// finds nothing, so after a new search it can still point to a route object from the
        /// previous overlay.
        /// </summary>
        private GeoRoute curRedRoute;
        private Color clrInactiveTrack = Color.Blue;
        private Color clrActiveTrack = Color.Red;
        /// <summary>
        /// Map view saved when chkZoom is checked and restored when it is unchecked.
        /// </summary>
        private double xZoom;
        private PointLatLng xPosition;

        /// <summary>
        /// Map view captured on mouse-down; on mouse-up it is compared with the current view to
        /// tell a click from a pan or zoom.
        /// </summary>
        private PointLatLng mapPosition;
        private double mapZoom;

        /// <summary>
        /// Row index of the track selected on the map.
        /// </summary>
        public string CurTrackIdString
        {
            get { return curTrackIdString; }
            set { curTrackIdString = value; }
        }
        /// <summary>
        /// Path to track in user space
        /// </summary>
        public string DestinationFilePath
        {
            get { return destinationFilePath; }
            set { destinationFilePath = value; }
        }
        /// <summary>
        /// Alias from the user's row, put in the alias box by the Me button. It stays empty when
        /// getUserData succeeds through the editAlias dialog.
        /// </summary>
        private string myAlias = "";
        /// <summary>
        /// Stays true until the constructor completes. While it is true, showCurrentTrack and the
        /// map mouse-up handler do nothing; a failed setup never clears it.
        /// </summary>
        private bool initializing = true;

        #region Initial handling
        //==================================================================Initial handling==================================================
        public downloadTrack()
		{
			// Must run first, because getUserData and prepareForm use the controls it creates.
			InitializeComponent();

            // Replaces the icon set from the designer resources with the executable's own icon.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // The user check comes before the map and connection are prepared, so a blocked or
            // declined user never opens the search connection.
            if (!getUserData())
            {
                prepOk = false;
                return;
            }

            if (!prepareForm())
            {
                prepOk = false;
                return;
            }

            initializing = false;
        }

        /// <summary>
        /// Always builds a fresh connection from uploadTrack.connStr and stores it in connTracks,
        /// replacing whatever was there. Returns true only when Open succeeds; on failure the error
        /// text is shown and false is returned.
        /// </summary>
        private bool openDb()
        {
            bool success = false;
            connTracks = new MySqlConnection(uploadTrack.connStr);
            try
            {
                if (connTracks.State != System.Data.ConnectionState.Open)
                {
                    connTracks.Open();
                }
                success = true;
            }
            catch (Exception ex)
            {
                infoBox.Display("Error connecting to database (dt85): " + ex.Message.ToString());                
            }
            return success;
        }
        /// <summary>
        /// Looks up the users row by the license name and email. With no row, the editAlias dialog
        /// is shown and an OK result counts as success with myAlias left empty. A blocked account,
        /// a failed connection or any exception returns false, which stops the form from being
        /// used.
        /// </summary>
        private bool getUserData()
        {
            string cmdString = "SELECT us_id, us_alias, us_pw, us_blocked FROM users WHERE us_regname LIKE @regName AND us_regemail LIKE @regEmail;";

            // The command keeps this connection object. openDb then puts a different one in
            // connTracks, and Fill opens and closes this one itself.
            connTracks = new MySqlConnection(uploadTrack.connStr);
            MySqlCommand cmd = new MySqlCommand(cmdString, connTracks);
            cmd.Parameters.AddWithValue("@regName", Program.licenseName);
            cmd.Parameters.AddWithValue("@regEmail", Program.licenseEmail);
            MySqlDataAdapter da = new MySqlDataAdapter(cmd);
            dtUserData = new DataTable();

            if (!openDb())
            {
                infoBox.Display("Cannot open database (dt100)");
                return false;
            }

            try
            {
                da.Fill(dtUserData);

                // No registered user matches the license, so the user is offered the alias dialog
                // instead of being refused.
                if (dtUserData == null ||  dtUserData.Rows.Count == 0)
                {
                    editAlias frm = new editAlias();

                    DialogResult res = frm.ShowDialog();

                    if (res == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                // A value of 1 marks the account as blocked. A DBNull here makes Convert.ToInt32
                // throw, and the catch then returns false.
                if (Convert.ToInt32(dtUserData.Rows[0]["us_blocked"]) == 1) 
                {
                    infoBox.Display("This account is blocked", "Account issue"); 
                    return false;
                }
                // When several rows match the LIKE patterns, only the first row's alias is used.
                myAlias = Convert.ToString(dtUserData.Rows[0]["us_alias"]);

                return true;
            }
            catch (Exception ex)
            {
                infoBox.Display("Error upload 115: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets OpenStreetMap as provider, starts one zoom level wider than the main map at the
        /// main map's position, and adds the overlay for previews. It then opens the search
        /// connection, whose user and password are slices of MainForm.jtoken, and switches the unit
        /// labels to miles. Returns true only when that connection is open.
        /// </summary>
        private bool prepareForm()
		{
            bool sucess = false;
            gMapControlPreview.MapProvider = GMapProviders.OpenStreetMap; // set open street map as provider

            gMapControlPreview.Position = MainForm.MainMapPosition;

            // One level lower zoom shows a wider area than the main map. For example, main zoom 12
            // gives 11 here.
            gMapControlPreview.Zoom = MainForm.MainMapZoom - 1;
            gMapControlPreview.DragButton = MouseButtons.Left;

            // The overlay must be in the control's Overlays before routes added to it are drawn.
            ovlTracks = new GMapOverlay();
            gMapControlPreview.Overlays.Add(ovlTracks);

            dtTrackSelection = new DataTable();

            // jtoken must hold at least 98 characters (74 + 24); a shorter one makes Substring
            // throw here, outside the try.
            connTracks = new MySqlConnection("Database=tracks_db;Data Source=db.example;User Id=" + MainForm.jtoken.Substring(40, 16).ToLower() + ";Password=" + MainForm.jtoken.Substring(74, 24));
            try
            {
                connTracks.Open();
                if (connTracks.State == System.Data.ConnectionState.Open)
                {
                    sucess = true;
                }
            }
            catch (System.Exception ex)
            {
                infoBox.Display("Error dn62: " + ex.Message.ToString());
            }

            // Any setting other than "metric" is treated as miles, both here and in strLength and
            // the result panel.
            if (MainForm.LengthUnit != "metric")
            {
                lblUnit.Text = "mi.";              
                lblUnitMax.Text = "mi.";
                lblUnitRes.Text = "mi.";
            }
            return sucess;
        }
		#endregion ========================================================================================================================= 

        #region search
        //=================================================================Search=============================================================
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // Runs the query, binds the result to the grid, hides every column except the track
            // name, reports the count and draws all previews. Any exception during the query
            // returns at once and leaves the grid and map as they were.
            gMapControlPreview.Invalidate();                       
            DataTable dtTracks = new DataTable();

            try
            {
                // The two parameters are added under the same text checks that strName and
                // strAlias use, so the SQL names a parameter only when it has been added. For
                // example, "Bob" is sent as "%Bob%".
                daTracks = new MySqlDataAdapter(strSelectionString(), connTracks);
                if (txbTrackName.Text != string.Empty)
                {
                    daTracks.SelectCommand.Parameters.AddWithValue("@trackText", "%" + txbTrackName.Text.Trim() + "%");
                }
                if (txbAlias.Text != string.Empty)
                {
                    daTracks.SelectCommand.Parameters.AddWithValue("@alias", "%" + txbAlias.Text.Trim() + "%");
                }
                daTracks.Fill(dtTracks);

                // Each search binds a new DataTable, so the grid regenerates its columns and the
                // column settings below must be applied again every time.
                dgvSelectedTracks.DataSource = dtTracks;
            }
            catch
            {
                return;
            }

            // These names must match the columns of trackview. Columns[...] returns null for a
            // missing name, and the property access then throws outside the try.
            dgvSelectedTracks.Columns["us_alias"].Visible = false;
            dgvSelectedTracks.Columns["tr_trackname"].HeaderText = "Track name";
            dgvSelectedTracks.Columns["tr_trackname"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgvSelectedTracks.Columns["tr_id"].Visible = false;
            dgvSelectedTracks.Columns["tr_toplat"].Visible = false;
            dgvSelectedTracks.Columns["tr_bottomlat"].Visible = false;
            dgvSelectedTracks.Columns["tr_leftlon"].Visible = false;
            dgvSelectedTracks.Columns["tr_rightlon"].Visible = false;
            dgvSelectedTracks.Columns["tr_length"].Visible = false;
            dgvSelectedTracks.Columns["tr_description"].Visible = false;

            dgvSelectedTracks.Columns["tr_grade"].Visible = false;
            dgvSelectedTracks.Columns["tr_trans_hiking"].Visible = false;
            dgvSelectedTracks.Columns["tr_trans_bike_road"].Visible = false;
            dgvSelectedTracks.Columns["tr_trans_bike_mountain"].Visible = false;
            dgvSelectedTracks.Columns["tr_trans_car"].Visible = false;
            dgvSelectedTracks.Columns["tr_trans_boat"].Visible = false;
            dgvSelectedTracks.Columns["tr_trans_snow"].Visible = false;
            dgvSelectedTracks.Columns["tr_uploaderid"].Visible = false;
            dgvSelectedTracks.Columns["tr_in_transaction"].Visible = false;
            dgvSelectedTracks.Columns["tr_upload_date"].Visible = false;
            dgvSelectedTracks.Columns["tr_circular"].Visible = false;
            dgvSelectedTracks.Columns["tr_preview"].Visible = false;


            // AllowUserToAddRows is false, so there is no blank new-row entry and this equals the
            // number of rows the query returned.
            int nrOfTracks = dgvSelectedTracks.Rows.Count;
            
            if (nrOfTracks == 0)
            {
                lblNrOfTracks.Text = "no tracks found";
                ovlTracks.Routes.Clear();
                curRedRoute = null;
                gMapControlPreview.Invalidate();
                return;
            }
            if (nrOfTracks == 1)
            {
                lblNrOfTracks.Text = "1 track found";
                // CurrentCell must be a visible cell, so this relies on the third column of the
                // result not being one of those hidden above. Setting it does not raise CellClick,
                // so rowIndex and the result panel are not updated by this.
                dgvSelectedTracks.CurrentCell = dgvSelectedTracks.Rows[0].Cells[2];
            }
            else
            {
                lblNrOfTracks.Text = dgvSelectedTracks.Rows.Count.ToString() + " tracks found";
                dgvSelectedTracks.CurrentCell = dgvSelectedTracks.Rows[0].Cells[2];
            }

            
            if (nrOfTracks > 0)
            {
                dgvSelectedTracks.Refresh();
                // Runs after binding, because showAllPreviews reads the preview strings and ids
                // from the grid cells.
                showAllPreviews();                
            }
        }
        /// <summary>
        /// Clears the overlay, then for each grid row that has both a preview and an id, parses the
        /// preview into a route named by the id and adds it in the inactive colour. A row whose
        /// preview cannot be parsed is skipped after makeRouteFromPointsString reports it;
        /// curRedRoute is not touched here.
        /// </summary>
        private void showAllPreviews()
        {
            ovlTracks.Routes.Clear();
            string curPointsString = "";
            string curTrackId = "";
            GeoRoute curRoute = new GeoRoute("");

            int nrOfTracks = dgvSelectedTracks.Rows.Count;

            for (int i = 0; i < nrOfTracks; i++)
            {
                try
                {
                    if ((dgvSelectedTracks.Rows[i].Cells["tr_preview"].Value != null) && (dgvSelectedTracks.Rows[i].Cells["tr_id"].Value != null))
                    {
                        curPointsString = dgvSelectedTracks.Rows[i].Cells["tr_preview"].Value.ToString();
                        curTrackId = dgvSelectedTracks.Rows[i].Cells["tr_id"].Value.ToString();

                        curRoute = makeRouteFromPointsString(curPointsString, curTrackId);
                        if(curRoute != null)
                        {
                            curRoute.Stroke = new Pen(clrInactiveTrack, 3f); ;
                            // Routes must be hit-test visible, or IsMouseOver stays false in
                            // GMapControlPreviewMouseUp and map clicks cannot select them.
                            curRoute.IsHitTestVisible = true;
                            ovlTracks.Routes.Add(curRoute);
                        }                        
                    } 
                }
                catch (Exception ex)
                {
                    // The message includes the track id and the raw preview string of the failing
                    // row, and the loop then goes on with the next row.
                    infoBox.Display("dt 255: " + ex.Message + "\n  " + curTrackId + "\n " + curPointsString);
                }
            }
            gMapControlPreview.Invalidate();
        }
        /// <summary>
        /// Converts preview string from server database to a nice route
        /// </summary>
        /// <param name="p_pointString">Raw point string, </param>
        private GeoRoute makeRouteFromPointsString(string p_pointString, string p_routeName)
        {
            // The preview is a list of "lat,lon" pairs separated by '#', with '.' as decimal mark.
            // For example, "59.91,10.75#59.92,10.76" gives two points. A string of 10 characters
            // or fewer is refused. A piece without a comma makes IndexOf return -1 and Substring
            // throw, so one bad piece, including an empty one after a trailing '#', makes the
            // whole route null.
            GeoRoute route = new GeoRoute("") ;
            
            if (p_pointString.Length > 10)
            {
                char[] charSeparators = new char[] { '#' };
                string[] pointString = p_pointString.Split(charSeparators, StringSplitOptions.None);

                List<PointLatLng> points = new List<PointLatLng>();

                try
                {
                    foreach (string oneString in pointString)
                    {
                        int pos = oneString.IndexOf(",");
                        // Parsing uses en-US on every call, so the result does not depend on the
                        // user's regional settings.
                        double pointLatitude = Convert.ToDouble(oneString.Substring(0, pos), CultureInfo.CreateSpecificCulture("en-US"));
                        double pointLongitude = Convert.ToDouble(oneString.Substring(pos + 1), CultureInfo.CreateSpecificCulture("en-US"));
                        PointLatLng curPoint = new PointLatLng(pointLatitude, pointLongitude);
                        
                        points.Add(curPoint);                        
                    }
                    // The route name is the track id, which AccentuateSelectedTrack and the map
                    // mouse-up code compare with the tr_id cells.
                    route = new GeoRoute(points, p_routeName, RouteTypes.ImportedRoute, "");
                    route.Stroke = new Pen(clrInactiveTrack, 3f); ;
                }
                catch (Exception ex)
                {
                    infoBox.Display("dt 286 " + ex.Message);
                    return null;
                }
                return route;
            }
            else
            {
                infoBox.Display("no preview for track " + p_routeName + " possible");
                return null;
            }
        }
        #endregion ========================================================================================================================= 

        /// <summary>
        /// Counts the download in the users table before anything else, then fetches the GPX file
        /// for the selected row over FTP into the tmp subfolder and loads it into curTrack. Returns
        /// false on a failed count, a negative row index or any exception. The exception message is
        /// shown to the user.
        /// </summary>
        private bool downloadSelectedTrack()
        {
            if (!registerDownload()) { return false; }
            try
            {
                int curRowIndex = rowIndex;
                // The download is already counted at this point, even when the row index turns out
                // to be invalid.
                if (curRowIndex < 0) 
                { 
                    return false; 
                }
                // The Directory of this FileInfo is the tracks folder itself; downloadGPXFile
                // creates the tmp subfolder.
                FileInfo fileInfo = new FileInfo(MainForm.tracksFolder + "\\tmp");

                if (!fileInfo.Directory.Exists)
                {
                    fileInfo.Directory.Create();
                }
                string gpxFile = "ftp://files.example/tracks/" + dgvSelectedTracks.Rows[curRowIndex].Cells["tr_id"].Value.ToString() + ".gpx";
                // The local name is the track name with the id appended, cleaned by toFileName.
                // For example, name "A/B" and id 42 give "A_B(ref42).gpx".
                string tempFile = MainForm.tracksFolder + "\\tmp" + "\\" + toFileName(dgvSelectedTracks.Rows[curRowIndex].Cells["tr_trackname"].Value.ToString() + "(ref" + dgvSelectedTracks.Rows[curRowIndex].Cells["tr_id"].Value.ToString() + ")" + ".gpx");

                // When that file already exists, downloadGPXFile keeps it and does not download it
                // again.
                downloadGPXFile(gpxFile, tempFile);

                // The Track takes the grid's name and description; BtnOpenClick overwrites these
                // and the other metadata afterwards.
                curTrack = geoTools.loadGpxFileToTrack(tempFile, dgvSelectedTracks.Rows[curRowIndex].Cells["tr_trackname"].Value.ToString(), dgvSelectedTracks.Rows[curRowIndex].Cells["tr_description"].Value.ToString());
                return true;
            }
            catch (System.Exception e)
            {
                infoBox.Display(e.Message);
                return false;
            }
        }
               
        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars lists with '_'. The length
        /// stays the same, and a name with no such characters is returned unchanged.
        /// </summary>
        private static string toFileName(string p_name)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            char[] nameChars = p_name.ToCharArray();
            for (int i = 0; i < nameChars.Length; i++)
            {
                if (Array.IndexOf(invalidChars, nameChars[i]) >= 0) { nameChars[i] = '_'; }
            }
            return new string(nameChars);
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        #region Show current track
        /// <summary>
        /// Fills the result panel from grid row rowIndex and highlights that track on the map. The
        /// guard tests the parameter, but the body reads the field; both callers pass the field's
        /// own value. With no current row, the panel fields listed below are cleared instead.
        /// </summary>
        private void showCurrentTrack(int p_rowIndex)
        {
            if (initializing || p_rowIndex < 0) { return; }

            if (dgvSelectedTracks.CurrentRow  == null)
            {
                txbDescription.Text = "";
                chkFootRes.Checked = false;
                chkBikeRoadRes.Checked = false;
                chkBikeMountainRes.Checked = false;
                chkCarRes.Checked = false;
                chkBoatRes.Checked = false;
                chkSkiRes.Checked = false;
                txbGradeRes.Text = "";
                txbUploader.Text = "";
                return;            
            }

            txbDescription.Text = dgvSelectedTracks.Rows[rowIndex].Cells["tr_description"].Value.ToString();
            // Convert.ToBoolean gives true for any nonzero flag value, so 1 checks the box and 0
            // clears it.
            chkFootRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[rowIndex].Cells["tr_trans_hiking"].Value);
            chkBikeRoadRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[rowIndex].Cells["tr_trans_bike_road"].Value);
            chkBikeMountainRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[rowIndex].Cells["tr_trans_bike_mountain"].Value);
            chkCarRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[rowIndex].Cells["tr_trans_car"].Value);
            chkBoatRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[rowIndex].Cells["tr_trans_boat"].Value);
            chkSkiRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[rowIndex].Cells["tr_trans_snow"].Value);
            if (MainForm.LengthUnit == "metric")
            {
                // Rounded to two decimals. ToString then formats with the current culture, so the
                // decimal mark follows the user's settings.
                txbLength.Text = Math.Round(Convert.ToDouble(dgvSelectedTracks.Rows[rowIndex].Cells["tr_length"].Value), 2).ToString();
            }
            else
            {
                // tr_length is treated as kilometres and converted with general.KmToMiles for
                // display.
                txbLength.Text = Math.Round(general.KmToMiles(Convert.ToDouble(dgvSelectedTracks.Rows[rowIndex].Cells["tr_length"].Value)), 2).ToString();
            }
            
            txbGradeRes.Text = gradeTxt(Convert.ToInt32(dgvSelectedTracks.Rows[rowIndex].Cells["tr_grade"].Value));
            txbUploader.Text = dgvSelectedTracks.Rows[rowIndex].Cells["us_alias"].Value.ToString();
            txbRefResult.Text = dgvSelectedTracks.Rows[rowIndex].Cells["tr_id"].Value.ToString();

            // Highlights by track id, so the route is found by its name in the overlay rather than
            // by grid position.
            AccentuateSelectedTrack(dgvSelectedTracks.Rows[rowIndex].Cells["tr_id"].Value.ToString());
        }
        /// <summary>
        /// Recolours the previous red route blue and re-adds it, then strokes the given route red,
        /// adds it to the overlay and makes it curRedRoute. Does nothing for null. Each call adds
        /// route objects to the overlay's collection again rather than replacing them.
        /// </summary>
        private void AccentuateSelectedTrack(GeoRoute p_track)
        {
            if (p_track != null)
            {
                if (curRedRoute != null)
                {
                    ovlTracks.Routes.Remove(curRedRoute);
                    curRedRoute.Stroke = new Pen(clrInactiveTrack, 3f);
                    ovlTracks.Routes.Add(curRedRoute);
                }
                //Color the new one red
                if (p_track != null)
                {
                    p_track.Stroke = new Pen(clrActiveTrack, 4f);
                    ovlTracks.Routes.Add(p_track);
                    curRedRoute = p_track;
                }

                // A positive reference number in the search box turns zoom on. Its CheckedChanged
                // handler then saves the current view before the map zooms to the track.
                if (txbRefNr.Text != "" && Convert.ToInt32(txbRefNr.Text) > 0) { chkZoom.Checked = true; }
                if (chkZoom.Checked)
                {
                    gMapControlPreview.ZoomAndCenterRoute(p_track);
                }
                gMapControlPreview.Invalidate();
            }
        }
        /// <summary>
        /// Finds the first overlay route whose name equals the given track id and applies the same
        /// recolouring as the GeoRoute overload. Returns without change when the overlay is empty
        /// or no name matches.
        /// </summary>
        private void AccentuateSelectedTrack(string p_trackId)
        {
            GeoRoute curRoute = null;

            int nrOfRoutes = ovlTracks.Routes.Count; ;

            if(nrOfRoutes == 0) { return; }

            for (int i = 0; i < nrOfRoutes; i++)
            {
                if (ovlTracks.Routes[i].Name == p_trackId)
                {
                    curRoute = (GeoRoute)ovlTracks.Routes[i];
                    break;
                }
            }
            if (curRoute != null)
            {
                if (curRedRoute != null)
                {
                    ovlTracks.Routes.Remove(curRedRoute);
                    curRedRoute.Stroke = new Pen(clrInactiveTrack, 3f);
                    ovlTracks.Routes.Add(curRedRoute);
                }
                //Color the new one red
                if (curRoute != null)
                {
                    curRoute.Stroke = new Pen(clrActiveTrack, 4f);
                    ovlTracks.Routes.Add(curRoute);
                    curRedRoute = curRoute;
                }

                if (txbRefNr.Text != "" && Convert.ToInt32(txbRefNr.Text) > 0) { chkZoom.Checked = true; }
                if (chkZoom.Checked)
                {
                    gMapControlPreview.ZoomAndCenterRoute(curRoute);
                }
                gMapControlPreview.Invalidate();
            }
        }
        /// <summary>
        /// Maps grade 0 to 5 to display text. Any other value gives an empty string.
        /// </summary>
        private string gradeTxt(int p_gradeInt)
        {
            string gradeString = "";

            switch (p_gradeInt)
            {
                case 0:
                    gradeString = "Unknown";
                    break;
                case 1:
                    gradeString = "Easy, flat";
                    break;
                case 2:
                    gradeString = "Easy, some slopes";
                    break;
                case 3:
                    gradeString = "Moderate, hilly";
                    break;
                case 4:
                    gradeString = "Moderate, steep slopes";
                    break;
                case 5:
                    gradeString = "Difficult, climbs";
                    break;
            }
            return gradeString;
        }
        #endregion ============================================================================================
        /// <summary>
        /// With a reference number, the query asks for that one id and ignores every other filter.
        /// Otherwise it joins the fragments into one WHERE clause, sorts by name and takes at most
        /// 100 rows. Both forms require tr_in_transaction = 0. strArea returns a bare condition
        /// that opens the chain; each later fragment returns blank space or text starting with "
        /// AND", so they can be concatenated in any order after it.
        /// </summary>
        private string strSelectionString()
        {
            string refString = general.MakeValidNumString(txbRefNr.Text);

            string strSelection;

            if (txbRefNr.Text != "")
            {
                // don't ask for the other stuff
                refString = general.MakeValidNumString(txbRefNr.Text);
                // Writes the MakeValidNumString result back into the box, so it shows the value
                // that was searched.
                txbRefNr.Text = refString;
                strSelection = "SELECT * FROM trackview WHERE (tr_in_transaction = 0 AND tr_id = " + refString + ");";
            }
            else
            {
                strSelection = "SELECT * FROM trackview WHERE (tr_in_transaction = 0 AND " + strArea() + strUse() + strLength() + strGrade() + strCircular() + strName() + strAlias() + ") ORDER BY tr_trackname LIMIT 0, 100;";
            }
            return strSelection;
        }
        /// <summary>
        /// Keeps tracks whose bounding box overlaps the visible map rectangle. For example, a view
        /// of lat 59 to 60 and lon 10 to 11 keeps a track with top 59.5, bottom 58.9, left 10.5 and
        /// right 10.9, since 59.5 &gt; 59, 58.9 &lt; 60, 10.5 &lt; 11 and 10.9 &gt; 10. When
        /// unchecked it returns "1=1", so the AND chain that follows still parses.
        /// </summary>
        private string strArea()
        {
            if (!chkOnlyArea.Checked) { return "1=1"; }

            RectLatLng curRectangle = gMapControlPreview.ViewArea;

            double curTopLatitude = curRectangle.LocationTopLeft.Lat;
            double curBottomLatitude = curRectangle.LocationRightBottom.Lat;
            double curLeftLongitude = curRectangle.LocationTopLeft.Lng;
            double curRightLongitude = curRectangle.LocationRightBottom.Lng;

            string strCurTopLatitude = general.MakeWebStringFromDouble(curTopLatitude);
            string strCurBottomLatitude = general.MakeWebStringFromDouble(curBottomLatitude);
            string strCurRightLongitude = general.MakeWebStringFromDouble(curRightLongitude);
            string strCurLeftLongitude = general.MakeWebStringFromDouble(curLeftLongitude);

            string strCond = " (tr_toplat > " + strCurBottomLatitude + ") AND (tr_bottomlat < " + strCurTopLatitude + ") AND (tr_leftlon < "
                        + strCurRightLongitude + ") AND (tr_rightlon > " + strCurLeftLongitude + ")";
            return strCond;
        }
        /// <summary>
        /// All six boxes checked adds no condition. None checked adds " AND 1= 0", which matches no
        /// row. Otherwise the checked flags are joined with OR inside parentheses, with tagNr
        /// deciding when an OR is needed. For example, Hiking and Car give "AND (tr_trans_hiking =
        /// 1 OR tr_trans_car = 1)".
        /// </summary>
        private string strUse()
        {
            string strCond = " ";
            int tagNr = 0;

            if (chkFoot.Checked && chkBikeRoad.Checked && chkBikeMountain.Checked && chkCar.Checked && chkBoat.Checked && chkSki.Checked)
            {
                return "";
            }
            if (!chkFoot.Checked && !chkBikeRoad.Checked && !chkBikeMountain.Checked && !chkCar.Checked && !chkBoat.Checked && !chkSki.Checked)
            {
                return " AND 1= 0";
            }

            strCond += " AND (";
            if (chkFoot.Checked)
            {
                strCond += "tr_trans_hiking = 1";
                tagNr++;
            }
            if (chkBikeRoad.Checked)
            {
                if (tagNr > 0) { strCond += " OR "; }
                strCond += "tr_trans_bike_road = 1";
                tagNr++;
            }
            if (chkBikeMountain.Checked)
            {
                if (tagNr > 0) { strCond += " OR "; }
                strCond += "tr_trans_bike_mountain = 1";
                tagNr++;
            }
            if (chkCar.Checked)
            {
                if (tagNr > 0) { strCond += " OR "; }
                strCond += "tr_trans_car = 1";
                tagNr++;
            }
            if (chkBoat.Checked)
            {
                if (tagNr > 0) { strCond += " OR "; }
                strCond += "tr_trans_boat = 1";
                tagNr++;
            }
            if (chkSki.Checked)
            {
                if (tagNr > 0) { strCond += " OR "; }
                strCond += "tr_trans_snow = 1";
                tagNr++;
            }
            strCond += ") ";
            return strCond;
        }
        /// <summary>
        /// Cleans both boxes with MakeValidNumString. An empty value, or one below 1, resets the
        /// minimum to 0 and the maximum to 1000. In metric mode the box text goes into the SQL as
        /// is. Otherwise each value is multiplied by 1.660 and rounded to one decimal, so a maximum
        /// of 10 becomes 16.6. A minimum above the maximum is kept and yields no rows.
        /// </summary>
        private string strLength()
        {
            double curMinLength = 0.0;
            double curMaxLength = 1000.0;
            string strCond = " ";

            

            string myMinNum = general.MakeValidNumString(txbMinLength.Text);
            txbMinLength.Text = myMinNum;

            string myMaxNum = general.MakeValidNumString(txbMaxLength.Text);
            txbMaxLength.Text = myMaxNum;


            if (txbMinLength.Text == string.Empty) { txbMinLength.Text = "0"; curMinLength = 0.0; }
            if (txbMaxLength.Text == string.Empty) { txbMaxLength.Text = "1000"; curMaxLength = 1000.0; }

            // Convert.ToInt32 throws if MakeValidNumString leaves anything non-numeric. This call
            // is outside any try here, but BtnSearchClick wraps the whole query build.
            if (Convert.ToInt32(txbMinLength.Text) < 1) { txbMinLength.Text = "0"; curMinLength = 0.0; }
            if (Convert.ToInt32(txbMaxLength.Text) < 1) { txbMaxLength.Text = "1000"; curMaxLength = 1000.0; }

            if (MainForm.LengthUnit == "metric")
            {
                strCond = " AND tr_length >= " + txbMinLength.Text + " AND tr_length <= " + txbMaxLength.Text;
            }
            else
            {
                curMinLength = Convert.ToDouble(txbMinLength.Text) * 1.660;
                curMaxLength = Convert.ToDouble(txbMaxLength.Text) * 1.660;
                strCond = " AND tr_length >= " + general.MakeWebStringFromDouble(Math.Round(curMinLength, 1)) + " AND tr_length <= " + general.MakeWebStringFromDouble(Math.Round(curMaxLength, 1));
            }
            return strCond;
        }
        /// <summary>
        /// Same pattern as strUse for grades 1 to 5. All five checked adds nothing, none checked
        /// adds " AND 1 = 0", and otherwise the checked grades are joined with OR.
        /// </summary>
        private string strGrade()
        {
            string strCond = " ";
            int tagNr = 0;

            if (chkGrade1.Checked && chkGrade2.Checked && chkGrade3.Checked && chkGrade4.Checked && chkGrade5.Checked)
            {
                return "";
            }
            if (!chkGrade1.Checked && !chkGrade2.Checked && !chkGrade3.Checked && !chkGrade4.Checked && !chkGrade5.Checked)
            {
                return " AND 1 = 0";
            }

            strCond += " AND (";
            if (chkGrade1.Checked)
            {
                if (tagNr == 0) { strCond += " tr_grade = 1"; } else { strCond += " OR tr_grade = 1"; }
                tagNr++;
            }
            if (chkGrade2.Checked)
            {
                if (tagNr == 0) { strCond += " tr_grade = 2"; } else { strCond += " OR tr_grade = 2"; }
                tagNr++;
            }
            if (chkGrade3.Checked)
            {
                if (tagNr == 0) { strCond += " tr_grade = 3"; } else { strCond += " OR tr_grade = 3"; }
                tagNr++;
            }
            if (chkGrade4.Checked)
            {
                if (tagNr == 0) { strCond += " tr_grade = 4"; } else { strCond += " OR tr_grade = 4"; }
                tagNr++;
            }
            if (chkGrade5.Checked)
            {
                if (tagNr == 0) { strCond += " tr_grade = 5"; } else { strCond += " OR tr_grade = 5"; }
                tagNr++;
            }
            strCond += ") ";
            return strCond;
        }
        /// <summary>
        /// Adds the circular-only condition when the box is checked; otherwise it returns blank
        /// space.
        /// </summary>
        private string strCircular()
        {
            string strCond = " ";

            if (chkCircular.Checked)
            {
                strCond += " AND tr_circular = 1";
            }
            return strCond;
        }
        private string strName()
        {
            string strCond = " ";
            if (txbTrackName.Text != string.Empty)
            {
                strCond = " AND (tr_trackname LIKE @trackText OR tr_description LIKE @trackText)";
            }
            return strCond;
        }
        private string strAlias()
        {
            string strCond = " ";
            if (txbAlias.Text != string.Empty)
            {
                strCond = " AND us_alias LIKE @alias";
            }
            return strCond;
        }
        
        private void BtnOpenClick(object sender, EventArgs e)
        {            
            // The download is attempted only when the overlay holds at least one route.
            if (ovlTracks.Routes.Count > 0 && !downloadSelectedTrack()) 
            {
                infoBox.Display("Track could not be downloaded", "Download error"); 
                Close();
            }

            // Metadata comes from the grid row at rowIndex and from the result panel, which
            // showCurrentTrack or updateControls filled for that same row.
            if (curTrack != null)
            {
                curTrack.Name = dgvSelectedTracks.Rows[rowIndex].Cells["tr_trackname"].Value.ToString();
                curTrack.Description = txbDescription.Text;
                // txbRefResult holds the tr_id of the row shown, so the reference number is the
                // track's database id.
                curTrack.RefNr = Convert.ToInt32(txbRefResult.Text);
                curTrack.Grade = Convert.ToInt32(dgvSelectedTracks.Rows[rowIndex].Cells["tr_grade"].Value);
                curTrack.UploaderAlias = txbUploader.Text;
                // The upload date is parsed with the current culture.
                curTrack.UploadDate = Convert.ToDateTime(dgvSelectedTracks.Rows[rowIndex].Cells["tr_upload_date"].Value, CultureInfo.CurrentCulture);

                // Convert.ToInt32 turns each checkbox state into 1 or 0.
                curTrack.ForHiking = Convert.ToInt32(chkFootRes.Checked);
                curTrack.ForBikeRoad = Convert.ToInt32(chkBikeRoadRes.Checked);
                curTrack.ForBikeOffRoad = Convert.ToInt32(chkBikeMountainRes.Checked);
                curTrack.ForCar = Convert.ToInt32(chkCarRes.Checked);
                curTrack.ForBoat = Convert.ToInt32(chkBoatRes.Checked);
                curTrack.ForSki = Convert.ToInt32(chkSkiRes.Checked);
                curTrack.CircularTrack = Convert.ToInt32(dgvSelectedTracks.Rows[rowIndex].Cells["tr_circular"].Value);

                // The caller learns of the new track through MainForm.TrackList and the OK dialog
                // result.
                MainForm.TrackList.Add(curTrack);
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Opens a fresh connection through openDb and increments us_downloads for the license
        /// holder's row, then closes it. Returns false when the connection fails or the update
        /// throws, and downloadSelectedTrack then stops before fetching the file.
        /// </summary>
        private bool registerDownload()
        {
            if (!openDb()) { return false; }

            try
            {
                string cmdString = "UPDATE users SET us_downloads = us_downloads + 1 WHERE us_regname LIKE @regName AND us_regemail LIKE @regEmail;";
                MySqlCommand cmd = new MySqlCommand(cmdString, connTracks);
                cmd.Parameters.AddWithValue("@regName", Program.licenseName);
                cmd.Parameters.AddWithValue("@regEmail", Program.licenseEmail);
                cmd.ExecuteNonQuery();
                connTracks.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checking saves the current view and zooms to the highlighted route, if one exists.
        /// Unchecking returns to the view saved at the last check.
        /// </summary>
        private void ChkZoomCheckedChanged(object sender, EventArgs e)
        {
            if (chkZoom.Checked)
            {
                xZoom = gMapControlPreview.Zoom;
                xPosition = gMapControlPreview.Position;
                
                if (curRedRoute != null)
                {
                    gMapControlPreview.ZoomAndCenterRoute(curRedRoute);
                }
            }
            else
            {
                gMapControlPreview.Zoom = xZoom;
                gMapControlPreview.Position = xPosition;
            }
        }
        /// <summary>
        /// Unchecking searches without the area limit and turns zoom on, so the map moves to the
        /// highlighted track. Checking it again has no effect until the next search.
        /// </summary>
        private void ChkOnlyAreaCheckedChanged(object sender, EventArgs e)
        {
            if (!chkOnlyArea.Checked)
            {
                BtnSearchClick(null, null);
                chkZoom.Checked = true;
                if (curRedRoute != null)
                {
                    gMapControlPreview.ZoomAndCenterRoute(curRedRoute);
                }
            }
        }

        /// <summary>
        /// The CellClick of the double-click's first click has already set rowIndex, so Open works
        /// on the row that was clicked.
        /// </summary>
        private void DgvSelectedTracksCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtnOpenClick(null, null);
        }
        /// <summary>
        /// A click past the typed digits of a masked box leaves the caret at the clicked spot. This
        /// moves it to the end of the text instead; for example, with "12" and a click at position
        /// 3, the caret ends at 2. BeginInvoke delays the move until the control has finished its
        /// own click handling.
        /// </summary>
        private void TxbMinLengthClick(object sender, EventArgs e)
        {
            int curSelect = txbMinLength.SelectionStart;

            if(curSelect > txbMinLength.Text.Length)
            {
                this.BeginInvoke(new MethodInvoker(() => { txbMinLength.Select(txbMinLength.Text.Length, 0); }));    
            }
        }
        private void TxbMaxLengthClick(object sender, EventArgs e)
        {
            int curSelect = txbMaxLength.SelectionStart;

            if (curSelect > txbMaxLength.Text.Length)
            {
                this.BeginInvoke(new MethodInvoker(() => { txbMaxLength.Select(txbMaxLength.Text.Length, 0); }));
            }
        }
        private void TxbRefNrClick(object sender, EventArgs e)
        {
            int curSelect = txbRefNr.SelectionStart;

            if (curSelect > txbRefNr.Text.Length)
            {
                this.BeginInvoke(new MethodInvoker(() => { txbRefNr.Select(txbRefNr.Text.Length, 0); }));
            }           
        }

        /// <summary>
        /// Runs the first search once the form is visible, or closes it if setup failed in the
        /// constructor.
        /// </summary>
        private void DownloadTrackShown(object sender, EventArgs e)
        {
            if (!prepOk)
            {
                Close();
                return;
            }
            BtnSearchClick(null, null);            
        }

        private void GMapControlPreviewMouseDown(object sender, MouseEventArgs e)
        {
            // The view at mouse-down is the baseline that GMapControlPreviewMouseUp compares
            // against.
            mapPosition = gMapControlPreview.Position;
            mapZoom = gMapControlPreview.Zoom;
        }
        private void GMapControlPreviewOnMapZoomChanged()
        {
            // mapZoom is updated first, so the zoom itself never counts as a change. A search
            // follows only when the centre has moved from the position stored at the last
            // mouse-down, which can happen because the wheel zooms on the mouse position.
            mapZoom = gMapControlPreview.Zoom;
            GMapControlPreviewMouseUp(null, null);
        }
        /// <summary>
        /// Selects the route under the mouse, if any: highlights it, finds the grid row with the
        /// same tr_id, selects and scrolls to that row, fills the panel and sets rowIndex. After
        /// that, if the view moved or zoomed since mouse-down, the search runs again and the
        /// previous highlight is restored on the new overlay.
        /// </summary>
        private void GMapControlPreviewMouseUp(object sender, MouseEventArgs e)
        {
            // The route count is read once before the loop. Routes that AccentuateSelectedTrack
            // adds during the loop are not visited.
            int nrOfRoutes = ovlTracks.Routes.Count;

            if (initializing) { return; }

            for (int i = 0; i < nrOfRoutes; i++)
            {
                if (ovlTracks.Routes[i].IsMouseOver)
                {
                    AccentuateSelectedTrack((GeoRoute)ovlTracks.Routes[i]);                  

                    int trackIndex = -1;
                    foreach (DataGridViewRow dr in dgvSelectedTracks.Rows)
                    {
                        if (dr.Cells["tr_id"].Value.ToString().Equals(ovlTracks.Routes[i].Name))
                        {
                            trackIndex = dr.Index;
                            break;
                        }
                    }

                    if (trackIndex > -1)
                    {
                        dgvSelectedTracks.Rows[trackIndex].Selected = true;
                        if (!dgvSelectedTracks.Rows[trackIndex].Displayed)
                        {
                            dgvSelectedTracks.FirstDisplayedScrollingRowIndex = trackIndex;
                        }

                        // This property holds the grid row index as a string.
                        CurTrackIdString = trackIndex.ToString();
                        rowIndex = trackIndex;
                        updateControls(trackIndex);
                    }
                }
            }
            if ((gMapControlPreview.Position != mapPosition) || (gMapControlPreview.Zoom != mapZoom))
            {
                // The search rebuilds the overlay with new route objects. curRedRoute still refers
                // to the old object, which AccentuateSelectedTrack re-adds in red.
                BtnSearchClick(null, null);
                if(curRedRoute != null)
                {
                    if (chkZoom.Checked)
                    {
                        gMapControlPreview.ZoomAndCenterRoute(curRedRoute);
                    }
                    AccentuateSelectedTrack(curRedRoute);
                }                
            }
        }
        
        /// <summary>
        /// Fills the result panel for the given row, like showCurrentTrack, but without the
        /// CurrentRow check and without any map highlighting. The index must be a valid grid row.
        /// </summary>
        private void updateControls(int p_rowIndex)
        {
            txbDescription.Text = dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_description"].Value.ToString();
            chkFootRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_trans_hiking"].Value);
            chkBikeRoadRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_trans_bike_road"].Value);
            chkBikeMountainRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_trans_bike_mountain"].Value);
            chkCarRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_trans_car"].Value);
            chkBoatRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_trans_boat"].Value);
            chkSkiRes.Checked = Convert.ToBoolean(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_trans_snow"].Value);
            if (MainForm.LengthUnit == "metric")
            {
                txbLength.Text = Math.Round(Convert.ToDouble(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_length"].Value), 2).ToString();
            }
            else
            {
                txbLength.Text = Math.Round(general.KmToMiles(Convert.ToDouble(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_length"].Value)), 2).ToString();
            }
            
            txbGradeRes.Text = gradeTxt(Convert.ToInt32(dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_grade"].Value));
            txbUploader.Text = dgvSelectedTracks.Rows[p_rowIndex].Cells["us_alias"].Value.ToString();
            txbRefResult.Text =  dgvSelectedTracks.Rows[p_rowIndex].Cells["tr_id"].Value.ToString();
        }
        private void GMapControlPreviewEnter(object sender, EventArgs e)
        {
            gMapControlPreview.Focus();
        }

        /// <summary>
        /// Fills in the user's own alias and searches. An empty alias from the editAlias path
        /// leaves the uploader filter off.
        /// </summary>
        private void BtnMeClick(object sender, EventArgs e)
        {
            txbAlias.Text = myAlias;
            BtnSearchClick(null, null);
        }
        /// <summary>
        /// Each filter checkbox reruns the search at once, so the grid and map always match the
        /// boxes.
        /// </summary>
        private void ChkCircularCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkFootCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkBikeRoadCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkBikeMountainCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkCarCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkBoatCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkSkiCheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkGrade1CheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkGrade2CheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkGrade3CheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkGrade4CheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        private void ChkGrade5CheckedChanged(object sender, EventArgs e)
        {
            BtnSearchClick(null, null);
        }
        #region Download & ftp feature
        /// <summary>
        /// Downloads a file from our server to the client's PC.
        /// </summary>
        /// <param name="p_sourceFile">FTP source file.</param>
        /// <param name="p_targetFile">Client file destination.</param>
        public void downloadGPXFile(string p_sourceFile, string p_targetFile)
        {
            // The download runs on the UI thread, so Refresh is needed to paint the label before
            // the transfer blocks the form.
            lblProgress.Text = "Downloading track...";
            lblProgress.Visible = true;
            lblProgress.Refresh();
  
            string sourceHttpFile = p_sourceFile;
            // Also stores the target path in the public DestinationFilePath property.
            DestinationFilePath = p_targetFile;
                    
            FileInfo destinationFile = new FileInfo(DestinationFilePath);
            DirectoryInfo destinationDirectory = new DirectoryInfo(destinationFile.DirectoryName);

            if (!destinationDirectory.Exists)
            {
                destinationDirectory.Create();
                // DirectoryInfo caches Exists, so Refresh is needed before the check below can see
                // the newly created folder.
                destinationDirectory.Refresh();
            }
            if (!destinationDirectory.Exists)
            {
                infoBox.Display("tmp folder could not be created");
                return;
            }

            //If the file already was downloaded, there is no need to download once more.
            if (File.Exists(DestinationFilePath))
            {
                lblProgress.Visible = false;
                return;
            }

            // Copies the response in 2048-byte chunks until Read returns 0 at the end of the
            // stream. FTP errors are not caught here and reach the catch in downloadSelectedTrack.
            int bytes = 0;
            byte[] buffer = new byte[2048];

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(sourceHttpFile);
            request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
            request.Method = WebRequestMethods.Ftp.DownloadFile;

            Stream getStream = request.GetResponse().GetResponseStream();
            FileStream writeStream = new FileStream(DestinationFilePath, FileMode.Create);

            while (true)
            {
                bytes = getStream.Read(buffer, 0, buffer.Length);
                if (bytes == 0) { break; }

                writeStream.Write(buffer, 0, bytes);
            }
            writeStream.Close();
            lblProgress.Visible = false;
        }
        #endregion

        /// <summary>
        /// A header click gives RowIndex -1, which showCurrentTrack ignores. CellMouseClick also
        /// fires for the same click and repeats this update.
        /// </summary>
        private void DgvSelectedTracksCellClick(object sender, DataGridViewCellEventArgs e)
        {            
            rowIndex = e.RowIndex;
            showCurrentTrack(rowIndex);
        }

        /// <summary>
        /// Raised together with CellClick for a mouse click; it sets the same row and refreshes the
        /// panel the same way.
        /// </summary>
        private void DgvSelectedTracksCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            rowIndex = e.RowIndex;
            showCurrentTrack(rowIndex);
        }
    }
}
