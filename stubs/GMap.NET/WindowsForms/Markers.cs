// Replacement for GMap.NET, written for this project: the stock markers (plain drawn pins, bitmap markers, a cross).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>Pin kinds: a colour, and "small" (a narrow pin) or "dot" (a pin with a dark dot).</summary>
    public enum GMarkerGoogleType { none, blue_small, green_small, red_dot, yellow_dot }

    /// <summary>A pin whose tip stands on Position, or a bitmap whose bottom middle does.</summary>
    [Serializable]
    public class GMarkerGoogle : GMapMarker
    {
        static readonly Dictionary<GMarkerGoogleType, Bitmap> pins = new Dictionary<GMarkerGoogleType, Bitmap>();
        [NonSerialized] public Bitmap Bitmap;
        public readonly GMarkerGoogleType Type;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            Type = type;
            SetBitmap(Pin(type));
        }

        public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p) { SetBitmap(bitmap); }

        protected GMarkerGoogle(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Type = (GMarkerGoogleType)info.GetStruct("Type", 0);
            Bitmap = Pin(Type);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Type", (int)Type);
            base.GetObjectData(info, context);
        }

        void SetBitmap(Bitmap b)
        {
            Bitmap = b;
            if (b == null) return;
            Size = b.Size;
            Offset = new Point(-Size.Width / 2, -Size.Height);
        }

        public override void OnRender(Graphics g)
        {
            if (Bitmap != null) g.DrawImage(Bitmap, LocalPosition.X, LocalPosition.Y, Size.Width, Size.Height);
        }

        /// <summary>
        /// Each pin kind is drawn once here with a GDI+ path and then cached, unlike GMap.NET,
        /// which uses pin pictures that ship with the library. This enum also has only a few of
        /// GMap.NET's marker kinds.
        /// </summary>
        static Bitmap Pin(GMarkerGoogleType type)
        {
            if (type == GMarkerGoogleType.none) return null;
            lock (pins)
            {
                if (pins.TryGetValue(type, out var done)) return done;
                string[] parts = type.ToString().Split('_');
                Color c = Color.FromName(parts[0] == "yellow" ? "gold" : parts[0]);
                bool small = parts[1] == "small";
                int w = small ? 12 : 22, h = small ? 20 : 34;
                var bmp = new Bitmap(w, h);
                using (var g = Graphics.FromImage(bmp))
                using (var path = new GraphicsPath())
                using (var fill = new SolidBrush(c))
                using (var edge = new Pen(ControlPaint.Dark(c), 1))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float r = (w - 2) / 2f;
                    path.AddArc(1, 1, 2 * r, 2 * r, 150, 240);
                    path.AddLine(1 + r + r * 0.87f, 1 + r + r * 0.5f, w / 2f, h - 1);
                    path.CloseFigure();
                    g.FillPath(fill, path);
                    g.DrawPath(edge, path);
                    if (!small) g.FillEllipse(Brushes.Black, 1 + r - r / 3, 1 + r - r / 3, r * 2 / 3, r * 2 / 3);
                }
                return pins[type] = bmp;
            }
        }

        static class ControlPaint
        {
            public static Color Dark(Color c) => Color.FromArgb(c.A, c.R * 3 / 5, c.G * 3 / 5, c.B * 3 / 5);
        }
    }

    /// <summary>A small cross centred on Position.</summary>
    [Serializable]
    public class GMarkerCross : GMapMarker
    {
        [NonSerialized] public Pen Pen = new Pen(Brushes.Red, 1);

        public GMarkerCross(PointLatLng p) : base(p) { IsHitTestVisible = false; }

        public override void OnRender(Graphics g)
        {
            Point p = ToolTipPosition;
            g.DrawLine(Pen, p.X - 5, p.Y, p.X + 5, p.Y);
            g.DrawLine(Pen, p.X, p.Y - 5, p.X, p.Y + 5);
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips { }
