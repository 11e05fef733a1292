/*
 * Dialog that writes the main hybrid route (MainForm.HrMain) to a GPX file. The constructor places
 * the form and fills in default names, and every change to the name boxes or the waypoint switch
 * re-runs SaveIsPossible to enable or disable OK. On OK, an existing target file brings up a
 * choice dialog. If elevation is switched on, elevations are then fetched for each waypoint and
 * each segment's route points and written into HrMain's objects in place.
 * GPXwriter.saveHybridRoute then writes the file.
 */
using System;
using System.Device.Location;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;

namespace velmelix
{
	public partial class SaveHybridRoute : Form
	{
		public hybridRouting.dlgShowMessage showMessageHR;

		/// <summary>
		/// Static, so the last answer from the overwrite dialog is shared by all instances and kept
		/// after this form closes.
		/// </summary>
		public static string exportChoice = "c";
		string saveAsType = "rte";
		string currentGpxName = "";
		/// <summary>
		/// Read once when the form is created, so the folder change made after a save affects only
		/// later instances.
		/// </summary>
		string outputFolder = MainForm.tracksFolder;

		trackElevationListGoogle eles = new trackElevationListGoogle();
		List<RouteSegment> segmentList;

		public SaveHybridRoute()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Set form position to last known position
			this.Left = MainForm.mainformLeft;
			this.Top  = MainForm.mainformTop;
			txbRouteName.Text = "hybrid route";
			txbFileName.Text = outputFolder + "\\hybrid route.gpx";	
			SetOkButtonEnabled();
		}
		
		/// <summary>
		/// Besides returning the result, this shows or hides lblNoWaypoints whenever it runs.
		/// Saving needs a route name, a file name containing ".gpx" anywhere (so "a.gpx.bak"
		/// passes), at least one segment, and at least one waypoint when waypoints are included.
		/// </summary>
		bool SaveIsPossible()
		{
			bool saveOk = true;
			
			if (MainForm.HrMain.Waypoints.Count == 0)
			{
				lblNoWaypoints.Visible = true;
			} else
			{
				lblNoWaypoints.Visible = false;
			}
			if (string.IsNullOrEmpty(txbRouteName.Text) ) { saveOk = false; }
			if (! IsValidOutputName()) { saveOk = false; };
			if (MainForm.HrMain.SegmentCount == 0) { saveOk = false; } 
			if (chkSaveWaypoints.Checked && MainForm.HrMain.Waypoints.Count == 0)
			{
				saveOk = false;
			} 

			if (!txbFileName.Text.Contains(".gpx"))
			{
				saveOk = false;
			}
						
			return saveOk;
		}
		
		void SetOkButtonEnabled()
		{
			this.btnOk.Enabled = SaveIsPossible();
		}
		
		bool IsValidOutputName()
		{
			if (string.IsNullOrEmpty(txbFileName.Text))
			{
				return false;
			}
				
			return true;
		}
			
		void BtnOkClick(object sender, EventArgs e)
		{
			if ( ! SaveIsPossible() ) { return; }
			
			if (MainForm.HrMain.SegmentCount == 0 && MainForm.HrMain.Waypoints.Count == 0)
			{
				ValteLor.infoBox.Display("Route is empty");
				this.Close();
			}

			
			string existingFile = this.txbFileName.Text;
			// Check for existing file
			if (File.Exists(existingFile))
			{
				// Choice "cha" returns with the form still open, and "gen" swaps in a name from
				// general.nonExistentFilename. Any other choice keeps the existing path for
				// writing.
				ValteLor.exportChoices q = new ValteLor.exportChoices(existingFile, "HR", false);
				q.ShowDialog();
				exportChoice = q.choice;
								
				if (exportChoice == "cha")
				{
					return; // Cancel saving
				}
				
				if (exportChoice=="gen" )
				{
					this.txbFileName.Text = general.nonExistentFilename(existingFile);
				}
			}

			// Get elevation data
			if (chkAddElevationData.Checked)
			{
				lblElevation.Visible = true;
				// Refresh paints the label right away, because the elevation download that follows
				// blocks the UI thread until it finishes.
				lblElevation.Refresh();
				GetHRElevations();
				lblElevation.Visible = false;
			}
			
			// Save
			saveAsType = "rte";
			GPXwriter.saveHybridRoute(this.txbFileName.Text, 
			                       this.txbRouteName.Text, 
			                       MainForm.HrMain,
			                       this.saveAsType,
			                       this.chkSaveWaypoints.Checked,
			                       true,
			                       true);			
			
			// Info for user
			ValteLor.infoBox.Display("Hybrid Route saved to: \n" + txbFileName.Text, "File saved");
			
			if (MainForm.UseLastTracksFolder) { MainForm.tracksFolder = Path.GetDirectoryName(this.txbFileName.Text); }
			
			this.Close();
		}
		
		void BtnCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
	
		void BtnSelectFileClick(object sender, EventArgs e)
		{
			// Assigning the text raises TextChanged, which re-checks whether OK is enabled.
			this.txbFileName.Text = general.selectFilePath(MainForm.tracksFolder, "GPX files |*.gpx");
		}
		
		void TxbRouteNameTextChanged(object sender, EventArgs e)
		{
			SetOkButtonEnabled();
		}
		
		void BtnCopyToFilePathClick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txbRouteName.Text)) 
			{
				// Example: a route name "walk.gpx" becomes "walk", and the file name becomes
				// outputFolder + "\walk.gpx".
				this.txbRouteName.Text = this.txbRouteName.Text.Replace(".gpx","") ;
				this.currentGpxName = txbRouteName.Text;
				this.txbFileName.Text = outputFolder + "\\" + currentGpxName + ".gpx";
			}
			SetOkButtonEnabled();
		}
		
		void ChkSaveWaypointsCheckedChanged(object sender, EventArgs e)
		{		
			SetOkButtonEnabled();
		}
		
		void ChkSaveRouteCheckedChanged(object sender, EventArgs e)
		{
			SetOkButtonEnabled();
		}
				
		/// <summary>
		/// When the route has neither segments nor waypoints, the form is hidden and closed as soon
		/// as it appears.
		/// </summary>
		void SaveHybridRouteShown(object sender, EventArgs e)
		{
			if (MainForm.HrMain.SegmentCount == 0 && MainForm.HrMain.Waypoints.Count == 0)
			{
				this.Visible = false; 
				ValteLor.infoBox.Display("No route to save");
				this.Close();
			}
		}
	
		void ChkAddElevationDataCheckedChanged(object sender, EventArgs e)
		{
			
		}
		
			
		/// <summary>
		/// Fills segmentList, which Get1HRsegmentElevations indexes by position. It makes one
		/// elevation lookup per waypoint and then handles segments in list order.
		/// </summary>
		void GetHRElevations()
		{
			segmentList = MainForm.HrMain.GetSegmentsList();

			// Get elevatons for waypoints
			int waypointCount = MainForm.HrMain.Waypoints.Count;
			for (int markerNr = 0; markerNr < waypointCount; markerNr++)
			{
				MainForm.HrMain.Waypoints[markerNr].Elevation = geoTools.get1Elevation(MainForm.HrMain.Waypoints[markerNr].Position);
			}
			
			// Get elevations for route segments
			int segmentSequence = 0;
			 
			foreach (RouteSegment segment in segmentList)
			{
				Get1HRsegmentElevations(segmentSequence);
				segmentSequence++;
			}
		}
		
		void Get1HRsegmentElevations(int p_segmentSequenceNr)
		{
			List<PointLatLng> pll = geoTools.RoutepointListToPointLatLngList(segmentList[p_segmentSequenceNr].Routepoints);

			// The elevation list is matched to route points by index. If it holds fewer values,
			// the exception is caught after the earlier points were already updated.
			List<double> elevationList = eles.getElevationList(pll);

			int pointCount = segmentList[p_segmentSequenceNr].Routepoints.Count;
			if (pointCount == 0) {return;}

			// Try to write the elevations into the Routepoints
			try
			{
				for (int pointNr=0; pointNr < pointCount; pointNr++)
				{
					segmentList[p_segmentSequenceNr].Routepoints[pointNr].Elevation = elevationList[pointNr];
				}
				
			} catch (Exception ex)
			{
				ValteLor.infoBox.Display("Could not update elevation info: " + ex.Message);
			}
		}
		void TxbFileNameTextChanged(object sender, EventArgs e)
		{
			SetOkButtonEnabled();
		}
	}
}
