namespace velmelix
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolTip geoTooltip;
		private System.Windows.Forms.Timer tmrLongClick;
		private System.Windows.Forms.Timer tmrInfo;
		private System.Windows.Forms.Timer tmrWait;
		private System.Windows.Forms.Timer tmrGeoToolTip;
		private System.ComponentModel.BackgroundWorker bgwAltitude;
		private System.ComponentModel.BackgroundWorker bgwGeoInfo;
		private System.Windows.Forms.Panel pnlSide;
		private System.Windows.Forms.Panel pnlSearch;
		private System.Windows.Forms.Panel pnlRouting;
		private System.Windows.Forms.Panel pnlMarkers;
		private System.Windows.Forms.Panel pnlTracks;
		private System.Windows.Forms.Panel pnlFavourites;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.Label lblRouting;
		private System.Windows.Forms.Label lblMarkers;
		private System.Windows.Forms.Label lblTracks;
		private System.Windows.Forms.Label lblFavourites;
		private System.Windows.Forms.TextBox txbLat;
		private System.Windows.Forms.TextBox txbLon;
		private System.Windows.Forms.ComboBox cmbSearch;
		private QuaneLio.RoButton btnMapProviderName;
		private QuaneLio.RoButton btnQuickmap1;
		private QuaneLio.RoButton btnQuickmap1Edit;
		private QuaneLio.RoButton btnQuickmap2;
		private QuaneLio.RoButton btnQuickmap2Edit;
		private QuaneLio.RoButton btnQuickmap3;
		private QuaneLio.RoButton btnQuickmap3Edit;
		private QuaneLio.RoButton btnQuickmap4;
		private QuaneLio.RoButton btnQuickmap4Edit;
		private QuaneLio.RoButton btnSelectBookmark;
		private QuaneLio.RoButton btnEditBookmarks;
		private QuaneLio.RoButton btnGoBack;
		private QuaneLio.RoButton btnGoForth;
		private QuaneLio.RoButton btnMapMagnifier;
		private QuaneLio.RoButton btnRefresh;
		private QuaneLio.RoButton pxbRefresh;
		private QuaneLio.RoButton btnGoogleEarth;
		private QuaneLio.RoButton btnDeviceLocation;
		private QuaneLio.RoButton btnCrossMaps;
		private QuaneLio.RoButton btnExit;
		private QuaneLio.RoButton btnSearchLocation;
		private QuaneLio.RoButton btnSearchPois;
		private QuaneLio.RoButton btnClearSearch;
		private QuaneLio.RoButton btnRoutingFoot;
		private QuaneLio.RoButton btnRoutingBicycle;
		private QuaneLio.RoButton btnRoutingCar;
		private QuaneLio.RoButton btnRoutingA;
		private QuaneLio.RoButton btnRoutingB;
		private QuaneLio.RoButton btnWaypoint1;
		private QuaneLio.RoButton btnReverseRoute;
		private QuaneLio.RoButton btnWholeRoute;
		private QuaneLio.RoButton btnDeleteRoute;
		private QuaneLio.RoButton btnHybridRouting;
		private QuaneLio.RoButton btnRood;
		private QuaneLio.RoButton btnGeel;
		private QuaneLio.RoButton btnGroen;
		private QuaneLio.RoButton btnBlauw;
		private QuaneLio.RoButton btnZoomToMarkers;
		private QuaneLio.RoButton btnClearMarkers;
		private QuaneLio.RoButton btnDraw;
		private QuaneLio.RoButton btnTrackLock;
		private QuaneLio.RoButton btnProperties;
		private QuaneLio.RoButton btnAllTracks;
		private QuaneLio.RoButton btnClearTracks;
		private QuaneLio.RoButton pxbShowFavourites;
		private QuaneLio.RoButton btnShowFavourites;
		private QuaneLio.RoButton btnSearchFavourites;
		private QuaneLio.RoZoom zoomControl1;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblMouseLblLat;
		private System.Windows.Forms.Label lblMouseLat;
		private System.Windows.Forms.Label lblMouseLblLon;
		private System.Windows.Forms.Label lblMouseLon;
		private System.Windows.Forms.Label lblMapQuest;
		private System.Windows.Forms.Label lblDistanceMapquest;
		private System.Windows.Forms.Label lblDistanceMapquestShortest;
		private System.Windows.Forms.Label lblGoogle;
		private System.Windows.Forms.Label lblDistanceGoogle;
		private System.Windows.Forms.Label lblBing;
		private System.Windows.Forms.Label lblDistanceBing;
		private System.Windows.Forms.Label lblDistanceBingShortest;
		private System.Windows.Forms.Label lblGPXRoute;
		private System.Windows.Forms.Label lblDistanceGPXRoute;
		private System.Windows.Forms.Label lblGPXTrack;
		private System.Windows.Forms.Label lblDistanceGPXTrack;
		private System.Windows.Forms.ToolStripMenuItem showMapAreaOrSelectionInGoogleEarthToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showGradientsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShowTrackpointsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showInfoTextOverWaypoint;
		private System.Windows.Forms.ToolStripMenuItem buyALicenseKeyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem licenseInfoToolStripMenuItem;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.geoTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.tmrLongClick = new System.Windows.Forms.Timer(this.components);
			this.tmrInfo = new System.Windows.Forms.Timer(this.components);
			this.tmrWait = new System.Windows.Forms.Timer(this.components);
			this.tmrGeoToolTip = new System.Windows.Forms.Timer(this.components);
			this.bgwAltitude = new System.ComponentModel.BackgroundWorker();
			this.bgwGeoInfo = new System.ComponentModel.BackgroundWorker();
			this.pnlSide = new System.Windows.Forms.Panel();
			this.pnlSearch = new System.Windows.Forms.Panel();
			this.pnlRouting = new System.Windows.Forms.Panel();
			this.pnlMarkers = new System.Windows.Forms.Panel();
			this.pnlTracks = new System.Windows.Forms.Panel();
			this.pnlFavourites = new System.Windows.Forms.Panel();
			this.lblSearch = new System.Windows.Forms.Label();
			this.lblRouting = new System.Windows.Forms.Label();
			this.lblMarkers = new System.Windows.Forms.Label();
			this.lblTracks = new System.Windows.Forms.Label();
			this.lblFavourites = new System.Windows.Forms.Label();
			this.txbLat = new System.Windows.Forms.TextBox();
			this.txbLon = new System.Windows.Forms.TextBox();
			this.cmbSearch = new System.Windows.Forms.ComboBox();
			this.btnMapProviderName = new QuaneLio.RoButton();
			this.btnQuickmap1 = new QuaneLio.RoButton();
			this.btnQuickmap1Edit = new QuaneLio.RoButton();
			this.btnQuickmap2 = new QuaneLio.RoButton();
			this.btnQuickmap2Edit = new QuaneLio.RoButton();
			this.btnQuickmap3 = new QuaneLio.RoButton();
			this.btnQuickmap3Edit = new QuaneLio.RoButton();
			this.btnQuickmap4 = new QuaneLio.RoButton();
			this.btnQuickmap4Edit = new QuaneLio.RoButton();
			this.btnSelectBookmark = new QuaneLio.RoButton();
			this.btnEditBookmarks = new QuaneLio.RoButton();
			this.btnGoBack = new QuaneLio.RoButton();
			this.btnGoForth = new QuaneLio.RoButton();
			this.btnMapMagnifier = new QuaneLio.RoButton();
			this.btnRefresh = new QuaneLio.RoButton();
			this.pxbRefresh = new QuaneLio.RoButton();
			this.btnGoogleEarth = new QuaneLio.RoButton();
			this.btnDeviceLocation = new QuaneLio.RoButton();
			this.btnCrossMaps = new QuaneLio.RoButton();
			this.btnExit = new QuaneLio.RoButton();
			this.btnSearchLocation = new QuaneLio.RoButton();
			this.btnSearchPois = new QuaneLio.RoButton();
			this.btnClearSearch = new QuaneLio.RoButton();
			this.btnRoutingFoot = new QuaneLio.RoButton();
			this.btnRoutingBicycle = new QuaneLio.RoButton();
			this.btnRoutingCar = new QuaneLio.RoButton();
			this.btnRoutingA = new QuaneLio.RoButton();
			this.btnRoutingB = new QuaneLio.RoButton();
			this.btnWaypoint1 = new QuaneLio.RoButton();
			this.btnReverseRoute = new QuaneLio.RoButton();
			this.btnWholeRoute = new QuaneLio.RoButton();
			this.btnDeleteRoute = new QuaneLio.RoButton();
			this.btnHybridRouting = new QuaneLio.RoButton();
			this.btnRood = new QuaneLio.RoButton();
			this.btnGeel = new QuaneLio.RoButton();
			this.btnGroen = new QuaneLio.RoButton();
			this.btnBlauw = new QuaneLio.RoButton();
			this.btnZoomToMarkers = new QuaneLio.RoButton();
			this.btnClearMarkers = new QuaneLio.RoButton();
			this.btnDraw = new QuaneLio.RoButton();
			this.btnTrackLock = new QuaneLio.RoButton();
			this.btnProperties = new QuaneLio.RoButton();
			this.btnAllTracks = new QuaneLio.RoButton();
			this.btnClearTracks = new QuaneLio.RoButton();
			this.pxbShowFavourites = new QuaneLio.RoButton();
			this.btnShowFavourites = new QuaneLio.RoButton();
			this.btnSearchFavourites = new QuaneLio.RoButton();
			this.zoomControl1 = new QuaneLio.RoZoom();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblMouseLblLat = new System.Windows.Forms.Label();
			this.lblMouseLat = new System.Windows.Forms.Label();
			this.lblMouseLblLon = new System.Windows.Forms.Label();
			this.lblMouseLon = new System.Windows.Forms.Label();
			this.lblMapQuest = new System.Windows.Forms.Label();
			this.lblDistanceMapquest = new System.Windows.Forms.Label();
			this.lblDistanceMapquestShortest = new System.Windows.Forms.Label();
			this.lblGoogle = new System.Windows.Forms.Label();
			this.lblDistanceGoogle = new System.Windows.Forms.Label();
			this.lblBing = new System.Windows.Forms.Label();
			this.lblDistanceBing = new System.Windows.Forms.Label();
			this.lblDistanceBingShortest = new System.Windows.Forms.Label();
			this.lblGPXRoute = new System.Windows.Forms.Label();
			this.lblDistanceGPXRoute = new System.Windows.Forms.Label();
			this.lblGPXTrack = new System.Windows.Forms.Label();
			this.lblDistanceGPXTrack = new System.Windows.Forms.Label();
			this.showMapAreaOrSelectionInGoogleEarthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showGradientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShowTrackpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showInfoTextOverWaypoint = new System.Windows.Forms.ToolStripMenuItem();
			this.buyALicenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.licenseInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnShortestRoute = new QuaneLio.RoMaskedPicture();
			this.btnFastestRoute = new QuaneLio.RoMaskedPicture();
			this.start = new System.Windows.Forms.ToolStripMenuItem();
			this.info = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.pnlSide.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			this.pnlRouting.SuspendLayout();
			this.pnlMarkers.SuspendLayout();
			this.pnlTracks.SuspendLayout();
			this.pnlFavourites.SuspendLayout();
			this.MainMapControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				new System.Windows.Forms.ToolStripMenuItem("File", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Save map as picture...", null, new System.EventHandler(this.SaveMapToolStripMenuItem_Click), "saveMapToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Print preview...", null, new System.EventHandler(this.PrintPreviewToolStripMenuItemClick), "printPreviewToolStripMenuItem"),
					this.showMapAreaOrSelectionInGoogleEarthToolStripMenuItem,
					new System.Windows.Forms.ToolStripSeparator(),
					new System.Windows.Forms.ToolStripMenuItem("Exit", null, new System.EventHandler(this.ExitToolStripMenuItem_Click), "exitToolStripMenuItem"),
				}) { Name = "fileToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Map", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Isoline from map centre...", null, new System.EventHandler(this.calculateIsolineFromMapCenterToolStripMenuItem_Click), "calculateIsolineFromMapCenterToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Radius circle at map centre...", null, new System.EventHandler(this.drawRadiusCircleAtMapCentreToolStripMenuItem_Click), "drawRadiusCircleAtMapCentreToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Edit selected area with JOSM", null, new System.EventHandler(this.EditWithJOSMToolStripMenuItemClick), "editWithJOSMToolStripMenuItem"),
				}) { Name = "mapToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Routes", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Save route...", null, new System.EventHandler(this.SaveRoutesToolStripMenuItemClick), "saveRoutesToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Add route to route collection", null, new System.EventHandler(this.AddRouteToRouteCollectionClick), "addRouteToRouteCollection"),
					new System.Windows.Forms.ToolStripMenuItem("Show route collection...", null, new System.EventHandler(this.ShowRoutesCollectionToolStripMenuItemClick), "showRoutesCollectionToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Analyze routes...", null, new System.EventHandler(this.AnalyzeRoutesToolStripMenuItemClick), "analyzeRoutesToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Convert route to track...", null, new System.EventHandler(this.ConvertRouteToTrackToolStripMenuItemClick), "convertRouteToTrackToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Route elevation chart...", null, new System.EventHandler(this.ShowRouteElevationChartToolStripMenuItemClick), "showRouteElevationChartToolStripMenuItem"),
					new System.Windows.Forms.ToolStripSeparator(),
					new System.Windows.Forms.ToolStripMenuItem("Start/stop hybrid routing", null, new System.EventHandler(this.StartStopHybridRoutingToolStripMenuItemClick), "startStopHybridRoutingToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Import hybrid route...", null, new System.EventHandler(this.ImportHybridRouteToolStripMenuItemClick), "importHybridRouteToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Save hybrid route as GPX file...", null, new System.EventHandler(this.SaveHybridRouteAsGPXFileToolStripMenuItemClick), "saveHybridRouteAsGPXFileToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Hybrid route elevation chart...", null, new System.EventHandler(this.ShowHybridRouteElevationChartToolStripMenuItemClick), "showHybridRouteElevationChartToolStripMenuItem"),
				}) { Name = "routesToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Tracks", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Import GPX track...", null, new System.EventHandler(this.ImportGPXTrackToolStripMenuItemClick), "importGPXTrackToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Import KML track...", null, new System.EventHandler(this.ImportKMLTrackToolStripMenuItemClick), "importKMLTrackToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Save tracks...", null, new System.EventHandler(this.SaveTracksToolStripMenuItemClick), "saveTracksToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Merge tracks...", null, new System.EventHandler(this.mergeTracks_Click), "mergeTracks"),
					new System.Windows.Forms.ToolStripMenuItem("Track info...", null, new System.EventHandler(this.TrackInfoToolStripMenuItemClick), "trackInfoToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Track elevation chart...", null, new System.EventHandler(this.ShowTrackElevationChartToolStripMenuItemClick), "showTrackElevationChartToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Speed chart...", null, new System.EventHandler(this.ShowSpeedChartToolStripMenuItemClick), "showSpeedChartToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Update elevation", null, new System.EventHandler(this.UpdateElevationMenuItemClick), "updateElevationMenuItem"),
					this.showGradientsToolStripMenuItem,
					this.ShowTrackpointsToolStripMenuItem,
					new System.Windows.Forms.ToolStripSeparator(),
					new System.Windows.Forms.ToolStripMenuItem("Upload track to GPXchange...", null, new System.EventHandler(this.UploadTrackToGpXchangeToolStripMenuItemClick), "uploadTrackToGpXchangeToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Search tracks in GPXchange...", null, new System.EventHandler(this.SearchTracksInGpXchangeToolStripMenuItemClick), "searchTracksInGpXchangeToolStripMenuItem"),
				}) { Name = "tracksToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Waypoints", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Edit waypoint list...", null, new System.EventHandler(this.WaypointEditClick), "waypointEditToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Import waypoints from GPX...", null, new System.EventHandler(this.ImportWaypointsToolStripMenuItemClick), "importWaypointsToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Import waypoints from KML...", null, new System.EventHandler(this.ImportWaypointsFromKmlClick), "importWaypointsFromKml"),
					new System.Windows.Forms.ToolStripMenuItem("Save waypoints...", null, new System.EventHandler(this.SaveWaypointsClick), "saveWaypoints"),
					new System.Windows.Forms.ToolStripMenuItem("Generate waypoints on track...", null, new System.EventHandler(this.GenerateWaypointsOnTrackToolStripMenuItemClick), "generateWaypointsOnTrackToolStripMenuItem"),
					this.showInfoTextOverWaypoint,
				}) { Name = "waypointsToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Favourites", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Edit favourites...", null, new System.EventHandler(this.EditFavouritesToolStripMenuItemClick), "editFavouritesToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Search favourites...", null, new System.EventHandler(this.SearchToolStripMenuItemClick), "searchToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Show or hide categories...", null, new System.EventHandler(this.ShowHideFavouritesToolStripMenuItemClick), "showHideFavouritesToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Edit categories...", null, new System.EventHandler(this.EditCategoriesToolStripMenuItemClick), "editCategoriesToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Favourite categories...", null, new System.EventHandler(this.ToolStripMenuItemFavCatsClick), "toolStripMenuItemFavCats"),
					new System.Windows.Forms.ToolStripMenuItem("Tooltip info...", null, new System.EventHandler(this.ShowTipInfoToolStripMenuItem5_Click), "showTipInfoToolStripMenuItem5"),
					new System.Windows.Forms.ToolStripMenuItem("Add to weather view", null, new System.EventHandler(this.AddToWeatherViewToolStripMenuItemClick), "addToWeatherViewToolStripMenuItem"),
					new System.Windows.Forms.ToolStripSeparator(),
					new System.Windows.Forms.ToolStripMenuItem("Import favourites...", null, new System.EventHandler(this.ImportFavsFromFileToolStripMenuItemClick), "importFavsFromFileToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Export favourites...", null, new System.EventHandler(this.ExportToolStripMenuItemClick), "exportToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Save POIs as favourites...", null, new System.EventHandler(this.SavePoisClick), "savePois"),
					new System.Windows.Forms.ToolStripMenuItem("Compress database", null, new System.EventHandler(this.CompressDatabaseToolStripMenuItemClick), "compressDatabaseToolStripMenuItem"),
				}) { Name = "favouritesToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Map objects", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("New map object...", null, new System.EventHandler(this.addNewObjectToolStripMenuItem_Click), "addNewObjectToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Edit map objects...", null, new System.EventHandler(this.editMapObjectToolStripMenuItem_Click), "editMapObjectToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Show or hide map objects...", null, new System.EventHandler(this.ShowHideMapObjectsToolStripMenuItem_Click), "showHideMapObjectsToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Make text label...", null, new System.EventHandler(this.makeTextLabelToolStripMenuItem_Click), "makeTextLabelToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Save map objects as favourites...", null, new System.EventHandler(this.saveMapObjectsAsFavourites_Click), "saveMapObjectsAsFavouritesToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Export map objects...", null, new System.EventHandler(this.exportMapObjectsToolStripMenuItem_Click), "exportMapObjectsToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Import map objects...", null, new System.EventHandler(this.importMapObjectsToolStripMenuItem_Click), "importMapObjectsToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Database maintenance...", null, new System.EventHandler(this.mapObjectsDatabaseMaintenanceToolStripMenuItem_Click), "mapObjectsDatabaseMaintenanceToolStripMenuItem"),
				}) { Name = "mapObjectsToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("OSM", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Explore OSM data...", null, new System.EventHandler(this.exploreOsmData_Click), "exploreOsmData"),
					new System.Windows.Forms.ToolStripMenuItem("Search streets...", null, new System.EventHandler(this.searchStreetsToolStripMenuItem_Click), "searchStreetsToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Go to OSM object...", null, new System.EventHandler(this.gotoOsmObject_Click), "gotoOsmObject"),
					new System.Windows.Forms.ToolStripMenuItem("Save OSM objects as favourites...", null, new System.EventHandler(this.saveOsmObjects_Click), "saveOsmObjects"),
					new System.Windows.Forms.ToolStripMenuItem("Clear OSM objects", null, new System.EventHandler(this.ClearOsmObjects_Click), "clearOsmObjects"),
					new System.Windows.Forms.ToolStripMenuItem("Save relations as track or polygons...", null, new System.EventHandler(this.saveRelationsAsTrackOrPolygons_Click), "saveRelationsAsTrackOrPolygons"),
					new System.Windows.Forms.ToolStripSeparator(),
					new System.Windows.Forms.ToolStripMenuItem("Edit OpenStreetMap with iD", null, new System.EventHandler(this.editOpenStreetMapWithIDToolStripMenuItem_Click), "editOpenStreetMapWithIDToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Edit OpenStreetMap with JOSM", null, new System.EventHandler(this.editOpenStreetMapWithJOSMToolStripMenuItem_Click), "editOpenStreetMapWithJOSMToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Open KeepRight", null, new System.EventHandler(this.openKeepRightToolStripMenuItem_Click), "openKeepRightToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Open TagFinder", null, new System.EventHandler(this.openTagFinderToolStripMenuItem_Click), "openTagFinderToolStripMenuItem"),
				}) { Name = "osmToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Tools", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Weather report...", null, new System.EventHandler(this.WeatherReportToolStripMenuItemClick), "weatherReportToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Edit weather stations list...", null, new System.EventHandler(this.EditWeatherStationsListToolStripMenuItemClick), "editWeatherStationsListToolStripMenuItem"),
					new System.Windows.Forms.ToolStripSeparator(),
					new System.Windows.Forms.ToolStripMenuItem("Settings...", null, new System.EventHandler(this.SettingsToolStripMenuItemClick), "settingsToolStripMenuItem"),
				}) { Name = "toolsToolStripMenuItem" },
				new System.Windows.Forms.ToolStripMenuItem("Help", null, new System.Windows.Forms.ToolStripItem[] {
					new System.Windows.Forms.ToolStripMenuItem("Quick start", null, new System.EventHandler(this.QuickStartToolStripMenuItemClick), "quickStartToolStripMenuItem"),
					new System.Windows.Forms.ToolStripMenuItem("Website", null, new System.EventHandler(this.OpenWebsiteClick), "openWebsite"),
					new System.Windows.Forms.ToolStripMenuItem("Check for update", null, new System.EventHandler(this.CheckForUpdatetoolStripMenuItem5_Click), "checkForUpdatetoolStripMenuItem5"),
					new System.Windows.Forms.ToolStripMenuItem("Send feedback...", null, new System.EventHandler(this.sendFeedback_Click), "sendFeedback"),
					new System.Windows.Forms.ToolStripMenuItem("More...", null, new System.EventHandler(this.moreToolStripMenuItem_Click), "moreToolStripMenuItem"),
					new System.Windows.Forms.ToolStripSeparator(),
					this.buyALicenseKeyToolStripMenuItem,
					this.licenseInfoToolStripMenuItem,
					new System.Windows.Forms.ToolStripMenuItem("About...", null, new System.EventHandler(this.AboutToolStripMenuItemClick), "aboutToolStripMenuItem"),
				}) { Name = "helpToolStripMenuItem" }
			});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// showMapAreaOrSelectionInGoogleEarthToolStripMenuItem
			// 
			this.showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Name = "showMapAreaOrSelectionInGoogleEarthToolStripMenuItem";
			this.showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Text = "Show map area or selection in Google Earth";
			this.showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Click += new System.EventHandler(this.ShowMapAreaOrSelectionInGoogleEarthToolStripMenuItemClick);
			// 
			// showGradientsToolStripMenuItem
			// 
			this.showGradientsToolStripMenuItem.Name = "showGradientsToolStripMenuItem";
			this.showGradientsToolStripMenuItem.Text = "Show gradients";
			this.showGradientsToolStripMenuItem.Click += new System.EventHandler(this.ShowGradientsToolStripMenuItemClick);
			// 
			// ShowTrackpointsToolStripMenuItem
			// 
			this.ShowTrackpointsToolStripMenuItem.Name = "ShowTrackpointsToolStripMenuItem";
			this.ShowTrackpointsToolStripMenuItem.Text = "Show trackpoints";
			this.ShowTrackpointsToolStripMenuItem.Click += new System.EventHandler(this.ShowTrackpointstoolStripMenuItem_Click);
			// 
			// showInfoTextOverWaypoint
			// 
			this.showInfoTextOverWaypoint.Name = "showInfoTextOverWaypoint";
			this.showInfoTextOverWaypoint.Text = "Show info text over waypoints";
			this.showInfoTextOverWaypoint.Click += new System.EventHandler(this.ShowInfoTextOverWaypoint_Click);
			// 
			// buyALicenseKeyToolStripMenuItem
			// 
			this.buyALicenseKeyToolStripMenuItem.Name = "buyALicenseKeyToolStripMenuItem";
			this.buyALicenseKeyToolStripMenuItem.Text = "Buy a license key...";
			this.buyALicenseKeyToolStripMenuItem.Click += new System.EventHandler(this.BuyALicenseKeyToolStripMenuItemClick);
			// 
			// licenseInfoToolStripMenuItem
			// 
			this.licenseInfoToolStripMenuItem.Name = "licenseInfoToolStripMenuItem";
			this.licenseInfoToolStripMenuItem.Text = "License info";
			// 
			// contextMenuStrip1
			// 
			this.start.Name = "start";
			this.start.Text = "Set as starting point";
			this.start.Click += new System.EventHandler(this.SetAsStartingPointToolStripMenuItemClick);
			this.info.Name = "info";
			this.info.Text = "Address";
			this.info.Click += new System.EventHandler(this.AddressToolStripMenuItemClick);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				new System.Windows.Forms.ToolStripMenuItem("Convert manual segment to automatic", null, new System.EventHandler(this.ConvertManualSegmentToAuto_Click), "ConvertManualSegmentToAuto"),
				new System.Windows.Forms.ToolStripMenuItem("Edit waypoint name", null, new System.EventHandler(this.EditWpName_Click), "EditWpName"),
				new System.Windows.Forms.ToolStripMenuItem("Remove waypoint", null, new System.EventHandler(this.RemoveHybridRouteWaypoint_Click), "RemoveHybridRouteWaypoint"),
				new System.Windows.Forms.ToolStripMenuItem("Insert waypoint", null, new System.EventHandler(this.InsertHRWaypoint_Click), "InsertHRWaypoint"),
				new System.Windows.Forms.ToolStripMenuItem("Recalculate segment", null, new System.EventHandler(this.RecalculateHrSegment_Click), "RecalculateHrSegment"),
				new System.Windows.Forms.ToolStripMenuItem("Convert segment to manual", null, new System.EventHandler(this.ConvertAutomaticSegmentToManual_Click), "ConvertAutomaticSegmentToManual"),
				new System.Windows.Forms.ToolStripMenuItem("Insert route point", null, new System.EventHandler(this.InsertHrManualPoint_Click), "InsertHrManualPoint"),
				new System.Windows.Forms.ToolStripMenuItem("Remove route point", null, new System.EventHandler(this.RemoveRoutepoint_Click), "RemoveRoutepoint"),
				new System.Windows.Forms.ToolStripMenuItem("Elevation", null, new System.EventHandler(this.AltitudeToolStripMenuItemClick), "elevation"),
				new System.Windows.Forms.ToolStripMenuItem("Weather", null, new System.EventHandler(this.WeatherToolStripMenuItemClick), "weather"),
				this.info,
				new System.Windows.Forms.ToolStripSeparator() { Name = "sep1" },
				new System.Windows.Forms.ToolStripMenuItem("Isoline...", null, new System.EventHandler(this.isolineMenuItem_Click), "isolineMenuItem"),
				new System.Windows.Forms.ToolStripMenuItem("Local time", null, new System.EventHandler(this.ShowLocalTime_Click), "ShowLocalTime"),
				new System.Windows.Forms.ToolStripMenuItem("Map anchor...", null, new System.EventHandler(this.toolStripMenuItemMapAnchor_Click), "toolStripMenuItemMapAnchor"),
				new System.Windows.Forms.ToolStripMenuItem("QR code...", null, new System.EventHandler(this.ShowQrCodeMenuItem5_Click), "ShowQrCodeMenuItem5"),
				this.start,
				new System.Windows.Forms.ToolStripMenuItem("Set as destination", null, new System.EventHandler(this.SetAsDestinationToolStripMenuItemClick), "destination"),
				new System.Windows.Forms.ToolStripMenuItem("Elevation profile...", null, new System.EventHandler(this.GenerateEleProfileToolStripMenuItem5_Click), "GenerateEleProfileToolStripMenuItem5"),
				new System.Windows.Forms.ToolStripMenuItem("Street view", null, new System.EventHandler(this.StreetviewClick), "streetview"),
				new System.Windows.Forms.ToolStripMenuItem("Add or edit waypoint", null, new System.EventHandler(this.EditWaypointClick), "editWaypoint"),
				new System.Windows.Forms.ToolStripMenuItem("Delete waypoint", null, new System.EventHandler(this.DeleteWaypointClick), "deleteWaypoint"),
				new System.Windows.Forms.ToolStripMenuItem("Edit map object...", null, new System.EventHandler(this.EditMapObjectContextMenuItem_Click), "EditMapObjectContextMenuItem"),
				new System.Windows.Forms.ToolStripSeparator() { Name = "sep2" },
				new System.Windows.Forms.ToolStripMenuItem("Add or edit favourite...", null, new System.EventHandler(this.FavouriteToolStripMenuItemClick), "editfav"),
				new System.Windows.Forms.ToolStripMenuItem("Open link", null, new System.EventHandler(this.OpenLinkClick), "openLink"),
				new System.Windows.Forms.ToolStripMenuItem("Delete favourite", null, new System.EventHandler(this.DeleteFavouriteToolStripMenuItemClick), "delfav"),
				new System.Windows.Forms.ToolStripMenuItem("Favourite pictures...", null, new System.EventHandler(this.ShowFavouritePicturesToolStripMenuItemClick), "favpics"),
				new System.Windows.Forms.ToolStripMenuItem("Add bookmark...", null, new System.EventHandler(this.addBookmarkToolStripMenuItem5_Click), "addBookmarkToolStripMenuItem5"),
				new System.Windows.Forms.ToolStripSeparator() { Name = "sep3" },
				new System.Windows.Forms.ToolStripMenuItem("Add a trackpoint", null, new System.EventHandler(this.AddATrackpointToolStripMenuItemClick), "addtp"),
				new System.Windows.Forms.ToolStripMenuItem("Remove this trackpoint", null, new System.EventHandler(this.RemoveATrackpointToolStripMenuItemClick), "remtp"),
				new System.Windows.Forms.ToolStripMenuItem("Remove track", null, new System.EventHandler(this.RemoveTrackToolStripMenuItemClick), "remtrack"),
				new System.Windows.Forms.ToolStripMenuItem("Remove track after this point", null, new System.EventHandler(this.RemoveTrackAfterThisPointToolStripMenuItemClick), "remtrackafter"),
				new System.Windows.Forms.ToolStripMenuItem("Remove track before this point", null, new System.EventHandler(this.RemoveTrackBeforeThisPointToolStripMenuItemClick), "remtrackbefore"),
				new System.Windows.Forms.ToolStripMenuItem("Split and save track...", null, new System.EventHandler(this.SplitAndSaveTrackToolStripMenuItemClick), "splittrack"),
				new System.Windows.Forms.ToolStripMenuItem("Extend track", null, new System.EventHandler(this.ExtendTrackToolStripMenuItemClick), "extendtrack"),
				new System.Windows.Forms.ToolStripMenuItem("Remove marker", null, new System.EventHandler(this.RemoveMapMarkerClick), "removeMapMarker"),
				new System.Windows.Forms.ToolStripMenuItem("Undo last edit", null, new System.EventHandler(this.UndoLastEditToolStripMenuItemClick), "undo"),
				new System.Windows.Forms.ToolStripMenuItem("Redo last undo", null, new System.EventHandler(this.RedoLastUndoRToolStripMenuItemClick), "redo")
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(250, 400);
			this.contextMenuStrip1.MouseLeave += new System.EventHandler(this.ContextMenuStrip1MouseLeave);
			// 
			// geoTooltip
			// 
			this.geoTooltip.OwnerDraw = true;
			this.geoTooltip.Popup += new System.Windows.Forms.PopupEventHandler(this.geoTooltip_Popup);
			this.geoTooltip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.geoTooltip_Draw);
			// 
			// tmrLongClick
			// 
			this.tmrLongClick.Interval = 600;
			this.tmrLongClick.Tick += new System.EventHandler(this.TmrLongClickTick);
			// 
			// tmrInfo
			// 
			this.tmrInfo.Interval = 3000;
			this.tmrInfo.Tick += new System.EventHandler(this.TmrInfo_Tick);
			// 
			// tmrWait
			// 
			this.tmrWait.Interval = 20000;
			this.tmrWait.Tick += new System.EventHandler(this.TmrWaitTick);
			// 
			// tmrGeoToolTip
			// 
			this.tmrGeoToolTip.Interval = 1000;
			this.tmrGeoToolTip.Tick += new System.EventHandler(this.tmrGeoToolTip_Tick);
			// 
			// bgwAltitude
			// 
			this.bgwAltitude.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgwAltitudeDoWork);
			this.bgwAltitude.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgwAltitudeRunWorkerCompleted);
			// 
			// bgwGeoInfo
			// 
			this.bgwGeoInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgwGeoInfoDoWork);
			this.bgwGeoInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgwGeoInfoRunWorkerCompleted);
			// 
			// pnlSide
			// 
			this.pnlSide.AutoScroll = true;
			this.pnlSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.pnlSide.Controls.Add(this.btnMapProviderName);
			this.pnlSide.Controls.Add(this.btnQuickmap1);
			this.pnlSide.Controls.Add(this.btnQuickmap1Edit);
			this.pnlSide.Controls.Add(this.btnQuickmap2);
			this.pnlSide.Controls.Add(this.btnQuickmap2Edit);
			this.pnlSide.Controls.Add(this.btnQuickmap3);
			this.pnlSide.Controls.Add(this.btnQuickmap3Edit);
			this.pnlSide.Controls.Add(this.btnQuickmap4);
			this.pnlSide.Controls.Add(this.btnQuickmap4Edit);
			this.pnlSide.Controls.Add(this.btnSelectBookmark);
			this.pnlSide.Controls.Add(this.btnEditBookmarks);
			this.pnlSide.Controls.Add(this.btnGoBack);
			this.pnlSide.Controls.Add(this.btnGoForth);
			this.pnlSide.Controls.Add(this.btnMapMagnifier);
			this.pnlSide.Controls.Add(this.btnRefresh);
			this.pnlSide.Controls.Add(this.pxbRefresh);
			this.pnlSide.Controls.Add(this.btnGoogleEarth);
			this.pnlSide.Controls.Add(this.btnDeviceLocation);
			this.pnlSide.Controls.Add(this.btnCrossMaps);
			this.pnlSide.Controls.Add(this.btnExit);
			this.pnlSide.Controls.Add(this.lblSearch);
			this.pnlSide.Controls.Add(this.pnlSearch);
			this.pnlSide.Controls.Add(this.lblRouting);
			this.pnlSide.Controls.Add(this.pnlRouting);
			this.pnlSide.Controls.Add(this.lblMarkers);
			this.pnlSide.Controls.Add(this.pnlMarkers);
			this.pnlSide.Controls.Add(this.lblTracks);
			this.pnlSide.Controls.Add(this.pnlTracks);
			this.pnlSide.Controls.Add(this.lblFavourites);
			this.pnlSide.Controls.Add(this.pnlFavourites);
			this.pnlSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSide.Location = new System.Drawing.Point(0, 24);
			this.pnlSide.Name = "pnlSide";
			this.pnlSide.Size = new System.Drawing.Size(212, 676);
			this.pnlSide.TabIndex = 1;
			// 
			// lblSearch
			// 
			this.lblSearch.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSearch.ForeColor = System.Drawing.Color.White;
			this.lblSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSearch.Location = new System.Drawing.Point(0, 158);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(212, 22);
			this.lblSearch.TabIndex = 3;
			this.lblSearch.Text = "Search";
			this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSearch.Click += new System.EventHandler(this.LblSearchClick);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Controls.Add(this.txbLat);
			this.pnlSearch.Controls.Add(this.txbLon);
			this.pnlSearch.Controls.Add(this.cmbSearch);
			this.pnlSearch.Controls.Add(this.btnSearchLocation);
			this.pnlSearch.Controls.Add(this.btnSearchPois);
			this.pnlSearch.Controls.Add(this.btnClearSearch);
			this.pnlSearch.Location = new System.Drawing.Point(0, 180);
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Size = new System.Drawing.Size(212, 82);
			this.pnlSearch.TabIndex = 4;
			// 
			// txbLat
			// 
			this.txbLat.Location = new System.Drawing.Point(4, 4);
			this.txbLat.Name = "txbLat";
			this.txbLat.Size = new System.Drawing.Size(98, 20);
			this.txbLat.TabIndex = 5;
			this.toolTip1.SetToolTip(this.txbLat, "Latitude");
			this.txbLat.TextChanged += new System.EventHandler(this.TxbLatTextChanged);
			this.txbLat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxbSearchKeyPress);
			// 
			// txbLon
			// 
			this.txbLon.Location = new System.Drawing.Point(106, 4);
			this.txbLon.Name = "txbLon";
			this.txbLon.Size = new System.Drawing.Size(102, 20);
			this.txbLon.TabIndex = 6;
			this.toolTip1.SetToolTip(this.txbLon, "Longitude");
			this.txbLon.TextChanged += new System.EventHandler(this.TxbLonTextChanged);
			this.txbLon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxbSearchKeyPress);
			// 
			// cmbSearch
			// 
			this.cmbSearch.Location = new System.Drawing.Point(4, 28);
			this.cmbSearch.Name = "cmbSearch";
			this.cmbSearch.Size = new System.Drawing.Size(204, 21);
			this.cmbSearch.TabIndex = 7;
			this.toolTip1.SetToolTip(this.cmbSearch, "Place, address or coordinates to search");
			this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.CmbSearchSelectedIndexChanged);
			this.cmbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CmbSearchKeyPress);
			this.cmbSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CmbSearchMouseDoubleClick);
			// 
			// lblRouting
			// 
			this.lblRouting.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.lblRouting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRouting.ForeColor = System.Drawing.Color.White;
			this.lblRouting.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblRouting.Location = new System.Drawing.Point(0, 264);
			this.lblRouting.Name = "lblRouting";
			this.lblRouting.Size = new System.Drawing.Size(212, 22);
			this.lblRouting.TabIndex = 8;
			this.lblRouting.Text = "Routing";
			this.lblRouting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblRouting.Click += new System.EventHandler(this.LblRoutingClick);
			this.lblRouting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblRoutingMouseDown);
			this.lblRouting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblRoutingMouseUp);
			// 
			// pnlRouting
			// 
			this.pnlRouting.Controls.Add(this.btnRoutingFoot);
			this.pnlRouting.Controls.Add(this.btnRoutingBicycle);
			this.pnlRouting.Controls.Add(this.btnRoutingCar);
			this.pnlRouting.Controls.Add(this.btnRoutingA);
			this.pnlRouting.Controls.Add(this.btnRoutingB);
			this.pnlRouting.Controls.Add(this.btnWaypoint1);
			this.pnlRouting.Controls.Add(this.btnReverseRoute);
			this.pnlRouting.Controls.Add(this.btnWholeRoute);
			this.pnlRouting.Controls.Add(this.btnDeleteRoute);
			this.pnlRouting.Controls.Add(this.btnHybridRouting);
			this.pnlRouting.Location = new System.Drawing.Point(0, 286);
			this.pnlRouting.Name = "pnlRouting";
			this.pnlRouting.Size = new System.Drawing.Size(212, 86);
			this.pnlRouting.TabIndex = 9;
			// 
			// lblMarkers
			// 
			this.lblMarkers.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.lblMarkers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMarkers.ForeColor = System.Drawing.Color.White;
			this.lblMarkers.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMarkers.Location = new System.Drawing.Point(0, 372);
			this.lblMarkers.Name = "lblMarkers";
			this.lblMarkers.Size = new System.Drawing.Size(212, 22);
			this.lblMarkers.TabIndex = 10;
			this.lblMarkers.Text = "Markers";
			this.lblMarkers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMarkers.Click += new System.EventHandler(this.LblMarkersClick);
			this.lblMarkers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblMarkersMouseDown);
			this.lblMarkers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblMarkersMouseUp);
			// 
			// pnlMarkers
			// 
			this.pnlMarkers.Controls.Add(this.btnRood);
			this.pnlMarkers.Controls.Add(this.btnGeel);
			this.pnlMarkers.Controls.Add(this.btnGroen);
			this.pnlMarkers.Controls.Add(this.btnBlauw);
			this.pnlMarkers.Controls.Add(this.btnZoomToMarkers);
			this.pnlMarkers.Controls.Add(this.btnClearMarkers);
			this.pnlMarkers.Location = new System.Drawing.Point(0, 394);
			this.pnlMarkers.Name = "pnlMarkers";
			this.pnlMarkers.Size = new System.Drawing.Size(212, 56);
			this.pnlMarkers.TabIndex = 11;
			// 
			// lblTracks
			// 
			this.lblTracks.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.lblTracks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTracks.ForeColor = System.Drawing.Color.White;
			this.lblTracks.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblTracks.Location = new System.Drawing.Point(0, 452);
			this.lblTracks.Name = "lblTracks";
			this.lblTracks.Size = new System.Drawing.Size(212, 22);
			this.lblTracks.TabIndex = 12;
			this.lblTracks.Text = "Tracks";
			this.lblTracks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTracks.Click += new System.EventHandler(this.LblTracksClick);
			this.lblTracks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblTracksMouseDown);
			this.lblTracks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblTracksMouseUp);
			// 
			// pnlTracks
			// 
			this.pnlTracks.Controls.Add(this.btnDraw);
			this.pnlTracks.Controls.Add(this.btnTrackLock);
			this.pnlTracks.Controls.Add(this.btnProperties);
			this.pnlTracks.Controls.Add(this.btnAllTracks);
			this.pnlTracks.Controls.Add(this.btnClearTracks);
			this.pnlTracks.Location = new System.Drawing.Point(0, 474);
			this.pnlTracks.Name = "pnlTracks";
			this.pnlTracks.Size = new System.Drawing.Size(212, 56);
			this.pnlTracks.TabIndex = 13;
			// 
			// lblFavourites
			// 
			this.lblFavourites.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.lblFavourites.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFavourites.ForeColor = System.Drawing.Color.White;
			this.lblFavourites.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFavourites.Location = new System.Drawing.Point(0, 532);
			this.lblFavourites.Name = "lblFavourites";
			this.lblFavourites.Size = new System.Drawing.Size(212, 22);
			this.lblFavourites.TabIndex = 14;
			this.lblFavourites.Text = "Favourites";
			this.lblFavourites.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFavourites.Click += new System.EventHandler(this.LblFavouritesClick);
			// 
			// pnlFavourites
			// 
			this.pnlFavourites.Controls.Add(this.pxbShowFavourites);
			this.pnlFavourites.Controls.Add(this.btnShowFavourites);
			this.pnlFavourites.Controls.Add(this.btnSearchFavourites);
			this.pnlFavourites.Location = new System.Drawing.Point(0, 554);
			this.pnlFavourites.Name = "pnlFavourites";
			this.pnlFavourites.Size = new System.Drawing.Size(212, 56);
			this.pnlFavourites.TabIndex = 15;
			// 
			// btnMapProviderName
			// 
			this.btnMapProviderName.BackColor = System.Drawing.Color.Gainsboro;
			this.btnMapProviderName.BorderColor = System.Drawing.Color.Gray;
			this.btnMapProviderName.BorderWidth = 1;
			this.btnMapProviderName.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnMapProviderName.Location = new System.Drawing.Point(4, 4);
			this.btnMapProviderName.Name = "btnMapProviderName";
			this.btnMapProviderName.Size = new System.Drawing.Size(204, 24);
			this.btnMapProviderName.TabIndex = 16;
			this.toolTip1.SetToolTip(this.btnMapProviderName, "Choose the map provider");
			this.btnMapProviderName.Click += new System.EventHandler(this.btnMapProviderNameClick);
			// 
			// btnQuickmap1
			// 
			this.btnQuickmap1.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap1.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap1.BorderWidth = 1;
			this.btnQuickmap1.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap1.Location = new System.Drawing.Point(4, 32);
			this.btnQuickmap1.Name = "btnQuickmap1";
			this.btnQuickmap1.Size = new System.Drawing.Size(86, 22);
			this.btnQuickmap1.TabIndex = 17;
			this.toolTip1.SetToolTip(this.btnQuickmap1, "Quick map 1 (long click to change)");
			this.btnQuickmap1.Click += new System.EventHandler(this.LblQuickmap1_Click);
			this.btnQuickmap1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap1MouseDown);
			this.btnQuickmap1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap1MouseUp);
			// 
			// btnQuickmap1Edit
			// 
			this.btnQuickmap1Edit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap1Edit.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap1Edit.BorderWidth = 1;
			this.btnQuickmap1Edit.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap1Edit.Location = new System.Drawing.Point(90, 32);
			this.btnQuickmap1Edit.Name = "btnQuickmap1Edit";
			this.btnQuickmap1Edit.Size = new System.Drawing.Size(16, 22);
			this.btnQuickmap1Edit.TabIndex = 18;
			this.btnQuickmap1Edit.Text = "..";
			this.toolTip1.SetToolTip(this.btnQuickmap1Edit, "Change quick map 1");
			this.btnQuickmap1Edit.Click += new System.EventHandler(this.btnQuickmap1Edit_Click);
			// 
			// btnQuickmap2
			// 
			this.btnQuickmap2.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap2.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap2.BorderWidth = 1;
			this.btnQuickmap2.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap2.Location = new System.Drawing.Point(108, 32);
			this.btnQuickmap2.Name = "btnQuickmap2";
			this.btnQuickmap2.Size = new System.Drawing.Size(84, 22);
			this.btnQuickmap2.TabIndex = 19;
			this.toolTip1.SetToolTip(this.btnQuickmap2, "Quick map 2 (long click to change)");
			this.btnQuickmap2.Click += new System.EventHandler(this.LblQuickmap2_Click);
			this.btnQuickmap2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap2MouseDown);
			this.btnQuickmap2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap2MouseUp);
			// 
			// btnQuickmap2Edit
			// 
			this.btnQuickmap2Edit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap2Edit.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap2Edit.BorderWidth = 1;
			this.btnQuickmap2Edit.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap2Edit.Location = new System.Drawing.Point(192, 32);
			this.btnQuickmap2Edit.Name = "btnQuickmap2Edit";
			this.btnQuickmap2Edit.Size = new System.Drawing.Size(16, 22);
			this.btnQuickmap2Edit.TabIndex = 20;
			this.btnQuickmap2Edit.Text = "..";
			this.toolTip1.SetToolTip(this.btnQuickmap2Edit, "Change quick map 2");
			this.btnQuickmap2Edit.Click += new System.EventHandler(this.btnQuickmap2Edit_Click);
			// 
			// btnQuickmap3
			// 
			this.btnQuickmap3.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap3.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap3.BorderWidth = 1;
			this.btnQuickmap3.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap3.Location = new System.Drawing.Point(4, 56);
			this.btnQuickmap3.Name = "btnQuickmap3";
			this.btnQuickmap3.Size = new System.Drawing.Size(86, 22);
			this.btnQuickmap3.TabIndex = 21;
			this.toolTip1.SetToolTip(this.btnQuickmap3, "Quick map 3 (long click to change)");
			this.btnQuickmap3.Click += new System.EventHandler(this.LblQuickmap3_Click);
			this.btnQuickmap3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap3MouseDown);
			this.btnQuickmap3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap3MouseUp);
			// 
			// btnQuickmap3Edit
			// 
			this.btnQuickmap3Edit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap3Edit.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap3Edit.BorderWidth = 1;
			this.btnQuickmap3Edit.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap3Edit.Location = new System.Drawing.Point(90, 56);
			this.btnQuickmap3Edit.Name = "btnQuickmap3Edit";
			this.btnQuickmap3Edit.Size = new System.Drawing.Size(16, 22);
			this.btnQuickmap3Edit.TabIndex = 22;
			this.btnQuickmap3Edit.Text = "..";
			this.toolTip1.SetToolTip(this.btnQuickmap3Edit, "Change quick map 3");
			this.btnQuickmap3Edit.Click += new System.EventHandler(this.btnQuickmap3Edit_Click);
			// 
			// btnQuickmap4
			// 
			this.btnQuickmap4.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap4.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap4.BorderWidth = 1;
			this.btnQuickmap4.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap4.Location = new System.Drawing.Point(108, 56);
			this.btnQuickmap4.Name = "btnQuickmap4";
			this.btnQuickmap4.Size = new System.Drawing.Size(84, 22);
			this.btnQuickmap4.TabIndex = 23;
			this.toolTip1.SetToolTip(this.btnQuickmap4, "Quick map 4 (long click to change)");
			this.btnQuickmap4.Click += new System.EventHandler(this.LblQuickmap4_Click);
			this.btnQuickmap4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap4MouseDown);
			this.btnQuickmap4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LblQuickmap4MouseUp);
			// 
			// btnQuickmap4Edit
			// 
			this.btnQuickmap4Edit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap4Edit.BorderColor = System.Drawing.Color.Gray;
			this.btnQuickmap4Edit.BorderWidth = 1;
			this.btnQuickmap4Edit.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnQuickmap4Edit.Location = new System.Drawing.Point(192, 56);
			this.btnQuickmap4Edit.Name = "btnQuickmap4Edit";
			this.btnQuickmap4Edit.Size = new System.Drawing.Size(16, 22);
			this.btnQuickmap4Edit.TabIndex = 24;
			this.btnQuickmap4Edit.Text = "..";
			this.toolTip1.SetToolTip(this.btnQuickmap4Edit, "Change quick map 4");
			this.btnQuickmap4Edit.Click += new System.EventHandler(this.btnQuickmap4Edit_Click);
			// 
			// btnSelectBookmark
			// 
			this.btnSelectBookmark.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSelectBookmark.BorderColor = System.Drawing.Color.Gray;
			this.btnSelectBookmark.BorderWidth = 1;
			this.btnSelectBookmark.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnSelectBookmark.Location = new System.Drawing.Point(4, 82);
			this.btnSelectBookmark.Name = "btnSelectBookmark";
			this.btnSelectBookmark.Size = new System.Drawing.Size(100, 22);
			this.btnSelectBookmark.TabIndex = 25;
			this.btnSelectBookmark.Text = "Bookmarks";
			this.toolTip1.SetToolTip(this.btnSelectBookmark, "Go to a bookmark");
			this.btnSelectBookmark.Click += new System.EventHandler(this.btnSelectBookmark_Click);
			// 
			// btnEditBookmarks
			// 
			this.btnEditBookmarks.BackColor = System.Drawing.Color.Gainsboro;
			this.btnEditBookmarks.BorderColor = System.Drawing.Color.Gray;
			this.btnEditBookmarks.BorderWidth = 1;
			this.btnEditBookmarks.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnEditBookmarks.Location = new System.Drawing.Point(108, 82);
			this.btnEditBookmarks.Name = "btnEditBookmarks";
			this.btnEditBookmarks.Size = new System.Drawing.Size(100, 22);
			this.btnEditBookmarks.TabIndex = 26;
			this.btnEditBookmarks.Text = "Edit bookmarks";
			this.toolTip1.SetToolTip(this.btnEditBookmarks, "Edit the bookmarks");
			this.btnEditBookmarks.Click += new System.EventHandler(this.btnEditBookmarks_Click);
			// 
			// btnGoBack
			// 
			this.btnGoBack.BackColor = System.Drawing.Color.Gainsboro;
			this.btnGoBack.BorderColor = System.Drawing.Color.Gray;
			this.btnGoBack.BorderWidth = 1;
			this.btnGoBack.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnGoBack.Location = new System.Drawing.Point(4, 108);
			this.btnGoBack.Name = "btnGoBack";
			this.btnGoBack.Size = new System.Drawing.Size(39, 22);
			this.btnGoBack.TabIndex = 27;
			this.btnGoBack.Text = "<";
			this.toolTip1.SetToolTip(this.btnGoBack, "Back to the previous searched position");
			this.btnGoBack.Click += new System.EventHandler(this.BtnGoBackClick);
			// 
			// btnGoForth
			// 
			this.btnGoForth.BackColor = System.Drawing.Color.Gainsboro;
			this.btnGoForth.BorderColor = System.Drawing.Color.Gray;
			this.btnGoForth.BorderWidth = 1;
			this.btnGoForth.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnGoForth.Location = new System.Drawing.Point(45, 108);
			this.btnGoForth.Name = "btnGoForth";
			this.btnGoForth.Size = new System.Drawing.Size(39, 22);
			this.btnGoForth.TabIndex = 28;
			this.btnGoForth.Text = ">";
			this.toolTip1.SetToolTip(this.btnGoForth, "Forward to the next searched position");
			this.btnGoForth.Click += new System.EventHandler(this.BtnGoForthClick);
			// 
			// btnMapMagnifier
			// 
			this.btnMapMagnifier.AutoSizeFont = true;
			this.btnMapMagnifier.BackColor = System.Drawing.Color.Gainsboro;
			this.btnMapMagnifier.BorderColor = System.Drawing.Color.Gray;
			this.btnMapMagnifier.BorderWidth = 1;
			this.btnMapMagnifier.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnMapMagnifier.Location = new System.Drawing.Point(86, 108);
			this.btnMapMagnifier.Name = "btnMapMagnifier";
			this.btnMapMagnifier.Size = new System.Drawing.Size(39, 22);
			this.btnMapMagnifier.TabIndex = 29;
			this.btnMapMagnifier.Text = "Magnify";
			this.toolTip1.SetToolTip(this.btnMapMagnifier, "Magnify the map (Space)");
			this.btnMapMagnifier.Click += new System.EventHandler(this.PxbMagnifierClick);
			// 
			// btnRefresh
			// 
			this.btnRefresh.AutoSizeFont = true;
			this.btnRefresh.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRefresh.BorderColor = System.Drawing.Color.Gray;
			this.btnRefresh.BorderWidth = 1;
			this.btnRefresh.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRefresh.Location = new System.Drawing.Point(127, 108);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(39, 22);
			this.btnRefresh.TabIndex = 30;
			this.btnRefresh.Text = "Redraw";
			this.toolTip1.SetToolTip(this.btnRefresh, "Redraw the map");
			this.btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
			// 
			// pxbRefresh
			// 
			this.pxbRefresh.AutoSizeFont = true;
			this.pxbRefresh.BackColor = System.Drawing.Color.Gainsboro;
			this.pxbRefresh.BorderColor = System.Drawing.Color.Gray;
			this.pxbRefresh.BorderWidth = 1;
			this.pxbRefresh.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.pxbRefresh.Location = new System.Drawing.Point(168, 108);
			this.pxbRefresh.Name = "pxbRefresh";
			this.pxbRefresh.Size = new System.Drawing.Size(40, 22);
			this.pxbRefresh.TabIndex = 31;
			this.pxbRefresh.Text = "Reload";
			this.toolTip1.SetToolTip(this.pxbRefresh, "Reload the map tiles");
			this.pxbRefresh.Click += new System.EventHandler(this.PxbRefreshClick);
			// 
			// btnGoogleEarth
			// 
			this.btnGoogleEarth.AutoSizeFont = true;
			this.btnGoogleEarth.BackColor = System.Drawing.Color.Gainsboro;
			this.btnGoogleEarth.BorderColor = System.Drawing.Color.Gray;
			this.btnGoogleEarth.BorderWidth = 1;
			this.btnGoogleEarth.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnGoogleEarth.Location = new System.Drawing.Point(4, 132);
			this.btnGoogleEarth.Name = "btnGoogleEarth";
			this.btnGoogleEarth.Size = new System.Drawing.Size(49, 22);
			this.btnGoogleEarth.TabIndex = 32;
			this.btnGoogleEarth.Text = "Earth";
			this.toolTip1.SetToolTip(this.btnGoogleEarth, "Show in Google Earth");
			this.btnGoogleEarth.Click += new System.EventHandler(this.PxbGoogleEarthClick);
			// 
			// btnDeviceLocation
			// 
			this.btnDeviceLocation.AutoSizeFont = true;
			this.btnDeviceLocation.BackColor = System.Drawing.Color.Gainsboro;
			this.btnDeviceLocation.BorderColor = System.Drawing.Color.Gray;
			this.btnDeviceLocation.BorderWidth = 1;
			this.btnDeviceLocation.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnDeviceLocation.Location = new System.Drawing.Point(55, 132);
			this.btnDeviceLocation.Name = "btnDeviceLocation";
			this.btnDeviceLocation.Size = new System.Drawing.Size(49, 22);
			this.btnDeviceLocation.TabIndex = 33;
			this.btnDeviceLocation.Text = "My place";
			this.toolTip1.SetToolTip(this.btnDeviceLocation, "Go to the location of this device");
			this.btnDeviceLocation.Click += new System.EventHandler(this.btnDeviceLocation_Click);
			// 
			// btnCrossMaps
			// 
			this.btnCrossMaps.AutoSizeFont = true;
			this.btnCrossMaps.BackColor = System.Drawing.Color.Gainsboro;
			this.btnCrossMaps.BorderColor = System.Drawing.Color.Gray;
			this.btnCrossMaps.BorderWidth = 1;
			this.btnCrossMaps.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnCrossMaps.Location = new System.Drawing.Point(106, 132);
			this.btnCrossMaps.Name = "btnCrossMaps";
			this.btnCrossMaps.Size = new System.Drawing.Size(49, 22);
			this.btnCrossMaps.TabIndex = 34;
			this.btnCrossMaps.Text = "Crossmaps";
			this.toolTip1.SetToolTip(this.btnCrossMaps, "Compare maps side by side");
			this.btnCrossMaps.Click += new System.EventHandler(this.BtnCrossMaps_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnExit.BorderColor = System.Drawing.Color.Gray;
			this.btnExit.BorderWidth = 1;
			this.btnExit.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnExit.Location = new System.Drawing.Point(157, 132);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(51, 22);
			this.btnExit.TabIndex = 35;
			this.btnExit.Text = "Exit";
			this.toolTip1.SetToolTip(this.btnExit, "Save the settings and exit");
			this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
			// 
			// btnSearchLocation
			// 
			this.btnSearchLocation.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSearchLocation.BorderColor = System.Drawing.Color.Gray;
			this.btnSearchLocation.BorderWidth = 1;
			this.btnSearchLocation.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnSearchLocation.Location = new System.Drawing.Point(4, 54);
			this.btnSearchLocation.Name = "btnSearchLocation";
			this.btnSearchLocation.Size = new System.Drawing.Size(64, 24);
			this.btnSearchLocation.TabIndex = 36;
			this.btnSearchLocation.Text = "Find";
			this.toolTip1.SetToolTip(this.btnSearchLocation, "Search the location");
			this.btnSearchLocation.Click += new System.EventHandler(this.BtnSearchLocationClick);
			// 
			// btnSearchPois
			// 
			this.btnSearchPois.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSearchPois.BorderColor = System.Drawing.Color.Gray;
			this.btnSearchPois.BorderWidth = 1;
			this.btnSearchPois.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnSearchPois.Location = new System.Drawing.Point(72, 54);
			this.btnSearchPois.Name = "btnSearchPois";
			this.btnSearchPois.Size = new System.Drawing.Size(64, 24);
			this.btnSearchPois.TabIndex = 37;
			this.btnSearchPois.Text = "POIs";
			this.toolTip1.SetToolTip(this.btnSearchPois, "Search points of interest");
			this.btnSearchPois.Click += new System.EventHandler(this.BtnSearchPoisClick);
			// 
			// btnClearSearch
			// 
			this.btnClearSearch.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClearSearch.BorderColor = System.Drawing.Color.Gray;
			this.btnClearSearch.BorderWidth = 1;
			this.btnClearSearch.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnClearSearch.Location = new System.Drawing.Point(140, 54);
			this.btnClearSearch.Name = "btnClearSearch";
			this.btnClearSearch.Size = new System.Drawing.Size(68, 24);
			this.btnClearSearch.TabIndex = 38;
			this.btnClearSearch.Text = "Clear";
			this.toolTip1.SetToolTip(this.btnClearSearch, "Clear the search results");
			this.btnClearSearch.Click += new System.EventHandler(this.BtnClearSearchClick);
			// 
			// btnRoutingFoot
			// 
			this.btnRoutingFoot.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingFoot.BorderColor = System.Drawing.Color.Gray;
			this.btnRoutingFoot.BorderWidth = 1;
			this.btnRoutingFoot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGreen;
			this.btnRoutingFoot.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingFoot.Location = new System.Drawing.Point(4, 4);
			this.btnRoutingFoot.Name = "btnRoutingFoot";
			this.btnRoutingFoot.Size = new System.Drawing.Size(64, 24);
			this.btnRoutingFoot.TabIndex = 39;
			this.btnRoutingFoot.Text = "Foot";
			this.toolTip1.SetToolTip(this.btnRoutingFoot, "Route on foot");
			this.btnRoutingFoot.Click += new System.EventHandler(this.BtnRoutingFootClick);
			// 
			// btnRoutingBicycle
			// 
			this.btnRoutingBicycle.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingBicycle.BorderColor = System.Drawing.Color.Gray;
			this.btnRoutingBicycle.BorderWidth = 1;
			this.btnRoutingBicycle.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingBicycle.Location = new System.Drawing.Point(72, 4);
			this.btnRoutingBicycle.Name = "btnRoutingBicycle";
			this.btnRoutingBicycle.Size = new System.Drawing.Size(64, 24);
			this.btnRoutingBicycle.TabIndex = 40;
			this.btnRoutingBicycle.Text = "Bicycle";
			this.toolTip1.SetToolTip(this.btnRoutingBicycle, "Route by bicycle");
			this.btnRoutingBicycle.Click += new System.EventHandler(this.BtnRoutingBicycleClick);
			// 
			// btnRoutingCar
			// 
			this.btnRoutingCar.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingCar.BorderColor = System.Drawing.Color.Gray;
			this.btnRoutingCar.BorderWidth = 1;
			this.btnRoutingCar.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingCar.Location = new System.Drawing.Point(140, 4);
			this.btnRoutingCar.Name = "btnRoutingCar";
			this.btnRoutingCar.Size = new System.Drawing.Size(68, 24);
			this.btnRoutingCar.TabIndex = 41;
			this.btnRoutingCar.Text = "Car";
			this.toolTip1.SetToolTip(this.btnRoutingCar, "Route by car");
			this.btnRoutingCar.Click += new System.EventHandler(this.BtnRoutingCarClick);
			// 
			// btnRoutingA
			// 
			this.btnRoutingA.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingA.BorderColor = System.Drawing.Color.Gray;
			this.btnRoutingA.BorderWidth = 1;
			this.btnRoutingA.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingA.Location = new System.Drawing.Point(4, 32);
			this.btnRoutingA.Name = "btnRoutingA";
			this.btnRoutingA.Size = new System.Drawing.Size(24, 24);
			this.btnRoutingA.TabIndex = 42;
			this.toolTip1.SetToolTip(this.btnRoutingA, "Drag to set the starting point");
			this.btnRoutingA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnRoutingAMouseDown);
			this.btnRoutingA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnRoutingAMouseUp);
			this.btnRoutingA.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnRoutingAClick);
			// 
			// btnRoutingB
			// 
			this.btnRoutingB.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingB.BorderColor = System.Drawing.Color.Gray;
			this.btnRoutingB.BorderWidth = 1;
			this.btnRoutingB.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRoutingB.Location = new System.Drawing.Point(32, 32);
			this.btnRoutingB.Name = "btnRoutingB";
			this.btnRoutingB.Size = new System.Drawing.Size(24, 24);
			this.btnRoutingB.TabIndex = 43;
			this.toolTip1.SetToolTip(this.btnRoutingB, "Drag to set the destination");
			this.btnRoutingB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnRoutingBMouseDown);
			this.btnRoutingB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnRoutingBMouseUp);
			this.btnRoutingB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PxbRoutingBMouseClick);
			// 
			// btnWaypoint1
			// 
			this.btnWaypoint1.BackColor = System.Drawing.Color.Gainsboro;
			this.btnWaypoint1.BorderColor = System.Drawing.Color.Gray;
			this.btnWaypoint1.BorderWidth = 1;
			this.btnWaypoint1.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnWaypoint1.Location = new System.Drawing.Point(60, 32);
			this.btnWaypoint1.Name = "btnWaypoint1";
			this.btnWaypoint1.Size = new System.Drawing.Size(24, 24);
			this.btnWaypoint1.TabIndex = 44;
			this.toolTip1.SetToolTip(this.btnWaypoint1, "Drag to add a waypoint");
			this.btnWaypoint1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnWaypoint1MouseDown);
			this.btnWaypoint1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnWaypoint1MouseUp);
			this.btnWaypoint1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PxbWaypoint1MouseClick);
			// 
			// btnReverseRoute
			// 
			this.btnReverseRoute.AutoSizeFont = true;
			this.btnReverseRoute.BackColor = System.Drawing.Color.Gainsboro;
			this.btnReverseRoute.BorderColor = System.Drawing.Color.Gray;
			this.btnReverseRoute.BorderWidth = 1;
			this.btnReverseRoute.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnReverseRoute.Location = new System.Drawing.Point(88, 32);
			this.btnReverseRoute.Name = "btnReverseRoute";
			this.btnReverseRoute.Size = new System.Drawing.Size(58, 24);
			this.btnReverseRoute.TabIndex = 45;
			this.btnReverseRoute.Text = "Reverse";
			this.toolTip1.SetToolTip(this.btnReverseRoute, "Swap start and destination");
			this.btnReverseRoute.Click += new System.EventHandler(this.BtnReverseRouteClick);
			// 
			// btnWholeRoute
			// 
			this.btnWholeRoute.AutoSizeFont = true;
			this.btnWholeRoute.BackColor = System.Drawing.Color.Gainsboro;
			this.btnWholeRoute.BorderColor = System.Drawing.Color.Gray;
			this.btnWholeRoute.BorderWidth = 1;
			this.btnWholeRoute.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnWholeRoute.Location = new System.Drawing.Point(150, 32);
			this.btnWholeRoute.Name = "btnWholeRoute";
			this.btnWholeRoute.Size = new System.Drawing.Size(58, 24);
			this.btnWholeRoute.TabIndex = 46;
			this.btnWholeRoute.Text = "Whole";
			this.toolTip1.SetToolTip(this.btnWholeRoute, "Zoom to the whole route");
			this.btnWholeRoute.Click += new System.EventHandler(this.BtnWholeRouteClick);
			// 
			// btnDeleteRoute
			// 
			this.btnDeleteRoute.BackColor = System.Drawing.Color.Gainsboro;
			this.btnDeleteRoute.BorderColor = System.Drawing.Color.Gray;
			this.btnDeleteRoute.BorderWidth = 1;
			this.btnDeleteRoute.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnDeleteRoute.Location = new System.Drawing.Point(4, 60);
			this.btnDeleteRoute.Name = "btnDeleteRoute";
			this.btnDeleteRoute.Size = new System.Drawing.Size(100, 22);
			this.btnDeleteRoute.TabIndex = 47;
			this.btnDeleteRoute.Text = "Delete route";
			this.toolTip1.SetToolTip(this.btnDeleteRoute, "Delete the routes");
			this.btnDeleteRoute.Click += new System.EventHandler(this.BtnDeleteRouteClick);
			// 
			// btnHybridRouting
			// 
			this.btnHybridRouting.BackColor = System.Drawing.Color.Gainsboro;
			this.btnHybridRouting.BorderColor = System.Drawing.Color.Gray;
			this.btnHybridRouting.BorderWidth = 1;
			this.btnHybridRouting.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnHybridRouting.Location = new System.Drawing.Point(108, 60);
			this.btnHybridRouting.Name = "btnHybridRouting";
			this.btnHybridRouting.Size = new System.Drawing.Size(100, 22);
			this.btnHybridRouting.TabIndex = 48;
			this.btnHybridRouting.Text = "Hybrid routing";
			this.toolTip1.SetToolTip(this.btnHybridRouting, "Start or stop hybrid routing");
			this.btnHybridRouting.Click += new System.EventHandler(this.BtnHybridRoutingClick);
			// 
			// btnRood
			// 
			this.btnRood.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRood.BackgroundImage = general.getImageFromResourceManager("velmelix.Resources.pushpin_rood.png");
			this.btnRood.BorderColor = System.Drawing.Color.Gray;
			this.btnRood.BorderWidth = 1;
			this.btnRood.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnRood.Location = new System.Drawing.Point(4, 4);
			this.btnRood.Name = "btnRood";
			this.btnRood.Size = new System.Drawing.Size(24, 24);
			this.btnRood.TabIndex = 49;
			this.toolTip1.SetToolTip(this.btnRood, "Drag a red pushpin onto the map");
			this.btnRood.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnRoodMouseDown);
			this.btnRood.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnRoodMouseUp);
			// 
			// btnGeel
			// 
			this.btnGeel.BackColor = System.Drawing.Color.Gainsboro;
			this.btnGeel.BackgroundImage = general.getImageFromResourceManager("velmelix.Resources.pushpin_geel.png");
			this.btnGeel.BorderColor = System.Drawing.Color.Gray;
			this.btnGeel.BorderWidth = 1;
			this.btnGeel.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnGeel.Location = new System.Drawing.Point(32, 4);
			this.btnGeel.Name = "btnGeel";
			this.btnGeel.Size = new System.Drawing.Size(24, 24);
			this.btnGeel.TabIndex = 50;
			this.toolTip1.SetToolTip(this.btnGeel, "Drag a yellow pushpin onto the map");
			this.btnGeel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnGeelMouseDown);
			this.btnGeel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnGeelMouseUp);
			// 
			// btnGroen
			// 
			this.btnGroen.BackColor = System.Drawing.Color.Gainsboro;
			this.btnGroen.BackgroundImage = general.getImageFromResourceManager("velmelix.Resources.pushpin_groen.png");
			this.btnGroen.BorderColor = System.Drawing.Color.Gray;
			this.btnGroen.BorderWidth = 1;
			this.btnGroen.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnGroen.Location = new System.Drawing.Point(60, 4);
			this.btnGroen.Name = "btnGroen";
			this.btnGroen.Size = new System.Drawing.Size(24, 24);
			this.btnGroen.TabIndex = 51;
			this.toolTip1.SetToolTip(this.btnGroen, "Drag a green pushpin onto the map");
			this.btnGroen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnGroenMouseDown);
			this.btnGroen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnGroenMouseUp);
			// 
			// btnBlauw
			// 
			this.btnBlauw.BackColor = System.Drawing.Color.Gainsboro;
			this.btnBlauw.BackgroundImage = general.getImageFromResourceManager("velmelix.Resources.pushpin_blauw.png");
			this.btnBlauw.BorderColor = System.Drawing.Color.Gray;
			this.btnBlauw.BorderWidth = 1;
			this.btnBlauw.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnBlauw.Location = new System.Drawing.Point(88, 4);
			this.btnBlauw.Name = "btnBlauw";
			this.btnBlauw.Size = new System.Drawing.Size(24, 24);
			this.btnBlauw.TabIndex = 52;
			this.toolTip1.SetToolTip(this.btnBlauw, "Drag a blue pushpin onto the map");
			this.btnBlauw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnBlauwMouseDown);
			this.btnBlauw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnBlauwMouseUp);
			// 
			// btnZoomToMarkers
			// 
			this.btnZoomToMarkers.BackColor = System.Drawing.Color.Gainsboro;
			this.btnZoomToMarkers.BorderColor = System.Drawing.Color.Gray;
			this.btnZoomToMarkers.BorderWidth = 1;
			this.btnZoomToMarkers.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnZoomToMarkers.Location = new System.Drawing.Point(116, 4);
			this.btnZoomToMarkers.Name = "btnZoomToMarkers";
			this.btnZoomToMarkers.Size = new System.Drawing.Size(92, 22);
			this.btnZoomToMarkers.TabIndex = 53;
			this.btnZoomToMarkers.Text = "Zoom to markers";
			this.toolTip1.SetToolTip(this.btnZoomToMarkers, "Zoom to the pushpins");
			this.btnZoomToMarkers.Click += new System.EventHandler(this.BtnZoomToMarkersClick);
			// 
			// btnClearMarkers
			// 
			this.btnClearMarkers.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClearMarkers.BorderColor = System.Drawing.Color.Gray;
			this.btnClearMarkers.BorderWidth = 1;
			this.btnClearMarkers.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnClearMarkers.Location = new System.Drawing.Point(116, 30);
			this.btnClearMarkers.Name = "btnClearMarkers";
			this.btnClearMarkers.Size = new System.Drawing.Size(92, 22);
			this.btnClearMarkers.TabIndex = 54;
			this.btnClearMarkers.Text = "Clear markers";
			this.toolTip1.SetToolTip(this.btnClearMarkers, "Remove the pushpins and route markers");
			this.btnClearMarkers.Click += new System.EventHandler(this.BtnClearMarkers_Click);
			// 
			// btnDraw
			// 
			this.btnDraw.BackColor = System.Drawing.Color.Gainsboro;
			this.btnDraw.BackgroundImage = imgDrawOff;
			this.btnDraw.BorderColor = System.Drawing.Color.Gray;
			this.btnDraw.BorderWidth = 1;
			this.btnDraw.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnDraw.Location = new System.Drawing.Point(4, 4);
			this.btnDraw.Name = "btnDraw";
			this.btnDraw.Size = new System.Drawing.Size(24, 24);
			this.btnDraw.TabIndex = 55;
			this.toolTip1.SetToolTip(this.btnDraw, "Draw a track");
			this.btnDraw.Click += new System.EventHandler(this.BtnDrawClick);
			// 
			// btnTrackLock
			// 
			this.btnTrackLock.BackColor = System.Drawing.Color.Gainsboro;
			this.btnTrackLock.BackgroundImage = imgDrawLockOff;
			this.btnTrackLock.BorderColor = System.Drawing.Color.Gray;
			this.btnTrackLock.BorderWidth = 1;
			this.btnTrackLock.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnTrackLock.Location = new System.Drawing.Point(32, 4);
			this.btnTrackLock.Name = "btnTrackLock";
			this.btnTrackLock.Size = new System.Drawing.Size(24, 24);
			this.btnTrackLock.TabIndex = 56;
			this.toolTip1.SetToolTip(this.btnTrackLock, "Lock the track");
			this.btnTrackLock.Click += new System.EventHandler(this.BtnTrackLockClick);
			// 
			// btnProperties
			// 
			this.btnProperties.BackColor = System.Drawing.Color.Gainsboro;
			this.btnProperties.BorderColor = System.Drawing.Color.Gray;
			this.btnProperties.BorderWidth = 1;
			this.btnProperties.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnProperties.Location = new System.Drawing.Point(60, 4);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(72, 24);
			this.btnProperties.TabIndex = 57;
			this.btnProperties.Text = "Properties";
			this.toolTip1.SetToolTip(this.btnProperties, "Edit the active track");
			this.btnProperties.Click += new System.EventHandler(this.BtnPropertiesClick);
			// 
			// btnAllTracks
			// 
			this.btnAllTracks.BackColor = System.Drawing.Color.Gainsboro;
			this.btnAllTracks.BorderColor = System.Drawing.Color.Gray;
			this.btnAllTracks.BorderWidth = 1;
			this.btnAllTracks.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnAllTracks.Location = new System.Drawing.Point(136, 4);
			this.btnAllTracks.Name = "btnAllTracks";
			this.btnAllTracks.Size = new System.Drawing.Size(72, 24);
			this.btnAllTracks.TabIndex = 58;
			this.btnAllTracks.Text = "All";
			this.toolTip1.SetToolTip(this.btnAllTracks, "Show all tracks and waypoints");
			this.btnAllTracks.Click += new System.EventHandler(this.BtnAllTracksClick);
			// 
			// btnClearTracks
			// 
			this.btnClearTracks.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClearTracks.BorderColor = System.Drawing.Color.Gray;
			this.btnClearTracks.BorderWidth = 1;
			this.btnClearTracks.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnClearTracks.Location = new System.Drawing.Point(60, 30);
			this.btnClearTracks.Name = "btnClearTracks";
			this.btnClearTracks.Size = new System.Drawing.Size(148, 22);
			this.btnClearTracks.TabIndex = 59;
			this.btnClearTracks.Text = "Clear tracks";
			this.toolTip1.SetToolTip(this.btnClearTracks, "Remove all tracks from the map");
			this.btnClearTracks.Click += new System.EventHandler(this.BtnClearTracksClick);
			// 
			// pxbShowFavourites
			// 
			this.pxbShowFavourites.BackColor = System.Drawing.Color.Gainsboro;
			this.pxbShowFavourites.BorderColor = System.Drawing.Color.Gray;
			this.pxbShowFavourites.BorderWidth = 1;
			this.pxbShowFavourites.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.pxbShowFavourites.Location = new System.Drawing.Point(4, 4);
			this.pxbShowFavourites.Name = "pxbShowFavourites";
			this.pxbShowFavourites.Size = new System.Drawing.Size(100, 24);
			this.pxbShowFavourites.TabIndex = 60;
			this.pxbShowFavourites.Text = "Show/hide";
			this.toolTip1.SetToolTip(this.pxbShowFavourites, "Show or hide the favourites");
			this.pxbShowFavourites.Click += new System.EventHandler(this.PxbShowFavouritesClick);
			// 
			// btnShowFavourites
			// 
			this.btnShowFavourites.BackColor = System.Drawing.Color.Gainsboro;
			this.btnShowFavourites.BorderColor = System.Drawing.Color.Gray;
			this.btnShowFavourites.BorderWidth = 1;
			this.btnShowFavourites.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnShowFavourites.Location = new System.Drawing.Point(108, 4);
			this.btnShowFavourites.Name = "btnShowFavourites";
			this.btnShowFavourites.Size = new System.Drawing.Size(100, 24);
			this.btnShowFavourites.TabIndex = 61;
			this.btnShowFavourites.Text = "Categories";
			this.toolTip1.SetToolTip(this.btnShowFavourites, "Choose the categories shown");
			this.btnShowFavourites.Click += new System.EventHandler(this.BtnShowFavouritesClick);
			// 
			// btnSearchFavourites
			// 
			this.btnSearchFavourites.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSearchFavourites.BorderColor = System.Drawing.Color.Gray;
			this.btnSearchFavourites.BorderWidth = 1;
			this.btnSearchFavourites.FocussedBackColor = System.Drawing.Color.Gainsboro;
			this.btnSearchFavourites.Location = new System.Drawing.Point(4, 30);
			this.btnSearchFavourites.Name = "btnSearchFavourites";
			this.btnSearchFavourites.Size = new System.Drawing.Size(204, 22);
			this.btnSearchFavourites.TabIndex = 62;
			this.btnSearchFavourites.Text = "Search favourites";
			this.toolTip1.SetToolTip(this.btnSearchFavourites, "Search the favourites");
			this.btnSearchFavourites.Click += new System.EventHandler(this.BtnSearchFavouritesClick);
			// 
			// MainMapControl
			// 
			this.MainMapControl.CanDragMap = true;
			this.MainMapControl.Controls.Add(this.zoomControl1);
			this.MainMapControl.Controls.Add(this.btnShortestRoute);
			this.MainMapControl.Controls.Add(this.btnFastestRoute);
			this.MainMapControl.Controls.Add(this.lblInfo);
			this.MainMapControl.Controls.Add(this.lblMouseLblLat);
			this.MainMapControl.Controls.Add(this.lblMouseLat);
			this.MainMapControl.Controls.Add(this.lblMouseLblLon);
			this.MainMapControl.Controls.Add(this.lblMouseLon);
			this.MainMapControl.Controls.Add(this.lblMapQuest);
			this.MainMapControl.Controls.Add(this.lblDistanceMapquest);
			this.MainMapControl.Controls.Add(this.lblDistanceMapquestShortest);
			this.MainMapControl.Controls.Add(this.lblGoogle);
			this.MainMapControl.Controls.Add(this.lblDistanceGoogle);
			this.MainMapControl.Controls.Add(this.lblBing);
			this.MainMapControl.Controls.Add(this.lblDistanceBing);
			this.MainMapControl.Controls.Add(this.lblDistanceBingShortest);
			this.MainMapControl.Controls.Add(this.lblGPXRoute);
			this.MainMapControl.Controls.Add(this.lblDistanceGPXRoute);
			this.MainMapControl.Controls.Add(this.lblGPXTrack);
			this.MainMapControl.Controls.Add(this.lblDistanceGPXTrack);
			this.MainMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainMapControl.Location = new System.Drawing.Point(212, 24);
			this.MainMapControl.MarkersEnabled = true;
			this.MainMapControl.MaxZoom = 21;
			this.MainMapControl.MinZoom = 2;
			this.MainMapControl.MouseWheelZoomEnabled = true;
			this.MainMapControl.Name = "MainMapControl";
			this.MainMapControl.PolygonsEnabled = true;
			this.MainMapControl.RoutesEnabled = true;
			this.MainMapControl.Size = new System.Drawing.Size(788, 676);
			this.MainMapControl.TabIndex = 2;
			this.MainMapControl.Zoom = 13D;
			this.MainMapControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMapControlMouseDown);
			this.MainMapControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainMapControlMouseMove);
			this.MainMapControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainMapControlMouseUp);
			this.MainMapControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MainMapControlMouseDoubleClick);
			this.MainMapControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainMapControlKeyPress);
			this.MainMapControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainMapControl_KeyDown);
			this.MainMapControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainMapControl_KeyUp);
			this.MainMapControl.Resize += new System.EventHandler(this.MainMapControl_Resize);
			this.MainMapControl.LocationChanged += new System.EventHandler(this.MainMapControl_LocationChanged);
			this.MainMapControl.MouseEnter += new System.EventHandler(this.MainMapControl_MouseEnter);
			this.MainMapControl.OnPositionChanged += new GMap.NET.PositionChanged(this.MainMapControlOnPositionChanged);
			this.MainMapControl.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.MainMapControlOnMapZoomChanged);
			this.MainMapControl.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.MainMapControl_OnSelectionChange);
			this.MainMapControl.OnMapDrag += this.MainMapControlOnMapDrag;
			this.MainMapControl.OnPolygonEnter += this.MainMapControl_OnPolygonEnter;
			this.MainMapControl.OnPolygonLeave += this.MainMapControl_OnPolygonLeave;
			this.MainMapControl.OnRouteEnter += this.MainMapControl_OnRouteEnter;
			this.MainMapControl.OnRouteLeave += this.MainMapControl_OnRouteLeave;
			// 
			// zoomControl1
			// 
			this.zoomControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zoomControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.zoomControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.zoomControl1.CornerRadius = 5;
			graphicsPath1.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
			this.zoomControl1.GraphPath = graphicsPath1;
			this.zoomControl1.Location = new System.Drawing.Point(760, 32);
			this.zoomControl1.MaxValue = 21;
			this.zoomControl1.MinValue = 2;
			this.zoomControl1.Name = "zoomControl1";
			this.zoomControl1.SignForeColor = System.Drawing.Color.White;
			this.zoomControl1.Size = new System.Drawing.Size(20, 63);
			this.zoomControl1.Style = QuaneLio.RoPanel.Styles.RoundedCorners;
			this.zoomControl1.TabIndex = 0;
			this.zoomControl1.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
			this.zoomControl1.ZoomValue = 13D;
			this.zoomControl1.ZoomChanged += new System.EventHandler(this.ZoomControl1_PropertyChanged);
			// 
			// btnShortestRoute
			// 
			this.btnShortestRoute.BackColor = System.Drawing.Color.Yellow;
			this.btnShortestRoute.BackgroundImage = ValteLor.MakeGraphic.txtBitmap("AIcon", "S");
			this.btnShortestRoute.Location = new System.Drawing.Point(-166, 52);
			this.btnShortestRoute.MaskPicture = (System.Drawing.Bitmap)this.btnShortestRoute.BackgroundImage;
			this.btnShortestRoute.Name = "btnShortestRoute";
			this.btnShortestRoute.OpacityThreshold = 9;
			this.btnShortestRoute.Size = new System.Drawing.Size(16, 16);
			this.btnShortestRoute.TabIndex = 63;
			this.toolTip1.SetToolTip(this.btnShortestRoute, "Show the shortest route only");
			this.btnShortestRoute.Visible = false;
			this.btnShortestRoute.Click += new System.EventHandler(this.PxbShortestRouteClick);
			// 
			// btnFastestRoute
			// 
			this.btnFastestRoute.BackColor = System.Drawing.Color.Yellow;
			this.btnFastestRoute.BackgroundImage = ValteLor.MakeGraphic.txtBitmap("AIcon", "F");
			this.btnFastestRoute.Location = new System.Drawing.Point(-3, 52);
			this.btnFastestRoute.MaskPicture = (System.Drawing.Bitmap)this.btnFastestRoute.BackgroundImage;
			this.btnFastestRoute.Name = "btnFastestRoute";
			this.btnFastestRoute.OpacityThreshold = 9;
			this.btnFastestRoute.Size = new System.Drawing.Size(16, 16);
			this.btnFastestRoute.TabIndex = 64;
			this.toolTip1.SetToolTip(this.btnFastestRoute, "Show the fastest route only");
			this.btnFastestRoute.Visible = false;
			this.btnFastestRoute.Click += new System.EventHandler(this.PxbFastestRouteClick);
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.BackColor = System.Drawing.Color.LightYellow;
			this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.Location = new System.Drawing.Point(300, 300);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Padding = new System.Windows.Forms.Padding(4);
			this.lblInfo.TabIndex = 65;
			this.lblInfo.Visible = false;
			this.lblInfo.Click += new System.EventHandler(this.LblInfo_Click);
			// 
			// lblMouseLblLat
			// 
			this.lblMouseLblLat.BackColor = System.Drawing.Color.Transparent;
			this.lblMouseLblLat.Location = new System.Drawing.Point(4, 2);
			this.lblMouseLblLat.Name = "lblMouseLblLat";
			this.lblMouseLblLat.Size = new System.Drawing.Size(28, 15);
			this.lblMouseLblLat.TabIndex = 66;
			this.lblMouseLblLat.Text = "Lat:";
			// 
			// lblMouseLat
			// 
			this.lblMouseLat.BackColor = System.Drawing.Color.Transparent;
			this.lblMouseLat.Location = new System.Drawing.Point(32, 2);
			this.lblMouseLat.Name = "lblMouseLat";
			this.lblMouseLat.Size = new System.Drawing.Size(80, 15);
			this.lblMouseLat.TabIndex = 67;
			// 
			// lblMouseLblLon
			// 
			this.lblMouseLblLon.BackColor = System.Drawing.Color.Transparent;
			this.lblMouseLblLon.Location = new System.Drawing.Point(116, 2);
			this.lblMouseLblLon.Name = "lblMouseLblLon";
			this.lblMouseLblLon.Size = new System.Drawing.Size(30, 15);
			this.lblMouseLblLon.TabIndex = 68;
			this.lblMouseLblLon.Text = "Lon:";
			// 
			// lblMouseLon
			// 
			this.lblMouseLon.BackColor = System.Drawing.Color.Transparent;
			this.lblMouseLon.Location = new System.Drawing.Point(146, 2);
			this.lblMouseLon.Name = "lblMouseLon";
			this.lblMouseLon.Size = new System.Drawing.Size(80, 15);
			this.lblMouseLon.TabIndex = 69;
			// 
			// lblMapQuest
			// 
			this.lblMapQuest.BackColor = System.Drawing.Color.White;
			this.lblMapQuest.Location = new System.Drawing.Point(-149, 30);
			this.lblMapQuest.Name = "lblMapQuest";
			this.lblMapQuest.Size = new System.Drawing.Size(140, 18);
			this.lblMapQuest.TabIndex = 70;
			this.lblMapQuest.Text = "Mapquest";
			this.lblMapQuest.Visible = false;
			this.lblMapQuest.Click += new System.EventHandler(this.lblMapQuest_Click);
			// 
			// lblDistanceMapquest
			// 
			this.lblDistanceMapquest.BackColor = System.Drawing.Color.White;
			this.lblDistanceMapquest.Location = new System.Drawing.Point(-149, 48);
			this.lblDistanceMapquest.Name = "lblDistanceMapquest";
			this.lblDistanceMapquest.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceMapquest.TabIndex = 71;
			this.lblDistanceMapquest.Visible = false;
			this.lblDistanceMapquest.Click += new System.EventHandler(this.LblDistanceMapquest_Click);
			// 
			// lblDistanceMapquestShortest
			// 
			this.lblDistanceMapquestShortest.BackColor = System.Drawing.Color.White;
			this.lblDistanceMapquestShortest.Location = new System.Drawing.Point(-149, 66);
			this.lblDistanceMapquestShortest.Name = "lblDistanceMapquestShortest";
			this.lblDistanceMapquestShortest.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceMapquestShortest.TabIndex = 72;
			this.lblDistanceMapquestShortest.Visible = false;
			this.lblDistanceMapquestShortest.Click += new System.EventHandler(this.LblDistanceMapquestShortest_Click);
			// 
			// lblGoogle
			// 
			this.lblGoogle.BackColor = System.Drawing.Color.White;
			this.lblGoogle.Location = new System.Drawing.Point(-149, 84);
			this.lblGoogle.Name = "lblGoogle";
			this.lblGoogle.Size = new System.Drawing.Size(140, 18);
			this.lblGoogle.TabIndex = 73;
			this.lblGoogle.Text = "Google";
			this.lblGoogle.Visible = false;
			this.lblGoogle.Click += new System.EventHandler(this.lblGoogle_Click);
			// 
			// lblDistanceGoogle
			// 
			this.lblDistanceGoogle.BackColor = System.Drawing.Color.White;
			this.lblDistanceGoogle.Location = new System.Drawing.Point(-149, 102);
			this.lblDistanceGoogle.Name = "lblDistanceGoogle";
			this.lblDistanceGoogle.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceGoogle.TabIndex = 74;
			this.lblDistanceGoogle.Visible = false;
			this.lblDistanceGoogle.Click += new System.EventHandler(this.LblDistanceGoogleMaps_Click);
			// 
			// lblBing
			// 
			this.lblBing.BackColor = System.Drawing.Color.White;
			this.lblBing.Location = new System.Drawing.Point(-149, 120);
			this.lblBing.Name = "lblBing";
			this.lblBing.Size = new System.Drawing.Size(140, 18);
			this.lblBing.TabIndex = 75;
			this.lblBing.Text = "Bing";
			this.lblBing.Visible = false;
			this.lblBing.Click += new System.EventHandler(this.lblBing_Click);
			// 
			// lblDistanceBing
			// 
			this.lblDistanceBing.BackColor = System.Drawing.Color.White;
			this.lblDistanceBing.Location = new System.Drawing.Point(-149, 138);
			this.lblDistanceBing.Name = "lblDistanceBing";
			this.lblDistanceBing.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceBing.TabIndex = 76;
			this.lblDistanceBing.Visible = false;
			this.lblDistanceBing.Click += new System.EventHandler(this.LblDistanceBing_Click);
			// 
			// lblDistanceBingShortest
			// 
			this.lblDistanceBingShortest.BackColor = System.Drawing.Color.White;
			this.lblDistanceBingShortest.Location = new System.Drawing.Point(-149, 156);
			this.lblDistanceBingShortest.Name = "lblDistanceBingShortest";
			this.lblDistanceBingShortest.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceBingShortest.TabIndex = 77;
			this.lblDistanceBingShortest.Visible = false;
			this.lblDistanceBingShortest.Click += new System.EventHandler(this.LblDistanceBingShortestClick);
			// 
			// lblGPXRoute
			// 
			this.lblGPXRoute.BackColor = System.Drawing.Color.White;
			this.lblGPXRoute.Location = new System.Drawing.Point(23, 180);
			this.lblGPXRoute.Name = "lblGPXRoute";
			this.lblGPXRoute.Size = new System.Drawing.Size(140, 18);
			this.lblGPXRoute.TabIndex = 78;
			this.lblGPXRoute.Text = "GPX route";
			this.lblGPXRoute.Visible = false;
			// 
			// lblDistanceGPXRoute
			// 
			this.lblDistanceGPXRoute.BackColor = System.Drawing.Color.White;
			this.lblDistanceGPXRoute.Location = new System.Drawing.Point(23, 198);
			this.lblDistanceGPXRoute.Name = "lblDistanceGPXRoute";
			this.lblDistanceGPXRoute.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceGPXRoute.TabIndex = 79;
			this.lblDistanceGPXRoute.Visible = false;
			this.lblDistanceGPXRoute.Click += new System.EventHandler(this.LblDistanceGPXRouteClick);
			// 
			// lblGPXTrack
			// 
			this.lblGPXTrack.BackColor = System.Drawing.Color.White;
			this.lblGPXTrack.Location = new System.Drawing.Point(23, 216);
			this.lblGPXTrack.Name = "lblGPXTrack";
			this.lblGPXTrack.Size = new System.Drawing.Size(140, 18);
			this.lblGPXTrack.TabIndex = 80;
			this.lblGPXTrack.Text = "GPX track";
			this.lblGPXTrack.Visible = false;
			// 
			// lblDistanceGPXTrack
			// 
			this.lblDistanceGPXTrack.BackColor = System.Drawing.Color.White;
			this.lblDistanceGPXTrack.Location = new System.Drawing.Point(23, 234);
			this.lblDistanceGPXTrack.Name = "lblDistanceGPXTrack";
			this.lblDistanceGPXTrack.Size = new System.Drawing.Size(140, 18);
			this.lblDistanceGPXTrack.TabIndex = 81;
			this.lblDistanceGPXTrack.Visible = false;
			this.lblDistanceGPXTrack.Click += new System.EventHandler(this.LblDistanceGPXTrackClick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.MainMapControl);
			this.Controls.Add(this.pnlSide);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "VelmeLix";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.Shown += new System.EventHandler(this.MainFormShown);
			this.ResizeEnd += new System.EventHandler(this.MainFormResizeEnd);
			this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
			this.MouseEnter += new System.EventHandler(this.MainForm_MouseEnter);
			this.Move += new System.EventHandler(this.MainForm_Move);
			this.Resize += new System.EventHandler(this.MainFormResize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.pnlSearch.ResumeLayout(false);
			this.pnlRouting.ResumeLayout(false);
			this.pnlMarkers.ResumeLayout(false);
			this.pnlTracks.ResumeLayout(false);
			this.pnlFavourites.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			this.pnlSide.ResumeLayout(false);
			this.MainMapControl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
