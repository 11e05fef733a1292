/*
 * Loads favourites from the settings SQLite database into a grid where the first column is a tick
 * box, and writes the ticked rows to a GPX or KML file. The constructor fills the grid and counts
 * its rows. The export click checks the file name and extension, asks what to do when the file
 * already exists, and then either writes a new file or splices new elements into the existing
 * text. The export and add methods set the shared static writer before calling the per-row
 * writers, which read the tag check boxes and the favourite/waypoint radio button. The radio
 * handlers reset the tag boxes; choosing KML also switches to waypoints, and choosing favourites
 * switches back to GPX.
 */
namespace velmelix
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SQLite;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using ValteLor;
	using QuaneLio;
	using System.Xml;
	
	/// <summary>
	/// Description of favouritesExport.
	/// </summary>
	public partial class exportFavourites : Form
	{
		/// <summary>
		/// Row count taken once after the grid is filled; every tick loop runs to this bound
		/// instead of Rows.Count. Because users cannot add rows, it equals the number of data rows.
		/// </summary>
		private int aantFavs;
		/// <summary>
		/// Shared output writer for both formats. writeFavAsGpx and writeFavAsKML write into
		/// whatever writer is set here, so it must be created before they are called.
		/// </summary>
		public static XmlTextWriter gpxXmlWriter = null;
		/// <summary>
		/// Holds the choice from the exportChoices dialog, or "ovr" when the target file does not
		/// exist yet; only "add" leads to appending.
		/// </summary>
		public static string exportChoice = "ovr";
		
		/// <summary>
		/// InitializeComponent must run first, because the following lines use the controls it
		/// creates.
		/// </summary>
		public exportFavourites()
		{
			InitializeComponent();
			this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
			// The default name ends in .gpx to match the GPX radio button, which the designer sets
			// as checked.
			txbFile.Text = MainForm.favouritesFolder + "\\favourites" + ".gpx";
			fillDgvFavourites();
		}
		
		/// <summary>
		/// The column names used below must match the aliases in the query; "ca_old" becomes
		/// "ca_show", the tick column read by every export loop. The connection is opened only if
		/// needed, but it is always closed after the fill, even if it was open before.
		/// </summary>
		public void fillDgvFavourites()
		{
			DataTable dt = new DataTable("favs");
			string qry = "SELECT ca_old AS ca_show, fa_name, ca_name, fa_description, fa_address, fa_link, fa_entry_date_string, ca_icon_filename, ca_color, fa_latitude, fa_longitude, fa_elevation FROM favCatList" + ";";
			SQLiteDataAdapter sqa = new SQLiteDataAdapter(qry, db_manage.cnSettings);
			if (db_manage.cnSettings.State != ConnectionState.Open)
			{
				db_manage.cnSettings.Open();
			}
			sqa.Fill(dt);
			dgvFavourites.DataSource = dt;
			dgvFavourites.Columns["ca_show"].Width = 30;
			dgvFavourites.Columns["ca_show"].HeaderText = "";
			dgvFavourites.Columns["fa_name"].HeaderText = "Name";
			dgvFavourites.Columns["fa_name"].ReadOnly = true;
			dgvFavourites.Columns["ca_name"].HeaderText = "Category";
			dgvFavourites.Columns["ca_name"].ReadOnly = true;
			dgvFavourites.Columns["fa_description"].HeaderText = "Description";
			dgvFavourites.Columns["fa_address"].HeaderText = "Address";
			dgvFavourites.Columns["fa_link"].HeaderText = "Link";
			dgvFavourites.Columns["ca_color"].Visible = false;
			dgvFavourites.Columns["fa_elevation"].HeaderText = "Elevation";
			dgvFavourites.Columns["ca_icon_filename"].HeaderText = "Icon file";
			dgvFavourites.Columns["ca_icon_filename"].ReadOnly = true;
			dgvFavourites.Columns["fa_latitude"].HeaderText = "Latitude";
			dgvFavourites.Columns["fa_longitude"].HeaderText = "Longitude";
			dgvFavourites.Columns["fa_entry_date_string"].HeaderText = "Entry date";
			db_manage.cnSettings.Close();
			dgvFavourites.Refresh();
			aantFavs = dgvFavourites.Rows.Count;
		}
		
		/// <summary>
		/// Ticks the first aantFavs rows; the value goes into the bound DataTable cell.
		/// </summary>
		void BtnAllClick(object sender, EventArgs e)
		{
			for (int i = 0; i < aantFavs; i++)
			{
				dgvFavourites.Rows[i].Cells["ca_show"].Value = true;
			}
		}
		
		void BtnNoneClick(object sender, EventArgs e)
		{
			for (int i = 0; i < aantFavs; i++)
			{
				dgvFavourites.Rows[i].Cells["ca_show"].Value = false;
			}
		}
		
		/// <summary>
		/// Order of checks: name present, extension added, existing-file dialog, then at least one
		/// ticked row. The dialog comes first, so a "gen" choice has already changed the file name
		/// when the tick check fails.
		/// </summary>
		void BtnExportClick(object sender, EventArgs e)
		{
			if (txbFile.Text == string.Empty)
			{
				infoBox.Display("No file name entered");
				return;
			}
			if (rbnTypeGpx.Checked)
			{
				// Contains looks anywhere in the name, so "trip.gpx.old" is left unchanged, while
				// "trip" is passed to addExtensionToFileName.
				if (!txbFile.Text.ToLower().Contains(".gpx")) {txbFile.Text = general.addExtensionToFileName(txbFile.Text, "gpx");}
			}
			else
			{
				if (!txbFile.Text.ToLower().Contains(".kml")) {txbFile.Text = general.addExtensionToFileName(txbFile.Text, "kml");}
			}
			// An existing file opens the choices dialog; "cha" stops the export and "gen" replaces
			// the name with the result of general.nonExistentFilename.
			if (File.Exists(txbFile.Text))   // this filename exists already !
			{
				exportChoices dlg = new exportChoices(txbFile.Text, "favs", true);
				dlg.ShowDialog();            // get user choice what to do with this file
				exportChoice = dlg.choice;
				if (exportChoice == "cha") return;
				if (exportChoice == "gen") txbFile.Text = general.nonExistentFilename(txbFile.Text);
			}
			else exportChoice = "ovr";
			
			// at least one favourite checked for export ?
			int nb = 0;
			for (int i = 0; i < aantFavs; i++)
			{
				// Convert.ToBoolean counts a cell only if its value converts to true.
				if (Convert.ToBoolean(dgvFavourites.Rows[i].Cells["ca_show"].Value)) nb++;
			}
			if (nb == 0)
			{
				infoBox.Display("No favourites selected");
				return;
			}
			// Anything other than "add" writes a whole new file through the export methods; "add"
			// splices into the existing text.
			if (exportChoice == "ovr" || exportChoice == "cha" || exportChoice == "gen")
			{
				if (rbnTypeGpx.Checked) exportFavsAsGpx(); else exportFavsAsKML();
			}
			if (exportChoice == "add")
			{
				if (rbnTypeGpx.Checked) addFavsAsGpx(); else addFavsAsKML();
			}
			// Set exportFolder equal to selected filename path only if set to do so
			if (MainForm.UseLastFavouritesFolder) MainForm.favouritesFolder = Path.GetDirectoryName(txbFile.Text);
			Close();
		}
		
		/// <summary>
		/// The whole file is read into memory and later written back in one step, with the new
		/// waypoints between the two halves.
		/// </summary>
		private void addFavsAsGpx()
		{
			StreamReader sr = new StreamReader(txbFile.Text);
			string all = sr.ReadToEnd();
			sr.BaseStream.Flush();
			sr.Close();
			// Added favourites go just before the first "<rte" or "<trk", as waypoints come before
			// routes and tracks, else before the last "</gpx>", so the closing tag stays at the
			// end. If the file has no "</gpx>", LastIndexOf returns -1 and Substring throws
			// ArgumentOutOfRangeException.
			int insertPunt = all.LastIndexOf("</gpx>"); // insertion point is just before '</gpx>'
			foreach (string follower in new string[] { "<rte", "<trk" })
			{
				int followerPunt = all.IndexOf(follower);
				if (followerPunt >= 0 && followerPunt < insertPunt) insertPunt = followerPunt;
			}
			string buffOrg = all.Substring(0, insertPunt);
			string buffOrg2 = all.Substring(insertPunt);
			string buff = "";
			int aantP = 0;
			
			// The writer goes to a memory stream without WriteStartDocument or a root element, so
			// it produces only wpt fragments.
			Stream s = new MemoryStream();
			gpxXmlWriter = new XmlTextWriter(s, Encoding.UTF8);
			gpxXmlWriter.Formatting = Formatting.Indented;
			for (int i = 0; i < aantFavs; i++)
			{
				if ((bool)dgvFavourites.Rows[i].Cells["ca_show"].Value)
				{
					writeFavAsGpx(dgvFavourites.Rows[i]);
					aantP++;
				}
			}
			// Flush is needed before reading, otherwise buffered output would be missing; the
			// stream is then rewound to 0 so ReadToEnd returns everything written.
			gpxXmlWriter.Flush();
			StreamReader s1 = new StreamReader(s);
			s1.BaseStream.Position = 0;
			buff = s1.ReadToEnd();
			s1.Close();
			// The result is the text before the insertion point, a newline, the fragments, a
			// newline, and the rest, which starts with "<rte", "<trk" or "</gpx>".
			File.WriteAllText(txbFile.Text, buffOrg + "\n" + buff + "\n" + buffOrg2);
			infoBox.Display(aantP.ToString() + " favourites were exported to: " + "\n" + txbFile.Text);
		}
		
		/// <summary>
		/// Writes a complete GPX 1.1 document directly to the file; a null encoding makes
		/// XmlTextWriter use UTF-8.
		/// </summary>
		private void exportFavsAsGpx()
		{
			gpxXmlWriter = new XmlTextWriter(txbFile.Text, null);
			gpxXmlWriter.Formatting = Formatting.Indented;
			//To create XML
			gpxXmlWriter.WriteStartDocument(false);
			// Start GPX element
			gpxXmlWriter.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
			// The wpt elements written later carry no prefix, so they fall under the GPX namespace
			// of this root element.
			gpxXmlWriter.WriteAttributeString("version", "1.1");
			gpxXmlWriter.WriteAttributeString("creator", "velmelix");
			
			int aantP = 0;
			for (int i = 0; i < aantFavs; i++)
			{
				if ((bool)dgvFavourites.Rows[i].Cells["ca_show"].Value)
				{
					writeFavAsGpx(dgvFavourites.Rows[i]);
					aantP++;
				}
			}
			// Close GPX element
			gpxXmlWriter.WriteEndElement();
			gpxXmlWriter.Flush();
			gpxXmlWriter.Close();
			// Cleared so the shared writer no longer points at the closed file.
			gpxXmlWriter = null;
			infoBox.Display(aantP.ToString() + " favourites were exported to: " + "\n" + txbFile.Text);
		}

		/// <summary>
		/// Writes one wpt element in this order: lat and lon attributes, cmt, optional ele, name,
		/// optional desc and link, then an extensions element that is always written, even when
		/// empty. Database nulls arrive as DBNull, whose ToString is empty, so the optional tags
		/// with an empty-string check are skipped for them, while category and color are written
		/// even when empty.
		/// </summary>
		public void writeFavAsGpx(DataGridViewRow curr)
		{
			gpxXmlWriter.WriteStartElement("wpt");
			gpxXmlWriter.WriteAttributeString("lat", general.PuntLatLonString(curr.Cells["fa_latitude"].Value.ToString()));
			gpxXmlWriter.WriteAttributeString("lon", general.PuntLatLonString(curr.Cells["fa_longitude"].Value.ToString()));
			gpxXmlWriter.WriteStartElement("cmt");
			// The comment text depends only on the favourite/waypoint radio button, not on the
			// row.
			if (rbnFav.Checked) gpxXmlWriter.WriteString("Velmelix favourite"); else gpxXmlWriter.WriteString("Velmelix waypoint");
			gpxXmlWriter.WriteEndElement();
			if (chkElevation.Checked)
			{
				gpxXmlWriter.WriteStartElement("ele");
				gpxXmlWriter.WriteString(general.PuntLatLonString(curr.Cells["fa_elevation"].Value.ToString()));
				gpxXmlWriter.WriteEndElement();
			}
			gpxXmlWriter.WriteStartElement("name");
			gpxXmlWriter.WriteString(curr.Cells["fa_name"].Value.ToString());
			gpxXmlWriter.WriteEndElement();
			if (chkDescription.Checked && curr.Cells["fa_description"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("desc");
				gpxXmlWriter.WriteString(curr.Cells["fa_description"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkLink.Checked && curr.Cells["fa_link"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("link");
				gpxXmlWriter.WriteString(curr.Cells["fa_link"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			gpxXmlWriter.WriteStartElement("extensions");
			if (chkCategory.Checked)
			{
				gpxXmlWriter.WriteStartElement("category");
				gpxXmlWriter.WriteString(curr.Cells["ca_name"].Value.ToString()); 
				gpxXmlWriter.WriteEndElement();
			}
			if (chkAddress.Checked && curr.Cells["fa_address"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("address");
				gpxXmlWriter.WriteString(curr.Cells["fa_address"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkIconFileName.Checked && curr.Cells["ca_icon_filename"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("iconfile");
				// Trim strips padding from the icon file name before it is written.
				gpxXmlWriter.WriteString(curr.Cells["ca_icon_filename"].Value.ToString().Trim());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkColor.Checked)
			{
				gpxXmlWriter.WriteStartElement("color");
				gpxXmlWriter.WriteString(curr.Cells["ca_color"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkEntryDate.Checked && curr.Cells["fa_entry_date_string"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("entrydate");
				gpxXmlWriter.WriteString(curr.Cells["fa_entry_date_string"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			gpxXmlWriter.WriteEndElement();
			// Close wpt element
			gpxXmlWriter.WriteEndElement();
		}
		
		#region Export wpt <-> kml
		
		/// <summary>
		/// Same splice as addFavsAsGpx, but the new placemarks go just before the last
		/// "&lt;/kml&gt;". If the file has no "&lt;/kml&gt;", LastIndexOf returns -1 and Substring
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private void addFavsAsKML()
		{
			StreamReader sr = new StreamReader(txbFile.Text);
			string all = sr.ReadToEnd();
			sr.BaseStream.Flush();
			sr.Close();
			int insertPunt = all.LastIndexOf("</kml>"); // insertion point is just before '</kml>'
			string buffOrg = all.Substring(0, insertPunt);
			string buffOrg2 = all.Substring(insertPunt);
			string buff = "";
			int aantP = 0;
			
			Stream s = new MemoryStream();
			gpxXmlWriter = new XmlTextWriter(s, Encoding.UTF8);
			gpxXmlWriter.Formatting = Formatting.Indented;
			for (int i = 0; i < aantFavs; i++)
			{
				if ((bool)dgvFavourites.Rows[i].Cells["ca_show"].Value)
				{
					writeFavAsKML(dgvFavourites.Rows[i]);
					aantP++;
				}
			}
			gpxXmlWriter.Flush();
			StreamReader s1 = new StreamReader(s);
			s1.BaseStream.Position = 0;
			buff = s1.ReadToEnd();
			s1.Close();
			File.WriteAllText(txbFile.Text, buffOrg + "\n" + buff + "\n" + buffOrg2);
		}
		
		/// <summary>
		/// Writes a new KML document: a kml root in the KML 2.2 namespace with explicit kml and gx
		/// prefix declarations, and a Document element that holds one Placemark for each ticked
		/// row.
		/// </summary>
		private void exportFavsAsKML()
		{
			gpxXmlWriter = new XmlTextWriter(txbFile.Text, null);
			gpxXmlWriter.Formatting = Formatting.Indented;
			//To create XML
			gpxXmlWriter.WriteStartDocument(false);
			// Start KML element
			gpxXmlWriter.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
			gpxXmlWriter.WriteAttributeString("xmlns", "kml", null, "http://www.opengis.net/kml/2.2");
			gpxXmlWriter.WriteAttributeString("xmlns", "gx", null, "http://www.google.com/kml/ext/2.2");
			gpxXmlWriter.WriteStartElement("Document");
			
			int aantP = 0;
			for (int i = 0; i < aantFavs; i++)
			{
				if ((bool)dgvFavourites.Rows[i].Cells["ca_show"].Value)
				{
					writeFavAsKML(dgvFavourites.Rows[i]);
					aantP++;
				}
			}
			// Close Document element
			gpxXmlWriter.WriteEndElement();
			gpxXmlWriter.Flush();
			gpxXmlWriter.Close();
			gpxXmlWriter = null;
			infoBox.Display(aantP.ToString() + " favourites were exported to: " + "\n" + txbFile.Text);
		}

		/// <summary>
		/// Placemark layout: name, a Point with its coordinates, cmt, optional desc and link, then
		/// extensions. Unlike the GPX writer, it writes no address element.
		/// </summary>
		public void writeFavAsKML(DataGridViewRow curr)
		{
			gpxXmlWriter.WriteStartElement("Placemark");
			gpxXmlWriter.WriteStartElement("name");
			gpxXmlWriter.WriteString(curr.Cells["fa_name"].Value.ToString());
			gpxXmlWriter.WriteEndElement();

			gpxXmlWriter.WriteStartElement("Point");
			gpxXmlWriter.WriteStartElement("coordinates");
			// KML coordinates are longitude first. If general.PuntLatLonString leaves the values
			// unchanged, longitude 4.35, latitude 50.85 and elevation 12 give "4.35,50.85,12", or
			// "4.35,50.85" without elevation.
			if (chkElevation.Checked)
			{
				gpxXmlWriter.WriteString(general.PuntLatLonString(curr.Cells["fa_longitude"].Value.ToString()) + "," + general.PuntLatLonString(curr.Cells["fa_latitude"].Value.ToString()) + "," + general.PuntLatLonString(curr.Cells["fa_elevation"].Value.ToString()));
			}
			else
			{
				gpxXmlWriter.WriteString(general.PuntLatLonString(curr.Cells["fa_longitude"].Value.ToString()) + "," + general.PuntLatLonString(curr.Cells["fa_latitude"].Value.ToString()));
			}
			// Close coordinates element
			gpxXmlWriter.WriteEndElement();
			// Close Point element
			gpxXmlWriter.WriteEndElement();

			gpxXmlWriter.WriteStartElement("cmt");
			if (rbnFav.Checked) gpxXmlWriter.WriteString("Velmelix favourite"); else gpxXmlWriter.WriteString("Velmelix waypoint");
			gpxXmlWriter.WriteEndElement();
			if (chkDescription.Checked && curr.Cells["fa_description"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("desc");
				gpxXmlWriter.WriteString(curr.Cells["fa_description"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkLink.Checked && curr.Cells["fa_link"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("link");
				gpxXmlWriter.WriteString(curr.Cells["fa_link"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			gpxXmlWriter.WriteStartElement("extensions");
			if (chkCategory.Checked)
			{
				gpxXmlWriter.WriteStartElement("category");
				gpxXmlWriter.WriteString(curr.Cells["ca_name"].Value.ToString()); 
				gpxXmlWriter.WriteEndElement();
			}
			if (chkIconFileName.Checked && curr.Cells["ca_icon_filename"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("iconfile");
				gpxXmlWriter.WriteString(curr.Cells["ca_icon_filename"].Value.ToString().Trim());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkColor.Checked)
			{
				gpxXmlWriter.WriteStartElement("color");
				gpxXmlWriter.WriteString(curr.Cells["ca_color"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			if (chkEntryDate.Checked && curr.Cells["fa_entry_date_string"].Value.ToString() != string.Empty)
			{
				gpxXmlWriter.WriteStartElement("entrydate");
				gpxXmlWriter.WriteString(curr.Cells["fa_entry_date_string"].Value.ToString());
				gpxXmlWriter.WriteEndElement();
			}
			gpxXmlWriter.WriteEndElement();
			// Close Placemark element
			gpxXmlWriter.WriteEndElement();
		}
		
		#endregion
		
		/// <summary>
		/// The picker starts in the tracks folder, not the favourites folder, with a filter
		/// matching the selected file type.
		/// </summary>
		void BtnSelectFileClick(object sender, EventArgs e)
		{
			if (rbnTypeGpx.Checked) {txbFile.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");}
			else {txbFile.Text = general.selectFilePath(MainForm.tracksFolder, "KML files |*.kml");}
		}
		
		/// <summary>
		/// Choosing favourites ticks seven of the tag boxes (Address is not changed) and forces
		/// GPX, which runs checkFileExtension through the GPX handler.
		/// </summary>
		void RbnFavCheckedChanged(object sender, EventArgs e)
		{
			if (rbnFav.Checked)
			{
				chkCategory.Checked = true;
				chkColor.Checked = true;
				chkDescription.Checked = true;
				chkElevation.Checked = true;
				chkEntryDate.Checked = true;
				chkIconFileName.Checked = true;
				chkLink.Checked = true;
				rbnTypeGpx.Checked = true;
			}
		}
		
		/// <summary>
		/// Waypoint defaults keep color, description and elevation and clear category, entry date,
		/// icon file name and link; Address is not changed.
		/// </summary>
		void RbnWptCheckedChanged(object sender, EventArgs e)
		{
			if (rbnWpt.Checked)
			{
				chkCategory.Checked = false;
				chkColor.Checked = true;
				chkDescription.Checked = true;
				chkElevation.Checked = true;
				chkEntryDate.Checked = false;
				chkIconFileName.Checked = false;
				chkLink.Checked = false;
			}
		}
		
		void RbnTypeGpxCheckedChanged(object sender, EventArgs e)
		{
			checkFileExtension();
		}
		
		void RbnTypeKMLCheckedChanged(object sender, EventArgs e)
		{
			checkFileExtension();
		}
		
		/// <summary>
		/// Both type handlers call this method, and it reads the current radio state, so it runs on
		/// either change. Choosing KML also selects waypoints, which runs RbnWptCheckedChanged and
		/// resets the tag boxes.
		/// </summary>
		private void checkFileExtension()
		{
			if (rbnTypeGpx.Checked)
			{
				if (!txbFile.Text.ToLower().Contains(".gpx")) {txbFile.Text = general.addExtensionToFileName(txbFile.Text, "gpx");}
			}
			else
			{
				if (!txbFile.Text.ToLower().Contains(".kml")) {txbFile.Text = general.addExtensionToFileName(txbFile.Text, "kml");}
				rbnWpt.Checked = true;
			}
		}

		/// <summary>
		/// Only ticks highlighted rows; rows that are already ticked but not highlighted stay
		/// ticked.
		/// </summary>
		void btnSelectHighLighted_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in dgvFavourites.Rows)
			{
				if (row.Selected) row.Cells["ca_show"].Value = true;
			}
		}
		
		void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
