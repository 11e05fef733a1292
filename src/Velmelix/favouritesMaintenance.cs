using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Upkeep of the favourites database, through db_manage's connection.
    /// </summary>
    public static class favouritesMaintenance
    {
        /// <summary>
        /// Rewrites entry dates that are not in the yyyy-MM-dd form addFavourite writes (dates
        /// stored in a local form by older versions) as yyyy-MM-dd; text that is no date at all
        /// becomes empty, the column's default.
        /// </summary>
        public static void correctEntryDates()
        {
            DataTable dt = new DataTable();
            new SQLiteDataAdapter("SELECT fa_id, fa_entry_date_string FROM favourites;", db_manage.cnVelmelix).Fill(dt);

            if (db_manage.cnVelmelix.State != ConnectionState.Open) db_manage.cnVelmelix.Open();
            SQLiteTransaction transaction = db_manage.cnVelmelix.BeginTransaction();
            SQLiteCommand cmd = new SQLiteCommand("UPDATE favourites SET fa_entry_date_string = @date WHERE fa_id = @id;", db_manage.cnVelmelix, transaction);
            foreach (DataRow row in dt.Rows)
            {
                string stored = row["fa_entry_date_string"].ToString().Trim();
                DateTime date;
                if (stored == "" || DateTime.TryParseExact(stored, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) continue;
                bool isDate = DateTime.TryParse(stored, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@date", isDate ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "");
                cmd.Parameters.AddWithValue("@id", Convert.ToInt32(row["fa_id"]));
                cmd.ExecuteNonQuery();
            }
            transaction.Commit();
            db_manage.cnVelmelix.Close();
        }

        /// <summary>
        /// Compacts the database file (SQLite VACUUM).
        /// </summary>
        public static void vacuumDb()
        {
            try
            {
                if (db_manage.cnVelmelix.State != ConnectionState.Open) db_manage.cnVelmelix.Open();
                new SQLiteCommand("VACUUM;", db_manage.cnVelmelix).ExecuteNonQuery();
                Toast.Show("Database compressed", 2000);
            }
            catch (SQLiteException sqle)
            {
                infoBox.Display("The database could not be compressed: " + sqle.Message);
            }
            db_manage.cnVelmelix.Close();
        }
    }
}
