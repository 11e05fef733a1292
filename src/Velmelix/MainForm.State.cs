/*
 * Holds the main window's state that is not a control: map markers, the objects hit by the last
 * mouse click, routing results and visibility flags, INI-backed settings, window geometry, drawing
 * and selection values, and references to child windows. Static fields here exist once for all
 * MainForm instances and can be reached without a form reference. Instance fields belong to each
 * form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Fields of the main window that are not controls. Settings that dialogs edit are static.
    /// </summary>
    public partial class MainForm
    {
        // Markers (built in defineMarkers, passed by ref)
        private GeoMarker markRood, markGeel, markBlauw, markGroen;
        private WayPoint routeHead;

        // Click and hit state
        private PointLatLng clickPosition = PointLatLng.Empty;
        /// <summary>
        /// Both positions start as PointLatLng.Empty, whose IsEmpty is true, so code can tell
        /// whether a position has been recorded yet.
        /// </summary>
        private PointLatLng currentposition = PointLatLng.Empty;
        private Point clickPoint, localMouse;
        private int clickedX, clickedY;
        private bool mouseIsDown, routeMarkerChangedPosition;
        private WayPoint clickedRouteMarker, clickedWaypointMarker, clickedHrWaypoint;
        private Favourite clickedFavouriteMarker, clickedPoiMarker;
        private TrackPoint clickedTrackpointMarker;
        private Track clickedTrack;
        private GeoMarker clickedMapMarker, clickedMapObjectMarker;
        private GeoSurface clickedMapMarkerSurface, clickedMapObjectSurface, clickedOsmPolygon, clickedOsmGeoSurface;
        private GeoLine clickedMapObjectLine, clickedOsmRoute, clickedOsmGeoline;
        private RoutePoint clickedHrRoutepoint;
        /// <summary>
        /// Unlike the other clicked fields this one is public and static, so it is shared by every
        /// MainForm instance and outlives any single form.
        /// </summary>
        public static RouteSegment ClickedHRSegmentRoute;
        private OsmMarker clickedOsmMarker;

        // Routing
        public GeoRoute GooglePed, GoogleBic, GoogleCar, BingCarSho, returnRoute;
        public GeoRoute currentRouteMapquestFast, currentRouteMapquestShort, currentRouteGoogle, currentRouteBing, currentRouteBingShort;
        // Travel times in seconds; 0 means none known.
        private int GoogleTravelTimeDefault, BingTravelTimeDefault, BingTravelTimeShortest, MapquestTravelTimeDefault, MapquestTravelTimeShortest, travelTimeInSeconds;
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read or appended to before any
        /// request has been built.
        /// </summary>
        private string requestString = "";
        private Stream strmGoogle;
        private GMapOverlay ShortestRouteOverlay, FastestRouteOverlay;
        private bool ShortestRouteOnly, FastestRouteOnly;
        private bool routeMapquestWasVisible, routeMapquestShortestWasVisible, routeGoogleWasVisible, routeBingWasVisible, routeBingShortestWasVisible;
        private Color routingBackColorActive, routingBackColorInactive;
        /// <summary>
        /// As static bools these all start false until set.
        /// </summary>
        public static bool useRoutingMapQuestCar, useRoutingMapQuestCarShortest, useRoutingGoogleCar, useRoutingBingCar, useRoutingBingCarShortest;

        // Settings kept in the INI
        public static bool startMaximized, showEarthButton, zoomToMouse, KeepMapOnTop, runCrossmapzz;
        /// <summary>
        /// Static Color fields start as Color.Empty until a value is assigned.
        /// </summary>
        public static Color defaultMarkerColor, defaultMarkerColor2;
        public static bool autoZoomToSelection, showTips;
        public static bool StreetviewShowGrid;
        public static int streetviewWindowLeft, streetviewWindowTop, streetviewWindowWidth, streetviewWindowHeight;
        public static bool showFavTipCategory, showFavTipAddress, showFavTipDescription, showFavTipElevation, showFavTipLink, showFavTipLocation, showInfoLabels;

        // Window geometry
        public static int mainformLeft, mainformTop, mainformWidth, mainformHeight;
        private int mainWindowX, mainWindowY, mainWindowH, mainWindowW;

        // Drawing, optimising, selection
        private bool drawMode, mapIsMagnified, extendTrackFromTrackStart, selectionExists;
        private double mapZoomOriginal;
        private int repeater, aantPunten, prevPunt;
        private double bearingChange, bearingChangeCumulative, bearingNow, bearingPrevious, deltaX, deltaY;
        private double distanceFromPreviousPoint, distanceInHistory, distanceToNextPoint;
        /// <summary>
        /// Nullable, so it can hold no bounds at all. It starts as null.
        /// </summary>
        private RectLatLng? mapBounds;
        private int selLeftPix, selTopPix, selWidthPix, selHeightPix;

        // Child windows
        private TrackEdit te;
        private Overpass ovp;
        private OsmStreets ovs;
        private OsmIds ids;
        private editMapObject em;
        /// <summary>
        /// Static, so one instance is reachable from outside the form and shared by every MainForm.
        /// </summary>
        public static hybridRouting HrRouting;
        private QuaneLio.RoToolTip AnchorTip;

        // Misc
        private Bitmap arrowUpWhite, arrowDownWhite;
        private Font ttFont;
        private Size ttSize;
        private int exProviderIndex;
        private bool ignoreSearchIndexChange, StreetviewMode, mustClose;
        private string[] StartupParameters;
        private MainForm self;
        /// <summary>
        /// Created once at class initialisation and shared by all instances, so it is never null
        /// unless code reassigns it.
        /// </summary>
        private static List<WayPoint> waypointList = new List<WayPoint>();
    }
}
