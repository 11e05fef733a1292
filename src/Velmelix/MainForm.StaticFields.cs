/*
 * Holds MainForm's application-wide state as static members, so one copy is shared by every
 * MainForm instance and by any code in the program. It covers user settings, routing and drawing
 * flags, lists of loaded objects, one GMapOverlay per layer, shared map provider instances and
 * symbol images. Static initializers in this file run in textual order when the type is first
 * used, so a field may rely on one declared above it. Initializers that call out, such as the
 * image loads and the ini path read, run at that moment too, and an exception from any of them
 * surfaces as a TypeInitializationException.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.Projections;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Schema;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Kept separate from MainMapZoom, which starts at 12, so the magnifier (17) and the main
        /// map can be zoomed independently.
        /// </summary>
        public static double MapMagnifierZoom { get; set; } = 17;

        /// <summary>
        /// These collections start empty rather than null, so callers can add or iterate at once;
        /// being public fields, they can still be replaced by assignment.
        /// </summary>
        public static List<Favourite> placesList = new List<Favourite>();

        public static List<ValteLor.OsmMarker> OsmMarkerList = new List<ValteLor.OsmMarker>();

        public static List<GoogleIcon> GoogleIconList = new List<GoogleIcon>();

        /// <summary>
        /// Read once, when MainForm's statics initialize; a later change to
        /// Program.Crossmapzz_iniFile is not seen through this field.
        /// </summary>
        public static string crossMapsIniFile = Program.Crossmapzz_iniFile;

        public static List<ValteLor.GeoRoute> routeCollection = new List<ValteLor.GeoRoute>();

        public static List<PointLatLng> mapquestPointsFas = new List<PointLatLng>();
        public static List<PointLatLng> mapquestPointsSho = new List<PointLatLng>();

        public static int OsmQueryNr = 0;

        public static string mapviewDescr = "";

        /// <summary>
        /// waypointOffset and HRwaypointOffset hold equal values, but Point is a struct, so each
        /// field is its own copy and changing one leaves the other as it is.
        /// </summary>
        public static Point waypointOffset = new Point(-2, -38);

        public static Point nonWaypointOffset = new Point(-2, -2);

        public static Point HRwaypointOffset = new Point(-2, -38);

        public static Point PoiIconOffset = new Point(0, 0);

        /// <summary>
        /// Both separators are captured from the current culture at type initialization; a culture
        /// change made later in the run does not update them.
        /// </summary>
        public static string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ;
        public static string groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

        // Hybrid routing ----------------------
        public static int hybridRoutingState = -1;
        /// <summary>
        /// The keyword strings start empty rather than null, so comparisons and concatenations work
        /// before any hybrid routing has set them.
        /// </summary>
        public static string hybridRoutingFinalKeyword = "";
        public static string hybridRoutingFinalMapquestKeyword = "";
        public static string hybridRoutingFinalMapquestShortestKeyword = "";
        public static string hybridRoutingFinalBingKeyword = "";
        public static string hybridRoutingFinalGoogleKeyword = "";
        /// <summary>
        /// By default waypoints snap to both the route and a favourite, and no name is asked for.
        /// </summary>
        public static bool hybridRouteSnapWaypointsToRoute = true;
        public static bool hybridRouteSnapWaypointsToFavourite = true;
        public static bool hybridRouteAskWaypointName = false;

        /// <summary>
        /// Gets/Sets whether this map will show degrees fainted grid behind map
        /// </summary>
        [Browsable(false)]
        public static bool ShowDegreesGrid { get; set; } = false;

        public static int loopCounter = 0;        // used to add a unique line+zoomlevel+polygon



        /// <summary>
        /// The two leading spaces are part of the value and appear wherever this string is
        /// concatenated or displayed.
        /// </summary>
        public static string appName = "  VelmeLix";


        // Margins ----------------------
        public static string marginLtxt = "";      // textual value of left margin
        /// <summary>
        /// The text and integer forms of each margin are independent fields, so they agree only
        /// when both are written.
        /// </summary>
        public static string marginRtxt = "";
        public static string marginTtxt = "";
        public static string marginBtxt = "";

        /// <summary>
        /// All four integer margins start at 0, and marginsSameSize starts false.
        /// </summary>
        public static int marginL = 0;        // integer value of left margin
        public static int marginR = 0;
        public static int marginT = 0;
        public static int marginB = 0;
        public static bool marginsSameSize = false;

        //page Choice size
        public static int dpi = 100;

        //currrent image folder
        public static string imagesFolder = "";

        //currrent favourites folder
        public static string favouritesFolder = "";

        public static string tracksFolder = "";

        /// <summary>
        /// pageOrientation is declared above pageOrientationToUse, so the textual-order
        /// initializers copy its value 3 into pageOrientationToUse; a later change to
        /// pageOrientation does not carry over, because int is copied by value.
        /// </summary>
        public static int pageOrientation = 3;

        public static int pageOrientationToUse = pageOrientation;

        //provider name iterative
        public static string providerName = "";

        /// <summary>
        /// MapProviderIndex and the four quickmap slots all start at 0 until settings assign them.
        /// </summary>
        public static int MapProviderIndex = 0;

        public static int quickmap1 = 0;
        public static int quickmap2 = 0;
        public static int quickmap3 = 0;
        public static int quickmap4 = 0;

        /// <summary>
        /// Elevation retrieval, gradients, trackpoints and all three tooltip kinds start switched
        /// off.
        /// </summary>
        public static bool autoRetrieveElevation = false;
        public static bool ShowGradients = false;

        public static bool ShowTrackpoints = false;

        //activate tooltips
        public static bool showFavToolTips = false;
        public static bool ShowWaypointToolTips = false;
        public static bool showPoiToolTips = false;

        //Marker Size in Favourite Description (only for Maps with Description textbox)
        public static int markerSize = 0;

        //Maximum Picture Pixelsize (Longest edge)
        public static int pictureSize = 0;

        /// <summary>
        /// Each overlay is built once with an Id string that is not always its field name, for
        /// example ovlRouteMarkers has Id "ovlRoutingMarkers", so code that finds an overlay by Id
        /// must use these strings.
        /// </summary>
        public static GMapOverlay ovlRouteGoogle = new GMapOverlay("ovlRouteGoogle");
        public static GMapOverlay ovlRouteMapQuest = new GMapOverlay("ovlRouteMapQuest");
        public static GMapOverlay ovlRouteMapQuestShortest = new GMapOverlay("ovlRouteMapQuestShortest");
        public static GMapOverlay ovlRouteBing = new GMapOverlay("ovlRouteBing");
        public static GMapOverlay ovlRouteBingShortest = new GMapOverlay("ovlRouteBingShortest");
        public static GMapOverlay ovlRouteMarkers = new GMapOverlay("ovlRoutingMarkers");
        public static GMapOverlay ovlRouteGPXRoute = new GMapOverlay("ovlGPXRoute");
        public static GMapOverlay ovlTracks = new GMapOverlay("ovlTracks");
        public static GMapOverlay ovlRouteAccent = new GMapOverlay("ovlRouteAccent");
        public static GMapOverlay ovlPointsOverRoutes = new GMapOverlay("ovlPointsOverRoutes");
        public static GMapOverlay ovlPointsOverTracks = new GMapOverlay("ovlPointsOverTracks");
        /// <summary>
        /// The three hybrid overlays use Ids that start in lower case ("hybridRoutesAutomatic",
        /// "hybridrouteManual", "hybridrouteCompareAll"), unlike most Ids here.
        /// </summary>
        public static GMapOverlay ovlHybridRoutesAutomatic = new GMapOverlay("hybridRoutesAutomatic");
        public static GMapOverlay ovlHybridRouteManual = new GMapOverlay("hybridrouteManual");
        public static GMapOverlay ovlHybridRouteCompareAll = new GMapOverlay("hybridrouteCompareAll");

        public static GMapOverlay ovlWaypoints = new GMapOverlay("ovlWaypoints");

        public static GMapOverlay ovlFavourites = new GMapOverlay("ovlFavourites");
        public static GMapOverlay ovlMapObjects = new GMapOverlay("ovlMapObjects");

        public static GMapOverlay ovlGooglePlaces = new GMapOverlay("ovlGooglePlaces");

        /// <summary>
        /// The Id here is "ovlMarkers", not "ovlMapMarkers".
        /// </summary>
        public static GMapOverlay ovlMapMarkers = new GMapOverlay("ovlMarkers");             //Openstreetmap Queries
        /// <summary>
        /// These four overlays are auto-properties with public setters, unlike the field overlays
        /// around them, and carry the short Ids "accent", "nodes", "ways" and "relations".
        /// </summary>
        public static GMapOverlay ovlAccentMarker { get; set; } = new GMapOverlay("accent"); //Openstreetmap Query searches
        public static GMapOverlay ovlOsmNodes { get; set; } = new GMapOverlay("nodes");         //Openstreetmap Query searches
        public static GMapOverlay ovlOsmWays { get; set; } = new GMapOverlay("ways");          //Openstreetmap Query searches
        public static GMapOverlay ovlOsmRelations { get; set; } = new GMapOverlay("relations");     //Openstreetmap Query searches
        public static GMapOverlay ovlOsmResults = new GMapOverlay("ovlOsmresults");

        /// <summary>
        /// Both lists are settable auto-properties initialized empty, so callers get a non-null
        /// list until someone assigns a different one.
        /// </summary>
        public static List<Track> TrackList { get; set; } = new List<Track>();
        public static List<MapObject> MapObjectList { get; set; } = new List<MapObject>();
        public static int workTrackIndex = 0;

        /// <summary>
        /// Can optionally be used as default color for new tracks
        /// </summary>
        public static Color DefaultTrackColor { get; set; } = Color.FromArgb(255, Color.Blue);

        /// <summary>
        /// Private, so only MainForm's own code can read or change it; it starts as
        /// PointLatLng.Empty.
        /// </summary>
        private static PointLatLng mapPosition = PointLatLng.Empty;

        /// <summary>
        /// Gets/Sets MainMapZoom Zoom
        /// </summary>
        public static double MainMapZoom { get; set; } = 12;

        /// <summary>
        /// All four positions start as PointLatLng.Empty.
        /// </summary>
        public static PointLatLng markposRo = PointLatLng.Empty;
        public static PointLatLng markposGe = PointLatLng.Empty;
        public static PointLatLng markposGr = PointLatLng.Empty;
        public static PointLatLng markposBl = PointLatLng.Empty;

        /// <summary>
        /// currentRoutingMode and LengthUnit are plain strings, so any code that compares them must
        /// match the exact spelling and case of values such as "none" and "metric".
        /// </summary>
        public static string currentRoutingMode = "none";

        public static string LengthUnit = "metric";

        public static bool crossmapzzRunning = false;

        public static bool updateElevation = false;

        public static string jtoken = "YOUR_API_TOKEN";

        public static string LocationSearchResult = "";

        /// <summary>
        /// GPX track containing points to query routes through
        /// </summary>
        public static ValteLor.GeoRoute GPXRoute = null;

        /// <summary>
        /// Custom setting for whether to show message box when user tries to close first application instance with potential unsaved track
        /// </summary>
        [Description("Custom setting for whether to show message box when user tries " +
                     "to close first application instance with potential " +
                     "usaved track")]
        [DefaultValue(true)]
        public static bool confirmCloseIfUnsavedData { get; set; } = true;

        public static int latestUpdate = 100; //date yymmdd format --> to be used to show help texts only once

        /// <summary>
        /// Starts as a real Favourite at PointLatLng.Empty with marker type none, and
        /// editedWaypoint as a new WayPoint, so neither is null before first use.
        /// </summary>
        public static Favourite editedFavourite = new Favourite(PointLatLng.Empty, GMarkerGoogleType.none);
        public static WayPoint editedWaypoint = new WayPoint();

        public static bool showFavourites = true;

        public static bool drawLock = false;

        public static bool stitchMode = false;

        public static Image catCircle = general.getImageFromResourceManager("velmelix.symbols.circle.png");
        public static Image imgDrawOn = general.getImageFromResourceManager("velmelix.symbols.pencilDown.png");
        public static Image imgDrawOff = general.getImageFromResourceManager("velmelix.symbols.pencilUp.png");
        public static Image imgDrawLockOn = general.getImageFromResourceManager("velmelix.symbols.lock_locked-24.png");
        public static Image imgDrawLockOff = general.getImageFromResourceManager("velmelix.symbols.lock_open-24.png");

        /// <summary>
        /// One shared generator that callers reuse rather than creating new ones; System.Random
        /// instance methods are not thread-safe, so use from several threads at once needs outside
        /// coordination.
        /// </summary>
        public static readonly Random random = new Random();

        /// <summary>
        /// Starts empty and, being a public field, can be replaced by assignment.
        /// </summary>
        public static List<RoutePoint> HrManualRoutePointList = new List<RoutePoint>();

        public static string elevationChartMode = "";

        /// <summary>
        /// Field order and types follow the Win32 ICONINFO layout, and Sequential layout keeps that
        /// order when the struct is marshalled. The bool marshals as a 4-byte Win32 BOOL by default
        /// and nint follows the process pointer size for the two bitmap handles, so reordering or
        /// retyping these fields breaks interop.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public nint hbmMask;
            public nint hbmColor;
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public static string josmInstallFolder = "";

        /// <summary>
        /// The two marker colors start as Violet and Black.
        /// </summary>
        public static Color CurrentMarkerColor1 { get; set; } = Color.Violet;

        public static Color CurrentMarkerColor2 { get; set; } = Color.Black;

        /// <summary>
        /// Indicates whether to show Osm objects and their center points on map that have been detected via the Find Osm Objects function
        /// </summary>
        public static bool ShowOsmCenterOnWays { get; set; } = false; 

        /// <summary>
        /// Stroke width used for drawn polylines
        /// </summary>
        public static int PolylineStrokeWidth { get; set; } = 3;

        /// <summary>
        /// Stroke width used for drawn polygons
        /// </summary>
        public static int PolygonStrokeWidth { get; set; } = 2;

        /// <summary>
        /// Alpha value used to fill drawn polygons
        /// </summary>
        public static int PolygonFillTransparency { get; set; } = 64;

        /// <summary>
        /// Defines whether to show osm objects that are located close to each other (foor instance boundaries) as one or as separate objects
        /// </summary>
        public static bool ShowGluedOsmObjects { get; set; } = false;

        /// <summary>
        /// Gets or sets whether routes and tracks should be reloaded into controls for nicer looks
        /// </summary>
        public static bool MapControlTracksDirty { get; set; } = false;

        /// <summary>
        /// Indicates whether tool tips must show with the left mouse button to explain the usage of manual hybrid routing functions.
        /// </summary>
        [Description("If true, this indicates that txt how to tips are to be shown for manual hybrid routing")]
        [DefaultValue(true)]
        public static bool ShowHowToTips { get; set; } = true;

        /// <summary>
        /// Indicates that a window can become active when the mouse cursor enters that window
        /// </summary>
        [Description("Boolean if true will activate the window when the mouse " +
                     "cursor is hovering over.  This is to simulate, as near " +
                     "as possible, the Windows Color behavior.")]
        [DefaultValue(true)]
        public static bool ActivateWindowOnMouseHover { get; set; } = true;

        /// <summary>
        /// Description and DefaultValue are metadata only and set nothing at run time; the
        /// initializer is what gives the property its starting value.
        /// </summary>
        [Description("To indicate color for cartographic mapanchor that can be used for different purposes")]
        [DefaultValue(typeof(Color), "Dark Red")]
        public static Color AnchorColor { get; set; } = Color.DarkRed;

        [Description("" +
            "0 -> uses position from where the cross marker was located last time the user closed the application.\n" +
            "1 -> uses position entered by user in settings, else none if not (properly) entered.\n" +
            "2 -> uses your first favourite point from first favourites file that is located\n " +
            "     inside your preferred map area if you set up preferred map area coordinates,\n " +
            "     else uses the last cross position.\n" +
            "If a new map is opened or a refresh of the map is performed, and \n " +
            "one of these positions can be determined, the map will be centered upon that position.")]
        [DefaultValue(0)]
        public static int MapCenterUse { get; set; } = 0;

        /// <summary>
        /// Starts empty; it is a public field, so it can be replaced as a whole.
        /// </summary>
        public static List<jmMapProvider> jmMapProviderList = new List<jmMapProvider>();

        // Create each of the map providers
        public static OpenTopoMapProvider OpenTopoMap = OpenTopoMapProvider.Instance;
        /// <summary>
        /// Each provider field reads its class's static Instance once, at type initialization, and
        /// keeps that reference from then on.
        /// </summary>
        public static HEREMapProvider HereMap = HEREMapProvider.Instance;
        public static HEREMapTrafficProvider HereTrafficMap = HEREMapTrafficProvider.Instance;
        public static HEREMapHybridProvider HereHybridMap = HEREMapHybridProvider.Instance;
        public static HEREMapSatelliteProvider HereSatelliteMap = HEREMapSatelliteProvider.Instance;
        public static OpenRailwayMapProvider OpenRailwayMap = OpenRailwayMapProvider.Instance;
        public static CadastreFranceMapProvider CadastreFrance = CadastreFranceMapProvider.Instance;
        public static PnoaSpainMapProvider Pnoa = PnoaSpainMapProvider.Instance;

        public static GoogleSatelliteMapProviderJm GoogleSat = GoogleSatelliteMapProviderJm.Instance;
        public static GoogleHybridMapProviderJm GoogleHyb = GoogleHybridMapProviderJm.Instance;

        public static GoogleTrafficMapProvider GoogleTraf = GoogleTrafficMapProvider.Instance;

        public static OpenOutdoorsMapProvider OutdoorsMap = OpenOutdoorsMapProvider.Instance;

        /// <summary>
        /// rteTrack starts as a Track with an empty point list and an empty name rather than null.
        /// </summary>
        public static bool favCollectionChanged = false;
        public static Track rteTrack = new Track(new List<PointLatLng>(), "");

        public static int drawChoice = 4;

        /// <summary>
        /// saveCurrent starts true, while the three imported flags start false until an import sets
        /// them.
        /// </summary>
        public static bool saveCurrent = true;

        public static bool WptImported = false;
        public static bool TrkImported = false;
        public static bool gpxRteImported = false;

        /// <summary>
        /// Both are LIFO stacks that start empty, so the position pushed last is the one popped
        /// first.
        /// </summary>
        public static Stack<PointLatLng> UndoSearchMapPosition = new Stack<PointLatLng>();
        public static Stack<PointLatLng> RedoSearchMapPosition = new Stack<PointLatLng>();

        /// <summary>
        /// Stays null until a street view is assigned, so readers must handle null.
        /// </summary>
        public static streetview lastUsedStreetView = null;

        /// <summary>
        /// Both start at 0 and keep whatever value is last assigned to them.
        /// </summary>
        public static double maxDeviation = 0;
        public static double maxDistance = 0;
    }
}
