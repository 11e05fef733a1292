/*
 * A checked list of every map object, hidden ones too, with each tick starting at the object's
 * Active flag; item i of the list stands for allObjects[i], which Apply and the double-click rely
 * on. Apply stores only the objects whose tick differs from Active, then reloads the visible
 * objects and redraws the overlay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Lists every stored map object, hidden ones too; a check shows an object on the map. Apply stores the
	/// choice (ob_active) through mapObjectsManage, a double-click goes to the object.
	/// </summary>
	public class ShowHideMapObjects : Form
	{
		public dlgMapPositon gotoObject;
		List<MapObject> allObjects;

		private System.ComponentModel.IContainer components = null;
		private CheckedListBox clbObjects;
		private QuaneLio.RoButton btnAll;
		private QuaneLio.RoButton btnNone;
		private QuaneLio.RoButton btnApply;
		private QuaneLio.RoButton btnClose;

		public ShowHideMapObjects()
		{
			InitializeComponent();
			// MapObjectList holds the visible objects only: it is read once with the hidden ones to list them all.
			mapObjectsManage.LoadMapObjects(true);
			// Copied before the next load so allObjects keeps the hidden objects once
			// MapObjectList holds only the visible ones again.
			allObjects = new List<MapObject>(MainForm.MapObjectList);
			mapObjectsManage.LoadMapObjects(false);
			foreach (MapObject mo in allObjects) clbObjects.Items.Add(mo.Name, mo.Active);
		}

		void BtnApplyClick(object sender, EventArgs e)
		{
			int changed = 0;
			for (int i = 0; i < allObjects.Count; i++)
			{
				bool show = clbObjects.GetItemChecked(i);
				// Unchanged objects are skipped: with five objects and one tick flipped,
				// editObject runs once and changed ends at 1.
				if (allObjects[i].Active == show) continue;
				allObjects[i].Active = show;
				mapObjectsManage.editObject(allObjects[i]);
				changed++;
			}
			// When nothing was stored there is nothing to reload or redraw.
			if (changed == 0) return;
			mapObjectsManage.LoadMapObjects(false);
			if (MainForm.ovlMapObjects.Control != null) MainForm.ovlMapObjects.Control.Refresh();
		}

		void BtnAllClick(object sender, EventArgs e)
		{
			// Shared by both buttons: sender == btnAll ticks every item and Hide all unticks them;
			// nothing is stored until Apply.
			for (int i = 0; i < clbObjects.Items.Count; i++) clbObjects.SetItemChecked(i, sender == btnAll);
		}

		void ClbObjectsDoubleClick(object sender, EventArgs e)
		{
			if (gotoObject != null && clbObjects.SelectedIndex >= 0)
			{
				gotoObject(allObjects[clbObjects.SelectedIndex].CenterPosition, 14, true);
			}
		}

		void BtnCloseClick(object sender, EventArgs e)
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
			this.btnAll = new QuaneLio.RoButton();
			this.btnNone = new QuaneLio.RoButton();
			this.btnApply = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// clbObjects
			// 
			this.clbObjects.CheckOnClick = true;
			this.clbObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clbObjects.Location = new System.Drawing.Point(8, 8);
			this.clbObjects.Name = "clbObjects";
			this.clbObjects.Size = new System.Drawing.Size(220, 238);
			this.clbObjects.TabIndex = 0;
			this.clbObjects.DoubleClick += new System.EventHandler(this.ClbObjectsDoubleClick);
			// 
			// btnApply
			// 
			this.btnApply.AutoSizeFont = false;
			this.btnApply.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnApply.BackImageScale = 100F;
			this.btnApply.BorderColor = System.Drawing.Color.DimGray;
			this.btnApply.BorderWidth = 2;
			this.btnApply.CornerRadius = 8;
			this.btnApply.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnApply.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnApply.FocussedBorderWidth = 2;
			this.btnApply.ForeColor = System.Drawing.Color.White;
			this.btnApply.Location = new System.Drawing.Point(236, 194);
			this.btnApply.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnApply.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnApply.MouseOverBorderWidth = 2;
			this.btnApply.MouseOverForeColor = System.Drawing.Color.White;
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(70, 23);
			this.btnApply.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "Apply";
			this.btnApply.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnApply.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnApply.Transparency = 255;
			this.btnApply.UseVisualStyleBackColor = false;
			this.btnApply.Click += new System.EventHandler(this.BtnApplyClick);
			// 
			// btnAll
			// 
			this.btnAll.Location = new System.Drawing.Point(236, 8);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(70, 23);
			this.btnAll.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnAll.TabIndex = 1;
			this.btnAll.TemplateButton = this.btnApply;
			this.btnAll.Text = "Show all";
			this.btnAll.UseVisualStyleBackColor = false;
			this.btnAll.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnNone
			// 
			this.btnNone.Location = new System.Drawing.Point(236, 39);
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(70, 23);
			this.btnNone.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnNone.TabIndex = 2;
			this.btnNone.TemplateButton = this.btnApply;
			this.btnNone.Text = "Hide all";
			this.btnNone.UseVisualStyleBackColor = false;
			this.btnNone.Click += new System.EventHandler(this.BtnAllClick);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(236, 223);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(70, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 4;
			this.btnClose.TemplateButton = this.btnApply;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// ShowHideMapObjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(314, 254);
			this.Controls.Add(this.clbObjects);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ShowHideMapObjects";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Show / hide map objects";
			this.ResumeLayout(false);
		}
	}
}
