/*
 * Stores the map program's data in one SQLite file. It creates missing tables and a
 * favourites-with-categories view, and reads and writes settings, map markers, favourites with
 * their category links and pictures, bookmarks and OSM query rows. The database methods share
 * static SQLiteConnection objects built from one connection string; each method opens its
 * connection when it is closed, runs its commands and usually closes it again. Most methods show
 * errors through infoBox.Display instead of throwing them. Favourites are read back through the
 * favCatList view and turned into GMap markers, which are either placed on MainForm.ovlFavourites
 * or returned as a list. Program.Velmelix_databaseFile has to be set before the class is first
 * touched, and the table methods need their tables to exist, which dbCreate provides for the
 * tables it lists.
 */
using ValteLor;
using GMap.NET;
using GMap.NET.WindowsForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace velmelix
{
    /// <summary>
    /// Most members are static and share the static connections below, so calls from anywhere in
    /// the program go through the same connection objects. Only four members belong to an instance:
    /// the two command strings, dbOpen(string) and updateTransRec.
    /// </summary>
    public class db_manage
    {
        public string insCommand = "";
        public string updateCommand = "";
        /// <summary>
        /// Holds the transaction opened by either beginTransaction overload until endTransaction
        /// commits it. Only one reference is kept, so a second begin replaces the reference to the
        /// first.
        /// </summary>
        public static System.Data.SQLite.SQLiteTransaction dbTransaction;  // 12/02/2014

        // Assembly.CodeBase doesn't work when subfolders are used
        public static string exeDir = Program.StartupFolder;

        /// <summary>
        /// Static initializers run in textual order. VelmelixDbFile is read from Program before
        /// dbConnString is built, and both come before any connection below is created.
        /// Program.Velmelix_databaseFile must therefore hold the database path before db_manage is
        /// first used, and later changes to it are not seen by these fields.
        /// </summary>
        public static string VelmelixDbFile = Program.Velmelix_databaseFile;
        public static string dbConnString = "Data Source=" + VelmelixDbFile + ";Version=3;";

        /// <summary>
        /// Used for schema work (existence checks, creating tables and the view), for transactions
        /// begun without an explicit connection, for the static dbOpen/dbClose pair and for
        /// updateTransRec. Each of these opens it only when needed and closes it afterwards.
        /// </summary>
        public static SQLiteConnection cnVelmelix = new SQLiteConnection(dbConnString);

        /// <summary>
        /// These are separate connection objects on the same file, and each method opens and closes
        /// only its own one. Closing cnLookup, for example, leaves cnSettings open for a caller
        /// that is still using it. addFavourite depends on this: getIdentity runs on cnIdLookup and
        /// closes it while cnSettings stays open for writing the category links.
        /// </summary>
        public static SQLiteConnection cnLookup = new SQLiteConnection(dbConnString);
        public static SQLiteConnection cnIdLookup = new SQLiteConnection(dbConnString);
        public static SQLiteConnection cnSettings = new SQLiteConnection(dbConnString);
        public static SQLiteConnection cnDb_manage = new SQLiteConnection(dbConnString);
        public static SQLiteConnection cnFavourites2 = new SQLiteConnection(dbConnString);


        /// <summary>
        /// Returns the largest value in idColumn, which right after an insert into a table with an
        /// AUTOINCREMENT key is the id of the row just added; ids 1, 2 and 5 give 5. Table and
        /// column names are pasted into the SQL text, so they must be plain identifiers. On an
        /// empty table MAX yields NULL and the conversion to int throws. That failure, like any
        /// other, shows a message and leaves the result at -1.
        /// </summary>
        public static int getIdentity(string tableName, string idColumn)
        {
            int retVal = -1;
            string selCommand = "SELECT MAX(" + idColumn + ") FROM '" + tableName + "';";
            SQLiteCommand cmdLookup = new SQLiteCommand(selCommand, cnIdLookup);
            try
            {
                if (cnIdLookup.State != ConnectionState.Open) cnIdLookup.Open();
                retVal = Convert.ToInt32(cmdLookup.ExecuteScalar());
                cnIdLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find new database row (" + tableName + ")");
                // not close here
            }
            return retVal;
        }

        /// <summary>
        /// Makes sure the database file and its schema exist. It creates an empty SQLite file when
        /// dbFile is missing, then creates each missing table and finally the favCatList view. The
        /// tables are created through cnVelmelix, not through dbFile, so dbFile must name the same
        /// file as VelmelixDbFile for the schema to land in it. Existing tables are never altered
        /// here; adding a column to a table that already exists goes through columnExists with
        /// p_addColumn set. An exception from a tableExists call skips every later step and is only
        /// shown as a message.
        /// </summary>
        public static void dbCreate(string dbFile)
        {
            // 0 Does the Velmelix database exist?
            try
            {
                // CreateFile writes a new empty database only when no file exists, so an existing
                // file is never replaced.
                if (!File.Exists(dbFile)) SQLiteConnection.CreateFile(dbFile);

                // Each tableExists call closes cnVelmelix, and each create method opens it again,
                // so each step stands on its own.
                if (!tableExists("settings", "table")) createTableSettings(dbFile);
                // favourites and categories are created before x_ca_fa, whose foreign keys refer
                // to them, and all three exist before the favCatList view that joins them is
                // built.
                if (!tableExists("favourites", "table")) createTableFavourites(dbFile);
                if (!tableExists("favPictures", "table")) createTableFavPictures(dbFile);
                if (!tableExists("categories", "table")) createTableCategories(dbFile);
                if (!tableExists("bookmarks", "table")) createTableBookmarks(dbFile);
                if (!tableExists("x_ca_fa", "table")) createTableX_Ca_Fa(dbFile);
                // The second argument is matched against the type column of sqlite_master, so the
                // view is looked up as "view", not "table".
                if (!tableExists("favCatList", "view")) createViewFavCatList(dbFile);
                if (!tableExists("OSM_queries", "table")) createTableOSM_queries(dbFile);
            }
            catch (Exception ex)
            {
                infoBox.Display(ex.Message);
            }
        }

        /// <summary>
        /// Instance form that opens cnVelmelix only when it is not already open. Unlike the static
        /// dbOpen(), it returns nothing and lets a failing Open throw to the caller.
        /// </summary>
        public void dbOpen(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
        }

        //--------------


        public static bool tableExists(string tableName, string par_tableType)
        {
            // Counts rows in sqlite_master with the given type and name, for example type "table"
            // and name "favourites". The count is 0 or 1, and Convert.ToBoolean turns any non-zero
            // count into true. The name is compared exactly, case included. The connection is
            // closed before returning, so every call leaves cnVelmelix closed even if a caller had
            // it open.
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            SQLiteCommand cmdLookup = new SQLiteCommand("SELECT count(*) as bestaat FROM sqlite_master WHERE type=@type AND name=@name", cnVelmelix);
            cmdLookup.Parameters.AddWithValue("@type", par_tableType);
            cmdLookup.Parameters.AddWithValue("@name", tableName);
            bool retVal = Convert.ToBoolean(cmdLookup.ExecuteScalar());
            cnVelmelix.Close();
            return retVal;
        }

        //--------------

        public static bool columnExists(string p_tableName, string p_columnName, string p_columnDefinitionString, bool p_addColumn)
        {
            // https://stackoverflow.com/questions/9519760/how-to-add-a-new-col-to-db-programmatically

            bool columnExists = false;

            // WHERE 1=0 returns no rows, but Fill still builds the DataTable's columns from the
            // result schema, so the column names are read without loading any data.
            var cmdQry = new SQLiteCommand("SELECT * FROM " + p_tableName + " WHERE 1=0;", cnVelmelix);
            var tableQry = new DataTable(p_tableName);
            var adapterQry = new SQLiteDataAdapter(cmdQry);
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            adapterQry.Fill(tableQry);
            var numberOfFields = tableQry.Columns.Count;

            foreach(DataColumn testColumn in tableQry.Columns)
            {
                // Both names are trimmed and lower-cased before comparing, so a request for
                // "Fa_Link " matches an existing fa_link column.
                if (testColumn.ColumnName.Trim().ToLower() == p_columnName.Trim().ToLower())
                {
                    columnExists = true;

                    break;
                }
            }

            // The ALTER text is the column name followed by the definition string. For example,
            // table favourites, column fa_link and definition VARCHAR DEFAULT '' give ALTER TABLE
            // favourites ADD COLUMN fa_link VARCHAR DEFAULT ''. A failing ALTER is swallowed and
            // shows up only as a false result.
            if (p_addColumn && !columnExists)
            {
                //http://www.sqlitetutorial.net/sqlite-alter-table/

                // Add the new column
                var cmdTableAdd = new SQLiteCommand(
                    "ALTER TABLE " + p_tableName + " ADD COLUMN " + p_columnName + " " + p_columnDefinitionString + ";"
                    , cnVelmelix);

                try
                {
                    cmdTableAdd.ExecuteNonQuery();

                    columnExists = true;
                }
                catch
                {
                    columnExists = false;
                }
            }


            // The result is true when the column was already there or was just added. It is false
            // when the column is missing and adding was not requested or the ALTER failed.
            if (cnVelmelix.State != ConnectionState.Closed) cnVelmelix.Close();

            return columnExists;
        }

        //--------------

        public static void createTableSettings(string dbFile)
        {
            // se_key is NOT NULL with ON CONFLICT FAIL, so an insert without a key fails. Keys are
            // not declared unique, which is why setSetting counts matching rows before choosing
            // between insert and update. The [key] index orders se_key case-insensitively.
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            string commitString = "CREATE TABLE IF NOT EXISTS [settings] (" +
                " [se_key] VARCHAR NOT NULL ON CONFLICT FAIL, [se_value] VARCHAR, " +
                "[se_valueType] CHAR(1), [se_defaultValue] VARCHAR); " +
                "CREATE INDEX [key] ON [settings] ([se_key] COLLATE NOCASE ASC);";

            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);
            try
            {
                // Both statements run in one ExecuteNonQuery. An error is shown with its message,
                // and the method closes the connection in either case; the other create methods
                // follow the same pattern.
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 139: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------  

        public static void createTableFavourites(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            // fa_id is an AUTOINCREMENT key, which getIdentity reads back with MAX after
            // addFavourite inserts a row. fa_entry_date_string receives the yyyy-MM-dd text
            // written by addFavourite. fa_name compares case-insensitively.
            string commitString = "CREATE TABLE IF NOT EXISTS [favourites] (" +
                " [fa_id] INTEGER PRIMARY KEY AUTOINCREMENT, [fa_name] VARCHAR COLLATE NOCASE, " +
                "[fa_address] VARCHAR DEFAULT '', [fa_latitude] DOUBLE, [fa_longitude] DOUBLE, [fa_elevation] DOUBLE DEFAULT 0, " +
                "[fa_description] VARCHAR, [fa_weather] BOOL DEFAULT 0, [fa_link] VARCHAR DEFAULT '', " +
                "[fa_entry_date_string] VARCHAR(10) DEFAULT ''" +
                ");" +
                "CREATE UNIQUE INDEX [fa_id] ON [favourites] ([fa_id]);";

            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);
            try
            {
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 159: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------  

        public static void createTableCategories(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            // ca_show drives readFavourites: with p_show 1, only favourites in categories whose
            // ca_show is 1 are drawn. ca_icon_filename, ca_icon_size and ca_stem choose each
            // marker's image, its size in pixels and whether it is drawn on a stem. A new category
            // by default has no icon file, so it uses the default icon at 20 pixels on a stem.
            string commitString = "CREATE TABLE IF NOT EXISTS [categories] (" +
                " [ca_id] INTEGER PRIMARY KEY AUTOINCREMENT, [ca_order] INTEGER DEFAULT 0, [ca_name] VARCHAR COLLATE NOCASE, " +
                "[ca_show] INTEGER DEFAULT 1, [ca_icon_filename] VARCHAR DEFAULT '', [ca_icon_size] INTEGER DEFAULT 20, " +
                "[ca_color] VARCHAR(9) DEFAULT '#ff0000', [ca_old] BOOLEAN DEFAULT false, [ca_new] BOOLEAN DEFAULT false, [ca_stem] INTEGER DEFAULT 1 " +
                "); " +
                "CREATE UNIQUE INDEX IF NOT EXISTS [ca_id] ON [categories] ([ca_id]); " +
                "CREATE INDEX IF NOT EXISTS [ca_name] ON [categories] ([ca_name]);";

            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);

            try
            {
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 222: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------

        public static void createTableFavPictures(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            // fp_fa_id refers to a favourite's fa_id without a foreign key constraint, so
            // deleteFavourite removes these rows with its own statement.
            string commitString = "CREATE TABLE IF NOT EXISTS [favPictures] (" +
                " [fp_id] INTEGER PRIMARY KEY AUTOINCREMENT, [fp_fa_id] INTEGER, [fp_picture_file] VARCHAR, " +
                "[fp_description] VARCHAR, [fp_rotate] INTEGER DEFAULT 0, [fp_order] INTEGER DEFAULT 0, [fp_select] BOOLEAN DEFAULT false);";

            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);

            try
            {
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 241: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------

        public static void createTableBookmarks(string dbFile)
        {
            // from weBook - 16/11/2017

            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            // bm_lat and bm_lon default to 0, while AddBookmark refuses a latitude or longitude of
            // exactly 0. Rows written through AddBookmark therefore carry non-zero coordinates.
            string commitString = "CREATE TABLE IF NOT EXISTS [bookmarks] (" +
                " [bm_id] INTEGER PRIMARY KEY AUTOINCREMENT, [bm_name] VARCHAR COLLATE NOCASE , [bm_lat] DOUBLE DEFAULT 0, " +
                "[bm_lon] DOUBLE DEFAULT 0 ); " +
                "CREATE UNIQUE INDEX IF NOT EXISTS [bm_id] ON [bookmarks] ([bm_id]);";


            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);
            try
            {
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 255: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------

        public static void createTableOSM_queries(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            // The columns match AddOSMquery and UpdateOSMQuery one for one. The colour columns
            // default to nine-character strings, qu_connectValue defaults to 'and', and
            // qu_expertMode defaults to 1.
            string commitString = "CREATE TABLE IF NOT EXISTS [OSM_queries] (" +
                "[qu_id] INTEGER PRIMARY KEY AUTOINCREMENT, [qu_name] VARCHAR, [qu_expertMode] BOOL DEFAULT 1, " +
                "[qu_color1] VARCHAR(9) NOT NULL DEFAULT '#FFFF0000', [qu_color2] VARCHAR(9) NOT NULL DEFAULT '#FF00FF00', " +
                "[qu_K1] VARCHAR, [qu_V1] VARCHAR, [qu_connectValue] VARCHAR DEFAULT 'and', [qu_distance] VARCHAR, " +
                "[qu_K2] VARCHAR, [qu_V2] VARCHAR, [qu_showBoth] BOOL, " +
                "[qu_includeNodes] BOOL, [qu_includeWays] BOOL, [qu_includeRelations] BOOL);";

            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);
            try
            {
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 261: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------
        public static void createTableX_Ca_Fa(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            // Link table between categories and favourites with one row per assignment, so a
            // favourite can belong to several categories. The statement has no IF NOT EXISTS, so
            // running it against an existing table raises an error, which is shown; dbCreate calls
            // it only after tableExists reports the table missing. The ON DELETE CASCADE clauses
            // act only while foreign key enforcement is on for the connection, and deleteFavourite
            // deletes the link rows explicitly in any case.
            string commitString = "CREATE TABLE [x_ca_fa] (" +
                " [x_ca_fa_id] INTEGER PRIMARY KEY AUTOINCREMENT, " +
                "[x_ca_fa_ca_id] INTEGER CONSTRAINT [fk_ca] REFERENCES [categories]([ca_id]) ON DELETE CASCADE MATCH SIMPLE, " +
                " [x_ca_fa_fa_id] INTEGER CONSTRAINT [fk_fa] REFERENCES [favourites]([fa_id]) ON DELETE CASCADE MATCH SIMPLE" +
                ");";

            SQLiteCommand cmdCreate = new SQLiteCommand(commitString, cnVelmelix);
            try
            {
                cmdCreate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 259: " + ex.Message);
            }
            cnVelmelix.Close();
        }

        // --------------

        public static void createViewFavCatList(string dbFile)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();

            // Dropping any existing view first makes favCatList always match the definition below.
            string commitString = "DROP VIEW IF EXISTS favCatList";
            SQLiteCommand cmdcreate2 = new SQLiteCommand(commitString, cnVelmelix);
            cmdcreate2.ExecuteNonQuery();

            // Produces one row per favourite-category link. A favourite in two categories appears
            // twice, and a favourite with no link rows does not appear at all. IS acts like = here
            // but also matches NULL to NULL. Because x_ca_fa_id is not selected, DISTINCT merges
            // repeated link rows for the same pair into one.
            string viewString =
                "CREATE VIEW [favCatList] AS select DISTINCT f.[fa_name], f.[fa_address], c.[ca_id], c.[ca_name], c.[ca_color], " +
                    "f.[fa_id], f.[fa_description], f.[fa_link],f.[fa_latitude], f.[fa_longitude], f.[fa_elevation], " +
                    "f.[fa_entry_date_string], c.[ca_show], c.ca_old, c.[ca_icon_filename], c.[ca_icon_size], c.[ca_stem] " +
                    "from favourites f, categories c, x_ca_fa x where c.[ca_id] is x.[x_ca_fa_ca_id] " +
                    "and f.[fa_id] is x.[x_ca_fa_fa_id] ORDER BY fa_name, ca_name COLLATE NOCASE;";

            SQLiteCommand cmdCreate = new SQLiteCommand(viewString, cnVelmelix);
            try
            {
                // A failure to create the view is swallowed without a message, so favCatList can
                // be missing after this call. The SELECT in readFavourites then raises the error
                // and shows it.
                cmdCreate.ExecuteNonQuery();
            }
            catch
            {
            }
            cnVelmelix.Close();
        }

        // --------------

        public static void beginTransaction()
        {
            // BeginTransaction needs cnVelmelix to be open already. Statements run on that
            // connection until endTransaction are grouped into this transaction.
            dbTransaction = cnVelmelix.BeginTransaction();
        }

        /// <summary>
        /// Same as the overload above, but for a connection the caller chooses. endTransaction
        /// commits whichever transaction was begun last.
        /// </summary>
        public static void beginTransaction(SQLiteConnection p_connection)
        {
            dbTransaction = p_connection.BeginTransaction();
        }

        public static void endTransaction()
        {
            // Throws when no transaction has been begun. After the commit, the committed
            // transaction object remains in dbTransaction.
            dbTransaction.Commit();
        }

        /// <summary>
        /// Sets one column of the translation rows whose tr_stringName matches. columnName is
        /// pasted into the SQL, while the value and the string name go in as parameters. For
        /// example, column someColumn with value "x" for name "a" runs update translation set
        /// someColumn = 'x' where tr_stringName = 'a'. Errors are shown rather than thrown, zero
        /// matching rows is not an error, and the result is true either way.
        /// </summary>
        public bool updateTransRec(string stringName, string columnName, string newValue)
        {
            if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
            string updatestring = "update translation set " + columnName + " = @newValue where tr_stringName = @stringName;";
            SQLiteCommand cmdUpdate = new SQLiteCommand(updatestring, cnVelmelix);
            cmdUpdate.CommandText = updatestring;
            cmdUpdate.Parameters.AddWithValue("@newValue", newValue);
            cmdUpdate.Parameters.AddWithValue("@stringName", stringName);
            try
            {
                cmdUpdate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                infoBox.Display("dbm 344: " + ex.Message);
                // handle insert failure
            }
            cnVelmelix.Close();

            return true;
        }

        //-----------

        public static bool dbOpen()
        {
            // Returns true only when cnVelmelix ends up open. An exception from Open is caught and
            // gives false.
            bool retVal = false;
            try
            {
                if (cnVelmelix.State != ConnectionState.Open) cnVelmelix.Open();
                if (cnVelmelix.State == ConnectionState.Open) retVal = true;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        //-----------

        public static bool dbClose()
        {
            // Returns true only when cnVelmelix ends up closed, including when it was closed
            // already. An exception from Close gives false.
            bool retVal = false;
            try
            {
                if (cnVelmelix.State != ConnectionState.Closed) cnVelmelix.Close();
                if (cnVelmelix.State == ConnectionState.Closed) retVal = true;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }


        //-----------

        public static string lookupFieldFromId(string tableName, string lookupColumn, string lookupColumnType, int lookupId, string resultColumn)
        {
            // This gets a value from one of the tables with a
            // lookup value in the same table.

            string retVal = "";
            string queryStr = "";

            // Type "i" compares lookupId as a bare number, and any other type as a quoted string.
            // For example, ("categories", "ca_id", "i", 3, "ca_name") runs SELECT ca_name FROM
            // categories WHERE ca_id = 3, while type "s" would end in WHERE ca_id = '3'. If
            // several rows match, the value from the first is returned.
            if (lookupColumnType == "i") queryStr = "SELECT " + resultColumn + " FROM " + tableName + " WHERE " + lookupColumn + " = " + lookupId.ToString() + ";";
            else queryStr = "SELECT " + resultColumn + " FROM " + tableName + " WHERE " + lookupColumn + " = '" + lookupId.ToString() + "';";


            SQLiteCommand cmdLookup = new SQLiteCommand(queryStr, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                // Convert.ToString gives "" both when no row matches (null) and when the stored
                // value is NULL (DBNull), so an empty result does not tell these two cases apart.
                retVal = Convert.ToString(cmdLookup.ExecuteScalar());
            }
            catch(SQLiteException sqle)
            {
                infoBox.Display("lookup error 090: " + sqle.Message);
                retVal = "";
            }
            // This Close is reached after success or after an SQLiteException. Any other exception
            // leaves the method before it.
            cnLookup.Close();

            return retVal;
        }

        // -----------

        public static object getSetting(string par_settingName, string par_objType, string par_default)
        {
            // Reads se_value for par_settingName and converts it by type code: "s" string, "i"
            // int, "d" double, "b" bool; any other code returns the raw string. A missing key is
            // written to the table through setSetting and the default is used in its place, so the
            // first read of a setting also registers it. For example, type "i" with stored text
            // "12" returns a boxed int 12, and a stored NULL returns 0.
            string retVal = "";

            string queryStr = "select se_value from settings where se_key = @key;";
            SQLiteCommand cmdLookup = new SQLiteCommand(queryStr, cnSettings);
            cmdLookup.Parameters.AddWithValue("@key", par_settingName);
            try
            {
                if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
                // ExecuteScalar returns null only when no row matches. A row whose se_value is
                // NULL gives DBNull instead, takes the else branch and becomes "". On a hit, the
                // query runs a second time to read the value.
                if (cmdLookup.ExecuteScalar() == null)
                {
                    
                    // setSetting uses cnSettings as well and closes it before returning, so the
                    // Close that follows finds it already closed, which does no harm.
                    setSetting(par_settingName, par_default, par_objType);
                    retVal = par_default;
                }
                else
                {
                    retVal = Convert.ToString(cmdLookup.ExecuteScalar());
                }
                cnSettings.Close();
            }
            catch
            {
                if (cnSettings.State != ConnectionState.Closed) cnSettings.Close();
                bool settingCreated = setSetting(par_settingName, par_objType, "");  // This is to register the settings entry in the db
                retVal = "";
            }

            // Empty text, from an empty default or a NULL value, becomes the zero value of the
            // requested type, so callers can unbox without a conversion error; type "b" gives
            // false and "d" gives the int 0.
            if (retVal.Length == 0)
            {
                // This is the empty values part, should not be reached normally.
                if (par_objType == "s") return "";
                if (par_objType == "i") return 0;
                if (par_objType == "d") return 0;
                if (par_objType == "b") return false;
            }
            else
            {
                if (par_objType == "s") return retVal;
                // Non-empty text is converted with Convert under the current culture. Text that
                // does not parse, such as "abc" for type "i", throws here, outside the try, to the
                // caller.
                if (par_objType == "i") return Convert.ToInt32(retVal);
                if (par_objType == "d") return Convert.ToDouble(retVal);
                if (par_objType == "b") return Convert.ToBoolean(retVal);
            }
            // Reached only for a type code other than s, i, d or b; the string comes back exactly
            // as it was read.
            return retVal;
        }

        // ----------

        public static bool setSetting(string par_name, string par_value, string par_type)
        {
            // Inserts the key with its value and type code when no row has that key. Otherwise it
            // overwrites se_value of every row with that key and keeps the stored type. A null or
            // empty name returns false without touching the database. The result is true once the
            // write succeeded; an SQLiteException is shown and gives false.
            bool retVal = false;
            if (par_name == null || par_name.Length == 0) return false;

            string queryStr = "select count (*) from settings where se_key = @key;";

            SQLiteCommand cmdUpdate = new SQLiteCommand(queryStr, cnSettings);
            cmdUpdate.Parameters.AddWithValue("@key", par_name);
            try
            {
                if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
                // The same command object is reused. @key stays bound from the count, and @value
                // (plus @type for the insert) is added before the new CommandText runs.
                int recordsPresent = Convert.ToInt32(cmdUpdate.ExecuteScalar());
                if (recordsPresent == 0)
                {
                    queryStr = "insert into settings (se_key, se_value, se_valueType) values (@key, @value, @type);";
                    cmdUpdate.CommandText = queryStr;
                    cmdUpdate.Parameters.AddWithValue("@value", par_value);
                    cmdUpdate.Parameters.AddWithValue("@type", par_type);
                    cmdUpdate.ExecuteNonQuery();
                }
                else
                {
                    queryStr = "update settings set se_value = @value where se_key = @key;";
                    cmdUpdate.CommandText = queryStr;
                    cmdUpdate.Parameters.AddWithValue("@value", par_value);
                    cmdUpdate.ExecuteNonQuery();
                }

                if (cnSettings.State != ConnectionState.Closed) cnSettings.Close();

                retVal = true;
            }
            catch (SQLiteException sqle)
            {
                if (cnSettings.State != ConnectionState.Closed) cnSettings.Close();
                retVal = false;
                infoBox.Display("Error gen 157: " + sqle.Message);
            }
            return retVal;
        }

        // --------

        public static Dictionary<string,PointLatLng> readMarkers()
        {
            // Reads the markers table into a dictionary from marker name to position; the query
            // skips rows with a NULL name or coordinate. Names become dictionary keys, so two rows
            // with the same name make Add throw. When cnVelmelix cannot be opened, a message is
            // shown and null is returned instead of an empty dictionary.
            DataTable markerTable = new DataTable("markers");

            string queryStr = "SELECT m.ma_name,  m.ma_lat, m.ma_lon FROM markers m WHERE ma_name IS NOT NULL AND ma_lat IS NOT NULL AND ma_lon IS NOT NULL;";
            SQLiteDataAdapter adapterMarker = new SQLiteDataAdapter(queryStr, cnSettings);

            // dbOpen opens cnVelmelix. Fill opens and closes cnSettings by itself when that
            // connection is closed.
            if (!dbOpen())
            {
                infoBox.Display("database could not be opened");
                return null;
            }

            adapterMarker.Fill(markerTable);
            // When Fill has already closed the connection it opened, this Close has no further
            // effect.
            cnSettings.Close();

            int rowCount = markerTable.Rows.Count;
            string markerName = "";
            string markerLatText = "";
            string markerLonText = "";

            Dictionary<string, PointLatLng> retVal = new Dictionary<string, PointLatLng>();
            PointLatLng cordinates = PointLatLng.Empty;

            // The markers are retrieved from the database in row order starting with zero

            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                markerName = markerTable.Rows[rowIndex]["ma_name"].ToString();
                markerLatText = markerTable.Rows[rowIndex]["ma_lat"].ToString() ;
                markerLonText = markerTable.Rows[rowIndex]["ma_lon"].ToString();
                cordinates = new PointLatLng(Convert.ToDouble(markerLatText), Convert.ToDouble(markerLonText));
                retVal.Add(markerName, cordinates);
            }

            return retVal;
        }

        // -------

        public static void saveMarkersToDb(string[,] par_markers)
        {
            // These measure points visited with the + and - keys in the map
            // six in all a-f, stored in a table
            // during development this updates a table one by one
            // this could be changed to all six at the end of the development

            if (par_markers.Length == 0) return;

            // Writes each row of par_markers, laid out as [i,0] name, [i,1] latitude and [i,2]
            // longitude, over the i-th existing markers row in rowid order. Rows are never
            // inserted, so entries beyond the rows already in the table change nothing.
            if (cnSettings.State != ConnectionState.Open) cnSettings.Open();

            string queryStr = "";
            SQLiteCommand cmdUpdate = new SQLiteCommand(cnSettings);

            // GetLength(0) is the number of marker rows; a [6,3] array gives six updates.
            int markerCount = par_markers.GetLength(0);

            if (markerCount == 0) return;  // Nothing to do

            // Every update runs on cnSettings inside this transaction and is written together at
            // Commit. If an update throws, Commit is not reached.
            SQLiteTransaction sqlTrans = cnSettings.BeginTransaction();

            for (int i = 0; i < markerCount; i++)
            {
                // The subquery picks the rowid at position @row, counting from 0, so @row 2
                // updates the third row in rowid order.
                queryStr = "UPDATE markers SET ma_name = @name, ma_lat = @lat, ma_lon = @lon WHERE rowid = (SELECT rowid FROM markers ORDER BY rowid LIMIT 1 OFFSET @row);";
                cmdUpdate.CommandText = queryStr;
                // Parameters are cleared on each pass so that the four names are bound afresh for
                // the current row.
                cmdUpdate.Parameters.Clear();
                cmdUpdate.Parameters.AddWithValue("@name", par_markers[i, 0]);
                cmdUpdate.Parameters.AddWithValue("@lat", par_markers[i, 1]);
                cmdUpdate.Parameters.AddWithValue("@lon", par_markers[i, 2]);
                cmdUpdate.Parameters.AddWithValue("@row", i);
                cmdUpdate.ExecuteNonQuery();
            }

            sqlTrans.Commit();
        }

        // -------

        public static void addFavourite(string p_name, string p_address, int[,] p_categories, string p_description, double p_lat, double p_lon, double p_ele, string p_link)
        {
            // Adds one favourite and its category links. A missing name, or a latitude or
            // longitude of exactly 0, returns without writing anything. The entry date is today's
            // local date as year-month-day with month and day padded to two digits, so month 3 and
            // day 5 become "03" and "05". Coordinates and elevation are written as text from
            // general.MakeWebStringFromDouble. The other fields go in as parameters, trimmed
            // except for the link.
            if (p_name == string.Empty || p_lat == 0 || p_lon == 0) return; // fa_address could be empty

            try
            {
                if (cnSettings.State != ConnectionState.Open) cnSettings.Open();

                string queryStr = "INSERT INTO favourites (fa_name, fa_address, fa_description, fa_latitude, fa_longitude, fa_elevation, fa_link, fa_entry_date_string) " +
                    "VALUES (@name, @address, @description, " +
                    general.MakeWebStringFromDouble(p_lat) + ", " + general.MakeWebStringFromDouble(p_lon) + ", " +
                    general.MakeWebStringFromDouble(p_ele,0) + ", @link, '" +
                DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Today.Day.ToString().PadLeft(2, '0') + "');";

                SQLiteCommand cmdInsert = new SQLiteCommand(cnSettings);
                cmdInsert.CommandText = queryStr;
                cmdInsert.Parameters.AddWithValue("@name", p_name.Trim());
                cmdInsert.Parameters.AddWithValue("@address", p_address.Trim());
                cmdInsert.Parameters.AddWithValue("@description", p_description.Trim());
                cmdInsert.Parameters.AddWithValue("@link", p_link);
                cmdInsert.ExecuteNonQuery();

                // The new id is read as MAX(fa_id) on cnIdLookup while cnSettings is still open.
                // The category links are then written on cnSettings, which
                // updateAssignedCategories expects to be open.
                int newFavId = getIdentity("favourites", "fa_id");
                updateAssignedCategories(newFavId, p_categories);

                cnSettings.Close();
            }
            catch (Exception ex)
            {
                // Any failure is only shown. If it happens after the insert, the favourite stays
                // in the table, possibly without all of its category links.
                infoBox.Display("Error dbm578 while adding new favourite: " + ex.Message);
            }
        }


        /// <summary>
        /// Rewrites the name, address, description, link and elevation of favourite par_id and
        /// applies category changes; the position changes only through moveFavPosition. The
        /// elevation is passed to general.MakeEleString as p_ele's text. No exception is caught
        /// here, so a failing update reaches the caller.
        /// </summary>
        public static void editFavourite(int par_id, string par_name, string p_address, int[,] par_categories, string par_description, string p_link, double p_ele)
        {
            string queryStr = "UPDATE favourites SET " +
                "fa_name = @name" +
                ", fa_address = @address" +
                ", fa_description = @description" +
                ", fa_link = @link" +
                ", fa_elevation = @ele" +

                " WHERE fa_id = " + par_id.ToString() + ";";

            SQLiteCommand cmdUpdate = new SQLiteCommand(cnSettings);
            cmdUpdate.CommandText = queryStr;
            cmdUpdate.Parameters.AddWithValue("@name", par_name.Trim());
            cmdUpdate.Parameters.AddWithValue("@address", p_address.Trim());
            cmdUpdate.Parameters.AddWithValue("@description", par_description.Trim());
            cmdUpdate.Parameters.AddWithValue("@link", p_link);
            cmdUpdate.Parameters.AddWithValue("@ele", general.MakeEleString(p_ele.ToString()));
            if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
            cmdUpdate.ExecuteNonQuery();
            // cnSettings is open at this point, which updateAssignedCategories requires.
            updateAssignedCategories(par_id, par_categories);

            cnSettings.Close();
        }


        /// <summary>
        /// Moves a favourite to a new position and refreshes its stored elevation from
        /// geoTools.get1Elevation at that point. F0 rounds the elevation to whole units, so 123.6
        /// becomes 124. Only SQLiteException is caught, and the elevation lookup runs before the
        /// try.
        /// </summary>
        public static void moveFavPosition(int p_favid, PointLatLng p_newFavposition)
        {
            double ele = 0.0;

            ele = geoTools.get1Elevation(p_newFavposition);

            string queryStr = "UPDATE favourites SET " +
                "fa_latitude = " + general.MakeWebStringFromDouble(p_newFavposition.Lat) +
                ", fa_longitude = " + general.MakeWebStringFromDouble(p_newFavposition.Lng) +
                ", fa_elevation = " + ele.ToString("F0") +
            " WHERE fa_id = " + p_favid.ToString() + ";";
            try
            {
                SQLiteCommand cmdUpdate = new SQLiteCommand(cnSettings);
                cmdUpdate.CommandText = queryStr;
                if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
                cmdUpdate.ExecuteNonQuery();
                
                cnSettings.Close();
            }
            catch (SQLiteException sqle)
            {
                infoBox.Display("Error dbm649: " + sqle.Message);
            }
        }

        /// <summary>
        /// Removes favourite p_id together with its category links and picture rows, using three
        /// separate statements on cnDb_manage without a transaction. An id with no rows deletes
        /// nothing and raises no error. With p_openAndClose false, the connection stays open after
        /// the call and the caller must close it.
        /// </summary>
        public static void deleteFavourite(int p_id, bool p_openAndClose)
        {
            if (cnDb_manage.State != ConnectionState.Open) cnDb_manage.Open();

            SQLiteCommand cmdDelete = new SQLiteCommand(cnDb_manage);
            string queryStr = "DELETE FROM x_ca_fa WHERE x_ca_fa_fa_id = " + p_id.ToString() + ";";
            cmdDelete.CommandText = queryStr;
            cmdDelete.ExecuteNonQuery();

            queryStr = "DELETE FROM favourites WHERE fa_id = " + p_id.ToString() + ";";
            cmdDelete.CommandText = queryStr;
            cmdDelete.ExecuteNonQuery();

            queryStr = "DELETE FROM favPictures WHERE fp_fa_id = " + p_id.ToString() + ";";
            cmdDelete.CommandText = queryStr;
            cmdDelete.ExecuteNonQuery();

            if (p_openAndClose && cnDb_manage.State != ConnectionState.Closed) cnDb_manage.Close();
        }

        // -------

        public static void updateAssignedCategories(int par_favId, int[,] p_categoryAssignments)
        {
            // Each row of p_categoryAssignments is [category id, assigned before (0/1), assigned
            // now (0/1)], and only changed rows touch the table. For favourite 17, {4,0,1} inserts
            // link (4,17), {6,1,0} deletes link (6,17), and {5,1,1}, {5,0,0} or any other values
            // do nothing. The commands run on cnSettings, which the caller must already have open.
            // Null or empty input returns at once.
            if (p_categoryAssignments == null || p_categoryAssignments.Length == 0) return;

            int categoryCount = p_categoryAssignments.GetLength(0);
            string commitString = "";

            for (int index = 0; index < categoryCount; index++)
            {
                commitString = "";
                if (p_categoryAssignments[index, 1] == 0 && p_categoryAssignments[index, 2] == 1)
                {
                    commitString = "INSERT INTO x_ca_fa (x_ca_fa_ca_id, x_ca_fa_fa_id) VALUES (" +
                        p_categoryAssignments[index, 0].ToString() + ", " + par_favId.ToString() + ");";
                }
                else if (p_categoryAssignments[index, 1] == 1 && p_categoryAssignments[index, 2] == 0)
                {
                    commitString = "DELETE FROM x_ca_fa WHERE x_ca_fa_ca_id IS " + p_categoryAssignments[index, 0].ToString() +
                        " AND x_ca_fa_fa_id IS " + par_favId.ToString() + ";";
                }

                if (commitString != string.Empty)
                {
                    SQLiteCommand cmdUpdate = new SQLiteCommand(cnSettings);
                    cmdUpdate.CommandText = commitString;
                    cmdUpdate.ExecuteNonQuery();
                }
            }
        }

        // -------

        /// <summary>p_show values for readFavourites: name = all favourites (2), showID = by the category's ca_show (1).</summary>
        public static class favouritesSort { public const int name = 2; public const int showID = 1; }

        /// <summary>
        /// Builds one marker per row of favCatList. p_show picks the rows: 0 none, 1 only
        /// categories with ca_show = 1, 2 all, and any other value applies no filter. p_use 0 puts
        /// the markers on MainForm.ovlFavourites and returns null; p_use 1 returns them in a list;
        /// any other value builds them but neither places nor collects them. A p_favId below 0
        /// means all favourites; otherwise only rows with that fa_id are used.
        /// </summary>
        public static List<Favourite> readFavourites(int p_show, int p_use, int p_favId)
        {
            List<Favourite> readFavList = new List<Favourite>();

            // ca_show = 0 - No favourite should be shown
            // ca_show = 1 - Only show favourites that belong to a category with show = 1
            // ca_show = 2 - Show all favourites

            string whereString = "";

            switch (p_show)
            {
                case 0:
                    whereString = "WHERE 0 = 1";
                    break;
                case 1:
                    whereString = "WHERE ca_show = 1";
                    break;
                case 2:
                    whereString = "WHERE 1 = 1";
                    break;
                default: break;
            }

            string defaultIconName = "";
            double latPrev = 0;
            double lonPrev = 0;

            double latCur = 0;
            double lonCur = 0;

            string tempCat = string.Empty;

            // The default icon is looked for first as default.ico, then as default.png, in
            // Program.iconFolderName. With neither present, defaultIconName stays empty, and
            // loading the default bitmap further down fails into the outer catch.
            if (System.IO.File.Exists(Program.iconFolderName + "\\default.ico")) defaultIconName = "default.ico";
            else if (System.IO.File.Exists(Program.iconFolderName + "\\default.png")) defaultIconName = "default.png";
            else infoBox.Display("No icon, named: default.ico or default.png in the folder " + Program.iconFolderName, "Missing default icon");

            DataTable favouriteTable = new DataTable("favourites");
            // The rows are ordered by latitude, then longitude, so markers are added in that
            // order.
            string queryStr = 
                "SELECT fa_id, fa_name, fa_address, fa_description, fa_latitude, fa_longitude, fa_elevation, fa_link, ca_name, ca_icon_filename, ca_icon_size, ca_stem FROM favCatList " +
                whereString + " ORDER BY fa_latitude, fa_longitude";
            SQLiteDataAdapter adapterFavourite = new SQLiteDataAdapter(queryStr, cnFavourites2);

            try
            {
                if (cnFavourites2.State != ConnectionState.Open) cnFavourites2.Open();
                // The view yields one row per favourite-category pair, so a favourite in two shown
                // categories gets two markers at the same spot, each with its own category's icon.
                adapterFavourite.Fill(favouriteTable);
                cnFavourites2.Close();
                int rowCount = favouriteTable.Rows.Count;

                string entryCategory = "";
                Bitmap favIcon;
                Bitmap favPicture;
                Bitmap fullPicture;

                int favIconSize = 24;
                int widthCat = 24;
                int heightCat = 24;

                if (p_use == 0)
                {
                    // this is an update, so clear out all markers first
                    // that are not in the variable p_favId
                    if (p_favId < 0)
                    {
                        // This is a default update call, remove all markers then add them
                        // Draw all markers
                        MainForm.ovlFavourites.Markers.Clear();
                    }
                    else
                    {
                        // An update call for an edit of a favourite.
                        // First remove the favourite from the overlay then redraw it  below
                        foreach (Favourite favMarker in MainForm.ovlFavourites.Markers)
                        {
                            // The removal inside the foreach is followed at once by break, so
                            // enumeration never continues over the changed collection.
                            if (favMarker.Id == p_favId)
                            {
                                MainForm.ovlFavourites.Markers.Remove(favMarker);
                                Console.Beep();
                                break;
                            }
                        }
                    }
                }

                entryCategory = "";
                // Backslashes are swapped for Path.DirectorySeparatorChar, so the same path text
                // also works where the separator differs.
                favIcon = new Bitmap((Program.iconFolderName + "\\" + defaultIconName).Replace('\\', Path.DirectorySeparatorChar));
                fullPicture = null;

                if (rowCount != 0)
                {
                    for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                    {
                        DataRow rijIndex = favouriteTable.Rows[rowIndex];
                        // With p_favId 8, only rows whose fa_id is 8 become markers and all other
                        // rows are skipped.
                        if (p_favId < 0 || Convert.ToInt32(rijIndex["fa_id"]) == p_favId)
                        {
                            latCur = (double)rijIndex["fa_latitude"];
                            lonCur = (double)rijIndex["fa_longitude"];

                            favIconSize = Convert.ToInt32(rijIndex["ca_icon_size"]);

                            PointLatLng position = new PointLatLng(latCur, lonCur);

                            try
                            {
                                // Picks the icon file. An empty ca_icon_filename uses the default
                                // icon, a name containing a backslash is used as a full path, and
                                // any other name is passed through general.filenameWithoutPath and
                                // looked up in Program.iconFolderName. For example, "cafe.png"
                                // becomes the icon folder plus "\cafe.png".
                                if (rijIndex["ca_icon_filename"].ToString() == string.Empty) entryCategory = Program.iconFolderName + "\\" + defaultIconName;
                                else if (rijIndex["ca_icon_filename"].ToString().Contains("\\")) entryCategory = rijIndex["ca_icon_filename"].ToString();
                                else entryCategory = Program.iconFolderName + "\\" + general.filenameWithoutPath(rijIndex["ca_icon_filename"].ToString());

                                // A missing icon file gives a blank bitmap of the icon size, so
                                // the marker is still placed.
                                if (File.Exists(entryCategory))
                                    favPicture = new Bitmap(entryCategory.Replace('\\', Path.DirectorySeparatorChar));
                                else
                                    favPicture = new Bitmap(favIconSize, favIconSize);
                                // Scaling keeps the proportions and sets the shorter side to
                                // ca_icon_size. A 48x32 image at size 24 gets height 24 and width
                                // 48 * 24 / 32 = 36, and a square image becomes 24x24.
                                if (favPicture.Width > favPicture.Height)
                                {
                                    heightCat = favIconSize;
                                    widthCat = Convert.ToInt32(favPicture.Width * ((double)favIconSize / (double)favPicture.Height));
                                }
                                else
                                {
                                    widthCat = favIconSize;
                                    heightCat = Convert.ToInt32(favPicture.Height * ((double)favIconSize / (double)favPicture.Width));
                                }
                                Bitmap scaledbmp = new Bitmap(favPicture, widthCat, heightCat);

                                // ca_stem "0" uses the scaled icon as it is; any other value
                                // passes it through MakeGraphic.favIconOnStem.
                                if (rijIndex["ca_stem"].ToString() == "0") fullPicture = scaledbmp;
                                else fullPicture = MakeGraphic.favIconOnStem(scaledbmp);
                            }
                            catch
                            {
                                // Any failure while loading or scaling the icon falls back to the
                                // default bitmap loaded before the loop.
                                fullPicture = favIcon;
                            }

                            if (latCur == latPrev && lonCur == lonPrev)
                            {
                                tempCat = rijIndex["ca_name"].ToString().Trim();
                            }
                            else
                            {
                                tempCat = rijIndex["ca_name"].ToString().Trim();
                            }

                            Favourite tempFav = new Favourite(position, fullPicture);
                            tempFav.Tag = rijIndex["fa_id"].ToString();  // not used
                            tempFav.ToolTip = new GMapToolTip(tempFav);
                            tempFav.ToolTip.Stroke = new Pen(Color.DarkBlue, 1.0f);
                            tempFav.ToolTip.Font = new Font("Arial", 9.0f, FontStyle.Regular);
                            tempFav.ToolTip.Format.Alignment = StringAlignment.Near;

                            tempFav.Name = rijIndex["fa_name"].ToString().Trim();
                            tempFav.Address = rijIndex["fa_address"].ToString().Trim();
                            tempFav.Description = rijIndex["fa_description"].ToString().Trim();
                            tempFav.Link = rijIndex["fa_link"].ToString().Trim();
                            // An elevation that general.IsNumeric rejects is stored on the marker
                            // as 0.
                            if (general.IsNumeric(rijIndex["fa_elevation"].ToString(), true)) tempFav.Elevation = Convert.ToDouble(rijIndex["fa_elevation"].ToString());
                            else tempFav.Elevation = 0.0;

                            tempCat = rijIndex["ca_name"].ToString().Trim();

                            tempFav.Link = rijIndex["fa_link"].ToString().Trim();

                            // The position text for the tooltip comes from
                            // general.PuntLatLonString with " / " between the two parts.
                            string tipLocation = general.PuntLatLonString(tempFav.Position, " / ");

                            // The tooltip is built as kind "fav" with no header. Which parts
                            // appear depends on the MainForm.showFavTip flags read inside
                            // makeTooltipText.
                            tempFav.ToolTipText = makeTooltipText(
                                "fav",
                                "",
                                tempFav.Name, tempFav.Address, tempFav.Description, tempFav.Link, tempCat, tempFav.Elevation,
                                tipLocation
                                );

                            // Offset places the image relative to the marker position. Without a
                            // stem the image is centred, so a 24x24 icon gets (-12, -12). With a
                            // stem, the point two pixels in from the image's lower-right corner
                            // sits on the position, so 30x40 gives (-28, -38).
                            if (rijIndex["ca_stem"].ToString() == "0") tempFav.Offset = new Point(-fullPicture.Width / 2, -fullPicture.Height / 2);
                            else tempFav.Offset = new Point(-(fullPicture.Width - 2), -(fullPicture.Height - 2));

                            // A p_use other than 0 or 1 builds the marker and then drops it.
                            if (p_use == 0)
                                MainForm.ovlFavourites.Markers.Add(tempFav);

                            if (p_use == 1)
                                readFavList.Add(tempFav);
                        }
                    }
                }

            }
            catch (SQLiteException sqle)
            {
                // Errors are shown, not thrown. With p_use 0, the overlay keeps whatever markers
                // were added before the error.
                infoBox.Display("Error while loading favourites (dbm825): " + sqle.Message);
            }
            catch (Exception ex)
            {
                infoBox.Display("Error  while loading favourites (dbm829): " + ex.Message);
            }

            // Callers that fill the map get null. Any other p_use returns the list, which is empty
            // when nothing matched or loading failed.
            if (p_use == 0) return null;  // null is used to fill map
            return readFavList;
        }


        // ----------

        public static string getFavName(string par_favId)
        {
            // A Favourites name string is retrieved from the favourites table
            // This is the name in a row with field id = favId

            int setting = Convert.ToInt32(par_favId);

            // par_favId must parse as an integer: the Convert.ToInt32 call runs outside the try,
            // so text such as "abc" throws to the caller before any query. The id text itself is
            // what goes into the SQL.
            string getStar = "SELECT fa_name FROM favourites WHERE fa_id IS " + par_favId + ";";
            string retrieved = "";

            SQLiteCommand cmdLookup = new SQLiteCommand(getStar, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                // The (string) cast gives null when no favourite has this id. A NULL fa_name makes
                // the cast throw, which is caught, shows a message and leaves the result at "".
                retrieved = (string)cmdLookup.ExecuteScalar();

                cnLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find the name");
                // not close here
            }
            return retrieved;
        }

        //--------------


        public static string getFavAddress(string par_favId)
        {
            // An address string is retrieved from the favourites table
            // This is the fa_address in a row with field id = par_favId

            int setting = Convert.ToInt32(par_favId);

            // Same lookup as getFavName but for fa_address: no matching row returns null, and a
            // NULL address is caught and returns "".
            string getStar = "SELECT fa_address FROM favourites WHERE fa_id IS " + par_favId + ";";
            string retrieved = "";

            SQLiteCommand cmdLookup = new SQLiteCommand(getStar, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                retrieved = (string)cmdLookup.ExecuteScalar();

                cnLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find the address");
                // not close here
            }
            return retrieved;
        }

        //--------------

        public static string getFavDescription(string par_favId)
        {
            int setting = Convert.ToInt32(par_favId);

            string getStar = "SELECT fa_description FROM favourites WHERE fa_id IS " + par_favId + ";";
            // retrieved is kept as an object and turned into text with ToString, so a NULL
            // description (DBNull) comes back as "" without an error.
            object retrieved = "";
            SQLiteCommand cmdLookup = new SQLiteCommand(getStar, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                retrieved = cmdLookup.ExecuteScalar();

                cnLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find the description");
                // not close here
                retrieved = "";
            }
            return retrieved.ToString();
        }

        //-----------

        public static string getFavLink(string par_favId)
        {
            int setting = Convert.ToInt32(par_favId);

            // Works like getFavDescription, but only SQLiteException is caught here; other
            // exceptions from the query reach the caller.
            string getStar = "SELECT fa_link FROM favourites WHERE fa_id IS " + par_favId + ";";
            object retrieved = "";
            SQLiteCommand cmdLookup = new SQLiteCommand(getStar, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                retrieved = cmdLookup.ExecuteScalar();

                cnLookup.Close();
            }
            catch(SQLiteException sqle)
            {
                infoBox.Display("Cannot find the web link" + sqle.Message);
                // not close here
                retrieved = "";
            }
            return retrieved.ToString();
        }

        //---------

        public static DataRow getFavInfo(int par_favId)
        {
            // Returns the whole favourites row for par_favId. When no row matches, Rows[0] of the
            // empty table throws inside the try, so a message is shown and null is returned. The
            // row stays attached to its DataTable, so its columns can be read by name, for example
            // row["fa_name"].
            DataRow retVal = null;
            string queryStr = "SELECT * FROM favourites WHERE fa_id = " + par_favId.ToString() + ";";
            DataTable fTable = new DataTable();

            SQLiteDataAdapter favAdapter = new SQLiteDataAdapter(queryStr, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                favAdapter.Fill(fTable);
                retVal = fTable.Rows[0];

                cnLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find the favourite");
                // not close here
            }
            return retVal;
        }

        // ------------

        public static int categoryUse(int par_catId)
        {
            // Counts the link rows for the category, which is how many favourite assignments use
            // it. 0 is also the result after a failure, so 0 alone does not prove the category is
            // unused.
            int retVal = 0;
            string queryStr = "SELECT COUNT(*) FROM x_ca_fa WHERE x_ca_fa_ca_id IS " + par_catId.ToString() + ";";

            SQLiteCommand cmdLookup = new SQLiteCommand(queryStr, cnLookup);
            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                retVal = Convert.ToInt32(cmdLookup.ExecuteScalar());

                cnLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find the category");
                // not close here
            }
            return retVal;
        }

        // -------

        public static string makeTooltipText(string p_usedFor, string p_header, string p_name, string p_address, string p_description, string p_link, string p_category, double p_elevation, string p_location)
        {
            // Builds tooltip text for kinds "fav", "wpt", "HRwpt" and "poi"; every other kind,
            // including "other", returns "". The parts follow a fixed order: header, name,
            // address, description, link, category, location, elevation. A line break is added
            // only when text is already present, so an empty header leaves no empty first line.
            string retVal = "";

            string lineBreak = Environment.NewLine;
            string dash = "- ";
            string lineIndentAtBreak = "  ";
            // Name, address, description, link and location are passed to general.multiLineString
            // with a limit of 50 plus the dash and indent strings. Category and elevation are
            // appended as one unwrapped "- " line each.
            int startNewLineAfter = 50;  // characters

            // Test whether labels should be shown
            string labelName = "";
            string labelAddress = "";
            string labelDescription = "";
            string labelLink = "";
            string labelCategory = "";
            string labelLocation = "";
            string labelElevation = "";
            // With MainForm.showInfoLabels off, the labels stay empty and only the values appear,
            // so the category line reads "- Parks" instead of "- Category: Parks".
            if (MainForm.showInfoLabels)
            {
                // If false, only show the content, no tip headers
                labelName = "Name: ";
                labelAddress = "Address: ";
                labelDescription = "Description: ";
                labelLink = "Link: ";
                labelCategory = "Category: ";
                labelLocation = "Location: ";
                labelElevation = "Elevation: ";
            }

            switch (p_usedFor)
            {
                case "fav":
                case "wpt":
                case "HRwpt":
                case "poi":
                    retVal = p_header;
                    // The name is the only part not gated by a MainForm flag; it appears whenever
                    // it is non-empty.
                    if (p_name != string.Empty)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += general.multiLineString(labelName + p_name, startNewLineAfter, dash, lineIndentAtBreak);
                    }
                    if (MainForm.showFavTipAddress && p_address != string.Empty)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += general.multiLineString(labelAddress + p_address, startNewLineAfter, dash, lineIndentAtBreak);
                    }
                    if (MainForm.showFavTipDescription && p_description != string.Empty)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += general.multiLineString(labelDescription + p_description, startNewLineAfter, dash, lineIndentAtBreak);
                    }
                    if (MainForm.showFavTipLink && p_link != string.Empty)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += general.multiLineString(labelLink + p_link, startNewLineAfter, dash, lineIndentAtBreak);
                    }
                    if (MainForm.showFavTipCategory && p_category != string.Empty)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += dash + labelCategory + p_category;
                    }
                    if (MainForm.showFavTipLocation && p_location != string.Empty)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += general.multiLineString(labelLocation + p_location, startNewLineAfter, dash, lineIndentAtBreak);
                    }
                    // An elevation of exactly 9999 is left out. Any other value, including 0, is
                    // shown through geoTools.formattedLength with unit "m".
                    if (MainForm.showFavTipElevation && p_elevation != 9999)
                    {
                        if (retVal != string.Empty) retVal += lineBreak;
                        retVal += dash + labelElevation + geoTools.formattedLength(p_elevation, "m", 1, true);
                    }
                    break;
                case "other":
                    break;
                default:
                    break;
            }
            return retVal;
        }

        // ---------

        public static void readBookmarks()
        {
            // Replaces the contents of MainForm.BookmarkList with the rows of the bookmarks table,
            // ordered by bm_name. An empty table clears the list inside the try and adds nothing,
            // so the list ends up empty.
            List<Bookmark> bookmarkList = new List<Bookmark>();

            int tempId = 0;
            string tempName = "";
            double tempLat = 0;
            double tempLon = 0;
            PointLatLng tempPoint;

            // Get all bookmarked locations from the bookmarks table
            DataTable bookmarkTable = new DataTable("bookmarks");

            string queryStr = "SELECT * FROM bookmarks ORDER BY bm_name;";
            SQLiteDataAdapter adapterBookmark = new SQLiteDataAdapter(queryStr, cnDb_manage);

            try
            {
                if (cnDb_manage.State != ConnectionState.Open) cnDb_manage.Open();
                adapterBookmark.Fill(bookmarkTable);
                cnDb_manage.Close();
                MainForm.BookmarkList.Clear();
            }
            catch (SQLiteException sqle)
            {
                infoBox.Display("Error while loading favourites (dbm1021): " + sqle.Message);
            }
            catch (Exception ex)
            {
                infoBox.Display("Error  while loading favourites (dbm1024): " + ex.Message + "  " + ex.StackTrace);
            }

            int rowCount = bookmarkTable.Rows.Count;

            // The list is cleared once the read succeeds. A failed read leaves the previous
            // bookmarks in place.
            if (rowCount != 0)
            {
                MainForm.BookmarkList.Clear();

                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    DataRow rijIndex = bookmarkTable.Rows[rowIndex];

                    tempId = Convert.ToInt32(rijIndex["bm_id"]);
                    tempLat = (double)rijIndex["bm_lat"];
                    tempLon = (double)rijIndex["bm_lon"];
                    tempPoint = new PointLatLng(tempLat, tempLon);

                    tempName = rijIndex["bm_name"].ToString().Trim();

                    // Each Bookmark receives its bm_id, the key that EditBookmark and
                    // DeleteBookmark take.
                    MainForm.BookmarkList.Add(new Bookmark(tempId, tempName, tempPoint));
                }
            }
        }

        // --------------

        public static int AddBookmark(string p_name, double p_lat, double p_lon)
        {
            // Returns 0 without writing when the name is empty or a coordinate is exactly 0.
            // Otherwise it returns the new bm_id read back as MAX(bm_id) by getIdentity, or -1
            // when that lookup fails. Errors from the insert itself are not caught here.
            if (p_name == string.Empty || p_lat == 0 || p_lon == 0) return 0;

            if (cnSettings.State != ConnectionState.Open) cnSettings.Open();

            string queryStr = "INSERT INTO bookmarks (bm_name, bm_lat, bm_lon) " +
                "VALUES (@name, " +
                general.MakeWebStringFromDouble(p_lat) + ", " + general.MakeWebStringFromDouble(p_lon) + ");";

            SQLiteCommand cmdInsert = new SQLiteCommand(cnSettings);
            cmdInsert.CommandText = queryStr;
            cmdInsert.Parameters.AddWithValue("@name", p_name.Trim());
            cmdInsert.ExecuteNonQuery();

            int newBmId = getIdentity("bookmarks", "bm_id");

            cnSettings.Close();

            return newBmId;
        }


        public static void EditBookmark(int p_id, string p_name, double p_lat, double p_lon)
        {
            // Coordinates go into the SQL as text from general.MakeWebStringFromDouble and the
            // name as a trimmed parameter. An unknown p_id updates nothing and raises no error.
            string queryStr = "UPDATE bookmarks SET " +
                "bm_name = @name" +
                ", bm_lat = " + general.MakeWebStringFromDouble(p_lat) +
                ", bm_lon = " + general.MakeWebStringFromDouble(p_lon) +
                " WHERE bm_id = " + p_id.ToString() + ";";

            SQLiteCommand cmdUpdate = new SQLiteCommand(cnSettings);
            cmdUpdate.CommandText = queryStr;
            cmdUpdate.Parameters.AddWithValue("@name", p_name.Trim());
            if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
            cmdUpdate.ExecuteNonQuery();

            cnSettings.Close();
        }


        public static void DeleteBookmark(int p_id)
        {
            // Deletes on cnDb_manage and closes it after the delete, unlike deleteFavourite, which
            // can leave it open on request. Errors are not caught here.
            if (cnDb_manage.State != ConnectionState.Open) cnDb_manage.Open();

            SQLiteCommand cmdDelete = new SQLiteCommand(cnDb_manage);
            string queryStr = "DELETE FROM bookmarks WHERE bm_id = " + p_id.ToString() + ";";
            cmdDelete.CommandText = queryStr;
            cmdDelete.ExecuteNonQuery();

            if (cnDb_manage.State != ConnectionState.Closed) cnDb_manage.Close();
        }

        public static int AddOSMquery(string p_name, bool p_expertMode, string p_color1, string p_color2, string p_K1, string p_V1, string p_connector, string p_distance, string p_K2, string p_V2, bool p_showBoth, bool p_nodes, bool p_ways, bool p_relations)
        {
            // Returns 0 without writing when the name or the first key is empty. Boolean settings
            // are written as literal text from general.makeSQLiteBoolFromBool, and everything else
            // as parameters, with only the name trimmed. The result is 0 whether or not a row was
            // added, so the new row's qu_id has to be found again, for example through
            // GetOSMQueryByName.
            if (p_name == string.Empty || p_K1 == string.Empty) return 0;
 
            if (cnSettings.State != ConnectionState.Open) cnSettings.Open();

            string queryStr = "INSERT INTO OSM_queries (qu_name, qu_expertMode, qu_color1, qu_color2, qu_K1, qu_V1, qu_connectValue, qu_distance, qu_K2, qu_V2, qu_showBoth, qu_includeNodes, qu_includeWays, qu_includeRelations) " +
                "VALUES (@name, " + general.makeSQLiteBoolFromBool(p_expertMode) + ", @color1, @color2, @K1, @V1, @connector, @distance, @K2, @V2, " +

                general.makeSQLiteBoolFromBool(p_showBoth) + ", " +
                general.makeSQLiteBoolFromBool(p_nodes) + ", " +
                general.makeSQLiteBoolFromBool(p_ways) + ", " +
                general.makeSQLiteBoolFromBool(p_relations) +
                ");";

            SQLiteCommand cmdInsert = new SQLiteCommand(cnSettings);
            cmdInsert.CommandText = queryStr;
            cmdInsert.Parameters.AddWithValue("@name", p_name.Trim());
            cmdInsert.Parameters.AddWithValue("@color1", p_color1);
            cmdInsert.Parameters.AddWithValue("@color2", p_color2);
            cmdInsert.Parameters.AddWithValue("@K1", p_K1);
            cmdInsert.Parameters.AddWithValue("@V1", p_V1);
            cmdInsert.Parameters.AddWithValue("@connector", p_connector);
            cmdInsert.Parameters.AddWithValue("@distance", p_distance);
            cmdInsert.Parameters.AddWithValue("@K2", p_K2);
            cmdInsert.Parameters.AddWithValue("@V2", p_V2);
            cmdInsert.ExecuteNonQuery();

            int newquId = 0;  // Not necessary so set to zero

            cnSettings.Close();

            return newquId;
        }

        /// <summary>
        /// Overwrites every column of query p_id. Unlike AddOSMquery, the name is stored untrimmed.
        /// An SQLiteException is shown rather than thrown, and an id with no row changes nothing.
        /// </summary>
        public static void UpdateOSMQuery(int p_id, string p_name, bool p_expertMode, string p_color1, string p_color2, string p_K1, string p_V1, string p_connector, string p_distance, string p_K2, string p_V2, bool p_showBoth, bool p_nodes, bool p_ways, bool p_relations)
        {
            string queryStr = "UPDATE OSM_queries SET " +
                "qu_name = @name" +
                ", qu_expertMode = " + general.makeSQLiteBoolFromBool(p_expertMode) +
                ", qu_color1 = @color1" +
                ", qu_color2 = @color2" +
                ", qu_K1 = @K1" +
                ", qu_V1 = @V1" +
                ", qu_connectValue = @connector" +
                ", qu_distance = @distance" +
                ", qu_K2 = @K2" +
                ", qu_V2 = @V2" +
                ", qu_showBoth = " + general.makeSQLiteBoolFromBool(p_showBoth) +
                ", qu_includeNodes = " + general.makeSQLiteBoolFromBool(p_nodes) +
                ", qu_includeWays = " + general.makeSQLiteBoolFromBool(p_ways) +
                ", qu_includeRelations = " + general.makeSQLiteBoolFromBool(p_relations) +

            " WHERE qu_id = " + p_id.ToString() + ";";

            SQLiteCommand cmdUpdate = new SQLiteCommand(cnSettings);
            cmdUpdate.CommandText = queryStr;
            cmdUpdate.Parameters.AddWithValue("@name", p_name);
            cmdUpdate.Parameters.AddWithValue("@color1", p_color1);
            cmdUpdate.Parameters.AddWithValue("@color2", p_color2);
            cmdUpdate.Parameters.AddWithValue("@K1", p_K1);
            cmdUpdate.Parameters.AddWithValue("@V1", p_V1);
            cmdUpdate.Parameters.AddWithValue("@connector", p_connector);
            cmdUpdate.Parameters.AddWithValue("@distance", p_distance);
            cmdUpdate.Parameters.AddWithValue("@K2", p_K2);
            cmdUpdate.Parameters.AddWithValue("@V2", p_V2);
            try
            {
                if (cnSettings.State != ConnectionState.Open) cnSettings.Open();
                cmdUpdate.ExecuteNonQuery();

                cnSettings.Close();
            }
            catch (SQLiteException sqle)
            {
                infoBox.Display("query could not be updated:" + sqle.Message);
            }
        }

        // ------------

        public static DataTable GetOSMQueryById(int p_id)
        {
            // Returns a DataTable with zero rows or one row, since qu_id is the key. After an
            // error it is returned empty.
            string queryStr = "SELECT * FROM OSM_queries WHERE qu_id = " + p_id.ToString() + ";";

            DataTable retVal = new DataTable();

            SQLiteDataAdapter osmAdapter = new SQLiteDataAdapter(queryStr, cnLookup);

            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                osmAdapter.Fill(retVal);
                cnLookup.Close();
            }
            catch (SQLiteException sqle)
            {
                infoBox.Display("Cannot find the OSM query:" + sqle.Message);
                // not close here
            }
            return retVal;
        }

        // -------------

        public static DataTable GetOSMQueryByName(string p_name)
        {
            // Matches qu_name exactly, case included. qu_name is not unique, so the table can hold
            // several rows, and the caller decides which one to use.
            string queryStr = "SELECT * FROM OSM_queries WHERE qu_name = @name;";

            DataTable retVal = new DataTable();

            SQLiteDataAdapter osmAdapter = new SQLiteDataAdapter(queryStr, cnLookup);
            osmAdapter.SelectCommand.Parameters.AddWithValue("@name", p_name);

            try
            {
                if (cnLookup.State != ConnectionState.Open) cnLookup.Open();
                osmAdapter.Fill(retVal);
                cnLookup.Close();
            }
            catch (SQLiteException sqle)
            {
                infoBox.Display("Cannot find the OSM query:" + sqle.Message);
                // not close here
            }
            return retVal;
        }

        //---------------

        public static void DeleteOSMquery(int p_id)
        {
            // Deletes by qu_id on cnDb_manage and closes the connection afterwards. Errors are not
            // caught here.
            if (cnDb_manage.State != ConnectionState.Open) cnDb_manage.Open();

            SQLiteCommand cmdDelete = new SQLiteCommand(cnDb_manage);
            string queryStr = "DELETE FROM OSM_queries WHERE qu_id = " + p_id.ToString() + ";";
            cmdDelete.CommandText = queryStr;
            cmdDelete.ExecuteNonQuery();

            if (cnDb_manage.State != ConnectionState.Closed) cnDb_manage.Close();
        }

    }
}
