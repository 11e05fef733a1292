// Replacement for the chart control of System.Windows.Forms.DataVisualization, written for this project because Mono's
// is not implemented (Chart.BeginInit and ChartAreas.Add throw NotImplementedException). Only what the elevation and
// speed charts call of it: titles over one chart area with an X and a Y axis (grid lines, labels, axis titles), line and
// area series with markers and points in their own colour, the point under the mouse (HitTest) and the points' tool tips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Area }
    public enum MarkerStyle { None, Circle }
    public enum ChartElementType { Nothing, DataPoint }

    /// <summary>A part of a chart; a change to it lays the chart out and paints it again.</summary>
    public abstract class ChartElement
    {
        /// <summary>The element this one belongs to (a series for a point, an area for an axis); null for the top ones.</summary>
        internal ChartElement Parent;
        /// <summary>The chart a top element (area, series, title) was added to.</summary>
        internal Chart Chart;

        internal Chart OwnerChart
        {
            get
            {
                ChartElement root = this;
                while (root.Parent != null) root = root.Parent;
                return root.Chart;
            }
        }

        internal void Changed() => OwnerChart?.Changed();
    }

    public abstract class ChartNamedElement : ChartElement
    {
        string name = "";
        public string Name { get => name; set { name = value ?? ""; Changed(); } }
    }

    /// <summary>Elements held by a chart or by another element; adding, removing or replacing one repaints the chart.</summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        readonly Chart chart;
        readonly ChartElement owner;

        internal ChartElementCollection(Chart chart, ChartElement owner)
        {
            this.chart = chart;
            this.owner = owner;
        }

        void Changed()
        {
            if (owner != null) owner.Changed();
            else chart.Changed();
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner;
            item.Chart = chart;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, T item)
        {
            item.Parent = owner;
            item.Chart = chart;
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }
    }

    /// <summary>The chart areas, series or titles of a chart, found by place or by name.</summary>
    public class ChartNamedCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        internal ChartNamedCollection(Chart chart) : base(chart, null) { }

        public T this[string name]
        {
            get
            {
                foreach (T item in this) if (item.Name == name) return item;
                throw new ArgumentException("The chart has no element named '" + name + "'.");
            }
        }
    }

    public class Title : ChartNamedElement
    {
        string text = "";
        ContentAlignment alignment = ContentAlignment.TopCenter;
        Font font;
        Color foreColor = Color.Black;

        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        /// <summary>Only the horizontal part counts: titles stand one under the other above the chart area.</summary>
        public ContentAlignment Alignment { get => alignment; set { alignment = value; Changed(); } }
        /// <summary>The chart's font when not set.</summary>
        public Font Font { get => font; set { font = value; Changed(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed(); } }
    }

    public class LabelStyle : ChartElement
    {
        string format = "";
        /// <summary>The format string for the axis labels, as for double.ToString; empty for the plain number.</summary>
        public string Format { get => format; set { format = value ?? ""; Changed(); } }
    }

    public class Grid : ChartElement
    {
        Color lineColor = Color.Black;
        public Color LineColor { get => lineColor; set { lineColor = value; Changed(); } }
    }

    /// <summary>Kept with its axis, not drawn: the one caller puts it on the secondary Y axis, which is not shown.</summary>
    public class StripLine : ChartElement
    {
        string text = "";
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
    }

    /// <summary>
    /// An axis of a chart area: its range is Minimum to Maximum where set (NaN is automatic: the points' range widened to
    /// whole grid steps), with grid lines and labels every Interval (0 or NaN is automatic: a step of 1, 2 or 5 times a
    /// power of ten, with room for the labels).
    /// </summary>
    public class Axis : ChartElement
    {
        string title = "";
        double minimum = double.NaN, maximum = double.NaN, interval;
        bool isStartedFromZero = true;
        Color lineColor = Color.Black;
        // The scale of the last layout: the values at both ends, their pixels and the grid step.
        double low, high = 1, step = 1;
        float pixelLow, pixelHigh = 1;

        internal Axis(ChartArea area)
        {
            Parent = area;
            LabelStyle = new LabelStyle { Parent = this };
            MajorGrid = new Grid { Parent = this };
            StripLines = new ChartElementCollection<StripLine>(null, this);
        }

        public string Title { get => title; set { title = value ?? ""; Changed(); } }
        public double Minimum { get => minimum; set { minimum = value; Changed(); } }
        public double Maximum { get => maximum; set { maximum = value; Changed(); } }
        public double Interval { get => interval; set { interval = value; Changed(); } }
        /// <summary>Whether an automatic range reaches to zero; when false it spans only the points.</summary>
        public bool IsStartedFromZero { get => isStartedFromZero; set { isStartedFromZero = value; Changed(); } }
        public Color LineColor { get => lineColor; set { lineColor = value; Changed(); } }
        /// <summary>Kept only: the labels here always get the room they need.</summary>
        public float MaximumAutoSize { get; set; } = 75;
        public LabelStyle LabelStyle { get; }
        public Grid MajorGrid { get; }
        public ChartElementCollection<StripLine> StripLines { get; }

        /// <summary>The pixel on the chart of a value on this axis, in the last layout (laid out first if need be).</summary>
        public double ValueToPixelPosition(double value)
        {
            OwnerChart?.EnsureLayout();
            return Pixel(value);
        }

        /// <summary>Sets the range and the grid step for the points' range, on an axis of the given length in pixels.</summary>
        internal void Scale(double dataLow, double dataHigh, float length, float labelSpacing)
        {
            double min = double.IsNaN(minimum) ? dataLow : minimum;
            double max = double.IsNaN(maximum) ? dataHigh : maximum;
            if (isStartedFromZero)
            {
                if (double.IsNaN(minimum) && min > 0) min = 0;
                if (double.IsNaN(maximum) && max < 0) max = 0;
            }
            if (max <= min)
            {
                if (double.IsNaN(maximum)) max = min + 1;
                else min = max - 1;
            }
            step = interval > 0 && (max - min) / interval <= 100 ? interval : NiceStep(max - min, Math.Max(1, (int)(length / labelSpacing)));
            low = double.IsNaN(minimum) ? Math.Floor(min / step) * step : min;
            high = double.IsNaN(maximum) ? Math.Ceiling(max / step) * step : max;
        }

        /// <summary>The smallest step of 1, 2 or 5 times a power of ten that cuts the range in at most count parts.</summary>
        static double NiceStep(double range, int count)
        {
            double rough = range / count;
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            foreach (double factor in new[] { 1.0, 2.0, 5.0 })
            {
                if (factor * power >= rough) return factor * power;
            }
            return 10 * power;
        }

        internal void SetPixels(float pixelLow, float pixelHigh)
        {
            this.pixelLow = pixelLow;
            this.pixelHigh = pixelHigh;
        }

        /// <summary>The values of the grid lines: the multiples of the step within the range.</summary>
        internal IEnumerable<double> Ticks()
        {
            double first = Math.Ceiling(low / step - 1e-9) * step;
            for (int i = 0; first + i * step <= high + step * 1e-9; i++) yield return first + i * step;
        }

        internal string Label(double value)
        {
            value = Math.Round(value, 10);
            return LabelStyle.Format == "" ? value.ToString(CultureInfo.CurrentCulture) : value.ToString(LabelStyle.Format, CultureInfo.CurrentCulture);
        }

        internal float Pixel(double value) => (float)(pixelLow + (value - low) / (high - low) * (pixelHigh - pixelLow));

        /// <summary>The pixel of zero, or of the end of the range nearest to it: where an area is filled from.</summary>
        internal float BasePixel => Pixel(Math.Max(low, Math.Min(high, 0)));
    }

    /// <summary>
    /// The plot area with its axes. The secondary axes (X2, Y2) are kept but not drawn: no series is put on them, and
    /// a chart shows them only then.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisX2 = new Axis(this);
            AxisY2 = new Axis(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
    }

    public class DataPoint : ChartElement
    {
        double xValue;
        Color color = Color.Empty;

        public DataPoint(double xValue, double yValue)
        {
            this.xValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get => xValue; set { xValue = value; Changed(); } }
        public double[] YValues { get; }
        /// <summary>Empty, or the series' colour, for a plain point; another colour marks the point out in that colour.</summary>
        public Color Color { get => color; set { color = value; Changed(); } }
        /// <summary>Shown when the mouse is on the point.</summary>
        public string ToolTip { get; set; } = "";
    }

    public class Series : ChartNamedElement
    {
        string chartArea = "";
        SeriesChartType chartType = SeriesChartType.Line;
        Color color = Color.Empty, markerColor = Color.Empty;
        int borderWidth = 1, markerSize = 5;
        MarkerStyle markerStyle = MarkerStyle.None;

        public Series()
        {
            Points = new ChartElementCollection<DataPoint>(null, this);
        }

        /// <summary>The name of the chart area it is drawn in; empty for the first.</summary>
        public string ChartArea { get => chartArea; set { chartArea = value ?? ""; Changed(); } }
        public SeriesChartType ChartType { get => chartType; set { chartType = value; Changed(); } }
        public Color Color { get => color; set { color = value; Changed(); } }
        /// <summary>The width of a line series' line.</summary>
        public int BorderWidth { get => borderWidth; set { borderWidth = value; Changed(); } }
        public Color MarkerColor { get => markerColor; set { markerColor = value; Changed(); } }
        public int MarkerSize { get => markerSize; set { markerSize = value; Changed(); } }
        public MarkerStyle MarkerStyle { get => markerStyle; set { markerStyle = value; Changed(); } }
        public ChartElementCollection<DataPoint> Points { get; }

        /// <summary>The colour it is drawn in: its own, or steel blue when not set.</summary>
        internal Color DrawColor => color.IsEmpty ? Color.SteelBlue : color;
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; } = ChartElementType.Nothing;
        /// <summary>The index of the point in its series; -1 when no point was hit.</summary>
        public int PointIndex { get; internal set; } = -1;
    }

    /// <summary>
    /// The chart: its titles at the top, then the first chart area with the series drawn in it. The layout is made when
    /// painting, or earlier when asked for a hit test or a pixel position, and made again after any change.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        const float Gap = 6, TickLength = 4, HitRadius = 7;
        readonly ToolTip toolTip = new ToolTip();
        DataPoint toolTipPoint;
        RectangleF plot;
        bool laidOut;

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartNamedCollection<ChartArea>(this);
            Series = new ChartNamedCollection<Series>(this);
            Titles = new ChartNamedCollection<Title>(this);
        }

        public ChartNamedCollection<ChartArea> ChartAreas { get; }
        public ChartNamedCollection<Series> Series { get; }
        public ChartNamedCollection<Title> Titles { get; }

        public void BeginInit() { }
        public void EndInit() => Changed();

        internal void Changed()
        {
            laidOut = false;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            laidOut = false;
            base.OnResize(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            laidOut = false;
            base.OnFontChanged(e);
        }

        ChartArea Area => ChartAreas.Count > 0 ? ChartAreas[0] : null;

        IEnumerable<Series> SeriesIn(ChartArea area)
        {
            foreach (Series series in Series)
            {
                if (series.ChartArea == "" || series.ChartArea == area.Name) yield return series;
            }
        }

        /// <summary>Lays the chart out with a measuring surface of its own, when it has not been laid out since the last change.</summary>
        internal void EnsureLayout()
        {
            if (laidOut) return;
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
                MakeLayout(g);
        }

        /// <summary>Places the plot area below the titles and within the axis labels and titles, and scales the axes.</summary>
        void MakeLayout(Graphics g)
        {
            laidOut = true;
            ChartArea area = Area;
            if (area == null) return;
            double xLow = double.MaxValue, xHigh = double.MinValue, yLow = double.MaxValue, yHigh = double.MinValue;
            foreach (Series series in SeriesIn(area))
            {
                foreach (DataPoint point in series.Points)
                {
                    xLow = Math.Min(xLow, point.XValue);
                    xHigh = Math.Max(xHigh, point.XValue);
                    yLow = Math.Min(yLow, point.YValues[0]);
                    yHigh = Math.Max(yHigh, point.YValues[0]);
                }
            }
            if (xLow > xHigh)
            {
                xLow = yLow = 0;
                xHigh = yHigh = 1;
            }
            float fontHeight = Font.GetHeight(g);
            float top = Gap + DrawTitles(g, false);
            float bottom = Height - Gap - fontHeight - TickLength - (area.AxisX.Title == "" ? 0 : fontHeight + Gap);
            area.AxisY.Scale(yLow, yHigh, bottom - top, 2.5f * fontHeight);
            area.AxisY.SetPixels(bottom, top);
            float labelWidth = 0;
            foreach (double value in area.AxisY.Ticks()) labelWidth = Math.Max(labelWidth, g.MeasureString(area.AxisY.Label(value), Font).Width);
            float left = Gap + labelWidth + TickLength + (area.AxisY.Title == "" ? 0 : fontHeight + Gap);
            float right = Math.Max(left + 1, Width - 2 * fontHeight);
            area.AxisX.Scale(xLow, xHigh, right - left, 6 * fontHeight);
            area.AxisX.SetPixels(left, right);
            plot = RectangleF.FromLTRB(left, top, right, Math.Max(top + 1, bottom));
        }

        /// <summary>Draws the titles (or only measures them) one under the other at the top; returns their height.</summary>
        float DrawTitles(Graphics g, bool draw)
        {
            float y = Gap;
            foreach (Title title in Titles)
            {
                if (title.Text == "") continue;
                Font font = title.Font ?? Font;
                SizeF size = g.MeasureString(title.Text, font, Math.Max(1, Width - (int)(2 * Gap)));
                if (draw)
                {
                    var alignment = StringAlignment.Center;
                    if ((title.Alignment & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0) alignment = StringAlignment.Near;
                    if ((title.Alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) alignment = StringAlignment.Far;
                    using (var brush = new SolidBrush(title.ForeColor))
                    using (var format = new StringFormat { Alignment = alignment })
                        g.DrawString(title.Text, font, brush, new RectangleF(Gap, y, Width - 2 * Gap, size.Height), format);
                }
                y += size.Height;
            }
            return y - Gap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (!laidOut) MakeLayout(g);
            DrawTitles(g, true);
            ChartArea area = Area;
            if (area == null) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawGridAndLabels(g, area.AxisX, false);
            DrawGridAndLabels(g, area.AxisY, true);
            foreach (Series series in SeriesIn(area)) DrawSeries(g, series, area);
            g.SmoothingMode = SmoothingMode.None;
            using (var pen = new Pen(area.AxisX.LineColor)) g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            using (var pen = new Pen(area.AxisY.LineColor)) g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
        }

        /// <summary>An axis' grid lines with their ticks and labels, and its title (turned upright for the Y axis).</summary>
        void DrawGridAndLabels(Graphics g, Axis axis, bool vertical)
        {
            float fontHeight = Font.GetHeight(g);
            using (var grid = new Pen(axis.MajorGrid.LineColor))
            using (var tick = new Pen(axis.LineColor))
            using (var brush = new SolidBrush(ForeColor))
            using (var format = new StringFormat { Alignment = vertical ? StringAlignment.Far : StringAlignment.Center, LineAlignment = vertical ? StringAlignment.Center : StringAlignment.Near })
            {
                foreach (double value in axis.Ticks())
                {
                    float pixel = axis.Pixel(value);
                    if (vertical)
                    {
                        g.DrawLine(grid, plot.Left, pixel, plot.Right, pixel);
                        g.DrawLine(tick, plot.Left - TickLength, pixel, plot.Left, pixel);
                        g.DrawString(axis.Label(value), Font, brush, plot.Left - TickLength, pixel, format);
                    }
                    else
                    {
                        g.DrawLine(grid, pixel, plot.Top, pixel, plot.Bottom);
                        g.DrawLine(tick, pixel, plot.Bottom, pixel, plot.Bottom + TickLength);
                        g.DrawString(axis.Label(value), Font, brush, pixel, plot.Bottom + TickLength, format);
                    }
                }
                if (axis.Title == "") return;
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Near;
                if (vertical)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(Gap, plot.Top + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(axis.Title, Font, brush, 0, 0, format);
                    g.Restore(state);
                }
                else
                {
                    g.DrawString(axis.Title, Font, brush, plot.Left + plot.Width / 2, plot.Bottom + TickLength + fontHeight + Gap, format);
                }
            }
        }

        /// <summary>A series as a line or a filled area, then its markers, then its points in a colour of their own.</summary>
        void DrawSeries(Graphics g, Series series, ChartArea area)
        {
            int count = series.Points.Count;
            if (count == 0) return;
            var pixels = new PointF[count];
            for (int i = 0; i < count; i++) pixels[i] = new PointF(area.AxisX.Pixel(series.Points[i].XValue), area.AxisY.Pixel(series.Points[i].YValues[0]));
            float basePixel = area.AxisY.BasePixel;
            g.SetClip(plot);
            if (series.ChartType == SeriesChartType.Area)
            {
                var outline = new PointF[count + 2];
                outline[0] = new PointF(pixels[0].X, basePixel);
                pixels.CopyTo(outline, 1);
                outline[count + 1] = new PointF(pixels[count - 1].X, basePixel);
                using (var brush = new SolidBrush(series.DrawColor)) g.FillPolygon(brush, outline);
            }
            else if (count > 1)
            {
                using (var pen = new Pen(series.DrawColor, series.BorderWidth) { LineJoin = LineJoin.Round }) g.DrawLines(pen, pixels);
            }
            g.ResetClip();
            if (series.MarkerStyle == MarkerStyle.Circle)
            {
                float size = series.MarkerSize;
                using (var brush = new SolidBrush(series.MarkerColor.IsEmpty ? series.DrawColor : series.MarkerColor))
                    foreach (PointF pixel in pixels) g.FillEllipse(brush, pixel.X - size / 2, pixel.Y - size / 2, size, size);
            }
            for (int i = 0; i < count; i++)
            {
                Color color = series.Points[i].Color;
                if (color.IsEmpty || color.ToArgb() == series.DrawColor.ToArgb()) continue;
                // Marked out by a bar down to the base and a ring in its colour.
                float size = Math.Max(9, series.MarkerSize + 6);
                using (var bar = new Pen(color, 3)) g.DrawLine(bar, pixels[i].X, basePixel, pixels[i].X, pixels[i].Y);
                using (var brush = new SolidBrush(color)) g.FillEllipse(brush, pixels[i].X - size / 2, pixels[i].Y - size / 2, size, size);
                g.DrawEllipse(Pens.DimGray, pixels[i].X - size / 2, pixels[i].Y - size / 2, size, size);
            }
        }

        /// <summary>The point nearest to (x, y) within a few pixels, in the last layout; null when there is none.</summary>
        DataPoint PointAt(int x, int y, out int index)
        {
            index = -1;
            ChartArea area = Area;
            if (area == null) return null;
            EnsureLayout();
            DataPoint found = null;
            float nearest = HitRadius * HitRadius;
            foreach (Series series in SeriesIn(area))
            {
                for (int i = 0; i < series.Points.Count; i++)
                {
                    float dx = area.AxisX.Pixel(series.Points[i].XValue) - x, dy = area.AxisY.Pixel(series.Points[i].YValues[0]) - y;
                    if (dx * dx + dy * dy > nearest) continue;
                    nearest = dx * dx + dy * dy;
                    found = series.Points[i];
                    index = i;
                }
            }
            return found;
        }

        /// <summary>What lies at (x, y) on the chart: a data point with its index, or nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            var result = new HitTestResult();
            if (PointAt(x, y, out int index) != null)
            {
                result.ChartElementType = ChartElementType.DataPoint;
                result.PointIndex = index;
            }
            return result;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DataPoint point = PointAt(e.X, e.Y, out int index);
            if (point == toolTipPoint) return;
            toolTipPoint = point;
            if (point == null || string.IsNullOrEmpty(point.ToolTip)) toolTip.Hide(this);
            else toolTip.Show(point.ToolTip, this, e.X + 12, e.Y + 16);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            toolTipPoint = null;
            toolTip.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
