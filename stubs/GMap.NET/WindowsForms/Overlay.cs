// Replacement for GMap.NET, written for this project: overlays and what they hold (markers, routes, polygons, tooltips).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using GMap.NET.ObjectModel;

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode { OnMouseOver, Never, Always }

    /// <summary>A layer of markers, routes and polygons on a map; Control is the map it lies on (null until added).</summary>
    public class GMapOverlay
    {
        bool visible = true;

        public GMapOverlay() : this(null) { }

        public GMapOverlay(string id)
        {
            Id = id;
            Markers.Changed = e => Link(e, (GMapMarker m) => m.Overlay, (m, o) => m.Overlay = o);
            Routes.Changed = e => Link(e, (GMapRoute r) => r.Overlay, (r, o) => r.Overlay = o);
            Polygons.Changed = e => Link(e, (GMapPolygon p) => p.Overlay, (p, o) => p.Overlay = o);
        }

        public string Id { get; set; }
        public GMapControl Control { get; internal set; }
        public bool IsVisibile { get => visible; set { visible = value; Control?.Changed(); } }
        /// <summary>Whether ZoomAndCenter* with a null overlay id takes this overlay into account.</summary>
        public bool IsZoomSignificant { get; set; } = true;

        public ObservableCollectionThreadSafe<GMapMarker> Markers { get; } = new ObservableCollectionThreadSafe<GMapMarker>();
        public ObservableCollectionThreadSafe<GMapRoute> Routes { get; } = new ObservableCollectionThreadSafe<GMapRoute>();
        public ObservableCollectionThreadSafe<GMapPolygon> Polygons { get; } = new ObservableCollectionThreadSafe<GMapPolygon>();

        public void Clear()
        {
            Markers.Clear();
            Routes.Clear();
            Polygons.Clear();
        }

        /// <summary>Points added items at this overlay, and removed ones (unless already moved elsewhere) at none.</summary>
        void Link<T>(NotifyCollectionChangedEventArgs e, Func<T, GMapOverlay> get, Action<T, GMapOverlay> set) where T : class
        {
            if (e.OldItems != null) foreach (T item in e.OldItems) if (item != null && get(item) == this) set(item, null);
            if (e.NewItems != null) foreach (T item in e.NewItems) if (item != null) set(item, this);
            Control?.Changed();
        }

        /// <summary>Draws polygons, routes and markers, each kind only when the map has it enabled. Local positions are up to date.</summary>
        public virtual void OnRender(Graphics g)
        {
            if (Control == null) return;
            if (Control.PolygonsEnabled) foreach (var p in Polygons.Snapshot()) if (p.IsVisible) p.OnRender(g);
            if (Control.RoutesEnabled) foreach (var r in Routes.Snapshot()) if (r.IsVisible) r.OnRender(g);
            // Tooltips are not drawn here, unlike GMap.NET, whose overlay draws each visible
            // marker's tooltip after the markers, according to that marker's ToolTipMode.
            if (Control.MarkersEnabled) foreach (var m in Markers.Snapshot()) if (m.IsVisible) m.OnRender(g);
        }
    }

    /// <summary>A point item on the map. LocalPosition is the top-left of its Size box: the point on screen plus Offset.</summary>
    [Serializable]
    public abstract class GMapMarker : ISerializable, IDisposable
    {
        PointLatLng position;
        Point offset;
        bool visible = true;

        protected GMapMarker(PointLatLng pos) { position = pos; }

        public PointLatLng Position { get => position; set { position = value; Moved(); } }
        public Point Offset { get => offset; set { offset = value; Moved(); } }
        public Size Size { get; set; }
        public Point LocalPosition { get; internal set; }
        /// <summary>The point itself on screen; tooltips hang from it.</summary>
        public Point ToolTipPosition { get; internal set; }
        public Rectangle LocalArea => new Rectangle(LocalPosition, Size);

        public object Tag { get; set; }
        [field: NonSerialized] public GMapOverlay Overlay { get; internal set; }
        public bool IsVisible { get => visible; set { visible = value; Overlay?.Control?.Changed(); } }
        public bool IsHitTestVisible { get; set; } = true;
        public bool IsMouseOver { get; internal set; }

        [field: NonSerialized] public GMapToolTip ToolTip { get; set; }
        string toolTipText;
        /// <summary>Setting a text on a marker without a tooltip gives it a plain one.</summary>
        public string ToolTipText { get => toolTipText; set { toolTipText = value; if (ToolTip == null && !string.IsNullOrEmpty(value)) ToolTip = new GMapToolTip(this); } }
        public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;

        void Moved()
        {
            var c = Overlay?.Control;
            if (c != null) { c.UpdateMarkerLocalPosition(this); c.Changed(); }
        }

        internal void SetLocal(Point p) { ToolTipPosition = p; LocalPosition = new Point(p.X + offset.X, p.Y + offset.Y); }

        public virtual void OnRender(Graphics g) { }

        public virtual void Dispose() { ToolTip = null; Tag = null; }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Position", position);
            info.AddValue("Offset", offset);
            info.AddValue("ToolTipMode", (int)ToolTipMode);
            info.AddValue("ToolTipText", ToolTipText);
            info.AddValue("IsVisible", IsVisible);
            info.AddValue("IsHitTestVisible", IsHitTestVisible);
        }

        protected GMapMarker(SerializationInfo info, StreamingContext context)
        {
            position = info.GetStruct("Position", PointLatLng.Empty);
            offset = info.GetStruct("Offset", Point.Empty);
            ToolTipMode = (MarkerTooltipMode)info.GetStruct("ToolTipMode", 0);
            toolTipText = info.GetString("ToolTipText");
            visible = info.GetStruct("IsVisible", true);
            IsHitTestVisible = info.GetStruct("IsHitTestVisible", true);
        }
    }

    /// <summary>A line through Points, drawn with Stroke.</summary>
    [Serializable]
    public class GMapRoute : MapRoute
    {
        public GMapRoute(string name) : base(name) { }
        public GMapRoute(IEnumerable<PointLatLng> points, string name) : base(points, name) { }

        [field: NonSerialized] public Pen Stroke { get; set; } = new Pen(Color.FromArgb(144, Color.MidnightBlue), 5) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round };
        bool visible = true;
        public bool IsVisible { get => visible; set { visible = value; Overlay?.Control?.Changed(); } }
        public bool IsHitTestVisible { get; set; }
        public bool IsMouseOver { get; internal set; }
        [field: NonSerialized] public GMapOverlay Overlay { get; internal set; }
        /// <summary>Points on screen, set by the map before drawing.</summary>
        public List<Point> LocalPoints { get; } = new List<Point>();

        /// <summary>Draws the parts of the line that fall near the drawing area (far-off parts are clipped away).</summary>
        public virtual void OnRender(Graphics g)
        {
            if (Stroke == null || LocalPoints.Count < 2) return;
            RectangleF clip = g.VisibleClipBounds;
            clip.Inflate(Stroke.Width + 10, Stroke.Width + 10);
            var run = new List<PointF>();
            for (int i = 1; i < LocalPoints.Count; i++)
            {
                PointF a = LocalPoints[i - 1], b = LocalPoints[i];
                if (!Geometry.ClipSegment(clip, ref a, ref b)) { Flush(g, run); continue; }
                if (run.Count > 0 && run[run.Count - 1] != a) Flush(g, run);
                if (run.Count == 0) run.Add(a);
                run.Add(b);
            }
            Flush(g, run);
        }

        void Flush(Graphics g, List<PointF> run)
        {
            if (run.Count > 1) g.DrawLines(Stroke, run.ToArray());
            run.Clear();
        }
    }

    /// <summary>A closed area through Points, filled with Fill and outlined with Stroke.</summary>
    [Serializable]
    public class GMapPolygon : MapRoute
    {
        public GMapPolygon(List<PointLatLng> points, string name) : base(points, name) { }

        [field: NonSerialized] public Pen Stroke { get; set; } = new Pen(Color.FromArgb(155, Color.MidnightBlue), 5) { LineJoin = LineJoin.Round };
        [field: NonSerialized] public Brush Fill { get; set; } = new SolidBrush(Color.FromArgb(155, Color.AliceBlue));
        bool visible = true;
        public bool IsVisible { get => visible; set { visible = value; Overlay?.Control?.Changed(); } }
        public bool IsHitTestVisible { get; set; }
        public bool IsMouseOver { get; internal set; }
        [field: NonSerialized] public GMapOverlay Overlay { get; internal set; }
        public List<Point> LocalPoints { get; } = new List<Point>();

        public virtual void OnRender(Graphics g)
        {
            if (LocalPoints.Count < 2) return;
            var pts = LocalPoints.ToArray();
            if (Fill != null && pts.Length > 2) g.FillPolygon(Fill, pts);
            if (Stroke != null) g.DrawPolygon(Stroke, pts);
        }
    }

    /// <summary>A text box beside a marker, showing Marker.ToolTipText; its top-left lies at the marker's point plus Offset.</summary>
    [Serializable]
    public class GMapToolTip : ISerializable
    {
        public GMapToolTip(GMapMarker marker) { Marker = marker; }

        [field: NonSerialized] public GMapMarker Marker { get; set; }
        public Point Offset { get; set; } = new Point(14, -44);
        public Size TextPadding { get; set; } = new Size(10, 10);
        [field: NonSerialized] public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold, GraphicsUnit.Pixel);
        [field: NonSerialized] public Pen Stroke { get; set; } = new Pen(Color.FromArgb(140, Color.MidnightBlue), 2);
        [field: NonSerialized] public Brush Fill { get; set; } = new SolidBrush(Color.FromArgb(222, Color.AliceBlue));
        [field: NonSerialized] public Brush Foreground { get; set; } = new SolidBrush(Color.Navy);
        [field: NonSerialized] public StringFormat Format { get; set; } = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public virtual void OnRender(Graphics g)
        {
            string text = Marker?.ToolTipText;
            if (string.IsNullOrEmpty(text)) return;
            Point anchor = Marker.ToolTipPosition;
            Size s = g.MeasureString(text, Font, 400, Format).ToSize();
            var box = new Rectangle(anchor.X + Offset.X, anchor.Y + Offset.Y, s.Width + TextPadding.Width, s.Height + TextPadding.Height);
            g.DrawLine(Stroke, anchor.X, anchor.Y, box.X, box.Y + box.Height / 2);
            g.FillRectangle(Fill, box);
            g.DrawRectangle(Stroke, box);
            box.Inflate(-TextPadding.Width / 2, -TextPadding.Height / 2);
            g.DrawString(text, Font, Foreground, box, Format);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Offset", Offset);
            info.AddValue("TextPadding", TextPadding);
        }

        protected GMapToolTip(SerializationInfo info, StreamingContext context)
        {
            Offset = info.GetStruct("Offset", Offset);
            TextPadding = info.GetStruct("TextPadding", TextPadding);
        }
    }

    static class Geometry
    {
        /// <summary>Cuts segment a-b to rectangle r (Liang-Barsky); false when nothing of it lies inside.</summary>
        public static bool ClipSegment(RectangleF r, ref PointF a, ref PointF b)
        {
            double t0 = 0, t1 = 1, dx = b.X - a.X, dy = b.Y - a.Y;
            double[] p = { -dx, dx, -dy, dy }, q = { a.X - r.Left, r.Right - a.X, a.Y - r.Top, r.Bottom - a.Y };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0) { if (q[i] < 0) return false; continue; }
                double t = q[i] / p[i];
                if (p[i] < 0) { if (t > t1) return false; if (t > t0) t0 = t; }
                else { if (t < t0) return false; if (t < t1) t1 = t; }
            }
            var a2 = new PointF((float)(a.X + t0 * dx), (float)(a.Y + t0 * dy));
            b = new PointF((float)(a.X + t1 * dx), (float)(a.Y + t1 * dy));
            a = a2;
            return true;
        }

        /// <summary>Distance from p to segment a-b.</summary>
        public static double DistanceToSegment(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        /// <summary>Even-odd test of p against the closed ring pts.</summary>
        public static bool InPolygon(Point p, List<Point> pts)
        {
            bool inside = false;
            for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                if ((pts[i].Y > p.Y) != (pts[j].Y > p.Y) && p.X < (double)(pts[j].X - pts[i].X) * (p.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
                    inside = !inside;
            return inside;
        }
    }
}
