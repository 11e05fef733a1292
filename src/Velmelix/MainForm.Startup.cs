/*
 * Sets up the main map window in two stages. The constructor stores the command-line arguments,
 * creates the databases, parents the coordinate labels to the map, and reads and applies the
 * settings. It then chooses a TLS protocol from the arguments, stacks the map overlays and creates
 * one empty route holder per provider. The Load and Shown handlers run later, after the
 * constructor has finished. Shown opens any .gpx or .mobc file that the constructor picked from
 * the first argument, loads favourites and bookmarks, and fits the window to the screen. The
 * license state decides the title suffix and which purchase menu items are visible.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Media;
using System.Windows.Forms;
using ValteLor;

namespace velmelix {
  /// <summary>
  ///   Manage the main window.
  /// </summary>
  public partial class MainForm : Form {
    /// <summary>
    ///   Initialize the main window.
    /// </summary>
    public MainForm() { }
    /// <summary>
    ///   Initialize the main window for starting with startup parameters.
    /// </summary>
    /// <param name="p_args"></param>
    public MainForm(string[] p_args) {
      // An empty argument array is stored as null, so SetSecurityMode takes its no-arguments
      // branch and selects TLS 1.2.
      if (p_args.Length == 0)
        StartupParameters = null;
      else
        StartupParameters = p_args;

      InitializeComponent();
      self = this;
      // This title may be overwritten at once by applyLicenseInfo, which adds " Free" or " Trial"
      // depending on the license state.
      this.Text = appName + " " + Program.AppVersion;
      arrowUpWhite = ValteLor.MakeGraphic.UpDownArrowImage(lblSearch, true);
      arrowDownWhite = ValteLor.MakeGraphic.UpDownArrowImage(lblSearch, false);
      // Set up databse files
      db_manage.dbCreate(db_manage.VelmelixDbFile);
      mapObjectsManage.dbCreate(mapObjectsManage.MapObjectsDbFile);

      // Apply licensing info
      applyLicenseInfo();

      // try to make distance lables transparent with parenting them
      lblMouseLat.Parent = MainMapControl;
      // Once a label's Parent is the map control, its Top is measured inside the map, so each
      // label ends up 2 pixels below the map's top edge.
      lblMouseLblLat.Top = 2;
      lblMouseLblLat.Parent = MainMapControl;
      lblMouseLon.Top = 2;
      lblMouseLon.Parent = MainMapControl;
      lblMouseLblLon.Top = 2;
      lblMouseLblLon.Parent = MainMapControl;
      lblMouseLat.Top = 2;
      MainMapControl.IgnoreMarkerOnMouseWheel = true;
      MainMapControl.DragButton = MouseButtons.Left;
      MainMapControl.DisableFocusOnMouseEnter = true;
      defineMarkers();
      readSettings();
      CreateJmMapProviderList();
      // These fields hold the form's position and size from before applySettings(true) runs, so
      // they keep the layout from before the saved settings are applied.
      mainformLeft = Left;
      mainformTop = Top;
      mainformWidth = Width;
      mainformHeight = Height;
      applySettings(true);
      // This call receives StartupParameters rather than p_args, so it sees null when no arguments
      // were given.
      SetSecurityMode(StartupParameters);

      setMapProviderThings(MapProviderIndex);

      markRood.Tag = "mRood";
      markGeel.Tag = "mGeel";
      markBlauw.Tag = "mBlauw";
      markGroen.Tag = "mGroen";

      markRouteA.ToolTipText = "Route start point";
      markRouteA.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
      markRouteA.ToolTip.Stroke = new Pen(Color.Black, 1);
      // Offset moves the marker image relative to its coordinate. For a 24x32 image the offset is
      // (-12, -30), which centres the image horizontally and places its bottom 2 pixels below the
      // point.
      markRouteA.Offset = new Point(-markRouteA.Size.Width / 2, -(markRouteA.Size.Height-2));
      markRouteB.ToolTipText = "Route end point";
      markRouteB.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
      markRouteB.ToolTip.Stroke = new Pen(Color.Black, 1);
      markRouteB.Offset = new Point(-markRouteB.Size.Width / 2, -(markRouteB.Size.Height-2));

      routingBackColorInactive = btnRoutingFoot.BackColor;
      routingBackColorActive = btnRoutingFoot.FlatAppearance.MouseOverBackColor;

      setPushpinSize(markerSize);

      // GMap.NET draws overlays in the order of this collection. Search results are therefore at
      // the bottom and ovlAccentMarker, added last, is drawn on top of all the others.
      MainMapControl.Overlays.Add(ovlOsmResults);
      MainMapControl.Overlays.Add(ovlOsmNodes);
      MainMapControl.Overlays.Add(ovlOsmWays);
      MainMapControl.Overlays.Add(ovlOsmRelations);
      MainMapControl.Overlays.Add(ovlMapObjects);
      MainMapControl.Overlays.Add(ovlGooglePlaces);
      MainMapControl.Overlays.Add(ovlRouteGoogle);
      MainMapControl.Overlays.Add(ovlRouteBing);
      MainMapControl.Overlays.Add(ovlRouteBingShortest);
      MainMapControl.Overlays.Add(ovlRouteMapQuest);
      MainMapControl.Overlays.Add(ovlRouteMapQuestShortest);
      MainMapControl.Overlays.Add(ovlRouteGPXRoute);
      MainMapControl.Overlays.Add(ovlTracks);
      MainMapControl.Overlays.Add(ovlRouteAccent);
      MainMapControl.Overlays.Add(ovlPointsOverTracks);
      MainMapControl.Overlays.Add(ovlPointsOverRoutes);
      MainMapControl.Overlays.Add(ovlFavourites);
      MainMapControl.Overlays.Add(ovlRouteMarkers);
      MainMapControl.Overlays.Add(ovlWaypoints);
      MainMapControl.Overlays.Add(ovlHybridRoutesAutomatic);
      MainMapControl.Overlays.Add(ovlHybridRouteManual);
      MainMapControl.Overlays.Add(ovlHybridRouteCompareAll);
      MainMapControl.Overlays.Add(ovlMapMarkers);
      MainMapControl.Overlays.Add(ovlAccentMarker);

      // Each provider gets its own route holder. resetDistances clears all five before every new
      // calculation.
      currentRouteMapquestFast = new GeoRoute("mf");
      currentRouteMapquestShort = new GeoRoute("ms");
      currentRouteGoogle = new GeoRoute("go");
      currentRouteBing = new GeoRoute("bi");
      currentRouteBingShort = new GeoRoute("bs");

      MainMapPosition = MainMapControl.Position;
      clickPosition = MainMapControl.Position;

      // The match is case-insensitive and accepts ".gpx" anywhere in the first argument, not only
      // at its end. The path is only recorded here and is opened later in MainFormShown.
      if (p_args != null && p_args.Length > 0 && p_args[0].ToLower().Contains(".gpx"))
        startTrack = p_args[0];
      if (p_args != null && p_args.Length > 0 && p_args[0].ToLower().Contains(".mobc"))
        startMapObject = p_args[0];

      // The click handler is called directly with null sender and args, so it must not depend on
      // either of them.
      if (runCrossmapzz) BtnCrossMaps_Click(null, null);

      WaypointList = new List<WayPoint>();
      HrMain = new Route();
      showGradientsOnTrack(ShowGradients);
      ShowTrackpointsOnTracks(ShowTrackpoints);
      showHideDistancePanel(false);
      zoomControl1.ZoomValue = MainMapControl.Zoom;
      setScreenSize();
      BookmarkList = new List<Bookmark> { };
    }

    /// <summary>
    /// Set security mode as a parameter
    /// </summary>
    private void SetSecurityMode(string[] p_args) {
      // The loop stops at the first argument that does not start with "security=". That argument
      // selects TLS 1.2, so a "security=" argument placed after a file path is never read. For
      // example, {"a.gpx", "security=tls11"} ends up with TLS 1.2.
      if (p_args != null && p_args.Length > 0) {
        // Seek for security parameter
        try {
          foreach (var par in p_args) {
            string parameter = par.ToLower();
            // The length check (more than 9) means a bare "security=" with no value is handled
            // like any other argument and falls to the TLS 1.2 branch.
            if (parameter.Length > 9 && parameter.Substring(0, 9) == "security=") {
              parameter = parameter.Substring(9);
              switch (parameter) {
              case "tls11":
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11;
                break;
              case "tls12":
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                break;
              case "default":
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.SystemDefault;
                break;
              default:
                // An unrecognised security value, such as "security=ssl3", also selects TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                break;
              }
            } else {
              System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
              break;
            }
          }
        } catch (Exception ex) {
          // Setting the protocol can throw on systems that lack it. The error is shown in a
          // message box and startup continues with whatever protocol was already set.
          ValteLor.infoBox.Display("Error message: " + ex.Message +
            ".\nThe required security setting is only supported on Windows 7.1 or newer.", "Error in security protocol");
        }
      } else {
        try {
          System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }
        catch (Exception ex) {
          ValteLor.infoBox.Display("Error message: " + ex.Message +
            ".\nThe required security setting is only supported on Windows 7.1 or newer.", "Error in security protocol");
        }
      }
    }

    private void checkForUpdate(bool p_showNoUpdate) {
      // The address is handed to the shell, which opens it in the default browser.
      Process.Start("https://www.mapmaker.example/velmelix#download");
    }
   
    #region Event Handlers
    /// <summary>
    ///   Initialize main form.
    /// </summary>
    /// <param name="sender" />
    /// <param name="e" />
    private void MainFormLoad(object sender, EventArgs e) {
      // ServerOnly makes GMap.NET fetch every map tile from the server instead of using its local
      // cache.
      GMap.NET.GMaps.Instance.Mode = GMap.NET.AccessMode.ServerOnly;
      MainMapControl.DisableAltForSelection = true;
    }

    /// <summary>
    ///   Initialize contents after main form has been shown.
    /// </summary>
    /// <param name="sender" />
    /// <param name="e" />
    private void MainFormShown(object sender, EventArgs e) {
      // Make buttons's image, '?' does not work too well as image on the button.
      btnRoutingA.BackgroundImage = ValteLor.MakeGraphic.txtBitmap("AIcon", "A");
      btnRoutingB.BackgroundImage = ValteLor.MakeGraphic.txtBitmap("BIcon", "B");
      setBtnWaypointBackBitmap();

      // This check runs after the button images are made and before any database or file work.
      // Once the window closes, nothing below it runs.
      if (mustClose) {
        Close();
        return;
      }

      // The arguments sort the favourites by ID. The 0 and -1 are passed through unchanged to
      // readFavourites.
      db_manage.readFavourites(db_manage.favouritesSort.showID, 0, -1);
      db_manage.readBookmarks();

      // Open a track from the callstring (e.g. after using 'open with...' or as start parameter)
      if (startTrack != String.Empty) openGpxTrack(startTrack);
      // Open a mapObject file from the callstring (e.g. after doubleclicking it in Windows Explorer)
      if (startMapObject != String.Empty)ImportMabObjectFile(startMapObject);
      // The map is reloaded after any start file has been opened, so that file's track or objects
      // appear on the first drawn map.
      MainMapControl.ReloadMap();
      positionSidePanels();
      showHideDistancePanel(false);
      setEmptyMapBackground(ref MainMapControl);
      // MainMapViewArea is recorded only after the map has reloaded, so it describes the area
      // actually shown on screen.
      MainMapViewArea = MainMapControl.ViewArea;
      // A window wider than the screen is shrunk and moved to leave a 10-pixel margin on each
      // side. On a 1920-pixel screen, a width of 2000 becomes 1900 with Left set to 10.
      if (Width > ScreenSize.Width) {
        Width = ScreenSize.Width - 20;
        Left = 10;
        Invalidate();
      }
      if (Height > ScreenSize.Height) {
        Height = ScreenSize.Height - 20;
        Top = 10;
        Invalidate();
      }
    }
    #endregion

    /// <summary>
    ///   Vary the main form title in accordance to the license key.
    /// </summary>
    public void applyLicenseInfo() {
      // Freeware builds are always handled as licensed (case 3), whatever versionInfo was set to
      // before.
      if (Program.Freeware) Program.versionInfo = 3;
      // A versionInfo outside 0 to 3 matches no case, so the title set in the constructor is left
      // unchanged.
      switch (Program.versionInfo) {
        case 0 : // Expired
          Close();
          break;
        case 1 : // Unlicensed
          Text = appName + " " + Program.AppVersion + " Free";
          break;
        case 2 : // Trial
          Text = appName + " " + Program.AppVersion + " Trial";
          break;
        case 3 : // Licensed
          Text = appName + " " + Program.AppVersion;
          buyALicenseKeyToolStripMenuItem.Visible = false;
          licenseInfoToolStripMenuItem.Visible = false;
          break;
      }
    }
      

  }
}
