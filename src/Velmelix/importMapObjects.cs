/*
 * A dialog that reads the lines and polygons of a .mobc file through ReadMobcFile and lists each
 * one as a checked item. The constructor takes the path or asks for one, reads the file and fills
 * the list in the same order as the objects field. If nothing was read, Shown closes the window,
 * with a message when a file was named. Import passes each checked object to
 * mapObjectsManage.addObject by index, counts those that return a positive value, reloads the map
 * objects overlay if any were added, and shows the count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GMap.NET;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Adds the checked lines and polygons of a map objects collection (.mobc) file to the map objects database.
	/// </summary>
	public class importMapObjects : Form
	{
		/// <summary>
		/// Index i matches list item i.
		/// </summary>
		List<MapObject> objects = new List<MapObject>();
		string mobcFile;

		private System.ComponentModel.IContainer components = null;
		private Label lblFile;
		private CheckedListBox clbObjects;
		private QuaneLio.RoButton btnImport;
		private QuaneLio.RoButton btnCancel;

		/// <param name="p_file">The .mobc file; "" asks for it</param>
		public importMapObjects(string p_file)
		{
			InitializeComponent();
			mobcFile = p_file;
			if (mobcFile == string.Empty)
			{
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Filter = "Map Objects collection files|*.mobc";
				ofd.InitialDirectory = MainForm.tracksFolder;
				ofd.Title = "Open map objects file";
				if (ofd.ShowDialog() == DialogResult.OK) mobcFile = ofd.FileName;
			}
			// A cancelled dialog leaves "" here, so Shown later closes the window without a
			// message.
			if (mobcFile == string.Empty) return;
			lblFile.Text = mobcFile;
			try
			{
				objects = ReadMobcFile(mobcFile);
			}
			catch (Exception ex)
			{
				// objects stays empty, so Shown also reports that none were found and closes.
				infoBox.Display("Cannot read the map objects in " + mobcFile + "\n" + ex.Message);
			}
			foreach (MapObject mo in objects) clbObjects.Items.Add(mo.Name + " (" + mo.Type + ")", true);
		}

		/// <summary>
		/// The lines (mapline) and polygons (mappolygon) of a .mobc file, as XmlWriterMapObjects and XmlWriterOsm
		/// write them; what the file does not hold (colours, styles, label) gets the defaults of new map objects.
		/// </summary>
		public static List<MapObject> ReadMobcFile(string p_file)
		{
			List<MapObject> result = new List<MapObject>();
			XmlDocument doc = new XmlDocument();
			doc.Load(p_file);
			foreach (XmlNode node in doc.SelectNodes("//mapline | //mappolygon"))
			{
				MapObject mo = new MapObject();
				// Every element other than mapline is read as an area.
				mo.Type = node.Name == "mapline" ? "line" : "area";
				mo.Name = childText(node, "name");
				if (mo.Name == string.Empty) mo.Name = mo.Type + " " + (result.Count + 1).ToString();
				mo.Description = childText(node, "description");
				XmlNode line = node.SelectSingleNode("line");
				XmlNode fill = node.SelectSingleNode("fill") ?? node.SelectSingleNode("area");
				mo.LineColor = attribute(line, "color", "#FFFF0000");
				// A non-numeric width or style throws, and the constructor's catch then drops the
				// whole file.
				mo.LineWidth = int.Parse(attribute(line, "width", "2"));
				mo.LineStyle = (MapObject.lineStyles)int.Parse(attribute(line, "style", "0"));
				mo.FillColor = attribute(fill, "color", "#20FF0000");
				mo.FillStyle = (MapObject.fillStyles)int.Parse(attribute(fill, "style", "0"));
				foreach (XmlNode point in node.SelectNodes("points/point"))
				{
					// A missing or empty lat or lon reads as "0".
					mo.Points.Add(new PointLatLng(general.MakeDoubleFromWebString(attribute(point, "lat", "0")), general.MakeDoubleFromWebString(attribute(point, "lon", "0"))));
				}
				// Objects without points are dropped and do not count toward the numbering.
				if (mo.Points.Count == 0) continue;
				mo.Active = true;
				mo.ShowNameLabel = true;
				mo.LabelOnStem = true;
				mo.LabelPosition = mo.Points[0];
				result.Add(mo);
			}
			return result;
		}

		static string childText(XmlNode p_node, string p_name)
		{
			XmlNode child = p_node.SelectSingleNode(p_name);
			return child == null ? "" : child.InnerText;
		}

		static string attribute(XmlNode p_node, string p_name, string p_default)
		{
			// A missing element or attribute, or an empty value, falls back to the default.
			XmlAttribute a = p_node == null ? null : p_node.Attributes[p_name];
			return (a == null || a.Value == string.Empty) ? p_default : a.Value;
		}

		void BtnImportClick(object sender, EventArgs e)
		{
			int added = 0;
			foreach (int i in clbObjects.CheckedIndices)
			{
				if (mapObjectsManage.addObject(objects[i]) > 0) added++;
			}
			if (added > 0)
			{
				// The overlay is reloaded and redrawn only when at least one object was added.
				mapObjectsManage.LoadMapObjects(false);
				if (MainForm.ovlMapObjects.Control != null) MainForm.ovlMapObjects.Control.Refresh();
			}
			Toast.Show(added.ToString() + " map objects imported", 2000);
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}

		void ImportMapObjectsShown(object sender, EventArgs e)
		{
			// Runs after the constructor has tried to read the file.
			if (objects.Count > 0) return;
			if (mobcFile != string.Empty) infoBox.Display("No map objects found in\n" + mobcFile);
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.clbObjects = new System.Windows.Forms.CheckedListBox();
			this.btnImport = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.AutoEllipsis = true;
			this.lblFile.Location = new System.Drawing.Point(8, 8);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(330, 16);
			// 
			// clbObjects
			// 
			this.clbObjects.CheckOnClick = true;
			this.clbObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clbObjects.Location = new System.Drawing.Point(8, 28);
			this.clbObjects.Name = "clbObjects";
			this.clbObjects.Size = new System.Drawing.Size(330, 184);
			this.clbObjects.TabIndex = 0;
			// 
			// btnImport
			// 
			this.btnImport.AutoSizeFont = false;
			this.btnImport.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnImport.BackImageScale = 100F;
			this.btnImport.BorderColor = System.Drawing.Color.DimGray;
			this.btnImport.BorderWidth = 2;
			this.btnImport.CornerRadius = 8;
			this.btnImport.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnImport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnImport.FocussedBorderWidth = 2;
			this.btnImport.ForeColor = System.Drawing.Color.White;
			this.btnImport.Location = new System.Drawing.Point(188, 222);
			this.btnImport.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnImport.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnImport.MouseOverBorderWidth = 2;
			this.btnImport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(70, 23);
			this.btnImport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnImport.TabIndex = 1;
			this.btnImport.Text = "Import";
			this.btnImport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnImport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnImport.Transparency = 255;
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.BtnImportClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(268, 222);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 2;
			this.btnCancel.TemplateButton = this.btnImport;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// importMapObjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 254);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.clbObjects);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "importMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import map objects";
			this.Shown += new System.EventHandler(this.ImportMapObjectsShown);
			this.ResumeLayout(false);
		}
	}
}
