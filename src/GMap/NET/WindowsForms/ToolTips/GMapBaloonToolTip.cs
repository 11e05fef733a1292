/*
 * Draws a marker's tooltip as a rounded speech bubble with a small tail at its lower left, sized
 * to the measured tooltip text plus padding. The corner radius is kept through serialization.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace GMap.NET.WindowsForms.ToolTips
{
    /// <summary>
    /// baloon ToolTip
    /// </summary>
    [Serializable]
    public class GMapBaloonToolTip : GMapToolTip, ISerializable
    {
        public float Radius = 10;

        /// <summary>
        /// This is one Pen for the whole class, and every tooltip built by the public constructor
        /// refers to this same object, so changing its properties changes the outline of all of
        /// them.
        /// </summary>
        public static readonly Pen DefaultStroke;

        static GMapBaloonToolTip()
        {
            DefaultStroke = new Pen(Color.FromArgb(140, Color.Navy));
            DefaultStroke.Width = 3;
            DefaultStroke.LineJoin = LineJoin.Round;
            DefaultStroke.StartCap = LineCap.RoundAnchor;
        }

        public GMapBaloonToolTip(GMapMarker marker)
            : base(marker)
        {
            Stroke = DefaultStroke;
            Fill = Brushes.Yellow;
        }

        public override void OnRender(Graphics g)
        {
            Size s = g.MeasureString(Marker.ToolTipText, Font).ToSize();

            // The box's top is the anchor Y minus the text height, so the text sits above the
            // anchor point, and padding grows the box to the right and downward.
            RectangleF rect = new RectangleF(Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y - s.Height, s.Width + TextPadding.Width, s.Height + TextPadding.Height);
            rect.Offset(Offset.X, Offset.Y);

            using (GraphicsPath rp = new GraphicsPath())
            {
                // The tail runs from 2*Radius along the bottom edge down to a tip Radius below the
                // box, then back up. With Radius 10 and a box at (100, 50) of height 30, it starts
                // at (120, 80) and its tip is at (110, 90).
                rp.AddLine(rect.X + 2 * Radius, rect.Y + rect.Height,
                rect.X + Radius, rect.Y + rect.Height + Radius);

                rp.AddLine(rect.X + Radius, rect.Y + rect.Height + Radius,
                    rect.X + Radius, rect.Y + rect.Height);

                // Each corner is a quarter arc inside a 2*Radius square, traced bottom-left,
                // top-left, top-right, bottom-right. GraphicsPath joins consecutive segments with
                // straight lines, and CloseFigure draws the bottom edge back to the tail's start.
                rp.AddArc(rect.X, rect.Y + rect.Height - Radius * 2, Radius * 2, Radius * 2, 90, 90);
                rp.AddLine(rect.X, rect.Y + rect.Height - Radius * 2, rect.X, rect.Y + Radius);
                rp.AddArc(rect.X, rect.Y, Radius * 2, Radius * 2, 180, 90);
                rp.AddLine(rect.X + Radius, rect.Y, rect.X + rect.Width - Radius * 2, rect.Y);
                rp.AddArc(rect.X + rect.Width - Radius * 2, rect.Y, Radius * 2, Radius * 2, 270, 90);
                rp.AddLine(rect.X + rect.Width, rect.Y + Radius, rect.X + rect.Width, rect.Y + rect.Height - Radius * 2);
                rp.AddArc(rect.X + rect.Width - Radius * 2, rect.Y + rect.Height - Radius * 2, Radius * 2, Radius * 2, 0, 90);
                rp.CloseFigure();

                // The fill goes first so the stroke is not painted over, and the text is drawn
                // last, on top of both, inside the padded box.
                g.FillPath(Fill, rp);
                g.DrawPath(Stroke, rp);
            }

            g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
        }

        #region ISerializable Members

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Radius", Radius);

            base.GetObjectData(info, context);
        }

        protected GMapBaloonToolTip(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The 10f passed here is the same value the field starts with.
            Radius = info.GetStruct<float>("Radius", 10f);
        }

        #endregion
    }
}
