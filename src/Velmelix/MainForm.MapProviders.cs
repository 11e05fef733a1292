/*
 * Builds and serves the table of selectable map tile providers, switches the main map between
 * them, and loads the form's saved settings from the ini file. CreateJmMapProviderList fills the
 * shared static jmMapProviderList, and every lookup here searches it by the provider's Index
 * number. Unknown indexes fall back to index 0 and often reset MapProviderIndex as well. The four
 * quickmap preset buttons each hold a provider index, and accentuateProvider highlights the
 * presets that match the active one. readSettings places the route and pushpin markers, so
 * defineMarkers has to create them first.
 */
using GMap.NET;
using GMap.NET.InvokableMap;
using GMap.NET.MapProviders;
using GMap.NET.Timing;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using Newtonsoft.Json;
using fenteno;
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using ValteLor;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Timer = System.Windows.Forms.Timer;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Clears and refills the shared static list on every call, so repeated calls never
        /// duplicate entries, and it returns that same list object rather than a copy.
        /// IncludeSpecialMaps is decided here, so it is only valid after this has run.
        /// </summary>
        public static List<jmMapProvider> CreateJmMapProviderList()  // Used in Program.Main(), so is STATIC
        {
            // Only the presence of the file matters; its contents are never read.
            if (File.Exists(Program.StartupFolder + "\\specialmaps.txt"))  // Only if this file exists, the special maps will be enabled
                IncludeSpecialMaps = true;
            else
                IncludeSpecialMaps = false;
            //
            jmMapProviderList.Clear();
            // Index numbers are the keys saved in settings and used by every lookup, so an
            // existing entry's number must not change. They are not contiguous and are added out
            // of order: 27 sits between 2 and 3, and 7 to 9, 12, 18 and 19 are unused.
            jmMapProviderList.Add(new jmMapProvider(0, "OpenStreetMap", GMapProviders.OpenStreetMap));
            jmMapProviderList.Add(new jmMapProvider(1, "OpenCycleMap", GMapProviders.OpenCycleMap));
            jmMapProviderList.Add(new jmMapProvider(2, "OpenCycleLandscapeMap", GMapProviders.OpenCycleLandscapeMap));
            // OutdoorsMap, OpenTopoMap, the HERE providers and the Google variants are members of
            // this class rather than GMapProviders built-ins.
            jmMapProviderList.Add(new jmMapProvider(27, "OpenOutdoorsMap", OutdoorsMap));
            jmMapProviderList.Add(new jmMapProvider(3, "Bing Map", GMapProviders.BingMap));
            jmMapProviderList.Add(new jmMapProvider(4, "Bing Hybrid Map", GMapProviders.BingHybridMap));
            jmMapProviderList.Add(new jmMapProvider(5, "Bing Satellite Map", GMapProviders.BingSatelliteMap));
            jmMapProviderList.Add(new jmMapProvider(6, "Google Map", GMapProviders.GoogleMap));
            jmMapProviderList.Add(new jmMapProvider(10, "ArcGIS Street Map", GMapProviders.ArcGIS_World_Street_Map));
            jmMapProviderList.Add(new jmMapProvider(11, "ArcGIS Topo Map", GMapProviders.ArcGIS_World_Topo_Map));
            jmMapProviderList.Add(new jmMapProvider(13, "OpenTopoMap", OpenTopoMap));
            jmMapProviderList.Add(new jmMapProvider(14, "HERE Map", HereMap));
            jmMapProviderList.Add(new jmMapProvider(15, "HERE Traffic Map", HereTrafficMap));
            jmMapProviderList.Add(new jmMapProvider(16, "HERE Hybrid Map", HereHybridMap));
            jmMapProviderList.Add(new jmMapProvider(17, "HERE Satellite Map", HereSatelliteMap));
            jmMapProviderList.Add(new jmMapProvider(21, "Google Satellite Map", GoogleSat));
            jmMapProviderList.Add(new jmMapProvider(22, "Google Hybrid Map", GoogleHyb));
            jmMapProviderList.Add(new jmMapProvider(23, "Google Traffic Map", GoogleTraf));

            // With the flag off, a saved index of 50 or 20 is no longer in the list, so later
            // lookups fall back to index 0.
            if (IncludeSpecialMaps)  // these are regional maps
            {
                jmMapProviderList.Add(new jmMapProvider(50, "Cadastre France", CadastreFrance));
                jmMapProviderList.Add(new jmMapProvider(20, "PNOA Spain", Pnoa));
            }

            // Sorting puts the entries in Index order, so 27 moves to the end of the regular maps
            // (after 23) and the regional 20 and 50 fall into their numeric places.
            jmMapProviderList.Sort();  // according to Index number
            return jmMapProviderList;
        }

        /// <summary>
        /// Linear search by Index. It returns the display name used for the provider button and
        /// quickmap button labels.
        /// </summary>
        public static string getMapProvidername(int p_index)
        {
            foreach (jmMapProvider mp in jmMapProviderList)
            {
                if (mp.Index == p_index)
                {
                    return mp.Name;
                }
            }
            // An unknown index gives an empty name, so a button label becomes blank instead of
            // failing.
            return "";
        }

        /// <summary>
        /// Unlike getMapProvidername, a miss here has a side effect: MapProviderIndex is reset to 0
        /// before the index-0 provider is returned.
        /// </summary>
        public static GMapProvider getMapProvider(int p_index)
        {
            foreach (jmMapProvider mp in jmMapProviderList)
            {
                if (mp.Index == p_index)
                {
                    return mp.MapProvider;
                }
            }
            // reaching here, the p_index was not found.
            // Use map index 0
            MapProviderIndex = 0;
            foreach (jmMapProvider mp in jmMapProviderList)
            {
                if (mp.Index == 0)
                {
                    return mp.MapProvider;
                }
            }
            // Reached only if the list has no entry with Index 0, for example when
            // CreateJmMapProviderList has not yet been called.
            return GMapProviders.OpenStreetMap;  // Should not happen
        }

        /// <summary>
        /// Switches MainMapControl to the provider with the given index. An unknown index selects
        /// the index-0 provider and sets MapProviderIndex to 0.
        /// </summary>
        private void setMainMapProvider(int p_providerIndex)
        {
            // Zoom and position are captured before the switch and written back after assigning
            // MapProvider, so the view keeps the same place and zoom level on the new tiles.
            double tempZoom = MainMapControl.Zoom;
            PointLatLng tempPosition = MainMapControl.Position;

            foreach (jmMapProvider mp in jmMapProviderList)
            {
                if (mp.Index == p_providerIndex)
                {
                    // After a match the method returns at once, so the fallback loop below runs
                    // only when no entry has this index.
                    MainMapControl.MapProvider = mp.MapProvider;
                    MainMapControl.Zoom = tempZoom;
                    MainMapControl.Position = tempPosition;
                    return;
                }
            }
            // when failed, the first Map (OSM) must be active
            foreach (jmMapProvider mp in jmMapProviderList)
            {
                // The fallback matches only Index 0. If no such entry exists, the map keeps its
                // current provider.
                if (mp.Index == 0)
                {
                    MapProviderIndex = 0;
                    MainMapControl.MapProvider = mp.MapProvider;
                    MainMapControl.Zoom = tempZoom;
                    MainMapControl.Position = tempPosition;
                }
            }
        }

        /// <summary>
        /// Full provider switch used when the user picks a map. It changes the tiles, refreshes the
        /// coordinate boxes, the name button and the quickmap highlight, and then sets the request
        /// identity for the new provider.
        /// </summary>
        private void setMapProviderThings(int p_providerIndex)
        {
            // This must come before reading Position for the text boxes, because
            // setMainMapProvider writes back the saved position.
            setMainMapProvider(p_providerIndex);   // switch provider
            txbLat.Text = MainMapControl.Position.Lat.ToString();
            txbLon.Text = MainMapControl.Position.Lng.ToString();

            MainMapControl.SelectedAreaFillColor = Color.Transparent;
            // Sets a static, library-wide request timeout of 10 seconds, so it affects tile
            // requests for every provider, not only the one chosen here.
            GMapProvider.TimeoutMs = 10 * 1000;  // default is 5* 1000

            // Label and highlight use the requested index even if setMainMapProvider fell back to
            // index 0.
            btnMapProviderName.Text = getMapProvidername(p_providerIndex);
            accentuateProvider(p_providerIndex);

            // update global
            MapProviderIndex = p_providerIndex;
            // UserAgent and RefererUrl are static on GMapProvider and are built from
            // MapProviderIndex, so they must follow the assignment above to match the new
            // provider.
            GMapProvider.UserAgent = SysTool.MakeUserAgent(MapProviderIndex);
            GMapProvider.RefererUrl = SysTool.MakeReferrer(MapProviderIndex);
        }

        // Button control Quickmaps
        private int getCurrentPresetProviderIndex(int p_preset)  //  p_preset: 1 to 4
        {
            // Maps a preset button number to the provider index stored for it. For example, preset
            // 3 returns quickmap3, which readSettings loads with 6 by default.
            switch (p_preset)
            {
                case 1:
                    return quickmap1;
                case 2:
                    return quickmap2;
                case 3:
                    return quickmap3;
                case 4:
                    return quickmap4;
                // Any number outside 1 to 4 is treated as preset 1.
                default:
                    return quickmap1;  // Should not happen
            }
        }

        /// <summary>
        /// Lets the user pick a provider for one quickmap button through a modal dialog, stores the
        /// choice in that preset and switches the main map to it. It does not call
        /// setMapProviderThings, so the coordinate boxes, timeout, user agent and referrer are not
        /// refreshed here.
        /// </summary>
        private void selectPresetMapProvider(int par_presetNr)
        {
            // Replaces an index that is not in the list with 0 before the dialog opens.
            MapProviderIndex = getValidMapProviderIndex(MapProviderIndex);
            // The dialog starts on the preset's own provider, which is also the value restored if
            // the user cancels.
            exProviderIndex = getCurrentPresetProviderIndex(par_presetNr);   // keep the current to return to when user aborts the provider selection
            selectMapProvider mp = new selectMapProvider(jmMapProviderList, exProviderIndex);
            // Places the dialog 180 pixels left of the form's right edge and 20 pixels below its
            // top, near the provider buttons.
            mp.Location = new Point(this.Right - 180, this.Top + 20);
            mp.ShowDialog();
            // A returnIndex of -1 means the dialog closed without a choice, so the preset keeps
            // its provider and the map switches to it.
            if (mp.returnIndex == -1)
            {
                MapProviderIndex = exProviderIndex;
            }
            else
            {
                MapProviderIndex = mp.returnIndex;
            }

            // Only the chosen preset is changed. A preset number outside 1 to 4 updates no button
            // but still switches the map below.
            switch (par_presetNr)
            {
                case 1:
                    quickmap1 = MapProviderIndex;
                    btnQuickmap1.Text = getMapProvidername(quickmap1);
                    break;
                case 2:
                    quickmap2 = MapProviderIndex;
                    btnQuickmap2.Text = getMapProvidername(quickmap2);
                    break;
                case 3:
                    quickmap3 = MapProviderIndex;
                    btnQuickmap3.Text = getMapProvidername(quickmap3);
                    break;
                case 4:
                    quickmap4 = MapProviderIndex;
                    btnQuickmap4.Text = getMapProvidername(quickmap4);
                    break;
            }
            // The preset is stored before the switch, so accentuateProvider below sees the new
            // preset value and highlights its button.
            setMainMapProvider(MapProviderIndex);   // switch provider
            btnMapProviderName.Text = getMapProvidername(MapProviderIndex);
            accentuateProvider(MapProviderIndex);
        }


        /// <summary>
        /// Returns the index unchanged if the list holds it, otherwise 0. For example, 50 becomes 0
        /// when the special maps are disabled.
        /// </summary>
        private int getValidMapProviderIndex(int p_index)
        {
            foreach (jmMapProvider mp in jmMapProviderList)
            {
                if (mp.Index == p_index)
                {
                    return p_index;  // found it;
                }
            }
            return 0;  // Should not happen. Return OSM Map
        }

        /// <summary>
        /// Colours the quickmap buttons whose stored index equals the active provider. Several
        /// buttons light up if they share an index, and none do if the provider is in no preset.
        /// </summary>
        private void accentuateProvider(int p_providerIndex)
        {
            Color cButton = Color.Gainsboro;  // Default colour
            Color cPressed = Color.LightYellow;  // When selected
            btnQuickmap1.BackColor = cButton;
            btnQuickmap2.BackColor = cButton;
            btnQuickmap3.BackColor = cButton;
            btnQuickmap4.BackColor = cButton;
            // The tests are independent ifs, not else-ifs, so every matching preset is highlighted
            // after all four are reset.
            if (p_providerIndex == quickmap1)
            {
                btnQuickmap1.BackColor = cPressed;
            }
            if (p_providerIndex == quickmap2)
            {
                btnQuickmap2.BackColor = cPressed;
            }
            if (p_providerIndex == quickmap3)
            {
                btnQuickmap3.BackColor = cPressed;
            }
            if (p_providerIndex == quickmap4)
            {
                btnQuickmap4.BackColor = cPressed;
            }
            // Focus goes back to the map so keyboard and mouse-wheel input reach it after a button
            // click.
            MainMapControl.Focus();
        }

        /// <summary>
        /// Converts a margin given in millimetres (the ini defaults of 10 are commented as 1 cm)
        /// into hundredths of an inch, because 0.254 mm is one hundredth of an inch.
        /// </summary>
        private int calculateIntMargin(string mMarginTxt)
        {
            // An empty setting gives a zero margin without calling Convert.
            if (mMarginTxt == string.Empty)
                return 0;
            // Example: "10" gives 10 / 0.254 = 39.37, which Convert.ToInt32 rounds to 39. The text
            // is parsed with the current culture's decimal separator.
            double d = Convert.ToDouble(mMarginTxt) / 0.254;
            return Convert.ToInt32(d);
        }

        // MarkerSize
        private void setPushpinSize(int sizeNumber)  // can be 0, 1, 2 or 3
        {
            // Sizes 1 to 3 use fixed pixel sizes and offsets. Any other number, including 0, uses
            // the markerSize setting. One size and offset are then applied to all four coloured
            // pushpins.
            Size newSize = new Size(0, 0);
            Point newOffset = new Point(0, 0);
            try
            {
                // Each offset moves the image up by about its full height and left by about a
                // third of its width, so the pin's tip rather than its corner sits on the map
                // position.
                switch (sizeNumber)
                {
                    case 1:
                        newSize.Width = 24;
                        newSize.Height = 24;
                        newOffset.X = -7;
                        newOffset.Y = -24;
                        break;
                    case 2:
                        newSize.Width = 32;
                        newSize.Height = 32;
                        newOffset.X = -9;
                        newOffset.Y = -31;
                        break;
                    case 3:
                        newSize.Width = 40;
                        newSize.Height = 40;
                        newOffset.X = -12;
                        newOffset.Y = -40;
                        break;
                    default:
                        newSize.Width = markerSize;
                        newSize.Height = markerSize;
                        // Integer division: with markerSize 32 the offset is -(32/3) - 1 = -10 - 1
                        // = -11 for X and -32 for Y.
                        newOffset.X = -(markerSize / 3) - 1;
                        newOffset.Y = -(markerSize);
                        break;
                }
            }
            catch
            {
                infoBox.Display("Error setting marker size");
            }
            // These marker objects come from defineMarkers, which must have run before this
            // method.
            markRood.Size = newSize;
            markRood.Offset = newOffset;
            markGeel.Size = newSize;
            markGeel.Offset = newOffset;
            markBlauw.Size = newSize;
            markBlauw.Offset = newOffset;
            markGroen.Size = newSize;
            markGroen.Offset = newOffset;
        }

        /// <summary>
        /// Creates the marker objects that readSettings and setPushpinSize later position and
        /// resize. Every marker starts at the current map centre except routeHead, which starts at
        /// PointLatLng.Empty.
        /// </summary>
        private void defineMarkers()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            // The four pushpins differ only in the embedded image resource and are otherwise built
            // alike.
            Bitmap bm = (Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_rood.png");
            markRood = new ValteLor.GeoMarker(MainMapControl.Position, bm, "pushpin");

            Bitmap bm2 = (Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_geel.png");
            markGeel = new ValteLor.GeoMarker(MainMapControl.Position, bm2, "pushpin");

            Bitmap bm3 = (Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_blauw.png");
            markBlauw = new ValteLor.GeoMarker(MainMapControl.Position, bm3, "pushpin");

            Bitmap bm4 = (Bitmap)general.getImageFromResourceManager("velmelix.Resources.pushpin_groen.png");
            markGroen = new ValteLor.GeoMarker(MainMapControl.Position, bm4, "pushpin");

            // For PlaceHolding flags
            Bitmap placeholdingA = MakeGraphic.txtBitmap("A", "A");
            // The route start and end markers use bitmaps drawn from the letters A and B rather
            // than resource images.
            markRouteA = new WayPoint("Route start point", MainMapControl.Position, placeholdingA);
            markRouteA.Use = "rm";
            Bitmap placeholdingB = MakeGraphic.txtBitmap("B", "B");
            markRouteB = new WayPoint("Route end point", MainMapControl.Position, placeholdingB);
            markRouteB.Use = "rm";

            // routeHead gets a small offset of -3, -3, which centres its small symbol on its
            // position.
            Bitmap shead = (Bitmap)general.getImageFromResourceManager("velmelix.symbols.routehead.png");
            routeHead = new WayPoint("Route head", PointLatLng.Empty, shead);
            routeHead.Use = "hrm";
            routeHead.Offset = new Point(-3, -3);
        }

        /// <summary>
        /// Loads all persisted settings into form fields and controls, with each key given a
        /// default for when it is missing. Every read and conversion runs in a single try block, so
        /// the first unconvertible value jumps to the catch, and the keys after it keep their
        /// earlier values.
        /// </summary>
        private void readSettings()
        {
            inifile ini = new inifile(Program.Velmelix_iniFile);
            // When set, every web request goes to this base address instead (the local web services stand-in).
            WebServiceRedirect.Register(ini.ReadValue("misc", "webServiceRedirect", ""));
            // The redirect is registered before the try, so it still applies when a later setting
            // fails to convert.
            try
            {
                // The default "000" converts to 0.
                latestUpdate = Convert.ToInt32(ini.ReadValue("misc", "latestUpdate", "000"));  // read as string, convert to int
                string tempLeft = ini.ReadValue("window", "windowLeft", "5");
                // Left and top pass through keepOnScreen, but width and height below are taken as
                // stored.
                this.Left = general.keepOnScreen(Convert.ToInt32(tempLeft));
                string tempTop = ini.ReadValue("window", "windowTop", "5");
                this.Top = general.keepOnScreen(Convert.ToInt32(tempTop));
                string tempWidth = ini.ReadValue("window", "windowWidth", "800");
                this.Width = Convert.ToInt32(tempWidth);
                string tempHeight = ini.ReadValue("window", "windowHeight", "800");
                this.Height = Convert.ToInt32(tempHeight);
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;  //getting the decimal separator used in this computer
                string defaultLat = "46.2027651890092";
                string defaultLon = "6.14599227905273";
                string tmpLat = ini.ReadValue("map", "lat", defaultLat);
                string tmpLon = ini.ReadValue("map", "lon", defaultLon);
                PointLatLng newPos = new PointLatLng(general.MakeDoubleFromWebString(tmpLat), general.MakeDoubleFromWebString(tmpLon));
                MainMapControl.Position = newPos;
                string tmp = ini.ReadValue("map", "zoom", "13");
                // Zoom is read as a whole number, so a fractional zoom stored in the file fails
                // Convert.ToInt32 and sends control to the catch.
                MainMapControl.Zoom = Convert.ToInt32(tmp);

                // these settings are not in the Settings dialog
                imagesFolder = ini.ReadValue("misc", "mapfolder", Program.DocumentsFolder + "\\images");
                favouritesFolder = ini.ReadValue("misc", "picturefolder", Program.DocumentsFolder + "\\favourites");
                tracksFolder = ini.ReadValue("misc", "GPXfolder", Program.DocumentsFolder + "\\tracks");
                // Booleans go through Convert.ToBoolean, which accepts only "True" or "False" in
                // any letter case. Any other text sends control to the catch.
                UseLastImagesFolder = Convert.ToBoolean(ini.ReadValue("misc", "UseLastImagesFolder", "True"));  //used with the 'Save image' command
                UseLastFavouritesFolder = Convert.ToBoolean(ini.ReadValue("misc", "UseLastFavouritesFolder", "True"));
                UseLastTracksFolder = Convert.ToBoolean(ini.ReadValue("misc", "UseLastTracksFolder", "True"));
                pageOrientation = Convert.ToInt32(ini.ReadValue("printing", "pageOrientation", "3"));  // default landscape
                pageOrientationToUse = pageOrientation;
                marginLtxt = ini.ReadValue("printing", "marginL", "10"); // default 1cm
                marginRtxt = ini.ReadValue("printing", "marginR", "10"); // default 1cm
                marginTtxt = ini.ReadValue("printing", "marginT", "10"); // default 1cm
                marginBtxt = ini.ReadValue("printing", "marginB", "10"); // default 1cm
                // The stored margins stay as text for the settings dialog, and the integer
                // versions come from calculateIntMargin.
                marginL = calculateIntMargin(marginLtxt);
                marginR = calculateIntMargin(marginRtxt);
                marginT = calculateIntMargin(marginTtxt);
                marginB = calculateIntMargin(marginBtxt);
                marginsSameSize = Convert.ToBoolean(ini.ReadValue("printing", "marginsSameSize", "False")); // default false
                PaperSource ps = new PaperSource();   // get paper source settings
                string testPaperSource = ini.ReadValue("printing", "paperSource", "");

                // The provider index is read as stored and is not checked against the list here.
                // Callers such as selectPresetMapProvider run it through getValidMapProviderIndex.
                MapProviderIndex = Convert.ToInt32(ini.ReadValue("map", "mapProvider", "3"));  // default Bing Map
                MapMagnifierZoom = Convert.ToDouble(ini.ReadValue("map", "magnifierZoom", "17"));
                // Defaults 3, 17, 6 and 1 are provider Index numbers from CreateJmMapProviderList.
                quickmap1 = Convert.ToInt32(ini.ReadValue("map", "quickMap1", "3"));  // default Bing Map
                quickmap2 = Convert.ToInt32(ini.ReadValue("map", "quickMap2", "17"));  // default HERE Satellite Map
                quickmap3 = Convert.ToInt32(ini.ReadValue("map", "quickMap3", "6"));  // default Google Map
                quickmap4 = Convert.ToInt32(ini.ReadValue("map", "quickMap4", "1"));  // default OpenCycleMap
                startMaximized = Convert.ToBoolean(ini.ReadValue("window", "startMaximized", "False"));
                showEarthButton = Convert.ToBoolean(ini.ReadValue("misc", "showEarthButton", "False"));
                autoZoomToSelection = Convert.ToBoolean(ini.ReadValue("map", "autoZoomToSelection", "False"));
                autoZoomToRoute = Convert.ToBoolean(ini.ReadValue("map", "autoZoomToRoute", "False"));  // effective at route calculations only
                showTips = Convert.ToBoolean(ini.ReadValue("misc", "showTips", "True"));
                ShowWaypointToolTips = Convert.ToBoolean(ini.ReadValue("misc", "ShowWaypointToolTips", "True"));
                StreetviewStartOnTop = Convert.ToBoolean(ini.ReadValue("streetview", "StreetviewStartOnTop", "True"));
                StreetviewMapFollowsCamera = Convert.ToBoolean(ini.ReadValue("streetview", "StreetviewMapFollowsCamera", "False"));
                StreetviewShowAddress = Convert.ToBoolean(ini.ReadValue("streetview", "StreetviewShowAddress", "False"));
                StreetviewShowFavourites = Convert.ToBoolean(ini.ReadValue("streetview", "StreetviewShowFavourites", "False"));

                // Values below 4, including 0, are replaced by 32, which is also the default, so
                // the default branch of setPushpinSize always gets a usable size.
                markerSize = Convert.ToInt32(ini.ReadValue("map", "markerSize", "32"));
                if (markerSize < 4)  // in case of "markerSize=0", this happens on systems old versions, especially the beta version.
                    markerSize = 32;

                pictureSize = Convert.ToInt32(ini.ReadValue("misc", "pictureSize", "200"));

                useRoutingMapQuestPed = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingMapQuestPed", "True"));
                useRoutingMapQuestBic = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingMapQuestBic", "True"));
                useRoutingMapQuestCar = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingMapQuestCar", "True"));
                useRoutingMapQuestCarShortest = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingMapQuestCarShortest", "False"));
                useRoutingGooglePed = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingGooglePed", "True"));
                useRoutingGoogleBic = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingGoogleBic", "True"));
                useRoutingGoogleCar = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingGoogleCar", "True"));
                useRoutingBingPed = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingBingPed", "True"));
                useRoutingBingCar = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingBingCar", "False"));
                useRoutingBingCarShortest = Convert.ToBoolean(ini.ReadValue("routing", "useRoutingBingCarShortest", "False"));
                zoomToMouse = Convert.ToBoolean(ini.ReadValue("map", "zoomToMouse", "True"));

                LengthUnit = ini.ReadValue("misc", "lengthUnit", "metric");
                // last markers
                string tempMarkLat = ini.ReadValue("markers", "markA_Lat", "");
                string tempMarkLon = ini.ReadValue("markers", "markA_Lon", "");
                // A marker is restored only when both its latitude and longitude keys are
                // non-empty. Otherwise it stays off its overlay at the position given by
                // defineMarkers.
                if (tempMarkLat != string.Empty && tempMarkLon != string.Empty)
                {
                    // The Contains check prevents adding the same marker twice when settings are
                    // read again. The position is set after the marker is on the overlay.
                    if (!ovlRouteMarkers.Markers.Contains(markRouteA))   // adding to overlay does nothing if already present ?
                        ovlRouteMarkers.Markers.Add(markRouteA);
                    markRouteA.Position = new PointLatLng(general.MakeDoubleFromWebString(tempMarkLat), general.MakeDoubleFromWebString(tempMarkLon));
                }
                string tempMarkLat2 = ini.ReadValue("markers", "markB_Lat", "");
                string tempMarkLon2 = ini.ReadValue("markers", "markB_Lon", "");
                if (tempMarkLat2 != string.Empty && tempMarkLon2 != string.Empty)
                {
                    if (!ovlRouteMarkers.Markers.Contains(markRouteB))   // adding to overlay does nothing if already present ?
                        ovlRouteMarkers.Markers.Add(markRouteB);
                    markRouteB.Position = new PointLatLng(general.MakeDoubleFromWebString(tempMarkLat2), general.MakeDoubleFromWebString(tempMarkLon2));
                }
                string tempMarkLat3 = ini.ReadValue("markers", "markRed_Lat", "");
                string tempMarkLon3 = ini.ReadValue("markers", "markRed_Lon", "");
                if (tempMarkLat3 != string.Empty && tempMarkLon3 != string.Empty)
                {
                    if (!ovlMapMarkers.Markers.Contains(markRood))   // adding to overlay does nothing if already present ?
                        ovlMapMarkers.Markers.Add(markRood);
                    markRood.Position = new PointLatLng(general.MakeDoubleFromWebString(tempMarkLat3), general.MakeDoubleFromWebString(tempMarkLon3));
                }
                string tempMarkLat4 = ini.ReadValue("markers", "markYellow_Lat", "");
                string tempMarkLon4 = ini.ReadValue("markers", "markYellow_Lon", "");
                if (tempMarkLat4 != string.Empty && tempMarkLon4 != string.Empty)
                {
                    if (!ovlMapMarkers.Markers.Contains(markGeel))   // adding to overlay does nothing if already present ?
                        ovlMapMarkers.Markers.Add(markGeel);
                    markGeel.Position = new PointLatLng(general.MakeDoubleFromWebString(tempMarkLat4), general.MakeDoubleFromWebString(tempMarkLon4));
                }
                string tempMarkLat5 = ini.ReadValue("markers", "markBlue_Lat", "");
                string tempMarkLon5 = ini.ReadValue("markers", "markBlue_Lon", "");
                if (tempMarkLat5 != string.Empty && tempMarkLon5 != string.Empty)
                {
                    if (!ovlMapMarkers.Markers.Contains(markBlauw))   // adding to overlay does nothing if already present ?
                        ovlMapMarkers.Markers.Add(markBlauw);
                    markBlauw.Position = new PointLatLng(general.MakeDoubleFromWebString(tempMarkLat5), general.MakeDoubleFromWebString(tempMarkLon5));
                }
                string tempMarkLat6 = ini.ReadValue("markers", "markGreen_Lat", "");
                string tempMarkLon6 = ini.ReadValue("markers", "markGreen_Lon", "");
                if (tempMarkLat6 != string.Empty && tempMarkLon6 != string.Empty)
                {
                    if (!ovlMapMarkers.Markers.Contains(markGroen))   // adding to overlay does nothing if already present ?
                        ovlMapMarkers.Markers.Add(markGroen);
                    markGroen.Position = new PointLatLng(general.MakeDoubleFromWebString(tempMarkLat6), general.MakeDoubleFromWebString(tempMarkLon6));
                }
                // Set regardless of any stored value.
                showFavourites = true; // always active when restarting
                // Panels
                pnlSearch.Visible = Convert.ToBoolean(ini.ReadValue("misc", "showSearchPanel", "False"));
                pnlRouting.Visible = Convert.ToBoolean(ini.ReadValue("misc", "showRoutingPanel", "False"));
                pnlMarkers.Visible = Convert.ToBoolean(ini.ReadValue("misc", "showMarkersPanel", "False"));
                pnlTracks.Visible = Convert.ToBoolean(ini.ReadValue("misc", "showTracksPanel", "False"));
                pnlFavourites.Visible = Convert.ToBoolean(ini.ReadValue("misc", "showFavouritesPanel", "False"));

                // track specific settings
                autoRetrieveElevation = Convert.ToBoolean(ini.ReadValue("misc", "autoRetrieveElevation", "False"));
                ShowGradients = Convert.ToBoolean(ini.ReadValue("misc", "ShowGradients", "False"));
                ShowTrackpoints = Convert.ToBoolean(ini.ReadValue("misc", "ShowTrackpoints", "True"));
                confirmCloseIfUnsavedData = Convert.ToBoolean(ini.ReadValue("misc", "confirmTrackClose", "True"));
                runCrossmapzz = Convert.ToBoolean(ini.ReadValue("misc", "runCrossmapzz", "False"));

                // restore streetview settimgs
                streetviewWindowLeft = general.keepOnScreen(Convert.ToInt32(ini.ReadValue("streetview", "WindowLeft", "100")));
                streetviewWindowTop = general.keepOnScreen(Convert.ToInt32(ini.ReadValue("streetview", "WindowTop", "100")));
                streetviewWindowWidth = Convert.ToInt32(ini.ReadValue("streetview", "WindowWidth", "765"));
                streetviewWindowHeight = Convert.ToInt32(ini.ReadValue("streetview", "WindowHeight", "436"));
                StreetviewShowGrid = Convert.ToBoolean(ini.ReadValue("streetview", "StreetviewShowGrid", "True"));

                // Favourites ToolTips settings :
                showFavTipCategory = Convert.ToBoolean(ini.ReadValue("favourites", "showFavTipCategory", "True"));
                showFavTipAddress = Convert.ToBoolean(ini.ReadValue("favourites", "showFavTipAddress", "True"));
                showFavTipDescription = Convert.ToBoolean(ini.ReadValue("favourites", "showFavTipDescription", "True"));
                showFavTipElevation = Convert.ToBoolean(ini.ReadValue("favourites", "showFavTipElevation", "True"));
                showFavTipLink = Convert.ToBoolean(ini.ReadValue("favourites", "showFavTipLink", "True"));
                showFavTipLocation = Convert.ToBoolean(ini.ReadValue("favourites", "showFavTipLocation", "True"));
                showInfoLabels = Convert.ToBoolean(ini.ReadValue("favourites", "showInfoLabels", "True"));
                ShowScaleRuler = Convert.ToBoolean(ini.ReadValue("map", "ShowScaleRuler", "False"));
                ShowHowToTips = Convert.ToBoolean(ini.ReadValue("misc", "ShowHowToTips", "True"));

                ActivateWindowOnMouseHover = Convert.ToBoolean(ini.ReadValue("misc", "ActivateWindowOnMouseHover", "True"));
                UseCompatibilityMode = Convert.ToBoolean(ini.ReadValue("misc", "UseCompatibilityMode", "False"));
                KeepMapOnTop = Convert.ToBoolean(ini.ReadValue("map", "KeepMapOnTop", "False"));
                // last searchitems
                string tempSearch = ini.ReadValue("map", "searchText1", "");
                // All six entries are added even when empty, so the search list can contain blank
                // lines.
                cmbSearch.Items.Add(tempSearch);
                tempSearch = ini.ReadValue("map", "searchText2", "");
                cmbSearch.Items.Add(tempSearch);
                tempSearch = ini.ReadValue("map", "searchText3", "");
                cmbSearch.Items.Add(tempSearch);
                tempSearch = ini.ReadValue("map", "searchText4", "");
                cmbSearch.Items.Add(tempSearch);
                tempSearch = ini.ReadValue("map", "searchText5", "");
                cmbSearch.Items.Add(tempSearch);
                tempSearch = ini.ReadValue("map", "searchText6", "");
                cmbSearch.Items.Add(tempSearch);

                // for 'josmMapPlugin' exported files
                josmInstallFolder = ini.ReadValue("misc", "josmFolder", "");
                // makeColorFromHTML takes a second colour as the fallback for text it cannot
                // parse.
                defaultMarkerColor = general.makeColorFromHTML(ini.ReadValue("map", "defaultMarkerColor", "#0080C0"), Color.SeaGreen);
                defaultMarkerColor2 = general.makeColorFromHTML(ini.ReadValue("map", "defaultMarkerColor2", "#0080FF"), Color.Blue);
                DefaultTrackColor = general.makeColorFromHTML(ini.ReadValue("map", "DefaultTrackColor", "#0000FF"), Color.Blue);

                ShowTagInfoBox = Convert.ToBoolean(ini.ReadValue("misc", "ShowTagInfoBox", "True"));
                ShowTagInfoBoxAuto = Convert.ToBoolean(ini.ReadValue("misc", "ShowTagInfoBoxAuto", "False"));
                ShowOsmCenterOnWays = Convert.ToBoolean(ini.ReadValue("misc", "ShowOsmCenterOnWays", "False"));

                CheckForUpdate = Convert.ToBoolean(ini.ReadValue("misc", "CheckForUpdate", "True"));

                // drawing settings
                PolylineStrokeWidth = Convert.ToInt32(ini.ReadValue("map", "PolylineStrokeWidth", "3"));
                PolygonStrokeWidth = Convert.ToInt32(ini.ReadValue("map", "PolygonStrokeWidth", "2"));
                PolygonFillTransparency = Convert.ToInt32(ini.ReadValue("map", "PolygonFillTransparency", "64"));
                ShowObjectTips = Convert.ToBoolean(ini.ReadValue("misc", "ShowObjectTips", "True"));

                ShowDegreesGrid = Convert.ToBoolean(ini.ReadValue("map", "ShowDegreesGrid", "False"));

                //Custom MapCenter Marker Style settings
                string tmpStyle = ini.ReadValue("map", "MapCenterMarkerType", "0");
                // Enum.Parse accepts either a member name or its number as text, so "0" selects
                // the member with value 0. Any other text sends control to the catch.
                MapCenterMarkerStyle = (MapCenterMarkerStyles)(Enum.Parse(typeof(MapCenterMarkerStyles), tmpStyle));
                MapCenterMarkerSize = Convert.ToInt32(ini.ReadValue("map", "MapCenterMarkerSize", "40"));
                MapCenterMarkerColor = general.makeColorFromHTML(ini.ReadValue("map", "MapCenterMarkerColor", "#FF0000"), Color.Red);
                MapCenterMarkerLineWidth = Convert.ToInt32(ini.ReadValue("map", "MapCenterMarkerLineWidth", "1"));



                /*
                 * Close ini
                 */
                ini.Close();
                ini = null;


                // Runs after all three folder paths have been read. It is skipped if an earlier
                // setting failed to convert.
                general.FolderExists(imagesFolder, true, false);
                general.FolderExists(favouritesFolder, true, false);
                general.FolderExists(tracksFolder, true, false);
            }
            catch (Exception exc)
            {
                // The error code, message and stack trace are shown together so the failing
                // setting can be traced.
                infoBox.Display("Error while reading settings: MF1210 " + exc.Message + exc.StackTrace);
            }
        }
    }
}
