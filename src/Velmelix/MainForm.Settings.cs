/*
 * Applies loaded preferences to the window, map control and toolbar, writes them back to an ini
 * file, and handles the checks made when the form closes. calculateSelectionPix turns the map's
 * selected area into the screen-pixel fields selLeftPix, selTopPix, selWidthPix and selHeightPix.
 * zoomToSelection, writeMap and adaptOrientation each call it first, and calculateDpi reads the
 * fields without recomputing them. The showWait overloads drive a transient label and two timers.
 * The remaining methods clear or hide the routing overlays, turn a route into a Track, and start
 * an elevation lookup on a background worker.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using GMap.NET;
using GMap.NET.MapProviders;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Pushes the settings fields into live controls. When windowstate is false the current
        /// maximized or normal state is left untouched; when true, startMaximized decides it.
        /// </summary>
        private void applySettings(bool windowstate)
        {
            TopMost = KeepMapOnTop;
            // A folder that FolderExists reports as missing is only announced in a message box;
            // the remaining settings are still applied.
            if (!general.FolderExists(imagesFolder, true, true))
            {
                ValteLor.infoBox.Display("The folder: " + imagesFolder + " cannot be created.");
            }
            if (!general.FolderExists(tracksFolder, true, true))
            {
                ValteLor.infoBox.Display("The folder: " + tracksFolder + " cannot be created.");
            }
            if (!general.FolderExists(favouritesFolder, true, true))
            {
                ValteLor.infoBox.Display("The folder: " + favouritesFolder + " cannot be created.");
            }
            if (windowstate)
            {
                if (startMaximized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
            // Each stored provider index is replaced by whatever getValidMapProviderIndex returns
            // before it selects the active map or captions a quick-map button, so a value read
            // from the ini file is never used raw.
            MapProviderIndex = getValidMapProviderIndex(MapProviderIndex);
            quickmap1 = getValidMapProviderIndex(quickmap1);
            quickmap2 = getValidMapProviderIndex(quickmap2);
            quickmap3 = getValidMapProviderIndex(quickmap3);
            quickmap4 = getValidMapProviderIndex(quickmap4);
            setMapProviderThings(MapProviderIndex);
            btnGoogleEarth.Visible = showEarthButton;
            showMapAreaOrSelectionInGoogleEarthToolStripMenuItem.Visible = showEarthButton;
            // Label and panel are hidden only when every one of these nine flags is off. In that
            // case the three mode buttons keep whatever visibility they already had.
            if (!useRoutingMapQuestPed
                && !useRoutingMapQuestBic
                && !useRoutingMapQuestCar
                && !useRoutingMapQuestCarShortest
                && !useRoutingGooglePed
                && !useRoutingGoogleCar
                && !useRoutingBingPed
                && !useRoutingBingCar
                && !useRoutingBingCarShortest)
            {
                lblRouting.Visible = false;
                pnlRouting.Visible = false;
            }
            else
            {
                // A mode button is shown when at least one service for that mode is enabled: foot
                // checks three flags, bicycle two and car five.
                if (!useRoutingMapQuestPed && !useRoutingGooglePed && !useRoutingBingPed)
                {
                    btnRoutingFoot.Visible = false;
                }
                else
                {
                    btnRoutingFoot.Visible = true;
                }
                if (!useRoutingMapQuestBic && !useRoutingGoogleBic)
                {
                    btnRoutingBicycle.Visible = false;
                }
                else
                {
                    btnRoutingBicycle.Visible = true;
                }
                if (!useRoutingMapQuestCar && !useRoutingMapQuestCarShortest && !useRoutingGoogleCar && !useRoutingBingCar && !useRoutingBingCarShortest)
                {
                    btnRoutingCar.Visible = false;
                }
                else
                {
                    btnRoutingCar.Visible = true;
                }
            }
            btnQuickmap1.Text = getMapProvidername(quickmap1);
            btnQuickmap2.Text = getMapProvidername(quickmap2);
            btnQuickmap3.Text = getMapProvidername(quickmap3);
            btnQuickmap4.Text = getMapProvidername(quickmap4);
            // zoomToMouse chooses between the two GMap wheel modes: zoom at the cursor and
            // recentre there, or zoom at the cursor without recentring.
            if (zoomToMouse)
            {
                this.MainMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            }
            else
            {
                this.MainMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionWithoutCenter;
            }
            this.toolTip1.Active = showTips;
            // The tooltip timings, in milliseconds, are fixed here and are not read from the
            // settings.
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 400;
            ovlFavourites.IsVisibile = showFavourites;
            setFavouritesVisibility(false);
            setPoiIconOffset();
            int progVersionInt;
            if (Program.AppVersion.ToString().Length > 6)
            {
                progVersionInt = Convert.ToInt32(Program.AppVersion.ToString().Substring(0, 7).Replace(".", ""));
            }
            else
            {
                progVersionInt = Convert.ToInt32(Program.AppVersion.ToString().Substring(0, 5).Replace(".", ""));
            }
            // latestUpdate is only ever raised to the running version here, never lowered.
            if (latestUpdate < progVersionInt)
            {
                latestUpdate = progVersionInt;
            }
            // The current marker colours are reset to the defaults on every call, discarding any
            // colour picked since the last call.
            CurrentMarkerColor1 = defaultMarkerColor;
            CurrentMarkerColor2 = defaultMarkerColor2;
            showInfoTextOverWaypoint.Checked = ShowWaypointToolTips;
            // MainMapZoom caches the control's zoom; MainMapControlOnMapZoomChanged keeps it
            // current afterwards.
            MainMapZoom = MainMapControl.Zoom;
            mapObjectsManage.LoadMapObjects(false);
            // Removal with a new delegate works because delegates compare equal by target and
            // method. Each += adds one more subscription, and the handler runs once per
            // subscription on every paint.
            if (ShowDegreesGrid)
            {
                MainMapControl.Paint += new System.Windows.Forms.PaintEventHandler(DegreesGrid_Paint);
            }
            else
            {
                MainMapControl.Paint -= new System.Windows.Forms.PaintEventHandler(DegreesGrid_Paint);
            }
            if (ShowScaleRuler)
            {
                MainMapControl.Paint += new System.Windows.Forms.PaintEventHandler(MapScaleRuler_Paint);
            }
            else
            {
                MainMapControl.Paint -= new System.Windows.Forms.PaintEventHandler(MapScaleRuler_Paint);
            }
            MainMapControl.MapCenterMarkerStyle = MapCenterMarkerStyle;
            MainMapControl.MapCenterMarkerSize = MapCenterMarkerSize;
            MainMapControl.MapCenterMarkerLineWidth = MapCenterMarkerLineWidth;
            MainMapControl.MapCenterMarkerColor = MapCenterMarkerColor;
            // The crossmapzz window keeps its own centre marker, so it is redefined only while
            // that window is open.
            if (crossmapzzRunning)
            {
                cross4.DefineMapCenterMarker();
            }
        }

        /// <summary>
        /// Writes each persisted preference under its section and key in Program.Velmelix_iniFile.
        /// Any exception is caught and shown in a message, so nothing propagates to the caller,
        /// including the closing handler. Keys written before the failing call keep their new
        /// values.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                fenteno.inifile ini = new fenteno.inifile(Program.Velmelix_iniFile);
                ini.WriteValue("misc", "latestUpdate", latestUpdate.ToString());
                // Bounds are stored only in the Normal state. A maximized or minimized window
                // leaves the previous normal bounds in the file, so a later start can restore a
                // sensible size.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    ini.WriteValue("window", "windowLeft", this.Left.ToString());
                    ini.WriteValue("window", "windowTop", this.Top.ToString());
                    ini.WriteValue("window", "windowWidth", this.Width.ToString());
                    ini.WriteValue("window", "windowHeight", this.Height.ToString());
                }
                // Coordinates go through general.MakeWebStringFromDouble, the same helper used for
                // the marker positions below, so whatever reads them back must parse both the same
                // way.
                ini.WriteValue("map", "lat", general.MakeWebStringFromDouble(MainMapControl.Position.Lat));
                ini.WriteValue("map", "lon", general.MakeWebStringFromDouble(MainMapControl.Position.Lng));
                ini.WriteValue("map", "zoom", MainMapControl.Zoom.ToString());
                ini.WriteValue("map", "markerSize", markerSize.ToString());
                ini.WriteValue("misc", "pictureSize", pictureSize.ToString());
                // These key names differ from the field names: "mapfolder" holds imagesFolder,
                // "picturefolder" holds favouritesFolder and "GPXfolder" holds tracksFolder.
                ini.WriteValue("misc", "mapfolder", imagesFolder);
                ini.WriteValue("misc", "picturefolder", favouritesFolder);
                ini.WriteValue("misc", "GPXfolder", tracksFolder);
                ini.WriteValue("misc", "UseLastImagesFolder", UseLastImagesFolder.ToString());
                ini.WriteValue("misc", "UseLastFavouritesFolder", UseLastFavouritesFolder.ToString());
                ini.WriteValue("misc", "UseLastTracksFolder", UseLastTracksFolder.ToString());
                ini.WriteValue("printing", "pageOrientation", pageOrientation.ToString());
                ini.WriteValue("map", "mapProvider", MapProviderIndex.ToString());
                ini.WriteValue("map", "magnifierZoom", MapMagnifierZoom.ToString());
                ini.WriteValue("map", "quickMap1", quickmap1.ToString());
                ini.WriteValue("map", "quickMap2", quickmap2.ToString());
                ini.WriteValue("map", "quickMap3", quickmap3.ToString());
                ini.WriteValue("map", "quickMap4", quickmap4.ToString());
                ini.WriteValue("printing", "marginL", marginLtxt);
                ini.WriteValue("printing", "marginR", marginRtxt);
                ini.WriteValue("printing", "marginT", marginTtxt);
                ini.WriteValue("printing", "marginB", marginBtxt);
                ini.WriteValue("printing", "marginsSameSize", marginsSameSize.ToString());
                ini.WriteValue("printing", "paperSource", this.paperSource.ToString());
                ini.WriteValue("window", "startMaximized", startMaximized.ToString());
                ini.WriteValue("misc", "showEarthButton", showEarthButton.ToString());
                ini.WriteValue("map", "autoZoomToSelection", autoZoomToSelection.ToString());
                ini.WriteValue("map", "autoZoomToRoute", autoZoomToRoute.ToString());
                ini.WriteValue("misc", "showTips", showTips.ToString());
                ini.WriteValue("misc", "ShowWaypointToolTips", ShowWaypointToolTips.ToString());
                ini.WriteValue("streetview", "StreetviewStartOnTop", StreetviewStartOnTop.ToString());
                ini.WriteValue("streetview", "StreetviewShowFavourites", StreetviewShowFavourites.ToString());
                ini.WriteValue("streetview", "StreetviewMapFollowsCamera", StreetviewMapFollowsCamera.ToString());
                ini.WriteValue("streetview", "StreetviewShowAddress", StreetviewShowAddress.ToString());
                ini.WriteValue("map", "showFavourites", showFavourites.ToString());
                ini.WriteValue("misc", "autoRetrieveElevation", autoRetrieveElevation.ToString());
                ini.WriteValue("misc", "ShowGradients", ShowGradients.ToString());
                ini.WriteValue("misc", "ShowTrackpoints", ShowTrackpoints.ToString());
                // The key is "confirmTrackClose" but the value is confirmCloseIfUnsavedData.
                ini.WriteValue("misc", "confirmTrackClose", confirmCloseIfUnsavedData.ToString());
                ini.WriteValue("routing", "useRoutingMapQuestPed", useRoutingMapQuestPed.ToString());
                ini.WriteValue("routing", "useRoutingMapQuestBic", useRoutingMapQuestBic.ToString());
                ini.WriteValue("routing", "useRoutingMapQuestCar", useRoutingMapQuestCar.ToString());
                ini.WriteValue("routing", "useRoutingMapQuestCarShortest", useRoutingMapQuestCarShortest.ToString());
                ini.WriteValue("routing", "useRoutingGooglePed", useRoutingGooglePed.ToString());
                ini.WriteValue("routing", "useRoutingGoogleBic", useRoutingGoogleBic.ToString());
                ini.WriteValue("routing", "useRoutingGoogleCar", useRoutingGoogleCar.ToString());
                ini.WriteValue("routing", "useRoutingBingPed", useRoutingBingPed.ToString());
                ini.WriteValue("routing", "useRoutingBingCar", useRoutingBingCar.ToString());
                ini.WriteValue("routing", "useRoutingBingCarShortest", useRoutingBingCarShortest.ToString());

                ini.WriteValue("map", "zoomToMouse", zoomToMouse.ToString());

                ini.WriteValue("misc", "lengthUnit", LengthUnit);

                // A marker's position is stored only while that marker is on its overlay.
                // Otherwise both keys are written as empty strings, so a position saved in an
                // earlier session is overwritten rather than left behind. The same pattern repeats
                // for each marker below.
                if (ovlRouteMarkers.Markers.Contains(markRouteA))
                {
                    ini.WriteValue("markers", "markA_Lat", general.MakeWebStringFromDouble(markRouteA.Position.Lat));
                    ini.WriteValue("markers", "markA_Lon", general.MakeWebStringFromDouble(markRouteA.Position.Lng));
                }
                else
                {
                    ini.WriteValue("markers", "markA_Lat", "");
                    ini.WriteValue("markers", "markA_Lon", "");
                }
                if (ovlRouteMarkers.Markers.Contains(markRouteB))
                {
                    ini.WriteValue("markers", "markB_Lat", general.MakeWebStringFromDouble(markRouteB.Position.Lat));
                    ini.WriteValue("markers", "markB_Lon", general.MakeWebStringFromDouble(markRouteB.Position.Lng));
                }
                else
                {
                    ini.WriteValue("markers", "markB_Lat", "");
                    ini.WriteValue("markers", "markB_Lon", "");
                }
                if (ovlMapMarkers.Markers.Contains(markRood))
                {
                    ini.WriteValue("markers", "markRed_Lat", general.MakeWebStringFromDouble(markRood.Position.Lat));
                    ini.WriteValue("markers", "markRed_Lon", general.MakeWebStringFromDouble(markRood.Position.Lng));
                }
                else
                {
                    ini.WriteValue("markers", "markRed_Lat", "");
                    ini.WriteValue("markers", "markRed_Lon", "");
                }
                if (ovlMapMarkers.Markers.Contains(markGeel))
                {
                    ini.WriteValue("markers", "markYellow_Lat", general.MakeWebStringFromDouble(markGeel.Position.Lat));
                    ini.WriteValue("markers", "markYellow_Lon", general.MakeWebStringFromDouble(markGeel.Position.Lng));
                }
                else
                {
                    ini.WriteValue("markers", "markYellow_Lat", "");
                    ini.WriteValue("markers", "markYellow_Lon", "");
                }
                if (ovlMapMarkers.Markers.Contains(markBlauw))
                {
                    ini.WriteValue("markers", "markBlue_Lat", general.MakeWebStringFromDouble(markBlauw.Position.Lat));
                    ini.WriteValue("markers", "markBlue_Lon", general.MakeWebStringFromDouble(markBlauw.Position.Lng));
                }
                else
                {
                    ini.WriteValue("markers", "markBlue_Lat", "");
                    ini.WriteValue("markers", "markBlue_Lon", "");
                }
                if (ovlMapMarkers.Markers.Contains(markGroen))
                {
                    ini.WriteValue("markers", "markGreen_Lat", general.MakeWebStringFromDouble(markGroen.Position.Lat));
                    ini.WriteValue("markers", "markGreen_Lon", general.MakeWebStringFromDouble(markGroen.Position.Lng));
                }
                else
                {
                    ini.WriteValue("markers", "markGreen_Lat", "");
                    ini.WriteValue("markers", "markGreen_Lon", "");
                }
                ini.WriteValue("misc", "runCrossmapzz", crossmapzzRunning.ToString());
                // Panel visibility is read from the live controls, not from settings fields.
                ini.WriteValue("misc", "showSearchPanel", pnlSearch.Visible.ToString());
                ini.WriteValue("misc", "showRoutingPanel", pnlRouting.Visible.ToString());
                ini.WriteValue("misc", "showMarkersPanel", pnlMarkers.Visible.ToString());
                ini.WriteValue("misc", "showTracksPanel", pnlTracks.Visible.ToString());
                ini.WriteValue("misc", "showFavouritesPanel", pnlFavourites.Visible.ToString());
                ini.WriteValue("streetview", "WindowLeft", streetviewWindowLeft.ToString());
                ini.WriteValue("streetview", "WindowTop", streetviewWindowTop.ToString());
                ini.WriteValue("streetview", "WindowWidth", streetviewWindowWidth.ToString());
                ini.WriteValue("streetview", "WindowHeight", streetviewWindowHeight.ToString());
                ini.WriteValue("streetview", "StreetviewShowGrid", StreetviewShowGrid.ToString());
                ini.WriteValue("favourites", "showFavTipCategory", showFavTipCategory.ToString());
                ini.WriteValue("favourites", "showFavTipDescription", showFavTipDescription.ToString());
                ini.WriteValue("favourites", "showFavTipAddress", showFavTipAddress.ToString());
                ini.WriteValue("favourites", "showFavTipElevation", showFavTipElevation.ToString());
                ini.WriteValue("favourites", "showFavTipLink", showFavTipLink.ToString());
                ini.WriteValue("favourites", "showFavTipLocation", showFavTipLocation.ToString());
                ini.WriteValue("favourites", "showInfoLabels", showInfoLabels.ToString());
                // Indexing assumes cmbSearch holds at least six items. With fewer, the indexer
                // throws, the catch shows the error, and none of the keys after this point are
                // written.
                ini.WriteValue("map", "searchText1", cmbSearch.Items[0].ToString());
                ini.WriteValue("map", "searchText2", cmbSearch.Items[1].ToString());
                ini.WriteValue("map", "searchText3", cmbSearch.Items[2].ToString());
                ini.WriteValue("map", "searchText4", cmbSearch.Items[3].ToString());
                ini.WriteValue("map", "searchText5", cmbSearch.Items[4].ToString());
                ini.WriteValue("map", "searchText6", cmbSearch.Items[5].ToString());
                ini.WriteValue("misc", "josmFolder", josmInstallFolder);
                ini.WriteValue("map", "defaultMarkerColor", general.makeHtmlFromColor(defaultMarkerColor, false));
                ini.WriteValue("map", "defaultMarkerColor2", general.makeHtmlFromColor(defaultMarkerColor2, false));
                ini.WriteValue("map", "DefaultTrackColor", general.makeHtmlFromColor(DefaultTrackColor, false));
                ini.WriteValue("misc", "ShowTagInfoBox", ShowTagInfoBox.ToString());
                ini.WriteValue("misc", "ShowTagInfoBoxAuto", ShowTagInfoBoxAuto.ToString());
                ini.WriteValue("misc", "ShowOsmCenterOnWays", ShowOsmCenterOnWays.ToString());
                ini.WriteValue("misc", "CheckForUpdate", CheckForUpdate.ToString());
                ini.WriteValue("map", "PolylineStrokeWidth", PolylineStrokeWidth.ToString());
                ini.WriteValue("map", "PolygonStrokeWidth", PolygonStrokeWidth.ToString());
                ini.WriteValue("map", "PolygonFillTransparency", PolygonFillTransparency.ToString());
                ini.WriteValue("misc", "ShowObjectTips", ShowObjectTips.ToString());
                ini.WriteValue("map", "ShowDegreesGrid", ShowDegreesGrid.ToString());

                ini.WriteValue("misc", "ShowHowToTips", ShowHowToTips.ToString());
                ini.WriteValue("misc", "ActivateWindowOnMouseHover", ActivateWindowOnMouseHover.ToString());
                ini.WriteValue("map", "ShowScaleRuler", ShowScaleRuler.ToString());
                ini.WriteValue("misc", "UseCompatibilityMode", UseCompatibilityMode.ToString());
                ini.WriteValue("map", "KeepMapOnTop", KeepMapOnTop.ToString());

                // The key "MapCenterMarkerType" holds MapCenterMarkerStyle. This colour is the
                // only one written with true as the second argument of makeHtmlFromColor.
                ini.WriteValue("map", "MapCenterMarkerType", MapCenterMarkerStyle.ToString());
                ini.WriteValue("map", "MapCenterMarkerSize", MapCenterMarkerSize.ToString());
                ini.WriteValue("map", "MapCenterMarkerLineWidth", MapCenterMarkerLineWidth.ToString());
                ini.WriteValue("map", "MapCenterMarkerColor", general.makeHtmlFromColor(MapCenterMarkerColor, true));

                ini.Flush();
                ini.Close();
                ini = null;
            }
            catch (Exception ee)
            {
                ValteLor.infoBox.Display("Error MF1393: Could no write settings: " + ee.Message);
            }
        }

        /// <summary>
        /// Does nothing unless autoZoomToSelection is on. The pixel fields are refreshed even when
        /// the selection turns out to be empty.
        /// </summary>
        private void zoomToSelection()
        {
            if (!autoZoomToSelection)
            {
                return;
            }
            calculateSelectionPix();
            if (MainMapControl.SelectedArea.IsEmpty)
            {
                return;
            }
            RectLatLng r = new RectLatLng(MainMapControl.SelectedArea.LocationTopLeft, MainMapControl.SelectedArea.Size);
            // Fitting a very small selection can choose a zoom above 20, so the result is clamped
            // to 20 afterwards.
            MainMapControl.SetZoomToFitRect(r);
            if (MainMapControl.Zoom > 20)
            {
                MainMapControl.Zoom = 20;
            }
        }

        /// <summary>
        /// Stores the selection, or the whole map control when nothing is selected, as a screen
        /// rectangle in the four sel*Pix fields. The two branches add different fixed offsets to
        /// the form position.
        /// </summary>
        private void calculateSelectionPix()
        {
            RectLatLng r = MainMapControl.SelectedArea;
            if (r.IsEmpty)
            {
                selLeftPix = 8 + this.Left + MainMapControl.Left;
                selTopPix = 54 + this.Top + MainMapControl.Top;
                selWidthPix = MainMapControl.Width;
                selHeightPix = MainMapControl.Height;
                return;
            }
            // Worked example: form at (100,50), map at (0,60), selection corners at local
            // (200,150) and (500,350). That gives left = 100+11+0+200 = 311, top = 50+33+60+150 =
            // 293, width = 300−4 = 296 and height = 200−4 = 196.
            int form_posX = this.Location.X;
            int form_posY = this.Location.Y;
            int form_borderW = 11;
            int form_borderHeader = 33;
            int map_posX = MainMapControl.Left;
            int map_posY = MainMapControl.Top;
            r = MainMapControl.SelectedArea;
            PointLatLng TopLeft = r.LocationTopLeft;
            r = MainMapControl.SelectedArea;
            PointLatLng BottomRight = r.LocationRightBottom;
            GPoint p1 = MainMapControl.FromLatLngToLocal(TopLeft);
            GPoint p2 = MainMapControl.FromLatLngToLocal(BottomRight);
            int ReflPx = (int)p1.X;
            int ReflPy = (int)p1.Y;
            selLeftPix = form_posX + form_borderW + map_posX + ReflPx;
            selTopPix = form_posY + form_borderHeader + map_posY + ReflPy;
            // FromLatLngToLocal is called again here for the same two corners as p1 and p2; the
            // results are the same.
            selWidthPix = Convert.ToInt32(MainMapControl.FromLatLngToLocal(BottomRight).X - MainMapControl.FromLatLngToLocal(TopLeft).X - 4);
            selHeightPix = Convert.ToInt32(MainMapControl.FromLatLngToLocal(BottomRight).Y - MainMapControl.FromLatLngToLocal(TopLeft).Y - 4);
        }

        /// <summary>
        /// calculateDpi must run after calculateSelectionPix because it divides the freshly
        /// computed selection size. centerTile is the selection's middle, or the map centre when
        /// nothing is selected, and is handed to the save dialog with the image.
        /// </summary>
        private bool writeMap()
        {
            calculateSelectionPix();
            calculateDpi();
            bool success = true;
            Point info;
            Rectangle screenArea;
            PointLatLng centerTile;
            if (MainMapControl.SelectedArea.IsEmpty)
            {
                info = new Point(selLeftPix, selTopPix - 30);
                screenArea = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix + 6);
                centerTile = MainMapControl.Position;
            }
            else
            {
                info = new Point(selLeftPix, selTopPix);
                screenArea = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix);
                centerTile = MainMapControl.SelectedArea.LocationMiddle;
            }
            // The image is the whole control as rendered, with the provider name stamped near its
            // top-right corner.
            Bitmap image = (Bitmap)MainMapControl.ToImage();
            Graphics graph = Graphics.FromImage(image);
            string text = MainMapControl.MapProvider.Name;
            System.Drawing.FontFamily fontFamily = new FontFamily(GenericFontFamilies.SansSerif);
            Font font = new Font(fontFamily, 9, FontStyle.Regular);
            System.Drawing.Size size = TextRenderer.MeasureText(text, font);
            // White at alpha 144 of 255 keeps the map partly visible behind the text.
            Brush brush = new SolidBrush(Color.FromArgb(144, Color.White));
            // The label box sits 10 px in from the right edge and is 4 px wider and taller than
            // the text. For an 800 px image and 120 px text, the box spans x = 670 to 794.
            RectangleF rect = new Rectangle((image.Width - size.Width - 10), 4, size.Width + 4, size.Height + 4);
            graph.FillRectangle(brush, rect);
            graph.DrawString(text, font, Brushes.Black, new PointF(rect.X + 2, rect.Y + 2));
            streetviewSavePicture savepic = new streetviewSavePicture(image, "", centerTile, "www.mapapps.example/velmelix");
            savepic.ShowDialog();
            // success is never changed after its initialisation, so the method returns true
            // whenever it returns normally.
            return success;
        }
        /// <summary>
        /// Chooses the larger of the horizontal and vertical ratios, so the selection fits the
        /// printable area in both directions. It reads selWidthPix and selHeightPix as they stand,
        /// so calculateSelectionPix must have run first.
        /// </summary>
        public void calculateDpi()
        {
            int xdpi;
            int ydpi;
            double pageWidthPix = 1169.291338582677;
            double pageHeightPix = 826.771653543307;
            // Only pageOrientation 2 uses the longer page dimension as width; every other value
            // swaps the two. This reads pageOrientation, not pageOrientationToUse.
            if (pageOrientation == 2)
            {
                int availablePageWidthPix = Convert.ToInt32(pageWidthPix - marginL - marginR);
                // Example with orientation 2, all margins 50 and a 1600×600 selection. The
                // available width is 1069 and the height 727, so xdpi is about 100×1600/1069 ≈ 150
                // and ydpi about 82. The result is 150.
                xdpi = Convert.ToInt32(100 * selWidthPix / availablePageWidthPix);
                // The margins must leave a positive available width and height, or this division
                // has nothing valid to divide by.
                int availablePageHeightPix = Convert.ToInt32(pageHeightPix - marginT - marginB);
                ydpi = Convert.ToInt32(100 * selHeightPix / availablePageHeightPix);
            }
            else
            {
                int availablePageWidthPix = Convert.ToInt32(pageHeightPix - marginL - marginR);
                xdpi = Convert.ToInt32(100 * selWidthPix / availablePageWidthPix);
                int availablePageHeightPix = Convert.ToInt32(pageWidthPix - marginT - marginB);
                ydpi = Convert.ToInt32(100 * selHeightPix / availablePageHeightPix);
            }
            if (xdpi > ydpi)
            {
                dpi = xdpi;
            }
            else
            {
                dpi = ydpi;
            }
        }
        /// <summary>
        /// Propagates a zoom change to the zoom slider, the cached MainMapZoom and MainMapViewArea,
        /// and the crossmapzz slave maps, then refreshes the position display.
        /// </summary>
        private void MainMapControlOnMapZoomChanged()
        {
            zoomControl1.ZoomValue = MainMapControl.Zoom;
            MainMapZoom = MainMapControl.Zoom;
            MainMapViewArea = MainMapControl.ViewArea;
            if (crossmapzzRunning)
            {
                cross4.syncSlaveZooms(MainMapControl.Zoom);
                cross4.mainMapZoom = MainMapControl.Zoom;
            }
            refreshMapPosition();
        }

        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before any unsaved-data prompt. Cancelling the close still leaves
            // the settings written. They are saved before the side-by-side window closes, which
            // clears crossmapzzRunning, so runCrossmapzz keeps whether that window was open.
            saveSettings();
            // Because the crossmapzz window is closed before any prompt, a Cancel answer below
            // leaves the main form open but that window closed.
            if (crossmapzzRunning)
            {
                cross4.saveSettings();
                cross4.Close();
            }
            // The four unsaved-data checks run independently and every applicable prompt is shown.
            // e.Cancel is only ever set to true, so a single Cancel keeps the form open whatever
            // the other answers are.
            if (confirmCloseIfUnsavedData)
            {
                if (ovlWaypoints.Markers.Count > 0)
                {
                    DialogResult result = ValteLor.infoBox.Display("Do you want to save the waypoints?", "Unsaved data", "Yes", "No", "Cancel", 3);
                    if (result == DialogResult.Yes)
                    {
                        SaveWaypointsClick(null, null);
                    }
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                // A track prompt appears only when a work track is selected and both the track
                // list and the track overlay are non-empty. Yes opens the export dialog modally
                // before closing continues.
                if (workTrackIndex >= 0 && TrackList.Count > 0 && ovlTracks.Routes.Count > 0)
                {
                    DialogResult result = ValteLor.infoBox.Display("Do you want to save the current track?", "Unsaved data", "Yes", "No", "Cancel", 3);
                    if (result == DialogResult.Yes)
                    {
                        exportTracks exportform = new exportTracks();
                        exportform.ShowDialog();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                if (HrMain.SegmentCount > 0)
                {
                    DialogResult result = ValteLor.infoBox.Display("Save hybrid route? (to GPX file)", "Save hybrid route", "Yes", "No", "Cancel", 3);
                    if (result == DialogResult.Yes)
                    {
                        SaveHybridRoute shr = new SaveHybridRoute();
                        shr.ShowDialog();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                if (OsmMarkerList.Count > 0)
                {
                    DialogResult result = ValteLor.infoBox.Display("Do you want to save the OSM objects as favourites?", "Unsaved data", "Yes", "No", "Cancel", 3);
                    if (result == DialogResult.Yes)
                    {
                        saveOsmMarkersAsFavourites osmmarkersasFavcontrol = new saveOsmMarkersAsFavourites();
                        osmmarkersasFavcontrol.ShowDialog();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// pageOrientation values below 3 are used as they are. Any higher value means automatic: 2
        /// when the area is wider than tall, otherwise 1.
        /// </summary>
        public void adaptOrientation()
        {
            if (pageOrientation < 3)
            {
                pageOrientationToUse = pageOrientation;
                return;
            }
            calculateSelectionPix();
            if (MainMapControl.SelectedArea.IsEmpty)
            {
                if (MainMapControl.Width > MainMapControl.Height)
                {
                    pageOrientationToUse = 2;
                }
                else
                {
                    pageOrientationToUse = 1;
                }
                return;
            }
            // Ties go to 1. For example, a 400×300 selection gives 2 and a 300×300 selection gives
            // 1.
            if (selWidthPix > selHeightPix)
            {
                pageOrientationToUse = 2;
            }
            else
            {
                pageOrientationToUse = 1;
            }
        }

        /// <summary>
        /// Shows lblInfo at an explicit position and (re)starts tmrInfo with p_timeout
        /// milliseconds. Refresh repaints the label immediately, before the caller continues any
        /// work on the UI thread.
        /// </summary>
        public void showWait(string p_msg, int p_posX, int p_posY, int p_timeout)
        {
            lblInfo.Text = p_msg;
            lblInfo.Left = p_posX;
            lblInfo.Top = p_posY;
            lblInfo.Visible = true;
            lblInfo.Refresh();
            tmrInfo.Interval = p_timeout;
            tmrInfo.Start();
        }

        /// <summary>
        /// An empty message or a zero timeout works as a clear request: it hides the label and
        /// stops tmrInfo.
        /// </summary>
        public void showWait(string p_msg, int p_timeout)
        {
            if (p_msg == string.Empty || p_timeout == 0)
            {
                lblInfo.Visible = false;
                tmrInfo.Stop();
                return;
            }
            lblInfo.Text = p_msg;
            // The label is placed at about the middle of the map, shifted 40 px left.
            lblInfo.Left = (MainMapControl.Right - MainMapControl.Left) / 2 - 40;
            lblInfo.Top = (MainMapControl.Bottom - MainMapControl.Top) / 2;
            lblInfo.Refresh();
            // Blocks the UI thread for 200 ms after the repaint and before the label is made
            // visible.
            Thread.Sleep(200);
            lblInfo.Visible = true;
            tmrInfo.Interval = p_timeout;
            tmrInfo.Start();
        }

        /// <summary>
        /// Drives only tmrWait and never touches lblInfo. A timeout of 0 stops the timer; any other
        /// value restarts it with that interval.
        /// </summary>
        public void showWait(int p_timeout)
        {
            if (p_timeout == 0)
            {
                tmrWait.Stop();
                return;
            }
            tmrWait.Interval = p_timeout;
            tmrWait.Start();
        }

        /// <summary>
        /// Clears the routes on every routing overlay, and in the crossmapzz window when it is
        /// open. It also hides the shortest and fastest buttons and resets their comparison values.
        /// </summary>
        private void clearRoutes()
        {
            if (crossmapzzRunning)
            {
                cross4.clearAllRoutes();
            }
            ovlRouteMapQuest.Routes.Clear();
            ovlRouteMapQuestShortest.Routes.Clear();
            ovlRouteGoogle.Routes.Clear();
            ovlRouteBing.Routes.Clear();
            ovlRouteBingShortest.Routes.Clear();
            btnShortestRoute.Visible = false;
            ShortestDistance = 9999;
            btnFastestRoute.Visible = false;
            FastestTravelTime = 99999;
        }

        /// <summary>
        /// Shows or hides all five route overlays together. Their routes are kept, unlike in
        /// clearRoutes.
        /// </summary>
        private void showRouteOverlays(bool showHide)
        {
            ovlRouteMapQuest.IsVisibile = showHide;
            ovlRouteMapQuestShortest.IsVisibile = showHide;
            ovlRouteGoogle.IsVisibile = showHide;
            ovlRouteBing.IsVisibile = showHide;
            ovlRouteBingShortest.IsVisibile = showHide;
        }

        /// <summary>
        /// Returns null for a route with fewer than two points. Otherwise each point becomes a
        /// TrackPoint whose sequenceNr is its index, with elevation 0 and an empty time. A 3-point
        /// route gives sequence numbers 0, 1 and 2, and the route's Distance is passed to the
        /// Track.
        /// </summary>
        public Track makeTrackFromRoute(string p_name, ValteLor.GeoRoute p_route)
        {
            if (p_route.Points.Count < 2)
            {
                return null;
            }
            List<TrackPoint> listTrackpoint = new List<TrackPoint>();
            int size = p_route.Points.Count;
            for (int i = 0; i < size; i++)
            {
                TrackPoint trackpoint = new TrackPoint();
                trackpoint.Position = p_route.Points[i];
                trackpoint.sequenceNr = i;
                trackpoint.elevation = 0;
                trackpoint.time = "";
                listTrackpoint.Add(trackpoint);
            }
            if (listTrackpoint.Count > 1)
            {
                Track newTrack = new Track(listTrackpoint, p_name, "", p_route.Distance);
                return newTrack;
            }
            return null;
        }

        private void showAltitude(PointLatLng p_pos, int p_X, int p_Y, bool p_silent)
        {
            showAltitude(p_pos.Lat, p_pos.Lng, p_X, p_Y, p_silent);
        }

        /// <summary>
        /// Without a network it returns early, with a message only when not silent. An out-of-range
        /// coordinate is reported even when silent.
        /// </summary>
        private void showAltitude(double p_lat, double p_lon, int p_X, int p_Y, bool p_silent)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                if (!p_silent)
                {
                    showWait("No internet connection", 3000);
                }
                return;
            }
            if (Math.Abs(p_lat) > 180 || Math.Abs(p_lon) > 180)
            {
                ValteLor.infoBox.Display("Invalid location: lat=" + p_lat.ToString() + ", lon=" + p_lon.ToString());
                return;
            }
            // All five arguments travel to the background worker as one Tuple, so the worker can
            // place its result at p_X, p_Y and honour p_silent.
            Tuple<double, double, int, int, bool> param = new Tuple<double, double, int, int, bool>(p_lat, p_lon, p_X, p_Y, p_silent);
            if (!p_silent)
            {
                this.showWait(20000);
            }
            try
            {
                // BackgroundWorker throws InvalidOperationException when a run is already in
                // progress. That case is caught here and reported as busy, unless silent, instead
                // of queuing a second lookup.
                this.bgwAltitude.RunWorkerAsync(param);
            }
            catch
            {
                if (!p_silent)
                {
                    this.showWait("Elevation info system is busy", 2000);
                }
            }
        }
    }
}
