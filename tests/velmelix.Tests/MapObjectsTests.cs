using System.Data.SQLite;
using System.IO;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class MapObjectsTests
    {
        [Fact]
        public void AddedMapObjectIsLoadedBackWithItsPoints()
        {
            string dir = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string dbFile = Path.Combine(dir, "mapobjects.sqlite");
            // Program's map-objects file name is fixed, so mapObjectsManage's own connections are pointed at a temporary file.
            foreach (SQLiteConnection cn in new[] { mapObjectsManage.cnMapObjects, mapObjectsManage.cnLookup, mapObjectsManage.cnSettings, mapObjectsManage.cnDb_manage, mapObjectsManage.cnFavourites2 })
            {
                cn.Close();
                cn.ConnectionString = "Data Source=" + dbFile + ";Version=3;";
            }
            mapObjectsManage.dbCreate(dbFile);

            var line = new MapObject();
            line.Type = "line";
            line.Name = "Towpath";
            line.Description = "along the canal";
            line.LineColor = "#FF0000FF";
            line.LineWidth = 3;
            line.LineStyle = MapObject.lineStyles.Dash;
            line.FillColor = "#200000FF";
            line.Active = true;
            line.ShowNameLabel = true;
            line.Points.Add(new PointLatLng(52.011612, 4.357104));
            line.Points.Add(new PointLatLng(52.012345, 4.358211));
            line.Points.Add(new PointLatLng(52.013456, 4.359876));
            line.LabelPosition = line.Points[1];

            int id = mapObjectsManage.addObject(line);
            MapObject loaded = mapObjectsManage.GetMapObject(id, true);

            Assert.Equal("line", loaded.Type);
            Assert.Equal("Towpath", loaded.Name);
            Assert.Equal("along the canal", loaded.Description);
            Assert.Equal(MapObject.lineStyles.Dash, loaded.LineStyle);
            Assert.Equal(3, loaded.Points.Count);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(line.Points[i].Lat, loaded.Points[i].Lat, 5);
                Assert.Equal(line.Points[i].Lng, loaded.Points[i].Lng, 5);
            }
        }
    }
}
