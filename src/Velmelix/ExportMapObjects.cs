/*
 * Lists the line and area objects of MainForm.MapObjectList, all checked, and writes the checked
 * ones to one mobc file. The constructor fills objects and clbObjects side by side, and
 * BtnExportClick relies on that index match. Export checks for a selection and a name, then adds
 * the extension and asks before overwriting. It writes through WriteMobcFile, reports the count
 * and closes with OK. A failed write shows the error and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Writes the checked lines and polygons of MainForm.MapObjectList to a map objects collection (.mobc) file.
	/// </summary>
	public class ExportMapObjects : Form
	{
		/// <summary>
		/// Item i of clbObjects is objects[i]; add or remove entries in both together.
		/// </summary>
		List<MapObject> objects = new List<MapObject>();

		private System.ComponentModel.IContainer components = null;
		private CheckedListBox clbObjects;
		private Label lblFile;
		private TextBox txbFile;
		private QuaneLio.RoButton btnSelectFile;
		private QuaneLio.RoButton btnExport;
		private QuaneLio.RoButton btnCancel;

		public ExportMapObjects()
		{
			InitializeComponent();
			// The mobc writer knows lines and polygons only
			foreach (MapObject mo in MainForm.MapObjectList)
			{
				// Other types are left out here, so they never reach the list or the writer.
				if (mo.Type != "line" && mo.Type != "area") continue;
				objects.Add(mo);
				clbObjects.Items.Add(mo.Name + " (" + mo.Type + ")", true);
			}
			txbFile.Text = Path.Combine(MainForm.tracksFolder, "map objects.mobc");
		}

		/// <summary>
		/// Writes the lines and polygons of p_objects to p_file; returns how many were written.
		/// </summary>
		public static int WriteMobcFile(string p_file, List<MapObject> p_objects)
		{
			XmlWriterMapObjects.WriteMapObjectsAsMobc(p_file, p_objects, true, true);
			// Uses the same line/area filter as the constructor. A list with neither type gives 0.
			return p_objects.FindAll(o => o.Type == "line" || o.Type == "area").Count;
		}

		void BtnExportClick(object sender, EventArgs e)
		{
			List<MapObject> selected = new List<MapObject>();
			foreach (int i in clbObjects.CheckedIndices) selected.Add(objects[i]);
			if (selected.Count == 0)
			{
				infoBox.Display("No map objects selected");
				return;
			}
			if (txbFile.Text.Trim() == string.Empty)
			{
				infoBox.Display("Please enter a file name");
				return;
			}
			string file = general.addExtensionToFileName(txbFile.Text.Trim(), "mobc");
			// Any answer other than Yes, including closing the box, returns without writing.
			if (File.Exists(file) && infoBox.Display("The file " + file + " exists.\nDo you want to overwrite it?", "Export map objects", "Overwrite", "Cancel", 2) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				int count = WriteMobcFile(file, selected);
				infoBox.Display(count.ToString() + " map objects exported to:\n" + file);
				// The folder is remembered only after a write that did not throw.
				if (MainForm.UseLastTracksFolder) MainForm.tracksFolder = Path.GetDirectoryName(file);
			}
			catch (Exception ex)
			{
				infoBox.Display("Cannot export the map objects: " + ex.Message);
				// Returning here skips the OK result, so the user can change the name and try
				// again.
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		void BtnSelectFileClick(object sender, EventArgs e)
		{
			string file = general.selectFilePath(MainForm.tracksFolder, "Map Objects collection files |*.mobc");
			// An empty result leaves the current text unchanged.
			if (file != string.Empty) txbFile.Text = file;
		}

		void BtnCancelClick(object sender, EventArgs e)
		{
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
			this.clbObjects = new System.Windows.Forms.CheckedListBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = new QuaneLio.RoButton();
			this.btnExport = new QuaneLio.RoButton();
			this.btnCancel = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// clbObjects
			// 
			this.clbObjects.CheckOnClick = true;
			this.clbObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clbObjects.Location = new System.Drawing.Point(8, 8);
			this.clbObjects.Name = "clbObjects";
			this.clbObjects.Size = new System.Drawing.Size(330, 184);
			this.clbObjects.TabIndex = 0;
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(8, 205);
			this.lblFile.Name = "lblFile";
			this.lblFile.Text = "File";
			// 
			// txbFile
			// 
			this.txbFile.Location = new System.Drawing.Point(40, 202);
			this.txbFile.Name = "txbFile";
			this.txbFile.Size = new System.Drawing.Size(258, 20);
			this.txbFile.TabIndex = 1;
			// 
			// btnExport
			// 
			this.btnExport.AutoSizeFont = false;
			this.btnExport.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnExport.BackImageScale = 100F;
			this.btnExport.BorderColor = System.Drawing.Color.DimGray;
			this.btnExport.BorderWidth = 2;
			this.btnExport.CornerRadius = 8;
			this.btnExport.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnExport.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnExport.FocussedBorderWidth = 2;
			this.btnExport.ForeColor = System.Drawing.Color.White;
			this.btnExport.Location = new System.Drawing.Point(188, 234);
			this.btnExport.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnExport.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnExport.MouseOverBorderWidth = 2;
			this.btnExport.MouseOverForeColor = System.Drawing.Color.White;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(70, 23);
			this.btnExport.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "Export";
			this.btnExport.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnExport.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnExport.Transparency = 255;
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Location = new System.Drawing.Point(304, 200);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(34, 23);
			this.btnSelectFile.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSelectFile.TabIndex = 2;
			this.btnSelectFile.TemplateButton = this.btnExport;
			this.btnSelectFile.Text = "...";
			this.btnSelectFile.UseVisualStyleBackColor = false;
			this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFileClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(268, 234);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 23);
			this.btnCancel.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCancel.TabIndex = 4;
			this.btnCancel.TemplateButton = this.btnExport;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// ExportMapObjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 266);
			this.Controls.Add(this.clbObjects);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txbFile);
			this.Controls.Add(this.btnSelectFile);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export map objects";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
