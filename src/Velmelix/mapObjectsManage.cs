/*
 * Keeps map objects (lines and filled surfaces with their style settings) in an SQLite file and
 * rebuilds the map overlay shapes that show them. Each object is one row in the objects table, and
 * its vertices are rows in the points table, linked by po_ob_id and ordered by po_seq. Several
 * static connections point at the same file, and most methods open the one they use and close it
 * when done, so callers should not expect a connection to stay open after a call. LoadMapObjects
 * makes sure the schema exists, then fills MainForm.MapObjectList and MainForm.ovlMapObjects.
 * addObject, editObject and deleteObject write changes, while RefreshMapObject and RemoveMapObject
 * keep the overlay in step by matching each shape's and marker's Tag to the object id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

using ValteLor;
using static velmelix.MapObject;


namespace velmelix
{
    /// <summary>
    /// Nearly every member is static and works on shared static connections and the shared MainForm
    /// overlay, so calls from anywhere in the program act on the same database file and map state.
    /// </summary>
    public class mapObjectsManage
    {
        /// <summary>
        /// The numbers 0 to 4 follow the System.Drawing.Drawing2D.DashStyle order. ob_lineStyle
        /// stores this same numbering, and the stored value is cast straight to DashStyle when pens
        /// are built.
        /// </summary>
        public enum lineStyles
        {
            Solid = 0,
            Dash = 1,
            Dot = 2,
            DashDot = 3,
            DashDotDot = 4,
        }

        /// <summary>
        /// Static field initializers run in the order they are written, so this path is set before
        /// dbConnString is built from it on the next line.
        /// </summary>
        public static string MapObjectsDbFile = Program.Velmelix_mapObjectsFile;

        /// <summary>
        /// Version=3 selects the SQLite 3 file format. Every shared connection below is built from
        /// this one string, so they all open the same file.
        /// </summary>
        public static string dbConnString = "Data Source=" + MapObjectsDbFile + ";Version=3;";

        /// <summary>
        /// The five connections are separate objects on the same file, and each method uses a fixed
        /// one. Schema work goes through cnMapObjects, identity lookups through cnLookup, object
        /// reads and writes through cnSettings, and deletes through cnDb_manage.
        /// </summary>
        public static SQLiteConnection cnMapObjects = new System.Data.SQLite.SQLiteConnection(dbConnString); 
        public static SQLiteConnection cnLookup = new System.Data.SQLite.SQLiteConnection(dbConnString);  
        public static SQLiteConnection cnSettings = new System.Data.SQLite.SQLiteConnection(dbConnString); 
        public static SQLiteConnection cnDb_manage = new System.Data.SQLite.SQLiteConnection(dbConnString);
        public static SQLiteConnection cnFavourites2 = new System.Data.SQLite.SQLiteConnection(dbConnString);

        /// <summary>
        /// Holds the transaction most recently begun by addObject, editObject or deleteObject. Each
        /// of those methods commits it before returning.
        /// </summary>
        public static SQLiteTransaction dbTransaction;

        public string insCommand = "";
        public string updateCommand = "";

        public mapObjectsManage()
        {
        }

 
        // database
        //*********
        public static int getIdentity(string tableName, string idColumn)
        {  
            // Gets the largest value in idColumn, and addObject uses that as the id of the row it
            // just inserted. If the table is empty, MAX gives NULL, Convert.ToInt32 throws on
            // DBNull, and the catch shows a message and returns -1. Any other failure also returns
            // -1. Example: with existing ob_id values 3, 7 and 12, the result is 12.
            int ival = -1;
            // Table and column names cannot be bound as parameters, so they are concatenated into
            // the SQL text.
            string sql = "SELECT MAX(" + idColumn + ") FROM '" + tableName + "';";
            SQLiteCommand cmd = new SQLiteCommand(sql, cnLookup);
            try
            {
                if (cnLookup.State != System.Data.ConnectionState.Open)
                {
                    cnLookup.Open();
                }
                ival = Convert.ToInt32(cmd.ExecuteScalar());
                cnLookup.Close();
            }
            catch
            {
                infoBox.Display("Cannot find new database row (" + tableName + ")");
            }
            return ival;
        }

        //*********
        public static void dbCreate(string dbFile)
        {
            // Creates the file if it is missing, then adds each table that tableExists does not
            // report. The table checks and the creation both run on cnMapObjects, whose connection
            // string is fixed to MapObjectsDbFile. Exceptions are shown in an infoBox and not
            // rethrown, so LoadMapObjects carries on after a failure.
            try
            {
                if (!System.IO.File.Exists(dbFile))
                {
                    // CreateFile makes an empty SQLite file, and the tables are added by the steps
                    // that follow.
                    SQLiteConnection.CreateFile(dbFile);
                }
                if (!tableExists("objects", "table"))
                {
                    createTableObjects(dbFile);
                }
                if (!tableExists("points", "table"))
                {
                    createTablePoints(dbFile);
                }
            }
            catch (Exception ex)
            {
                infoBox.Display(ex.Message);
            }
        }

        /// <summary>
        /// Opens the shared cnMapObjects connection and leaves it open until some other method
        /// closes it.
        /// </summary>
        public void dbOpen(string dbFile)
        {
            if (cnMapObjects.State != System.Data.ConnectionState.Open)
            {
                cnMapObjects.Open();
            }
        }

        /// <summary>
        /// Counts the sqlite_master rows that match the given type ("table" here) and name. A
        /// result of 0 means false and 1 means true.
        /// </summary>
        public static bool tableExists(string tableName, string par_tableType)
        {
            if (cnMapObjects.State != System.Data.ConnectionState.Open)
            {
                cnMapObjects.Open();
            }
            SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) as bestaat FROM sqlite_master WHERE type='" + par_tableType + "' AND name='" + tableName + "'", cnMapObjects);
            // ExecuteScalar returns the count as a number, and Convert.ToBoolean turns 0 into
            // false and any other count into true.
            bool ifExists = Convert.ToBoolean(cmd.ExecuteScalar());
            // The connection is closed even if the caller had it open, so callers that rely on
            // cnMapObjects must reopen it afterwards.
            cnMapObjects.Close();
            return ifExists;
        }       

        /// <summary>
        /// Reads the table's column list without fetching data and compares it against
        /// p_columnName. If the column is missing and p_addColumn is set, it adds the column with
        /// ALTER TABLE. Example: columnExists("objects", "ob_centerLat", "DOUBLE", true) on a table
        /// without that column runs "ALTER TABLE objects ADD COLUMN ob_centerLat DOUBLE;" and
        /// returns true. It returns false when adding fails.
        /// </summary>
        public static bool columnExists(string p_tableName, string p_columnName, string p_columnDefinitionString, bool p_addColumn)
        {
            // p_columnDefinitionString should look like "TEXT" or "INT" as used in CREATE TABLE
            bool result = false;
            // WHERE 1=0 returns no rows, but the adapter still fills the DataTable's column
            // definitions from the query's result shape.
            SQLiteCommand ccmd = new SQLiteCommand("SELECT * FROM " + p_tableName + " WHERE 1=0;", cnMapObjects);
            DataTable table = new DataTable(p_tableName);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(ccmd);
            // The connection is opened before Fill so that it is still open for the ALTER TABLE
            // step. Fill would otherwise open and close it on its own.
            if (cnMapObjects.State != System.Data.ConnectionState.Open)
            {
                cnMapObjects.Open();
            }
            adapter.Fill(table);
            int columnCount = table.Columns.Count;
            foreach (DataColumn column in table.Columns)
            {
                // Both names are trimmed and lower-cased, so "OB_Name " matches "ob_name".
                if (column.ColumnName.Trim().ToLower() == p_columnName.Trim().ToLower())
                {
                    result = true;
                    break;
                }
            }
            if (p_addColumn && !result) // didn't find column, alter the table to add the column
            {
                // The definition string goes after the column name as written, so it can carry a
                // type and, if needed, a DEFAULT clause.
                string command0 = "ALTER TABLE " + p_tableName + " ADD COLUMN " + p_columnName + " " + p_columnDefinitionString + ";";
                // All three handlers show the same message, differing only in the e1/e2/e3 tag,
                // and report false. Because every error is caught, the Close at the end always
                // runs.
                try
                {
                    SQLiteCommand addCommand = new SQLiteCommand(command0, cnMapObjects);
                    addCommand.ExecuteNonQuery();
                    result = true;
                }
                catch (System.IO.IOException ex)
                {
                    infoBox.Display("Could not add new column " + p_columnName + " to the map objects database " +
                        "\nError e1: " + ex.Message +
                        "\nDo you have Windows permisson to change the file " + MapObjectsDbFile + "?");
                    result = false;
                }
                catch (System.Data.SQLite.SQLiteException eSql)
                {
                    infoBox.Display("Could not add new column " + p_columnName + " to the map objects database " +
                        "\nError e2: " + eSql.Message +
                        "\nDo you have Windows permisson to change the file " + MapObjectsDbFile + "?");
                    result = false;
                }
                catch (Exception ex)
                {
                    infoBox.Display("Could not add new column " + p_columnName + " to the map objects database " +
                        "\nError e3: " + ex.Message +
                        "\nDo you have Windows permisson to change the file " + MapObjectsDbFile + "?");
                    result = false;
                }
            }
            // Closes even when the caller had the connection open beforehand.
            cnMapObjects.Close();
            return result;
        }

        // objects
        //****************************************************************
        // objects
        //****************************************************************

        //*********
        public static void createTableObjects(string dbFile)
        {
            // Opens cnMapObjects, runs the schema script, shows any error with an e1/e2/e3 tag,
            // and closes. dbCreate calls this only when no objects table was found, so the index
            // in the script is built on a fresh table.
            if (cnMapObjects.State != System.Data.ConnectionState.Open)
            {
                cnMapObjects.Open();
            }

            // ob_id is INTEGER PRIMARY KEY AUTOINCREMENT, so ids start at 1 and deleted ids are
            // not given out again. That lets getIdentity's MAX identify the newest row. The column
            // defaults (line width 2, style 0, the colour strings) match the values the
            // MakeMapObjectFrom methods set. The two statements are sent in one command text and
            // run in order.
            string templateCommand = "CREATE TABLE IF NOT EXISTS [objects]([ob_id] INTEGER PRIMARY KEY AUTOINCREMENT," +
            "[ob_active] BOOLEAN DEFAULT 1," +   // SQLite does not have a boolean type, but in order to copy with DB Browser, it should look like a boolean
            "[ob_type] NVARCHAR(5) NOT NULL ON CONFLICT FAIL, " +  
             "[ob_name] NVARCHAR(30) NOT NULL ON CONFLICT FAIL DEFAULT name COLLATE NOCASE, " +
            "[ob_description] NVARCHAR(200), " + 
            "[ob_lineColor] NVARCHAR(9) DEFAULT '#FFFF0000', " + 
            "[ob_fillColor] NVARCHAR(9) DEFAULT '#20FF0000', " + 
            "[ob_lineWidth] INT NOT NULL ON CONFLICT FAIL DEFAULT 2, " +
            "[ob_lineStyle] INT NOT NULL ON CONFLICT FAIL DEFAULT 0, " +
            "[ob_fillStyle] INT NOT NULL ON CONFLICT FAIL DEFAULT 0," +
            "[ob_labelLat] DOUBLE NOT NULL DEFAULT 0," +
            "[ob_labelLon] DOUBLE NOT NULL DEFAULT 0," +
            "[ob_showLabel] BOOLEAN DEFAULT 1, " +   
            "[ob_labelOnStem] BOOLEAN DEFAULT 1, " +   //the location of the label
            "[ob_centerLat] DOUBLE NOT NULL DEFAULT 0," +
            "[ob_centerLon] DOUBLE NOT NULL DEFAULT 0); " +
            "CREATE UNIQUE INDEX[id] ON[objects]([ob_id]);";

            // Both CREATE statements run through this single command.
            SQLiteCommand cmd = new SQLiteCommand(templateCommand, cnMapObjects);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (System.IO.IOException e)
            {
                infoBox.Display("ObjectsManage e1: " + e.Message);
            }
            catch (SQLiteException eSql)
            {
                infoBox.Display("ObjectsManage e2: " + eSql.Message);
            }
            catch (Exception e)
            {
                infoBox.Display("ObjectsManage e3: " + e.Message);
            }

            // Reached after any error as well, since every exception above is caught.
            cnMapObjects.Close();
        }

        //*********
        public static void createTablePoints(string dbFile)
        {
            // This is a plain CREATE TABLE without IF NOT EXISTS, so it raises an error if points
            // already exists. dbCreate calls it only after tableExists reports no such table, and
            // any error is shown instead of being thrown.
            if (cnMapObjects.State != System.Data.ConnectionState.Open)
            {
                cnMapObjects.Open();
            }

            // po_ob_id ties each vertex to objects.ob_id, and po_seq gives its position in the
            // list, counting from 0. The index on po_ob_id serves the per-object point queries and
            // deletes in this class.
            string templateCommand = "CREATE TABLE[points]([po_id] INTEGER PRIMARY KEY AUTOINCREMENT," +
            "[po_ob_id] INTEGER(4) NOT NULL ON CONFLICT FAIL, " +
            "[po_seq] INTEGER(6), " +
            "[po_lat] DOUBLE DEFAULT 0," +
            "[po_lon] DOUBLE DEFAULT 0); " +
            "CREATE INDEX[ob_id] ON[points]([po_ob_id]);";

            SQLiteCommand cmd = new SQLiteCommand(templateCommand, cnMapObjects);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                infoBox.Display("dbm 159: " + e.Message);
            }
            cnMapObjects.Close();
        }

        // database operations
        //********************
        // database operations
        //********************

        static public bool dbOpen()
        {
            // Returns true only if cnMapObjects actually reports Open afterwards. An exception
            // from Open is swallowed and reported as false.
            bool result = false;
            try
            {
                if (mapObjectsManage.cnMapObjects.State != ConnectionState.Open)
                {
                    mapObjectsManage.cnMapObjects.Open();
                }
                if (mapObjectsManage.cnMapObjects.State == ConnectionState.Open)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        static public bool dbClose()
        {
            // Mirrors dbOpen(): true only when the connection ends up Closed, and false if closing
            // throws.
            bool result = false;
            try
            {
                if (mapObjectsManage.cnMapObjects.State != ConnectionState.Closed)
                {
                    mapObjectsManage.cnMapObjects.Close();
                }
                if (mapObjectsManage.cnMapObjects.State == ConnectionState.Closed)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        // edit objects
        //****************************************************************
        // edit objects
        //****************************************************************


        //****************************************
        static public int addObject(MapObject p_object)
        {
            // An empty name is refused with 0, which is never a real id because AUTOINCREMENT
            // starts at 1. Otherwise the object row is inserted, its new id is read back, and the
            // vertices are inserted with po_seq 0, 1, 2… inside one transaction. The new id is
            // returned. Example: a 3-point object that receives ob_id 12 produces point rows
            // (12,0,…), (12,1,…) and (12,2,…).
            if (p_object.Name == string.Empty)
            {
                infoBox.Display("Object has no name");
                return 0;
            }
            int isVisibleInt = (int)p_object.LineStyle;
            // The connection is opened here and closed at the end of the method.
            if (cnSettings.State != ConnectionState.Open)  // open db if needed
            {
                cnSettings.Open();
            }
            // All values are bound as parameters, so names and descriptions containing quotes are
            // stored as written.
            string sql1 = "INSERT INTO objects (ob_type, ob_name, ob_description, ob_lineColor, ob_lineWidth, ob_lineStyle, ob_fillColor, ob_active, ob_showLabel, ob_labelOnStem, ob_fillStyle, ob_labelLat, ob_labelLon, ob_centerLat, ob_centerLon) " +
                            "VALUES (@type, @name, @description, @lineColor, @lineWidth, @lineStyle, @fillColor, @active, @showLabel, @labelOnStem, @fillStyle, @labelLat, @labelLon, @centerLat, @centerLon);";

            SQLiteCommand cmd1 = new SQLiteCommand(cnSettings);
            cmd1.CommandText = sql1;
            cmd1.Parameters.AddWithValue("@type", p_object.Type.Trim());
            cmd1.Parameters.AddWithValue("@name", p_object.Name.Trim());
            cmd1.Parameters.AddWithValue("@description", p_object.Description.Trim());
            cmd1.Parameters.AddWithValue("@lineColor", p_object.LineColor);
            cmd1.Parameters.AddWithValue("@lineWidth", p_object.LineWidth);
            cmd1.Parameters.AddWithValue("@lineStyle", (int)p_object.LineStyle);
            cmd1.Parameters.AddWithValue("@fillColor", p_object.FillColor);
            // The boolean flags are passed as their ToString() text, "True" or "False".
            cmd1.Parameters.AddWithValue("@active", p_object.Active.ToString());
            cmd1.Parameters.AddWithValue("@showLabel", p_object.ShowNameLabel.ToString());
            cmd1.Parameters.AddWithValue("@labelOnStem", p_object.LabelOnStem.ToString());
            cmd1.Parameters.AddWithValue("@fillStyle", (int)p_object.FillStyle);
            cmd1.Parameters.AddWithValue("@labelLat", p_object.LabelPosition.Lat);
            cmd1.Parameters.AddWithValue("@labelLon", p_object.LabelPosition.Lng);
            cmd1.Parameters.AddWithValue("@centerLat", p_object.CenterPosition.Lat);
            cmd1.Parameters.AddWithValue("@centerLon", p_object.CenterPosition.Lng);
            // No transaction is open yet, so this insert commits at once. That makes it visible to
            // the separate cnLookup connection that getIdentity uses next.
            cmd1.ExecuteNonQuery();
            // Because MAX(ob_id) is read right after the insert, the value is the new row's id as
            // long as no other insert landed in between.
            int result = getIdentity("objects", "ob_id");  // there should be one new row in objects
            string sql2 = "INSERT INTO points (po_ob_id, po_seq, po_lat, po_lon) ";
            string sql2b = "";
            int i1 = 0;
            SQLiteCommand cmd2 = new SQLiteCommand(cnSettings);
            // The point inserts that follow run inside this transaction and are committed together
            // at the Commit below.
            dbTransaction = cnSettings.BeginTransaction();
            foreach (PointLatLng p1 in p_object.Points)
            {
                // The point values are concatenated into the SQL text, using the number text
                // produced by general.MakeWebStringFromDouble. The object id and the sequence
                // counter are integers.
                sql2b = "VALUES (" + result.ToString() + ", " + i1.ToString() + ", " + general.MakeWebStringFromDouble(p1.Lat) + ", " + general.MakeWebStringFromDouble(p1.Lng) + ");";
                cmd2.CommandText = sql2 + sql2b;
                cmd2.ExecuteNonQuery();
                i1++;
            }
            // Commit happens only after every point row has been inserted.
            dbTransaction.Commit();
            cnSettings.Close();
            return result;
        }

        //****************************************
        static public bool MapObjectHasChanged(MapObject p_currentObject, MapObject p_oldObject)
        {
            if (p_currentObject.Type == p_oldObject.Type &&
                p_currentObject.Name == p_oldObject.Name &&
                p_currentObject.Description == p_oldObject.Description &&
                p_currentObject.LineColor == p_oldObject.LineColor &&
                p_currentObject.LineWidth == p_oldObject.LineWidth &&
                p_currentObject.LineStyle == p_oldObject.LineStyle &&
                p_currentObject.FillColor == p_oldObject.FillColor &&
                p_currentObject.FillStyle == p_oldObject.FillStyle &&
                p_currentObject.ShowNameLabel == p_oldObject.ShowNameLabel &&
                p_currentObject.LabelOnStem == p_oldObject.LabelOnStem &&
                p_currentObject.LabelPosition == p_oldObject.LabelPosition)
            {
                // Reached only when every compared property is equal.
                return false;  // the map object has not changed
            }
            else
            {
                return true;
            }
        }

        //****************************************
        static public int editObject(MapObject p_object)
        {
            // Overwrites the object row that matches p_object.Id, then replaces all of its point
            // rows. The update, the delete and the re-inserts all run inside one transaction, so
            // they are committed together. The method returns p_object.Id whether or not a row
            // matched.
            string sql = "UPDATE objects SET " +
                " ob_type = @type, ob_name = @name, ob_description = @description, ob_lineColor = @lineColor, ob_lineWidth = @lineWidth" +
                    ", ob_lineStyle = @lineStyle, ob_fillColor = @fillColor, ob_fillStyle = @fillStyle, ob_active = @active" +
                    ", ob_showLabel = @showLabel, ob_labelOnStem = @labelOnStem, ob_labelLat = @labelLat, ob_labelLon = @labelLon" +
                    ", ob_centerLat = @centerLat, ob_centerLon = @centerLon" +
                    " WHERE ob_id = @id;";
            SQLiteCommand cmd = new SQLiteCommand(cnSettings);
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("@type", p_object.Type.Trim());
            cmd.Parameters.AddWithValue("@name", p_object.Name.Trim());
            cmd.Parameters.AddWithValue("@description", p_object.Description.Trim());
            cmd.Parameters.AddWithValue("@lineColor", p_object.LineColor.Trim());
            cmd.Parameters.AddWithValue("@lineWidth", p_object.LineWidth);
            cmd.Parameters.AddWithValue("@lineStyle", (int)p_object.LineStyle);
            cmd.Parameters.AddWithValue("@fillColor", p_object.FillColor.Trim());
            cmd.Parameters.AddWithValue("@fillStyle", (int)p_object.FillStyle);
            cmd.Parameters.AddWithValue("@active", p_object.Active.ToString());
            cmd.Parameters.AddWithValue("@showLabel", p_object.ShowNameLabel.ToString());
            cmd.Parameters.AddWithValue("@labelOnStem", p_object.LabelOnStem.ToString());
            cmd.Parameters.AddWithValue("@labelLat", p_object.LabelPosition.Lat);
            cmd.Parameters.AddWithValue("@labelLon", p_object.LabelPosition.Lng);
            cmd.Parameters.AddWithValue("@centerLat", p_object.CenterPosition.Lat);
            cmd.Parameters.AddWithValue("@centerLon", p_object.CenterPosition.Lng);
            cmd.Parameters.AddWithValue("@id", p_object.Id);
            // The connection must be open before BeginTransaction, which comes next.
            if (cnSettings.State != ConnectionState.Open)  // open db if needed
            {
                cnSettings.Open();
            }
            // Begun before the UPDATE runs, so the update, the delete and the re-inserts are all
            // committed by the same Commit.
            dbTransaction = cnSettings.BeginTransaction();
            cmd.ExecuteNonQuery();
            // The same command object is reused for the DELETE and INSERT texts, which carry no
            // parameters, so the old bindings are cleared.
            cmd.Parameters.Clear();
            // Replacing every point row keeps the stored sequence matched to p_object.Points.
            // Example: an object stored with 5 points and edited down to 3 ends with rows for
            // po_seq 0, 1 and 2 only.
            sql = "DELETE FROM points WHERE po_ob_id = " + p_object.Id.ToString() + ";";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            string sql2 = "INSERT INTO points (po_ob_id, po_seq, po_lat, po_lon) ";
            string sql2b = "";
            int i1 = 0;
            foreach (PointLatLng p1 in p_object.Points)
            {
                // Each vertex gets the next sequence number, starting at 0, in list order.
                sql2b = "VALUES (" + p_object.Id.ToString() + ", " + i1.ToString() + ", " + general.MakeWebStringFromDouble(p1.Lat) + ", " + general.MakeWebStringFromDouble(p1.Lng) + ");";
                cmd.CommandText = sql2 + sql2b;
                cmd.ExecuteNonQuery();
                i1++;
            }
            dbTransaction.Commit();
            cnSettings.Close();
            return p_object.Id;
        }

        //**************************************************
        static public void MoveLabelPosition(int p_objectId, PointLatLng p_labelPosition)
        {
            // Writes only the two label columns of the matching row. The values are put straight
            // into the SQL text, and no transaction is used. The overlay is not touched, so a
            // visible label marker has to be moved or rebuilt separately.
            string sql = "UPDATE objects SET  ob_labelLat = " + general.MakeWebStringFromDouble(p_labelPosition.Lat) +                             
                ", ob_labelLon = " + general.MakeWebStringFromDouble(p_labelPosition.Lng) + " WHERE ob_id = " + p_objectId.ToString() + ";";
            SQLiteCommand cmd = new SQLiteCommand(cnSettings);
            cmd.CommandText = sql;
            if (cnSettings.State != ConnectionState.Open)  // open db if needed
            {
                cnSettings.Open();
            }           
            cmd.ExecuteNonQuery();
            cnSettings.Close();
        }

        //***************************************
        static public void deleteObject(int p_id)
        {
            // Deletes the object's point rows and then its object row in one transaction on
            // cnDb_manage. After that it removes the object's shapes and markers from the overlay.
            // MainForm.MapObjectList is not changed here.
            if (cnDb_manage.State != System.Data.ConnectionState.Open)
            {
                cnDb_manage.Open();
            }
             // begin a transaction here so locked db can roll back
            dbTransaction = cnDb_manage.BeginTransaction();
            // The command is created after BeginTransaction on the same connection, so both DELETE
            // statements belong to that transaction.
            SQLiteCommand cmd = new SQLiteCommand(cnDb_manage);
            string sql = "DELETE FROM points WHERE po_ob_id = " + p_id.ToString() + ";";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            sql = "DELETE FROM objects WHERE ob_id = " + p_id.ToString() + ";";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            dbTransaction.Commit();
            // Closes only if the connection is not already closed.
            if (cnDb_manage.State != System.Data.ConnectionState.Closed)
            {
                cnDb_manage.Close();
            }
            // The overlay is cleared only after the database rows have been committed.
            RemoveMapObject(p_id);
        }

        //********************************************
        public static void LoadMapObjects(bool p_includeHiddenObjects)
        {
            // dbCreate runs first, so on a missing or empty file the tables exist before they are
            // read. Clearing the overlay and the list means each call rebuilds everything from the
            // database. When p_includeHiddenObjects is true, inactive rows are loaded and drawn as
            // well.
            dbCreate(MapObjectsDbFile);
            MainForm.ovlMapObjects.Clear();
            MainForm.MapObjectList.Clear();
            MapObject mo1;
            GeoLine mapObjectLine;
            GeoSurface mapObjectSurface;
            System.Drawing.Pen pen1;

            // ob_name is declared COLLATE NOCASE, so this ordering, and therefore the order of
            // MapObjectList, ignores letter case.
            string sql = "SELECT * FROM objects ORDER BY ob_name";
            DataTable objectsTable = new DataTable("objects");
            SQLiteDataAdapter objectsAdapter = new SQLiteDataAdapter(sql, cnSettings);
            string sqlPoints = "";
            DataTable pointsTable = new DataTable("points");
            // The adapter starts with an empty query text, which is replaced for each object just
            // before its Fill.
            SQLiteDataAdapter pointsAdapter = new SQLiteDataAdapter(sqlPoints, cnSettings);

            // Opened once for the whole loop. Fill leaves an already-open connection open, and the
            // connection is closed after the loop.
            if (cnSettings.State != ConnectionState.Open)  // open db if needed
            {
                cnSettings.Open();
            }
            objectsTable.Clear();
            objectsAdapter.Fill(objectsTable);
            foreach (DataRow objectRow in objectsTable.Rows)
            {
                // Inactive rows are skipped unless hidden objects were requested.
                if (((bool)objectRow["ob_active"] || p_includeHiddenObjects))  // onlu proceed if object should be visible
                {
                    int obId = Convert.ToInt32(objectRow["ob_id"]);  
                    // Loads this object's vertices in po_seq order, so the shape is drawn in the
                    // order the points were stored.
                    sqlPoints = "SELECT po_lat, po_lon FROM points WHERE po_ob_id = " + obId.ToString() + " ORDER BY po_seq";
                    pointsAdapter.SelectCommand.CommandText = sqlPoints;
                    pointsTable.Clear();
                    pointsAdapter.Fill(pointsTable);
                    // An object with no point rows is left out entirely: it is neither listed nor
                    // drawn. This check also makes Points[0] below safe to use.
                    if (pointsTable.Rows.Count != 0)
                    {
                        mo1 = new MapObject(obId);
                        mo1.Points = makePllListFromDataTable(pointsTable);
                        mo1.Type = (string)objectRow["ob_type"];
                        mo1.Active = (bool)objectRow["ob_active"];
                        mo1.ShowNameLabel = (bool)objectRow["ob_showLabel"];
                        mo1.LabelOnStem = (bool)objectRow["ob_labelOnStem"];
                        mo1.Name = (string)objectRow["ob_name"];
                        mo1.Description = (string)objectRow["ob_description"];
                        mo1.LineColor = (string)objectRow["ob_lineColor"];
                        mo1.LineWidth = Convert.ToInt32(objectRow["ob_lineWidth"]);
                        mo1.LineStyle = (MapObject.lineStyles)objectRow["ob_lineStyle"];
                        mo1.FillColor = (string)objectRow["ob_fillColor"];
                        mo1.FillStyle = (fillStyles)objectRow["ob_fillStyle"];
                        // If either label coordinate is NULL, the label goes at the first vertex.
                        if (objectRow["ob_labelLat"].GetType() == typeof(System.DBNull)
                            || objectRow["ob_labelLon"].GetType() == typeof(System.DBNull)) // no label position
                        {
                            mo1.LabelPosition = mo1.Points[0];
                        }
                        else // use label position
                        {
                            mo1.LabelPosition = new PointLatLng((double)objectRow["ob_labelLat"], (double)objectRow["ob_labelLon"]);
                        }
                        // The object is added to the list before its shapes are built, so any type
                        // is listed. Only "line", "area", "isoline" and "circle" get shapes on the
                        // map.
                        MainForm.MapObjectList.Add(mo1);
                        if (mo1.Type == "line") // line object
                        {
                            // A line object becomes a GeoLine in the overlay's Routes collection.
                            // Tag holds the object id, which RemoveMapObject matches later.
                            mapObjectLine = new GeoLine(mo1.Points, mo1.Name);
                            mapObjectLine.Tag = obId;
                            mapObjectLine.Description = mo1.Description;
                            mapObjectLine.StrokeColor = mo1.LineColor;
                            mapObjectLine.StrokeWidth = mo1.LineWidth;
                            mapObjectLine.StrokeStyle = (GeoLine.lineStyles)mo1.LineStyle;
                            // The stored style number is cast straight to DashStyle, so 0 draws a
                            // solid line, 1 a dashed one and 2 a dotted one.
                            pen1 = general.MakePen(general.makeColorFromHTML(mapObjectLine.StrokeColor, Color.Red), mapObjectLine.StrokeWidth, (DashStyle)mapObjectLine.StrokeStyle, DashCap.Round);
                            mapObjectLine.Stroke = pen1;
                            // Lines respond to hit-testing, while surfaces below set
                            // IsHitTestVisible to false.
                            mapObjectLine.IsHitTestVisible = true;
                            if (mo1.Active || p_includeHiddenObjects) // only show it if the object should be shown
                            {
                                MainForm.ovlMapObjects.Routes.Add(mapObjectLine);
                                if (mo1.ShowNameLabel)  // add the label if it should be shown
                                {
                                    // Label markers take their image from MapLabel. When
                                    // LabelOnStem is true the stemmed bitmap is used, otherwise
                                    // the plain one. Tagging with obId lets RemoveMapObject find
                                    // the marker.
                                    MapLabel mll = new MapLabel(mapObjectLine.Name, "geoline");
                                    GeoMarker gml;
                                    if (mo1.LabelOnStem)
                                    {
                                        gml = new GeoMarker(mo1.LabelPosition, mll.BitmapOnStem, "mapObject");
                                    }
                                    else
                                    {
                                        gml = new GeoMarker(mo1.LabelPosition, mll.Bitmap, "mapObject");
                                    }
                                    gml.Tag = obId;

                                    MainForm.ovlMapObjects.Markers.Add(gml);
                                }
                            }
                        }
                        //area, isoline, circle
                        if ((string)objectRow["ob_type"] == "area" || (string)objectRow["ob_type"] == "isoline" || (string)objectRow["ob_type"] == "circle")  // surface
                        {
                            // Area, isoline and circle objects all become a GeoSurface in the
                            // overlay's Polygons collection and share the same stroke, fill and
                            // marker handling.
                            mapObjectSurface = new GeoSurface(mo1.Points, mo1.Name, "mapObject");
                            mapObjectSurface.Tag = obId;
                            mapObjectSurface.Description = mo1.Description;
                            mapObjectSurface.StrokeColor = mo1.LineColor;
                            mapObjectSurface.StrokeWidth = mo1.LineWidth;
                            mapObjectSurface.StrokeStyle = (GeoSurface.lineStyles)mo1.LineStyle;
                            pen1 = general.MakePen(general.makeColorFromHTML(mapObjectSurface.StrokeColor, Color.Red), mapObjectSurface.StrokeWidth, 
                                (DashStyle)mapObjectSurface.StrokeStyle, DashCap.Round);
                            mapObjectSurface.Stroke = pen1;
                            // make the fill
                            mapObjectSurface.FillColor = mo1.FillColor;
                            mapObjectSurface.FillStyle = (GeoSurface.fillStyles)mo1.FillStyle;
                            mapObjectSurface.IsHitTestVisible = false;
                            HatchStyle hatchStyle1 = HatchStyle.Horizontal;
                            // Fill style 0 gives a solid brush in the fill colour. Any other style
                            // gives a hatch brush whose lines use the fill colour over a
                            // transparent background.
                            if (Convert.ToInt32(mapObjectSurface.FillStyle) == 0)
                            {
                                mapObjectSurface.Fill = new System.Drawing.SolidBrush(general.makeColorFromHTML(mapObjectSurface.FillColor, Color.Red));
                            }
                            else
                            {
                                // Maps the stored hatch style to a HatchStyle, for example
                                // Hatch45deg to BackwardDiagonal. A value not listed keeps the
                                // Horizontal setting chosen above.
                                switch (mapObjectSurface.FillStyle)
                                {
                                    case GeoSurface.fillStyles.HatchHorizontal:
                                        hatchStyle1 = HatchStyle.Horizontal;
                                        break;
                                    case GeoSurface.fillStyles.HatchVertical:
                                        hatchStyle1 = HatchStyle.Vertical;
                                        break;
                                    case GeoSurface.fillStyles.Hatch45deg:
                                        hatchStyle1 = HatchStyle.BackwardDiagonal;
                                        break;
                                    case GeoSurface.fillStyles.Hatch135deg:
                                        hatchStyle1 = HatchStyle.ForwardDiagonal;
                                        break;
                                    default:
                                        break;
                                }
                                mapObjectSurface.Fill = new HatchBrush(hatchStyle1,
                                    general.makeColorFromHTML(mapObjectSurface.FillColor, Color.Red)
                                    , Color.Transparent);
                            }
                            if (mo1.Active || p_includeHiddenObjects) // only show it if the object should be shown
                            {
                                MainForm.ovlMapObjects.Polygons.Add(mapObjectSurface);
                                if (mo1.ShowNameLabel)  // add the label if it should be shown
                                {
                                    MapLabel mll = new MapLabel(mapObjectSurface.Name, "geosurface");
                                    GeoMarker gml;
                                    if (mo1.LabelOnStem)
                                    {
                                        gml = new GeoMarker(mo1.LabelPosition, mll.BitmapOnStem, "mapObject");
                                    }
                                    else
                                    {
                                        gml = new GeoMarker(mo1.LabelPosition, mll.Bitmap, "mapObject");
                                    }
                                    gml.Tag = obId;
                                    // The label's mouse-over tooltip shows the name, then the
                                    // description if it is not empty, then the area and perimeter
                                    // strings GeoSurface produces with the argument 2.
                                    gml.ToolTip = new GMapToolTip(gml);
                                    gml.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                                    gml.ToolTipText = mapObjectSurface.Name;
                                    if (mapObjectSurface.Description != string.Empty)
                                    {
                                        gml.ToolTipText += "\n" + mapObjectSurface.Description;
                                    }
                                    gml.ToolTipText += "\n" + ("Area: " + mapObjectSurface.GetFormattedAreaString(2) + "\nPerimeter: " + mapObjectSurface.GetFormattedPerimeterString(2));
                                    MainForm.ovlMapObjects.Markers.Add(gml);
                                }
                                //area, isoline, circle
                                if ((string)objectRow["ob_type"] == "area" || (string)objectRow["ob_type"] == "isoline" || (string)objectRow["ob_type"] == "circle")
                                {
                                    // The centre marker uses the stored centre when both
                                    // coordinates are present, otherwise the centre that
                                    // GeoSurface computes. The chosen value is also written back
                                    // to mo1.
                                    if (objectRow["ob_centerLat"].GetType() == typeof(System.DBNull)
                                        || objectRow["ob_centerLon"].GetType() == typeof(System.DBNull)) // no center position
                                    {
                                        mo1.CenterPosition = mapObjectSurface.CenterPosition;
                                    }
                                    else // use center position
                                    {
                                        mo1.CenterPosition = new PointLatLng((double)objectRow["ob_centerLat"], (double)objectRow["ob_centerLon"]);
                                    }
                                    // The centre marker is a small circle drawn in the surface's
                                    // stroke colour. Offset shifts the image relative to the
                                    // centre point, and Tag = obId lets it be removed along with
                                    // the other markers.
                                    GeoMarker gmct = new GeoMarker(mo1.CenterPosition,
                                        MakeGraphic.circle(9, general.makeColorFromHTML(mapObjectSurface.StrokeColor, Color.Blue), 15, 2, Color.White), "circle");

                                    gmct.Tag = obId;
                                    gmct.Offset = new System.Drawing.Point(-7, -7);
                                    // The tooltip is set only when the description column is not
                                    // NULL.
                                    if (objectRow["ob_description"].GetType() != typeof(System.DBNull))
                                    {
                                        gmct.ToolTipText = (string)objectRow["ob_description"];
                                    }
                                    MainForm.ovlMapObjects.Markers.Add(gmct);
                                }
                            }
                        }
                    }
                }
            }
            // Closes the connection that was opened before the loop.
            cnSettings.Close();
        }

        //*******************************
        static public MapObject GetMapObject(int p_id, bool p_openCloseDb)
        { 
            // Starts from a MapObject built with 0 and fills it from the row whose ob_id equals
            // p_id. ob_id is the primary key, so at most one row comes back. If no row matches,
            // the default object is returned unchanged. The row's own id is not copied into the
            // result.
            MapObject result = new MapObject(0);
            string sql = "SELECT * FROM objects WHERE ob_id=" + p_id.ToString();

            DataTable objectsTable = new DataTable("objects");
            SQLiteDataAdapter objectsAdapter = new SQLiteDataAdapter(sql, cnSettings);
            string sqlPoints = "";
            DataTable pointsTable = new DataTable("points");
            SQLiteDataAdapter pointsAdapter = new SQLiteDataAdapter(sqlPoints, cnSettings);

            // When p_openCloseDb is false the caller manages cnSettings. If it happens to be
            // closed, each Fill opens and closes it on its own.
            if (p_openCloseDb && cnSettings.State != System.Data.ConnectionState.Open)  
            {
                cnSettings.Open();  // open db if needed and requested
            }
            objectsTable.Clear();
            objectsAdapter.Fill(objectsTable);
            foreach (DataRow objectRow in objectsTable.Rows)
            {
                int obId = Convert.ToInt32(objectRow["ob_id"]);
                sqlPoints = "SELECT po_lat, po_lon FROM points WHERE po_ob_id = " + obId.ToString() + " ORDER BY po_seq";
                pointsAdapter.SelectCommand.CommandText = sqlPoints;
                pointsTable.Clear();
                pointsAdapter.Fill(pointsTable);
                result.Type = (string)objectRow["ob_type"];
                result.Active = (bool)objectRow["ob_active"];
                result.Name = (string)objectRow["ob_name"];
                result.Description = (string)objectRow["ob_description"];
                result.LineColor = (string)objectRow["ob_lineColor"];
                result.LineWidth = Convert.ToInt32(objectRow["ob_lineWidth"]);
                result.LineStyle = (MapObject.lineStyles)objectRow["ob_lineStyle"];
                result.FillColor = (string)objectRow["ob_fillColor"];
                result.FillStyle = (fillStyles)objectRow["ob_fillStyle"];
                result.ShowNameLabel = (bool)objectRow["ob_showLabel"];
                result.LabelOnStem = (bool)objectRow["ob_labelOnStem"];
                // The label and centre positions come straight from the row here, whereas
                // LoadMapObjects substitutes computed positions when these columns are NULL.
                result.LabelPosition = new PointLatLng((double)objectRow["ob_labelLat"], (double)objectRow["ob_labelLon"]);
                result.CenterPosition = new PointLatLng((double)objectRow["ob_centerLat"], (double)objectRow["ob_centerLon"]);
                result.Points = makePllListFromDataTable(pointsTable);
            }
            // The connection is closed only when this call was asked to manage it.
            if (p_openCloseDb && cnSettings.State != ConnectionState.Closed)
            {
                cnSettings.Close();
            }
            return result; 
        }

        //**************************
        static public void RemoveMapObject(int p_id)
        {
            // look for the map object and remove it
            for (int i = 0; i < MainForm.ovlMapObjects.Polygons.Count; i++)
            {
                // Only the first polygon and the first route with a matching Tag are removed.
                // Every matching marker is removed, because an object can have both a label marker
                // and a centre marker. The (int) casts require each overlay item's Tag to hold an
                // int.
                if ((int)MainForm.ovlMapObjects.Polygons[i].Tag == p_id)
                {
                    MainForm.ovlMapObjects.Polygons.RemoveAt(i);
                    break;
                }
            }
            for (int i = 0; i < MainForm.ovlMapObjects.Routes.Count; i++)
            {
                if ((int)MainForm.ovlMapObjects.Routes[i].Tag == p_id)
                {
                    MainForm.ovlMapObjects.Routes.RemoveAt(i);
                    break;
                }
            }
            for (int i = 0; i < MainForm.ovlMapObjects.Markers.Count; i++)
            {
                if ((int)MainForm.ovlMapObjects.Markers[i].Tag == p_id)
                {
                    // RemoveAt shifts the following items down one place, so i-- makes the next
                    // pass check the same index again. Example: with Tags [5, 5, 3] and p_id 5,
                    // both 5s are removed and [3] is left.
                    MainForm.ovlMapObjects.Markers.RemoveAt(i);
                    i--;
                }
            }
        }

        //***************************************
        static public void RefreshMapObject(bool p_isNewObject, MapObject p_object, int p_listIndex)
        {
            // A new object is added to MapObjectList. An existing one only has its overlay items
            // removed and rebuilt here, and its MapObjectList entry is left as it is. Visibility
            // depends only on Active. The centre marker appears only when CenterPosition is not
            // PointLatLng.Empty, with no computed fallback.
            if (p_isNewObject)
            {
                MainForm.MapObjectList.Add(p_object);
            }
            else
            {
                RemoveMapObject(p_object.Id);
            }
            GeoLine mapObjectLine;
            GeoSurface mapObjectSurface;
            System.Drawing.Pen pen1;
            // Builds the line shape and its label the same way LoadMapObjects does for line rows.
            if (p_object.Type == "line") // line object
            {
                mapObjectLine = new GeoLine(p_object.Points, p_object.Name);
                mapObjectLine.Tag = p_object.Id;
                mapObjectLine.Description = p_object.Description;
                mapObjectLine.StrokeColor = p_object.LineColor;
                mapObjectLine.StrokeWidth = p_object.LineWidth;
                mapObjectLine.StrokeStyle = (GeoLine.lineStyles)p_object.LineStyle;
                pen1 = general.MakePen(general.makeColorFromHTML(mapObjectLine.StrokeColor, Color.Red), mapObjectLine.StrokeWidth, (DashStyle)mapObjectLine.StrokeStyle, DashCap.Round);
                mapObjectLine.Stroke = pen1;
                mapObjectLine.IsHitTestVisible = true;
                if (p_object.Active)  // only show it if the object should be shown
                {
                    MainForm.ovlMapObjects.Routes.Add(mapObjectLine);
                    if (p_object.ShowNameLabel)  // add the label if it should be shown
                    {
                        MapLabel mll = new MapLabel(mapObjectLine.Name, "geoline");
                        GeoMarker gml;
                        if (p_object.LabelOnStem)
                        {
                            gml = new GeoMarker(p_object.LabelPosition, mll.BitmapOnStem, "mapObject");
                        }
                        else
                        {
                            gml = new GeoMarker(p_object.LabelPosition, mll.Bitmap, "mapObject");
                        }
                        gml.Tag = p_object.Id;
                        MainForm.ovlMapObjects.Markers.Add(gml);
                    }
                }
            }

            // Builds the surface shape, its fill and its label the same way LoadMapObjects does
            // for surface rows.
            if (p_object.Type == "area" || p_object.Type == "circle" || p_object.Type == "isoline")  // surface
            {
                mapObjectSurface = new GeoSurface(p_object.Points, p_object.Name, "mapObject");
                mapObjectSurface.Tag = p_object.Id;
                mapObjectSurface.Description = p_object.Description;
                mapObjectSurface.StrokeColor = p_object.LineColor;
                mapObjectSurface.StrokeWidth = p_object.LineWidth;
                mapObjectSurface.StrokeStyle = (GeoSurface.lineStyles)p_object.LineStyle;
                pen1 = general.MakePen(general.makeColorFromHTML(mapObjectSurface.StrokeColor, Color.Red), mapObjectSurface.StrokeWidth, (DashStyle)mapObjectSurface.StrokeStyle, DashCap.Round);
                mapObjectSurface.Stroke = pen1;
                // make the fill
                mapObjectSurface.FillColor = p_object.FillColor;
                mapObjectSurface.FillStyle = (GeoSurface.fillStyles)p_object.FillStyle;
                mapObjectSurface.IsHitTestVisible = false;
                HatchStyle hatchStyle1 = HatchStyle.Horizontal;
                // Fill style 0 gives a solid fill. Other styles map to hatches through the switch,
                // and an unlisted style stays Horizontal.
                if (Convert.ToInt32(mapObjectSurface.FillStyle) == 0)
                {
                    mapObjectSurface.Fill = new System.Drawing.SolidBrush(general.makeColorFromHTML(mapObjectSurface.FillColor, Color.Red));
                }
                else
                {
                    switch (mapObjectSurface.FillStyle)
                    {
                        case GeoSurface.fillStyles.HatchHorizontal:
                            hatchStyle1 = HatchStyle.Horizontal;
                            break;
                        case GeoSurface.fillStyles.HatchVertical:
                            hatchStyle1 = HatchStyle.Vertical;
                            break;
                        case GeoSurface.fillStyles.Hatch45deg:
                            hatchStyle1 = HatchStyle.BackwardDiagonal;
                            break;
                        case GeoSurface.fillStyles.Hatch135deg:
                            hatchStyle1 = HatchStyle.ForwardDiagonal;
                            break;
                        default:
                            break;
                    }
                    mapObjectSurface.Fill = new HatchBrush(hatchStyle1,
                        general.makeColorFromHTML(mapObjectSurface.FillColor, Color.Red)
                        , Color.Transparent);
                }
                if (p_object.Active)  // only show it if the object should be shown
                {
                    MainForm.ovlMapObjects.Polygons.Add(mapObjectSurface);
                    if (p_object.ShowNameLabel)  // add the label if it should be shown
                    {
                        MapLabel mll = new MapLabel(mapObjectSurface.Name, "geosurface");
                        GeoMarker gml;
                        if (p_object.LabelOnStem)
                        {
                            gml = new GeoMarker(p_object.LabelPosition, mll.BitmapOnStem, "mapObject");
                        }
                        else
                        {
                            gml = new GeoMarker(p_object.LabelPosition, mll.Bitmap, "mapObject");
                        }
                        gml.Tag = p_object.Id;
                        gml.ToolTip = new GMapToolTip(gml);
                        gml.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                        gml.ToolTipText = mapObjectSurface.Name;
                        if (mapObjectSurface.Description != string.Empty)
                        {
                            gml.ToolTipText += "\n" + mapObjectSurface.Description;
                        }
                        gml.ToolTipText += "\n" + ("Area: " + mapObjectSurface.GetFormattedAreaString(2) + "\nPerimeter: " + mapObjectSurface.GetFormattedPerimeterString(2));
                        MainForm.ovlMapObjects.Markers.Add(gml);
                    }
                    // The centre marker is skipped when the centre position is PointLatLng.Empty.
                    if (p_object.CenterPosition != PointLatLng.Empty)
                    {
                        GeoMarker gmct = new GeoMarker(p_object.CenterPosition,
                            MakeGraphic.circle(9, general.makeColorFromHTML(mapObjectSurface.StrokeColor, Color.Blue), 15, 2, Color.White), "circle");
                        gmct.Tag = p_object.Id;
                        gmct.Offset = new System.Drawing.Point(-7, -7);
                        gmct.IsVisible = true;
                        gmct.IsHitTestVisible = true;
                        // The tooltip is set only when the description is not an empty string.
                        if (p_object.Description != string.Empty)
                        {
                            gmct.ToolTipText = p_object.Description;
                        }
                        MainForm.ovlMapObjects.Markers.Add(gmct);
                    }
                }
            }
        }

        //**********************************
        public static List<PointLatLng> makePllListFromDataTable(DataTable p_table)
        {
            List<PointLatLng> result = new List<PointLatLng> { };
            foreach (DataRow point in p_table.Rows)
            {
                result.Add(new PointLatLng(Convert.ToDouble(point["po_lat"]), Convert.ToDouble(point["po_lon"])));
            }
            return result;
        }

        //***********************************
        public static List<PointLatLng> makePllListFromTrackpointList(List<TrackPoint> p_pointlist)
        {
            // Copies each track point's Position, keeping the track's order.
            List<PointLatLng> result = new List<PointLatLng> { };
            foreach (TrackPoint point in p_pointlist)
            {
                result.Add(point.Position);
            }
            return result;
        }

        //**********************************
        public static MapObject MakeMapObjectFromTrack(Track p_track)
        {
            // Wraps a track as a line object, using the same style values as the objects table
            // column defaults. The label goes at the first point, so a track with no points throws
            // ArgumentOutOfRangeException at Points[0]. A null track description becomes an empty
            // string.
            MapObject result = new MapObject();
            result.Points = makePllListFromTrackpointList(p_track.TrackPoints);
            result.LabelPosition = result.Points[0];
            result.Name = p_track.Name;
            result.Description =  p_track.Description ?? "";
            result.Active = true;
            result.Type = "line";
            result.LineColor = "#FFFF0000";
            result.LineWidth = 2;
            result.LineStyle = MapObject.lineStyles.Solid;
            result.FillColor = "#20FF0000";
            result.FillStyle = fillStyles.Color;
            result.ShowNameLabel = true;
            result.LabelOnStem = true;
            return result;
        }

        //**********************************
        public static MapObject MakeMapObjectFromGeoLine(GeoLine p_line)
        {
            // Wraps a GeoLine as an active line object with the default styling. The label goes at
            // its first point, and the description starts out empty.
            MapObject result = new MapObject();
            result.Points = p_line.Points;
            result.LabelPosition = result.Points[0];
            result.Name = p_line.Name;
            result.Description = "";
            result.Active = true;
            result.Type = "line";
            result.LineColor = "#FFFF0000";
            result.LineWidth = 2;
            result.LineStyle = MapObject.lineStyles.Solid;
            result.FillColor = "#20FF0000";
            result.FillStyle = fillStyles.Color;
            result.ShowNameLabel = true;
            result.LabelOnStem = true;
            return result;
        }

        //*************************************
        public static MapObject MakeMapObjectFromGeoSurface(GeoSurface p_area)
        {
            // Wraps a GeoSurface as an "area" object with the same default styling. The label goes
            // at its first point.
            MapObject result = new MapObject();
            result.Points = p_area.Points;
            result.LabelPosition = result.Points[0];
            result.Name = p_area.Name;
            result.Description = "";
            result.Active = true;
            result.Type = "area";
            result.LineColor = "#FFFF0000";
            result.LineWidth = 2;
            result.LineStyle = MapObject.lineStyles.Solid;
            result.FillColor = "#20FF0000";
            result.FillStyle = fillStyles.Color;
            result.ShowNameLabel = true;
            result.LabelOnStem = true;
            return result;
        }

        //*************************************
        public static MapObject MakeMapObjectFromOsmMarker(OsmMarker p_marker)
        {
            // Builds the points from the OSM feature's node list. A feature of type way_area
            // becomes an "area" object, and every other feature type becomes a "line". The styling
            // defaults are the same as in the other MakeMapObjectFrom methods.
            MapObject result = new MapObject();
            result.Points = geoTools.MakePointLatLngListFromNdsList(p_marker.OsmFeature.Nds);
            result.LabelPosition = result.Points[0];
            result.Name = p_marker.Name;
            result.Description = p_marker.Description;
            result.Active = true;
            if (p_marker.OsmFeature.ObjectType == ObjectTypes.way_area)
            {
                result.Type = "area";
            }
            else
            {
                result.Type = "line";
            }
            result.LineColor = "#FFFF0000";
            result.LineWidth = 2;
            result.LineStyle = MapObject.lineStyles.Solid;
            result.FillColor = "#20FF0000";
            result.FillStyle = fillStyles.Color;
            result.ShowNameLabel = true;
            result.LabelOnStem = true;
            return result;
        }

        //*****************************
        public static void vacuumDb()
        {
            // Uses a separate connection of its own, so the shared static connections are not
            // involved.
            string mapObjectsDbFile = Program.Velmelix_mapObjectsFile;
            string dbConnString = "Data Source=" + mapObjectsDbFile + ";Version=3;";
            SQLiteConnection mapObjectsCn = new System.Data.SQLite.SQLiteConnection(dbConnString);

            // The file size is read before VACUUM so it can be compared with the size afterwards.
            long origSize = general.fileSize(mapObjectsDbFile);
            long newSize = 0;

            try
            {
                if (mapObjectsCn.State != System.Data.ConnectionState.Open)  // open db if needed
                {
                    mapObjectsCn.Open();
                }
                // VACUUM rebuilds the database file, which can shrink it.
                string sql = "VACUUM";
                SQLiteCommand cmd = new SQLiteCommand(sql, mapObjectsCn);
                cmd.ExecuteNonQuery();
                // Closed before the size is measured again, so the new size reflects the finished
                // file.
                mapObjectsCn.Close();
                newSize = general.fileSize(mapObjectsDbFile);
                // The byte counts are reported only when the file got smaller. The {0:n0} format
                // adds group separators, so 1234567 shows as "1,234,567" in an English culture.
                if (newSize < origSize)
                {
                    infoBox.Display("Database is OK, file size from " + string.Format("{0:n0}", origSize) + " to " + string.Format("{0:n0}", newSize) + " B.");
                }
                else
                {
                    infoBox.Display("Database is OK");
                }
            }
            catch (DataException err)
            {
                infoBox.Display("database could not be compressed: " + err.Message);
            }
            finally
            {
                // Runs whether or not an error occurred, so the connection is not left open.
                if (mapObjectsCn.State != System.Data.ConnectionState.Closed)
                {
                    mapObjectsCn.Close();
                }
            }
        }
    }
}
