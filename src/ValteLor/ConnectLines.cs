/*
 * Joins a list of GeoLine objects into as few longer lines as possible. Two lines are joined when
 * an end point of one lies within a gap of an end point of the other. ConnectGeoLines calls
 * makePolyPointsList repeatedly, and each call removes lines from the caller's list while it
 * builds one chain through addIfConnected. The chain under construction lives in the static
 * resultPllList, which each call resets.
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
	public class ConnectLines
	{
		/// <summary>
		/// Empties p_sourceList as it runs. Each pass removes at least the first remaining line, so
		/// the loop ends. A chain that has fewer than two points is dropped.
		/// </summary>
		public static List<GeoLine> ConnectGeoLines(List<GeoLine> p_sourceList, double p_maxGap)
		{
			List<GeoLine> resultList = new List<GeoLine>();

			while (p_sourceList.Count > 0)
			{
				List<PointLatLng> pointList = makePolyPointsList(ref p_sourceList, p_maxGap);

				if (pointList.Count > 1)
				{
					GeoLine gl = new GeoLine(pointList, "");
					resultList.Add(gl);
				}
			}
			return resultList;
		}
		private static List<PointLatLng> resultPllList;

		/// <summary>
		/// Seeds the chain with a copy of the first line's points and then scans the remaining
		/// lines. A join restarts the scan at index 0, because a line that was passed over may now
		/// touch the new end. Both joins and misses count as tries.
		/// </summary>
		public static List<PointLatLng> makePolyPointsList(ref List<GeoLine> p_lineList, double p_gap)
		{
			List<PointLatLng> nextPllList = new List<PointLatLng>();
			resultPllList = new List<PointLatLng>();

			int lineAmount = p_lineList.Count;

			if (lineAmount == 0)
			{
				return nextPllList;
			}

			if (lineAmount == 1)
			{
				resultPllList.AddRange(p_lineList[0].Points);
				p_lineList.RemoveAt(0);
				return resultPllList;
			}

			// Caps the total number of tries at n(n-1)/2. For example, 4 lines allow 6 tries.
			int maximumTries = ((lineAmount - 1) * lineAmount) / 2;
			int indexOfAdd = 0;

			bool success = false;
			int nextIndex = 0;

			resultPllList.AddRange(p_lineList[0].Points);
			p_lineList.RemoveAt(0);

			while (true)
			{
				if (p_lineList.Count == 0 || indexOfAdd >= maximumTries || nextIndex > p_lineList.Count - 1)
				{
					break;
				}

				nextPllList = p_lineList[nextIndex].Points;
				success = false;
				resultPllList = addIfConnected(resultPllList, nextPllList, ref success, p_gap);

				if (success)
				{
					if (nextIndex < p_lineList.Count)
					{
						// The joined line is removed so it is never used twice.
						p_lineList.RemoveAt(nextIndex);
					}
					indexOfAdd++;
					nextIndex = 0;
				}
				else
				{
					// A miss on the last line ends the chain. Lines already passed are
					// rescanned after each join.
					if (nextIndex > p_lineList.Count - 2)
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
		/// Tries the four end pairings in a fixed order and stops at the first match. The shared
		/// point is removed from p_lineToAdd, which is changed in place, so that point is not
		/// duplicated. Both lists must be non-empty. The base list is mutated and returned.
		/// </summary>
		public static List<PointLatLng> addIfConnected(List<PointLatLng> p_baseList, List<PointLatLng> p_lineToAdd, ref bool p_success, double p_maxGap)
		{
			// Matching starts: drop B from [B,A], reverse, and prepend to [B,C], which gives
			// [A,B,C].
			if (GlueRelationMembers.positionsMatch(p_baseList[0], p_lineToAdd[0], p_maxGap))
			{
				p_lineToAdd.RemoveAt(0);
				p_baseList.InsertRange(0, GlueRelationMembers.invertPointsList(p_lineToAdd));
				p_success = true;
			}
			if (!p_success)
			{
				if (GlueRelationMembers.positionsMatch(p_baseList[p_baseList.Count - 1], p_lineToAdd[0], p_maxGap))
				{
					p_lineToAdd.RemoveAt(0);
					p_baseList.AddRange(p_lineToAdd);
					p_success = true;
				}
			}
			if (!p_success)
			{
				if (GlueRelationMembers.positionsMatch(p_baseList[0], p_lineToAdd[p_lineToAdd.Count - 1], p_maxGap))
				{
					p_lineToAdd.RemoveAt(p_lineToAdd.Count - 1);
					p_baseList.InsertRange(0, p_lineToAdd);
					p_success = true;
				}
			}
			if (!p_success)
			{
				if (GlueRelationMembers.positionsMatch(p_baseList[p_baseList.Count - 1], p_lineToAdd[p_lineToAdd.Count - 1], p_maxGap))
				{
					p_lineToAdd.RemoveAt(p_lineToAdd.Count - 1);
					p_baseList.AddRange(GlueRelationMembers.invertPointsList(p_lineToAdd));
					p_success = true;
				}
			}
			return p_baseList;
		}

	}
}
