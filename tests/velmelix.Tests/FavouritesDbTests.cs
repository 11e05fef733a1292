/*
 * Round-trips one favourite through the database layer. The test points every db_manage connection
 * at a new temporary file and creates the database there. It then stores a category, adds a
 * favourite linked to it and reads the favourites back, checking each stored field and the
 * category's use count.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace velmelix.Tests
{
    public class FavouritesDbTests
    {
        [Fact]
        public void FavouriteWithCategoryIsReadBack()
        {
            // A random directory name keeps separate runs from sharing a database file.
            string dir = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string dbFile = Path.Combine(dir, "velmelix.sqlite");
            // Program's database file name is fixed, so db_manage's own connections are pointed at a temporary file.
            foreach (SQLiteConnection cn in new[] { db_manage.cnVelmelix, db_manage.cnLookup, db_manage.cnIdLookup, db_manage.cnSettings, db_manage.cnDb_manage, db_manage.cnFavourites2 })
            {
                // A SQLiteConnection's connection string can only be changed while the connection
                // is closed.
                cn.Close();
                cn.ConnectionString = "Data Source=" + dbFile + ";Version=3;";
            }
            db_manage.dbCreate(dbFile);

            // A category, stored as the category dialog stores it.
            var insert = new SQLiteCommand("INSERT INTO categories (ca_order, ca_name, ca_icon_filename, ca_color, ca_icon_size, ca_stem) " +
                "VALUES (-1, @name, '', '#ff0000', 20, 1);", db_manage.cnSettings);
            insert.Parameters.AddWithValue("@name", "Terraces");
            db_manage.cnSettings.Open();
            insert.ExecuteNonQuery();
            db_manage.cnSettings.Close();
            // The id is read back rather than assumed, so the test does not depend on where the
            // table's numbering starts.
            int categoryId = db_manage.getIdentity("categories", "ca_id");

            // Rows of {category id, assigned before, assigned now}.
            db_manage.addFavourite("De Kroon", "Markt 1, Delft", new int[,] { { categoryId, 0, 1 } }, "sunny terrace", 52.011612, 4.357104, 2, "https://example.org/kroon");

            // 1 = favourites of shown categories; 1 = return them as a list.
            List<Favourite> favourites = db_manage.readFavourites(1, 1, -1);
            // Assert.Single fails unless exactly one favourite came back, and returns that one.
            Favourite favourite = Assert.Single(favourites);
            Assert.Equal("De Kroon", favourite.Name);
            Assert.Equal("Markt 1, Delft", favourite.Address);
            Assert.Equal("sunny terrace", favourite.Description);
            Assert.Equal("https://example.org/kroon", favourite.Link);
            // The last argument is the number of decimal places compared: three here, five for the
            // coordinates below.
            Assert.Equal(2, favourite.Elevation, 3);
            Assert.Equal(52.011612, favourite.Position.Lat, 5);
            Assert.Equal(4.357104, favourite.Position.Lng, 5);
            // One favourite was linked to the category, so its use count is 1.
            Assert.Equal(1, db_manage.categoryUse(categoryId));
        }
    }
}
