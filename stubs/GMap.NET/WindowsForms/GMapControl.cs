// Replacement for GMap.NET, written for this project: the map control. Tiles load on background threads;
// overlays draw on top in their order; the mouse pans, zooms, selects and hovers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.ObjectModel;

namespace GMap.NET.WindowsForms
{
    public delegate void SelectionChange(RectLatLng Selection, bool ZoomToFit);
    public delegate void RouteEnter(GMapRoute item);
    public delegate void RouteLeave(GMapRoute item);
    public delegate void PolygonEnter(GMapPolygon item);
    public delegate void PolygonLeave(GMapPolygon item);

    public enum ScaleModes { Integer, Fractional }
    public enum HelperLineOptions { DontShow, ShowAlways, ShowOnModifierKey }
    /// <summary>How the centre of the map is marked (0, the default, is a cross).</summary>
    public enum MapCenterMarkerStyles { Cross, Circle, CrossAndCircle, None }

    public class GMapControl : UserControl
    {
        GMapProvider provider = EmptyProvider.Instance;
        PointLatLng position;
        int zoom = 2, minZoom = 2, maxZoom = 17;
        RectLatLng selectedArea;

        public GMapControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Overlays.Changed = e =>
            {
                if (e.OldItems != null) foreach (GMapOverlay o in e.OldItems) if (o != null && o.Control == this) o.Control = null;
                if (e.NewItems != null) foreach (GMapOverlay o in e.NewItems) if (o != null) o.Control = this;
                Changed();
            };
        }

        #region properties
        public ObservableCollectionThreadSafe<GMapOverlay> Overlays { get; } = new ObservableCollectionThreadSafe<GMapOverlay>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GMapProvider MapProvider
        {
            get => provider;
            set { if (value != null && value != provider) { provider = value; ReloadMap(); } }
        }

        PureProjection Projection => provider.Projection;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointLatLng Position
        {
            get => position;
            set
            {
                if (BoundsOfMap.HasValue && !BoundsOfMap.Value.Contains(value)) return;
                if (value == position) return;
                position = value;
                UpdateLocalPositions();
                Changed();
                OnPositionChanged?.Invoke(position);
            }
        }

        /// <summary>Whole zoom levels only (ScaleModes.Integer): a value is rounded and kept within MinZoom..MaxZoom.</summary>
        public double Zoom
        {
            get => zoom;
            set
            {
                int z = Math.Max(minZoom, Math.Min(maxZoom, (int)Math.Round(value)));
                if (z == zoom) return;
                zoom = z;
                UpdateLocalPositions();
                Changed();
                OnMapZoomChanged?.Invoke();
            }
        }
        public int MinZoom { get => minZoom; set { minZoom = value; if (zoom < value) Zoom = value; } }
        public int MaxZoom { get => maxZoom; set { maxZoom = value; if (zoom > value) Zoom = value; } }

        /// <summary>When set, the centre cannot be moved outside it.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectLatLng? BoundsOfMap { get; set; }

        [Browsable(false)]
        public RectLatLng ViewArea
        {
            get
            {
                PointLatLng tl = FromLocalToLatLng(0, 0), br = FromLocalToLatLng(Width, Height);
                return RectLatLng.FromLTRB(tl.Lng, tl.Lat, br.Lng, br.Lat);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectLatLng SelectedArea { get => selectedArea; set { selectedArea = value; Changed(); } }
        public Color SelectedAreaFillColor { get; set; } = Color.FromArgb(33, Color.RoyalBlue);

        public bool CanDragMap { get; set; } = true;
        public MouseButtons DragButton { get; set; } = MouseButtons.Right;
        /// <summary>When false, an area is selected by dragging with Alt held; when true, without Alt too (where the drag does not pan).</summary>
        public bool DisableAltForSelection { get; set; }
        public bool DisableFocusOnMouseEnter { get; set; }
        /// <summary>When false, the wheel does not zoom while the mouse is over a marker.</summary>
        public bool IgnoreMarkerOnMouseWheel { get; set; }
        public bool MouseWheelZoomEnabled { get; set; } = true;
        public MouseWheelZoomType MouseWheelZoomType { get; set; } = MouseWheelZoomType.MousePositionAndCenter;

        public bool MarkersEnabled { get; set; } = true;
        public bool RoutesEnabled { get; set; } = true;
        public bool PolygonsEnabled { get; set; } = true;

        public Color EmptyTileColor { get; set; } = Color.Navy;
        public string EmptyTileText { get; set; } = "We are sorry, but we don't\nhave imagery at this zoom\nlevel for this region.";
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Pen EmptyTileBorders { get; set; } = new Pen(Brushes.White, 1);
        public bool ShowTileGridLines { get; set; }

        public MapCenterMarkerStyles MapCenterMarkerStyle { get; set; }
        public int MapCenterMarkerSize { get; set; } = 20;
        public int MapCenterMarkerLineWidth { get; set; } = 1;
        public Color MapCenterMarkerColor { get; set; } = Color.Red;

        // Set by the designers; kept but not acted on.
        public float Bearing { get; set; }
        public bool GrayScaleMode { get; set; }
        public bool NegativeMode { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; } = 5;
        public int RetryLoadTile { get; set; }

        /// <summary>While true, changes to the map's content do not repaint it.</summary>
        [Browsable(false)]
        public bool HoldInvalidation { get; set; }
        [Browsable(false)]
        public bool IsMouseOverMarker { get; private set; }
        #endregion

        public event PositionChanged OnPositionChanged;
        public event MapZoomChanged OnMapZoomChanged;
        public event MapDrag OnMapDrag;
        public event SelectionChange OnSelectionChange;
        public event RouteEnter OnRouteEnter;
        public event RouteLeave OnRouteLeave;
        public event PolygonEnter OnPolygonEnter;
        public event PolygonLeave OnPolygonLeave;

        internal void Changed()
        {
            if (HoldInvalidation || IsDisposed) return;
            try
            {
                if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((MethodInvoker)Invalidate); }
                else Invalidate();
            }
            catch (InvalidOperationException) { } // the window went away meanwhile
        }

        #region coordinates
        GPoint CenterPixel => Projection.FromLatLngToPixel(position, zoom);

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            GPoint c = CenterPixel;
            return Projection.FromPixelToLatLng(c.X - Width / 2 + x, c.Y - Height / 2 + y, zoom);
        }

        public GPoint FromLatLngToLocal(PointLatLng p)
        {
            GPoint px = Projection.FromLatLngToPixel(p, zoom), c = CenterPixel;
            return new GPoint(px.X - c.X + Width / 2, px.Y - c.Y + Height / 2);
        }

        Point ToLocal(PointLatLng p)
        {
            GPoint l = FromLatLngToLocal(p);
            return new Point((int)Math.Max(int.MinValue / 2, Math.Min(int.MaxValue / 2, l.X)), (int)Math.Max(int.MinValue / 2, Math.Min(int.MaxValue / 2, l.Y)));
        }

        public void UpdateMarkerLocalPosition(GMapMarker marker) => marker.SetLocal(ToLocal(marker.Position));

        public void UpdateRouteLocalPosition(GMapRoute route) => Fill(route.LocalPoints, route.Points);

        void Fill(List<Point> local, List<PointLatLng> points)
        {
            local.Clear();
            if (points != null) foreach (var p in points.ToArray()) local.Add(ToLocal(p));
        }

        void UpdateLocalPositions() { foreach (var o in Overlays.Snapshot()) UpdateLocalPositions(o); }

        protected override void OnResize(EventArgs e)
        {
            UpdateLocalPositions();
            base.OnResize(e);
        }

        void UpdateLocalPositions(GMapOverlay o)
        {
            foreach (var m in o.Markers.Snapshot()) UpdateMarkerLocalPosition(m);
            foreach (var r in o.Routes.Snapshot()) UpdateRouteLocalPosition(r);
            foreach (var p in o.Polygons.Snapshot()) Fill(p.LocalPoints, p.Points);
        }
        #endregion

        #region zoom to fit
        /// <summary>Centres and zooms on the visible markers of the overlay with this id (or of every zoom-significant overlay when null).</summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            var pts = new List<PointLatLng>();
            foreach (var o in Chosen(overlayId)) foreach (var m in o.Markers.Snapshot()) if (m.IsVisible) pts.Add(m.Position);
            return FitPoints(pts);
        }

        /// <summary>As ZoomAndCenterMarkers, on the points of the visible routes.</summary>
        public bool ZoomAndCenterRoutes(string overlayId)
        {
            var pts = new List<PointLatLng>();
            foreach (var o in Chosen(overlayId)) foreach (var r in o.Routes.Snapshot()) if (r.IsVisible) pts.AddRange(r.Points);
            return FitPoints(pts);
        }

        public bool ZoomAndCenterRoute(MapRoute route) => route != null && FitPoints(route.Points);

        IEnumerable<GMapOverlay> Chosen(string id)
        {
            foreach (var o in Overlays.Snapshot())
                if (o.IsVisibile && (id == null ? o.IsZoomSignificant : o.Id == id)) yield return o;
        }

        bool FitPoints(List<PointLatLng> pts)
        {
            if (pts.Count == 0) return false;
            double l = double.MaxValue, t = double.MinValue, r = double.MinValue, b = double.MaxValue;
            foreach (var p in pts) { l = Math.Min(l, p.Lng); r = Math.Max(r, p.Lng); t = Math.Max(t, p.Lat); b = Math.Min(b, p.Lat); }
            return SetZoomToFitRect(RectLatLng.FromLTRB(l, t, r, b));
        }

        /// <summary>Centres on rect and takes the deepest zoom at which it fits in the control.</summary>
        public bool SetZoomToFitRect(RectLatLng rect)
        {
            int z = maxZoom;
            for (; z > minZoom; z--)
            {
                GPoint a = Projection.FromLatLngToPixel(rect.LocationTopLeft, z), c = Projection.FromLatLngToPixel(rect.LocationRightBottom, z);
                if (c.X - a.X <= Width && c.Y - a.Y <= Height) break;
            }
            GPoint p1 = Projection.FromLatLngToPixel(rect.LocationTopLeft, z), p2 = Projection.FromLatLngToPixel(rect.LocationRightBottom, z);
            Position = Projection.FromPixelToLatLng((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2, z);
            Zoom = z;
            return true;
        }
        #endregion

        #region tiles
        class Tile { public Image Image; public bool Done; }
        readonly Dictionary<(Guid, int, long, long), Tile> tiles = new Dictionary<(Guid, int, long, long), Tile>();
        readonly Stack<(GMapProvider, int, long, long)> wanted = new Stack<(GMapProvider, int, long, long)>();
        int workers;
        const int MaxWorkers = 4, KeepTiles = 600;

        /// <summary>Forgets every tile so that they load again.</summary>
        public void ReloadMap()
        {
            lock (tiles)
            {
                foreach (var t in tiles.Values) t.Image?.Dispose();
                tiles.Clear();
                wanted.Clear();
            }
            Changed();
        }

        /// <summary>The tile of one layer: null while it loads; Done with a null Image when it did not come.</summary>
        Tile GetTile(GMapProvider p, int z, long x, long y)
        {
            lock (tiles)
            {
                if (tiles.TryGetValue((p.Id, z, x, y), out var t)) return t;
                tiles[(p.Id, z, x, y)] = t = new Tile();
                // In CacheOnly mode, this stub marks the tile as done with no image at once, so it
                // is drawn as an empty tile. GMap.NET in that mode reads the tile from its local
                // tile cache instead.
                if (GMaps.Instance.Mode == AccessMode.CacheOnly) { t.Done = true; return t; }
                wanted.Push((p, z, x, y));
                if (workers < MaxWorkers) { workers++; new Thread(Work) { IsBackground = true, Name = "GMap tiles" }.Start(); }
                return null;
            }
        }

        void Work()
        {
            while (true)
            {
                (GMapProvider p, int z, long x, long y) job;
                Tile t;
                lock (tiles)
                {
                    if (wanted.Count == 0) { workers--; return; }
                    job = wanted.Pop();
                    if (job.z != zoom || !tiles.TryGetValue((job.p.Id, job.z, job.x, job.y), out t)) { tiles.Remove((job.p.Id, job.z, job.x, job.y)); continue; }
                }
                Image img = null;
                try { img = job.p.GetTileImage(new GPoint(job.x, job.y), job.z)?.Img; } catch { }
                lock (tiles) { t.Image = img; t.Done = true; }
                Changed();
            }
        }

        void DrawTiles(Graphics g)
        {
            if (provider is EmptyProvider) return;
            int size = Projection.TileSize;
            long n = 1L << zoom;
            GPoint c = CenterPixel;
            long ox = c.X - Width / 2, oy = c.Y - Height / 2;
            GMapProvider[] layers = provider.Overlays ?? new[] { provider };
            var shown = new HashSet<(Guid, int, long, long)>();
            for (long ty = Math.Max(0, oy / size); ty < n && ty * size < oy + Height; ty++)
                for (long tx = Math.Max(0, ox / size); tx < n && tx * size < ox + Width; tx++)
                {
                    var r = new Rectangle((int)(tx * size - ox), (int)(ty * size - oy), size, size);
                    for (int i = 0; i < layers.Length; i++)
                    {
                        Tile t = GetTile(layers[i], zoom, tx, ty);
                        shown.Add((layers[i].Id, zoom, tx, ty));
                        lock (tiles)
                        {
                            // A tile that is still loading leaves the cleared background showing
                            // until its worker calls Changed. GMap.NET can instead fill such a gap
                            // with the matching part of a tile from a lower zoom level, scaled up.
                            if (t?.Image != null) g.DrawImage(t.Image, r);
                            else if (i == 0 && t != null && t.Done) DrawEmptyTile(g, r);
                        }
                    }
                    if (ShowTileGridLines)
                    {
                        g.DrawRectangle(EmptyTileBorders, r);
                        g.DrawString(zoom + "/" + tx + "/" + ty, Font, Brushes.Red, r.X + 4, r.Y + 4);
                    }
                }
            lock (tiles)
            {
                if (tiles.Count <= KeepTiles) return;
                var old = new List<(Guid, int, long, long)>();
                foreach (var kv in tiles) if (kv.Value.Done && !shown.Contains(kv.Key)) old.Add(kv.Key);
                foreach (var k in old) { tiles[k].Image?.Dispose(); tiles.Remove(k); }
            }
        }

        void DrawEmptyTile(Graphics g, Rectangle r)
        {
            using (var b = new SolidBrush(EmptyTileColor)) g.FillRectangle(b, r);
            if (EmptyTileBorders != null) g.DrawRectangle(EmptyTileBorders, r);
            if (!string.IsNullOrEmpty(EmptyTileText))
                using (var f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    g.DrawString(EmptyTileText, Font, Brushes.White, r, f);
        }
        #endregion

        #region drawing
        protected override void OnPaint(PaintEventArgs e) => Render(e);

        void Render(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            DrawTiles(g);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var visible = new List<GMapOverlay>();
            foreach (var o in Overlays.Snapshot()) if (o.IsVisibile) { UpdateLocalPositions(o); visible.Add(o); }
            foreach (var o in visible) o.OnRender(g);
            if (MarkersEnabled)
                foreach (var o in visible)
                    foreach (var m in o.Markers.Snapshot())
                        if (m.IsVisible && m.ToolTip != null && !string.IsNullOrEmpty(m.ToolTipText)
                            && (m.ToolTipMode == MarkerTooltipMode.Always || (m.ToolTipMode == MarkerTooltipMode.OnMouseOver && m.IsMouseOver)))
                            m.ToolTip.OnRender(g);
            g.SmoothingMode = SmoothingMode.None;
            DrawSelection(g);
            DrawCenterMarker(g);
            base.OnPaint(e);
        }

        void DrawSelection(Graphics g)
        {
            if (selectedArea.IsEmpty) return;
            GPoint a = FromLatLngToLocal(selectedArea.LocationTopLeft), b = FromLatLngToLocal(selectedArea.LocationRightBottom);
            var r = Rectangle.FromLTRB((int)Math.Max(-10, a.X), (int)Math.Max(-10, a.Y), (int)Math.Min(Width + 10, b.X), (int)Math.Min(Height + 10, b.Y));
            using (var fill = new SolidBrush(SelectedAreaFillColor)) g.FillRectangle(fill, r);
            using (var pen = new Pen(Color.FromArgb(200, Color.RoyalBlue), 1)) g.DrawRectangle(pen, r);
        }

        void DrawCenterMarker(Graphics g)
        {
            if (MapCenterMarkerStyle == MapCenterMarkerStyles.None || MapCenterMarkerSize <= 0) return;
            int x = Width / 2, y = Height / 2, h = MapCenterMarkerSize / 2;
            using (var pen = new Pen(MapCenterMarkerColor, Math.Max(1, MapCenterMarkerLineWidth)))
            {
                if (MapCenterMarkerStyle != MapCenterMarkerStyles.Circle)
                {
                    g.DrawLine(pen, x - h, y, x + h, y);
                    g.DrawLine(pen, x, y - h, x, y + h);
                }
                if (MapCenterMarkerStyle != MapCenterMarkerStyles.Cross) g.DrawEllipse(pen, x - h, y - h, 2 * h, 2 * h);
            }
        }

        /// <summary>The map as it shows now, with everything drawn on it.</summary>
        public Image ToImage()
        {
            var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var g = Graphics.FromImage(bmp)) Render(new PaintEventArgs(g, new Rectangle(0, 0, bmp.Width, bmp.Height)));
            return bmp;
        }
        #endregion

        #region mouse
        Point dragStart;
        GPoint dragCenter;
        bool dragging, selecting, selectionMoved;
        PointLatLng selectionStart;

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!DisableFocusOnMouseEnter) Focus();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTest(e.Location);
            base.OnMouseDown(e); // first, so that handlers may still change CanDragMap or DisableAltForSelection
            bool alt = (ModifierKeys & Keys.Alt) != 0;
            // A press on a marker neither pans nor selects: the program drags the marker itself.
            if (IsMouseOverMarker) return;
            if (e.Button == DragButton && CanDragMap && !alt)
            {
                dragging = true;
                dragStart = e.Location;
                dragCenter = CenterPixel;
            }
            else if ((e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) && (alt || DisableAltForSelection))
            {
                // A press that is not a drag (e.g. the right button) selects; the old selection
                // stays until the mouse moves, so a plain click can still clear it or open a menu.
                selecting = true;
                selectionMoved = false;
                selectionStart = FromLocalToLatLng(e.X, e.Y);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging)
            {
                int dx = e.X - dragStart.X, dy = e.Y - dragStart.Y;
                if (dx != 0 || dy != 0)
                {
                    Position = Projection.FromPixelToLatLng(dragCenter.X - dx, dragCenter.Y - dy, zoom);
                    OnMapDrag?.Invoke();
                }
            }
            else if (selecting)
            {
                PointLatLng p = FromLocalToLatLng(e.X, e.Y);
                selectionMoved |= p != selectionStart;
                if (selectionMoved) SelectedArea = RectLatLng.FromLTRB(Math.Min(p.Lng, selectionStart.Lng), Math.Max(p.Lat, selectionStart.Lat), Math.Max(p.Lng, selectionStart.Lng), Math.Min(p.Lat, selectionStart.Lat));
            }
            else HitTest(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            if (selecting)
            {
                selecting = false;
                if (selectionMoved) OnSelectionChange?.Invoke(selectedArea, false);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!MouseWheelZoomEnabled || (IsMouseOverMarker && !IgnoreMarkerOnMouseWheel) || e.Delta == 0) return;
            int newZoom = Math.Max(minZoom, Math.Min(maxZoom, zoom + Math.Sign(e.Delta)));
            if (newZoom == zoom) return;
            PointLatLng under = FromLocalToLatLng(e.X, e.Y);
            if (MouseWheelZoomType == MouseWheelZoomType.MousePositionAndCenter) Position = under;
            Zoom = newZoom;
            if (MouseWheelZoomType == MouseWheelZoomType.MousePositionWithoutCenter)
            {
                GPoint p = Projection.FromLatLngToPixel(under, zoom);
                Position = Projection.FromPixelToLatLng(p.X - e.X + Width / 2, p.Y - e.Y + Height / 2, zoom);
            }
        }

        /// <summary>Sets IsMouseOver on the hit-testable items under pt, raising the enter/leave events and repainting on a change.</summary>
        void HitTest(Point pt)
        {
            bool change = false, overMarker = false;
            foreach (var o in Overlays.Snapshot())
            {
                bool on = o.IsVisibile;
                foreach (var m in o.Markers.Snapshot())
                {
                    bool over = on && MarkersEnabled && m.IsVisible && m.IsHitTestVisible && m.LocalArea.Contains(pt);
                    overMarker |= over;
                    if (over != m.IsMouseOver) { m.IsMouseOver = over; change = true; }
                }
                foreach (var r in o.Routes.Snapshot())
                {
                    bool over = on && RoutesEnabled && r.IsVisible && r.IsHitTestVisible && NearLine(pt, r.LocalPoints, (r.Stroke?.Width ?? 1) / 2 + 3);
                    if (over == r.IsMouseOver) continue;
                    r.IsMouseOver = over; change = true;
                    if (over) OnRouteEnter?.Invoke(r); else OnRouteLeave?.Invoke(r);
                }
                foreach (var p in o.Polygons.Snapshot())
                {
                    bool over = on && PolygonsEnabled && p.IsVisible && p.IsHitTestVisible && p.LocalPoints.Count > 2 && Geometry.InPolygon(pt, p.LocalPoints);
                    if (over == p.IsMouseOver) continue;
                    p.IsMouseOver = over; change = true;
                    if (over) OnPolygonEnter?.Invoke(p); else OnPolygonLeave?.Invoke(p);
                }
            }
            IsMouseOverMarker = overMarker;
            if (change) Changed();
        }

        static bool NearLine(Point pt, List<Point> pts, double within)
        {
            for (int i = 1; i < pts.Count; i++)
                if (Geometry.DistanceToSegment(pt, pts[i - 1], pts[i]) <= within) return true;
            return false;
        }
        #endregion
    }
}
