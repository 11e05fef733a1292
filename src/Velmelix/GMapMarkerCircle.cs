/*
 * Draws a map marker as a circle whose radius is held in ground meters, so its size on screen
 * follows zoom and latitude. OnRender converts the radius to pixels on every draw, and the
 * serialization pair stores only Radius and IsFilled.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using System;
using System.Drawing;
using System.Runtime.Serialization;
namespace Velmelix
{
	/// <summary>
	/// Velmelix version of Circle marker,where you can change the radius
	/// </summary>

	[Serializable]
	public class GMapMarkerCircle : GMapMarker, ISerializable
	{
		public int Radius;
		/// <summary>
		/// Stroke and Fill are not serialized, but field initializers run in every constructor,
		/// including the deserialization one, so a restored marker gets these default colors.
		/// </summary>
		[NonSerialized] public Pen Stroke = new Pen(Color.FromArgb(155, Color.MidnightBlue));
		[NonSerialized] public Brush Fill = new SolidBrush(Color.FromArgb(155, Color.AliceBlue));
		public bool IsFilled = true;

		public GMapMarkerCircle(PointLatLng p) : base(p)
		{
			Radius = 100; // meters
			IsHitTestVisible = true;
		}

		public GMapMarkerCircle(PointLatLng p_position, int p_radius) : base(p_position)
		{
			Radius = p_radius;
			IsHitTestVisible = true;
		}

		public override void OnRender(Graphics g)
		{
			// Meters divided by the projection's meters per pixel gives the radius in pixels,
			// truncated and then doubled into a diameter; e.g. 100 m at 2.5 m/px gives 40, so an
			// 80 px box starts 40 px left of and above LocalPosition.
			int actualRadius = (int)(Radius / Overlay.Control.MapProvider.Projection.GetGroundResolution((int)Overlay.Control.Zoom, Position.Lat)) * 2;
			if (IsFilled)
			{
				g.FillEllipse(Fill, new Rectangle(LocalPosition.X - actualRadius / 2, LocalPosition.Y - actualRadius / 2, actualRadius, actualRadius));
			}
			g.DrawEllipse(Stroke, new Rectangle(LocalPosition.X - actualRadius / 2, LocalPosition.Y - actualRadius / 2, actualRadius, actualRadius));
		} // OnRender

		public override void Dispose()
		{
			if (Stroke != null)
			{
				Stroke.Dispose();
				Stroke = null;
			}

			if (Fill != null)
			{
				Fill.Dispose();
				Fill = null;
			}

			base.Dispose();
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// These keys must match the ones read back in the protected constructor below.
			info.AddValue("Radius", Radius);
			info.AddValue("IsFilled", IsFilled);
		} // GetObjectData

		protected GMapMarkerCircle(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			Radius = info.GetInt32("Radius");
			IsFilled = info.GetBoolean("IsFilled");
		}
	} // GmapmarkerCircle

} // namespace
