/*
 * Turns the members of an OSM relation into tracks and polygons. Members are chained by end points
 * using the same scheme as ConnectLines, except that a chain only takes members with the same role
 * as its first member, and members that are not ways are discarded. The chain being built is the
 * static resultPllList, which makePolyPointsListFromRelationMemberList resets and addIfConnected
 * extends. Chains that exceed a point limit are thinned, and the user is told when that happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;


using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.Projections;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Data.SQLite;


using System.Device.Location;
using ValteLor;


namespace ValteLor
{
	public class GlueRelationMembers
	{
		/// <summary>
		/// Works on a copy of the members, so the relation itself is left unchanged. Both output
		/// lists are cleared first. Track and polygon numbers count up separately, starting at 1.
		/// </summary>
		public static void makeTracksAndPolygonsFromrelationMembers(OsmRelation p_relation, ref List<GeoLine> p_resultTrackList, ref List<GeoSurface> p_resultPolygonList, double p_maxGap)
		{
			List<OsmMember> tempWayList = new List<OsmMember>(p_relation.Members);

			string relationNameID = p_relation.GetName("relation " + p_relation.Id);

			p_resultTrackList.Clear();
			p_resultPolygonList.Clear();

			int trackNo = 1;
			int polyNo = 1;
			List<PointLatLng> pointList;

			while (tempWayList.Count > 0)
			{
				pointList = makePolyPointsListFromRelationMemberList(ref tempWayList, p_maxGap);

				int originalPointsCount = pointList.Count;
				// Thins the chain to the limit in glueRelationWays.maxObjectPointsCount and shows
				// a message giving the old and new point counts.
				if (pointList.Count > glueRelationWays.maxObjectPointsCount)
				{
					pointList = new List<PointLatLng>(velmelix.geoTools.ReducePointList(pointList, glueRelationWays.maxObjectPointsCount));
					infoBox.Display("The number of points in object '" + relationNameID + "' is reduced\nfrom " + originalPointsCount + " to " + pointList.Count + " points for better performance", "Big object corrected");
				}

				if (pointList.Count > 1)
				{
					// Uses gap 0, so only an exact closure makes a polygon. A chain that is only
					// nearly closed becomes a track.
					if (positionsMatch(pointList[0], pointList[pointList.Count - 1], 0))
					{
						p_resultPolygonList.Add(new GeoSurface(pointList, relationNameID  + " polygon " + polyNo, "mapObject"));
						polyNo++;
					}
					else
					{
						p_resultTrackList.Add(new GeoLine(pointList, relationNameID + " track " + trackNo));
						trackNo++;
					}
				}
			}
		}

		private static string currentRole = "";
		public static List<PointLatLng> resultPllList = new List<PointLatLng>();

		/// <summary>
		/// Removes the first member and records its role as currentRole. Members that are joined or
		/// that are not of type "way" are removed from the caller's list. Members with another role
		/// stay in the list for a later call.
		/// </summary>
		public static List<PointLatLng> makePolyPointsListFromRelationMemberList(ref List<OsmMember> p_sourceMemberList, double p_gap)
		{
			List<PointLatLng> nextPllList = new List<PointLatLng>();
			resultPllList = new List<PointLatLng>();

			int memberCount = p_sourceMemberList.Count;

			if (memberCount == 0)
			{
				return resultPllList;
			}

			if (memberCount == 1)
			{
				resultPllList.AddRange(p_sourceMemberList[0].GetPointLatLonList());
				p_sourceMemberList.RemoveAt(0);
				return resultPllList;
			}

			// Limits the tries to n(n-1)/2. Skips and discards also count as tries.
			int maximumTries = (((memberCount - 1) * memberCount) / 2);
			int indexOfAdd = 0;

			bool success = false;
			int nextIndex = 0;

			resultPllList.AddRange(p_sourceMemberList[0].GetPointLatLonList());
			currentRole = p_sourceMemberList[0].Role;
			p_sourceMemberList.RemoveAt(0);

			while (true)
			{
				if (p_sourceMemberList.Count == 0 || indexOfAdd >= maximumTries)
				{
					break;
				}
				success = false;

				if (p_sourceMemberList.Count > 0 && nextIndex < p_sourceMemberList.Count)
				{
					// A member with a different role is skipped and stays in the list for a later chain.
					if (p_sourceMemberList[nextIndex].Role != currentRole)
					{
						nextIndex++;
						indexOfAdd++;
						continue;
					}
					if (p_sourceMemberList[nextIndex].Type != "way")
					{
						p_sourceMemberList.RemoveAt(nextIndex);
						indexOfAdd++;
						continue;
					}
				}
				// Reached when role skips have moved past the last member, which ends this chain.
				if (nextIndex > p_sourceMemberList.Count - 1)
				{
					break;
				}

				nextPllList = p_sourceMemberList[nextIndex].GetPointLatLonList();
				// Extends resultPllList in place. The returned reference is that same list.
				addIfConnected(nextPllList, ref success, p_gap);

				if (success)
				{
					if (nextIndex < p_sourceMemberList.Count)
					{
						p_sourceMemberList.RemoveAt(nextIndex);
					}
					nextIndex = 0;
					indexOfAdd++;
				}
				else
				{
					// Stops after a miss on the last remaining member. Earlier members are
					// rescanned from the start whenever the chain has grown.
					if (nextIndex > p_sourceMemberList.Count - 2)
					{
						break;
					}
					nextIndex++;
					indexOfAdd++;
				}
			}
			return resultPllList;
		}

		/// <summary>
		/// True only when the first and last points are exactly equal. The list must not be empty.
		/// </summary>
		private static bool polyIsClosed(List<PointLatLng> p_points)
		{
			if (p_points[0].Lat == p_points[p_points.Count - 1].Lat)
			{
				if (p_points[0].Lng == p_points[p_points.Count - 1].Lng)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Acts on the chain most recently built. If the chain is open, it is closed by appending
		/// its first point again.
		/// </summary>
		public static void ClosePolygonPointsList()
		{
			if (resultPllList[0].Lat != resultPllList[resultPllList.Count - 1].Lat || resultPllList[0].Lng != resultPllList[resultPllList.Count - 1].Lng)
			{
				resultPllList.Add(resultPllList[0]);
			}
		}

		/// <summary>
		/// Builds a new reversed list and leaves the input untouched.
		/// </summary>
		public static List<PointLatLng> invertPointsList(List<PointLatLng> p_list)
		{
			List<PointLatLng> invertedList = new List<PointLatLng>();
			for (int i = p_list.Count - 1; i >= 0; i--)
			{
				invertedList.Add(p_list[i]);
			}
			return invertedList;
		}

		/// <summary>
		/// Does nothing when either list has fewer than two points, so a one-point way is never
		/// joined. Otherwise it uses the same four end pairings as ConnectLines.addIfConnected and
		/// removes the shared point from p_wayToAdd.
		/// </summary>
		public static void addIfConnected(List<PointLatLng> p_wayToAdd, ref bool p_success, double p_maxGap)
		{
			if (resultPllList.Count < 2 || p_wayToAdd.Count < 2)
			{
				return;
			}

			if (positionsMatch(p_wayToAdd[0], resultPllList[0], p_maxGap))
			{
				p_wayToAdd.RemoveAt(0);
				resultPllList.InsertRange(0, invertPointsList(p_wayToAdd));
				p_success = true;
			}

			if (!p_success)
			{
				if (positionsMatch(p_wayToAdd[0], resultPllList[resultPllList.Count - 1], p_maxGap))
				{
					p_wayToAdd.RemoveAt(0);
					resultPllList.AddRange(p_wayToAdd);
					p_success = true;
				}
			}

			if (!p_success)
			{
				if (positionsMatch(p_wayToAdd[p_wayToAdd.Count - 1], resultPllList[0], p_maxGap))
				{
					p_wayToAdd.RemoveAt(p_wayToAdd.Count - 1);
					resultPllList.InsertRange(0, p_wayToAdd);
					p_success = true;
				}
			}

			if (!p_success)
			{
				if (positionsMatch(p_wayToAdd[p_wayToAdd.Count - 1], resultPllList[resultPllList.Count - 1], p_maxGap))
				{
					p_wayToAdd.RemoveAt(p_wayToAdd.Count - 1);
					resultPllList.AddRange(invertPointsList(p_wayToAdd));
					p_success = true;
				}
			}
		}

		/// <summary>
		/// A gap of 0 means exact coordinate equality. Any other gap compares the geoDistance
		/// result, computed with unit "m", and the comparison is inclusive.
		/// </summary>
		public static bool positionsMatch(PointLatLng p_point1, PointLatLng p_point2, double p_maxGap)
		{
			bool success = false;
			if (p_maxGap == 0)
			{
				if (p_point1.Lat == p_point2.Lat)
				{
					if (p_point1.Lng == p_point2.Lng)
					{
						success = true;
					}
				}
			}
			else
			{
				if (velmelix.geoTools.geoDistance(p_point1, p_point2, "m") <= p_maxGap)
				{
					success = true;
				}
			}
			return success;
		}
	}
}
