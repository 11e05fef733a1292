using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Edits the map objects of MainForm.MapObjectList: name, description, colours, styles, label and points,
	/// stored through mapObjectsManage. The form works on a copy of the selected object until Save.
	/// </summary>
	public partial class editMapObject : Form
	{
		public dlgMapPositon gotoObject;
		public dlgUpdateTracks updateTracks;
		MapObject current;
		// The ids of the listed objects, row by row: MapObjectList may be read again in another order
		// (an object added or imported elsewhere) while the list stays as it was filled.
		List<int> listedIds = new List<int>();

		public editMapObject() : this(-1)
		{
		}

		public editMapObject(int p_id)
		{
			InitializeComponent();
			this.Left = MainForm.mainformLeft;
			this.Top = MainForm.mainformTop;
			cmbLineStyle.Items.AddRange(Enum.GetNames(typeof(MapObject.lineStyles)));
			cmbFillStyle.Items.AddRange(Enum.GetNames(typeof(MapObject.fillStyles)));
			SelectMapObject(p_id);
		}

		void fillList()
		{
			lsbObjects.Items.Clear();
			listedIds.Clear();
			foreach (MapObject mo in MainForm.MapObjectList)
			{
				lsbObjects.Items.Add(mo.Name);
				listedIds.Add(mo.Id);
			}
		}

		/// <summary>
		/// Shows the object with database id p_id, or the first one when there is no such object.
		/// </summary>
		public void SelectMapObject(int p_id)
		{
			// The map objects may have been read again (imported, converted) since the list was filled
			fillList();
			int index = MainForm.MapObjectList.FindIndex(mo => mo.Id == p_id);
			if (index < 0 && lsbObjects.Items.Count > 0) index = 0;
			lsbObjects.SelectedIndex = index;
			showObject();
		}

		/// <summary>
		/// Called after a label was dragged on the map and the map objects were read again: the list is
		/// read again and the shown object gets its new label position.
		/// </summary>
		public void RefreshObject(int p_id, PointLatLng p_labelPosition)
		{
			int shownId = current == null ? -1 : current.Id;
			SelectMapObject(shownId);
			if (current != null && current.Id == p_id)
			{
				current.LabelPosition = p_labelPosition;
				txbLabel.Text = general.PuntLatLonString(p_labelPosition, " / ");
			}
		}

		void showObject()
		{
			int i = lsbObjects.SelectedIndex;
			current = null;
			dgvPoints.Rows.Clear();
			MapObject shown = i >= 0 && i < listedIds.Count ? MainForm.MapObjectList.Find(mo => mo.Id == listedIds[i]) : null;
			if (shown != null)
			{
				current = shown.MapObjectClone();
				// The clone leaves out the stored centre of circles and isolines
				current.CenterPosition = shown.CenterPosition;
			}
			pnlObject.Enabled = current != null;
			if (current == null) return;
			txbName.Text = current.Name;
			txbDescription.Text = current.Description;
			pxbLineColor.BackColor = general.makeColorFromHTML(current.LineColor, Color.Red);
			pxbFillColor.BackColor = general.makeColorFromHTML(current.FillColor, Color.Red);
			updLineWidth.Value = Math.Max(updLineWidth.Minimum, Math.Min(updLineWidth.Maximum, current.LineWidth));
			cmbLineStyle.SelectedIndex = (int)current.LineStyle;
			cmbFillStyle.SelectedIndex = (int)current.FillStyle;
			chkActive.Checked = current.Active;
			chkShowLabel.Checked = current.ShowNameLabel;
			chkLabelOnStem.Checked = current.LabelOnStem;
			txbLabel.Text = general.PuntLatLonString(current.LabelPosition, " / ");
			foreach (PointLatLng p in current.Points)
			{
				dgvPoints.Rows.Add(general.MakeWebStringFromDouble(p.Lat), general.MakeWebStringFromDouble(p.Lng));
			}
		}

		/// <summary>
		/// Copies the fields into the current object; false, with a message, when they cannot be used.
		/// </summary>
		bool readFields()
		{
			if (txbName.Text.Trim() == string.Empty)
			{
				infoBox.Display("Object has no name");
				return false;
			}
			List<PointLatLng> points = new List<PointLatLng>();
			foreach (DataGridViewRow row in dgvPoints.Rows)
			{
				if (row.IsNewRow) continue;
				double lat, lng;
				if (!readCoordinate(row.Cells[0].Value, 90, out lat) || !readCoordinate(row.Cells[1].Value, 180, out lng))
				{
					infoBox.Display("Point " + (row.Index + 1).ToString() + " has no valid latitude and longitude");
					return false;
				}
				points.Add(new PointLatLng(lat, lng));
			}
			if (points.Count < 2)
			{
				infoBox.Display("A map object needs at least 2 points");
				return false;
			}
			current.Name = txbName.Text.Trim();
			current.Description = txbDescription.Text.Trim();
			current.LineColor = general.makeHtmlFromColor(pxbLineColor.BackColor, true);
			current.FillColor = general.makeHtmlFromColor(pxbFillColor.BackColor, true);
			current.LineWidth = (int)updLineWidth.Value;
			current.LineStyle = (MapObject.lineStyles)cmbLineStyle.SelectedIndex;
			current.FillStyle = (MapObject.fillStyles)cmbFillStyle.SelectedIndex;
			current.Active = chkActive.Checked;
			current.ShowNameLabel = chkShowLabel.Checked;
			current.LabelOnStem = chkLabelOnStem.Checked;
			current.Points = points;
			return true;
		}

		static bool readCoordinate(object p_value, double p_limit, out double p_result)
		{
			string text = Convert.ToString(p_value).Trim().Replace(',', '.');
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out p_result) && Math.Abs(p_result) <= p_limit;
		}

		/// <summary>
		/// Reads the map objects again, shows p_id and redraws the map; PaintAllTracks (updateTracks) also
		/// draws the tracks again over the changed objects.
		/// </summary>
		void reloadAndRedraw(int p_id)
		{
			mapObjectsManage.LoadMapObjects(false);
			SelectMapObject(p_id);
			if (updateTracks != null)
			{
				updateTracks(true, MainForm.workTrackIndex);
			}
			else if (MainForm.ovlMapObjects.Control != null)
			{
				MainForm.ovlMapObjects.Control.Refresh();
			}
		}

		void LsbObjectsSelectedIndexChanged(object sender, EventArgs e)
		{
			showObject();
		}

		void PxbColorClick(object sender, EventArgs e)
		{
			PictureBox pxb = (PictureBox)sender;
			RoColourPicker picker = new RoColourPicker(pxb.BackColor, true, false);
			picker.ShowDialog();
			pxb.BackColor = picker.NewFinalColor;
		}

		void BtnSaveClick(object sender, EventArgs e)
		{
			if (current == null || !readFields()) return;
			mapObjectsManage.editObject(current);
			reloadAndRedraw(current.Id);
		}

		void BtnDeleteClick(object sender, EventArgs e)
		{
			if (current == null) return;
			if (infoBox.Display("Delete map object '" + current.Name + "'?", "Delete map object", "Delete", "Cancel", 2) != DialogResult.Yes) return;
			mapObjectsManage.deleteObject(current.Id);
			reloadAndRedraw(-1);
		}

		void BtnGotoClick(object sender, EventArgs e)
		{
			if (current != null && gotoObject != null) gotoObject(current.CenterPosition, 14, true);
		}

		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		void EditMapObjectShown(object sender, EventArgs e)
		{
			btnGoto.Visible = gotoObject != null;
		}
	}
}
