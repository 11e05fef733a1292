/*
 * Handles a mix of MainForm duties. A string-keyed dispatcher forwards track actions to painting,
 * elevation and draw-mode routines. Paint handlers draw a distance scale ruler, a whole-degree
 * latitude/longitude grid and a street view camera wedge over the map control. Small handlers
 * cover routing, local time, feedback and window activation. The paint handlers rebuild everything
 * from the control's current view on each repaint. Street view drawing works through
 * CameraViewPosition and CameraViewDirection: the setters change these fields and invalidate the
 * map, and the paint handler, attached while the mode is on, reads them back.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Device.Location;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace velmelix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Dispatches a named action against the track at workTrackIndex; an action string matching
        /// no case does nothing.
        /// </summary>
        private void trackManage(string p_action)
        {
            switch (p_action)
            {
                case "accentuate":
                    accentuateTrack(workTrackIndex);
                    break;
                case "paintTrack":
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], true, false, true, false, false, true);
                    break;
                case "paintOptimized":
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, true, true);
                    break;
                case "elevationUpdate":
                    elevationUpdate(true);
                    break;
                case "optimizeTrack":
                    optimizeTrack();
                    break;
                case "clearSelectedArea":
                    clearSelectedArea();
                    break;
                case "removeTrackpointsFromMap":
                    removeTrackpointsFromMap(workTrackIndex);
                    break;
                case "startDrawMode":
                    startDrawMode(true);
                    break;
                case "stopDrawMode":
                    stopDrawMode();
                    break;
                // Restores the normal view around the current map position, but only while the map
                // is magnified.
                case "unMagnify":
                    if (mapIsMagnified)
                    {
                        magnifyMapTo(MainMapControl.Position, 1000, false);//unmagnify
                    }
                    break;
                // Repaints the work track with trackpoints shown per the ShowTrackpoints setting,
                // applies the same setting to all tracks, then opens the elevation chart by
                // calling its menu handler with null sender and args.
                case "paintProfileTrack":
                    paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, ShowTrackpoints, false, true);
                    ShowTrackpointsOnTracks(ShowTrackpoints);
                    ShowTrackElevationChartToolStripMenuItemClick(null, null);
                    break;
                // These two cases first sync the menu check mark with the current flag, then apply
                // the flag to the map.
                case "ShowTrackpoints":
                    ShowTrackpointsToolStripMenuItem.Checked = ShowTrackpoints;
                    ShowTrackpointsOnTracks(ShowTrackpoints);
                    break;
                case "ShowGradients":
                    showGradientsToolStripMenuItem.Checked = ShowGradients;
                    showGradientsOnTrack(ShowGradients);
                    break;
            }
        }

        #region Scale and grids
        /// <summary>
        /// Draws a distance ruler near the bottom-left of the map, in km or miles according to
        /// LengthUnit, measured along the horizontal middle line of the view.
        /// </summary>
        public void MapScaleRuler_Paint(object sender, PaintEventArgs e)
        {
            double hor_km;
            GMap.NET.WindowsForms.GMapControl tmp_sender = (GMap.NET.WindowsForms.GMapControl)sender;

            int ruler_px_width = tmp_sender.DisplayRectangle.Width, tmp_len_param = 7, tmp_dot_value = 0;
            GMap.NET.PointLatLng leftMargin = tmp_sender.FromLocalToLatLng(0, (tmp_sender.DisplayRectangle.Height / 2));
            GMap.NET.PointLatLng rightMargin = tmp_sender.FromLocalToLatLng(ruler_px_width, (tmp_sender.DisplayRectangle.Height / 2));
            string custLengthUnit;

            if (LengthUnit == "metric")
            {
                // The geodesic distance between the left and right edges at mid-height gives the
                // length shown across the whole window.
                hor_km = geoTools.geoDistance(leftMargin, rightMargin, "km"); // window length in km
                custLengthUnit = "km.";
            }
            else
            {
                hor_km = geoTools.geoDistance(leftMargin, rightMargin, "mi"); // window length in mi
                custLengthUnit = "mi.";
            }

            // Example: a 1000 px wide view spanning 50 km gives 20 px per km.
            double pix_scale = ruler_px_width / hor_km; // number of pixel per length unit

            int xpos = 20;
            int ypos = tmp_sender.DisplayRectangle.Height - 32;


            System.Drawing.Graphics g = e.Graphics;

            // The pen named blackPen draws white and whitePen draws black; each tick and the
            // baseline get a white line and a black line one pixel apart, so they stay readable on
            // light and dark maps.
            System.Drawing.Pen blackPen = new System.Drawing.Pen(Color.White, 1);
            System.Drawing.Pen whitePen = new System.Drawing.Pen(Color.Black, 1);
            System.Drawing.Brush whitetextPen = new SolidBrush(Color.White);
            System.Drawing.Brush blacktextPen = new SolidBrush(Color.Black);

            int i = 0;
            double len_step = 0.001;
            // The step starts at 0.001 units and grows tenfold until one step spans at least 20
            // px. With 20 px per km: 0.001, 0.01 and 0.1 km give 0, 0 and 2 px, and 1 km gives 20
            // px, so the ticks read 0, 1, 2 and so on.
            int xstep = (int)(pix_scale * len_step);

            while (xstep < 20)
            {
                len_step *= 10;
                xstep = (int)(pix_scale * len_step);
            }

            int pix_halfwindow_width = ruler_px_width / 2;

            // Draws up to seven ticks labelled 0 to 6 steps, stopping early once a tick would lie
            // past half the window width.
            for (i = 0; i < tmp_len_param; i++)
            {
                if (tmp_dot_value > pix_halfwindow_width) break;

                g.DrawLine(blackPen, xpos + tmp_dot_value - 1, ypos, xpos + tmp_dot_value - 1, ypos + 6);
                g.DrawLine(whitePen, xpos + tmp_dot_value, ypos, xpos + tmp_dot_value, ypos + 6);
                double tmp_lbl_value = i * len_step;
                g.DrawString(tmp_lbl_value.ToString(), new Font("ArialNarrow", 8), whitetextPen, (float)(xpos + tmp_dot_value - 8), (float)(ypos + 6));
                g.DrawString(tmp_lbl_value.ToString(), new Font("ArialNarrow", 8), blacktextPen, (float)(xpos + tmp_dot_value - 7), (float)(ypos + 7));
                // After the loop this offset is one step past the last tick drawn, so the baseline
                // and unit label below subtract xstep to end at that tick. With 20 px steps and
                // all seven ticks drawn, the offset is 140 and the line ends at 120.
                tmp_dot_value += xstep;
            }

            g.DrawLine(blackPen, xpos, ypos + 5, xpos + tmp_dot_value - xstep, ypos + 5);
            g.DrawLine(whitePen, xpos, ypos + 6, xpos + tmp_dot_value - xstep, ypos + 6);
            g.DrawString(custLengthUnit, new Font("Arial", 9), whitetextPen, (float)(xpos + tmp_dot_value - xstep + 11), (float)(ypos - 3));
            g.DrawString(custLengthUnit, new Font("Arial", 9), blacktextPen, (float)(xpos + tmp_dot_value - xstep + 12), (float)(ypos - 2));
        }

        /// <summary>
        /// Draws a grid line at each whole degree of latitude and longitude in view, labelled with
        /// its degree value. It runs only at zoom level 6 or higher.
        /// </summary>
        public void DegreesGrid_Paint(object sender, PaintEventArgs e)
        {
            if (MainMapControl.Zoom < 6) return;

            Pen ppen = new Pen(Color.DarkGray, (float)1);
            Brush ptextbrush = new SolidBrush(Color.Black);
            Brush pextbrush = new SolidBrush(Color.LightGray);
            Graphics g = e.Graphics;
            GMapControl shm_sender = (GMapControl)sender;

            int mapWidth = shm_sender.DisplayRectangle.Width, mapHeight = shm_sender.DisplayRectangle.Height;
            // Despite the lng prefix, lngTop and lngbottom hold the latitudes at the top and
            // bottom edges, read along the vertical middle line.
            double lngTop = shm_sender.FromLocalToLatLng((mapWidth / 2), 0).Lat;
            double lngbottom = shm_sender.FromLocalToLatLng((mapWidth / 2), mapHeight).Lat;

            // Ceiling of the bottom latitude and floor of the top latitude bound the whole degrees
            // inside the view. Example: bottom 51.3 and top 52.8 give 52 to 52, so one line is
            // drawn, at 52.
            double vertTopDegress = Math.Ceiling(lngbottom);
            double vertBottomDegress = Math.Floor(lngTop);
            int vertdegress = ((int)vertBottomDegress - (int)vertTopDegress) + 1;

            double lngleft = shm_sender.FromLocalToLatLng(0, mapHeight / 2).Lng;
            double lngright = shm_sender.FromLocalToLatLng(mapWidth, mapHeight / 2).Lng;


            // The same bounding is applied to the longitudes at the left and right edges along the
            // horizontal middle line.
            double horzleftDegress = Math.Ceiling(lngleft);
            double horzRightDegress = Math.Floor(lngright);
            int horzdegress = ((int)horzRightDegress - (int)horzleftDegress) + 1;

            List<Point> _horLinePointList = new List<Point>();
            List<Point> _verLinePointList = new List<Point>();

            if (vertdegress > 0)
            {
                for (int i = (int)vertTopDegress; i <= vertBottomDegress; i++)
                {
                    _horLinePointList.Clear();
                    _horLinePointList.Add(geoTools.getMapPoint(MainMapControl, i, lngleft));
                    _horLinePointList.Add(geoTools.getMapPoint(MainMapControl, i, lngright));


                    // With only two points, DrawCurve draws a straight segment across the view. A
                    // light-gray 20 by 12 box is then filled behind the degree label at its left
                    // end.
                    g.DrawCurve(ppen, _horLinePointList.ToArray());
                    g.FillRectangle(pextbrush, new RectangleF(_horLinePointList[0].X, _horLinePointList[0].Y - 6, 20, 12));
                    g.DrawString((i).ToString(), new Font("Arial", 8), ptextbrush, new Point(_horLinePointList[0].X, _horLinePointList[0].Y - 6));


                }
            }

            if (horzdegress > 0)
            {
                for (int i = (int)horzleftDegress; i <= horzRightDegress; i++)
                {

                    _verLinePointList.Clear();
                    // Each longitude line runs from the bottom latitude to the top latitude. Its
                    // label box is placed through getMapPoint with offset arguments near the top
                    // end.
                    _verLinePointList.Add(geoTools.getMapPoint(MainMapControl, lngbottom, i));
                    _verLinePointList.Add(geoTools.getMapPoint(MainMapControl, lngTop, i, 0, 24));


                    g.DrawCurve(ppen, _verLinePointList.ToArray());
                    Point ntmp = geoTools.getMapPoint(MainMapControl, lngTop, i, -6, 22);
                    g.FillRectangle(pextbrush, ntmp.X, ntmp.Y, 20, 12);
                    g.DrawString((i).ToString(), new Font("Arial", 8), ptextbrush, ntmp);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fits the map to the route marker overlay, but only when both the A and the B markers are
        /// in it.
        /// </summary>
        public void CenterAB()
        {
            if (!ovlRouteMarkers.Markers.Contains(markRouteA) || !ovlRouteMarkers.Markers.Contains(markRouteB))
            {
                return;
            }
            MainMapControl.ZoomAndCenterMarkers(ovlRouteMarkers.Id);
        }

        #region streetview camera ------------------
        /// <summary>
        /// GDI+ pie angles run clockwise from 3 o'clock, while compass 0 is 12 o'clock, so 90 is
        /// subtracted. Half the pie width is subtracted as well, to centre the wedge on the
        /// bearing. Example: bearing 90 with width 30 gives -15, and a 30 degree sweep covers -15
        /// to 15, centred on east. The integer halving makes width 31 also give 15.
        /// </summary>
        public float PieDirection(int p_cameraDirection, int p_pieWidth)
        {
            return (float)((p_cameraDirection - 90) - (p_pieWidth / 2));
        }
        public void StreetviewCameraDirection_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            GPoint startPoint = MainMapControl.FromLatLngToLocal(CameraViewPosition);
            Brush aBrushPie = new SolidBrush(Color.FromArgb(96, Color.BlueViolet));
            Brush aBrushEllipse = new SolidBrush(Color.BlueViolet);
            // The 101 px pie box and 9 px dot are first placed with their corner at the camera
            // point; the offsets below centre them on it.
            Rectangle cameraPie = new Rectangle(new Point((int)startPoint.X, (int)startPoint.Y), new Size(101, 101));
            float pieWidth = 30;
            Rectangle cameraPosDot = new Rectangle(new Point((int)startPoint.X, (int)startPoint.Y), new Size(9, 9));

            cameraPie.Offset(new Point(-50, -50));  // subtract half the width: width = 101, we need halve = 50
            cameraPosDot.Offset(new Point(-4, -4));     // subtract half the width: width = 9,   we need halve = 4


            // Direction pie: start position 3 o'clock = -90 degrees on a compass, sweep angle 30, all in degrees
            g.FillPie(aBrushPie, cameraPie, PieDirection(CameraViewDirection, (int)pieWidth), pieWidth);
            // Exact view position
            g.FillEllipse(aBrushEllipse, cameraPosDot);
            // The instruction text is drawn in white, then in BlueViolet one pixel down and right,
            // giving a shadowed outline.
            g.DrawString(this.instructionTxt, new System.Drawing.Font("Arial", 11f, FontStyle.Regular), new SolidBrush(Color.White), new PointF(6f, 22f));
            g.DrawString(this.instructionTxt, new Font("Arial", 11f, FontStyle.Regular), new SolidBrush(Color.BlueViolet), new PointF(7f, 23f));

            // Redraw step display at screen
            if (lastUsedStreetView != null)
            {
                // Runs on every repaint of the map while this handler is attached.
                lastUsedStreetView.ResetStepAndSwingInfo();
            }
        }

        public void SetCameraDirection()
        {
            // Points the camera from its position toward the clicked point. Convert.ToInt32 rounds
            // the bearing to the nearest whole degree. This overload does not invalidate the map.
            CameraViewDirection = Convert.ToInt32(geoTools.DegreeBearing(CameraViewPosition.Lat, CameraViewPosition.Lng, CameraClickedPoint.Lat, CameraClickedPoint.Lng));
        }
        public void SetCameraDirection(PointLatLng p_position, int p_angle)
        {
            // PointLatLng.Empty keeps the current camera position and changes only the angle.
            // Invalidating triggers a repaint that redraws the wedge.
            if (p_position != PointLatLng.Empty)
            {
                CameraViewPosition = p_position;
            }
            CameraViewDirection = p_angle;
            MainMapControl.Invalidate();
            return;
        }
        /// <summary>
        /// Switching on attaches the camera paint handler and places the camera at the last clicked
        /// position, facing 0 (north). Switching off detaches it. In both cases the map is
        /// invalidated, so the wedge appears or disappears.
        /// </summary>
        public void SetStreetviewModeOnOff(bool p_active)
        {
            StreetviewMode = p_active;
            if (StreetviewMode)
            {
                MainMapControl.Paint += StreetviewCameraDirection_Paint;
                CameraViewPosition = clickPosition;
                SetCameraDirection(CameraViewPosition, 0);
            }
            else
            {
                MainMapControl.Paint -= StreetviewCameraDirection_Paint;
            }

            MainMapControl.Invalidate();
        }

        #endregion


        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
            // Brings the form to the front on hover only when the ActivateWindowOnMouseHover
            // option is set.
            if (!ActivateWindowOnMouseHover) return;

            this.Activate();
        }


        private void MainMapControl_MouseEnter(object sender, EventArgs e)
        {
            // Dirty tracks are refreshed on every entry, before the activation option is checked.
            refreshDirtyTracks();

            if (!ActivateWindowOnMouseHover) return;

            // Also make sure keyboard activation of self is OK
            Activate();
            MainMapControl.Focus();
            // In SendKeys syntax a lone "+" stands for the Shift modifier. It is sent three times
            // to the focused map, with 50 ms and 70 ms pauses that block the UI thread.
            SendKeys.Send("+");
            Thread.Sleep(50);
            SendKeys.Send("+");
            Thread.Sleep(70);
            SendKeys.Send("+");
        }


        /// <summary>
        /// The three routing buttons only forward to the matching route builders for foot, bicycle
        /// and car.
        /// </summary>
        private void BtnRoutingFootClick(object sender, EventArgs e)
        {
            MakeRouteFoot();
        }

        private void BtnRoutingBicycleClick(object sender, EventArgs e)
        {
            MakeRouteBicycle();
        }

        private void BtnRoutingCarClick(object sender, EventArgs e)
        {
            MakeRouteCar();
        }

        private void ShowLocalTime_Click(object sender, EventArgs e)
        {
            // Shows the local time at the last clicked map position in the wait message, with 3500
            // as its display duration argument.
            showWait("Local time: " + geocode.GetLocalTime(clickPosition), 3500);
        }

        private void sendFeedback_Click(object sender, EventArgs e)
        {
            // Without a network connection the handler shows a notice and stops, so no message is
            // composed.
            if (!InternetConnection.NetworkIsAvailable())
            {
                showWait("No internet connection", 3000);
                return;
            }

            // %0A is the percent-encoded line feed, used here to break lines in the message body.
            string feedback = "My remarks, suggestions, issues ... here" + "%0A" + "%0A";
            string exeString = Program.StartupFolder + @"\velmelix.exe";

            System.IO.FileInfo fi = new System.IO.FileInfo(exeString);

            feedback += "%0A========== My configuration ===========";
            // The executable's last write time is reported together with the version string.
            feedback += "%0AProgram version: " + Program.AppVersion + " of " + fi.LastWriteTime.ToShortDateString() + "  " + fi.LastWriteTime.ToShortTimeString();
            feedback += "%0AWindows version: " + ValteLor.SysTool.GetWindowsVersion() + " " + ValteLor.SysTool.Get32or64bit() + ", release " + ValteLor.SysTool.GetWindowsBuildNr();
            feedback += "%0ARegional settings: " + CultureInfo.InstalledUICulture.ThreeLetterWindowsLanguageName + " / " + CultureInfo.CurrentUICulture.Name + "  DS=" + decimalSeparator + "  Units: " + general.InitialCap(LengthUnit);

            SendEmail.SendMessage("feedback@mapsdeveloper.example", "Feedback for Velmelix", feedback);
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ValteLor.infoBox.Display("If you like this app, you could try another\nproduct of the same developer:\nSee www.mapsdeveloper.example/software", "More...");
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose and only if it
        /// exists, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
