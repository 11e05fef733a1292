/*
 * Round-trip tests for the track file writers. A three-point track from MakeTrack is written as
 * GPX and read back with geoTools.loadGpxFileToTrack. It is also written as GPX under a Dutch
 * current culture, and exported as KML whose coordinates element is parsed. Each test writes into
 * its own new temporary folder from TempFile, so runs never share files. Positions are compared to
 * 6 or 5 decimals and elevations to 3, so the writers may round, but not below that precision.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class GpxKmlTests
    {
        /// <summary>
        /// Each call makes a new randomly named folder, so two calls with the same name still give
        /// different paths; the folders are left behind afterwards.
        /// </summary>
        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        static Track MakeTrack()
        {
            // Rows are latitude, longitude and elevation. The last elevation is negative and the
            // middle one has two decimals, so the sign and the fraction must both survive the
            // writer.
            double[,] data = { { 52.011612, 4.357104, 3.5 }, { 52.012345, 4.358211, 7.25 }, { 52.013456, 4.359876, -1.5 } };
            var points = new List<TrackPoint>();
            for (int i = 0; i < 3; i++)
            {
                var tp = new TrackPoint();
                tp.Position = new PointLatLng(data[i, 0], data[i, 1]);
                tp.elevation = data[i, 2];
                // The minute digit is i, so the three times are one minute apart; this
                // concatenation only makes a two-digit minute while i stays below 10.
                tp.time = "2021-06-01T10:0" + i + ":30Z";
                tp.sequenceNr = i;
                points.Add(tp);
            }
            return new Track(points, "Canal walk", "along the Oude Delft");
        }

        [Fact]
        public void GpxWrittenAndLoadedBackKeepsPointsTimesAndElevations()
        {
            Track track = MakeTrack();
            string file = TempFile("track.gpx");
            // The tags the export dialog offers; colour is left out.
            var include = new Dictionary<string, bool> { { "ele", true }, { "time", true }, { "hdop", true }, { "vdop", true }, { "speed", true }, { "color", false } };

            // Times are compared as strings below, so the writer and the loader must pass them
            // through unchanged rather than reformat them.
            GPXwriter.writeGPXfromRoute(track, file, track.Name, "trk", include);
            // downloadTrack loads a shared GPX file this way.
            Track loaded = geoTools.loadGpxFileToTrack(file, "Canal walk", "");

            Assert.Equal(3, loaded.TrackPoints.Count);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(track.TrackPoints[i].Position.Lat, loaded.TrackPoints[i].Position.Lat, 6);
                Assert.Equal(track.TrackPoints[i].Position.Lng, loaded.TrackPoints[i].Position.Lng, 6);
                // Precision 3 rounds both values to three decimals before comparing, which holds
                // 3.5, 7.25 and -1.5 exactly.
                Assert.Equal(track.TrackPoints[i].elevation, loaded.TrackPoints[i].elevation, 3);
                Assert.Equal(track.TrackPoints[i].time, loaded.TrackPoints[i].time);
            }
        }

        [Fact]
        public void TrackSavedAfterTracksWereAddedToAFileIsWrittenWithDecimalPoints()
        {
            // The culture is put back in finally because it is process-wide, and later tests would
            // otherwise format numbers with a comma.
            CultureInfo kept = CultureInfo.CurrentCulture;
            var include = new Dictionary<string, bool> { { "ele", true }, { "time", true }, { "hdop", true }, { "vdop", true }, { "speed", true }, { "color", false } };
            string existing = TempFile("existing.gpx"), file = TempFile("track.gpx");
            try
            {
                // nl-NL uses a comma as its decimal separator, so a writer that formats with the
                // current culture would write 7,25.
                CultureInfo.CurrentCulture = new CultureInfo("nl-NL");
                GPXwriter.writeGPXfromRoute(MakeTrack(), existing, "Canal walk", "trk", include);
                // exportTracks adds the chosen tracks to an existing file this way.
                GPXwriter.addTracksToGpxFile(new List<Track> { MakeTrack() }, existing, "trk", include);
                GPXwriter.writeGPXfromRoute(MakeTrack(), file, "Canal walk", "trk", include);

                var doc = new XmlDocument();
                doc.Load(file);
                // Index 1 is the second point's ele node. Its text must be 7.25 even after
                // addTracksToGpxFile has run under the Dutch culture.
                Assert.Equal("7.25", doc.SelectNodes("//*[local-name()='ele']")[1].InnerText);
            }
            finally
            {
                CultureInfo.CurrentCulture = kept;
            }
        }

        [Fact]
        public void KmlHoldsTheTrackCoordinates()
        {
            Track track = MakeTrack();
            track.ForSki = 1;   // exportTracks marks the chosen tracks this way
            string file = TempFile("track.kml");

            KMLWriter.exportTracksAsKML(new List<Track> { track }, file);

            var doc = new XmlDocument();
            doc.Load(file);
            string coordinates = doc.SelectSingleNode("//*[local-name()='Placemark']//*[local-name()='coordinates']").InnerText;
            // Splitting on any whitespace and dropping empty entries allows tuples separated by
            // newlines or indentation; each remaining tuple is one point.
            string[] tuples = coordinates.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, tuples.Length);
            for (int i = 0; i < 3; i++)
            {
                string[] lngLatEle = tuples[i].Split(',');   // KML order: longitude, latitude, altitude
                Assert.Equal(track.TrackPoints[i].Position.Lng, double.Parse(lngLatEle[0], CultureInfo.InvariantCulture), 5);
                Assert.Equal(track.TrackPoints[i].Position.Lat, double.Parse(lngLatEle[1], CultureInfo.InvariantCulture), 5);
            }
        }
    }
}
