using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using ValteLor;

namespace velmelix
{
public partial class MainForm : Form
{

	#region Routing functions
	/// <summary>
	/// A mouse up on the routing a button
	/// </summary>
	void BtnRoutingAMouseUp(object sender, MouseEventArgs e){
		Rectangle screenRectangle = RectangleToScreen(this.ClientRectangle);

		// The +14/+7 shift lines up the drop point with the drawn marker rather than the cursor
		// tip; the waypoint path uses -12/-6 instead, so the two offsets are not interchangeable.
		int x = Cursor.Position.X-screenRectangle.Left-MainMapControl.Left+14;
		int y = Cursor.Position.Y-screenRectangle.Top-MainMapControl.Top+7;
		// clickPosition is shared state: the later magnifyMapTo call and other handlers read it,
		// so it must be set before setABProps runs.
		clickPosition = MainMapControl.FromLocalToLatLng(x, y);
		markRouteA.Position = clickPosition;
		// setABProps may replace the position set just above with the position of a marker under
		// the cursor, so the drop snaps to an existing marker when there is one.
		setABProps(ref markRouteA, e);
		if( mapIsMagnified){
			magnifyMapTo(clickPosition, 1000, false);
		}
	}

	/// <summary>
	/// A mouse down on the routing B button
	/// </summary>
	void BtnRoutingBMouseDown(object sender, MouseEventArgs e){
		Cursor.Current = BitmapToCursor(ValteLor.MakeGraphic.txtBitmap("B", "B"), 4, 15);
	}

	/// <summary>
	/// A mouse up on the routing B button
	/// </summary>
	void BtnRoutingBMouseUp(object sender, MouseEventArgs e){
		Rectangle screenRectangle = RectangleToScreen(this.ClientRectangle);
		int x = Cursor.Position.X-screenRectangle.Left-MainMapControl.Left+14;
		int y = Cursor.Position.Y-screenRectangle.Top-MainMapControl.Top+7;
		clickPosition = MainMapControl.FromLocalToLatLng(x, y);
		markRouteB.Position = clickPosition;
		setABProps(ref markRouteB, e);
		if(mapIsMagnified){
			magnifyMapTo(clickPosition, 1000, false);
		}
	}

	/// <summary>
	/// A mouse down on the waypoint button
	/// </summary>
	void BtnWaypoint1MouseDown(object sender, MouseEventArgs e){
		Cursor.Current = BitmapToCursor(ValteLor.MakeGraphic.numberBitmap("wpt", (WaypointList.Count+1)), 4, 12);
	}

	/// <summary>
	/// A mouse up on the waypoint button
	/// </summary>
	void BtnWaypoint1MouseUp(object sender, MouseEventArgs e){
		addWaypoint();
	}

	/// <summary>
	/// Add a waypoint to the map
	/// </summary>
	void addWaypoint(){
		// The position is computed from the form and map offsets, not PointToClient, so it assumes
		// the map sits directly in the form's coordinate space; moving the map into a container
		// shifts every dropped waypoint.
		int x = Cursor.Position.X-this.Left -MainMapControl.Left-12;
		int y = Cursor.Position.Y-this.Top-MainMapControl.Top-6;
		PointLatLng currentMousePosition = MainMapControl.FromLocalToLatLng(x,y);
		addWaypoint(currentMousePosition);
	}

	/// <summary>
	/// Add a waypoint to the map
	/// </summary>
	/// <param name="p_position">
	/// PointLatLng: The position for the place marker
	/// </param>
	void addWaypoint(PointLatLng p_position){
		// A release outside the map adds nothing, so the waypoint count and button icon stay
		// unchanged.
		if(MouseIsOverControl( MainMapControl )){
			// Numbers follow the list count, so removing a waypoint from WaypointList without
			// renumbering lets the next one reuse an existing number.
			int number = WaypointList.Count+1;

			// make a marker
			WayPoint wp = new WayPoint( number.ToString(), p_position, 0d, ValteLor.MakeGraphic.numberBitmap("wpt", number) , "");
			wp.Name = "Waypoint "+number.ToString();
			wp.Tag = number;

			wp.SequenceNr = number;
			// The bitmap returned by numberBitmap carries its anchor offset as a Point in Tag; the
			// cast fails if that Tag is ever unset or of another type.
			wp.Offset = (Point)wp.BackgroundImage.Tag;
			wp.ToolTipText = wp.Name;
			wp.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);

			// to force a draw of the marker
			wp.Use = "rm";

			// make a list of waypoints
			WaypointList.Add(wp);

			// add the marker to map
			ovlWaypoints.Markers.Add(wp);

			// alter the icon
			setBtnWaypointBackBitmap() ;
			if(mapIsMagnified){
				// This magnifies at clickPosition, not p_position, so it relies on callers having
				// set clickPosition to the same point.
				magnifyMapTo(clickPosition, 1000, false);
			}
		}
	}

	/// <summary>
	/// Set the markers properties
	/// </summary>
	/// <param name="p_marker">
	/// A <see cref="ValteLor.GeoMarker"/>
	/// </param>
	/// <param name="p_mouse">
	/// A <see cref="MouseEventArgs"/>
	/// </param>
	void setMarkerProps(ref ValteLor.GeoMarker p_marker, MouseEventArgs p_mouse){
		if(p_mouse.Button == MouseButtons.Left){
			if(MouseIsOverControl( MainMapControl )){
				Cursor.Current = Cursors.Default;
				// The +2 offsets place the favourite marker slightly off the cursor tip to line up
				// with the -2 hotspot used for its drag cursor.
				PointLatLng currentMousePosition = MainMapControl.FromLocalToLatLng(MousePosition.X-this.Left -MainMapControl.Left+2,MousePosition.Y-this.Top-MainMapControl.Top+2);
				p_marker.Position = currentMousePosition;
				// The Contains check lets the same marker object be dropped repeatedly without
				// being added to the overlay twice.
				if( !ovlMapMarkers.Markers.Contains(p_marker) ){
					ovlMapMarkers.Markers.Add(p_marker);
				}

				MainMapControl.Refresh();
			}
		}else{ // RMB
			if(p_mouse.Button == MouseButtons.Right){
				// A right click does not move the marker; it centres the map on where the marker
				// already is.
				MainMapControl.Position = p_marker.Position;
			}
		}
	}

	/// <summary>
	/// Set the AB markers properties
	/// </summary>
	/// <param name="p_marker">
	/// A <see cref="WayPoint"/>
	/// </param>
	/// <param name="p_mouse">
	/// A <see cref="MouseEventArgs"/>
	/// </param>
	void setABProps(ref WayPoint p_marker, MouseEventArgs p_mouse){
		if(p_mouse.Button == MouseButtons.Left){
			if(MouseIsOverControl( MainMapControl )){
				Cursor.Current = Cursors.Default;
				// The five flags select which marker kinds GetDataFromMarker searches; an Empty
				// position means nothing was found, and then the caller's position is kept.
				WayPoint wp = GetDataFromMarker(true, true, false, false, true);
				if( wp.Position != PointLatLng.Empty){
					p_marker.Position = wp.Position;
				}
				if( !ovlRouteMarkers.Markers.Contains(p_marker) ){
					ovlRouteMarkers.Markers.Add(p_marker);
				}

				MainMapControl.Refresh();
			}
		}else{ // RMB
			if(p_mouse.Button == MouseButtons.Right){
				MainMapControl.Position = p_marker.Position;
			}
		}
	}

	#endregion Routing functions

	#region Favourite markers functions
	#region color stuff

	[DllImport("user32.dll")]
	static extern IntPtr CreateIconIndirect(ref IconInfo icon);

	[DllImport("user32.dll")]
	static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

	[DllImport("user32.dll")]
	static extern bool DestroyIcon(IntPtr hIcon);

	[DllImport("gdi32.dll")]
	static extern bool DeleteObject(IntPtr hObject);

	private IntPtr lastDragCursorPtr = IntPtr.Zero;

	private Cursor BitmapToCursor(Bitmap p_bitmap, int p_hotspotX, int p_hotspotY) {
		// Mono has no user32 icon calls (EntryPointNotFoundException): there a drag shows the hand cursor.
		if(Type.GetType("Mono.Runtime") != null) return Cursors.Hand;
		IconInfo tmp = new IconInfo();

		// GetHicon creates a new icon handle and CreateIconIndirect creates another; the first is
		// destroyed here and the cursor handle is kept until the next drag start replaces it.
		IntPtr ptr = p_bitmap.GetHicon();
		GetIconInfo(ptr, ref tmp);
		tmp.xHotspot = p_hotspotX;
		tmp.yHotspot = p_hotspotY;
		// fIcon false makes Windows build a cursor, which is what lets the hotspot fields take
		// effect.
		tmp.fIcon = false;
		IntPtr cursorPtr =  CreateIconIndirect(ref tmp);
		DestroyIcon(ptr);
		DeleteObject(tmp.hbmMask);
		DeleteObject(tmp.hbmColor);
		if(lastDragCursorPtr != IntPtr.Zero){
			DestroyIcon(lastDragCursorPtr);
		}
		lastDragCursorPtr = cursorPtr;
		return new Cursor(cursorPtr);
	}
	#endregion color stuff

	/// <summary>
	/// A mouse down on the Geel button
	/// </summary>
	void BtnGeelMouseDown(object sender, MouseEventArgs e){
		// The negative hotspot places the click point just outside the bitmap's top-left corner.
		Cursor.Current = BitmapToCursor((Bitmap)btnGeel.BackgroundImage, -2, -2);
	}

	/// <summary>
	/// A mouse up on the Geel button
	/// </summary>
	void BtnGeelMouseUp(object sender, MouseEventArgs e){
		setMarkerProps(ref markGeel, e);
		if( mapIsMagnified){
			magnifyMapTo(clickPosition, 1000, false);
		}
	}


	/// <summary>
	/// A mouse down on the Blauw button
	/// </summary>
	void BtnBlauwMouseDown(object sender, MouseEventArgs e){
		Cursor.Current = BitmapToCursor((Bitmap)btnBlauw.BackgroundImage, -2, -2);
	}

	/// <summary>
	/// A mouse up on the Blauw button
	/// </summary>
	void BtnBlauwMouseUp(object sender, MouseEventArgs e){
		setMarkerProps(ref markBlauw, e);
		if( mapIsMagnified){
			magnifyMapTo(clickPosition, 1000, false);
		}
	}


	/// <summary>
	/// A mouse down on the Groen button
	/// </summary>
	void BtnGroenMouseDown(object sender, MouseEventArgs e){
		Cursor.Current = BitmapToCursor((Bitmap)btnGroen.BackgroundImage, -2, -2);
	}

	/// <summary>
	/// A mouse up on the Groen button
	/// </summary>
	void BtnGroenMouseUp(object sender, MouseEventArgs e){
		setMarkerProps(ref markGroen, e);
		if( mapIsMagnified){
			magnifyMapTo(clickPosition, 1000, false);
		}
	}

	/// <summary>
	/// A mouse down on the Rood button
	/// </summary>
	void BtnRoodMouseDown(object sender, MouseEventArgs e){
		Cursor.Current = BitmapToCursor((Bitmap)btnRood.BackgroundImage, -2, -2);
	}

	/// <summary>
	/// A mouse up on the Rood button
	/// </summary>
	void BtnRoodMouseUp(object sender, MouseEventArgs e){
		setMarkerProps(ref markRood, e);
		if( mapIsMagnified){
			magnifyMapTo(clickPosition, 1000, false);
		}
	}

	#endregion Favourite markers functions

	/// <summary>
	/// Long click on a specified control happend
	/// </summary>
	void TmrLongClickTick(object sender, EventArgs e){
		// The timer stays running for names with no case here, such as "poi", until it is stopped
		// elsewhere.
		switch(longClickedControlName){

			// Each case stops the timer first so a long click fires its action only once.
			case "lblQuickmap1":{
				tmrLongClick.Stop();
				selectPresetMapProvider(1);
				break;
			}
			case "lblQuickmap2":{
				tmrLongClick.Stop();
				selectPresetMapProvider(2);
				break;
			}
			case "lblQuickmap3":{
				tmrLongClick.Stop();
				selectPresetMapProvider(3);
				break;
			}
			case "lblQuickmap4":{
				tmrLongClick.Stop();
				selectPresetMapProvider(4);
				break;
			}
				
			// Menu items
			case "favourite":{
				tmrLongClick.Stop();
				FavouriteToolStripMenuItemClick(null, null);
				break;
			}
			case "waypoint":{
				tmrLongClick.Stop();
				EditWaypointClick(null, null);
				break;
			}
			case "tabPageRouting":{
				tmrLongClick.Stop();
				// The control name doubles as the preferences tab to open.
				openPreferences(longClickedControlName);
				break;
			}

			case "tabPageTracks":{
				tmrLongClick.Stop();
				openPreferences(longClickedControlName);
				break;
			}

			case "tabPageMap":{
				tmrLongClick.Stop();
				openPreferences(longClickedControlName);
				break;
			}
				
			case "contextMenu":{
				tmrLongClick.Stop();
				showMapContextMenu(MousePosition);
				break;
			}
		}

	}

	/// <summary>
	/// Perform the actions to open a settings page
	/// </summary>
	void openPreferences(string p_tab){
		Preferences pref = new Preferences(p_tab);
		pref.ShowDialog();

		// The offset and the pushpin size depend on markerSize, which the dialog may change, so
		// they are recomputed before the settings are applied.
		setPoiIconOffset();
		setPushpinSize(markerSize);
		applySettings(false);
	}

	/// <summary>
	/// Sets the icon offset of the places of interest
	/// </summary>
	void setPoiIconOffset(){
		// With markerSize 16 the offset is (-19, -3).
		PoiIconOffset	= new Point(-(markerSize+3),-3);
	}

	#region Searchbox events
	/// <summary>
	/// A Latitude has been entered
	/// </summary>
	void TxbLatTextChanged(object sender, EventArgs e){
		// Only typing by the user clears the search box; text set from code while the box is
		// unfocused leaves it alone.
		if(txbLat.Focused){
			cmbSearch.Text = "";
		}
	}
	/// <summary>
	/// A Longitude has been entered
	/// </summary>
	void TxbLonTextChanged(object sender, EventArgs e){
		if(txbLon.Focused){
			cmbSearch.Text = "";
		}
	}

	/// <summary>
	/// A key have been pressed while the cursor is on a location
	/// </summary>
	void TxbSearchKeyPress(object sender, KeyPressEventArgs e){
		// Character 13 is Enter; an Empty position tells gotoSearchLocation to take the location
		// from the search fields.
		if(e.KeyChar == 13){
			gotoSearchLocation(PointLatLng.Empty, 12);
		}
	}
	#endregion end of Searchbox events

	#region Menu events

	/// <summary>
	/// Show the settings screen
	/// </summary>
	void SettingsToolStripMenuItemClick(object sender, EventArgs e){
		Preferences pref = new Preferences("");
		pref.Location = new Point(Left+35, Top+45);
		pref.ShowDialog();
		// The margins are parsed again from their text forms because the dialog may have edited
		// them.
		marginL					= calculateIntMargin(marginLtxt);
		marginR					= calculateIntMargin(marginRtxt);
		marginT					= calculateIntMargin(marginTtxt);
		marginB					= calculateIntMargin(marginBtxt);
		btnGoogleEarth.Visible	= showEarthButton;
		toolTip1.Active			= showTips;
		setPushpinSize(markerSize);
		adaptOrientation();

		// just refresh the settings
		applySettings(false);
		// Security mode is applied after applySettings so the startup parameters take precedence
		// over the stored settings.
		SetSecurityMode(StartupParameters);
		MainMapControl.Invalidate();
		MainMapControl.ReloadMap();
	}

	/// <summary>
	/// Start the quick start manual
	/// </summary>
	void QuickStartToolStripMenuItemClick(object sender, EventArgs e){
		help qs = new help( "help1.html", "", "Help");
		qs.ShowDialog();
	}

	/// <summary>
	/// About the program
	/// </summary>
	void AboutToolStripMenuItemClick(object sender, EventArgs e){
		about abt = new about();
		abt.ShowDialog();
	}
	#endregion Menu events

	#region mouse events on map
	void MainMapControlKeyPress(object sender, KeyPressEventArgs e){

	}

	void MainMapControl_KeyDown(object sender, KeyEventArgs e){
		localMouse = this.PointToClient(Cursor.Position);
		// The -1 offsets keep keyboard actions at the same point as the mouse-down position, since
		// key handlers read clickPosition.
		clickPosition =	MainMapControl.FromLocalToLatLng(localMouse.X-MainMapControl.Left-1,localMouse.Y-MainMapControl.Top-1);

		// Only no modifier and Control alone are handled; Shift or Alt combinations are ignored.
		switch(e.Modifiers){
			// no modifiers pressed
			case Keys.None:{
				MapKeyPressActions(e.KeyCode);
				break;
			}
			case Keys.Control:{
				MapKeyControlPressActions(e.KeyCode);
				break;
			}
		}
	}

	/// <summary>
	/// When a key is released on the map
	/// </summary>
	void MainMapControl_KeyUp(object sender, KeyEventArgs e){
	}

	/// <summary>
	/// Key pressed on the map that have not control key pressed
	/// </summary>
	void MapKeyPressActions(Keys p_key){
		switch(p_key){

			// delete a favourite
			case Keys.Subtract:
			case Keys.OemMinus:{
				deleteFavourite(false);
				break;
			}

			// magnify the map
			case Keys.Space:{
				magnifyMapTo(clickPosition, 0, true);
				break;
			}

			// on ESCAPE
			case Keys.Escape:{
				// reset the click markers
				clickedRouteMarker = null;
				clickedWaypointMarker = null;
				clickedFavouriteMarker = null;
				clickedTrackpointMarker = null;
				// An empty oldPosition marks that there is no drag in progress to restore.
				oldPosition = PointLatLng.Empty;

				break;
			}

			// Add waypoint
			case Keys.D1:
			case Keys.NumPad1:
			case Keys.Add:{
				addWaypoint(clickPosition);
				break;
			}
				
			// add Routing A
			case Keys.A:{
				WayPoint wp = GetDataFromMarker(true, true, false, false, true);
				// An Empty result means no marker is under the cursor, so the plain map position
				// is used.
				if(wp.Position==PointLatLng.Empty){
					markRouteA.Position = clickPosition;
				}else{
					markRouteA.Position =  wp.Position;
				}
				if( !ovlRouteMarkers.Markers.Contains(markRouteA) ){
					ovlRouteMarkers.Markers.Add(markRouteA);
				}

				markRouteA.IsVisible = true;
				MainMapControl.Refresh();
				if( mapIsMagnified){
					magnifyMapTo(clickPosition, 1000, false);
				}
				break;
			}

			// add Routing B
			case Keys.B:{
				WayPoint wp = GetDataFromMarker(true, true, false, false, true);
				if(wp.Position==PointLatLng.Empty){
					markRouteB.Position = clickPosition;
				}else{
					markRouteB.Position =  wp.Position;
				}
				if( !ovlRouteMarkers.Markers.Contains(markRouteB) ){
					ovlRouteMarkers.Markers.Add(markRouteB);
				}

				markRouteB.IsVisible = true;
				MainMapControl.Refresh();
				if( mapIsMagnified){
					magnifyMapTo(clickPosition, 1000, false);
				}
				break;
			}

			// put map to back
			case Keys.C:{
				SendToBack();
				break;
			}

			// get elevation of position
			case Keys.E:{
				MainMapControl.Focus();
				showWait("Elevation ...", 500);
				showAltitude( clickPosition, localMouse.X-MainMapControl.Left, localMouse.Y-MainMapControl.Top - 10, false);
				break;
			}

			// toggle favourities
			case Keys.F:{
				FavouriteToolStripMenuItemClick(null, null);
				break;
			}

			// show info of a location
			case Keys.I:{
				showAddressInfo( clickPosition.Lat, clickPosition.Lng, localMouse.X-MainMapControl.Left-20,  localMouse.Y-MainMapControl.Top-20);
				break;
			}

			// open a favourites link
			case Keys.L:{
				openFavLink();
				break;
			}

			// create a bookmark of this position
			case Keys.M:{
				createBookmark();
				break;
			}
				
			// show hide places
			case Keys.P:{
				showPoiToolTips = !showPoiToolTips;
				showHideFavouriteToolTips(showPoiToolTips, ovlGooglePlaces);
				break;
			}
				
			case Keys.Q:{
				QrDisplay qrCode = new QrDisplay(clickPosition);
				qrCode.Left 	= localMouse.X-50;
				qrCode.Top 	= localMouse.Y-50;
				qrCode.ShowDialog();
				break;
			}
				
			// redo
			case Keys.R:{
				redoLastTrackEdit();
				break;
			}
				
			case Keys.S:{
				OpenStreetView();
				break;
			}
				
			// show hide reugular favourites
			case Keys.T:{
				showFavToolTips = !showFavToolTips;
				showHideFavouriteToolTips(showFavToolTips, ovlFavourites);
				break;
			}
				
				
			// hide and show favourites
			case Keys.V:{
				// The state counts down 2, 1, 0 and wraps back to 2.
				showFavsTriState--;
				if( showFavsTriState < 0){
					showFavsTriState = 2;
				}
				switch(showFavsTriState){
					case 0:{
						showWait("Hiding all favourites", 2000);
						break;
					}
					case 1:{
						showWait("Showing filtered favourites", 2000);
						break;
					}
					case 2:{
						showWait("Showing all favourites", 2000);
						break;
					}
				}
				// readFavourites receives the new state value 0, 1 or 2.
				db_manage.readFavourites(showFavsTriState, 0, -1);
				break;
			}
				
			// Add a weather indicator
			case Keys.W:{
				showWeather( clickPosition, false);
				break;
			}

			// undo
			case Keys.Z:{
				undoLastTrackEdit();
				break;
			}
		}
	}

	/// <summary>
	/// Key pressed on the map that have control key pressed
	/// </summary>
	void MapKeyControlPressActions(Keys p_key){
		switch(p_key){
			// anchor specified
			case Keys.A:{
				ShowAnchorDialog(MainMapPosition);
				break;
			}
				
			// openstreetmaps stuff
			case Keys.O:{
				// The provider indices 0, 3, 6 and 14 must match the order setMainMapProvider
				// uses.
				setMainMapProvider(0);
				setMapProviderThings(0);
				break;
			}
			// bing maps stuff
			case Keys.B:{
				setMainMapProvider(3);
				setMapProviderThings(3);
				break;
			}

			// Google maps stuff
			case Keys.G:{
				setMainMapProvider(6);
				setMapProviderThings(6);
				break;
			}
			case Keys.H:{
				setMainMapProvider(14);
				setMapProviderThings(14);
				break;
			}
		}
	}

	/// <summary>
	/// Routine that sets variables on the entry of a MouseDown event
	/// </summary>
	void MainMapControlMouseDown(object sender, MouseEventArgs e){
		MainMapControl.Focus();

		// These positions are recorded before the mouseIsDown guard so even a repeated press
		// updates them.
		oldMaplocation = MainMapControl.Position;
		MainMapPosition = MainMapControl.Position;
		clickPositionOriginal = e.Location;
		clickPosition = MainMapControl.FromLocalToLatLng(e.X, e.Y);
		clickPoint = e.Location;
		// A second mouse-down before release only refreshes the positions and skips marker
		// selection.
		if( mouseIsDown){
			return;
		}

		if(ModifierKeys == Keys.Control){
			MainMapControl.CanDragMap = false;
		}
		// In hybrid routing Alt-selection is enabled and dragging is off so clicks build the route
		// instead of panning.
		if(hybridRoutingState>0){
			// switch use of alt key on
			MainMapControl.DisableAltForSelection = false;
			MainMapControl.CanDragMap = false;
		}

		// clear the clicked markers
		clickedRouteMarker 	= null;
		clickedWaypointMarker  = null;
		clickedMapMarker	= null;
		clickedMapMarkerSurface = null;
		clickedMapObjectMarker	= null;
		clickedMapObjectLine	= null;
		clickedMapObjectSurface	= null;
		clickedFavouriteMarker  = null;
		clickedTrackpointMarker = null;
		clickedTrack				= null;
		clickedHrWaypoint 				= null;
		clickedHrRoutepoint 				= null;
		ClickedHRSegmentRoute				= null;
		clickedPoiMarker = null;
		clickedOsmMarker = null;
		clickedOsmRoute = null;
		clickedOsmPolygon = null;
		oldPosition = PointLatLng.Empty;
		mouseIsDown = true;

		// Favourites
		if(mouseIsOverFavouriteMarker()){
			return;
		}
		if( mouseIsOverRouteMarker()){
			return;
		}
		if(mouseIsOverWaypointMarker()){
			return;
		}
		if(mouseIsOverMapMarker()){
			return;
		}
		if(mouseIsOverMapMarkerSurface()){
			return;
		}
		if(mouseIsOverMapObjectMarker()){
			return;
		}
		if(mouseIsOverMapObjectLine()){
			return;
		}
		if(mouseIsOverMapObjectSurface()){
			return;
		}
		if(mouseIsOverHybridRouteWaypoint()){
			return;
		}
		if(mouseIsOverHybridRouteRoutepoint()){
			return;
		}
		if(mouseIsOverAutomaticHRSegment()){
			return;
		}
		if(mouseIsOverPoiMarker()){
			return;
		}
		if(mouseIsOverTrackpointMarker()){
			return;
		}
		if(mouseIsOverTrack()){
			return;
		}
		if(mouseIsOverOsmMarker()){
			return;
		}
		if(mouseIsOverOsmRoute()){
			return;
		}
		if(mouseIsOverOsmPolygon()){
			return;
		}
		if(mouseIsOverOsmresult()){
			return;
		}

		// Dragging is turned back on only when no marker was hit; with Control held it stays off.
		if(ModifierKeys != Keys.Control){
			MainMapControl.CanDragMap = true;
		}
	}
	#endregion mouse events on map

	#region Mouse is over
	/// <summary>
	/// Check if the cursor is over a waypoint
	/// </summary>
	bool mouseIsOverWaypointMarker(){
		foreach (WayPoint wayPoint in ovlWaypoints.Markers){
			if (wayPoint.IsMouseOver) {
				clickedWaypointMarker = wayPoint;
				oldPosition = wayPoint.Position;
				// With a modifier held the marker is remembered but the loop goes on, so a later
				// matching marker replaces it and the method returns false.
				if( ModifierKeys == Keys.None){
					longClickedControlName = "waypoint";
					tmrLongClick.Start();
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Check if the cursor is over a favourite
	/// </summary>
	bool mouseIsOverFavouriteMarker(){
		foreach (Favourite fvrit in ovlFavourites.Markers){
			if (fvrit.IsMouseOver) {
				clickedFavouriteMarker = fvrit;
				oldPosition = fvrit.Position;
				if( ModifierKeys == Keys.None){
					// Without modifiers the favourite selection is cleared again, so a plain press
					// starts only the long-click timer and does not select the marker for
					// dragging.
					clickedFavouriteMarker = null;
					longClickedControlName = "favourite";
					tmrLongClick.Start();
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Check if the cursor is over a point of interest
	/// </summary>
	bool mouseIsOverPoiMarker(){
		foreach (Favourite fvrit in ovlGooglePlaces.Markers){
			if (fvrit.IsMouseOver) {
				clickedPoiMarker = fvrit;
				oldPosition = fvrit.Position;
				if( ModifierKeys == Keys.None){
					clickedPoiMarker = null;
					longClickedControlName = "poi";
					tmrLongClick.Start();
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Check if the cursor is over a OpenStreetMap marker
	/// </summary>
	bool mouseIsOverOsmMarker(){
		// Nodes are searched before ways and relations, so when markers overlap a node wins.
		foreach (ValteLor.OsmMarker fvrit in ovlOsmNodes.Markers){
			if (fvrit.IsMouseOver) {
				clickedOsmMarker = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}
		foreach (ValteLor.OsmMarker fvrit in ovlOsmWays.Markers){
			if (fvrit.IsMouseOver) {
				clickedOsmMarker = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}
		foreach (ValteLor.OsmMarker fvrit in ovlOsmRelations.Markers){
			if (fvrit.IsMouseOver) {
				clickedOsmMarker = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Check if the cursor is over a OpenStreetMap line
	/// </summary>
	bool mouseIsOverOsmRoute(){
		foreach (ValteLor.GeoLine fvrit in ovlOsmWays.Routes){
			if (fvrit.IsMouseOver) {
				clickedOsmRoute = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}

		foreach (ValteLor.GeoLine fvrit in ovlOsmRelations.Routes){
			if (fvrit.IsMouseOver) {
				clickedOsmRoute = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Check if the cursor is over a OpenStreetMap polygon
	/// </summary>
	bool mouseIsOverOsmPolygon(){
		foreach (ValteLor.GeoSurface fvrit in ovlOsmWays.Polygons){
			if (fvrit.IsMouseOver) {
				clickedOsmPolygon = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}

		foreach (ValteLor.GeoSurface fvrit in ovlOsmRelations.Polygons){
			if (fvrit.IsMouseOver) {
				clickedOsmPolygon = fvrit;
				if( ModifierKeys == Keys.None){
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Check if the cursor is over a OpenStreetMap result thing
	/// </summary>
	bool mouseIsOverOsmresult(){
		// This check runs only without modifiers, so a modified click never selects a result line
		// or polygon.
		if( ModifierKeys == Keys.None){
			if( ovlOsmResults.Routes.Count > 0){
				foreach (ValteLor.GeoLine fvrit in ovlOsmResults.Routes){
					if (fvrit.IsMouseOver) {
						clickedOsmGeoline = fvrit;
						return true;
					}
				}
			}
			if( ovlOsmResults.Polygons.Count > 0){
				foreach (ValteLor.GeoSurface fvrit in ovlOsmResults.Polygons){
					if (fvrit.IsMouseOver) {
						clickedOsmGeoSurface = fvrit;
						return true;
					}
				}
			}
			return false;
		}
		return false;
	}
	#endregion Mouse is over	

}
}
