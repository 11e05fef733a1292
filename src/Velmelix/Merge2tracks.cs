/*
 * A dialog that lists the names of MainForm.TrackList in two drop-down lists and, on Merge, puts a
 * merged copy in place of the first chosen track and removes the second from that shared list.
 * MergeTracks builds the new track. BtnMergeClick checks the choice, edits the list, sets
 * MainForm.workTrackIndex and asks the owner through DoSomething to unlock and redraw. The list
 * positions match the track order at the time the form was built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Merges two tracks of MainForm.TrackList: the second track's points follow the first one's, the merged
	/// track takes the first track's place and the second track goes. MainForm redraws through DoSomething.
	/// </summary>
	public class Merge2tracks : Form
	{
		public dlgDoAnything DoSomething;

		private System.ComponentModel.IContainer components = null;
		private Label lblTrack1;
		private Label lblTrack2;
		private ComboBox cmbTrack1;
		private ComboBox cmbTrack2;
		private QuaneLio.RoButton btnMerge;
		private QuaneLio.RoButton btnClose;

		public Merge2tracks()
		{
			InitializeComponent();
			foreach (Track t in MainForm.TrackList)
			{
				cmbTrack1.Items.Add(t.Name);
				cmbTrack2.Items.Add(t.Name);
			}
			// With fewer than two tracks nothing is preselected. With one track both lists can
			// only pick the same entry, so Merge shows the selection message.
			if (cmbTrack1.Items.Count > 1)
			{
				cmbTrack1.SelectedIndex = 0;
				cmbTrack2.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// A new track with copies of the points of p_first followed by those of p_second, numbered anew,
		/// and the waypoints of both.
		/// </summary>
		public static Track MergeTracks(Track p_first, Track p_second)
		{
			List<TrackPoint> points = new List<TrackPoint>();
			foreach (TrackPoint tp in p_first.TrackPoints) points.Add(tp.TrackpointClone());
			foreach (TrackPoint tp in p_second.TrackPoints) points.Add(tp.TrackpointClone());
			// The numbers run over the joined list. For example, 3 points plus 2 points are
			// numbered 0 to 4, so the second track's points do not restart at 0.
			for (int i = 0; i < points.Count; i++) points[i].sequenceNr = i;
			Track merged = new Track(points, p_first.Name + " + " + p_second.Name, p_first.Description);
			if (p_first.WayPoints != null) merged.WayPoints.AddRange(p_first.WayPoints);
			if (p_second.WayPoints != null) merged.WayPoints.AddRange(p_second.WayPoints);
			return merged;
		}

		void BtnMergeClick(object sender, EventArgs e)
		{
			int first = cmbTrack1.SelectedIndex, second = cmbTrack2.SelectedIndex;
			// The bound check protects the list indexers below in case the list got shorter while
			// the dialog was open.
			if (first < 0 || second < 0 || first == second || Math.Max(first, second) >= MainForm.TrackList.Count)
			{
				infoBox.Display("Please select two different tracks");
				return;
			}
			Track merged = MergeTracks(MainForm.TrackList[first], MainForm.TrackList[second]);
			MainForm.TrackList[first] = merged;
			MainForm.TrackList.RemoveAt(second);
			MainForm.workTrackIndex = MainForm.TrackList.IndexOf(merged);
			if (DoSomething != null)
			{
				// Unlocked, so the merged track can be edited right away
				if (MainForm.drawLock) DoSomething("unlockTracks");
				DoSomething("refreshTracks");
			}
			Close();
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
			this.lblTrack1 = new System.Windows.Forms.Label();
			this.lblTrack2 = new System.Windows.Forms.Label();
			this.cmbTrack1 = new System.Windows.Forms.ComboBox();
			this.cmbTrack2 = new System.Windows.Forms.ComboBox();
			this.btnMerge = new QuaneLio.RoButton();
			this.btnClose = new QuaneLio.RoButton();
			this.SuspendLayout();
			// 
			// lblTrack1
			// 
			this.lblTrack1.AutoSize = true;
			this.lblTrack1.Location = new System.Drawing.Point(8, 12);
			this.lblTrack1.Name = "lblTrack1";
			this.lblTrack1.Text = "First track";
			// 
			// cmbTrack1
			// 
			this.cmbTrack1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrack1.Location = new System.Drawing.Point(90, 9);
			this.cmbTrack1.Name = "cmbTrack1";
			this.cmbTrack1.Size = new System.Drawing.Size(200, 21);
			this.cmbTrack1.TabIndex = 0;
			// 
			// lblTrack2
			// 
			this.lblTrack2.AutoSize = true;
			this.lblTrack2.Location = new System.Drawing.Point(8, 41);
			this.lblTrack2.Name = "lblTrack2";
			this.lblTrack2.Text = "Append track";
			// 
			// cmbTrack2
			// 
			this.cmbTrack2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrack2.Location = new System.Drawing.Point(90, 38);
			this.cmbTrack2.Name = "cmbTrack2";
			this.cmbTrack2.Size = new System.Drawing.Size(200, 21);
			this.cmbTrack2.TabIndex = 1;
			// 
			// btnMerge
			// 
			this.btnMerge.AutoSizeFont = false;
			this.btnMerge.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnMerge.BackImageScale = 100F;
			this.btnMerge.BorderColor = System.Drawing.Color.DimGray;
			this.btnMerge.BorderWidth = 2;
			this.btnMerge.CornerRadius = 8;
			this.btnMerge.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnMerge.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnMerge.FocussedBorderWidth = 2;
			this.btnMerge.ForeColor = System.Drawing.Color.White;
			this.btnMerge.Location = new System.Drawing.Point(90, 70);
			this.btnMerge.MouseOverBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnMerge.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnMerge.MouseOverBorderWidth = 2;
			this.btnMerge.MouseOverForeColor = System.Drawing.Color.White;
			this.btnMerge.Name = "btnMerge";
			this.btnMerge.Size = new System.Drawing.Size(70, 23);
			this.btnMerge.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnMerge.TabIndex = 2;
			this.btnMerge.Text = "Merge";
			this.btnMerge.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnMerge.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnMerge.Transparency = 255;
			this.btnMerge.UseVisualStyleBackColor = false;
			this.btnMerge.Click += new System.EventHandler(this.BtnMergeClick);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(220, 70);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(70, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 3;
			this.btnClose.TemplateButton = this.btnMerge;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// Merge2tracks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(300, 102);
			this.Controls.Add(this.lblTrack1);
			this.Controls.Add(this.cmbTrack1);
			this.Controls.Add(this.lblTrack2);
			this.Controls.Add(this.cmbTrack2);
			this.Controls.Add(this.btnMerge);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Merge2tracks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Merge two tracks";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
