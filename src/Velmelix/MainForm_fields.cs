/*
 * Holds the main window's shared state. It covers the route endpoints as text, point lists for
 * each routing provider, sentinel values for the best distance and travel time, undo and redo
 * stacks of tracks, print options, and the map control itself. Many settings and map values are
 * static properties, so other classes can read them without a reference to the form. A few
 * properties store their values in separately named backing fields rather than automatic ones.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;
using static ValteLor.General;
using System.Security.Cryptography;

namespace velmelix {
  /// <summary>
  /// Manage the main window.
  /// </summary>
  public partial class MainForm : Form {

    #region Fields
    public string waypoints = "";
    public string lat = "";
    public string lon = "";
    private bool setABmarks = true;
    /// <summary>
    /// This value is in milliseconds. MakeRouteCar uses it as the Join timeout for each routing
    /// thread, so each provider can make the UI wait up to 30 seconds.
    /// </summary>
    private int threadTimeout = 30000;
    /// <summary>
    /// These coordinates are kept as text. defineLatLons fills them from the route markers or
    /// waypoints, and MakeRouteCar passes them to every provider request.
    /// </summary>
    private string routeALat = "";
    private string routeALon = "";
    private string routeBLat = "";
    private string routeBLon = "";
    /// <summary>
    /// Each routing provider, and each fastest/shortest variant, gets its own point list, so
    /// results from different providers are never mixed.
    /// </summary>
    public List<PointLatLng> herePointsFas = new List<PointLatLng>();
    public List<PointLatLng> herePointsSho = new List<PointLatLng>();
    public List<PointLatLng> googlePoints = new List<PointLatLng>();
    public List<PointLatLng> bingPoints = new List<PointLatLng>();
    public List<PointLatLng> bingPointsSho = new List<PointLatLng>();
    public List<PointLatLng> ORSPointsFas = new List<PointLatLng>();
    public List<PointLatLng> ORSPointsSho = new List<PointLatLng>();
    /// <summary>
    /// 9999 and 99999 mean "no result yet". The shortest and fastest buttons appear only when a
    /// value lies strictly between 0 and its sentinel, and deleting routes restores the sentinels.
    /// </summary>
    private double ShortestDistance = 9999;
    private int FastestTravelTime = 99999;
    public PointLatLng CameraViewPosition {
      get; set;
    } = PointLatLng.Empty;
    
    public PointLatLng CameraClickedPoint {
      get; set;
    } = PointLatLng.Empty;
        
    public GeoRoute selectedRoute = new GeoRoute("");
    /// <summary>
    /// An empty string means no start file was given. The constructor fills these from the first
    /// argument and MainFormShown opens them.
    /// </summary>
    private string startTrack = "";
    private string startMapObject = "";
    private PointLatLng _oldPosition = PointLatLng.Empty;
    public int picResolution =  100;
    public PaperSourceKind paperSource = PaperSourceKind.AutomaticFeed;
    public PaperKind paperSize = PaperKind.A4;
    /// <summary>
    /// The map control is created by this field initialiser, so it already exists when the
    /// constructor body and InitializeComponent run.
    /// </summary>
    public GMapControl MainMapControl = new GMapControl();
    private string gpxToImport = "";
    private string longClickedControlName = "";
    public Dictionary<string, PointLatLng> markerInfo =
      new Dictionary<string, PointLatLng>();
    private Point clickPositionOriginal = new Point(0, 0);
    private Point clickPositionNew = new Point(0, 0);
    private List<string> searchTexts = new List<string>();
    private elevationChart elechrt = new elevationChart();
    /// <summary>
    /// Track snapshots for undo and redo. The most recent change is on top of each stack.
    /// </summary>
    private Stack<Track> undoStack = new Stack<Track>();
    private Stack<Track> redoStack = new Stack<Track>();
    private int nextItemPanelTop = 120;
    private int sidePanelSpacing = 2;
    private int showFavsTriState = 1;
    private PointLatLng oldMaplocation = PointLatLng.Empty;
    private Color rightPanelHeadersBackcolor = Color.MediumSeaGreen;
    private string ttText = "";
    /// <summary>
    /// Both indexes start at -1, which matches no item in any list.
    /// </summary>
    public int currentTrackIndex = -1;
    private int markerIndex = -1;
    private string instructionTxt = "Click to set the camera position, right-click to set the view direction";
    public int CameraViewDirection { get; set; }
    public static bool IncludeSpecialMaps { get; set; }
    /// <summary>
    /// The list is shared by every MainForm instance. The constructor replaces it with a new list,
    /// and deleting routes empties it.
    /// </summary>
    public static List<WayPoint> WaypointList {
      get { return waypointList; }
      set { waypointList = value; }
    }
    /// <summary>
    /// The constructor creates a new Route here.
    /// </summary>
    public static Route HrMain { get; set; }
    public static string HybridRoutingProvider { get; set; }
    public static string HybridRoutingTransportMode { get; set; }
    public static bool StreetviewStartOnTop { get; set; }
    public static bool StreetviewShowFavourites { get; set; }
    public static bool StreetviewMapFollowsCamera { get; set; }
    public static bool StreetviewShowAddress { get; set; }
    public static bool ShowTagInfoBox { get; set; }
    public static bool ShowTagInfoBoxAuto { get; set; }
    public static bool CheckForUpdate { get; set; }
    public static bool UseCompatibilityMode { get; set; }
    public static bool ShowScaleRuler { get; set; }
    /// <summary>
    /// The constructor sets this from the map control's position, so it is valid before the form is
    /// shown.
    /// </summary>
    public static GMap.NET.PointLatLng MainMapPosition {
      get { return mapPosition; }
      set { mapPosition = value; }
    }

    public static Point MainMapCenterPoint { get; set; }
    public static RectLatLng MainMapSelectedArea { get; set; }
    public static int MainMapSelectedAreaIsInView { get; set; }
    /// <summary>
    /// Recorded in MainFormShown after the map has reloaded.
    /// </summary>
    public static RectLatLng MainMapViewArea { get; set; }
    /// <summary>
    /// MainFormShown compares the window against this rectangle to shrink any window that does not
    /// fit on the screen.
    /// </summary>
    public static Rectangle ScreenSize { get; set; }
    public PointLatLng currentPosition {
      get { return currentposition; }
      set { currentposition = value; }
    }
    public PointLatLng oldPosition {
      get { return _oldPosition; }
      set { _oldPosition = value; }
    }
    public static bool ShowObjectTips { get; set; }
    public static bool UseLastImagesFolder { get; set; }
    public static bool UseLastFavouritesFolder { get; set; }
    public static bool UseLastTracksFolder { get; set; }
    /// <summary>
    /// The constructor creates this list empty. db_manage.readBookmarks is called later, in
    /// MainFormShown.
    /// </summary>
    public static List<Bookmark> BookmarkList { get; set; }
    public static GMap.NET.PointLatLng AnchorPosition { get; set; }
    public static int AnchorGroupId { get; set; }
    public static GMap.NET.WindowsForms.MapCenterMarkerStyles MapCenterMarkerStyle { get; set; }
    public static int MapCenterMarkerSize { get; set; }
    public static int MapCenterMarkerLineWidth { get; set; }
    public static Color MapCenterMarkerColor { get; set; }
    #endregion
  }
}
