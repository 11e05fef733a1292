using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;

namespace velmelix
{
    /// <summary>
    /// Shared helpers: numbers and coordinates as text, colours, text, files and folders, units,
    /// KML coordinates, embedded resources, window placement and printing.
    /// </summary>
    public static class general
    {
        #region numbers and coordinates

        /// <summary>
        /// A number with a dot decimal and no thousands separator, whatever the culture, for URLs,
        /// SQL, GPX and KML. With p_decimals it is rounded to that many decimals, e.g. 52.123456
        /// with 4 gives "52.1235".
        /// </summary>
        public static string MakeWebStringFromDouble(double p_value, int p_decimals = 15)
        {
            string format = p_decimals > 0 ? "0." + new string('#', p_decimals) : "0";
            return p_value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a number written with a dot decimal (a comma is accepted too). Text that is not a
        /// number gives 0.
        /// </summary>
        public static double MakeDoubleFromWebString(string p_text)
        {
            double value;
            if (p_text == null) return 0;
            string text = p_text.Trim();
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            if (double.TryParse(text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            return 0;
        }

        /// <summary>
        /// A coordinate in the user's own number format, 6 decimals at most, for display in grids.
        /// </summary>
        public static string MakeLocalizedGeoStringFromDouble(double p_value)
        {
            return p_value.ToString("0.######", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// An elevation text (user's or dot format) as whole metres with no decimals, e.g. "12,6"
        /// gives "13". Text that is not a number gives "0".
        /// </summary>
        public static string MakeEleString(string p_elevation)
        {
            double ele;
            if (!double.TryParse(p_elevation, NumberStyles.Float, CultureInfo.CurrentCulture, out ele))
                ele = MakeDoubleFromWebString(p_elevation);
            return MakeWebStringFromDouble(Math.Round(ele, MidpointRounding.AwayFromZero), 0);
        }

        /// <summary>
        /// Keeps only the digits, e.g. " 12a3" gives "123"; nothing left gives "".
        /// </summary>
        public static string MakeValidNumString(string p_text)
        {
            return new string((p_text ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// "lat" + separator + "lng", both with a dot decimal and 6 decimals at most.
        /// </summary>
        public static string PuntLatLonString(PointLatLng p_point, string p_separator)
        {
            return MakeWebStringFromDouble(p_point.Lat, 6) + p_separator + MakeWebStringFromDouble(p_point.Lng, 6);
        }

        /// <summary>
        /// A number already in text (e.g. a grid value in the user's format) with its decimal
        /// comma turned into a dot.
        /// </summary>
        public static string PuntLatLonString(string p_number)
        {
            return p_number.Trim().Replace(",", ".");
        }

        /// <summary>
        /// KML order: "lng,lat".
        /// </summary>
        public static string PuntLonLatString(PointLatLng p_point)
        {
            return MakeWebStringFromDouble(p_point.Lng) + "," + MakeWebStringFromDouble(p_point.Lat);
        }

        /// <summary>
        /// True when the text is a number in the user's format; a minus sign only when
        /// p_allowNegative.
        /// </summary>
        public static bool IsNumeric(string p_text, bool p_allowNegative)
        {
            NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint;
            if (p_allowNegative) styles |= NumberStyles.AllowLeadingSign;
            double value;
            return double.TryParse(p_text, styles, CultureInfo.CurrentCulture, out value);
        }

        #endregion

        #region colours

        /// <summary>
        /// "#AARRGGBB", "#RRGGBB", "#RGB" (the # may be left out) or a colour name; anything else
        /// gives p_fallback.
        /// </summary>
        public static Color makeColorFromHTML(string p_html, Color p_fallback)
        {
            if (string.IsNullOrWhiteSpace(p_html)) return p_fallback;
            string hex = p_html.Trim().TrimStart('#');
            int argb;
            if (CheckValidHexColor(hex) && int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                return hex.Length == 8 ? Color.FromArgb(argb) : Color.FromArgb(255, Color.FromArgb(argb));
            try
            {
                return ColorTranslator.FromHtml(p_html.Trim());
            }
            catch (Exception)
            {
                return p_fallback;
            }
        }

        /// <summary>
        /// "#AARRGGBB" with alpha, "#RRGGBB" without.
        /// </summary>
        public static string makeHtmlFromColor(Color p_color, bool p_withAlpha)
        {
            string rgb = p_color.R.ToString("X2") + p_color.G.ToString("X2") + p_color.B.ToString("X2");
            return "#" + (p_withAlpha ? p_color.A.ToString("X2") : "") + rgb;
        }

        /// <summary>
        /// 6 or 8 hex digits, with or without a leading #.
        /// </summary>
        public static bool CheckValidHexColor(string p_color)
        {
            if (p_color == null) return false;
            string hex = p_color.Trim().TrimStart('#');
            return (hex.Length == 6 || hex.Length == 8) && hex.All(Uri.IsHexDigit);
        }

        public static Pen MakePen(Color p_color, int p_width, DashStyle p_dashStyle, DashCap p_dashCap)
        {
            Pen pen = new Pen(p_color, p_width);
            pen.DashStyle = p_dashStyle;
            pen.DashCap = p_dashCap;
            return pen;
        }

        #endregion

        #region text

        /// <summary>
        /// First character upper case, e.g. "metric" gives "Metric".
        /// </summary>
        public static string InitialCap(string p_text)
        {
            if (string.IsNullOrEmpty(p_text)) return p_text;
            return p_text.Substring(0, 1).ToUpper() + p_text.Substring(1);
        }

        /// <summary>
        /// Line breaks and tabs become spaces, the characters of p_removeChars are dropped,
        /// repeated spaces are joined and the ends trimmed.
        /// </summary>
        public static string CleanText(string p_text, string p_removeChars)
        {
            string text = (p_text ?? "").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
            foreach (char c in p_removeChars ?? "") text = text.Replace(c.ToString(), "");
            while (text.Contains("  ")) text = text.Replace("  ", " ");
            return text.Trim();
        }

        /// <summary>
        /// Double quotes become single quotes. The text goes into SQLite as a parameter, so single
        /// quotes are kept as they are.
        /// </summary>
        public static string cvQuotesCsharpToSqlite(string p_text)
        {
            return p_text.Replace('"', '\'');
        }

        /// <summary>
        /// p_dash, then the text wrapped at word boundaries into lines of at most p_width
        /// characters; each new line starts with p_indent. A single longer word stays whole.
        /// </summary>
        public static string multiLineString(string p_text, int p_width, string p_dash, string p_indent)
        {
            string result = p_dash;
            int lineLength = 0;
            foreach (string word in p_text.Split(' '))
            {
                if (lineLength > 0 && lineLength + 1 + word.Length > p_width)
                {
                    result += Environment.NewLine + p_indent;
                    lineLength = p_indent.Length;
                }
                else if (lineLength > 0)
                {
                    result += " ";
                    lineLength++;
                }
                result += word;
                lineLength += word.Length;
            }
            return result;
        }

        public static string makeSQLiteBoolFromBool(bool p_value)
        {
            return p_value ? "1" : "0";
        }

        /// <summary>
        /// One tooltip line: line breaks and tabs become spaces, and text longer than p_maxLength
        /// is cut there and ends in "...".
        /// </summary>
        public static string ChopLongTooltipText(string p_text, int p_maxLength)
        {
            string text = p_text.Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
            return text.Length > p_maxLength ? text.Substring(0, p_maxLength) + "..." : text;
        }

        /// <summary>
        /// Seconds as travel time in whole minutes, e.g. 3900 gives "1 hr. 5 min.".
        /// </summary>
        public static string formattedTime(int p_seconds)
        {
            int minutes = (int)Math.Round(p_seconds / 60.0, MidpointRounding.AwayFromZero);
            if (minutes < 60) return minutes.ToString() + " min.";
            return (minutes / 60).ToString() + " hr. " + (minutes % 60).ToString() + " min.";
        }

        #endregion

        #region files and folders

        /// <summary>
        /// Lets the user pick a file in p_folder with the filter p_filter; a new name may be
        /// typed. Returns the full path, or "" when cancelled.
        /// </summary>
        public static string selectFilePath(string p_folder, string p_filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = (p_folder ?? "").Replace('\\', Path.DirectorySeparatorChar);
                dialog.Filter = p_filter;
                dialog.CheckFileExists = false;
                dialog.RestoreDirectory = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        // Index of the extension's dot in a path with / or \ separators, or -1.
        private static int extensionDot(string p_file)
        {
            int dot = p_file.LastIndexOf('.');
            return dot > p_file.LastIndexOfAny(new[] { '/', '\\' }) ? dot : -1;
        }

        /// <summary>
        /// Gives the file the extension p_ext: an extension of letters only (.gpx, .osm, ...) is
        /// replaced, any other text is kept and the extension added. "" stays "".
        /// </summary>
        public static string addExtensionToFileName(string p_file, string p_ext)
        {
            if (string.IsNullOrWhiteSpace(p_file)) return "";
            string file = p_file.Trim();
            int dot = extensionDot(file);
            if (dot >= 0 && dot < file.Length - 1 && file.Substring(dot + 1).All(char.IsLetter))
                file = file.Substring(0, dot);
            return file + "." + p_ext;
        }

        /// <summary>
        /// The name with a time stamp before the extension, e.g. "trip_20240131_142501.gpx", and a
        /// counter if that exists as well.
        /// </summary>
        public static string nonExistentFilename(string p_file)
        {
            int dot = extensionDot(p_file);
            string stem = dot >= 0 ? p_file.Substring(0, dot) : p_file;
            string ext = dot >= 0 ? p_file.Substring(dot) : "";
            string file = stem + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ext;
            for (int i = 2; File.Exists(file); i++)
            {
                file = stem + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + i.ToString() + ext;
            }
            return file;
        }

        /// <summary>
        /// The part after the last / or \.
        /// </summary>
        public static string filenameWithoutPath(string p_file)
        {
            return p_file.Substring(p_file.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        }

        /// <summary>
        /// Size in bytes; 0 when the file does not exist.
        /// </summary>
        public static long fileSize(string p_file)
        {
            FileInfo fi = new FileInfo(p_file);
            return fi.Exists ? fi.Length : 0;
        }

        /// <summary>
        /// True when the folder exists or, with p_create, could be created. When creating fails a
        /// message is shown unless p_silent (the caller then reports it itself).
        /// </summary>
        public static bool FolderExists(string p_folder, bool p_create, bool p_silent)
        {
            if (string.IsNullOrWhiteSpace(p_folder)) return false;
            if (Directory.Exists(p_folder)) return true;
            if (!p_create) return false;
            try
            {
                Directory.CreateDirectory(p_folder);
                return true;
            }
            catch (Exception ex)
            {
                if (!p_silent) ValteLor.infoBox.Display("Cannot create the folder " + p_folder + "\n" + ex.Message);
                return false;
            }
        }

        #endregion

        #region units

        private const double kmPerMile = 1.609344;

        public static double KmToMiles(double p_km)
        {
            return p_km / kmPerMile;
        }

        public static double MilesToKm(double p_miles)
        {
            return p_miles * kmPerMile;
        }

        public static double MilesToFoot(double p_miles)
        {
            return p_miles * 5280;
        }

        /// <summary>
        /// Kilometres in the user's length unit: unchanged for "metric", miles otherwise.
        /// </summary>
        public static double kmOrMilesFromKm(double p_km)
        {
            return MainForm.LengthUnit == "metric" ? p_km : KmToMiles(p_km);
        }

        #endregion

        #region KML coordinates

        /// <summary>
        /// One KML coordinate "lng,lat[,alt]" as { lng, lat, alt }; a missing part is 0.
        /// </summary>
        public static List<double> getDataFromKmlCoordinate(string p_coordinate)
        {
            string[] parts = p_coordinate.Trim().Split(',');
            List<double> values = new List<double>();
            for (int i = 0; i < 3; i++)
            {
                values.Add(i < parts.Length ? MakeDoubleFromWebString(parts[i]) : 0);
            }
            return values;
        }

        /// <summary>
        /// KML coordinates ("lng,lat[,alt]" separated by white space) as track points.
        /// </summary>
        public static List<TrackPoint> makeListFromKmlCoordinates(string p_coordinates)
        {
            List<TrackPoint> points = new List<TrackPoint>();
            foreach (string coordinate in p_coordinates.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                List<double> values = getDataFromKmlCoordinate(coordinate);
                TrackPoint tp = new TrackPoint();
                tp.Position = new PointLatLng(values[1], values[0]);
                tp.elevation = values[2];
                points.Add(tp);
            }
            return points;
        }

        /// <summary>
        /// Track points as KML coordinates: "lng,lat,ele" separated by spaces.
        /// </summary>
        public static string makeKmlCoordinatesFromTrackpoinList(List<TrackPoint> p_points)
        {
            return string.Join(" ", p_points.Select(tp => MakeWebStringFromDouble(tp.Position.Lng) + "," +
                MakeWebStringFromDouble(tp.Position.Lat) + "," + MakeWebStringFromDouble(tp.elevation, 1)));
        }

        #endregion

        #region resources, windows and printing

        /// <summary>
        /// An image embedded in this assembly by its full manifest name, e.g.
        /// "velmelix.symbols.circle.png"; null when there is no such resource.
        /// </summary>
        public static Image getImageFromResourceManager(string p_manifestName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(p_manifestName))
            {
                if (stream == null) return null;
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }

        /// <summary>
        /// A cursor (.cur) embedded in this assembly; the default cursor when there is none.
        /// </summary>
        public static Cursor setCursor(string p_manifestName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(p_manifestName))
            {
                return stream == null ? Cursors.Default : new Cursor(stream);
            }
        }

        /// <summary>
        /// Pixels between the top of the form and the top of its client area.
        /// </summary>
        public static int getFormTitleBarHeight(Form p_form)
        {
            int height = p_form.RectangleToScreen(p_form.ClientRectangle).Top - p_form.Top;
            return height > 0 ? height : SystemInformation.CaptionHeight;
        }

        /// <summary>
        /// A stored window Left or Top moved back inside the screens, so that at least 100 pixels
        /// of the window stay visible.
        /// </summary>
        public static int keepOnScreen(int p_position)
        {
            Rectangle screens = SystemInformation.VirtualScreen;
            int min = Math.Min(screens.Left, screens.Top);
            int max = Math.Min(screens.Right, screens.Bottom) - 100;
            return Math.Max(min, Math.Min(p_position, max));
        }

        /// <summary>
        /// Shows the print preview of the picture, scaled to fit inside the margins (hundredths of
        /// an inch). Orientation 1 is portrait, 2 landscape, 3 or more follows the picture's shape.
        /// </summary>
        public static void printPictureWithPreview(Bitmap p_picture, int p_orientation, int p_left, int p_right, int p_top, int p_bottom)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                document.DefaultPageSettings.Landscape = p_orientation == 2 || (p_orientation > 2 && p_picture.Width > p_picture.Height);
                document.DefaultPageSettings.Margins = new Margins(p_left, p_right, p_top, p_bottom);
                document.PrintPage += (sender, e) =>
                {
                    Rectangle area = e.MarginBounds;
                    double scale = Math.Min((double)area.Width / p_picture.Width, (double)area.Height / p_picture.Height);
                    e.Graphics.DrawImage(p_picture, area.Left, area.Top, (int)(p_picture.Width * scale), (int)(p_picture.Height * scale));
                };
                preview.Document = document;
                preview.ShowDialog();
            }
        }

        /// <summary>
        /// Starts the JOSM installed in MainForm.josmInstallFolder (its launcher, or a josm*.jar
        /// through java) to download the box "south,west,north,east". False when nothing could
        /// be started.
        /// </summary>
        public static bool startJosmBatFile(string p_bbox)
        {
            string folder = MainForm.josmInstallFolder;
            if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder)) return false;
            string arguments = "--download=" + p_bbox;
            List<ProcessStartInfo> starts = new List<ProcessStartInfo>();
            foreach (string launcher in new[] { "josm.exe", "josm.bat", "josm" })
            {
                string file = Path.Combine(folder, launcher);
                if (File.Exists(file)) starts.Add(new ProcessStartInfo(file, arguments));
            }
            foreach (string jar in Directory.GetFiles(folder, "josm*.jar"))
            {
                starts.Add(new ProcessStartInfo("java", "-jar \"" + jar + "\" " + arguments));
            }
            foreach (ProcessStartInfo start in starts)
            {
                start.UseShellExecute = false;
                start.WorkingDirectory = folder;
                try
                {
                    Process.Start(start);
                    return true;
                }
                catch (Exception)
                {
                    // try the next way to start it
                }
            }
            return false;
        }

        #endregion
    }
}
