using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GMap.NET.WindowsForms;

namespace velmelix
{
	public partial class splitSaveTrack : Form
	{
		int pTrackIndex = 0;
		int pTrack2Index = 0;
		int pTrackpointSequenceNr = 0;
		Track newTrack1 = null;
		Track newTrack2 = null;
		List<TrackPoint> allPoints = null;
		List<TrackPoint> part1Points = null;
		List<TrackPoint> part2Points = null;
		
		public splitSaveTrack(int p_trackIndex, int p_trackpointSequenceNr)
		{
			//init mandatory arguments
			pTrackIndex = p_trackIndex;
			pTrack2Index = MainForm.TrackList.Count;
			pTrackpointSequenceNr = p_trackpointSequenceNr;
			
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			//Propose default names
			txbName1.Text = MainForm.TrackList[pTrackIndex].Name + " part 1";
			txbName2.Text = MainForm.TrackList[pTrackIndex].Name + " part 2";
		}
		/// <summary>
		/// check if enough information is available for successful split
		/// </summary>
		/// <returns></returns>
		bool enoughInfo()
		{
			// Every check runs so that each failing rule shows its own message.
			bool result = true;
			if(txbName1.Text == string.Empty || txbName2.Text == string.Empty)
			{
				ValteLor.infoBox.Display("Missing track name(s)");
				result = false;
			}
			if(txbName1.Text == txbName2.Text)
			{
				ValteLor.infoBox.Display("Track names must be different");
				result = false;
			}
			int count = MainForm.TrackList[pTrackIndex].TrackPoints.Count;
			//need at least three points for splitting track
			if(count < 3)
			{
				ValteLor.infoBox.Display("Track too short to split");
				result = false;
			}
			//track should not be split at start or end point
			if(pTrackpointSequenceNr == 0 || pTrackpointSequenceNr > (count - 2))
			{
				ValteLor.infoBox.Display("Track cannot be split at start or end point");
				result = false;
			}
			return result;
		}
		/// <summary>
		/// split into part1 (start part) and part2 (part from pTrackpointSequenceNr)
		/// Part1 has an extra last point that is a (time) clone of the original last part1 point.
		/// This duplicate point has the same time as the last (split) point of the original track.
		/// Track order of the old track is deleted as it serves no purpose in this context.
		/// Split track parts will be saved alongside existing tracks.
		/// </summary>
		void split()
		{
			if(!enoughInfo())
				return;
			
			//prevent exceptions
			if(pTrackIndex >= MainForm.TrackList.Count)
				return;
			int count = MainForm.TrackList[pTrackIndex].TrackPoints.Count;
			allPoints = MainForm.TrackList[pTrackIndex].TrackPoints;
			// Split at k: part1 holds points 0..k-1 plus a clone of point k, and part2 holds
			// points k..end. With 5 points and k = 2, part1 is 0, 1, clone of 2, and part2 is 2,
			// 3, 4.
			part1Points = allPoints.GetRange(0, pTrackpointSequenceNr);
			// The clone keeps part1's renumbering from changing the sequenceNr of point k, which
			// part2 still uses as its first point.
			part1Points.Add(allPoints[pTrackpointSequenceNr].TrackpointClone());
			part2Points = allPoints.GetRange(pTrackpointSequenceNr, count - pTrackpointSequenceNr);
			
			//set and save part1
			int count1 = part1Points.Count;
			newTrack1 = new Track(part1Points, "");
			newTrack1.TrackPoints = part1Points;
			newTrack1.Name = txbName1.Text;
			
			// Removing the track shifts all later tracks down one place, so their Index stays
			// stale until updateAllTrackIndices runs.
			MainForm.TrackList.RemoveAt(pTrackIndex);
			MainForm.TrackList.Add(newTrack1);
			int lastIndex = MainForm.TrackList.Count - 1;
			MainForm.TrackList[lastIndex].Index = lastIndex;
			int count1a = 0;
			foreach(TrackPoint tp in MainForm.TrackList[lastIndex].TrackPoints)
			{
				tp.trackIndex = lastIndex;
				tp.sequenceNr = count1a;
				count1a++;
			}
			
			//set and save part 2
			newTrack2 = new Track(part2Points, "");
			newTrack2.TrackPoints = part2Points;
			newTrack2.Name = txbName2.Text;

			MainForm.TrackList.Add(newTrack2);
			lastIndex = MainForm.TrackList.Count - 1;
			MainForm.TrackList[lastIndex].Index = lastIndex;
			int count2 = 0;
			foreach(TrackPoint tp in MainForm.TrackList[lastIndex].TrackPoints)
			{
				tp.trackIndex = lastIndex;
				tp.sequenceNr = count2;
				count2++;
			}
		}
		void BtnSplitClick(object sender, EventArgs e)
		{
			if(!enoughInfo())
			{
				DialogResult = DialogResult.None;
				return;
			}
			split();
			updateAllTrackIndices();
			Close();
		}
		/// <summary>
		/// renumber the index of every track with more than one point, and of its points
		/// </summary>
		void updateAllTrackIndices()
		{
			//TrackList was shifted down
			int pcount = MainForm.TrackList.Count;
			for(int c = 0; c < pcount; c++)
			{
				// Null tracks and tracks with fewer than two points keep their old indices.
				if(MainForm.TrackList[c] != null && MainForm.TrackList[c].TrackPoints.Count > 1)
				{ MainForm.TrackList[c].Index = c;
					//update track references
					foreach(TrackPoint tp in MainForm.TrackList[c].TrackPoints)
					{	tp.trackIndex = c; }
				}
			}
		}
		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}

		#region auxilliary
		void TxbName1Enter(object sender, EventArgs e)
		{
			// Deferred so the selection is applied after the focus change has been handled.
			this.BeginInvoke(new Action(() => { txbName1.SelectAll(); }));
		}
		void TxbName2Enter(object sender, EventArgs e)
		{
			this.BeginInvoke(new Action(() => { txbName2.SelectAll(); }));
		}
		/// <summary>
		/// Closes at once when no split is possible.
		/// </summary>
		void SplitSaveTrackShown(object sender, EventArgs e)
		{
			if(!enoughInfo())
				Close();
		}
		#endregion auxilliary
	}
}
