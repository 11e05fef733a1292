/*
 * Tests for map objects kept in SQLite. One adds a line object and loads it back by id. One
 * converts a track without a description through the ConvertTracksToMapObjects window. One checks
 * the editMapObject list after an object is added while the editor is open. Each test first calls
 * UseTemporaryDatabase, which redirects mapObjectsManage's static connections to a fresh temporary
 * file with its tables created. The window tests run on an STA thread through Ui.OnSta and click
 * buttons by name with Ui.Click.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using Xunit;

namespace velmelix.Tests
{
    public class MapObjectsTests
    {
        /// <summary>
        /// Internal so that other test classes can redirect the same static connections before they
        /// use map objects.
        /// </summary>
        internal static void UseTemporaryDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string dbFile = Path.Combine(dir, "mapobjects.sqlite");
            // Program's map-objects file name is fixed, so mapObjectsManage's own connections are pointed at a temporary file.
            foreach (SQLiteConnection cn in new[] { mapObjectsManage.cnMapObjects, mapObjectsManage.cnLookup, mapObjectsManage.cnSettings, mapObjectsManage.cnDb_manage, mapObjectsManage.cnFavourites2 })
            {
                // Closed first, because a SQLiteConnection does not accept a new connection string
                // while it is open.
                cn.Close();
                // All five connections point at the same file, so every table they use lives in
                // one temporary database.
                cn.ConnectionString = "Data Source=" + dbFile + ";Version=3;";
            }
            mapObjectsManage.dbCreate(dbFile);
        }

        /// <summary>
        /// A two-point track built without a description argument, like the relation, hand-drawn
        /// and split tracks.
        /// </summary>
        static Track Way(string p_name) => new Track(new List<PointLatLng> { new PointLatLng(52.011, 4.357), new PointLatLng(52.012, 4.358) }, p_name);

        [Fact]
        public void AddedMapObjectIsLoadedBackWithItsPoints()
        {
            UseTemporaryDatabase();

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
            // The label is placed on the middle point.
            line.LabelPosition = line.Points[1];

            // addObject returns the new object's id, which GetMapObject then uses to read the
            // object back from the database.
            int id = mapObjectsManage.addObject(line);
            MapObject loaded = mapObjectsManage.GetMapObject(id, true);

            Assert.Equal("line", loaded.Type);
            Assert.Equal("Towpath", loaded.Name);
            Assert.Equal("along the canal", loaded.Description);
            Assert.Equal(MapObject.lineStyles.Dash, loaded.LineStyle);
            Assert.Equal(3, loaded.Points.Count);
            for (int i = 0; i < 3; i++)
            {
                // Compared to 5 decimals of a degree, so storage may round, but must keep roughly
                // metre precision.
                Assert.Equal(line.Points[i].Lat, loaded.Points[i].Lat, 5);
                Assert.Equal(line.Points[i].Lng, loaded.Points[i].Lng, 5);
            }
        }

        [Fact]
        public void TrackWithoutDescriptionIsConvertedToAMapObject()
        {
            UseTemporaryDatabase();
            // Relation, hand-drawn and split tracks are made without a description.
            MainForm.TrackList.Clear();
            MainForm.TrackList.Add(Way("Relation way"));
            try
            {
                Ui.OnSta(() =>
                {
                    using (var convert = new ConvertTracksToMapObjects())
                    {
                        convert.Show();
                        Ui.Click(convert, "BtnConvertClick");
                        // aantConverted counts the tracks converted by the most recent click.
                        Assert.Equal(1, convert.aantConverted);
                        // Select all leaves the converted row unticked, so converting again adds nothing.
                        Ui.Click(convert, "BtnSelectAllClick");
                        Ui.Click(convert, "BtnConvertClick");
                        Assert.Equal(0, convert.aantConverted);
                    }
                });
                // Single throws unless exactly one object has this name, so it also confirms that
                // the second click added nothing.
                MapObject converted = MainForm.MapObjectList.Single(mo => mo.Name == "Relation way");
                Assert.Equal("", converted.Description);
                Assert.Equal(2, converted.Points.Count);
            }
            finally
            {
                MainForm.TrackList.Clear();
            }
        }

        [Fact]
        public void EditorShowsTheObjectOfTheClickedRowAfterAnObjectWasAdded()
        {
            UseTemporaryDatabase();
            // Two objects are stored and loaded before the editor opens, so its list starts with
            // Bridge and Canal.
            foreach (string name in new[] { "Bridge", "Canal" }) mapObjectsManage.addObject(mapObjectsManage.MakeMapObjectFromTrack(Way(name)));
            mapObjectsManage.LoadMapObjects(false);
            Ui.OnSta(() =>
            {
                using (var editor = new editMapObject())
                {
                    editor.Show();
                    // Added while the editor is open (as the anchor's radius circle is): the objects are read again, by name.
                    mapObjectsManage.addObject(mapObjectsManage.MakeMapObjectFromTrack(Way("Anchor circle")));
                    mapObjectsManage.LoadMapObjects(false);

                    var rows = (ListBox)editor.Controls.Find("lsbObjects", true)[0];
                    // Selecting row 1 must fill the name box with the object named in that row,
                    // even though the object list was reloaded after the editor opened.
                    rows.SelectedIndex = 1;
                    Assert.Equal("Canal", rows.SelectedItem);
                    Assert.Equal("Canal", editor.Controls.Find("txbName", true)[0].Text);
                }
            });
        }
    }
}
