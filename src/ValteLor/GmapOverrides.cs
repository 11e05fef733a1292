/*
 * Fits the map view to the routes drawn on a GMapControl. GetRectOfAllRoutes collects a bounding
 * box over chosen overlays. SetZoomToFitRect centres the map on that box and applies the largest
 * zoom that GetMaxZoomToFitRect finds will still show it.
 */
using System;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace ValteLor
{
	class GmapOverrides
	{

		public static bool ZoomAndCenterRoutes(GMapControl p_mapControl, string overlayId, string p_overlayTemplate)
		{
			var rect = GetRectOfAllRoutes(p_mapControl, overlayId, p_overlayTemplate);
			// Returns false when no route points were found or no zoom fits.
			return rect != null && SetZoomToFitRect(p_mapControl, rect.Value);
		}

		public static RectLatLng? GetRectOfAllRoutes(GMapControl p_mapControl, string overlayId, string p_overlayTemplate)
		{
			RectLatLng? rect = null;
			double left = double.MaxValue;
			double top = double.MinValue;
			double right = double.MinValue;
			double bottom = double.MaxValue;
			foreach (GMapOverlay overlay in p_mapControl.Overlays)
			{
				// With a null overlayId, every overlay whose IsZoomSignificant is true is used.
				// Otherwise only the overlay whose Id equals overlayId and also contains
				// p_overlayTemplate is used.
				if ((overlayId == null && overlay.IsZoomSignificant) || (overlay.Id == overlayId && overlay.Id.Contains(p_overlayTemplate)))
				{
					if (overlay.IsVisibile && overlay.Routes.Count > 0)
					{
						foreach (GMapRoute r in overlay.Routes)
						{
							if (r.IsVisible)
							{
								// Only visible routes in visible overlays that have both From and
								// To set contribute points.
								if (r.From != null)
								{
									if (r.To != null)
									{
										foreach (PointLatLng latLng in r.Points)
										{
											if (latLng.Lng < left)
											{
												left = latLng.Lng;
											}
											if (latLng.Lat > top)
											{
												top = latLng.Lat;
											}
											if (latLng.Lng > right)
											{
												right = latLng.Lng;
											}
											if (latLng.Lat < bottom)
											{
												bottom = latLng.Lat;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// Any bound still at its starting extreme means no point was seen, so null is
			// returned.
			if ((left != double.MaxValue) && (right != double.MinValue) && (top != double.MinValue) && (bottom != double.MaxValue))
			{
				rect = RectLatLng.FromLTRB(left, top, right, bottom);
			}
			return rect;
		}

		public static bool SetZoomToFitRect(GMapControl p_mapControl, RectLatLng rect)
		{
			int maxZoom = GetMaxZoomToFitRect(p_mapControl, rect);
			if (maxZoom > 0)
			{
				// Top is the largest latitude, so the centre lies half the height below it. For
				// example, top 50 with height 2 gives a centre latitude of 49.
				PointLatLng center = new PointLatLng(rect.Lat - (rect.HeightLat / 2), rect.Lng + (rect.WidthLng / 2));
				p_mapControl.Position = center;
				// Clamps the zoom to the control's MaxZoom, and sets Zoom only when it changes.
				if (maxZoom > p_mapControl.MaxZoom)
				{
					maxZoom = p_mapControl.MaxZoom;
				}
				if (p_mapControl.Zoom != maxZoom)
					p_mapControl.Zoom = maxZoom;
				return true;
			}
			return false;
		}

		public static int GetMaxZoomToFitRect(GMapControl p_mapControl, RectLatLng rect)
		{
			int zoom = p_mapControl.MinZoom;
			// A box with zero height or width has no extent to fit, so a fixed middle zoom is
			// used. For example, a MaxZoom of 18 gives zoom 9.
			if (rect.HeightLat == 0 || rect.WidthLng == 0)
			{
				zoom = p_mapControl.MaxZoom / 2;
			}
			else
			{
				// Steps up from MinZoom and keeps the last level whose pixel extent fits within
				// the control with 10 pixels of slack. If even MinZoom does not fit, MinZoom is
				// returned.
				for (int i = zoom; i <= p_mapControl.MaxZoom; i++)
				{
					GPoint p1 = p_mapControl.MapProvider.Projection.FromLatLngToPixel(rect.LocationTopLeft, i);
					GPoint p2 = p_mapControl.MapProvider.Projection.FromLatLngToPixel(rect.LocationRightBottom, i);

					if (((p2.X - p1.X) > (p_mapControl.Width + 10)) || ((p2.Y - p1.Y) > (p_mapControl.Height + 10)))
					{
						break;
					}
					else
					{
						zoom = i;
					}
				}
			}

			return zoom;
		}

	}
}
