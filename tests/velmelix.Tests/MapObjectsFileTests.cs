/*
 * Round-trip test for the map objects exchange file. A line and an area, with different colours,
 * widths, styles and point lists, are written with ExportMapObjects.WriteMobcFile and read back
 * with importMapObjects.ReadMobcFile. Every styled property is compared index by index. So the
 * reader must return the objects in the order they were written, with their points exactly equal
 * rather than rounded.
 */
using System.Collections.Generic;
using System.IO;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class MapObjectsFileTests
    {
        static MapObject MakeObject(string type, string name, string lineColor, int width, MapObject.lineStyles lineStyle,
            string fillColor, MapObject.fillStyles fillStyle, params double[] latLng)
        {
            // The description is derived from the name, so each object's description differs as
            // well.
            var mo = new MapObject(7) { Type = type, Name = name, Description = name + " description", LineColor = lineColor,
                LineWidth = width, LineStyle = lineStyle, FillColor = fillColor, FillStyle = fillStyle };
            // latLng is read as latitude, longitude pairs: the line's 6 values give 3 points and
            // the area's 8 values give 4.
            for (int i = 0; i < latLng.Length; i += 2) mo.Points.Add(new PointLatLng(latLng[i], latLng[i + 1]));
            return mo;
        }

        [Fact]
        public void ExportedObjectsReadBackTheSame()
        {
            var written = new List<MapObject>
            {
                MakeObject("line", "Canal path", "#FF0000FF", 3, MapObject.lineStyles.Dash, "#200000FF", MapObject.fillStyles.Color,
                    52.1, 5.1, 52.15, 5.125, 52.2, 5.3),
                MakeObject("area", "Meadow", "#FF00FF00", 1, MapObject.lineStyles.DashDot, "#4000FF00", MapObject.fillStyles.Hatch45deg,
                    51.5, 4.5, 51.5, 4.6, 51.6, 4.6, 51.6, 4.5),
            };
            string file = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ".mobc");

            // WriteMobcFile is expected to return the number of objects written, 2 here.
            Assert.Equal(2, ExportMapObjects.WriteMobcFile(file, written));
            List<MapObject> read = importMapObjects.ReadMobcFile(file);

            Assert.Equal(written.Count, read.Count);
            for (int i = 0; i < written.Count; i++)
            {
                Assert.Equal(written[i].Type, read[i].Type);
                Assert.Equal(written[i].Name, read[i].Name);
                Assert.Equal(written[i].Description, read[i].Description);
                Assert.Equal(written[i].LineColor, read[i].LineColor);
                Assert.Equal(written[i].LineWidth, read[i].LineWidth);
                Assert.Equal(written[i].LineStyle, read[i].LineStyle);
                Assert.Equal(written[i].FillColor, read[i].FillColor);
                Assert.Equal(written[i].FillStyle, read[i].FillStyle);
                // Equal on the two lists compares point by point, so the coordinates must come
                // back exactly equal.
                Assert.Equal(written[i].Points, read[i].Points);
            }
            // Deleted only after every assert has passed; a failing run leaves the file in the
            // temp folder.
            File.Delete(file);
        }
    }
}
