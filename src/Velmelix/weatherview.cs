/*
 * Shows a two-day weather forecast for each favourite that is flagged for the weather report. The
 * constructor loads those favourites from the SQLite settings database into dtWfavs, then formats
 * the grid, then fills one grid row per favourite. Each row comes from an XML request to
 * OpenWeatherMap that asks for two days in metric units. fillOneDgvRow walks that XML and hands
 * each day's node to getOneDayWeather, and the shared reader fields tie the two methods together.
 * Helper methods convert units, choose wind colours and cut decimals. The remove button clears the
 * favourite's weather flag in the database and drops its grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GMap.NET;
using ValteLor;
using System.Data.SQLite;

namespace velmelix
{
	public class weatherview : System.Windows.Forms.Form
	{
		#region Class Variables

		private string dec_sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		
		/// <summary>
		/// Holds fa_id, fa_name, fa_latitude and fa_longitude for each favourite. Grid row N is
		/// filled from table row N, so both must stay in the same order.
		/// </summary>
		public DataTable dtWfavs = new DataTable("wfavs");
		/// <summary>
		/// Number of favourites loaded. fillDgvWeatherlist loops over this many rows.
		/// </summary>
		private int iWfavs;
		
		private PointLatLng station = PointLatLng.Empty;
		/// <summary>
		/// Overwritten for each row in turn by fillOneDgvRow before the request URL is built.
		/// </summary>
		private double latW;
		private double lonW;
		private string minTemperature = "";
		private string maxTemperature = "";
		/// <summary>
		/// Set by fillOneDgvRow and read through weer. getOneDayWeather depends on weer being
		/// placed on a time node.
		/// </summary>
		private Stream strmWeather;
		private XmlReader weer;
		private XmlReader dagWeer;
		
		// Openweathermap.org Algehele wel 16 dagen
		private const string requestBase = "http://api.openweathermap.org/data/2.5/forecast/daily";
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridViewTextBoxColumn favid;
		private System.Windows.Forms.Label lblDag2;
		private System.Windows.Forms.Label lblDag1;
		private System.Windows.Forms.DataGridViewImageColumn wdir2;
		private System.Windows.Forms.DataGridViewTextBoxColumn speed2;
		private System.Windows.Forms.DataGridViewTextBoxColumn pret2;
		private System.Windows.Forms.DataGridViewTextBoxColumn cld2;
		private System.Windows.Forms.DataGridViewTextBoxColumn tmax2;
		private System.Windows.Forms.DataGridViewTextBoxColumn tmin2;
		private System.Windows.Forms.DataGridViewImageColumn icon2;
		private System.Windows.Forms.DataGridViewTextBoxColumn fname;
		private System.Windows.Forms.DataGridViewImageColumn wdir1;
		private System.Windows.Forms.DataGridViewTextBoxColumn speed1;
		private System.Windows.Forms.DataGridViewTextBoxColumn pret1;
		private System.Windows.Forms.DataGridViewTextBoxColumn cld1;
		private System.Windows.Forms.DataGridViewTextBoxColumn tmax1;
		private System.Windows.Forms.DataGridViewTextBoxColumn tmin1;
		private System.Windows.Forms.DataGridViewImageColumn icon1;
		private System.Windows.Forms.DataGridView dgvWeatherlist;
		private QuaneLio.RoButton btnClose1;
		private QuaneLio.RoButton btnRemove1;

		#endregion

		#region Constructor
		public weatherview()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Runs after InitializeComponent, so this icon replaces the one that
			// InitializeComponent loaded from resources.
			this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

			// Check de wfavs
			iWfavs = getWeatherfavs();
			// With no flagged favourites the form closes here, and it never formats the grid or
			// sends a request.
			if (iWfavs == 0)
			{
				infoBox.Display("No favourites in weather report list", "Cannot show weather report");
				Close();
				return;
			}
			
			formatDgv();
			
			fillDgvWeatherlist();
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Fills dtWfavs with the favourites whose fa_weather is 1, sorted by name without regard
		/// to case, and returns the row count. The shared connection is opened only if needed and
		/// is always closed afterwards.
		/// </summary>
		private int getWeatherfavs()
		{
			string sqlSel = "SELECT fa_id, fa_name, fa_latitude, fa_longitude" +
							" FROM favourites WHERE fa_weather = 1 ORDER BY fa_name COLLATE NOCASE;";
			SQLiteDataAdapter da_weatherfavs = new SQLiteDataAdapter(sqlSel, db_manage.cnSettings);
	
			if (db_manage.cnSettings.State != ConnectionState.Open)
			{
				db_manage.cnSettings.Open();
			}
			da_weatherfavs.Fill(dtWfavs);
			db_manage.cnSettings.Close();
			return dtWfavs.Rows.Count;
		}
		
		/// <summary>
		/// Appends a unit to each temperature and speed header, so it must run only once per form,
		/// or the unit would be added twice. The unit matches the conversion chosen in
		/// setTemperatures and setWindSpeed.
		/// </summary>
		private void formatDgv()
		{
			Color shaOrange = Color.SeaShell;
            Color shaBlue = Color.CadetBlue;

			if (MainForm.LengthUnit == "metric")
		    {
				dgvWeatherlist.Columns["tmin1"].HeaderText += " °C";
				dgvWeatherlist.Columns["tmax1"].HeaderText += " °C";
				dgvWeatherlist.Columns["tmin2"].HeaderText += " °C";
				dgvWeatherlist.Columns["tmax2"].HeaderText += " °C";
				
				dgvWeatherlist.Columns["speed1"].HeaderText += " km/h";
				dgvWeatherlist.Columns["speed2"].HeaderText += " km/h";
		    }
			else
		    {
				dgvWeatherlist.Columns["tmin1"].HeaderText += " °F";
				dgvWeatherlist.Columns["tmax1"].HeaderText += " °F";
				dgvWeatherlist.Columns["tmin2"].HeaderText += " °F";
				dgvWeatherlist.Columns["tmax2"].HeaderText += " °F";
				
				dgvWeatherlist.Columns["speed1"].HeaderText += " mph";
				dgvWeatherlist.Columns["speed2"].HeaderText += " mph";
		    }
			
			
			// Format Temperature columns
			dgvWeatherlist.Columns["tmin1"].DefaultCellStyle.BackColor = shaBlue;
			dgvWeatherlist.Columns["tmin1"].DefaultCellStyle.ForeColor = Color.Blue;
			dgvWeatherlist.Columns["tmin1"].DefaultCellStyle.Font = new Font("Arial", 20, GraphicsUnit.Pixel);

			dgvWeatherlist.Columns["tmin2"].DefaultCellStyle.BackColor = shaBlue;
			dgvWeatherlist.Columns["tmin2"].DefaultCellStyle.ForeColor = Color.Blue;
			dgvWeatherlist.Columns["tmin2"].DefaultCellStyle.Font = new Font("Arial", 20, GraphicsUnit.Pixel);
			
			dgvWeatherlist.Columns["tmax1"].DefaultCellStyle.BackColor = shaBlue;
			dgvWeatherlist.Columns["tmax1"].DefaultCellStyle.ForeColor = Color.Orange;
			dgvWeatherlist.Columns["tmax1"].DefaultCellStyle.Font = new Font("Arial", 20, GraphicsUnit.Pixel);

			dgvWeatherlist.Columns["tmax2"].DefaultCellStyle.BackColor = shaBlue;
			dgvWeatherlist.Columns["tmax2"].DefaultCellStyle.ForeColor = Color.Orange;
			dgvWeatherlist.Columns["tmax2"].DefaultCellStyle.Font = new Font("Arial", 20, GraphicsUnit.Pixel);

			dgvWeatherlist.Columns["pret1"].DefaultCellStyle.BackColor = Color.LightBlue;
			dgvWeatherlist.Columns["pret2"].DefaultCellStyle.BackColor = Color.LightBlue;
			dgvWeatherlist.Columns["cld1"].DefaultCellStyle.BackColor = shaOrange;
			dgvWeatherlist.Columns["cld2"].DefaultCellStyle.BackColor = shaOrange;
			
			dgvWeatherlist.Columns["speed1"].DefaultCellStyle.BackColor = shaOrange;
			dgvWeatherlist.Columns["speed2"].DefaultCellStyle.BackColor = shaOrange;
			
			dgvWeatherlist.Columns["fname"].DefaultCellStyle.BackColor = Color.DarkGreen;
			dgvWeatherlist.Columns["fname"].DefaultCellStyle.ForeColor = Color.Yellow;
			dgvWeatherlist.Columns["fname"].DefaultCellStyle.Font = new Font("Arial", 16, GraphicsUnit.Pixel);
			dgvWeatherlist.Columns["fname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Requests are made one after another on the calling thread. A failed row keeps only its
		/// name and id, and the loop goes on to the next favourite.
		/// </summary>
		private void fillDgvWeatherlist()
		{
			for (int row = 0; row < iWfavs; row++)
			{
				fillOneDgvRow(row);
			}
		}
		
		/// <summary>
		/// Adds a grid row and fills it from table row rowId. Returns false on a network error, on
		/// any other request error (both shown to the user), or on any XML or parsing failure
		/// (silently). Cells already written stay in the row.
		/// </summary>
		private bool fillOneDgvRow(int rowId)
		{
			
			dgvWeatherlist.Rows.Add();
			
			// Naam van favourite
			dgvWeatherlist.Rows[rowId].Cells["fname"].Value = dtWfavs.Rows[rowId]["fa_name"];
			
			dgvWeatherlist.Rows[rowId].Cells["favid"].Value = dtWfavs.Rows[rowId]["fa_id"];
			
			// The direct cast needs the column to come back from SQLite as double. Any other type
			// throws here, outside the try blocks.
			this.latW = (double)dtWfavs.Rows[rowId]["fa_latitude"];
			this.lonW = (double)dtWfavs.Rows[rowId]["fa_longitude"];

			try
			{
				int days = 2;
				// The request always asks for two days in metric units. Imperial display is worked
				// out locally from these Celsius and m/s values.
				string request = "?lat=" + general.MakeWebStringFromDouble(latW)
					+ "&lon=" + general.MakeWebStringFromDouble(lonW)
					+ "&mode=xml&units=metric&cnt=" + days.ToString()
					+ "&APPID=YOUR_OPENWEATHERMAP_APPID";
				WebRequest weatherRequest = WebRequest.Create(requestBase + request);
				
				WebResponse weatherResp = weatherRequest.GetResponse();
				
				Thread.Sleep(100); // so as not to jam the connection
				
				this.strmWeather = weatherResp.GetResponseStream();

			}
			catch (System.Net.WebException)
			{
				infoBox.Display("No weather info available",
				                "Network error while requesting weather info");
				return false;
			}
			catch (Exception err)
			{
				infoBox.Display(err.Message,
				                "Error while requesting weather info");
				return false;
			}
			
			bool bName = false;
			
			try
			{
				// dagNr picks the column set: 1 fills icon1…wdir1, and 2 fills icon2…wdir2.
				int dagNr = 1;
				weer = new XmlTextReader(this.strmWeather);
				while (weer.Read())
				{
					// Eerste locatienaam
					if (weer.Name == "name" && !bName)
					{
						// Skips past the first name node once, so that later name nodes no longer
						// match this test.
						weer.Read();
						bName = true;
					}

					// station kopieren
					if ((weer.NodeType == XmlNodeType.Element) &&
					    (weer.Name == "location" && weer.AttributeCount > 0))
					{
						String latitude = weer.GetAttribute("latitude");
						String longitude = weer.GetAttribute("longitude");
						// For example, "52.37" becomes "52,37" under a comma culture before it is
						// parsed.
						this.station.Lat = Convert.ToDouble(latitude.Replace(".", this.dec_sep));
						this.station.Lng = Convert.ToDouble(longitude.Replace(".", this.dec_sep));
					}

					// tijd kopieren per dag
					if (weer.Name == "time")
					{
						getOneDayWeather(rowId, dagNr);
						dagNr++;
					}
					
					// Reading stops once two days have been handed to getOneDayWeather, which
					// keeps dagNr within the two column sets.
					if (dagNr > 2) break;
				}
				
				// close weer XmlReader object
				weer.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Reads one day's subtree from weer and writes the icon, precipitation, wind, temperature
		/// and cloud cells of row par_rowId, using the column suffix par_dagNr.
		/// </summary>
		private void getOneDayWeather(int par_rowId, int par_dagNr)
		{
			this.dagWeer = weer.ReadSubtree();
			string val;
			string iconNr;
			
			while (dagWeer.Read())
			{
				// Locatiedatum/tijd (niet meer gebruikt)
				if (dagWeer.Name == "time")
				{
					dagWeer.MoveToAttribute("day");
					val = dagWeer.Value;
				}
			
				// Symbol number 
				if ((dagWeer.NodeType == XmlNodeType.Element) && (dagWeer.Name == "symbol"))
				{
					// The number attribute picks an embedded resource, such as
					// "velmelix.weathericons." + number + "d.png".
					iconNr = weer.GetAttribute("number");
					dgvWeatherlist.Rows[par_rowId].Cells["icon" + Convert.ToString(par_dagNr)].Value =
						general.getImageFromResourceManager("velmelix.weathericons." + iconNr + "d.png");
				}
				
				// Neerslag
				if (dagWeer.Name == "precipitation")
				{
					dagWeer.MoveToAttribute("value");
					val = dagWeer.Value; // mm
					// Millimetres are cut at the decimal point, so "2.75" shows as "2", and an
					// empty value shows as "--".
					dgvWeatherlist.Rows[par_rowId].Cells["pret" + Convert.ToString(par_dagNr)].Value =
						roundToInt(val);
				}
				
				// Windrichting (Beaufort-windrichting)
				if ((dagWeer.NodeType == XmlNodeType.Element) && (dagWeer.Name == "windDirection"))
				{
					// The code attribute picks the arrow image "velmelix.weathericons.arrow_" +
					// code + ".png".
					iconNr = weer.GetAttribute("code"); 
					dgvWeatherlist.Rows[par_rowId].Cells["wdir" + Convert.ToString(par_dagNr)].Value =
						general.getImageFromResourceManager("velmelix.weathericons.arrow_" + iconNr + ".png");
				}
				
				// windSpeed
				// (Beaufort includes combination of wind-direction and speed)
				// commentaar uit XML document:
				//  'The values for windSpeed in m/s are: (Beaufort number from-to calm/light air/light breeze/gentle breeze/moderate breeze/fresh breeze/strong breeze/moderate gale)
				// 0-0.2,0.3-1.5,1.6-3.3,3.4-5.4,5.5-7.9,8.0-10.7,10.8-13.8,13.9-17.1'
				val = "";
				if (dagWeer.Name == "windSpeed")
				{
					// Wind speed arrives in m/s. setWindSpeed does the colouring and the unit
					// conversion.
					val = dagWeer.GetAttribute("mps");
					setWindSpeed(par_rowId, par_dagNr, val);
				}
				
				// Temperatuur
				if (dagWeer.Name == "temperature")
				{
					dagWeer.MoveToAttribute("min");
					minTemperature = dagWeer.Value;
					dagWeer.MoveToAttribute("max");
					maxTemperature = dagWeer.Value;

					setTemperatures(par_rowId, par_dagNr, minTemperature, maxTemperature);
				}
				
				// Wolken
				if (dagWeer.Name == "clouds")
				{
					dagWeer.MoveToAttribute("all");
					val = dagWeer.Value;      // percent
					if (val != string.Empty)
					{
						dgvWeatherlist.Rows[par_rowId].Cells["cld" + Convert.ToString(par_dagNr)].Value =
							roundToInt(val);

					}
				}
			}
		}
		
		/// <summary>
		/// Gives day-month without padding, so 3 March gives "3-3".
		/// </summary>
		private string datumNaam(string datum)
		{
			DateTime gdatum = Convert.ToDateTime(datum, CultureInfo.CurrentCulture);
			return gdatum.Day.ToString() + "-" + gdatum.Month.ToString();  // zie ook ShortDatePattern
		}
		
		/// <summary>
		/// Uses the DayOfWeek enum name, so it always gives English, such as "Mon", whatever the
		/// culture.
		/// </summary>
		private string dagNaam(string datum)
		{
			DateTime gdatum = Convert.ToDateTime(datum, CultureInfo.CurrentCulture);
			string sd = gdatum.DayOfWeek.ToString();
			return sd.Substring(0,3);
		}
		
		/// <summary>
		/// Cuts at "." rather than rounding, so "7.9" gives "7" and "-0.4" gives "-0". An empty
		/// string gives "--".
		/// </summary>
		private string roundToInt(string par_val)
		{
			if (par_val == string.Empty)
			   return "--";
			if (par_val.Contains("."))
			   return par_val.Substring(0, par_val.IndexOf("."));
			return par_val;

		}
		/// <summary>
		/// Turns the number into a string with the current culture and cuts at that culture's
		/// separator, so 3.8 gives "3".
		/// </summary>
		private string roundToInt(double par_val)
		{
			string val = par_val.ToString();

			if (val.Contains(dec_sep))
			   return val.Substring(0, val.IndexOf(dec_sep));
			return val;

		}
		

		
		/// <summary>
		/// In metric mode the Celsius text is cut to whole degrees ("12.8" gives "12"). Otherwise
		/// it becomes Fahrenheit with F = C*9/5+32, so 10.5 gives 50.9, and the cell stores the
		/// double without rounding. An empty string leaves that cell untouched.
		/// </summary>
		private void setTemperatures(int par_rowId, int par_dagNr, string par_minT, string par_maxT)
		{
			if (par_minT != string.Empty)
			{
				if (MainForm.LengthUnit == "metric")
				   dgvWeatherlist.Rows[par_rowId].Cells["tmin" + Convert.ToString(par_dagNr)].Value =
					stripDecs(par_minT);
				else
				{
					par_minT = par_minT.Replace(".", dec_sep);
					System.Double celc = Convert.ToDouble(par_minT);
					celc = (celc * 9) / 5 + 32;
					dgvWeatherlist.Rows[par_rowId].Cells["tmin" + Convert.ToString(par_dagNr)].Value =
					celc;
				}
			}
			
			if (par_maxT != string.Empty)
			{
				if (MainForm.LengthUnit == "metric")
				   dgvWeatherlist.Rows[par_rowId].Cells["tmax" + Convert.ToString(par_dagNr)].Value =
					stripDecs(par_maxT);
				else
				{
					par_maxT = par_maxT.Replace(".", dec_sep);
					System.Double celc = Convert.ToDouble(par_maxT);
					celc = (celc * 9) / 5 + 32;
					dgvWeatherlist.Rows[par_rowId].Cells["tmax" + Convert.ToString(par_dagNr)].Value =
					celc;
				}
			}
			
		}
		
		/// <summary>
		/// Same cut as roundToInt(string) but without the empty check, so "" comes back as "".
		/// </summary>
		private string stripDecs(string par_withDecs)
		{
			if (par_withDecs.Contains("."))
				return par_withDecs.Substring(0, par_withDecs.IndexOf("."));
			return par_withDecs;
		}
		
		/// <summary>
		/// Pads one digit to two: "5" gives "05" and "-5" gives "-05". Longer values and empty
		/// input are returned as they are.
		/// </summary>
		private string formatTemperature(string par_temp)
		{
			if (par_temp == string.Empty) return "";
			
			if (par_temp.Substring(0,1) == "-")
			{
				if (par_temp.Length == 2)
					return "-0" + par_temp.Substring(1,1);
				else
					return par_temp;
			}
			else
			{
				if (par_temp.Length == 1)
					return "0" + par_temp;
				else
					return par_temp;
			}
		}
		
		/// <summary>
		/// Colours by m/s before conversion: under 10 is black, 10 to under 20 yellow, 20 to under
		/// 25 dark orange, and 25 or more dark red. Any colour other than black also sets a pink
		/// background. A missing or unparsable speed counts as 0, because the catch swallows the
		/// error.
		/// </summary>
		private void setWindSpeed(int par_rowId, int par_dagNr, string par_wspeed)
		{
			System.Double wind = 0;
			
			// commentaar uit XML document:
			//  'The values for windSpeed are: (Beaufort number from-to calm/light air/light breeze/gentle breeze/moderate breeze/fresh breeze/strong breeze/moderate gale)
			//  '0-0.2,   0.3-1.5, 1.6-3.3   , 3.4-5.4     , 5.5-7.9        , 8.0-10.7    , 10.8-13.8   , 13.9-17.1'
			//  0-1             , 2        , 3          , 4             , 5              , 6           , 7           , 8
			
			try
			{
				par_wspeed = par_wspeed.Replace(".", this.dec_sep); 
				wind = Convert.ToDouble(par_wspeed);
			}
			catch
			{}
			
			// Vanaf XX m/s gevoelstemperatuur en alarm
			System.Drawing.Color clr = Color.Black;
			if (wind >= 10 && wind < 20)
				clr = Color.Yellow;
			if (wind >= 20 && wind < 25)
				clr = Color.DarkOrange;
			if (wind >= 25)
				clr = Color.DarkRed;
			if (clr != Color.Black)
				this.dgvWeatherlist.Rows[par_rowId].Cells["speed" + Convert.ToString(par_dagNr)].Style.BackColor = Color.Pink;

			this.dgvWeatherlist.Rows[par_rowId].Cells["speed" + Convert.ToString(par_dagNr)].Style.ForeColor = clr;
			
			
			double wvelo; // (means m/s)
			
			// Om de weergegeven windsnelheid hieronder te converteren naar km/h respectievelijk mph
			// heb ik eerst 3600 ofwel 2237 math. gedeeld door 1000.
			// 10 meter : 3600 / 1000 = afstand X 0.01 keer per uur = X 36000
			// 10 meter : 2237 / 1000 = afstand X 0.01 keer per uur = X 22370
			
			if (MainForm.LengthUnit == "metric")
			   wvelo = wind * 3.6;
			else
			   wvelo = wind * 2.2369;
			
			// Convert.ToInt32 rounds to the nearest whole number. For example, 12.5 m/s gives 45
			// km/h (yellow on pink), or 27.96 which shows as 28 mph.
			this.dgvWeatherlist.Rows[par_rowId].Cells["speed" + Convert.ToString(par_dagNr)].Value =
				Convert.ToInt32(wvelo).ToString();
		}
		
		#endregion

		#region Events
		void BtnCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Clears fa_weather for the selected favourite, so it is left out the next time the form
		/// loads. It then removes only the grid row, and dtWfavs is not changed. It does nothing
		/// when no row is selected.
		/// </summary>
		void BtnRemoveClick(object sender, EventArgs e)
		{
			if (dgvWeatherlist.CurrentRow == null)
				return;
			string sqlUpd = "UPDATE favourites SET fa_weather = 0 WHERE fa_id = @faid;";
			SQLiteCommand upd_favourites = new SQLiteCommand(sqlUpd, db_manage.cnSettings);
			// The favourite id comes from the hidden favid column that fillOneDgvRow filled.
			upd_favourites.Parameters.AddWithValue("@faid", dgvWeatherlist.CurrentRow.Cells["favid"].Value);
			if (db_manage.cnSettings.State != ConnectionState.Open)
				db_manage.cnSettings.Open();
			upd_favourites.ExecuteNonQuery();
			db_manage.cnSettings.Close();
			
			dgvWeatherlist.Rows.RemoveAt(dgvWeatherlist.CurrentRow.Index);
			dgvWeatherlist.Refresh();
		}
		#endregion
		
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// The column order here sets the on-screen layout: day 1 columns, then the favourite name,
		/// then day 2 columns, then the hidden favid. The "1" and "2" suffixes must match the names
		/// built in getOneDayWeather.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle cellstyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(weatherview));
			this.dgvWeatherlist = new System.Windows.Forms.DataGridView();
			this.icon1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.tmin1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tmax1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cld1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pret1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.speed1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wdir1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.fname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.icon2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.tmin2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tmax2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cld2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pret2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.speed2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.wdir2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.favid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblDag1 = new System.Windows.Forms.Label();
			this.lblDag2 = new System.Windows.Forms.Label();
			this.btnClose1 = new QuaneLio.RoButton();
			this.btnRemove1 = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvWeatherlist)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvWeatherlist
			// 
			this.dgvWeatherlist.AllowUserToAddRows = false;
			this.dgvWeatherlist.AllowUserToOrderColumns = true;
			this.dgvWeatherlist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.dgvWeatherlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvWeatherlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.icon1,
			this.tmin1,
			this.tmax1,
			this.cld1,
			this.pret1,
			this.speed1,
			this.wdir1,
			this.fname,
			this.icon2,
			this.tmin2,
			this.tmax2,
			this.cld2,
			this.pret2,
			this.speed2,
			this.wdir2,
			this.favid});
			cellstyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cellstyle.BackColor = System.Drawing.SystemColors.Window;
			cellstyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			cellstyle.ForeColor = System.Drawing.SystemColors.ControlText;
			cellstyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellstyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			cellstyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvWeatherlist.DefaultCellStyle = cellstyle;
			this.dgvWeatherlist.Location = new System.Drawing.Point(12, 26);
			this.dgvWeatherlist.Name = "dgvWeatherlist";
			this.dgvWeatherlist.ReadOnly = true;
			this.dgvWeatherlist.RowHeadersVisible = false;
			this.dgvWeatherlist.RowTemplate.Height = 48;
			this.dgvWeatherlist.RowTemplate.ReadOnly = true;
			this.dgvWeatherlist.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvWeatherlist.Size = new System.Drawing.Size(814, 240);
			this.dgvWeatherlist.TabIndex = 0;
			// 
			// icon1
			// 
			this.icon1.HeaderText = "";
			this.icon1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.icon1.Name = "icon1";
			this.icon1.ReadOnly = true;
			this.icon1.Width = 48;
			// 
			// tmin1
			// 
			this.tmin1.HeaderText = "Min.";
			this.tmin1.Name = "tmin1";
			this.tmin1.ReadOnly = true;
			this.tmin1.Width = 45;
			// 
			// tmax1
			// 
			this.tmax1.HeaderText = "Max.";
			this.tmax1.Name = "tmax1";
			this.tmax1.ReadOnly = true;
			this.tmax1.Width = 45;
			// 
			// cld1
			// 
			this.cld1.HeaderText = "Clouds %";
			this.cld1.Name = "cld1";
			this.cld1.ReadOnly = true;
			this.cld1.Width = 40;
			// 
			// pret1
			// 
			this.pret1.HeaderText = "Prec. mm.";
			this.pret1.Name = "pret1";
			this.pret1.ReadOnly = true;
			this.pret1.Width = 40;
			// 
			// speed1
			// 
			this.speed1.HeaderText = "Speed";
			this.speed1.Name = "speed1";
			this.speed1.ReadOnly = true;
			this.speed1.Width = 40;
			// 
			// wdir1
			// 
			this.wdir1.HeaderText = "Dir.";
			this.wdir1.Name = "wdir1";
			this.wdir1.ReadOnly = true;
			this.wdir1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.wdir1.Width = 48;
			// 
			// fname
			// 
			this.fname.HeaderText = "Favourite";
			this.fname.Name = "fname";
			this.fname.ReadOnly = true;
			this.fname.Width = 200;
			// 
			// icon2
			// 
			this.icon2.HeaderText = "";
			this.icon2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.icon2.Name = "icon2";
			this.icon2.ReadOnly = true;
			this.icon2.Width = 48;
			// 
			// tmin2
			// 
			this.tmin2.HeaderText = "Min.";
			this.tmin2.Name = "tmin2";
			this.tmin2.ReadOnly = true;
			this.tmin2.Width = 45;
			// 
			// tmax2
			// 
			this.tmax2.HeaderText = "Max.";
			this.tmax2.Name = "tmax2";
			this.tmax2.ReadOnly = true;
			this.tmax2.Width = 45;
			// 
			// cld2
			// 
			this.cld2.HeaderText = "Clouds %";
			this.cld2.Name = "cld2";
			this.cld2.ReadOnly = true;
			this.cld2.Width = 40;
			// 
			// pret2
			// 
			this.pret2.HeaderText = "Prec. mm.";
			this.pret2.Name = "pret2";
			this.pret2.ReadOnly = true;
			this.pret2.Width = 40;
			// 
			// speed2
			// 
			this.speed2.HeaderText = "Speed";
			this.speed2.Name = "speed2";
			this.speed2.ReadOnly = true;
			this.speed2.Width = 40;
			// 
			// wdir2
			// 
			this.wdir2.HeaderText = "Dir.";
			this.wdir2.Name = "wdir2";
			this.wdir2.ReadOnly = true;
			this.wdir2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.wdir2.Width = 48;
			// 
			// favid
			// 
			this.favid.HeaderText = "id";
			this.favid.Name = "favid";
			this.favid.ReadOnly = true;
			this.favid.Visible = false;
			// 
			// lblDag1
			// 
			this.lblDag1.AutoSize = true;
			this.lblDag1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDag1.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblDag1.Location = new System.Drawing.Point(146, 3);
			this.lblDag1.Name = "lblDag1";
			this.lblDag1.Size = new System.Drawing.Size(57, 20);
			this.lblDag1.TabIndex = 2;
			this.lblDag1.Text = "Today";
			// 
			// lblDag2
			// 
			this.lblDag2.AutoSize = true;
			this.lblDag2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDag2.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblDag2.Location = new System.Drawing.Point(549, 3);
			this.lblDag2.Name = "lblDag2";
			this.lblDag2.Size = new System.Drawing.Size(87, 20);
			this.lblDag2.TabIndex = 4;
			this.lblDag2.Text = "Tomorrow";
			// 
			// btnClose1
			// 
			this.btnClose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose1.AutoSizeFont = false;
			this.btnClose1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose1.BackImageScale = 100F;
			this.btnClose1.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose1.BorderWidth = 2;
			this.btnClose1.CornerRadius = 8;
			this.btnClose1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose1.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose1.FocussedBorderWidth = 2;
			this.btnClose1.ForeColor = System.Drawing.Color.White;
			this.btnClose1.Location = new System.Drawing.Point(356, 272);
			this.btnClose1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose1.MouseOverBorderWidth = 2;
			this.btnClose1.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose1.Name = "btnClose1";
			this.btnClose1.Size = new System.Drawing.Size(85, 23);
			this.btnClose1.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose1.TabIndex = 87;
			this.btnClose1.TemplateButton = null;
			this.btnClose1.Text = "Close";
			this.btnClose1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose1.Transparency = ((byte)(255));
			this.btnClose1.UseVisualStyleBackColor = false;
			this.btnClose1.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnRemove1
			// 
			this.btnRemove1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRemove1.AutoSizeFont = false;
			this.btnRemove1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRemove1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnRemove1.BackImageScale = 100F;
			this.btnRemove1.BorderColor = System.Drawing.Color.DimGray;
			this.btnRemove1.BorderWidth = 2;
			this.btnRemove1.CornerRadius = 8;
			this.btnRemove1.FocussedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRemove1.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnRemove1.FocussedBorderWidth = 2;
			this.btnRemove1.ForeColor = System.Drawing.Color.White;
			this.btnRemove1.Location = new System.Drawing.Point(199, 272);
			this.btnRemove1.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnRemove1.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnRemove1.MouseOverBorderWidth = 2;
			this.btnRemove1.MouseOverForeColor = System.Drawing.Color.White;
			this.btnRemove1.Name = "btnRemove1";
			this.btnRemove1.Size = new System.Drawing.Size(121, 23);
			this.btnRemove1.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnRemove1.TabIndex = 88;
			this.btnRemove1.TemplateButton = null;
			this.btnRemove1.Text = "Remove from report";
			this.btnRemove1.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnRemove1.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnRemove1.Transparency = ((byte)(255));
			this.btnRemove1.UseVisualStyleBackColor = false;
			this.btnRemove1.Click += new System.EventHandler(this.BtnRemoveClick);
			// 
			// weatherview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(844, 302);
			this.Controls.Add(this.btnRemove1);
			this.Controls.Add(this.btnClose1);
			this.Controls.Add(this.lblDag2);
			this.Controls.Add(this.lblDag1);
			this.Controls.Add(this.dgvWeatherlist);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(860, 341);
			this.Name = "weatherview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Weather report";
			((System.ComponentModel.ISupportInitialize)(this.dgvWeatherlist)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
