using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Reads a hybrid route as SaveHybridRoute writes it (GPXwriter.saveHybridRoute) into MainForm.HrMain: each wpt
	/// becomes a waypoint and each rteseg (or trkseg) a route segment, "manual" or "automatic" as its extensions say.
	/// </summary>
	public static class importHybridRoute1
	{
		/// <param name="p_path">The GPX file; "" asks for it</param>
		public static void importGRouteAndWaypoints(string p_path)
		{
			if (p_path == string.Empty)
			{
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Filter = "GPX files|*.gpx";
				ofd.InitialDirectory = MainForm.tracksFolder;
				ofd.Title = "Open hybrid route";
				if (ofd.ShowDialog() != DialogResult.OK || ofd.FileName == string.Empty) return;
				p_path = ofd.FileName;
			}
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(p_path);
			}
			catch (Exception ex)
			{
				infoBox.Display("Cannot read the hybrid route in " + p_path + "\n" + ex.Message);
				return;
			}

			XmlNodeList routeNodes = doc.GetElementsByTagName("rte");
			if (routeNodes.Count == 0) routeNodes = doc.GetElementsByTagName("trk");
			string routeName = routeNodes.Count > 0 ? text((XmlElement)routeNodes[0], "name") : "";
			MainForm.HrMain.Name = routeName;

			foreach (XmlElement wpt in doc.GetElementsByTagName("wpt"))
			{
				WayPoint wp = new WayPoint();
				wp.Position = position(wpt);
				wp.Elevation = general.MakeDoubleFromWebString(text(wpt, "ele"));
				// saveHybridRoute put the route name before each waypoint name
				wp.Name = text(wpt, "name");
				if (routeName != string.Empty && wp.Name.StartsWith(routeName + ": ")) wp.Name = wp.Name.Substring(routeName.Length + 2);
				wp.Description = text(wpt, "desc");
				wp.Address = text(wpt, "address");
				MainForm.HrMain.AddWaypoint(wp);
			}

			double length = 0;
			foreach (string type in new string[] { "rte", "trk" })
			{
				foreach (XmlElement seg in doc.GetElementsByTagName(type + "seg"))
				{
					List<RoutePoint> points = new List<RoutePoint>();
					foreach (XmlElement pt in seg.GetElementsByTagName(type + "pt"))
					{
						RoutePoint rp = new RoutePoint(position(pt), GMarkerGoogleType.none);
						rp.Index = points.Count;
						rp.Elevation = general.MakeDoubleFromWebString(text(pt, "ele"));
						points.Add(rp);
					}
					if (points.Count < 2) continue;
					RouteTypes segmentType = text(seg, "type") == "manual" ? RouteTypes.HRmanualSegment : RouteTypes.HRautomaticSegment;
					RouteSegment segment = new RouteSegment(points, "Route segment", segmentType, text(seg, "routeprovider"));
					MainForm.HrMain.AddRouteSegment(segment);
					length += segment.Distance;
				}
			}
			MainForm.HrMain.Length = length;
		}

		static PointLatLng position(XmlElement p_point)
		{
			return new PointLatLng(general.MakeDoubleFromWebString(p_point.GetAttribute("lat")), general.MakeDoubleFromWebString(p_point.GetAttribute("lon")));
		}

		/// <summary>
		/// Inner text of the first element p_name below p_element, "" when there is none.
		/// </summary>
		static string text(XmlElement p_element, string p_name)
		{
			XmlNodeList nodes = p_element.GetElementsByTagName(p_name);
			return nodes.Count > 0 ? nodes[0].InnerText : "";
		}
	}
}
