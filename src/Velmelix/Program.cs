using System;
using System.IO;

namespace velmelix
{
    /// <summary>
    /// Program-wide names, folders and licence state. Main is in its own part of this class.
    /// </summary>
    static partial class Program
    {
        public static readonly string ProductName = "Velmelix";

        // Major.minor.build.revision of this assembly, e.g. "1.0.0.0".
        public static readonly string AppVersion = typeof(Program).Assembly.GetName().Version.ToString();

        // The folder of velmelix.exe, without a trailing separator.
        public static readonly string StartupFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);

        // Default images, favourites and tracks folders go below this one.
        public static readonly string DocumentsFolder = makeFolder(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ProductName);

        // Settings, databases and velmelix.kml.
        public static readonly string VelmelixDataFolder = makeFolder(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductName);

        public static readonly string Velmelix_iniFile = Path.Combine(VelmelixDataFolder, "velmelix.ini");
        public static readonly string Crossmapzz_iniFile = Path.Combine(VelmelixDataFolder, "crossmapzz.ini");
        public static readonly string Velmelix_databaseFile = Path.Combine(VelmelixDataFolder, "velmelix.sqlite");
        public static readonly string Velmelix_mapObjectsFile = Path.Combine(VelmelixDataFolder, "mapobjects.sqlite");

        // Shipped beside the exe: the OSM tag database (table top_tags) and the category icons.
        public static readonly string OsmDatabaseFile = Path.Combine(StartupFolder, "osmtags.sqlite");
        public static readonly string iconFolderName = Path.Combine(StartupFolder, "icons");   // callers add "\\" + file name

        // Licence: no key exists, so this copy is unlicensed (0 expired, 1 unlicensed, 2 trial, 3 licensed).
        public static readonly bool Freeware = false;
        public static int versionInfo = 1;
        public static readonly DateTime trialExpireDate = DateTime.MinValue;
        public static readonly string licenseName = "";
        public static readonly string licenseEmail = "";

        private static string makeFolder(string p_parent, string p_name)
        {
            string folder = Path.Combine(p_parent, p_name);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
