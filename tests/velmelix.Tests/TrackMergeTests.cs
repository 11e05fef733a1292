/*
 * Checks that Merge2tracks.MergeTracks joins two tracks into a new track holding the first track's
 * points followed by the second's. Elevations must be kept and sequence numbers must run on from
 * zero across the join. Neither input track may lose or gain points.
 */
using System.Collections.Generic;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class TrackMergeTests
    {
        /// <summary>
        /// Builds count points stepping 0.01 degree north and east from (lat, 5.0), with elevation
        /// 10 per step and an empty time, so no two points are equal.
        /// </summary>
        static Track MakeTrack(string name, double lat, int count)
        {
            var points = new List<TrackPoint>();
            for (int i = 0; i < count; i++)
            {
                points.Add(new TrackPoint { Position = new PointLatLng(lat + i * 0.01, 5.0 + i * 0.01), elevation = 10 * i, time = "" });
            }
            return new Track(points, name);
        }

        [Fact]
        public void MergedTrackHoldsThePointsOfBothInOrder()
        {
            Track first = MakeTrack("morning", 52.0, 3);
            Track second = MakeTrack("afternoon", 53.0, 2);

            Track merged = Merge2tracks.MergeTracks(first, second);

            var expected = new List<PointLatLng>();
            foreach (TrackPoint tp in first.TrackPoints) expected.Add(tp.Position);
            foreach (TrackPoint tp in second.TrackPoints) expected.Add(tp.Position);
            Assert.Equal(expected, merged.TrackPoints.ConvertAll(tp => tp.Position));
            Assert.Equal(expected, merged.Points);
            // The numbers run 0 to 4 across the join, so the second track's two points come after
            // the first three as 3 and 4.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, merged.TrackPoints.ConvertAll(tp => tp.sequenceNr));
            // The third point of the first track: 10 × 2 = 20.
            Assert.Equal(20, merged.TrackPoints[2].elevation);
            // Both inputs keep their counts, so the merge does not append to either track's list.
            Assert.Equal(3, first.TrackPoints.Count);
            Assert.Equal(2, second.TrackPoints.Count);
        }
    }
}
