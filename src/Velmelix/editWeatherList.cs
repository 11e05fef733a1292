/*
 * Lets the user tick which favourites go into the weather report. The favourites are read from the
 * settings database into a table that the grid shows. Each row carries a hidden copy of its flag
 * (fa_old), taken at load time. The filter box narrows the loaded rows in memory. OK writes back
 * only the rows whose flag differs from that copy, then closes; Cancel closes without writing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;

namespace velmelix
{
	public partial class editWeatherList : Form
	{
		DataTable dtFavourites;
		string strFilterText = "";
		string strFilter = "";

		public editWeatherList()
		{
			InitializeComponent();
			// This runs after InitializeComponent, so it replaces the icon loaded from resources.
			Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			fillDgvFavourites();
		}

		/// <summary>
		/// Builds a new table from the database, so ticks not yet saved are
		/// dropped.
		/// </summary>
		public void fillDgvFavourites()
		{
			strFilterText = txbFilter.Text;

			if (txbFilter.Text != string.Empty)
			{
				strFilter = "WHERE fa_name LIKE @filter OR fa_description LIKE @filter";
			}
			else
			{
				strFilter = "";
			}

			dtFavourites = new DataTable();

			// fa_weather is selected twice: the alias fa_old keeps the loaded value while the grid
			// edits fa_weather. The sort puts ticked rows first.
			string query = "SELECT fa_weather, fa_name, fa_id, fa_weather AS fa_old, fa_description FROM favourites " + strFilter + " ORDER BY fa_weather DESC, fa_name ASC;";
			SQLiteDataAdapter da = new SQLiteDataAdapter(query, db_manage.cnSettings);

			if (strFilter != "")
			{
				// The text is wrapped in % on both sides, so it matches any name or description
				// that contains it.
				da.SelectCommand.Parameters.AddWithValue("@filter", "%" + strFilterText + "%");
			}

			if (db_manage.cnSettings.State != ConnectionState.Open)
			{
				db_manage.cnSettings.Open();
			}

			da.Fill(dtFavourites);
			// The connection is closed after the fill even if it was already open before.
			db_manage.cnSettings.Close();

			dgvFavourites.DataSource = dtFavourites;

			dgvFavourites.Columns["fa_weather"].HeaderText = "Selected";
			dgvFavourites.Columns["fa_name"].HeaderText = "Favourite name";
			dgvFavourites.Columns["fa_name"].Width = 150;
			dgvFavourites.Columns["fa_name"].ReadOnly = true;
			dgvFavourites.Columns["fa_id"].Visible = false;
			dgvFavourites.Columns["fa_old"].Visible = false;
			dgvFavourites.Columns["fa_description"].Visible = false;
			dgvFavourites.Columns["fa_name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			dgvFavourites.Refresh();
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		void BtnOkClick(object sender, EventArgs e)
		{
			updateFavs();
			Close();
		}

		void updateFavs()
		{
			// This is the table's full row count, including rows hidden by RowFilter, so ticks
			// changed before filtering are still saved.
			int rows = dtFavourites.Rows.Count;

			if (rows == 0)
			{
				return;
			}

			pgb1.Maximum = rows;

			if (db_manage.cnSettings.State != ConnectionState.Open)
			{
				db_manage.cnSettings.Open();
			}

			string query = "UPDATE favourites SET fa_weather = @inlist WHERE fa_id = @id";
			SQLiteCommand cmd = new SQLiteCommand(query, db_manage.cnSettings);

			cmd.Parameters.Add("id", DbType.Int32);
			cmd.Parameters.Add("inlist", DbType.Int32);

			pgb1.Visible = true;

			for (int i = 0; i < rows; i++)
			{
				// For example, fa_weather 1 with fa_old 0 issues one UPDATE; unchanged rows issue
				// none.
				if (Convert.ToInt32(dtFavourites.Rows[i]["fa_weather"]) != Convert.ToInt32(dtFavourites.Rows[i]["fa_old"]))
				{
					cmd.Parameters["id"].Value = dtFavourites.Rows[i]["fa_id"];
					cmd.Parameters["inlist"].Value = Convert.ToInt32(dtFavourites.Rows[i]["fa_weather"]);
					cmd.ExecuteNonQuery();
					// The bar shows the index of the last changed row. With 5 rows and the last
					// change at i=4, it ends at 4 of 5.
					pgb1.Value = i;
					pgb1.Refresh();
				}
			}

			if (db_manage.cnSettings.State != ConnectionState.Closed)
			{
				db_manage.cnSettings.Close();
			}
		}

		void TxbFilterTextChanged(object sender, EventArgs e)
		{
			// Filters the loaded rows in place, so unsaved ticks are kept.
			string f = escapeLike(txbFilter.Text);
			dtFavourites.DefaultView.RowFilter = txbFilter.Text == string.Empty ? "" : "fa_name LIKE '%" + f + "%' OR fa_description LIKE '%" + f + "%'";
		}

		/// <summary>
		/// Wraps * % [ ] in brackets so DataView LIKE treats them as literal characters, and
		/// doubles quotes so the filter's string literal stays closed. For example, 50% becomes
		/// 50[%].
		/// </summary>
		private static string escapeLike(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
				{
					sb.Append('[').Append(c).Append(']');
				}
				else if (c == '\'')
				{
					sb.Append("''");
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		void PxbRefreshClick(object sender, EventArgs e)
		{
			// The grid is sorted in memory only; nothing is reloaded or saved.
			dgvFavourites.Sort(dgvFavourites.Columns["fa_weather"], ListSortDirection.Descending);
		}
	}
}
