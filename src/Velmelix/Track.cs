using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using ValteLor;

namespace velmelix {
	public class Track : GeoRoute {

		/// <summary>
		/// Track length in kilometers
		/// </summary>
		public double Length { get; set; }

		/// <summary>
		/// List of trackpoints as TrackPoint
		/// </summary>
		public List<TrackPoint> TrackPoints { get; set; }

		/// <summary>
		/// List of waypoints as WayPoint
		/// </summary>
		public List<WayPoint> WayPoints { get; set; }

		
		/// <summary>
		/// Nr of reference name
		/// </summary>
		public int RefNr { get; set; }

		/// <summary>
		/// Set routegrade 0 to 5 (for mountain trails) or 0-6 (for forrest trails)
		/// </summary>
		public int Grade { get; set; }

		/// <summary>
		/// Alias of uploader of item
		/// </summary>
		public string UploaderAlias { get; set; }


		/// <summary>
		/// Suitable for hiking 0 = not suitable, 1 = somewhat unsuitable, 2 = ok, 3 = good, 4 = excellent
		/// </summary>
		public int ForHiking { get; set; }

		/// <summary>
		/// Suitable for biking over road 0 = not suitable, 1 = somewhat unsuitable, 2 = ok, 3 = good, 4 = excellent
		/// </summary>
		public int ForBikeRoad { get; set; }
		/// <summary>
		/// Suitable for biking over rough terrain 0 = not suitable, 1 = somewhat unsuitable, 2 = ok, 3 = good, 4 = excellent
		/// </summary>
		public int ForBikeOffRoad { get; set; }

		/// <summary>
		/// Suitable for driving a car 0 = not suitable, 1 = somewhat unsuitable, 2 = ok, 3 = good, 4 = excellent
		/// </summary>
		public int ForCar { get; set; }

		/// <summary>
		/// Suitable for boating 0 = not suitable, 1 = somewhat unsuitable, 2 = ok, 3 = good, 4 = excellent
		/// </summary>
		public int ForBoat { get; set; }

		/// <summary>
		/// Suitable for skiing 0 = not suitable, 1 = somewhat unsuitable, 2 = ok, 3 = good, 4 = excellent
		/// </summary>
		public int ForSki { get; set; }

		/// <summary>
		/// Date of upload
		/// </summary>
		public DateTime UploadDate { get; set; }

		/// <summary>
		/// 1 == Yes, 0 == No
		/// </summary>
		public int CircularTrack { get; set; }

		/// <summary>
		/// Each position becomes a new TrackPoint that carries only its Position.
		/// </summary>
		public Track(List<PointLatLng> p_points, string p_name) : base(p_points, p_name) {
			TrackPoints = pointLatLonList(p_points);
			WayPoints = new List<WayPoint>();
			IsHitTestVisible = true;
			RouteType = RouteTypes.Track;
		}

		/// <summary>
		/// The base route receives the positions taken from p_points, so Points and TrackPoints
		/// start with equal counts; TrackPoints keeps the caller's list itself, not a copy.
		/// </summary>
		public Track(List<TrackPoint> p_points, string p_name) : base(PointLatLonList(p_points), p_name) {
			TrackPoints = p_points;
			WayPoints = new List<WayPoint>();
			IsHitTestVisible = true;
			RouteType = RouteTypes.Track;
		}

		public Track(List<TrackPoint> p_points, string p_name, string p_description) : base(PointLatLonList(p_points), p_name) {
			TrackPoints = p_points;
			Description = p_description;
			WayPoints = new List<WayPoint>();
			IsHitTestVisible = true;
			RouteType = RouteTypes.Track;
		}

		public Track(List<TrackPoint> p_points, string p_name, string p_description, double p_length) : base(PointLatLonList(p_points), p_name) {
			TrackPoints = p_points;
			Description = p_description;
			Length = p_length;
			WayPoints = new List<WayPoint>();
			IsHitTestVisible = true;
			RouteType = RouteTypes.Track;
		}

		/// <summary>
		/// Copies every property set here plus the base-route fields UniqueId, Stroke, Index, Tag
		/// and IsHitTestVisible; a field added later must be added here too or the copy will
		/// silently drop it.
		/// </summary>
		public Track TrackClone() {
			// Starts from an empty point list so the loop below can fill TrackPoints and the base
			// Points together, keeping both lists the same length and order.
			Track l_track = new Track(new List<PointLatLng>(), Name);
			l_track.UniqueId = UniqueId;
			l_track.Stroke = Stroke;
			l_track.Length = Length;
			l_track.Description = Description;
			l_track.RefNr = RefNr;
			l_track.Index = Index;
			l_track.Grade = Grade;
			l_track.UploaderAlias = UploaderAlias;
			l_track.UploadDate = UploadDate;
			l_track.ForHiking = ForHiking;
			l_track.ForBikeRoad = ForBikeRoad;
			l_track.ForBikeOffRoad = ForBikeOffRoad;
			l_track.ForCar = ForCar;
			l_track.ForBoat = ForBoat;
			l_track.ForSki = ForSki;
			l_track.CircularTrack = CircularTrack;
			l_track.IsHitTestVisible = IsHitTestVisible;
			l_track.Tag = Tag;
			l_track.TrackPoints = new List<TrackPoint>();
			l_track.TrackPoints.Clear();
			// Each TrackPoint is cloned, so editing the copy's points leaves this track's points
			// unchanged.
			foreach (TrackPoint lp_item in TrackPoints) {
				l_track.TrackPoints.Add(lp_item.TrackpointClone());
				l_track.Points.Add(lp_item.Position);
			}
			l_track.WayPoints = new List<WayPoint>();
			// WayPoints is public and settable, so it may be null here; the copy always gets a
			// non-null list.
			if (WayPoints != null) {
				foreach (WayPoint lp_item in WayPoints) {
					l_track.WayPoints.Add(lp_item.WaypointClone());
				}
			}
			return l_track;
		}

		/// <summary>
		/// Returns a new list; an empty source gives an empty list, and a null source throws.
		/// </summary>
		public static List<PointLatLng> PointLatLonList(List<TrackPoint> p_sourceList) {
			List<PointLatLng> l_returnValue = new List<PointLatLng>();
			if (p_sourceList.Count == 0) {
				return l_returnValue;
			}
			foreach(TrackPoint lp_trackPoint in p_sourceList) {
				l_returnValue.Add(lp_trackPoint.Position);
			}
			return l_returnValue;
		}

		private static List<TrackPoint> pointLatLonList(List<PointLatLng> p_sourceList) {
			List<TrackPoint> l_returnValue = new List<TrackPoint>();
			if (p_sourceList.Count == 0) {
				return l_returnValue;
			}
			foreach(PointLatLng lp_pointLatLon in p_sourceList) {
				TrackPoint lp_trackPoint = new TrackPoint();
				lp_trackPoint.Position = lp_pointLatLon;
				l_returnValue.Add(lp_trackPoint);
			}
			return l_returnValue;
		}

		/// <summary>
		/// TrackPoints and Points are parallel lists, one entry per point at the same index, so
		/// every addition must go to both.
		/// </summary>
		public void AddTrackpoint(TrackPoint p_trackpoint) {
			TrackPoints.Add(p_trackpoint);
			Points.Add(p_trackpoint.Position);
		}

		/// <summary>
		/// Each list is checked on its own, so an index past the end of one list is skipped for
		/// that list only, and a negative index throws.
		/// </summary>
		public void SetPointPosition(int p_pointIndex, PointLatLng p_position) {

			if (p_pointIndex < TrackPoints.Count) {
				TrackPoints[p_pointIndex].Position = p_position;
			}

			if (p_pointIndex < Points.Count) {
				Points[p_pointIndex] = p_position;
			}
		}
	}
}
