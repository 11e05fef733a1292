/*
 * Plots the elevation profile of a track, or of a list of route points, and fills the summary
 * boxes with start, end, minimum and maximum elevation and total ascent and descent. One point at
 * a time can be highlighted in yellow, with its position, its step from the previous point, and
 * the distance covered and still to go. The track, its index, its total length and the highlighted
 * index are static fields, so every instance of the form shares them. tDistance must be set before
 * fillChart runs, because fillChart draws nothing while it is zero. Clicking the chart or the
 * arrow images calls emphasizePoint and then MainForm.highLightTrackPoint, so the map follows the
 * chart, and closing the form runs cleanup.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;

namespace velmelix
{
    public partial class elevationChart : Form {
	
		/// <summary>
		/// Read only by cleanup: "hybrid" or "track" clears ovlPointsOverTracks, and any other
		/// value clears ovlPointsOverRoutes. The parameterless and route-point constructors keep
		/// the default "track".
		/// </summary>
		private string chartType = "track";
		/// <summary>
		/// Static, so it is shared by all open charts; the Track constructor, setTrack, fillChart
		/// and emphasizePoint overwrite it, and the arrow and chart click handlers read it. The
		/// route-point constructor does not set it.
		/// </summary>
		public static Track eleTrack;
        public Track eTrack;

		/// <summary>
		/// Total length in km: the title formats it with "km", and the non-metric branches pass it
		/// through KmToMiles. A value of zero makes both fillChart overloads return before drawing.
		/// </summary>
		public 	static double tDistance = 0;	// total track length
        /// <summary>
        /// Passed to MainForm.highLightTrackPoint by the arrow handlers; it stays -1 until a Track
        /// is given.
        /// </summary>
        private static int eleTrackIndex = -1;

        private double coveredDistance = 0;
        private double toGoDistance = 0;
        /// <summary>
        /// Index of the series point currently coloured yellow; each constructor and setTrack set
        /// it back to 0.
        /// </summary>
        private static int currentEmphasizedPoint = 0; 

		public elevationChart() {
            InitializeComponent();
            this.Left = MainForm.mainformLeft;
            this.Top = MainForm.mainformTop;
            // With these as the chart's children, their transparent backgrounds show the chart
            // rather than the form. This constructor draws nothing until setTrack is called.
            pxbPointPrevious.Parent = chartElevations;
            pxbPointNext.Parent = chartElevations;
            currentEmphasizedPoint = 0;
        }
// Track ==================================
		public elevationChart(Track p_track, string p_chartType) {
			InitializeComponent();
            this.Left = MainForm.mainformLeft;
            this.Top = MainForm.mainformTop;
            pxbPointPrevious.Parent = chartElevations;
            pxbPointNext.Parent = chartElevations;
			
			// Kept only so that cleanup knows which map overlay to clear.
			chartType = p_chartType;
			eleTrack = p_track;
            eleTrackIndex = p_track.Index;
            tDistance = eleTrack.Length;
            if (tDistance == 0) {	// Maybe the Track was loaded from the database, which does not include the distance?
                // The total length is stored before fillChart runs, because fillChart returns
                // early while tDistance is 0.
                tDistance = geoTools.GetTrackLength(eleTrack, -1);
            }
            currentEmphasizedPoint = 0; 
            this.fillChart(eleTrack);
					
		}
// HybridRoute ==================================
		public elevationChart(List<RoutePoint> p_rPoints) {
			InitializeComponent();
            this.Left = MainForm.mainformLeft;
            this.Top = MainForm.mainformTop;
            pxbPointPrevious.Parent = chartElevations;
            pxbPointNext.Parent = chartElevations;

            // The length comes from MainForm.HrMain, not from the points passed in.
            tDistance = MainForm.HrMain.Length;
            currentEmphasizedPoint = 0; 

            this.fillChart(p_rPoints);
		}

        /// <summary>
        /// Unlike the Track constructor, this always recalculates the length instead of trusting
        /// Track.Length. Refresh repaints the chart at once after its points are replaced.
        /// </summary>
        public void setTrack(Track p_track) {
            eleTrack = p_track;
            eleTrackIndex = eleTrack.Index;
            currentEmphasizedPoint = 0;
            tDistance = geoTools.GetTrackLength(eleTrack, -1);
            this.fillChart(eleTrack);
            this.chartElevations.Refresh();
            this.Invalidate();
        }
        /// <summary>
        /// Leaves tDistance as it was, so the title and axis sizing use the length set earlier.
        /// </summary>
        public void setTrack(List<RoutePoint> p_points) {
            currentEmphasizedPoint = 0;
            this.fillChart(p_points);
            this.chartElevations.Refresh();
            this.Invalidate();
        }

		/// <summary>
		/// Fill the chart with the track activity data;
		/// Elevation for the points in the y  axis
		/// </summary>
		public void fillChart(Track p_track) {
            if (p_track == null) {
                return;
            }

            eleTrack = p_track;

            if (tDistance == 0) {
                return;
            }

            // Only the plotted Y values are scaled by this factor; the text boxes format the raw
            // elevations with the "m" unit.
            double unitFactor;
            if (MainForm.LengthUnit == "metric") {
                unitFactor = 1.0;
            } else {
                unitFactor = 3.28084D; //  meter tot feet
            }


            chartElevations.Titles["titel1"].Text = eleTrack.Name + ":  " + geoTools.formattedLength(tDistance, "km", 1, false) + ", " + eleTrack.TrackPoints.Count.ToString() + " points";
            chartElevations.Series["elev"].Points.Clear();
            chartElevations.ChartAreas[0].AxisX.LabelStyle.Format = "0.0";
            chartElevations.ChartAreas[0].AxisX.Interval = 0;
            if (MainForm.LengthUnit == "metric") {
                chartElevations.ChartAreas[0].AxisY.Title = "Elevation m.";
            } else {
                chartElevations.ChartAreas[0].AxisY.Title = "Elevation ft.";
            }

            // Point 0 is read directly, so the track needs at least one point; an empty
            // TrackPoints list throws ArgumentOutOfRangeException here.
            double maxElevation = eleTrack.TrackPoints[0].elevation;
            double minElevation = eleTrack.TrackPoints[0].elevation;
            int maxElevIndex = 0, minElevIndex = 0;
            double sumAscend = 0, sumDescend = 0;
            // Holds the previous point's elevation. On the first pass point 0 is compared with
            // itself and adds 0 to the descent. Elevations 100, 120, 110 give an ascent of 20 and
            // a descent of 10.
            double done = eleTrack.TrackPoints[0].elevation;

            for (int p = 0; p < eleTrack.TrackPoints.Count; p++) {
                // X starts as the point number and is replaced below by the distance along the
                // track.
                DataPoint eledp = new DataPoint(p, eleTrack.TrackPoints[p].elevation * unitFactor);
                eledp.ToolTip = "Point " + p.ToString() + "\nElevation " + geoTools.formattedLength(eleTrack.TrackPoints[p].elevation, "m", 1, true).ToString();
                chartElevations.Series["elev"].Points.Add(eledp);
                if (MainForm.LengthUnit == "metric") {
                    // The distance to the point divided by the total and multiplied back gives the
                    // distance in km. The non-metric branch scales the same fraction to miles: a
                    // point 3 km into a 10 km track gives 0.3 × 6.21 ≈ 1.86 mi.
                    eledp.XValue = geoTools.GetTrackLength(p_track, p) / tDistance * tDistance;
                    chartElevations.ChartAreas[0].AxisX.Maximum = tDistance;
                } else {
                    eledp.XValue = geoTools.GetTrackLength(p_track, p) / tDistance * general.KmToMiles(tDistance);
                    chartElevations.ChartAreas[0].AxisX.Maximum = general.KmToMiles(tDistance);
                }

                // Strict comparisons, so on a tie the first point with that elevation is kept.
                if (eleTrack.TrackPoints[p].elevation > maxElevation) {
                    maxElevation = eleTrack.TrackPoints[p].elevation;
                    maxElevIndex = p;
                }
                if (eleTrack.TrackPoints[p].elevation < minElevation) {
                    minElevation = eleTrack.TrackPoints[p].elevation;
                    minElevIndex = p;
                }
                if (eleTrack.TrackPoints[p].elevation > done) {
                    sumAscend += eleTrack.TrackPoints[p].elevation - done;
                } else {
                    sumDescend += done - p_track.TrackPoints[p].elevation;
                }
                done = eleTrack.TrackPoints[p].elevation;
            }

            txbStartElevation.Text = geoTools.formattedLength(eleTrack.TrackPoints[0].elevation, "m", 1, true);
            txbEndElevation.Text = geoTools.formattedLength(eleTrack.TrackPoints[eleTrack.TrackPoints.Count - 1].elevation, "m", 1, true);
            txbMinEle.Text = geoTools.formattedLength(minElevation, "m", 1, true);
            txbMaxEle.Text = geoTools.formattedLength(maxElevation, "m", 1, true);

            txbAscends.Text = geoTools.formattedLength(sumAscend, "m", 1, true);
            txbDescends.Text = geoTools.formattedLength(sumDescend, "m", 1, true);
            if (MainForm.LengthUnit == "metric") {
                // MaximumAutoSize is a percentage, so it is capped at 100; a 12.5 km track gives
                // 12.5. Both branches use the same value.
                chartElevations.ChartAreas[0].AxisX.MaximumAutoSize = (float) Math.Min(100, tDistance);
            } else {
                chartElevations.ChartAreas[0].AxisX.MaximumAutoSize = (float) Math.Min(100, tDistance);
            }
		}

        /// <summary>
        /// Fill the chart with the hybrid route activity data;
        /// Elevation for the points in the y  axis
        /// </summary>
        public void fillChart(List<RoutePoint> p_points) {
            if (p_points == null) {
                return;
            }

            // unitFactor stays 1.0 in both unit modes, so the statistics below use raw elevations.
            // Only the plotted Y value on the next DataPoint line converts to feet.
            double unitFactor = 1.0;


            if (tDistance == 0) {
                return;
            }

            if (MainForm.LengthUnit != "metric") {
                unitFactor = 1d;
            }

            chartElevations.Titles["titel1"].Text = "Hybrid route:  " + geoTools.formattedLength(tDistance, "km", 1, false) + ", " + p_points.Count.ToString() + " points";
            chartElevations.Series["elev"].Points.Clear();
            chartElevations.ChartAreas[0].AxisX.LabelStyle.Format = "0.0";
            chartElevations.ChartAreas[0].AxisX.Interval = 0;
            if (MainForm.LengthUnit == "metric") {
                chartElevations.ChartAreas[0].AxisY.Title = "Elevation m.";
            } else {
                chartElevations.ChartAreas[0].AxisY.Title = "Elevation ft.";
            }

            // Like the Track overload, this needs at least one point; an empty list throws here.
            double maxElevation = p_points[0].Elevation * unitFactor;
            double minElevation = p_points[0].Elevation * unitFactor;
            int maxElevIndex = 0, minElevIndex = 0;
            double sumAscend = 0, sumDescend = 0;
            double done = p_points[0].Elevation * unitFactor;
            for (int p = 0; p < p_points.Count; p++) {
                // X is the point number here, so the axis runs to the last point number.
                DataPoint eledp = new DataPoint(p, p_points[p].Elevation * (MainForm.LengthUnit == "metric" ? 1.0 : 3.28084D));
                eledp.ToolTip = "Point " + p.ToString() + "\nElevation " + geoTools.formattedLength(p_points[p].Elevation, "m", 1, true).ToString();
                chartElevations.Series["elev"].Points.Add(eledp);
                // The axis runs from 0 to the last index: 250 points give 0 to 249.
                chartElevations.ChartAreas[0].AxisX.Maximum = p_points.Count - 1;

                if (p_points[p].Elevation * unitFactor > maxElevation) {
                    maxElevation = p_points[p].Elevation * unitFactor;
                    maxElevIndex = p;
                }
                if (p_points[p].Elevation * unitFactor < minElevation) {
                    minElevation = p_points[p].Elevation * unitFactor;
                    minElevIndex = p;
                }
                if (p_points[p].Elevation * unitFactor > done) {
                    sumAscend += p_points[p].Elevation * unitFactor - done;
                } else {
                    sumDescend += done - p_points[p].Elevation * unitFactor;
                }
                done = p_points[p].Elevation * unitFactor;
            }

            txbStartElevation.Text = geoTools.formattedLength(p_points[0].Elevation, "m", 1, true);
            txbEndElevation.Text = geoTools.formattedLength(p_points[p_points.Count - 1].Elevation, "m", 1, true);
            txbMinEle.Text = geoTools.formattedLength(minElevation, "m", 1, true);
            txbMaxEle.Text = geoTools.formattedLength(maxElevation, "m", 1, true);

            txbAscends.Text = geoTools.formattedLength(sumAscend, "m", 1, true);
            txbDescends.Text = geoTools.formattedLength(sumDescend, "m", 1, true);
            if (MainForm.LengthUnit == "metric") {
                chartElevations.ChartAreas[0].AxisX.MaximumAutoSize = (float) Math.Min(100, tDistance);
            } else {
                // 0.62137 converts km to miles before the 100 cap is applied.
                chartElevations.ChartAreas[0].AxisX.MaximumAutoSize = (float) Math.Min(100, tDistance * 0.62137);
            }
        }

        public void emphasizePoint(Track p_track, int p_pointIndex) {
            eleTrack = p_track;

            // A track with no points leaves the chart and the boxes unchanged.
            if (chartElevations  == null || eleTrack.TrackPoints.Count == 0) {
                return;
            }
            
            // Sets the previously highlighted point back to the series colour when a different
            // point is chosen, checking first that the old index is in range.
            if (currentEmphasizedPoint != p_pointIndex) {
                if (currentEmphasizedPoint > -1 && currentEmphasizedPoint < eleTrack.TrackPoints.Count) {
                    chartElevations.Series["elev"].Points[currentEmphasizedPoint].Color = chartElevations.Series["elev"].Color;
                }
            }

            if (p_track != eleTrack) {
                eleTrack = p_track;
                this.fillChart(eleTrack);
            }

            if (currentEmphasizedPoint >= eleTrack.TrackPoints.Count) {
                return;
            }

            // Sets every point back to the series colour so that only the point coloured next is
            // yellow.
            this.resetEmphasizePoints();
  
            chartElevations.Series["elev"].Points[p_pointIndex].Color = Color.Yellow;
            currentEmphasizedPoint = p_pointIndex;
            txbPointNr.Text = p_pointIndex.ToString();
            txbElevation.Text = geoTools.formattedLength(eleTrack.TrackPoints[p_pointIndex].elevation, "m", 1, true);
            txbLat.Text = eleTrack.TrackPoints[p_pointIndex].Position.Lat.ToString();
            txbLon.Text = eleTrack.TrackPoints[p_pointIndex].Position.Lng.ToString();
            // The distance from the start up to this point; the remainder is the distance still to
            // go.
            coveredDistance = geoTools.GetTrackLength(eleTrack, p_pointIndex);
            toGoDistance = tDistance - coveredDistance;
            // The ratio is rounded to two decimals before multiplying, so 3.456 km of 10 km shows
            // 35%.
            txbCovered.Text = geoTools.formattedLength(coveredDistance, "km", 1, false) + " = " + (Math.Round(coveredDistance / tDistance, 2) * 100) + "%";
            txbToGo.Text = geoTools.formattedLength(toGoDistance, "km", 1, false) + " = " + (Math.Round(toGoDistance / tDistance, 2) * 100) + "%"; ;

            // The step is the distance in metres from the previous point; the first point has no
            // previous point and shows "0".
            if (p_pointIndex > 0) {
                double pointDistance = geoTools.geoDistance(eleTrack.TrackPoints[p_pointIndex].Position, eleTrack.TrackPoints[p_pointIndex - 1].Position, "m");
                txbStep.Text = geoTools.formattedLength(pointDistance, "m", 1, false);
            } else {
                txbStep.Text = "0";
            }
        }
        /// <summary>
        /// Sets every point in the "elev" series back to the series colour.
        /// </summary>
        public void resetEmphasizePoints()
        {
            int cnt = chartElevations.Series["elev"].Points.Count;
            for (int p = 0; p < cnt; p++)
            {
                chartElevations.Series["elev"].Points[p].Color = chartElevations.Series["elev"].Color;
            }
        }

        /// <summary>
        /// Runs on every close, whether from the window frame or from the Close button.
        /// </summary>
        void ElevationChartFormClosing(object sender, FormClosingEventArgs e) {
            this.cleanup();
        }

        void PxbPointPreviousMouseClick(object sender, MouseEventArgs e) {
            // Stops at the first point, then moves the chart and the map highlight back together.
            if (currentEmphasizedPoint > 0) {
                currentEmphasizedPoint--;
                emphasizePoint(eleTrack, currentEmphasizedPoint);
                MainForm.highLightTrackPoint(eleTrackIndex, currentEmphasizedPoint);
            }
        }

        void PxbPointNextMouseClick(object sender, MouseEventArgs e) {
            // Stops at the last point of eleTrack.
            if (currentEmphasizedPoint < eleTrack.TrackPoints.Count - 1) {
                currentEmphasizedPoint++;
                emphasizePoint(eleTrack, currentEmphasizedPoint);
                MainForm.highLightTrackPoint(eleTrackIndex, currentEmphasizedPoint);
            }
        }

        void ChartElevationsMouseClick(object sender, MouseEventArgs e) {
            HitTestResult r = chartElevations.HitTest(e.X, e.Y);
            // Only clicks on a data point act. Its PointIndex is also the track point index,
            // because fillChart adds one DataPoint per point in order.
            if (r.ChartElementType == ChartElementType.DataPoint) {
                int pointIdx = r.PointIndex;

                emphasizePoint(eleTrack, pointIdx);
                // Uses eleTrack.Index directly, not the stored eleTrackIndex.
                MainForm.highLightTrackPoint(eleTrack.Index, pointIdx);
            }
        }

        void BtnCloseClick(object sender, EventArgs e) {
            // Close raises FormClosing, so on this path cleanup runs a second time through
            // ElevationChartFormClosing.
            cleanup();
            this.Close();
        }
        private void cleanup() {
            MainForm.removeRouteTrack();
            // This call reads MainForm.elevationChartMode, so the mode is cleared only after it,
            // at the end of cleanup.
            MainForm.removeHighlightedTrackpoint(MainForm.elevationChartMode);
            if (chartType == "hybrid" || chartType == "track") {
                MainForm.ovlPointsOverTracks.Markers.Clear();
            } else {
                MainForm.ovlPointsOverRoutes.Markers.Clear();
            }
            MainForm.elevationChartMode = "";
        }
	}
}
