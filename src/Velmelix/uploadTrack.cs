/*
 * Shows a given Track on a map, lets the user edit its name, description, grade, transport types
 * and circular flag, and sends it to a MySQL tracks table and an FTP folder. The constructor fills
 * the controls from the track, looks up the registered user (getUserData, then processUserData)
 * and draws the route with its bounding box (prepareTrackForUpload); prepareOk records whether all
 * three worked, and UploadTrackShown closes the form when they did not. BtnUploadClick validates
 * the input and runs a fixed chain: write a local GPX file, open the database, check for an
 * earlier upload, insert or update the row, settle the track number, send the file, and mark the
 * row complete. The chain stops at the first failing step and shows that step's message. The
 * static connUpload and the user fields are shared by all of these steps.
 */
namespace velmelix
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.IO;
  using System.Net;
  using System.Windows.Forms;
  using GMap.NET;
  using GMap.NET.MapProviders;
  using GMap.NET.WindowsForms;
  using GMap.NET.WindowsForms.Markers;
  using MySql.Data.MySqlClient;
  using ValteLor;

  public partial class uploadTrack : Form
  {
    /// <summary>
    /// Built once, when the class is first used, from fixed server, port and database values and
    /// two slices of MainForm.jtoken used as user id (lower-cased) and password. jtoken must be at
    /// least 98 characters (74 + 24), or the type initializer throws.
    /// </summary>
    public static string connStr = string.Format("server={0};port={1};uid={2};password={3};database={4}", "mysql.tracks.example", "3306", MainForm.jtoken.Substring(40,16).ToLower(), MainForm.jtoken.Substring(74,24), "<database-name>");
    /// <summary>
    /// Empty means every upload step so far succeeded; BtnUploadClick sets it at the first failing
    /// step and tests it at the end.
    /// </summary>
    private string failMessage = "";
    /// <summary>
    /// Replaced by a new connection on every openDb call; cleanUp disposes it after a successful
    /// upload.
    /// </summary>
    public static MySqlConnection connUpload;
    /// <summary>
    /// Filled from the first matching users row in getUserData; it is written into tr_uploaderid
    /// for new tracks.
    /// </summary>
    public static int userId = 0;
    public static string userAlias = "";
    public static string userPw = "";
    private DataTable dtUserData;
    /// <summary>
    /// Local GPX file that BtnUploadClick passes to uploadGPXFile.
    /// </summary>
    private string sourceFilePath = System.Windows.Forms.Application.StartupPath + "\\uploadTrack.gpx";
    /// <summary>
    /// Overwritten in uploadGPXFile with a name built from trackNr, so this starting value is never
    /// sent.
    /// </summary>
    private string destinationFilePath = "ftp://files.example/tracks/uploadTrack.gpx";
    /// <summary>
    /// Stays true unless the user picks "Update track" in checkExistingTracks; it then selects
    /// UPDATE instead of INSERT and makes getTrackNumber reuse RefNr.
    /// </summary>
    private bool isNewTrack = true;
    /// <summary>
    /// -1 until getTrackNumber sets it; setTransactionSucces acts only when it is above 0.
    /// </summary>
    private int trackNr = -1;
    private Track trackToUpload;
    /// <summary>
    /// Bounding box of the track points; its corners become tr_toplat, tr_bottomlat, tr_leftlon and
    /// tr_rightlon.
    /// </summary>
    private RectLatLng trek;
    /// <summary>
    /// Route drawn on the preview map; its Distance is stored as tr_length.
    /// </summary>
    private GeoRoute rPreview;
    /// <summary>
    /// Set only when user lookup and map preparation both succeed; read by UploadTrackShown.
    /// </summary>
    private bool prepareOk = false;

    public uploadTrack(Track p_track)
    {
      // Stored before the controls are built so that the rest of the constructor can copy its
      // values into them.
      this.trackToUpload = p_track;
      this.InitializeComponent();
      // Replaces the icon from the designer resources with the icon associated with the running
      // executable.
      this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
      #region fillGradeComboBox
      // The item order matters: SelectedIndex is stored as tr_grade, and Track.Grade picks the
      // item below. A Grade outside 0 to 5 makes Items[...] throw.
      cmbGrade.Items.Add("Unknown");
      cmbGrade.Items.Add("Easy, flat");
      cmbGrade.Items.Add("Eeasy, some slopes");
      cmbGrade.Items.Add("Moderate, hilly");
      cmbGrade.Items.Add("Steep slopes");
      cmbGrade.Items.Add("Difficult, climbs");
      #endregion fillGradeComboBox
      txbTrackname.Text = this.trackToUpload.Name;
      txbDescription.Text = this.trackToUpload.Description;
      chkFoot.Checked = Convert.ToBoolean(this.trackToUpload.ForHiking);
      chkBikeRoad.Checked = Convert.ToBoolean(this.trackToUpload.ForBikeRoad);
      chkBikeMountain.Checked = Convert.ToBoolean(this.trackToUpload.ForBikeOffRoad);
      chkCar.Checked = Convert.ToBoolean(this.trackToUpload.ForCar);
      chkBoat.Checked = Convert.ToBoolean(this.trackToUpload.ForBoat);
      chkSki.Checked = Convert.ToBoolean(this.trackToUpload.ForSki);
      cmbGrade.SelectedItem = cmbGrade.Items[this.trackToUpload.Grade];
      chkCircular.Checked = Convert.ToBoolean(this.trackToUpload.CircularTrack);
      // go and get user data
      if (getUserData())
      {
        // Runs only after a users row was read or an alias was entered. It fails when userAlias is
        // still empty.
        if (processUserData())
        {
          // show the track and all details about it
          if (prepareTrackForUpload())
          {
            prepareOk = true;
          }
          else
          {
            // The form stays constructed with prepareOk false, so UploadTrackShown closes it as
            // soon as it appears.
            infoBox.Display("Track could not be loaded in this form", "Error while preparing track");
          }
        }
        else
        {
          infoBox.Display("Registration error (up56)", "Error");
        }
      }
    }
    #region fillFormIfExistsCurrentTrack

    /// <summary>
    /// Returns true when MainForm.TrackList holds a non-null entry at MainForm.workTrackIndex.
    /// </summary>
    private bool fillFormIfExistsCurrentTrack()
    {
      if (MainForm.TrackList[MainForm.workTrackIndex] != null)
      {
        return true;
      }
      else
        return false;
    }

    #endregion fillFormIfExistsCurrentTrack
    #region getUserData
    /// <summary>
    /// Finds the registered user by license name and email. With no row, it shows the editAlias
    /// dialog and succeeds only on OK, then shows userAlias. With rows, it uses only the first one:
    /// it rejects the account if us_blocked is 1, otherwise it copies id, alias and password into
    /// the static fields. Any database error is shown and gives false.
    /// </summary>
    private bool getUserData()
    {
      string strSQL = "SELECT us_id, us_alias, us_pw, us_blocked FROM users WHERE us_regname LIKE @regname AND us_regemail LIKE @regemail;";
      connUpload = new MySqlConnection(connStr);
      MySqlCommand cmd = new MySqlCommand(strSQL, connUpload);
      // Values come from Program's license fields and are bound as parameters, not pasted into the
      // SQL text.
      cmd.Parameters.AddWithValue("@regname", Program.licenseName);
      cmd.Parameters.AddWithValue("@regemail", Program.licenseEmail);
      MySqlDataAdapter da = new MySqlDataAdapter(cmd);
      dtUserData = new DataTable();
      if (this.openDb())
      {
        try
        {
          da.Fill(dtUserData);

          if (dtUserData.Rows.Count == 0)
          {
            editAlias frmAlias = new editAlias();
            DialogResult dr = frmAlias.ShowDialog();
            if (dr == DialogResult.OK)
            {
              lblAlias.Text = userAlias;
              return true;
            }
            else
              return false;
          }
          else
          {
            // The blocked check comes before the user fields are copied, so a blocked account
            // leaves them unchanged.
            if (Convert.ToInt32(dtUserData.Rows[0]["us_blocked"]) == 1)
            {
              infoBox.Display("This account is blocked", "Blocked account");
              return false;
            }
            userId = Convert.ToInt32(dtUserData.Rows[0]["us_id"]);
            userAlias = Convert.ToString(dtUserData.Rows[0]["us_alias"]);
            userPw = Convert.ToString(dtUserData.Rows[0]["us_pw"]);
            lblAlias.Text = userAlias;
            return true;
          }
        }
        catch (Exception ex)
        {
          infoBox.Display("Error upload 115: " + ex.Message);
          return false;
        }
      }
      else
      {
        infoBox.Display("Cannot open database (86)");
        return false;
      }
    }
    #endregion getUserData
    #region processUserData
    /// <summary>
    /// Treats an empty alias as a registration failure; no other user data is checked.
    /// </summary>
    private bool processUserData()
    {
      if (userAlias == string.Empty)
      {
        return false;
      }
      return true;
    }
    #endregion processUserData
    #region prepareTrackForUpload
    /// <summary>
    /// Sets the map to OpenStreetMap, draws the track points as a red 4-pixel route in an overlay
    /// named "track", zooms to that overlay and marks the bounding box as the selected area. It
    /// always returns true; any exception from the map calls reaches the constructor.
    /// </summary>
    private bool prepareTrackForUpload()
    {
      bool success = true;
      gMapControlUpload.MapProvider = (GMapProvider)GMap.NET.MapProviders.GMapProviders.OpenStreetMap;
      GMapOverlay overlay = new GMapOverlay("track");
      List<PointLatLng> ploSource = new List<PointLatLng>();
      foreach (var loPoint in this.trackToUpload.TrackPoints)
      {
        ploSource.Add(loPoint.Position);
      }
      this.rPreview = new GeoRoute("routeToUpload");
      this.rPreview.Points.AddRange(ploSource);
      this.rPreview.Stroke = new System.Drawing.Pen(System.Drawing.Color.Red, 4f);
      overlay.Routes.Add(this.rPreview);
      gMapControlUpload.Overlays.Add(overlay);
      // Looks the overlay up by its id, so the string must match the one given to GMapOverlay
      // above.
      gMapControlUpload.ZoomAndCenterRoutes("track");
      gMapControlUpload.DragButton = System.Windows.Forms.MouseButtons.Left;
      this.trek = geoTools.getBoundingBox(trackToUpload.TrackPoints);
      gMapControlUpload.SelectedArea = this.trek;
      return success;
    }
    #endregion prepareTrackForUpload
    #region makePreviewString
    /// <summary>
    /// Builds the tr_preview text of "lat,lng" pairs with 7 decimals, joined by '#'. It samples
    /// about 50 points and always appends the last point. For example, 120 points give a step of
    /// ceil(2.4) = 3, so it takes indices 0, 3, …, 117 (40 pairs) plus index 119, which makes 41
    /// pairs.
    /// </summary>
    private string makePreviewString(Track p_track)
    {
      string str = "";
      int n_points = p_track.TrackPoints.Count;
      int n_incr = (int)Math.Ceiling(n_points / (decimal)50); //choose 50 points that represent the track
      for (int i = 0; i < n_points; i += n_incr)
      {

        str += "#" + general.MakeWebStringFromDouble(p_track.TrackPoints[i].Position.Lat, 7) + "," + general.MakeWebStringFromDouble(p_track.TrackPoints[i].Position.Lng, 7);
      }
      str += "#" + general.MakeWebStringFromDouble(p_track.TrackPoints[n_points - 1].Position.Lat, 7) + "," + general.MakeWebStringFromDouble(p_track.TrackPoints[n_points - 1].Position.Lng, 7);
      // Every pair was written with a leading '#', so the first character is dropped to leave only
      // separators.
      str = str.Substring(1); //remove first #                
      return str;
    }
    #endregion makePreviewString
    #region writeTrackFile
    /// <summary>
    /// Writes uploadTrack.gpx. When MainForm.HrMain has segments, that hybrid route is saved as an
    /// rte instead of this form's track, outside any try. Otherwise the form's track is written as
    /// a trk named from the name box, with elevation, time, speed, hdop and vdop included.
    /// </summary>
    private bool writeTrackFile()
    {
      Dictionary<string, bool> optPar = new Dictionary<string, bool>();
      optPar["ele"] = true;
      optPar["time"] = true;
      optPar["speed"] = true;
      optPar["hdop"] = true;
      optPar["vdop"] = true;
      if (MainForm.HrMain.SegmentCount > 0)
      {
        GPXwriter.saveHybridRoute("uploadTrack.gpx", MainForm.HrMain.Name, MainForm.HrMain, "rte", true, true, true);
        return true;
      }
      else
      {
        try
        {
          GPXwriter.writeGPXfromRoute(this.trackToUpload, "uploadTrack.gpx", txbTrackname.Text, "trk", optPar);
          return true;
        }
        catch
        {
          return false;
        }
      }
    }
    #endregion writeTrackFile
    #region button events
    private void BtnCancelClick(object sender, EventArgs e)
    {
      this.Close();
    }
    
    /// <summary>
    /// Checks run in order: name present, trimmed name at most 60 characters, trimmed description
    /// at most 500, grade chosen, at least one transport type set, then an optional prompt about an
    /// empty description. Each failure shows a message, focuses the offending field where there is
    /// one, and returns before anything is sent. The upload chain then nests each step inside the
    /// success of the one before. Only a fully successful run closes the connection and disables
    /// Upload through cleanUp.
    /// </summary>
    private void BtnUploadClick(object sender, EventArgs e)
    {
      if (txbTrackname.Text == string.Empty)
      {
        infoBox.Display("Please give this track a name", "Missing track name");
        this.txbTrackname.Focus();
        return;
      }
      if (txbTrackname.Text.Trim().Length > 60)
      {
        infoBox.Display("Maximum track name length is 60", "Track name too long");
        this.txbTrackname.Focus();
        return;
      }
      if (txbDescription.Text.Trim().Length > 500)
      {
        infoBox.Display("Maximum description length is 500", "Description too long");
        this.txbDescription.Focus();
        return;
      }
      if (cmbGrade.SelectedItem == null)
      {
        infoBox.Display("Please select a grade for this track", "Missing grade");
        this.cmbGrade.Focus();
        return;
      }
      // Uses the non-short-circuit | operator, which gives the same result as || here because it
      // only reads checkbox states.
      if (!(chkBikeMountain.Checked | this.chkBikeRoad.Checked | this.chkBoat.Checked | this.chkCar.Checked | this.chkFoot.Checked | this.chkSki.Checked))
      {
        infoBox.Display("Please select at least one transport type", "Missing transport type");
        return;
      }
      if (txbDescription.Text == string.Empty)
      {
        DialogResult dr = infoBox.Display("It is allowed to upload a track without a description, but other users would appreciate some information about the track.\nDo you want to add a description?", "No description", "Yes", "No", 1);
        // "Yes" means the user wants to add a description, so the upload is abandoned and the form
        // stays open.
        if (dr == DialogResult.Yes)
        {
          return;
        }
      }

      this.failMessage = "";
      this.pgbUpload.Visible = true;
      // Resets the bar so that each later updateProgressInfo call moves it one step from the
      // start.
      this.pgbUpload.Value = 0;
      this.lblProgress.Visible = true;
      updateProgressInfo("Checking Internet connection");
      if (InternetConnection.NetworkIsAvailable())
      {
        updateProgressInfo("Preparing track for upload");
        if (writeTrackFile())
        {
          updateProgressInfo("connecting to gpXchange server");
          if (openDb())
          {
            updateProgressInfo("Checking for duplicate names");
            if (checkExistingTracks())
            {
              updateProgressInfo("updating gpXchange database");
              if (uploadTrackToDb())
              {
                updateProgressInfo("verifying database registration");
                if (getTrackNumber())
                {
                  updateProgressInfo("uploading track");
                  if (uploadGPXFile(sourceFilePath))
                  {
                    updateProgressInfo("registering track");
                    // setTransactionSucces shows its own success box with the track number, so on
                    // success this method shows only the final progress text.
                    if (!setTransactionSucces())
                    {
                      failMessage = "Upload of gpx file failed";
                    }
                  }
                  else
                  {
                    failMessage = "GPX file could not be uploaded";
                  }
                }
                else
                {
                  failMessage = "Track could not be written to database";
                }
              }
              else
              {
                failMessage = "Database could not be updated";
              }
            }
            else
            {
              failMessage = "Duplicate track name";
            }
          }
          else
          {
            failMessage = "Database could not be opened";
          }
        }
        else
        {
          failMessage = "Track file could not be created";
        }
      }
      else
      {
        failMessage = "No internet connection";
      }
      if (failMessage == string.Empty)
      {
        updateProgressInfo("Closing database...");
        closeDb();
        cleanUp();
        updateProgressInfo("Upload succesful");
      }
      else
      {
        infoBox.Display("Error: " + failMessage, "Upload error");
      }
    }
    #endregion Button events
    #region openDb
    /// <summary>
    /// Always creates a fresh connection from connStr before opening it. A failure is shown with
    /// its message and gives false; the exception is not rethrown.
    /// </summary>
    private bool openDb()
    {
      bool success = false;
      connUpload = new MySqlConnection(connStr);

      try
      {
        if (connUpload.State != System.Data.ConnectionState.Open)
        {
          connUpload.Open();
        }
        success = true;
      }
      catch (Exception ex)
      {
        infoBox.Display("Error connecting to database (171): " + ex.Message.ToString());
      }
      return success;
    }
    #endregion openDb
    #region checkExistingTracks
    /// <summary>
    /// Looks for a tracks row whose tr_id equals the track's RefNr. No row makes ExecuteScalar
    /// return null, Convert turns that into 0, and the upload proceeds as new. When a row exists,
    /// "Update track" switches to update mode and "Cancel" stops. "Upload as new track" is allowed
    /// only if the name box differs from the track's stored name.
    /// </summary>
    private bool checkExistingTracks()
    {
      int n_tracks = 0;
      string strSQL = "SELECT tr_id FROM tracks WHERE tr_id = " +
          trackToUpload.RefNr.ToString() + ";";
      MySqlCommand mycmd = new MySqlCommand(strSQL, connUpload);
      try
      {
        n_tracks = Convert.ToInt32(mycmd.ExecuteScalar());
        if (n_tracks > 0)
        {
          DialogResult dr = infoBox.Display("This track was uploaded earlier.\nDo you want to update the existing track in the database?",
              "Existing track", "Update track", DialogResult.Yes, "Upload as new track", DialogResult.No, "Cancel", DialogResult.Cancel, 1);
          if (dr == DialogResult.Yes)
          {
            isNewTrack = false;
            return true;
          }
          else if (dr == DialogResult.Cancel)
          {
            return false;
          }
          else
          {
            if (this.txbTrackname.Text == trackToUpload.Name)
            {

              // n_tracks holds the tr_id returned by the query, which is why it is shown as the
              // track number.
              infoBox.Display("A track with the same name already exists (track number " + n_tracks.ToString() + ").\nIf this is the same track, then please do not upload it.\nIf this is a different track or you made improvements to the existing track, please save it with a different name",
                  "Duplicate track name");
              return false;
            }
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        infoBox.Display("Error up308: " + ex.Message);
        return false;
      }
    }
    #endregion checkExistingTracks
    #region getTrackNumber
    /// <summary>
    /// For a new track, takes MAX(tr_id) after the insert as the new row's number. An empty table
    /// gives NULL, which becomes 0 and fails the check. For an update, the existing RefNr is
    /// reused.
    /// </summary>
    private bool getTrackNumber()
    { //get the sequence number of the new track
      if (isNewTrack)
      {
        int? next_track_number = -1;
        string strSQL = "SELECT MAX(tr_id) FROM tracks;";
        MySqlCommand mycmd = new MySqlCommand(strSQL, connUpload);
        try
        {
          next_track_number = Convert.ToInt32(mycmd.ExecuteScalar());
        }
        catch (Exception ex)
        {
          infoBox.Display("Error up308: " + ex.Message);
        }
        if (next_track_number > 0)
        {
          trackNr = (int)next_track_number;
          return true;
        }
        else
          return false;
      }
      else
      {
        trackNr = trackToUpload.RefNr;
        return true;
      }
    }
    #endregion getTrackNumber
    #region uploadGPXFile
    /// <summary>
    /// Sends the file over FTP in binary mode as &lt;trackNr&gt;.gpx; trackNr 1234, for example,
    /// gives 1234.gpx. It copies the file in 2048-byte chunks until Read returns 0. A 5000-byte
    /// file, for example, goes as 2048, 2048 and 904 bytes. An exception is shown and leaves the
    /// result false.
    /// </summary>
    private bool uploadGPXFile(string p_filename)
    {
      FileInfo fileInfo = new FileInfo(p_filename);
      // create FtpWebRequest object
      destinationFilePath = "ftp://files.example/tracks/" + trackNr.ToString() + ".gpx";
      var ftpRequest = (FtpWebRequest)WebRequest.Create(destinationFilePath);
      ftpRequest.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
      ftpRequest.KeepAlive = false;
      ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
      ftpRequest.UseBinary = true;
      // ContentLength is taken from the file size on disk, so the file must not change between
      // this line and the copy loop.
      ftpRequest.ContentLength = fileInfo.Length;

      // setup buffer
      int buffLength = 2048;
      byte[] buff = new byte[buffLength];
      int contentLen;
      FileStream fs = fileInfo.OpenRead();
      bool uploadSuccess = false;
      try
      {
        // upload
        var strm = ftpRequest.GetRequestStream();
        // read some bytes from file stream and push then into request stream
        contentLen = fs.Read(buff, 0, buffLength);
        // loop till all bytes being push to the stream
        while (contentLen != 0)
        {
          strm.Write(buff, 0, contentLen);
          contentLen = fs.Read(buff, 0, buffLength);
        }
        //clean up
        strm.Close();
        fs.Close();
        uploadSuccess = true;
        // report success
      }
      catch (Exception ex)
      {
        infoBox.Display(ex.Message, "Upload Error");
      }
      return uploadSuccess;
    }
    #endregion uploadGPXFile
    #region uploadPhoto
    /// <summary>
    /// Only shows progress text and reports success; no pictures are sent.
    /// </summary>
    private bool uploadPhoto()
    {
      updateProgressInfo("Uploading pictures...");
      return true;
    }
    #endregion uploadPhoto    
    #region uploadTrackToDb
    /// <summary>
    /// Turns each checkbox into 0 or 1, takes the grade index and the preview string, and builds an
    /// INSERT for a new track or an UPDATE keyed by RefNr. Name and description are bound as
    /// parameters. Both forms set tr_in_transaction to 1, and setTransactionSucces clears it only
    /// after the file is on the server. Any error is shown and gives false.
    /// </summary>
    private bool uploadTrackToDb()
    {
      string sql = "";

      updateProgressInfo("Updating database...");
      int tr_hiking;
      if (this.chkFoot.Checked)
      {
        tr_hiking = 1;
      }
      else
      {
        tr_hiking = 0;
      }

      int tr_bikeroad;
      if (this.chkBikeRoad.Checked)
      {
        tr_bikeroad = 1;
      }
      else
      {
        tr_bikeroad = 0;
      }
      int tr_bikemountain;
      if (this.chkBikeMountain.Checked)
      {
        tr_bikemountain = 1;
      }
      else
      {
        tr_bikemountain = 0;
      }
      int tr_car;
      if (this.chkCar.Checked)
      {
        tr_car = 1;
      }
      else
      {
        tr_car = 0;
      }
      int tr_boat;
      if (this.chkBoat.Checked)
      {
        tr_boat = 1;
      }
      else
      {
        tr_boat = 0;
      }
      int tr_snow;
      if (this.chkSki.Checked)
      {
        tr_snow = 1;
      }
      else
      {
        tr_snow = 0;
      }
      int tr_circ;
      if (chkCircular.Checked)
      {
        tr_circ = 1;
      }
      else
      {
        tr_circ = 0;
      }

      int tr_grade = cmbGrade.SelectedIndex;
      string tr_preview = makePreviewString(this.trackToUpload);
      try
      {
        if (this.isNewTrack)
        {
          sql = "INSERT INTO tracks (tr_trackname, tr_grade, tr_toplat, tr_bottomlat, tr_leftlon, tr_rightlon,tr_length, " +
                  "tr_description, tr_uploaderid," +
                  "tr_trans_hiking, tr_trans_bike_road, tr_trans_bike_mountain, tr_trans_car, tr_trans_boat, tr_trans_snow, tr_circular, tr_preview, tr_in_transaction)  VALUES (" +
                  "@trackname, " +
                  tr_grade.ToString() + ", " +
                  trek.LocationTopLeft.Lat.ToString().Replace(",", ".") + ", " +
                  trek.LocationRightBottom.Lat.ToString().Replace(",", ".") + ", " +
                  trek.LocationTopLeft.Lng.ToString().Replace(",", ".") + ", " +
                  trek.LocationRightBottom.Lng.ToString().Replace(",", ".") + ", " +
                  rPreview.Distance.ToString().Replace(",", ".") + ", " +
                  "@description, " +
                  userId.ToString() + ", " +
                  tr_hiking.ToString() + ", " +
                  tr_bikeroad.ToString() + ", " +
                  tr_bikemountain.ToString() + ", " +
                  tr_car.ToString() + ", " +
                  tr_boat.ToString() + ", " +
                  tr_snow.ToString() + ", " +
                  tr_circ.ToString() + ", '" +
                  tr_preview + "', 1);";
        }
        else
        {
          // The UPDATE leaves tr_uploaderid unchanged and rewrites all the other fields that the
          // INSERT sets.
          sql = "UPDATE tracks SET tr_trackname = @trackname, tr_grade = " +
                  cmbGrade.SelectedIndex.ToString() + ", " +
                  "tr_toplat = " +
                  trek.LocationTopLeft.Lat.ToString().Replace(",", ".") + ", " +
                  "tr_bottomlat = " +
                  trek.LocationRightBottom.Lat.ToString().Replace(",", ".") + ", " +
                  " tr_leftlon = " +
                  trek.LocationTopLeft.Lng.ToString().Replace(",", ".") + ", " +
                  "tr_rightlon = " +
                  trek.LocationRightBottom.Lng.ToString().Replace(",", ".") + "," +
                  "tr_length = " +
                  rPreview.Distance.ToString().Replace(",", ".") + ", " +
                  "tr_description = @description, " +
                  "tr_trans_hiking = " +
                  tr_hiking.ToString() + ", " +
                  "tr_trans_bike_road = " +
                  tr_bikeroad.ToString() + ", " +
                  "tr_trans_bike_mountain = " +
                  tr_bikemountain.ToString() + ", " +
                  "tr_trans_car = " +
                  tr_car.ToString() + ", " +
                  "tr_trans_boat = " +
                  tr_boat.ToString() + ", " +
                  "tr_trans_snow = " +
                  tr_snow.ToString() + ", " +
                  "tr_circular = " +
                  tr_circ.ToString() + ", tr_preview = '" +
                  tr_preview + "'" +
                  ", tr_in_transaction = 1 " +
                  " WHERE tr_id = " +
                  trackToUpload.RefNr.ToString() + ";";
        }
        MySqlCommand mySqlCmd = new MySqlCommand(sql, connUpload);
        mySqlCmd.Parameters.AddWithValue("@trackname", txbTrackname.Text);
        mySqlCmd.Parameters.AddWithValue("@description", txbDescription.Text);
        mySqlCmd.ExecuteNonQuery();
        mySqlCmd.Dispose();
        return true;
      }
      catch (Exception ex)
      {
        infoBox.Display(ex.Message);
        return false;
      }
    }
    #endregion uploadTrackToDb
    #region setTransactionSucces
    /// <summary>
    /// Runs only when trackNr is positive. It adds one to the user's us_uploads (matched again by
    /// license name and email), clears tr_in_transaction on the track row and shows the track
    /// number. The two statements run separately on the open connection, and an error in either is
    /// shown and gives false.
    /// </summary>
    private bool setTransactionSucces()
    {
      bool success = false;
      if (trackNr > 0)
      {
        try
        {
          string strsql = "UPDATE users SET us_uploads = us_uploads + 1 WHERE us_regname LIKE @regname AND us_regemail LIKE @regemail;";
          MySqlCommand mycmd = new MySqlCommand(strsql, connUpload);
          mycmd.Parameters.AddWithValue("@regname", Program.licenseName);
          mycmd.Parameters.AddWithValue("@regemail", Program.licenseEmail);
          mycmd.ExecuteNonQuery();
          strsql = "UPDATE tracks SET tr_in_transaction = 0 WHERE tr_id = " + trackNr.ToString() + ";";
          mycmd = new MySqlCommand(strsql, connUpload);
          mycmd.ExecuteNonQuery();
          infoBox.Display("Upload succesful.\nThe number of this track is " + trackNr.ToString() + "\n(For quick access, you can search a track by its number)",
              "Track uploaded");
          success = true;
        }
        catch (Exception ex)
        {
          infoBox.Display("Upload could not be completed: " + ex.Message);
        }
      }
      return success;
    }
    #endregion setTransactionSucces    
    #region closeDb
    /// <summary>
    /// Closes the connection unless it is already closed. It returns true even when Close throws.
    /// </summary>
    private bool closeDb()
    {
      try
      {
        if (connUpload.State != System.Data.ConnectionState.Closed)
        {
          connUpload.Close();
        }
        return true;
      }
      catch
      {
        return true;
      }
    }
    #endregion closeDb    
    #region cleanUp
    /// <summary>
    /// Disposes the shared connection and disables Upload, so the same form cannot send the track a
    /// second time.
    /// </summary>
    private bool cleanUp()
    {
      connUpload.Dispose();
      btnUpload.Enabled = false;
      return true;
    }
    #endregion cleanUp    
    #region updateProgressInfo
    /// <summary>
    /// Moves the bar one step while it is below its maximum of 6 from the designer; later calls
    /// during a run keep it full. Refresh repaints at once because the upload runs on the UI thread
    /// and would otherwise block painting until it finishes.
    /// </summary>
    private void updateProgressInfo(string p_text)
    {
      if (pgbUpload.Maximum > pgbUpload.Value)
      {
        pgbUpload.Value += 1;
      }
      lblProgress.Text = p_text;
      pgbUpload.Refresh();
      lblProgress.Refresh();
    }
    #endregion updateProgressInfo    
    /// <summary>
    /// Uploads a file under its own name using passive, binary FTP with the given credentials. It
    /// copies the whole stream, then reads and closes the server response to finish the transfer.
    /// Errors are not caught here.
    /// </summary>
    private void UploadFileToFtp(string filePath, string username, string password)
    {

      string fileName = Path.GetFileName(filePath);
      var request = (FtpWebRequest)WebRequest.Create("ftp://www.files.example/tracks/" + fileName);
      request.Method = WebRequestMethods.Ftp.UploadFile;

      request.Credentials = new NetworkCredential(username, password);

      request.UsePassive = true;
      request.UseBinary = true;
      request.KeepAlive = false;

      using (FileStream fileStream = File.OpenRead(filePath))
      using (Stream ftpStream = request.GetRequestStream())
      {
        fileStream.CopyTo(ftpStream);
      }

      var response = (FtpWebResponse)request.GetResponse();
      response.Close();
    }

    /// <summary>
    /// Shows the rules for uploading tracks taken from other sources.
    /// </summary>
    private void PxbInfoClick(object sender, EventArgs e)
    {
      infoBox.Display("You can upload your own tracks and you may also upload tracks from other track collections on the Internet (or elsewhere). \nIf you upload tracks from other sources, then:\n- Make sure you do not violate the terms of use of the track provider.\n- Mention the source of the track (their website or other source identifier) in the track description (not in the track name).\nWe cannot verify the origin of your tracks, but we do want to avoid any problems with other track providers.", "Fair play");
    }

    /// <summary>
    /// The constructor cannot close a form that is not yet shown, so a failed preparation is
    /// handled here by closing on the first Shown event.
    /// </summary>
    private void UploadTrackShown(object sender, EventArgs e)
    {
      if (!prepareOk)
      {
        Close();
      }
    }

  }
}
