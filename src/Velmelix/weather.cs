/*
 * Shows a five-day weather forecast for a map position in a dialog. The constructor sets the
 * legend units and then calls getWeather, which downloads the forecast as XML from OpenWeatherMap
 * and walks it with one forward-only reader. Each "time" element is handed to getOneDayWeather
 * with a running day number, and that number selects the grid column by building control names
 * such as "lblTempMax3". Small helpers convert metric values to imperial, cut off decimals and
 * colour the wind speed. The station position found in the response is handed out through
 * stationLocation only when the station icon is clicked.
 */
using System;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Globalization;
using GMap.NET;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
    /// <summary>
    /// Description of weather.
    /// </summary>
    /// 
    public class weather:Form
    {
        /// <summary>
        /// Requested position, copied from the constructor argument and put into the request URL.
        /// </summary>
        private double latW;
        private double lonW;
        /// <summary>
        /// Response body, opened in the first try block of getWeather and read by the second.
        /// </summary>
        private Stream strmWeather;
        /// <summary>
        /// Outer reader over the whole response; getOneDayWeather also reads attributes through it.
        /// </summary>
        private XmlReader weer;
        /// <summary>
        /// Subtree reader limited to the current "time" element, recreated for each day.
        /// </summary>
        private XmlReader dagWeer;
        /// <summary>
        /// Station coordinates parsed from the "location" element; it stays PointLatLng.Empty if
        /// the response has none.
        /// </summary>
        private PointLatLng station;

        string  dec_sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// Set by getOneDayWeather immediately before each setTemperatures call, so they only ever
        /// hold the current day's values.
        /// </summary>
        string minTemperature = "";
        string maxTemperature = "";

        /// <summary>
        /// Stays PointLatLng.Empty unless PxbShowStationClick runs, so code reading it after the
        /// dialog closes can tell whether the station was asked for.
        /// </summary>
        public PointLatLng stationLocation {get;set;}
        public weather(PointLatLng par_pos)
        {
            latW = par_pos.Lat;
            lonW = par_pos.Lng;
            station = PointLatLng.Empty;
            stationLocation = PointLatLng.Empty;
            InitializeComponent();

            // Reuses the running executable's icon for the window.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Any unit setting other than "metric" gets the imperial labels; pressure is shown in
            // hPa either way.
            if (MainForm.LengthUnit == "metric")
            {
                lblTempMin.Text = "Min temperature °C";
                lblTempMax.Text = "Max temperature °C";
                lblWindSpeed.Text = "Wind speed km/h";
                lblAirPressure.Text = "Air pressure hPa";
            }
            else
            {
                lblTempMin.Text = "Min temperature °F";
                lblTempMax.Text = "Max temperature °F";
                lblWindSpeed.Text = "Wind speed mi/h";
                lblAirPressure.Text = "Air pressure hPa";
            }

            // A failed download or parse has already shown a message box, so the form closes
            // itself.
            if (!getWeather())
                Close();
        }

        /// <summary>
        /// Returns false after showing a message if the request or the parsing fails, and true once
        /// every "time" element has been written to the grid.
        /// </summary>
        public bool getWeather()
        {
            try
            {
                // Five days match the five grid columns, whose control names end in 1 to 5; a
                // sixth day would look up a control that doesn't exist and end in the catch below.
                int dagen = 5;
                string baseWeb = "http://api.openweathermap.org/data/2.5/forecast/daily";
                // The request always asks for metric units, so all imperial conversion is done
                // locally.
                string othr = "?lat=" + general.MakeWebStringFromDouble(latW) + "&lon=" + general.MakeWebStringFromDouble(lonW) +
                            "&mode=xml&units=metric&cnt=" + dagen.ToString() +
                            "&APPID=YOUR_OPENWEATHERMAP_APPID";

                WebRequest wrt = WebRequest.Create(baseWeb + othr);
                WebResponse wrc = wrt.GetResponse();
                strmWeather = wrc.GetResponseStream();
            }
            catch (WebException)
            {
                ValteLor.infoBox.Display("No weather info available", "Network error while requesting weather info");
                return false;
            }
            catch (Exception exc)
            {
                ValteLor.infoBox.Display(exc.Message, "Error while requesting weather info");
                return false;
            }

            try
            {
                int i = 1;
                // With XmlResolver set to null, no external DTDs or entities are fetched while
                // parsing.
                weer = new XmlTextReader(strmWeather) { XmlResolver = null };
                Boolean plaats = false;
                while (weer.Read())
                {
                    // Only the first "name" node is used; the Read moves onto its text node, whose
                    // Value is the station name.
                    if (weer.Name == "name" && !plaats)
                    {
                        weer.Read();
                        lblStationName.Text = weer.Value;
                        plaats = true;
                    }

                    // Only a "location" element that carries attributes holds the coordinates,
                    // which is why AttributeCount is checked.
                    if (weer.NodeType == XmlNodeType.Element && weer.Name == "location" && weer.AttributeCount > 0)
                    {
                        string stationlat = weer.GetAttribute("latitude");
                        string stationlon = weer.GetAttribute("longitude");

                        // The server writes "12.5"; in a culture with a comma separator this
                        // becomes "12,5" before conversion.
                        station.Lat = Convert.ToDouble(stationlat.Replace(".", dec_sep));
                        station.Lng = Convert.ToDouble(stationlon.Replace(".", dec_sep));  
                    }

                    // Each "time" element is one forecast day, so i runs 1, 2, 3, … in document
                    // order.
                    if (weer.Name == "time")
                    {
                        getOneDayWeather(i);
                        i++;
                    }
                }
                weer.Close();
            }
            catch (Exception exc)
            {
                // Missing attributes, unparsable numbers and grid controls not found by name all
                // end up here.
                ValteLor.infoBox.Display("Weather info from server not readable:  " + exc.Message, "Error while reading weather info");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the subtree of the "time" element under the outer reader and fills column dagNr,
        /// testing each node against every element name it knows.
        /// </summary>
        private void getOneDayWeather(int dagNr)
        {

            dagWeer = weer.ReadSubtree();
            while (dagWeer.Read())
            {
                string fld;

                if (dagWeer.Name == "time")
                {
                    // If the attribute is missing, MoveToAttribute leaves the reader where it was,
                    // and Value is then empty for an element, so the empty check skips the labels.
                    dagWeer.MoveToAttribute("day");
                    fld = dagWeer.Value;
                    if (fld != string.Empty)
                    {
                        layoutPanelData.Controls["lblDatum" + dagNr.ToString()].Text = datumNaam(fld);
                        layoutPanelData.Controls["lblDag" + dagNr.ToString()].Text = dagNaam(fld);
                    }
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "symbol")
                {
                    string fld2 = weer.GetAttribute("number");
                    // The icon resource name is built from the symbol number, for example number
                    // "500" gives "velmelix.weathericons.500d.png".
                    layoutPanelData.Controls["pxbIcon" + dagNr.ToString()].BackgroundImage = general.getImageFromResourceManager("velmelix.weathericons." + fld2 + "d.png");
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "precipitation")
                {
                    dagWeer.MoveToAttribute("value");
                    fld = dagWeer.Value;
                    layoutPanelData.Controls["lblPret" + dagNr.ToString()].Text = roundToInt(dagWeer.Value);
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "windDirection")
                {
                    string fld2 = weer.GetAttribute("code");
                    // Without a direction code the box gets "?" as its text; otherwise an arrow
                    // image named after the code is loaded.
                    if (fld2 == string.Empty)
                        layoutPanelData.Controls["pxbWindDir" + dagNr.ToString()].Text = "?";
                    else
                        layoutPanelData.Controls["pxbWindDir" + dagNr.ToString()].BackgroundImage = general.getImageFromResourceManager("velmelix.weathericons.arrow_" + fld2 + ".png");
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "windSpeed")
                {
                    fld = dagWeer.GetAttribute("mps");
                    setWindSpeed(dagNr, fld);
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "temperature")
                {
                    // The "day" temperature is shown as the maximum and the "night" temperature as
                    // the minimum.
                    dagWeer.MoveToAttribute("day");
                    maxTemperature = dagWeer.Value;
                    dagWeer.MoveToAttribute("night");
                    minTemperature = dagWeer.Value;
                    setTemperatures(dagNr);
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "pressure")
                {
                    dagWeer.MoveToAttribute("value");
                    layoutPanelData.Controls["lblPressure" + dagNr.ToString()].Text = roundToInt(dagWeer.Value);
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "humidity")
                {
                    dagWeer.MoveToAttribute("value");
                    fld = dagWeer.Value;
                    layoutPanelData.Controls["lblHumidity" + dagNr.ToString()].Text = fld;
                }

                if (dagWeer.NodeType == XmlNodeType.Element && dagWeer.Name == "clouds")
                {
                    dagWeer.MoveToAttribute("all");
                    fld = dagWeer.Value;
                    if (fld != string.Empty)
                    {
                        layoutPanelData.Controls["lblClouds" + dagNr.ToString()].Text = roundToInt(fld);
                    }
                }
            }
        }

        /// <summary>
        /// Controls[...] searches only the form's direct children, so the per-day controls inside
        /// layoutPanelData can't be reached through it.
        /// </summary>
        private void setControlValue(string controlName, string controlValue)
        {
          this.Controls[controlName].Text = controlValue;
        }

        /// <summary>
        /// Truncates rather than rounds at the first ".": "12.7" gives "12", "-3.9" gives "-3" and
        /// "8" stays "8". An empty string gives "--".
        /// </summary>
        private string roundToInt(string par_val)
        {
            if (par_val == string.Empty)
                return "--";
            if (par_val.Contains("."))
                return par_val.Substring(0, par_val.IndexOf("."));
            else
                return par_val;
        }

        /// <summary>
        /// Formats in the current culture and cuts at its separator, so 68.9 becomes "68" whether
        /// the text is "68.9" or "68,9".
        /// </summary>
        private string roundToInt(double par_val)
        {
            string s = par_val.ToString();
            if (s.Contains(dec_sep))
                return s.Substring(0, s.IndexOf(dec_sep));
            else
                return s;
        }

        /// <summary>
        /// Metric values are shown as truncated server text; otherwise each value is converted with
        /// F = 1.8 × C + 32, for example 20.5 °C becomes 68.9 and is shown as "68".
        /// </summary>
        private void setTemperatures(int dag)
            {
                //Minimumtemperatuur
                if (minTemperature != string.Empty)
                {
                    if (MainForm.LengthUnit == "metric")
                    {
                        layoutPanelData.Controls["lblTempMin" + dag.ToString()].Text = roundToInt(minTemperature);
                    }
                    else
                    {
                        minTemperature = minTemperature.Replace(".", dec_sep);
                        double t = Convert.ToDouble(minTemperature);
                        t = (1.8 * t) + 32.0;
                        layoutPanelData.Controls["lblTempMin" + dag.ToString()].Text = roundToInt(t);
                     }
                }
                //Maximumtemperatuur
                if (maxTemperature != string.Empty)
                {
                    if (MainForm.LengthUnit == "metric")
                    {
                        layoutPanelData.Controls["lblTempMax" + dag.ToString()].Text = roundToInt(maxTemperature);
                    }
                    else
                    {

                        maxTemperature = maxTemperature.Replace(".", dec_sep);
                        double t = Convert.ToDouble(maxTemperature);
                        t = (1.8 * t) + 32.0;
                        layoutPanelData.Controls["lblTempMax" + dag.ToString()].Text = roundToInt(t);
                    }
                } 
            }

        /// <summary>
        /// wspeed is in metres per second. A value that can't be parsed shows a message and then
        /// goes on as 0.
        /// </summary>
        private void setWindSpeed(int dag, string wspeed)
        {
            double ws = 0.0;
            double iws;
            Color wsColor;
            try
            {
                wspeed = wspeed.Replace(".", dec_sep);
                ws = Convert.ToDouble(wspeed);
            }
            catch (Exception exc)
            {
                ValteLor.infoBox.Display("Forecast error we 298: " + exc.Message);
            }
            // 1 m/s is 3.6 km/h or about 2.2369 mi/h; Convert.ToInt32 then rounds, so 5.5 m/s
            // shows "20" in km/h.
            if (MainForm.LengthUnit == "metric")
            { iws = ws * 3.6; }
            else
            { iws = ws * 2.2369; }

            layoutPanelData.Controls["lblWindSpeed" + dag.ToString()].Text = Convert.ToInt32(iws).ToString();
            wsColor = Color.White;
            // The colour bands test the m/s value, not the displayed unit: 12 m/s is yellow, 22 is
            // orange and 25 or more is red, and every non-white colour gets a purple background.
            if ((ws >= 10.0) && (ws < 20.0))
            {
                wsColor = Color.Yellow;
            }
            if ((ws >= 20.0) && (ws < 25.0))
            {
                wsColor = Color.Orange;
            }
            if (ws >= 25.0)
            {
                wsColor = Color.Red;
            }
            if (wsColor != Color.White)
            {
                layoutPanelData.Controls["lblWindSpeed" + dag.ToString()].BackColor = Color.Purple;                
            }
            layoutPanelData.Controls["lblWindSpeed" + dag.ToString()].ForeColor = wsColor;
        }

        /// <summary>
        /// Returns day and month without leading zeros, day first and joined by "-", for example
        /// "7-3".
        /// </summary>
        private string datumNaam(string datum)
        {
            DateTime datDag = Convert.ToDateTime(datum, CultureInfo.CurrentCulture);
            return datDag.Day.ToString() + "-" + datDag.Month.ToString();
        }

        private string dagNaam(string datum)
        { //sunday0 monday1 tuesday2 wednesday3 thursday4 friday5 saturday6
            DateTime datDag = Convert.ToDateTime(datum, CultureInfo.CurrentCulture);
            // DayOfWeek.ToString gives the English enum name, so the first three letters give
            // "Sat" for Saturday.
            string dagdeel = datDag.DayOfWeek.ToString();
            return dagdeel.Substring(0, 3);
        }

        /// <summary>
        /// Also attached to the form's own Click event, so a click on an empty part of the dialog
        /// closes it as well.
        /// </summary>
        void BtnOkClick(object sender, EventArgs e)
        {
            Close();
        }

        void WeatherLoad(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the whole response to dump.txt, a relative path resolved against the current
        /// working directory.
        /// </summary>
        private void showResponse(Stream p_responseStream)
        {
            StreamReader sr = new StreamReader(p_responseStream);

            string sOutput = sr.ReadToEnd();
            System.IO.File.WriteAllText(@"dump.txt", sOutput);
            
        }

        void PxbShowStationClick(object sender, EventArgs e)
        {
            // Copies the parsed station position for the code that opened the dialog, then closes
            // it.
            stationLocation = station;
            Close();
        }

        /// <summary>
        /// Disposing components also disposes toolTip1, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// layoutPanelData is five columns of eleven fixed rows, and its controls are found by name
        /// strings built in getOneDayWeather and setTemperatures, so renaming any of them breaks
        /// those lookups at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(weather));
            this.lblTempMax1 = new Label();
            this.lblDatum1 = new Label();
            this.lblDatum2 = new Label();
            this.lblDatum3 = new Label();
            this.lblTempMin1 = new Label();
            this.lblStation = new Label();
            this.lblStationName = new Label();
            this.layoutPanelData = new TableLayoutPanel();
            this.pxbWindDir5 = new PictureBox();
            this.pxbWindDir4 = new PictureBox();
            this.pxbWindDir3 = new PictureBox();
            this.pxbWindDir2 = new PictureBox();
            this.pxbWindDir1 = new PictureBox();
            this.lblPret5 = new Label();
            this.lblPret4 = new Label();
            this.lblPret3 = new Label();
            this.lblPret2 = new Label();
            this.lblPret1 = new Label();
            this.pxbIcon5 = new PictureBox();
            this.pxbIcon4 = new PictureBox();
            this.pxbIcon3 = new PictureBox();
            this.pxbIcon2 = new PictureBox();
            this.lblClouds3 = new Label();
            this.lblClouds2 = new Label();
            this.lblClouds1 = new Label();
            this.lblTempMax4 = new Label();
            this.lblDag5 = new Label();
            this.lblDag4 = new Label();
            this.lblDag3 = new Label();
            this.lblDag2 = new Label();
            this.lblDatum4 = new Label();
            this.lblDatum5 = new Label();
            this.lblDag1 = new Label();
            this.lblTempMin2 = new Label();
            this.lblTempMin3 = new Label();
            this.lblTempMin4 = new Label();
            this.lblTempMin5 = new Label();
            this.lblTempMax2 = new Label();
            this.lblTempMax3 = new Label();
            this.lblTempMax5 = new Label();
            this.lblClouds4 = new Label();
            this.lblClouds5 = new Label();
            this.lblWindSpeed1 = new Label();
            this.lblWindSpeed2 = new Label();
            this.lblWindSpeed3 = new Label();
            this.lblWindSpeed4 = new Label();
            this.lblWindSpeed5 = new Label();
            this.lblPressure1 = new Label();
            this.lblPressure2 = new Label();
            this.lblPressure3 = new Label();
            this.lblPressure4 = new Label();
            this.lblPressure5 = new Label();
            this.lblHumidity2 = new Label();
            this.lblHumidity5 = new Label();
            this.lblHumidity4 = new Label();
            this.lblHumidity1 = new Label();
            this.pxbIcon1 = new PictureBox();
            this.lblHumidity3 = new Label();
            this.LayoutPanelLegenda = new TableLayoutPanel();
            this.lblHumidity = new Label();
            this.lblWindDirection = new Label();
            this.lblWindSpeed = new Label();
            this.lblPrecipitation = new Label();
            this.lblTempMax = new Label();
            this.lblTempMin = new Label();
            this.lblClouds = new Label();
            this.lblAirPressure = new Label();
            this.pxbShowStation = new PictureBox();
            this.lblSource = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.btnOk1 = new QuaneLio.RoButton();
            this.layoutPanelData.SuspendLayout();
            ((ISupportInitialize)(this.pxbWindDir5)).BeginInit();
            ((ISupportInitialize)(this.pxbWindDir4)).BeginInit();
            ((ISupportInitialize)(this.pxbWindDir3)).BeginInit();
            ((ISupportInitialize)(this.pxbWindDir2)).BeginInit();
            ((ISupportInitialize)(this.pxbWindDir1)).BeginInit();
            ((ISupportInitialize)(this.pxbIcon5)).BeginInit();
            ((ISupportInitialize)(this.pxbIcon4)).BeginInit();
            ((ISupportInitialize)(this.pxbIcon3)).BeginInit();
            ((ISupportInitialize)(this.pxbIcon2)).BeginInit();
            ((ISupportInitialize)(this.pxbIcon1)).BeginInit();
            this.LayoutPanelLegenda.SuspendLayout();
            ((ISupportInitialize)(this.pxbShowStation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTempMax1
            // 
            this.lblTempMax1.Anchor = AnchorStyles.None;
            this.lblTempMax1.BackColor = Color.Transparent;
            this.lblTempMax1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMax1.ForeColor = Color.Yellow;
            this.lblTempMax1.Location = new Point(11, 118);
            this.lblTempMax1.Name = "lblTempMax1";
            this.lblTempMax1.Size = new Size(55, 20);
            this.lblTempMax1.TabIndex = 4;
            this.lblTempMax1.Text = "tMax1";
            this.lblTempMax1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDatum1
            // 
            this.lblDatum1.Anchor = AnchorStyles.None;
            this.lblDatum1.BackColor = Color.Transparent;
            this.lblDatum1.FlatStyle = FlatStyle.Flat;
            this.lblDatum1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatum1.ForeColor = Color.White;
            this.lblDatum1.Location = new Point(18, 1);
            this.lblDatum1.Name = "lblDatum1";
            this.lblDatum1.Size = new Size(40, 20);
            this.lblDatum1.TabIndex = 7;
            this.lblDatum1.Text = "dat1";
            this.lblDatum1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDatum2
            // 
            this.lblDatum2.Anchor = AnchorStyles.None;
            this.lblDatum2.BackColor = Color.Transparent;
            this.lblDatum2.FlatStyle = FlatStyle.Flat;
            this.lblDatum2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatum2.ForeColor = Color.White;
            this.lblDatum2.Location = new Point(94, 1);
            this.lblDatum2.Name = "lblDatum2";
            this.lblDatum2.Size = new Size(40, 20);
            this.lblDatum2.TabIndex = 8;
            this.lblDatum2.Text = "dat2";
            this.lblDatum2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDatum3
            // 
            this.lblDatum3.Anchor = AnchorStyles.None;
            this.lblDatum3.BackColor = Color.Transparent;
            this.lblDatum3.FlatStyle = FlatStyle.Flat;
            this.lblDatum3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatum3.ForeColor = Color.White;
            this.lblDatum3.Location = new Point(170, 1);
            this.lblDatum3.Name = "lblDatum3";
            this.lblDatum3.Size = new Size(40, 20);
            this.lblDatum3.TabIndex = 9;
            this.lblDatum3.Text = "dat3";
            this.lblDatum3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMin1
            // 
            this.lblTempMin1.Anchor = AnchorStyles.None;
            this.lblTempMin1.BackColor = Color.Transparent;
            this.lblTempMin1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMin1.ForeColor = Color.White;
            this.lblTempMin1.Location = new Point(11, 95);
            this.lblTempMin1.Name = "lblTempMin1";
            this.lblTempMin1.Size = new Size(55, 20);
            this.lblTempMin1.TabIndex = 10;
            this.lblTempMin1.Text = "tMin1";
            this.lblTempMin1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStation
            // 
            this.lblStation.AutoSize = true;
            this.lblStation.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStation.Location = new Point(25, 327);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new Size(112, 17);
            this.lblStation.TabIndex = 13;
            this.lblStation.Text = "Weather station:";
            // 
            // lblStationName
            // 
            this.lblStationName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStationName.Location = new Point(171, 327);
            this.lblStationName.Name = "lblStationName";
            this.lblStationName.Size = new Size(269, 23);
            this.lblStationName.TabIndex = 14;
            this.lblStationName.Text = "???";
            // 
            // layoutPanelData
            // 
            this.layoutPanelData.BackColor = Color.DarkCyan;
            this.layoutPanelData.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.layoutPanelData.ColumnCount = 5;
            this.layoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.layoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.layoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.layoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.layoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.layoutPanelData.Controls.Add(this.pxbWindDir5, 4, 8);
            this.layoutPanelData.Controls.Add(this.pxbWindDir4, 3, 8);
            this.layoutPanelData.Controls.Add(this.pxbWindDir3, 2, 8);
            this.layoutPanelData.Controls.Add(this.pxbWindDir2, 1, 8);
            this.layoutPanelData.Controls.Add(this.pxbWindDir1, 0, 8);
            this.layoutPanelData.Controls.Add(this.lblPret5, 4, 6);
            this.layoutPanelData.Controls.Add(this.lblPret4, 3, 6);
            this.layoutPanelData.Controls.Add(this.lblPret3, 2, 6);
            this.layoutPanelData.Controls.Add(this.lblPret2, 1, 6);
            this.layoutPanelData.Controls.Add(this.lblPret1, 0, 6);
            this.layoutPanelData.Controls.Add(this.pxbIcon5, 4, 2);
            this.layoutPanelData.Controls.Add(this.pxbIcon4, 3, 2);
            this.layoutPanelData.Controls.Add(this.pxbIcon3, 2, 2);
            this.layoutPanelData.Controls.Add(this.pxbIcon2, 1, 2);
            this.layoutPanelData.Controls.Add(this.lblClouds3, 2, 5);
            this.layoutPanelData.Controls.Add(this.lblClouds2, 1, 5);
            this.layoutPanelData.Controls.Add(this.lblClouds1, 0, 5);
            this.layoutPanelData.Controls.Add(this.lblTempMax4, 3, 4);
            this.layoutPanelData.Controls.Add(this.lblDag5, 4, 1);
            this.layoutPanelData.Controls.Add(this.lblDag4, 3, 1);
            this.layoutPanelData.Controls.Add(this.lblDag3, 2, 1);
            this.layoutPanelData.Controls.Add(this.lblDag2, 1, 1);
            this.layoutPanelData.Controls.Add(this.lblTempMin1, 0, 3);
            this.layoutPanelData.Controls.Add(this.lblDatum1, 0, 0);
            this.layoutPanelData.Controls.Add(this.lblDatum2, 1, 0);
            this.layoutPanelData.Controls.Add(this.lblDatum3, 2, 0);
            this.layoutPanelData.Controls.Add(this.lblDatum4, 3, 0);
            this.layoutPanelData.Controls.Add(this.lblDatum5, 4, 0);
            this.layoutPanelData.Controls.Add(this.lblDag1, 0, 1);
            this.layoutPanelData.Controls.Add(this.lblTempMin2, 1, 3);
            this.layoutPanelData.Controls.Add(this.lblTempMin3, 2, 3);
            this.layoutPanelData.Controls.Add(this.lblTempMin4, 3, 3);
            this.layoutPanelData.Controls.Add(this.lblTempMin5, 4, 3);
            this.layoutPanelData.Controls.Add(this.lblTempMax1, 0, 4);
            this.layoutPanelData.Controls.Add(this.lblTempMax2, 1, 4);
            this.layoutPanelData.Controls.Add(this.lblTempMax3, 2, 4);
            this.layoutPanelData.Controls.Add(this.lblTempMax5, 4, 4);
            this.layoutPanelData.Controls.Add(this.lblClouds4, 3, 5);
            this.layoutPanelData.Controls.Add(this.lblClouds5, 4, 5);
            this.layoutPanelData.Controls.Add(this.lblWindSpeed1, 0, 7);
            this.layoutPanelData.Controls.Add(this.lblWindSpeed2, 1, 7);
            this.layoutPanelData.Controls.Add(this.lblWindSpeed3, 2, 7);
            this.layoutPanelData.Controls.Add(this.lblWindSpeed4, 3, 7);
            this.layoutPanelData.Controls.Add(this.lblWindSpeed5, 4, 7);
            this.layoutPanelData.Controls.Add(this.lblPressure1, 0, 9);
            this.layoutPanelData.Controls.Add(this.lblPressure2, 1, 9);
            this.layoutPanelData.Controls.Add(this.lblPressure3, 2, 9);
            this.layoutPanelData.Controls.Add(this.lblPressure4, 3, 9);
            this.layoutPanelData.Controls.Add(this.lblPressure5, 4, 9);
            this.layoutPanelData.Controls.Add(this.lblHumidity2, 1, 10);
            this.layoutPanelData.Controls.Add(this.lblHumidity5, 4, 10);
            this.layoutPanelData.Controls.Add(this.lblHumidity4, 3, 10);
            this.layoutPanelData.Controls.Add(this.lblHumidity1, 0, 10);
            this.layoutPanelData.Controls.Add(this.pxbIcon1, 0, 2);
            this.layoutPanelData.Controls.Add(this.lblHumidity3, 2, 10);
            this.layoutPanelData.Location = new Point(154, 4);
            this.layoutPanelData.Name = "layoutPanelData";
            this.layoutPanelData.RowCount = 11;
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.layoutPanelData.Size = new Size(385, 318);
            this.layoutPanelData.TabIndex = 15;
            // 
            // pxbWindDir5
            // 
            this.pxbWindDir5.Anchor = AnchorStyles.None;
            this.pxbWindDir5.BackColor = Color.Transparent;
            this.pxbWindDir5.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbWindDir5.Location = new Point(324, 218);
            this.pxbWindDir5.Margin = new Padding(0);
            this.pxbWindDir5.Name = "pxbWindDir5";
            this.pxbWindDir5.Size = new Size(40, 40);
            this.pxbWindDir5.TabIndex = 50;
            this.pxbWindDir5.TabStop = false;
            // 
            // pxbWindDir4
            // 
            this.pxbWindDir4.Anchor = AnchorStyles.None;
            this.pxbWindDir4.BackColor = Color.Transparent;
            this.pxbWindDir4.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbWindDir4.Location = new Point(246, 218);
            this.pxbWindDir4.Margin = new Padding(0);
            this.pxbWindDir4.Name = "pxbWindDir4";
            this.pxbWindDir4.Size = new Size(40, 40);
            this.pxbWindDir4.TabIndex = 49;
            this.pxbWindDir4.TabStop = false;
            // 
            // pxbWindDir3
            // 
            this.pxbWindDir3.Anchor = AnchorStyles.None;
            this.pxbWindDir3.BackColor = Color.Transparent;
            this.pxbWindDir3.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbWindDir3.Location = new Point(170, 218);
            this.pxbWindDir3.Margin = new Padding(0);
            this.pxbWindDir3.Name = "pxbWindDir3";
            this.pxbWindDir3.Size = new Size(40, 40);
            this.pxbWindDir3.TabIndex = 48;
            this.pxbWindDir3.TabStop = false;
            // 
            // pxbWindDir2
            // 
            this.pxbWindDir2.Anchor = AnchorStyles.None;
            this.pxbWindDir2.BackColor = Color.Transparent;
            this.pxbWindDir2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbWindDir2.Location = new Point(94, 218);
            this.pxbWindDir2.Margin = new Padding(0);
            this.pxbWindDir2.Name = "pxbWindDir2";
            this.pxbWindDir2.Size = new Size(40, 40);
            this.pxbWindDir2.TabIndex = 47;
            this.pxbWindDir2.TabStop = false;
            // 
            // pxbWindDir1
            // 
            this.pxbWindDir1.Anchor = AnchorStyles.None;
            this.pxbWindDir1.BackColor = Color.Transparent;
            this.pxbWindDir1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbWindDir1.Location = new Point(18, 218);
            this.pxbWindDir1.Margin = new Padding(0);
            this.pxbWindDir1.Name = "pxbWindDir1";
            this.pxbWindDir1.Size = new Size(40, 40);
            this.pxbWindDir1.TabIndex = 46;
            this.pxbWindDir1.TabStop = false;
            // 
            // lblPret5
            // 
            this.lblPret5.Anchor = AnchorStyles.None;
            this.lblPret5.BackColor = Color.Transparent;
            this.lblPret5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPret5.ForeColor = Color.White;
            this.lblPret5.Location = new Point(317, 164);
            this.lblPret5.Name = "lblPret5";
            this.lblPret5.Size = new Size(55, 20);
            this.lblPret5.TabIndex = 40;
            this.lblPret5.Text = "pret5";
            this.lblPret5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPret4
            // 
            this.lblPret4.Anchor = AnchorStyles.None;
            this.lblPret4.BackColor = Color.Transparent;
            this.lblPret4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPret4.ForeColor = Color.White;
            this.lblPret4.Location = new Point(239, 164);
            this.lblPret4.Name = "lblPret4";
            this.lblPret4.Size = new Size(55, 20);
            this.lblPret4.TabIndex = 39;
            this.lblPret4.Text = "pret4";
            this.lblPret4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPret3
            // 
            this.lblPret3.Anchor = AnchorStyles.None;
            this.lblPret3.BackColor = Color.Transparent;
            this.lblPret3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPret3.ForeColor = Color.White;
            this.lblPret3.Location = new Point(163, 164);
            this.lblPret3.Name = "lblPret3";
            this.lblPret3.Size = new Size(55, 20);
            this.lblPret3.TabIndex = 38;
            this.lblPret3.Text = "pret3";
            this.lblPret3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPret2
            // 
            this.lblPret2.Anchor = AnchorStyles.None;
            this.lblPret2.BackColor = Color.Transparent;
            this.lblPret2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPret2.ForeColor = Color.White;
            this.lblPret2.Location = new Point(87, 164);
            this.lblPret2.Name = "lblPret2";
            this.lblPret2.Size = new Size(55, 20);
            this.lblPret2.TabIndex = 37;
            this.lblPret2.Text = "pret2";
            this.lblPret2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPret1
            // 
            this.lblPret1.Anchor = AnchorStyles.None;
            this.lblPret1.BackColor = Color.Transparent;
            this.lblPret1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPret1.ForeColor = Color.White;
            this.lblPret1.Location = new Point(11, 164);
            this.lblPret1.Name = "lblPret1";
            this.lblPret1.Size = new Size(55, 20);
            this.lblPret1.TabIndex = 36;
            this.lblPret1.Text = "pret1";
            this.lblPret1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pxbIcon5
            // 
            this.pxbIcon5.BackColor = Color.Transparent;
            this.pxbIcon5.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbIcon5.Dock = DockStyle.Fill;
            this.pxbIcon5.Location = new Point(305, 43);
            this.pxbIcon5.Margin = new Padding(0);
            this.pxbIcon5.Name = "pxbIcon5";
            this.pxbIcon5.Size = new Size(79, 50);
            this.pxbIcon5.TabIndex = 35;
            this.pxbIcon5.TabStop = false;
            // 
            // pxbIcon4
            // 
            this.pxbIcon4.BackColor = Color.Transparent;
            this.pxbIcon4.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbIcon4.Dock = DockStyle.Fill;
            this.pxbIcon4.Location = new Point(229, 43);
            this.pxbIcon4.Margin = new Padding(0);
            this.pxbIcon4.Name = "pxbIcon4";
            this.pxbIcon4.Size = new Size(75, 50);
            this.pxbIcon4.TabIndex = 34;
            this.pxbIcon4.TabStop = false;
            // 
            // pxbIcon3
            // 
            this.pxbIcon3.BackColor = Color.Transparent;
            this.pxbIcon3.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbIcon3.Dock = DockStyle.Fill;
            this.pxbIcon3.Location = new Point(153, 43);
            this.pxbIcon3.Margin = new Padding(0);
            this.pxbIcon3.Name = "pxbIcon3";
            this.pxbIcon3.Size = new Size(75, 50);
            this.pxbIcon3.TabIndex = 33;
            this.pxbIcon3.TabStop = false;
            // 
            // pxbIcon2
            // 
            this.pxbIcon2.BackColor = Color.Transparent;
            this.pxbIcon2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbIcon2.Dock = DockStyle.Fill;
            this.pxbIcon2.Location = new Point(77, 43);
            this.pxbIcon2.Margin = new Padding(0);
            this.pxbIcon2.Name = "pxbIcon2";
            this.pxbIcon2.Size = new Size(75, 50);
            this.pxbIcon2.TabIndex = 32;
            this.pxbIcon2.TabStop = false;
            // 
            // lblClouds3
            // 
            this.lblClouds3.Anchor = AnchorStyles.None;
            this.lblClouds3.BackColor = Color.Transparent;
            this.lblClouds3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClouds3.ForeColor = Color.White;
            this.lblClouds3.Location = new Point(163, 141);
            this.lblClouds3.Name = "lblClouds3";
            this.lblClouds3.Size = new Size(55, 20);
            this.lblClouds3.TabIndex = 21;
            this.lblClouds3.Text = "cld3";
            this.lblClouds3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblClouds2
            // 
            this.lblClouds2.Anchor = AnchorStyles.None;
            this.lblClouds2.BackColor = Color.Transparent;
            this.lblClouds2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClouds2.ForeColor = Color.White;
            this.lblClouds2.Location = new Point(87, 141);
            this.lblClouds2.Name = "lblClouds2";
            this.lblClouds2.Size = new Size(55, 20);
            this.lblClouds2.TabIndex = 20;
            this.lblClouds2.Text = "cld2";
            this.lblClouds2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblClouds1
            // 
            this.lblClouds1.Anchor = AnchorStyles.None;
            this.lblClouds1.BackColor = Color.Transparent;
            this.lblClouds1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClouds1.ForeColor = Color.White;
            this.lblClouds1.Location = new Point(11, 141);
            this.lblClouds1.Name = "lblClouds1";
            this.lblClouds1.Size = new Size(55, 20);
            this.lblClouds1.TabIndex = 19;
            this.lblClouds1.Text = "cld1";
            this.lblClouds1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMax4
            // 
            this.lblTempMax4.Anchor = AnchorStyles.None;
            this.lblTempMax4.BackColor = Color.Transparent;
            this.lblTempMax4.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMax4.ForeColor = Color.Yellow;
            this.lblTempMax4.Location = new Point(239, 118);
            this.lblTempMax4.Name = "lblTempMax4";
            this.lblTempMax4.Size = new Size(55, 20);
            this.lblTempMax4.TabIndex = 27;
            this.lblTempMax4.Text = "tMax4";
            this.lblTempMax4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDag5
            // 
            this.lblDag5.Anchor = AnchorStyles.None;
            this.lblDag5.BackColor = Color.Transparent;
            this.lblDag5.FlatStyle = FlatStyle.Flat;
            this.lblDag5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDag5.ForeColor = Color.White;
            this.lblDag5.Location = new Point(319, 22);
            this.lblDag5.Name = "lblDag5";
            this.lblDag5.Size = new Size(50, 20);
            this.lblDag5.TabIndex = 20;
            this.lblDag5.Text = "day5";
            this.lblDag5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDag4
            // 
            this.lblDag4.Anchor = AnchorStyles.None;
            this.lblDag4.BackColor = Color.Transparent;
            this.lblDag4.FlatStyle = FlatStyle.Flat;
            this.lblDag4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDag4.ForeColor = Color.White;
            this.lblDag4.Location = new Point(241, 22);
            this.lblDag4.Name = "lblDag4";
            this.lblDag4.Size = new Size(50, 20);
            this.lblDag4.TabIndex = 19;
            this.lblDag4.Text = "day4";
            this.lblDag4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDag3
            // 
            this.lblDag3.Anchor = AnchorStyles.None;
            this.lblDag3.BackColor = Color.Transparent;
            this.lblDag3.FlatStyle = FlatStyle.Flat;
            this.lblDag3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDag3.ForeColor = Color.White;
            this.lblDag3.Location = new Point(165, 22);
            this.lblDag3.Name = "lblDag3";
            this.lblDag3.Size = new Size(50, 20);
            this.lblDag3.TabIndex = 18;
            this.lblDag3.Text = "day3";
            this.lblDag3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDag2
            // 
            this.lblDag2.Anchor = AnchorStyles.None;
            this.lblDag2.BackColor = Color.Transparent;
            this.lblDag2.FlatStyle = FlatStyle.Flat;
            this.lblDag2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDag2.ForeColor = Color.White;
            this.lblDag2.Location = new Point(89, 22);
            this.lblDag2.Name = "lblDag2";
            this.lblDag2.Size = new Size(50, 20);
            this.lblDag2.TabIndex = 17;
            this.lblDag2.Text = "day2";
            this.lblDag2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDatum4
            // 
            this.lblDatum4.Anchor = AnchorStyles.None;
            this.lblDatum4.BackColor = Color.Transparent;
            this.lblDatum4.FlatStyle = FlatStyle.Flat;
            this.lblDatum4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatum4.ForeColor = Color.White;
            this.lblDatum4.Location = new Point(246, 1);
            this.lblDatum4.Name = "lblDatum4";
            this.lblDatum4.Size = new Size(40, 20);
            this.lblDatum4.TabIndex = 10;
            this.lblDatum4.Text = "dat4";
            this.lblDatum4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDatum5
            // 
            this.lblDatum5.Anchor = AnchorStyles.None;
            this.lblDatum5.BackColor = Color.Transparent;
            this.lblDatum5.FlatStyle = FlatStyle.Flat;
            this.lblDatum5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDatum5.ForeColor = Color.White;
            this.lblDatum5.Location = new Point(324, 1);
            this.lblDatum5.Name = "lblDatum5";
            this.lblDatum5.Size = new Size(40, 20);
            this.lblDatum5.TabIndex = 11;
            this.lblDatum5.Text = "dat5";
            this.lblDatum5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDag1
            // 
            this.lblDag1.Anchor = AnchorStyles.None;
            this.lblDag1.BackColor = Color.Transparent;
            this.lblDag1.FlatStyle = FlatStyle.Flat;
            this.lblDag1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDag1.ForeColor = Color.White;
            this.lblDag1.Location = new Point(13, 22);
            this.lblDag1.Name = "lblDag1";
            this.lblDag1.Size = new Size(50, 20);
            this.lblDag1.TabIndex = 12;
            this.lblDag1.Text = "day1";
            this.lblDag1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMin2
            // 
            this.lblTempMin2.Anchor = AnchorStyles.None;
            this.lblTempMin2.BackColor = Color.Transparent;
            this.lblTempMin2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMin2.ForeColor = Color.White;
            this.lblTempMin2.Location = new Point(87, 95);
            this.lblTempMin2.Name = "lblTempMin2";
            this.lblTempMin2.Size = new Size(55, 20);
            this.lblTempMin2.TabIndex = 21;
            this.lblTempMin2.Text = "tMin2";
            this.lblTempMin2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMin3
            // 
            this.lblTempMin3.Anchor = AnchorStyles.None;
            this.lblTempMin3.BackColor = Color.Transparent;
            this.lblTempMin3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMin3.ForeColor = Color.White;
            this.lblTempMin3.Location = new Point(163, 95);
            this.lblTempMin3.Name = "lblTempMin3";
            this.lblTempMin3.Size = new Size(55, 20);
            this.lblTempMin3.TabIndex = 22;
            this.lblTempMin3.Text = "tMin3";
            this.lblTempMin3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMin4
            // 
            this.lblTempMin4.Anchor = AnchorStyles.None;
            this.lblTempMin4.BackColor = Color.Transparent;
            this.lblTempMin4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMin4.ForeColor = Color.White;
            this.lblTempMin4.Location = new Point(239, 95);
            this.lblTempMin4.Name = "lblTempMin4";
            this.lblTempMin4.Size = new Size(55, 20);
            this.lblTempMin4.TabIndex = 23;
            this.lblTempMin4.Text = "tMin4";
            this.lblTempMin4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMin5
            // 
            this.lblTempMin5.Anchor = AnchorStyles.None;
            this.lblTempMin5.BackColor = Color.Transparent;
            this.lblTempMin5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMin5.ForeColor = Color.White;
            this.lblTempMin5.Location = new Point(317, 95);
            this.lblTempMin5.Name = "lblTempMin5";
            this.lblTempMin5.Size = new Size(55, 20);
            this.lblTempMin5.TabIndex = 24;
            this.lblTempMin5.Text = "tMin5";
            this.lblTempMin5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMax2
            // 
            this.lblTempMax2.Anchor = AnchorStyles.None;
            this.lblTempMax2.BackColor = Color.Transparent;
            this.lblTempMax2.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMax2.ForeColor = Color.Yellow;
            this.lblTempMax2.Location = new Point(87, 118);
            this.lblTempMax2.Name = "lblTempMax2";
            this.lblTempMax2.Size = new Size(55, 20);
            this.lblTempMax2.TabIndex = 25;
            this.lblTempMax2.Text = "tMax2";
            this.lblTempMax2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMax3
            // 
            this.lblTempMax3.Anchor = AnchorStyles.None;
            this.lblTempMax3.BackColor = Color.Transparent;
            this.lblTempMax3.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMax3.ForeColor = Color.Yellow;
            this.lblTempMax3.Location = new Point(163, 118);
            this.lblTempMax3.Name = "lblTempMax3";
            this.lblTempMax3.Size = new Size(55, 20);
            this.lblTempMax3.TabIndex = 26;
            this.lblTempMax3.Text = "tMax3";
            this.lblTempMax3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTempMax5
            // 
            this.lblTempMax5.Anchor = AnchorStyles.None;
            this.lblTempMax5.BackColor = Color.Transparent;
            this.lblTempMax5.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMax5.ForeColor = Color.Yellow;
            this.lblTempMax5.Location = new Point(317, 118);
            this.lblTempMax5.Name = "lblTempMax5";
            this.lblTempMax5.Size = new Size(55, 20);
            this.lblTempMax5.TabIndex = 28;
            this.lblTempMax5.Text = "tMax5";
            this.lblTempMax5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblClouds4
            // 
            this.lblClouds4.Anchor = AnchorStyles.None;
            this.lblClouds4.BackColor = Color.Transparent;
            this.lblClouds4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClouds4.ForeColor = Color.White;
            this.lblClouds4.Location = new Point(239, 141);
            this.lblClouds4.Name = "lblClouds4";
            this.lblClouds4.Size = new Size(55, 20);
            this.lblClouds4.TabIndex = 29;
            this.lblClouds4.Text = "cld4";
            this.lblClouds4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblClouds5
            // 
            this.lblClouds5.Anchor = AnchorStyles.None;
            this.lblClouds5.BackColor = Color.Transparent;
            this.lblClouds5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClouds5.ForeColor = Color.White;
            this.lblClouds5.Location = new Point(317, 141);
            this.lblClouds5.Name = "lblClouds5";
            this.lblClouds5.Size = new Size(55, 20);
            this.lblClouds5.TabIndex = 30;
            this.lblClouds5.Text = "cld5";
            this.lblClouds5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWindSpeed1
            // 
            this.lblWindSpeed1.Anchor = AnchorStyles.None;
            this.lblWindSpeed1.BackColor = Color.Transparent;
            this.lblWindSpeed1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindSpeed1.ForeColor = Color.White;
            this.lblWindSpeed1.Location = new Point(11, 187);
            this.lblWindSpeed1.Name = "lblWindSpeed1";
            this.lblWindSpeed1.Size = new Size(55, 20);
            this.lblWindSpeed1.TabIndex = 41;
            this.lblWindSpeed1.Text = "speed1";
            this.lblWindSpeed1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWindSpeed2
            // 
            this.lblWindSpeed2.Anchor = AnchorStyles.None;
            this.lblWindSpeed2.BackColor = Color.Transparent;
            this.lblWindSpeed2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindSpeed2.ForeColor = Color.White;
            this.lblWindSpeed2.Location = new Point(87, 187);
            this.lblWindSpeed2.Name = "lblWindSpeed2";
            this.lblWindSpeed2.Size = new Size(55, 20);
            this.lblWindSpeed2.TabIndex = 42;
            this.lblWindSpeed2.Text = "speed2";
            this.lblWindSpeed2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWindSpeed3
            // 
            this.lblWindSpeed3.Anchor = AnchorStyles.None;
            this.lblWindSpeed3.BackColor = Color.Transparent;
            this.lblWindSpeed3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindSpeed3.ForeColor = Color.White;
            this.lblWindSpeed3.Location = new Point(163, 187);
            this.lblWindSpeed3.Name = "lblWindSpeed3";
            this.lblWindSpeed3.Size = new Size(55, 20);
            this.lblWindSpeed3.TabIndex = 43;
            this.lblWindSpeed3.Text = "speed3";
            this.lblWindSpeed3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWindSpeed4
            // 
            this.lblWindSpeed4.Anchor = AnchorStyles.None;
            this.lblWindSpeed4.BackColor = Color.Transparent;
            this.lblWindSpeed4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindSpeed4.ForeColor = Color.White;
            this.lblWindSpeed4.Location = new Point(239, 187);
            this.lblWindSpeed4.Name = "lblWindSpeed4";
            this.lblWindSpeed4.Size = new Size(55, 20);
            this.lblWindSpeed4.TabIndex = 44;
            this.lblWindSpeed4.Text = "speed4";
            this.lblWindSpeed4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWindSpeed5
            // 
            this.lblWindSpeed5.Anchor = AnchorStyles.None;
            this.lblWindSpeed5.BackColor = Color.Transparent;
            this.lblWindSpeed5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindSpeed5.ForeColor = Color.White;
            this.lblWindSpeed5.Location = new Point(317, 187);
            this.lblWindSpeed5.Name = "lblWindSpeed5";
            this.lblWindSpeed5.Size = new Size(55, 20);
            this.lblWindSpeed5.TabIndex = 45;
            this.lblWindSpeed5.Text = "speed5";
            this.lblWindSpeed5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPressure1
            // 
            this.lblPressure1.Anchor = AnchorStyles.None;
            this.lblPressure1.BackColor = Color.Transparent;
            this.lblPressure1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPressure1.ForeColor = Color.White;
            this.lblPressure1.Location = new Point(6, 269);
            this.lblPressure1.Name = "lblPressure1";
            this.lblPressure1.Size = new Size(65, 20);
            this.lblPressure1.TabIndex = 51;
            this.lblPressure1.Text = "press1";
            this.lblPressure1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPressure2
            // 
            this.lblPressure2.Anchor = AnchorStyles.None;
            this.lblPressure2.BackColor = Color.Transparent;
            this.lblPressure2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPressure2.ForeColor = Color.White;
            this.lblPressure2.Location = new Point(82, 269);
            this.lblPressure2.Name = "lblPressure2";
            this.lblPressure2.Size = new Size(65, 20);
            this.lblPressure2.TabIndex = 52;
            this.lblPressure2.Text = "press2";
            this.lblPressure2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPressure3
            // 
            this.lblPressure3.Anchor = AnchorStyles.None;
            this.lblPressure3.BackColor = Color.Transparent;
            this.lblPressure3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPressure3.ForeColor = Color.White;
            this.lblPressure3.Location = new Point(158, 269);
            this.lblPressure3.Name = "lblPressure3";
            this.lblPressure3.Size = new Size(65, 20);
            this.lblPressure3.TabIndex = 53;
            this.lblPressure3.Text = "press3";
            this.lblPressure3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPressure4
            // 
            this.lblPressure4.Anchor = AnchorStyles.None;
            this.lblPressure4.BackColor = Color.Transparent;
            this.lblPressure4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPressure4.ForeColor = Color.White;
            this.lblPressure4.Location = new Point(234, 269);
            this.lblPressure4.Name = "lblPressure4";
            this.lblPressure4.Size = new Size(65, 20);
            this.lblPressure4.TabIndex = 54;
            this.lblPressure4.Text = "press4";
            this.lblPressure4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPressure5
            // 
            this.lblPressure5.Anchor = AnchorStyles.None;
            this.lblPressure5.BackColor = Color.Transparent;
            this.lblPressure5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPressure5.ForeColor = Color.White;
            this.lblPressure5.Location = new Point(312, 269);
            this.lblPressure5.Name = "lblPressure5";
            this.lblPressure5.Size = new Size(65, 20);
            this.lblPressure5.TabIndex = 55;
            this.lblPressure5.Text = "press5";
            this.lblPressure5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblHumidity2
            // 
            this.lblHumidity2.Anchor = AnchorStyles.None;
            this.lblHumidity2.BackColor = Color.Transparent;
            this.lblHumidity2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity2.ForeColor = Color.White;
            this.lblHumidity2.Location = new Point(82, 294);
            this.lblHumidity2.Name = "lblHumidity2";
            this.lblHumidity2.Size = new Size(65, 20);
            this.lblHumidity2.TabIndex = 57;
            this.lblHumidity2.Text = "hum2";
            this.lblHumidity2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblHumidity5
            // 
            this.lblHumidity5.Anchor = AnchorStyles.None;
            this.lblHumidity5.BackColor = Color.Transparent;
            this.lblHumidity5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity5.ForeColor = Color.White;
            this.lblHumidity5.Location = new Point(312, 294);
            this.lblHumidity5.Name = "lblHumidity5";
            this.lblHumidity5.Size = new Size(65, 20);
            this.lblHumidity5.TabIndex = 58;
            this.lblHumidity5.Text = "hum5";
            this.lblHumidity5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblHumidity4
            // 
            this.lblHumidity4.Anchor = AnchorStyles.None;
            this.lblHumidity4.BackColor = Color.Transparent;
            this.lblHumidity4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity4.ForeColor = Color.White;
            this.lblHumidity4.Location = new Point(234, 294);
            this.lblHumidity4.Name = "lblHumidity4";
            this.lblHumidity4.Size = new Size(65, 20);
            this.lblHumidity4.TabIndex = 59;
            this.lblHumidity4.Text = "hum4";
            this.lblHumidity4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblHumidity1
            // 
            this.lblHumidity1.Anchor = AnchorStyles.None;
            this.lblHumidity1.BackColor = Color.Transparent;
            this.lblHumidity1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity1.ForeColor = Color.White;
            this.lblHumidity1.Location = new Point(6, 294);
            this.lblHumidity1.Name = "lblHumidity1";
            this.lblHumidity1.Size = new Size(65, 20);
            this.lblHumidity1.TabIndex = 56;
            this.lblHumidity1.Text = "hum1";
            this.lblHumidity1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pxbIcon1
            // 
            this.pxbIcon1.BackColor = Color.Transparent;
            this.pxbIcon1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbIcon1.Dock = DockStyle.Fill;
            this.pxbIcon1.Location = new Point(1, 43);
            this.pxbIcon1.Margin = new Padding(0);
            this.pxbIcon1.Name = "pxbIcon1";
            this.pxbIcon1.Size = new Size(75, 50);
            this.pxbIcon1.TabIndex = 31;
            this.pxbIcon1.TabStop = false;
            // 
            // lblHumidity3
            // 
            this.lblHumidity3.Anchor = AnchorStyles.None;
            this.lblHumidity3.BackColor = Color.Transparent;
            this.lblHumidity3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity3.ForeColor = Color.White;
            this.lblHumidity3.Location = new Point(158, 294);
            this.lblHumidity3.Name = "lblHumidity3";
            this.lblHumidity3.Size = new Size(65, 20);
            this.lblHumidity3.TabIndex = 60;
            this.lblHumidity3.Text = "hum3";
            this.lblHumidity3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LayoutPanelLegenda
            // 
            this.LayoutPanelLegenda.BackColor = Color.PaleTurquoise;
            this.LayoutPanelLegenda.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.LayoutPanelLegenda.ColumnCount = 1;
            this.LayoutPanelLegenda.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.LayoutPanelLegenda.Controls.Add(this.lblHumidity, 0, 7);
            this.LayoutPanelLegenda.Controls.Add(this.lblWindDirection, 0, 5);
            this.LayoutPanelLegenda.Controls.Add(this.lblWindSpeed, 0, 4);
            this.LayoutPanelLegenda.Controls.Add(this.lblPrecipitation, 0, 3);
            this.LayoutPanelLegenda.Controls.Add(this.lblTempMax, 0, 1);
            this.LayoutPanelLegenda.Controls.Add(this.lblTempMin, 0, 0);
            this.LayoutPanelLegenda.Controls.Add(this.lblClouds, 0, 2);
            this.LayoutPanelLegenda.Controls.Add(this.lblAirPressure, 0, 6);
            this.LayoutPanelLegenda.Location = new Point(5, 98);
            this.LayoutPanelLegenda.Name = "LayoutPanelLegenda";
            this.LayoutPanelLegenda.RowCount = 8;
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.LayoutPanelLegenda.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.LayoutPanelLegenda.Size = new Size(149, 224);
            this.LayoutPanelLegenda.TabIndex = 17;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Anchor = AnchorStyles.Right;
            this.lblHumidity.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHumidity.Location = new Point(25, 201);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new Size(120, 18);
            this.lblHumidity.TabIndex = 7;
            this.lblHumidity.Text = "Humidity %";
            this.lblHumidity.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblWindDirection
            // 
            this.lblWindDirection.Anchor = AnchorStyles.Right;
            this.lblWindDirection.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindDirection.Location = new Point(25, 135);
            this.lblWindDirection.Name = "lblWindDirection";
            this.lblWindDirection.Size = new Size(120, 18);
            this.lblWindDirection.TabIndex = 5;
            this.lblWindDirection.Text = "Wind direction";
            this.lblWindDirection.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblWindSpeed
            // 
            this.lblWindSpeed.Anchor = AnchorStyles.Right;
            this.lblWindSpeed.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWindSpeed.Location = new Point(7, 94);
            this.lblWindSpeed.Name = "lblWindSpeed";
            this.lblWindSpeed.Size = new Size(138, 18);
            this.lblWindSpeed.TabIndex = 4;
            this.lblWindSpeed.Text = "Wind speed  m/s";
            this.lblWindSpeed.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPrecipitation
            // 
            this.lblPrecipitation.Anchor = AnchorStyles.Right;
            this.lblPrecipitation.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecipitation.Location = new Point(4, 71);
            this.lblPrecipitation.Name = "lblPrecipitation";
            this.lblPrecipitation.Size = new Size(141, 18);
            this.lblPrecipitation.TabIndex = 3;
            this.lblPrecipitation.Text = "Precipitation  mm.";
            this.lblPrecipitation.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTempMax
            // 
            this.lblTempMax.Anchor = AnchorStyles.Right;
            this.lblTempMax.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMax.Location = new Point(4, 24);
            this.lblTempMax.Name = "lblTempMax";
            this.lblTempMax.Size = new Size(141, 20);
            this.lblTempMax.TabIndex = 2;
            this.lblTempMax.Text = "Max temperature";
            this.lblTempMax.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTempMin
            // 
            this.lblTempMin.Anchor = AnchorStyles.Right;
            this.lblTempMin.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTempMin.Location = new Point(4, 1);
            this.lblTempMin.Name = "lblTempMin";
            this.lblTempMin.Size = new Size(141, 21);
            this.lblTempMin.TabIndex = 0;
            this.lblTempMin.Text = "Min temperature";
            this.lblTempMin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblClouds
            // 
            this.lblClouds.Anchor = AnchorStyles.Right;
            this.lblClouds.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblClouds.Location = new Point(45, 47);
            this.lblClouds.Name = "lblClouds";
            this.lblClouds.Size = new Size(100, 20);
            this.lblClouds.TabIndex = 1;
            this.lblClouds.Text = "Clouds  %";
            this.lblClouds.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAirPressure
            // 
            this.lblAirPressure.Anchor = AnchorStyles.Right;
            this.lblAirPressure.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAirPressure.Location = new Point(25, 176);
            this.lblAirPressure.Name = "lblAirPressure";
            this.lblAirPressure.Size = new Size(120, 18);
            this.lblAirPressure.TabIndex = 6;
            this.lblAirPressure.Text = "Air pressure";
            this.lblAirPressure.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pxbShowStation
            // 
            this.pxbShowStation.BackColor = Color.PaleGoldenrod;
            this.pxbShowStation.BackgroundImage = ((Image)(resources.GetObject("pxbShowStation.BackgroundImage")));
            this.pxbShowStation.BackgroundImageLayout = ImageLayout.Zoom;
            this.pxbShowStation.BorderStyle = BorderStyle.FixedSingle;
            this.pxbShowStation.Location = new Point(140, 325);
            this.pxbShowStation.Name = "pxbShowStation";
            this.pxbShowStation.Size = new Size(24, 24);
            this.pxbShowStation.TabIndex = 18;
            this.pxbShowStation.TabStop = false;
            this.toolTip1.SetToolTip(this.pxbShowStation, "Go to the location of the weather station");
            this.pxbShowStation.Click += new EventHandler(this.PxbShowStationClick);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new Point(25, 352);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new Size(182, 13);
            this.lblSource.TabIndex = 19;
            this.lblSource.Text = "Weather data from Openweathermap";
            // 
            // btnOk1
            // 
            this.btnOk1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOk1.AutoSizeFont = false;
            this.btnOk1.BackColor = Color.FromArgb(130, 160, 180);
            this.btnOk1.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnOk1.BackImageScale = 100F;
            this.btnOk1.BorderColor = Color.DimGray;
            this.btnOk1.BorderWidth = 2;
            this.btnOk1.CornerRadius = 8;
            this.btnOk1.DialogResult = DialogResult.Cancel;
            this.btnOk1.FocussedBackColor = Color.FromArgb(130, 160, 180);
            this.btnOk1.FocussedBorderColor = Color.Orange;
            this.btnOk1.FocussedBorderWidth = 2;
            this.btnOk1.ForeColor = Color.White;
            this.btnOk1.Location = new Point(363, 335);
            this.btnOk1.MouseOverBackColor = Color.FromArgb(130, 160, 180);
            this.btnOk1.MouseOverBorderColor = Color.FromArgb(0, 192, 0);
            this.btnOk1.MouseOverBorderWidth = 2;
            this.btnOk1.MouseOverForeColor = Color.White;
            this.btnOk1.Name = "btnOk1";
            this.btnOk1.Size = new Size(85, 23);
            this.btnOk1.Style = QuaneLio.RoButton.Styles.RoundCaps;
            this.btnOk1.TabIndex = 87;
            this.btnOk1.TemplateButton = null;
            this.btnOk1.Text = "OK";
            this.btnOk1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
            this.btnOk1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
            this.btnOk1.Transparency = 255;
            this.btnOk1.UseVisualStyleBackColor = false;
            this.btnOk1.Click += new EventHandler(this.BtnOkClick);
            // 
            // weather
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(547, 371);
            this.Controls.Add(this.btnOk1);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.pxbShowStation);
            this.Controls.Add(this.LayoutPanelLegenda);
            this.Controls.Add(this.layoutPanelData);
            this.Controls.Add(this.lblStationName);
            this.Controls.Add(this.lblStation);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(563, 410);
            this.MinimumSize = new Size(560, 406);
            this.Name = "weather";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "    The weather";
            this.Load += new EventHandler(this.WeatherLoad);
            this.Click += new EventHandler(this.BtnOkClick);
            this.layoutPanelData.ResumeLayout(false);
            ((ISupportInitialize)(this.pxbWindDir5)).EndInit();
            ((ISupportInitialize)(this.pxbWindDir4)).EndInit();
            ((ISupportInitialize)(this.pxbWindDir3)).EndInit();
            ((ISupportInitialize)(this.pxbWindDir2)).EndInit();
            ((ISupportInitialize)(this.pxbWindDir1)).EndInit();
            ((ISupportInitialize)(this.pxbIcon5)).EndInit();
            ((ISupportInitialize)(this.pxbIcon4)).EndInit();
            ((ISupportInitialize)(this.pxbIcon3)).EndInit();
            ((ISupportInitialize)(this.pxbIcon2)).EndInit();
            ((ISupportInitialize)(this.pxbIcon1)).EndInit();
            this.LayoutPanelLegenda.ResumeLayout(false);
            ((ISupportInitialize)(this.pxbShowStation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Container that owns toolTip1 and is released in Dispose.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip1;
        private Label lblHumidity3;
        private Label lblHumidity1;
        private Label lblHumidity4;
        private Label lblHumidity5;
        private Label lblHumidity2;
        private Label lblPressure5;
        private Label lblPressure4;
        private Label lblPressure3;
        private Label lblPressure2;
        private Label lblAirPressure;
        private Label lblHumidity;
        private Label lblPressure1;
        private PictureBox pxbWindDir1;
        private PictureBox pxbWindDir2;
        private PictureBox pxbWindDir3;
        private PictureBox pxbWindDir4;
        private PictureBox pxbWindDir5;
        private Label lblWindSpeed5;
        private Label lblWindSpeed4;
        private Label lblWindSpeed3;
        private Label lblWindSpeed2;
        private Label lblWindSpeed1;
        private Label lblPret2;
        private Label lblPret3;
        private Label lblPret4;
        private Label lblPret5;
        private Label lblPret1;
        private Label lblSource;
        private PictureBox pxbIcon2;
        private PictureBox pxbIcon3;
        private PictureBox pxbIcon4;
        private PictureBox pxbIcon5;
        private PictureBox pxbIcon1;
        private Label lblWindSpeed;
        private Label lblWindDirection;
        private Label lblPrecipitation;
        private Label lblTempMax;
        private Label lblClouds;
        private Label lblClouds5;
        private Label lblClouds4;
        private Label lblClouds2;
        private Label lblClouds3;
        private Label lblClouds1;
        private Label lblTempMin;
        private PictureBox pxbShowStation;
        private TableLayoutPanel LayoutPanelLegenda;
        private Label lblTempMax5;
        private Label lblTempMax4;
        private Label lblTempMin5;
        private Label lblTempMin4;
        private Label lblTempMin3;
        private Label lblTempMin2;
        private Label lblDag3;
        private Label lblDag4;
        private Label lblDag5;
        private Label lblDag2;
        private Label lblDag1;
        private Label lblDatum5;
        private Label lblDatum4;
        /// <summary>
        /// Every per-day label and picture box that the code finds by name lives in this panel's
        /// Controls collection.
        /// </summary>
        private TableLayoutPanel layoutPanelData;
        private Label lblStationName;
        private Label lblStation;
        private Label lblTempMin1;
        private Label lblDatum3;
        private Label lblDatum2;
        private Label lblDatum1;
        private Label lblTempMax3;
        private Label lblTempMax2;
        private Label lblTempMax1;
        private QuaneLio.RoButton btnOk1;
    }
}
