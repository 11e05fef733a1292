/*
 * Edits the points of the active track on the map, and handles the main window's track import and
 * export, printing, distance-label and side-panel commands. Each point edit (insert, add, drop,
 * move, remove) pushes a clone of the track onto undoStack before changing it, keeps each point's
 * sequenceNr equal to its list position, and repaints. Undo and redo swap whole track clones
 * between undoStack and redoStack at the TrackList index each clone carries. workTrackIndex
 * selects the track that most methods act on, and -1 means there is none. The import dialogs
 * report back through flags such as TrkImported and WptImported, which the callers read and then
 * reset to false.
 */
namespace velmelix
{
	using System;
	using System.Collections.Generic;
	using System.Data.SQLite;
	using System.Device.Location;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.IO;
	using System.Linq;
	using System.Media;
	using System.Resources;
	using System.Windows.Forms;
	using ValteLor;
	using GMap.NET;
	using GMap.NET.MapProviders;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Tracks

		/// <summary>
		/// Inserts a point halfway between the clicked trackpoint and the next one, or, when the
		/// clicked point is the last, appends a point extrapolated beyond it. Example: a clicked
		/// point at lat 52.0 with the next at 52.2 gives 52.1; a last point at 52.0 whose
		/// predecessor is at 51.9 gives 52.1.
		/// </summary>
		public void insertTrackpoint()
		{
			// Add point to the center of two points
			// the point to be inserted is at the right of the right-clicked one.
			if (TrackList[workTrackIndex].TrackPoints.Count < 2) return;
			// The clone holds the track as it was before the insert, so undo brings back the track
			// without the new point.
			undoStack.Push(TrackList[workTrackIndex].TrackClone());
			if ((clickedTrackpointMarker == null) && (!mouseIsOverTrackpointMarker())) return;
			// index1 is the clicked point's list position, and the new point belongs at index1 +
			// 1.
			int index1 = clickedTrackpointMarker.sequenceNr;
			double lat1 = clickedTrackpointMarker.Position.Lat;
			double lon1 = clickedTrackpointMarker.Position.Lng;
			double lat2 = 0;
			double lon2 = 0;
			bool extrapolate = false;
			// do not insert after the last point but provide an extrapolated value
			if (clickedTrackpointMarker.sequenceNr >= TrackList[workTrackIndex].TrackPoints.Count - 1)
			{
				// Extrapolation mirrors the previous point through the clicked one: lat2 = lat1 +
				// (lat1 - previous). Index sequenceNr - 1 exists because tracks with fewer than
				// two points returned at the top.
				extrapolate = true;
				lat2 = TrackList[workTrackIndex].TrackPoints[clickedTrackpointMarker.sequenceNr - 1].Position.Lat;
				lon2 = TrackList[workTrackIndex].TrackPoints[clickedTrackpointMarker.sequenceNr - 1].Position.Lng;
				lat2 = lat1 + (lat1 - lat2);
				lon2 = lon1 + (lon1 - lon2);
			}
			else
			{
				lat2 = TrackList[workTrackIndex].TrackPoints[clickedTrackpointMarker.sequenceNr + 1].Position.Lat;
				lon2 = TrackList[workTrackIndex].TrackPoints[clickedTrackpointMarker.sequenceNr + 1].Position.Lng;
				// The midpoint is a plain average of the degrees, which is close enough for
				// neighbouring points.
				lat2 = (lat1 + lat2) / 2;
				lon2 = (lon1 + lon2) / 2;
			}
			// index1 + 1 is the final position of the new point in both branches, because
			// appending after the last point also lands at index1 + 1.
			TrackPoint punt = new TrackPoint(new PointLatLng(lat2, lon2), MakeGraphic.trackpoint("new"), index1 + 1);
			
			// getElevation returns text, and it returns "0" when lookups are off or the network is
			// down, so the conversion gets a number in those cases.
			if (autoRetrieveElevation) punt.elevation = Convert.ToDouble(getElevation(lat2, lon2));
			else punt.elevation = 0;
			punt.time = string.Empty;
			punt.status = "n";
			punt.lastEdit = "a";
			if (extrapolate)
			{
				TrackList[workTrackIndex].AddTrackpoint(punt);
			}
			else
			{
				// Insert shifts every later point one place to the right, so their sequenceNr
				// values stay stale until the loop below runs.
				TrackList[workTrackIndex].TrackPoints.Insert(index1 + 1, punt);
			}
			// update all numberings 
			int aantal = TrackList[workTrackIndex].TrackPoints.Count;
			// Renumbering starts at index1 because the points before it did not move. Example:
			// inserting after index 3 in a 6-point track gives 7 points, and indices 3 to 6 are
			// renumbered.
			for (int i = index1; i < aantal; i++) TrackList[workTrackIndex].TrackPoints[i].sequenceNr = i;
			punt.trackIndex = workTrackIndex;
			paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
			// Clearing the clicked marker means the next insert or remove needs a fresh click.
			clickedTrackpointMarker = null;
		}

		/// <summary>
		/// Appends a point at a screen pixel position to the end of the active track, converting
		/// the pixels to latitude and longitude through the map control. It does nothing without an
		/// active track, and it shows a message when the tracks are locked outside draw mode.
		/// </summary>
		private void addTrackpoint(int p_x, int p_y)
		{
			if (workTrackIndex < 0) return;
			// Draw mode overrides the lock, so the lock blocks adding only while drawing is off.
			if (drawLock && !drawMode)
			{
				infoBox.Display("Tracks are locked. \nClick the lock icon in the tracks panel to unlock the tracks");
				return;
			}

			undoStack.Push(TrackList[workTrackIndex].TrackClone());
			ShowTrackpoints = true;
			PointLatLng p = MainMapControl.FromLocalToLatLng(p_x, p_y);
			TrackPoint trackPoint = new TrackPoint(p, MakeGraphic.trackpoint("normal"));
			trackPoint.Position = p;
			trackPoint.status = "e";
			trackPoint.lastEdit = "a";
			trackPoint.trackIndex = workTrackIndex;
			trackPoint.Tag = workTrackIndex;
			// Count is the index the point gets once it is appended, and the loop below renumbers
			// the whole track anyway.
			trackPoint.sequenceNr = TrackList[workTrackIndex].TrackPoints.Count;
			oldPosition = p;
			if (autoRetrieveElevation) trackPoint.elevation = Convert.ToDouble(getElevation(p.Lat, p.Lng));
			else trackPoint.elevation = 0;
			if (workTrackIndex >= 0)
			{
				TrackList[workTrackIndex].AddTrackpoint(trackPoint);
				// The whole track is renumbered from 0, so any gaps left by earlier edits are
				// closed as well.
				int seq = 0;
				foreach (TrackPoint tp in TrackList[workTrackIndex].TrackPoints)
				{
					tp.sequenceNr = seq;
					seq += 1;
				}
				paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
				// When the map is magnified, the magnifier is re-centred on the new point.
				if (mapIsMagnified) magnifyMapTo(p, 1000, false);
			}
		}

		/// <summary>
		/// Records a dragged trackpoint. The undo clone is taken with the point at p_oldPos, and
		/// then the point gets p_newPos, a fresh or zero elevation, and status "m". The moved
		/// point's track becomes the active track, and all tracks are repainted.
		/// </summary>
		private void moveTrackpoint(TrackPoint p_punt, PointLatLng p_oldPos, PointLatLng p_newPos, bool p_getElevation)
		{
			// Create track object with old position for undo action
			if (p_punt.trackIndex >= TrackList.Count) return;		// double mouse up or???
			// The old position is put back just before cloning, so the undo copy holds the track
			// as it was before the move; the new position is set again on the line after the
			// clone.
			TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].Position = p_oldPos;
			undoStack.Push(TrackList[p_punt.trackIndex].TrackClone());
			TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].Position = p_newPos;
			TrackPoint trackPoint = p_punt.TrackpointClone();
			trackPoint.Position = p_oldPos;
			trackPoint.lastEdit = "m";

			int i = p_punt.trackIndex;
			// The active track follows the moved point, so the repaint and the properties panel
			// show that track.
			workTrackIndex = i;
			// A click without movement leaves position, elevation and status unchanged, and only
			// the repaint and panel update run.
			if (p_newPos != p_oldPos)
			{
				// The move can arrive after the track list has shrunk, so an index past the end
				// stops here as well as at the start.
				if (i >= TrackList.Count) return;		// double mouse up or???
				TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].Position = p_newPos;
				// With p_getElevation false, the elevation is reset to 0 rather than kept.
				if (p_getElevation) TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].elevation = Convert.ToDouble(getElevation(p_newPos.Lat, p_newPos.Lng));
				else TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].elevation = 0;
				TrackList[p_punt.trackIndex].TrackPoints[p_punt.sequenceNr].status = "m";
			}
			PaintAllTracks(true, workTrackIndex);
			updatePropertiesPanelActiveTrack(TrackList[workTrackIndex]);
			if (mapIsMagnified) magnifyMapTo(p_newPos, 1000, false);
		}

		/// <summary>
		/// Deletes the clicked trackpoint from the active track, shifts the later sequence numbers
		/// down and repaints. Without a clicked marker nothing happens.
		/// </summary>
		private void removeTrackpoint()
		{
			if ((TrackList[workTrackIndex] != null) && (clickedTrackpointMarker != null))
			{
				int index1 = clickedTrackpointMarker.sequenceNr;
				clickedTrackpointMarker.lastEdit = "d";
				undoStack.Push(TrackList[clickedTrackpointMarker.trackIndex].TrackClone());
				TrackList[workTrackIndex].TrackPoints.RemoveAt(index1);
				int aantal = TrackList[workTrackIndex].TrackPoints.Count;
				// Example: removing index 2 from 5 points leaves 4, and the points formerly at 3
				// and 4 become 2 and 3.
				for (int i = index1; i < aantal; i++) TrackList[workTrackIndex].TrackPoints[i].sequenceNr = i;
				paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, false, true);
				MainMapControl.Invalidate();
				clickedTrackpointMarker = null;
				if (mapIsMagnified) magnifyMapTo(PointLatLng.Empty, 1000, false);
			}
		}

		/// <summary>
		/// Flips drawLock, which addTrackpoint checks, and swaps the button image. The import
		/// methods call it with null arguments to unlock the tracks after an import.
		/// </summary>
		void BtnTrackLockClick(object sender, EventArgs e)
		{
			drawLock = !drawLock;
			if (drawLock)
				btnTrackLock.BackgroundImage = imgDrawLockOn;
			else
				btnTrackLock.BackgroundImage = imgDrawLockOff;
			btnTrackLock.Refresh();
		}

		/// <summary>
		/// Restores the track on top of undoStack at the index it records, after pushing the
		/// current track at that index onto redoStack for redo.
		/// </summary>
		public void undoLastTrackEdit()
		{
			if (undoStack.Count == 0) return;
			if (TrackList == null || TrackList.Count == 0)
			{
				infoBox.Display("No track");
				return;
			}
			// Peek rather than Pop, so an entry whose index lies past the end of TrackList stays
			// on the stack and nothing is restored.
			int i = undoStack.Peek().Index;
			if (i < TrackList.Count)
			{
				redoStack.Push(TrackList[i].TrackClone());

				// The old track is removed only when a route exists at the same index; its drawn
				// route is removed by the repaint below, which finds it by Tag (overlay positions
				// change as tracks are repainted).
				if ((ovlTracks.Routes.Count > 0) && (i < ovlTracks.Routes.Count) )
				{
					ovlRouteAccent.Routes.Clear();
					TrackList.RemoveAt(i);
				}

				// When the removal above was skipped, Insert places the clone before the existing
				// track instead of replacing it, so TrackList grows by one.
				TrackList.Insert(i, undoStack.Pop());
				if (TrackList.Count > 0 && i >= 0 && i < TrackList.Count)
				{
					paintTrackWithTrackpoints(TrackList[i], true, true, true, true, drawMode, true);
				}
			}
		}

		/// <summary>
		/// Mirror of undo. The current track at the redo entry's index goes onto undoStack, and the
		/// redo clone replaces it in TrackList.
		/// </summary>
		public void redoLastTrackEdit()
		{
			if (redoStack.Count == 0) return;
			int i = redoStack.Peek().Index;
			if (i < TrackList.Count)
			{
				undoStack.Push(TrackList[i].TrackClone());
				TrackList.RemoveAt(i);
				TrackList.Insert(i, redoStack.Pop());
				paintTrackWithTrackpoints(TrackList[i], true, true, true, true, drawMode, true);
			}
		}

		/// <summary>
		/// Returns elevation as text from the altitude lookup, or "0" when the network is
		/// unavailable, when autoRetrieveElevation is off, or when the lookup answers "not
		/// available". The wait indicator is raised with showWait(10000) before the call and
		/// cleared with showWait(0) after it.
		/// </summary>
		public string getElevation(double p_lat, double p_lon)
		{
			string result = "";
			if (InternetConnection.NetworkIsAvailable() && autoRetrieveElevation)
			{
				showWait(10000);
				String altit = altitude.getAltitude(p_lat, p_lon);
				if (altit == "not available")
				{
					result = "0";
				}
				else
				{
					result = altit;
				}
				showWait(0);
			}
			else
			{
				result = "0";
			}
			return result;
		}
		#endregion

		#region Upload/download tracks
		/// <summary>
		/// Upload the track on the map to GpxChange
		/// </summary>
		void UploadTrackToGpXchangeToolStripMenuItemClick(object sender, EventArgs e)
		{
			// These checks run in order: version level below 3, missing licence name or email,
			// then no network. Each one shows a message and stops the upload.
			if (Program.versionInfo < 3)
			{
				showWait("This option is only available to registered users", 5000);
				return;
			}
			if (Program.licenseName == string.Empty || Program.licenseEmail == string.Empty)
			{
				showWait("Registration data not found", 3000);
				return;
			}
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 2000);
				return;
			}

			Track tr;
			// A hybrid route with segments takes precedence over the active track; its points are
			// converted into a track before the upload.
			if (HrMain.SegmentCount > 0)
			{
				tr = geoTools.makeTrackFromRoute(new GeoRoute(HrMain.GetAllSegmentPoints(), HrMain.Name, RouteTypes.Track, ""), false);
			}
			else
			{
				// Covers an empty list or no active track; a null entry at the active index is
				// also refused.
				if (workTrackIndex < 0 || TrackList.Count == 0 || (TrackList[workTrackIndex] == null))
				{
					showWait("No track on the map", 3000);
					return;
				}
				tr = TrackList[workTrackIndex];
			}
			showWait("Opening upload connection...", 8000);
			var up = new uploadTrack(tr);
			up.ShowDialog();
		}

		/// <summary>
		/// Search for track in the GpxChange database
		/// </summary>
		void SearchTracksInGpXchangeToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Same gating as the upload: version level, registration data, then network.
			if (Program.versionInfo < 3)
			{
				showWait("This option is only available to registered users", 5000);
				return;
			}
			if (Program.licenseName == string.Empty || Program.licenseEmail == string.Empty)
			{
				showWait("Registration data not found", 3000);
				return;
			}
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 2000);
				return;
			}
			showWait("Connecting to the tracks database...", 10000);
			// The current map position, bounds and zoom are stored before the download dialog
			// opens.
			MainMapPosition = MainMapControl.Position;
			mapBounds = MainMapControl.BoundsOfMap;
			MainMapZoom = MainMapControl.Zoom;

			var dwnl = new downloadTrack();
			DialogResult downloadResult = dwnl.ShowDialog();
			if (downloadResult == DialogResult.OK)
			{
				// The downloaded file goes through the normal GPX import. If that produces hybrid
				// routes, the view zooms to them and the track handling below is skipped.
				openGpxTrack(dwnl.DestinationFilePath);
				if (ovlHybridRoutesAutomatic.Routes.Count > 0)
				{
					MainMapControl.ZoomAndCenterRoutes("hybridRoutesAutomatic");
					return;
				}
				// The downloaded track is taken to be the last one in TrackList. It gets its index
				// stamped in and becomes the active track.
				updateNewTrackIndices();
				workTrackIndex = TrackList.Count - 1;

				if (workTrackIndex >= 0 && TrackList[workTrackIndex] != null)
				{
					paintTrackWithTrackpoints(TrackList[workTrackIndex], false, false, true, true, false, true);
					MainMapControl.ZoomAndCenterRoutes("ovlRouteGPXTrack");
				}
			}
			else
			{
				infoBox.Display("No track imported");
			}
		}
		#endregion

		#region Track methods

		/// <summary>
		/// Open GPX file and display it on the map
		/// </summary>
		/// <param name="p_trackFile"></param>
		public void openGpxTrack(string p_trackFile)
		{
			// An empty path opens a file picker. An empty answer from the picker means cancel, and
			// nothing further happens.
			if (p_trackFile == string.Empty) p_trackFile = SelectGPXFile();
			if (p_trackFile != string.Empty)
                {
				// The whole file is read as text. The marker text only triggers the hybrid-route
				// question when no tracks are on the map yet.
				if (File.ReadAllText(p_trackFile).Contains(@"JHR wpt") && (ovlTracks.Routes.Count == 0))
                {
					DialogResult answer = infoBox.Display("It looks like this file contains a hybrid route.\nDo you want to import it as a hybrid route \nor as a normal track or route", "Hybrid route detected", "hybrid route", DialogResult.Yes, "normal track or route", DialogResult.No, 1);
					if (answer == DialogResult.Yes)
					{
						showWait("Importing hybrid route", 2000);
						importHybridRoute(p_trackFile);
						toggleHybridRoutingDialog(1, 0);

						if (WptImported)
						{
							MainMapControl.Invalidate();
							WptImported = false;
						}
						// After a hybrid import the routing state is reset, and the method returns
						// before the normal analyzer runs.
						hybridRoutingState = 0;
						HrRouting.SetRoutingModeButtonColours();
						return;
					}
                }
				// The analyzer dialog performs the import and sets the flags read below. They are
				// reset to false so the next import starts from a clear state.
				var importDialog = new gpxAnalyzer(p_trackFile);
				importDialog.ShowDialog();
				if (TrkImported || gpxRteImported)
				{
					// A locked track set is unlocked after an import, since BtnTrackLockClick
					// toggles the lock.
					if (drawLock) BtnTrackLockClick(null, null);
					PaintAllTracks(false, TrackList.Count - 1);
					BtnAllTracksClick(null, null);
					TrkImported = false;
					gpxRteImported = false;
				}
				if (WptImported)
				{
					MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
					MainMapControl.Invalidate();
					WptImported = false;
				}
			}
		}

		/// <summary>
		/// If the mabs file contains map objects, analyze and import them
		/// </summary>
		/// <param name="p_file">string with mabs file</param>
		public void ImportMabObjectFile(string p_file)
        {
			importMapObjects imo = new importMapObjects(p_file);
			imo.ShowDialog();
		}

		/// <summary>
		/// Same flow as openGpxTrack, but through kmlAnalyzer and without hybrid-route detection.
		/// Only TrkImported triggers the repaint, although gpxRteImported is also reset.
		/// </summary>
		public void openKmlTrack(string p_trackFile)
		{
			// open KML file and display it on the map
			if (p_trackFile == string.Empty) p_trackFile = SelectKMLFile();
			if (p_trackFile != string.Empty)
			{
				var importDialog = new kmlAnalyzer(p_trackFile);
				importDialog.ShowDialog();
				if (TrkImported)
				{
					if (drawLock) BtnTrackLockClick(null, null);
					PaintAllTracks(false, TrackList.Count - 1);
					BtnAllTracksClick(null, null);
					TrkImported = false;
					gpxRteImported = false;
				}
				if (WptImported)
				{
					MainMapControl.ZoomAndCenterMarkers("ovlWaypoints");
					MainMapControl.Invalidate();
					WptImported = false;
				}
			}
		}

		/// <summary>
		/// Returns the chosen path, or "" on cancel. With UseLastTracksFolder set, the chosen
		/// folder becomes the initial folder for the next picker.
		/// </summary>
		string SelectGPXFile()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "GPX files|*.gpx";
			ofd.InitialDirectory = tracksFolder;
			ofd.Title = "Open GPX file";
			DialogResult dlgResult = ofd.ShowDialog();
			if ((dlgResult == DialogResult.OK) && (ofd.FileName != string.Empty))
			{
				if (UseLastTracksFolder) tracksFolder = Path.GetDirectoryName(ofd.FileName);
				return ofd.FileName;
			}
			return "";
		}

		/// <summary>
		/// KML counterpart of SelectGPXFile, sharing the same tracksFolder setting.
		/// </summary>
		string SelectKMLFile()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "KML files|*.kml";
			ofd.InitialDirectory = tracksFolder;
			ofd.Title = "Open KML file";
			DialogResult dlgResult = ofd.ShowDialog();
			if ((dlgResult == DialogResult.OK) && (ofd.FileName != string.Empty))
			{
				if (UseLastTracksFolder) tracksFolder = Path.GetDirectoryName(ofd.FileName);
				return ofd.FileName;
			}
			return "";
		}

		/// <summary>
		/// Show information about the active track
		/// </summary>
		void TrackInfoToolStripMenuItemClick(object sender, EventArgs e)
        {
			// Without a valid active track index, no info dialog is shown.
			if ((TrackList == null) || (TrackList.Count == 0) || (workTrackIndex < 0) || (workTrackIndex > TrackList.Count - 1))
            {
				return;
            }
			trackInfo ti = new trackInfo();
			ti.ShowDialog();
		}

		#endregion Track methods

		#region Elevation

		/// <summary>
		/// Retrieve the elevation of the map center
		/// </summary>
		void prefetchElevation()
		{
			// Offline, it returns silently. Any exception from showAltitude is turned into a
			// message that names the map centre.
			if (!InternetConnection.NetworkIsAvailable()) return;
			try
			{
				showAltitude(MainMapControl.Position.Lat, MainMapControl.Position.Lng, 0, 0, true);
			}
			catch
			{
				infoBox.Display("Elevation info not available for position " + MainMapControl.Position.ToString(), "", 2000);
			}
		}
		#endregion Elevation

		#region Tracks and distance per track
		/// <summary>
		/// Print current map-section
		/// </summary>
		void PrintPreviewToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Both are called before the sel*Pix fields are read below.
			calculateSelectionPix();
			calculateDpi();
			Point destinationOffSet;
			Rectangle sourceRectangle;
			PointLatLng pos;
			if (MainMapControl.SelectedArea.IsEmpty) // the entire map
			{
				destinationOffSet = new Point(selLeftPix, selTopPix - 30); // - 30 to get scale indicator visible
				sourceRectangle = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix + 6);
				pos = MainMapControl.Position;
			}
			else // printing a part of the map
			{
				destinationOffSet = new Point(selLeftPix, selTopPix);
				sourceRectangle = new Rectangle(selLeftPix, selTopPix, selWidthPix, selHeightPix);
				// When an area is selected, the printout is centred on the middle of the selection
				// instead of the map centre.
				pos = MainMapControl.SelectedArea.LocationMiddle;
			}
			Bitmap bmp = screenshot.CaptureImage(destinationOffSet, Point.Empty, sourceRectangle, pos);
			// adaptOrientation runs before pageOrientation is passed to the print preview.
			adaptOrientation();
			general.printPictureWithPreview(bmp, pageOrientation, marginL, marginR, marginT, marginB);
		}

		#region clear tracks
		/// <summary>
		/// Remove all tracks from the map
		/// </summary>
		void BtnClearTracksClick(object sender, EventArgs e)
		{
			// Clears every track overlay, TrackList and both undo stacks, and sets workTrackIndex
			// to -1. The stacks must go because each clone carries an index into a TrackList that
			// is now empty. Waypoints are removed only after the user answers Yes.
			stopDrawMode();
			ovlRouteGPXRoute.Routes.Clear();
			ovlTracks.Routes.Clear();
			ovlRouteAccent.Clear();
			ovlPointsOverTracks.Markers.Clear();
			TrackList.Clear();
			workTrackIndex = -1;
			undoStack.Clear();
			redoStack.Clear();
			lblGPXRoute.Visible = false;
			lblGPXTrack.Visible = false;
			if (ovlWaypoints.Markers.Count > 0) // there are waypoints
			{
				DialogResult dlgResult = infoBox.Display("Do you want to remove the waypoints?", "Remove waypoints?", "Yes", "No", QuestionButtons.YesNo);
				if (dlgResult == DialogResult.Yes)
				{
					ovlWaypoints.Markers.Clear();
					WaypointList.Clear();
				}
			}
			updateDistancelabel(-1);
		}
		#endregion save tracks and routes
		/// <summary>
		/// Export current routes and/or waypoints to GPX format
		/// </summary>
		/// <remarks>GPX 1.1</remarks>
		void SaveRoutesToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Only used for hybrid routes:
			String hybridTransportationType = "";
			// The export dialog opens only if some map overlay other than "ovlRouteGPXTrack" holds
			// routes; break stops at the first one found.
			bool showRouteDialog = false;
			foreach (GMapOverlay ovl in MainMapControl.Overlays)
			{
				if ((ovl.Routes.Count > 0) && (ovl.Id != "ovlRouteGPXTrack"))
				{
					showRouteDialog = true;
					break;
				}
			}
			if (showRouteDialog)
			{
				exportRoute er = new exportRoute(hybridTransportationType);
				er.ShowDialog();
			}
			else
			{
				showWait("No route to export", 2500);
			}
		}

		/// <summary>
		/// Export tracks and associated waypoints to GPX, KML, KMZ, KMZ-PACKED or BC Topo format
		/// </summary>
		/// <remarks>For GPX 1.1</remarks>
		void SaveTracksToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Export needs at least one track in TrackList.
			if (TrackList.Count > 0)
			{
				exportTracks t = new exportTracks();
				t.ShowDialog();
			}
			else
			{
				showWait("No tracks on the map", 3000);
			}
		}

		/// <summary>
		/// Stamps the last track in TrackList, and each of its points, with that track's list
		/// index. Only the last track is touched, so it fits right after a single track is
		/// appended. An empty list returns at once.
		/// </summary>
		void updateNewTrackIndices()
		{
			int ind = TrackList.Count - 1;
			if (ind < 0) return;
			TrackList[ind].Index = ind;
			foreach (TrackPoint p in TrackList[ind].TrackPoints)
			{
				p.trackIndex = ind;
			}
		}

		void WeatherReportToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}
			showWait("Retrieving weather report...", 20);
			var wv = new weatherview();
			// The dialog is shown only if the view was not disposed by the time its construction
			// finished.
			if (!wv.IsDisposed) wv.ShowDialog();
			showWait("", 0);
		}

			#endregion Tracks and distance per track

		/// <summary>
		/// coordinates dropper. Toggle between drag and drop mode and a position dropper
		/// </summary>
		/// <param name="p_present">dropped-at position</param>
		/// <param name="p_always">If true, always drop a point; if false, one of 12</param>
		void dropPoint(PointLatLng p_present, bool p_always)
        {
			// With p_always false, a point is dropped on the first call and then on every 12th
			// call. repeater counts from 0 to 11 and wraps, so calls 1, 13 and 25 add points. With
			// p_always true, every call adds a point and resets repeater to 0.
			if (workTrackIndex < 0) return;
			if ((repeater == 0) | p_always)
			{
				TrackPoint punt = new TrackPoint(p_present, MakeGraphic.trackpoint("normal"));
				punt.trackIndex = workTrackIndex;
				punt.Tag = workTrackIndex;
				punt.sequenceNr = TrackList[workTrackIndex].TrackPoints.Count;
				punt.status = "e";
				if (autoRetrieveElevation) punt.elevation = Convert.ToDouble(getElevation(p_present.Lat, p_present.Lng));
				else punt.elevation = 0;

				// The undo clone is pushed only when a point is actually added, so skipped calls
				// leave no undo entries.
				undoStack.Push(TrackList[workTrackIndex].TrackClone());
				TrackList[workTrackIndex].AddTrackpoint(punt);
				aantPunten = TrackList[workTrackIndex].TrackPoints.Count;
				paintTrackWithTrackpoints(TrackList[workTrackIndex], true, true, true, true, true, true);
			}
			repeater += 1;
			if ((repeater == 12) | p_always) repeater = 0;
		}

		/// <summary>
		/// show or hide a free route panel
		/// </summary>
		/// <param name="p_show">true to show panel</param>
		void showHideDistancePanel(bool p_show)
		{
			// Showing reveals the buttons, each distance label that has text, and each provider
			// header when either of its labels has text. Hiding sets only the buttons and the GPX
			// labels to invisible. The provider labels are instead moved off to the left through
			// setDistanceLabelsPosition(-166).
			btnShortestRoute.Visible = p_show;
			btnFastestRoute.Visible = p_show;
			if (p_show)
			{
				if ((!string.IsNullOrEmpty(lblDistanceMapquest.Text)) ||
					(!string.IsNullOrEmpty(lblDistanceMapquestShortest.Text)))
				{
					lblMapQuest.Visible = p_show;
				}
				if (!string.IsNullOrEmpty(lblDistanceMapquest.Text)) lblDistanceMapquest.Visible = p_show;
				if (!string.IsNullOrEmpty(lblDistanceMapquestShortest.Text)) lblDistanceMapquestShortest.Visible = p_show;
				if (!string.IsNullOrEmpty(lblDistanceGoogle.Text))
				{
					lblGoogle.Visible = p_show;
					lblDistanceGoogle.Visible = p_show;
				}
				if ((!string.IsNullOrEmpty(lblDistanceBing.Text)) ||
					(!string.IsNullOrEmpty(lblDistanceBingShortest.Text)))
				{
					lblBing.Visible = p_show;
				}
				if (!string.IsNullOrEmpty(lblDistanceBing.Text)) lblDistanceBing.Visible = p_show;
				if (!string.IsNullOrEmpty(lblDistanceBingShortest.Text)) lblDistanceBingShortest.Visible = p_show;
			}

			if (p_show)
			{
				// Focus moves to the shortest-route button only when at least one stored route has
				// a positive distance.
				if ((currentRouteMapquestFast.Distance > 0) ||
					(currentRouteMapquestShort.Distance > 0) ||
					(currentRouteGoogle.Distance > 0) ||
					(currentRouteBing.Distance > 0) ||
					(currentRouteBingShort.Distance > 0)
				)
				{
					btnShortestRoute.Focus();
				}
			}
			else // always hide track distance panels
			{
				lblGPXRoute.Visible = false;
				lblDistanceGPXRoute.Visible = false;
				lblGPXTrack.Visible = false;
				lblDistanceGPXTrack.Visible = false;
			}

			if (p_show) setDistanceLabelsPosition(6);
			else setDistanceLabelsPosition(-166);
		}

		/// <summary>
		/// Positions are offsets from p_X: the shortest button at p_X, the fastest at p_X + 163,
		/// and the labels at p_X + 17. Example: p_X = 6 puts the labels at 23, and p_X = -166 puts
		/// them at -149, off the form.
		/// </summary>
		void setDistanceLabelsPosition(int p_X)
		{
			btnShortestRoute.Left = p_X;
			btnFastestRoute.Left = p_X + 163;
			lblMapQuest.Left = p_X + 17;
			lblDistanceMapquest.Left = p_X + 17;
			lblDistanceMapquestShortest.Left = p_X + 17;
			lblGoogle.Left = p_X + 17;
			lblDistanceGoogle.Left = p_X + 17;
			lblBing.Left = p_X + 17;
			lblDistanceBing.Left = p_X + 17;
			lblDistanceBingShortest.Left = p_X + 17;
		}

		void MainFormResize(object sender, EventArgs e)
		{
			adaptOrientation();
		}

		/// <summary>
		/// The form's bounds are stored in fields when a resize ends. In WinForms, ResizeEnd also
		/// fires after the user finishes moving the form, so a plain move updates them too.
		/// </summary>
		void MainFormResizeEnd(object sender, EventArgs e)
		{
			mainformLeft = Left;
			mainformTop = Top;
			mainformWidth = Width;
			mainformHeight = Height;
		}

		void EditWeatherStationsListToolStripMenuItemClick(object sender, EventArgs e)
		{
			var ews = new editWeatherList();
			ews.ShowDialog();
		}

		/// <summary>
		/// Sets tooltips on every marker of the given overlay to always visible, or to visible on
		/// hover only, then repaints the map.
		/// </summary>
		void showHideFavouriteToolTips(bool p_show, GMapOverlay p_overlay)
		{
			if (p_show)
			{
				foreach (GMarkerGoogle g in p_overlay.Markers)
				{
					g.ToolTipMode = MarkerTooltipMode.Always;
				}

			}
			else
			{
				foreach (GMarkerGoogle g in p_overlay.Markers)
				{
					g.ToolTipMode = MarkerTooltipMode.OnMouseOver;
				}
			}
			MainMapControl.Invalidate();
		}

		/// <summary>
		/// A marker and a polygon that share a UniqueId are removed as a pair, starting from
		/// whichever one was clicked. The break after each Remove is needed, because continuing a
		/// foreach over a collection that has just changed would throw.
		/// </summary>
		void RemoveMapMarkerClick(object sender, EventArgs e)
		{
			int z;
			if (clickedMapMarker != null)
			{
				z = clickedMapMarker.UniqueId;
				ovlMapMarkers.Markers.Remove(clickedMapMarker);
				foreach (GeoSurface pol in ovlMapMarkers.Polygons)
				{
					if (pol.UniqueId == z)
					{
						ovlMapMarkers.Polygons.Remove(pol);
						break;
					}
				}
			}
			if (clickedMapMarkerSurface != null)
			{
				z = clickedMapMarkerSurface.UniqueId;
				ovlMapMarkers.Polygons.Remove(clickedMapMarkerSurface);
				foreach (GeoMarker gr in ovlMapMarkers.Markers)
				{
					if (gr.UniqueId == z)
					{
						ovlMapMarkers.Markers.Remove(gr);
						break;
					}
				}
			}
		}

		#region Side panels

		/// <summary>
		/// Position the side panels
		/// </summary>
		void positionSidePanels()
		{
			// Stacks the side panels in a fixed order: search, routing, markers, tracks,
			// favourites. Each header goes at nextItemPanelTop, an open panel sits just under its
			// header, and the next header follows the panel's bottom plus sidePanelSpacing. A
			// closed panel's next header follows the header itself. Example: routing header at 100
			// with height 20, an open panel of height 200, and spacing 5 give the panel top 120
			// and the next header top 325.
			if (pnlSearch.Visible)
			{
				nextItemPanelTop = pnlSearch.Bottom + sidePanelSpacing;
				// The arrow image points up while a panel is open and down while it is closed.
				lblSearch.Image = arrowUpWhite;
			}
			else
			{
				nextItemPanelTop = lblSearch.Bottom + sidePanelSpacing;
				lblSearch.Image = arrowDownWhite;
			}

			lblRouting.Top = nextItemPanelTop;
			if (pnlRouting.Visible)
			{
				lblRouting.Image = arrowUpWhite;
				pnlRouting.Top = nextItemPanelTop + lblRouting.Height;
				nextItemPanelTop = pnlRouting.Bottom + sidePanelSpacing;
			}
			else
			{
				lblRouting.Image = arrowDownWhite;
				nextItemPanelTop = lblRouting.Bottom + sidePanelSpacing;
			}

			lblMarkers.Top = nextItemPanelTop;
			if (pnlMarkers.Visible)
			{
				lblMarkers.Image = arrowUpWhite;
				pnlMarkers.Top = nextItemPanelTop + lblMarkers.Height;
				nextItemPanelTop = pnlMarkers.Bottom + sidePanelSpacing;
			}
			else
			{
				lblMarkers.Image = arrowDownWhite;
				nextItemPanelTop = lblMarkers.Bottom + sidePanelSpacing;
			}

			lblTracks.Top = nextItemPanelTop;
			if (pnlTracks.Visible)
			{
				lblTracks.Image = arrowUpWhite;
				pnlTracks.Top = nextItemPanelTop + lblTracks.Height;
				nextItemPanelTop = pnlTracks.Bottom + sidePanelSpacing;
			}
			else
			{
				lblTracks.Image = arrowDownWhite;
				nextItemPanelTop = lblTracks.Bottom + sidePanelSpacing;
			}

			lblFavourites.Top = nextItemPanelTop;
			if (pnlFavourites.Visible)
			{
				lblFavourites.Image = arrowUpWhite;
				pnlFavourites.Top = nextItemPanelTop + lblFavourites.Height;
				nextItemPanelTop = pnlFavourites.Bottom + sidePanelSpacing;
			}
			else
			{
				lblFavourites.Image = arrowDownWhite;
				nextItemPanelTop = lblFavourites.Bottom + sidePanelSpacing;
			}
		}

		/// <summary>
		/// Each header click flips one panel's visibility and re-stacks all the panels, so the ones
		/// below move up or down.
		/// </summary>
		void LblSearchClick(object sender, EventArgs e)
		{
			pnlSearch.Visible = !pnlSearch.Visible;
			positionSidePanels();
		}

		void LblRoutingClick(object sender, EventArgs e)
		{
			pnlRouting.Visible = !pnlRouting.Visible;
			positionSidePanels();
		}

		void LblMarkersClick(object sender, EventArgs e)
		{
			pnlMarkers.Visible = !pnlMarkers.Visible;
			positionSidePanels();
		}

		void LblTracksClick(object sender, EventArgs e)
		{
			pnlTracks.Visible = !pnlTracks.Visible;
			positionSidePanels();
		}

		void LblFavouritesClick(object sender, EventArgs e)
		{
			pnlFavourites.Visible = !pnlFavourites.Visible;
			positionSidePanels();
		}
		#endregion

		/// <summary>
		/// Checks the network, closes any earlier viewer so that this method keeps one open at a
		/// time, and wires three callbacks back into this form before Show. Then it starts the view
		/// with the stored camera position and direction.
		/// </summary>
		void OpenStreetView()
			{
			if (!InternetConnection.NetworkIsAvailable())
			{
				showWait("No internet connection", 3000);
				return;
			}

			showWait("Starting Street Pics ...", 600);
			if (lastUsedStreetView != null)
			{
				lastUsedStreetView.Close();
			}
			SetStreetviewModeOnOff(true);
			lastUsedStreetView = new streetview(clickPosition);
			lastUsedStreetView.setMapPositions = new dlgMapPositon(SetCurrentMapPosition);
			lastUsedStreetView.CloseStreetviewMode = new dlgStreetviewOnOff(SetStreetviewModeOnOff);
			lastUsedStreetView.CameraDirection = new dlgStreetPicsViewPositionAndDirection(SetCameraDirection);
			lastUsedStreetView.Show();
			lastUsedStreetView.showStreetView(false, CameraViewPosition, CameraViewDirection, true);
		}

		/// <summary>
		/// The screen cursor position is converted into the control's client coordinates and tested
		/// against its client rectangle.
		/// </summary>
		public bool MouseIsOverControl(Control c)
		{
			Point p = c.PointToClient(MousePosition);
			return c.ClientRectangle.Contains(p);
		}

		void BtnRoutingAMouseDown(object sender, MouseEventArgs e)
		{
			// Only the left mouse button replaces the cursor with the letter bitmap.
			if (e.Button == MouseButtons.Left)
			{
				Cursor.Current = BitmapToCursor(MakeGraphic.txtBitmap("A", "A"), 4, 15);
			}
		}
	}
}
