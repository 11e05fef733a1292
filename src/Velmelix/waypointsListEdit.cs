/*
 * Shows the shared MainForm.WaypointList in a grid where names and descriptions can be edited,
 * lets the user move the selected waypoint up or down, and writes the grid back into the list.
 * Each move first copies the grid edits into the list with updateWaypointList. It then swaps two
 * neighbouring entries by rebuilding both with createNewWaypoint, which gives them new sequence
 * numbers and numbered marker bitmaps, and then refills the grid. Close commits the edits the same
 * way. Grid row i and list index i must always stand for the same waypoint.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using ValteLor;

namespace velmelix
{
	/// <summary>
	/// Description of waypointsListEdit.
	/// </summary>
	public partial class waypointsListEdit : Form
	{
		// This class is to edit the map waypoint list
		
		private int selectedRowIndex=0;
		private int actuRow=0;
		private DataTable dtFiller = new DataTable("wp");	
		/// <summary>
		/// Read once when the form is built, so the move checks use the count from when the dialog
		/// opened.
		/// </summary>
		private int aantWaypoints = MainForm.WaypointList.Count;		
		
		public waypointsListEdit()
		{ 
			InitializeComponent();
			defineDgvColumns();
			fillDgv();
		}
		
		//----------------------------------------------------------------------------------------------------
		
		private void defineDgvColumns()
		{
			// Define size	  
			this.dgvWaypointsList.Columns["seq"].Width = 50; // Seq	   				
			this.dgvWaypointsList.Columns["name"].Width = 140; // Naam
			this.dgvWaypointsList.Columns["desc"].Width = 180; // Omschrijving	   
			
			// Grid rows must keep the list order, so columns are not sortable.
			foreach (DataGridViewColumn col in this.dgvWaypointsList.Columns)
			{
				// updateWaypointList and waypointFromDgv pair grid row i with list index i, so
				// sorting the grid would write edits onto the wrong waypoints.
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			
			// size
			this.dgvWaypointsList.Columns["desc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			// AllCells, together with wrapping in the description column, lets rows grow in height
			// to show long descriptions in full.
			this.dgvWaypointsList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvWaypointsList.Columns["desc"].Resizable = DataGridViewTriState.True;
			this.dgvWaypointsList.Columns["desc"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
		
		}
		
		//----------------------------------------------------------------------------------------------------
		
		private void fillDgv()
		{
			this.dgvWaypointsList.Rows.Clear();
			
			this.actuRow = 0;
			
			// actuRow follows the index of the row just added, so row i shows list entry i; a null
			// description is shown as an empty cell.
			foreach (WayPoint wpt in MainForm.WaypointList)
			{
				dgvWaypointsList.Rows.Add(new DataGridViewRow());
				dgvWaypointsList.Rows[actuRow].Cells["seq"].Value = wpt.SequenceNr;
				dgvWaypointsList.Rows[actuRow].Cells["name"].Value = wpt.Name;
				if (wpt.Description == null)
				{
					dgvWaypointsList.Rows[actuRow].Cells["desc"].Value = "";
				}
				else
				{
					dgvWaypointsList.Rows[actuRow].Cells["desc"].Value = wpt.Description;
				}
				this.actuRow++;
			}
			
			dgvWaypointsList.Invalidate();
		}
		
		//----------------------------------------------------------------------------------------------------
		
		void WaypointsListEditShown(object sender, EventArgs e)
		{
			// An empty list leaves nothing to edit, so the dialog reports this and closes as soon
			// as it appears.
			if (MainForm.WaypointList.Count < 1) 
			{
				// Inform
				ValteLor.infoBox.Display("No waypoints to edit", "Waypoint edit");			
				this.Close();
			}
		}
		
		//----------------------------------------------------------------------------------------------------
		
		void BtnCloseClick(object sender, EventArgs e)
		{
			updateWaypointList();
			
			this.Close();
		}
		
		//----------------------------------------------------------------------------------------------------
		
		void BtnUpClick(object sender, EventArgs e)
		{
			// Grid edits are saved into the list first, because the swap below copies its
			// waypoints from the list, not from the grid.
			updateWaypointList();
			this.selectedRowIndex = dgvWaypointsList.CurrentRow.Index;
			
			if (this.aantWaypoints < 2)
			{
				return;
			}
			
			if (this.selectedRowIndex >= this.aantWaypoints)
			{
				return;
			}
			
			// The first row has no row above it to swap with.
			if (this.selectedRowIndex == 0)
			{
				return;
			}
			
			// Copy the waypoints and insert the selected waypoint again
			WayPoint wpSel = MainForm.WaypointList[selectedRowIndex].WaypointClone();
			// Sequence numbers start at 1, so the entry at index k gets number k+1. For example,
			// moving index 2 up puts the selected waypoint at index 1 with number 2, and the
			// former index 1 waypoint at index 2 with number 3.
			WayPoint wp1 = createNewWaypoint(wpSel,selectedRowIndex);
			
			WayPoint wpPre = MainForm.WaypointList[selectedRowIndex-1].WaypointClone();
			WayPoint wp2 = createNewWaypoint(wpPre,selectedRowIndex+1);

			// Put waypoint one higher
			MainForm.WaypointList[selectedRowIndex-1]= wp1;
			MainForm.WaypointList[selectedRowIndex]=wp2;
			
			// Refresh
			fillDgv();
			// Column 1 is the name column, so the moved waypoint stays selected at its new row.
			dgvWaypointsList.CurrentCell = dgvWaypointsList[1,selectedRowIndex-1];

		}
		
		//----------------------------------------------------------------------------------------------------
		
		void BtnDownClick(object sender, EventArgs e)
		{
			updateWaypointList();
			this.selectedRowIndex = dgvWaypointsList.CurrentRow.Index;
			
			if (this.aantWaypoints < 2)
			{
				return;
			}
			
			if (this.selectedRowIndex >= this.aantWaypoints)
			{
				return;
			}
			
			// The last row cannot move down; for example, with 4 waypoints this stops index 3.
			if (this.selectedRowIndex >= this.aantWaypoints-1)
			{
				return;
			}
			
			// Copy the waypoints and insert the selected waypoint again
			WayPoint wpSel = MainForm.WaypointList[selectedRowIndex].WaypointClone();
			// For example, moving index 1 down puts the selected waypoint at index 2 with number
			// 3, and the former index 2 waypoint at index 1 with number 2.
			WayPoint wp1 = createNewWaypoint(wpSel,selectedRowIndex+2);
			
			WayPoint wpPre = MainForm.WaypointList[selectedRowIndex+1].WaypointClone();
			WayPoint wp2 = createNewWaypoint(wpPre,selectedRowIndex+1);

			// Put one waypoint one lower
			MainForm.WaypointList[selectedRowIndex+1]= wp1;
			MainForm.WaypointList[selectedRowIndex]=wp2;
			
			// Refresh
			fillDgv();
			dgvWaypointsList.CurrentCell = dgvWaypointsList[1,selectedRowIndex+1];
		}

		//----------------------------------------------------------------------------------------------------
		
		public static WayPoint createNewWaypoint(WayPoint p_waypoint, int p_seqNr)
		{			
			// Create new waypoint
			WayPoint newMarker = new WayPoint(p_waypoint.Name, p_waypoint.Position, p_waypoint.Elevation, ValteLor.MakeGraphic.numberBitmap("wpt", p_seqNr), "");
			
			// Fill it with the original info - so the goto function can be used		
			newMarker.Name = p_waypoint.Name;
			newMarker.Description = p_waypoint.Description;
			newMarker.Tag = p_seqNr;
			newMarker.SequenceNr = p_seqNr;
			// The offset comes from the Tag of the numbered bitmap, so numberBitmap must store a
			// Point there.
			newMarker.Offset = (Point) newMarker.BackgroundImage.Tag;
			newMarker.Elevation = p_waypoint.Elevation;
			newMarker.ToolTipText = p_waypoint.Name;
			// The description is added to the tooltip after a separator line; only an exact empty
			// string leaves the tooltip as the name alone.
			if (p_waypoint.Description != string.Empty)
			{
				newMarker.ToolTipText = newMarker.ToolTipText + "\n-----\n" + p_waypoint.Description;
			}
			
			return newMarker;
		}
		
		//----------------------------------------------------------------------------------------------------
		
		private void updateWaypointList()
		{
			int aantWaypoints = MainForm.WaypointList.Count;

			// Every entry is rebuilt, so every marker gets a fresh number and bitmap, even if it
			// was not edited.
			for (int i = 0; i < aantWaypoints; i++)
			{
				MainForm.WaypointList[i] = this.waypointFromDgv(i);
			}
		}
		
		//----------------------------------------------------------------------------------------------------
		
		private WayPoint waypointFromDgv(int p_seqNr)
		{
			// Fill one waypoint from the dgv field
			
			// Fill with the existing info (e.g. GUID)
			WayPoint wp = MainForm.WaypointList[p_seqNr].WaypointClone();
			
			// Adjust Name
			if (this.dgvWaypointsList.Rows[p_seqNr].Cells["name"].Value != null)
			{
				wp.Name=this.dgvWaypointsList.Rows[p_seqNr].Cells["name"].Value.ToString();	
			}
			else
			{
				wp.Name= "";
			}
			
			wp.ToolTipText = wp.Name;
			
			// Adjust description
			if (this.dgvWaypointsList.Rows[p_seqNr].Cells["desc"].Value != null)
			{
				wp.Description=this.dgvWaypointsList.Rows[p_seqNr].Cells["desc"].Value.ToString();
			}
			else
			{
				wp.Description= "";
			}
			
			// Alter the seq number and the image 
			WayPoint newWp = createNewWaypoint(wp, (p_seqNr+1));
			
			return newWp;
			
		}
			
	}
}
