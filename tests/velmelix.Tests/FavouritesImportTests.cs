/*
 * Covers two favourites paths, each on a fresh temporary database. Favourites written out as GPX
 * by the export window and read back in through importFavourites must keep their names, category
 * and positions. Ticks made in the weather list edit window must all be saved, even for a row the
 * filter hides. UseNewDatabase runs first in each test, because the db_manage connections are
 * shared static state. Listed builds an exportFavourites window and reads its grid to see what the
 * database holds.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace velmelix.Tests
{
    public class FavouritesImportTests
    {
        /// <summary>
        /// A random file name keeps the files of separate tests and runs apart.
        /// </summary>
        static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName() + ext);

        // All of db_manage's connections open one file; here they open a fresh one.
        static void UseNewDatabase()
        {
            string file = TempFile(".db");
            foreach (SQLiteConnection cn in new[] { db_manage.cnVelmelix, db_manage.cnLookup, db_manage.cnIdLookup, db_manage.cnSettings, db_manage.cnDb_manage, db_manage.cnFavourites2 })
            {
                cn.Close();
                cn.ConnectionString = "Data Source=" + file + ";Version=3;";
            }
            db_manage.dbCreate(file);
        }

        // The favourites as exportFavourites lists them (name, category, position).
        static DataGridViewRow[] Listed(out exportFavourites form)
        {
            form = new exportFavourites();
            // Find searches all child controls because the last argument is true; [0] throws if no
            // grid of that name exists.
            var grid = (DataGridView)form.Controls.Find("dgvFavourites", true)[0];
            // Rows are sorted by name so they can be compared by position whatever order the grid
            // fills in: "Old mill" comes before "Water mill".
            return grid.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells["fa_name"].Value.ToString()).ToArray();
        }

        [Fact]
        public void FavouritesExportedAsGpxComeBackWithNamesAndPositions()
        {
            UseNewDatabase();
            int mills = importFavourites.categoryId("Mills");
            db_manage.addFavourite("Old mill", "Dijk 1", new int[,] { { mills, 0, 1 } }, "wind mill", 52.0912, 5.1217, 3, "");
            // A negative latitude and a longitude above 100 check that sign and width survive the
            // round trip; the empty address, description and link check blank fields.
            db_manage.addFavourite("Water mill", "", new int[,] { { mills, 0, 1 } }, "", -33.8568, 151.2153, 0, "");

            // What the export button writes for the listed favourites, without its closing message.
            string gpx = TempFile(".gpx");
            DataGridViewRow[] rows = Listed(out exportFavourites export);
            // writeFavAsGpx writes through this static writer, so it must be set before the loop;
            // a null encoding makes XmlTextWriter write UTF-8.
            exportFavourites.gpxXmlWriter = new XmlTextWriter(gpx, null);
            exportFavourites.gpxXmlWriter.WriteStartElement("gpx");
            foreach (DataGridViewRow row in rows) export.writeFavAsGpx(row);
            // Close also ends the gpx element that is still open, so no WriteEndElement call is
            // needed.
            exportFavourites.gpxXmlWriter.Close();
            export.Dispose();

            // A second new database, so the count and rows below come only from the import.
            UseNewDatabase();
            Assert.Equal(2, importFavourites.saveFavourites(importFavourites.readFile(gpx), -1));

            DataGridViewRow[] back = Listed(out export);
            // The exact sequence shows each favourite came back once, in the same sorted order.
            Assert.Equal(new[] { "Old mill", "Water mill" }, back.Select(r => r.Cells["fa_name"].Value.ToString()));
            // The category name comes back too, so it travels inside the GPX file.
            Assert.All(back, r => Assert.Equal("Mills", r.Cells["ca_name"].Value.ToString()));
            Assert.Equal(52.0912, Convert.ToDouble(back[0].Cells["fa_latitude"].Value), 6);
            Assert.Equal(5.1217, Convert.ToDouble(back[0].Cells["fa_longitude"].Value), 6);
            Assert.Equal(-33.8568, Convert.ToDouble(back[1].Cells["fa_latitude"].Value), 6);
            Assert.Equal(151.2153, Convert.ToDouble(back[1].Cells["fa_longitude"].Value), 6);
            export.Dispose();
        }

        [Fact]
        public void WeatherTicksHiddenByTheFilterAreStillSaved()
        {
            UseNewDatabase();
            int mills = importFavourites.categoryId("Mills");
            db_manage.addFavourite("Old mill", "", new int[,] { { mills, 0, 1 } }, "", 52.0912, 5.1217, 0, "");
            db_manage.addFavourite("Water mill", "", new int[,] { { mills, 0, 1 } }, "", 52.1, 5.2, 0, "");
            Ui.OnSta(() =>
            {
                using (var edit = new editWeatherList())
                {
                    edit.Show();
                    var grid = (DataGridView)edit.Controls.Find("dgvFavourites", true)[0];
                    // The first tick is made before txbFilter is set, while both rows are listed.
                    grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["fa_name"].Value.ToString() == "Old mill").Cells["fa_weather"].Value = true;
                    Ui.SetText(edit, "txbFilter", "Water");
                    grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["fa_name"].Value.ToString() == "Water mill").Cells["fa_weather"].Value = true;
                    Ui.Click(edit, "BtnOkClick");
                }
            });
            // The count covers every favourite regardless of any filter, so it sees ticks on
            // hidden rows too.
            var count = new SQLiteCommand("SELECT COUNT(*) FROM favourites WHERE fa_weather = 1;", db_manage.cnSettings);
            db_manage.cnSettings.Open();
            long ticked = (long)count.ExecuteScalar();
            db_manage.cnSettings.Close();
            // 2 means the tick on "Old mill", made before the filter text was set, was saved along
            // with the one on "Water mill".
            Assert.Equal(2, ticked);
        }
    }
}
