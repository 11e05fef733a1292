/*
 * Runs a window of four map panes (left and right, top and bottom) that follow the program's main
 * map, each pane with its own tile provider, zoom control and its own copies of the cursor, route
 * and waypoint markers. The constructor loads the layout and settings from an ini file, assigns
 * providers, attaches three overlays to every pane and centres all panes on the position handed
 * in; saveSettings writes the same keys back when the form closes. Outside code drives the panes
 * through the public sync, clear and position methods, and the static flags zoomLinked, posLinked
 * and cursorLinked decide which of those pushes take effect. Each map and its zoom pane keep each
 * other current through paired change handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

namespace velmelix
{
	public partial class CrossMainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by readSettings from the ini file; saveSettings does not write this field but
		/// derives the saved flag from the live WindowState.
		/// </summary>
		public static bool startMaximized = false;

		public double						currZoom;
		private PointLatLng 				_mapPositions;

		/// <summary>
		/// Plain pass-through to _mapPositions; the constructor uses it as the starting point of
		/// the four cross markers.
		/// </summary>
		public PointLatLng mapPositions
		{
			get
			{
				return _mapPositions;
			}
			set
			{
				_mapPositions = value;
			}
		}
		public string 						inif = MainForm.crossMapsIniFile;
		public string						currentPane = "LT";
		public static GMapProvider 	workingMapProvider	= null;
		/// <summary>
		/// These settings are static, so they outlive a single form instance and are shared by
		/// every instance; readSettings overwrites them, and because one failed conversion aborts
		/// the rest of its reads, keys after that point keep whatever value the field held before.
		/// </summary>
		public static string		providerNameLT 		= "";
		public static string		providerNameRT 		= "";
		public static string		providerNameLB 		= "";
		public static string		providerNameRB 		= "";
		/// <summary>
		/// Matched against jmMapProvider.Index by getMapProvider, not used as positions in the
		/// provider list.
		/// </summary>
		public static int			providerIndexLT 	= 0;
		public static int			providerIndexRT 	= 0;
		public static int			providerIndexLB 	= 0;
		public static int			providerIndexRB 	= 0;
		public static bool			zoomLinked 			= true;
		public static bool 			posLinked 			= true;
		public static bool 			cursorLinked 		= false;
		/// <summary>
		/// Loaded by readSettings and pushed into the panes; saveSettings writes each control's
		/// live Zoom instead of these fields.
		/// </summary>
		public static double		zoomLT 				= 15;
		public static double		zoomRT 				= 15;
		public static double		zoomLB 				= 15;
		public static double		zoomRB 				= 15;
		/// <summary>
		/// One of "1", "2v", "2h" or "4", set by the tile handlers and dispatched on by
		/// readSettings.
		/// </summary>
		public static string		panes 				= "4";
		/// <summary>
		/// Copied into the split containers by readSettings; saveSettings stores the live
		/// SplitterDistance values rather than these fields.
		/// </summary>
		public static int			splitterMain 		= 350;
		public static int			splitterLeft 		= 300;
		public static int			splitterRight 		= 250;

		/// <summary>
		/// Each pane gets its own three overlays: one holding the cross cursor, one for route
		/// markers and one for routes, so every collection below is touched four times, once per
		/// pane.
		/// </summary>
		public GMapOverlay ovlMapLT 			= new GMapOverlay();
		public GMapOverlay ovlMapRT 			= new GMapOverlay();
		public GMapOverlay ovlMapLB 			= new GMapOverlay();
		public GMapOverlay ovlMapRB 			= new GMapOverlay();
		public GMapOverlay ovlRouteMarkersLT 	= new GMapOverlay();
		public GMapOverlay ovlRouteMarkersRT	= new GMapOverlay();
		public GMapOverlay ovlRouteMarkersLB 	= new GMapOverlay();
		public GMapOverlay ovlRouteMarkersRB 	= new GMapOverlay();
		public GMapOverlay ovlRoutesLT		 	= new GMapOverlay();
		public GMapOverlay ovlRoutesRT		 	= new GMapOverlay();
		public GMapOverlay ovlRoutesLB		 	= new GMapOverlay();
		public GMapOverlay ovlRoutesRB		 	= new GMapOverlay();
		/// <summary>
		/// One cross marker per pane, created in the constructor and moved by syncCursors.
		/// </summary>
		public GMapMarker cursorLT;
		public GMapMarker cursorRT;
		public GMapMarker cursorLB;
		public GMapMarker cursorRB;
		public System.Drawing.Image imgLinked;
		public System.Drawing.Image imgUnlinked;
		
		/// <summary>
		/// Static and replaced by the constructor argument; getMapProvider and the provider dialog
		/// both read from it.
		/// </summary>
		public static List<jmMapProvider>jmMapProviderListCrossmapzz	= new List<jmMapProvider>();
		/// <summary>
		/// Read only by PxbZoomLinkedClick and never assigned in this class, so it stays 0 until
		/// outside code sets it.
		/// </summary>
		public double mainMapZoom;
		
		
		
		public CrossMainForm(PointLatLng p_currentPos, double p_currentZoom, RectLatLng p_selection, List<jmMapProvider> p_providers, bool p_showTips)
		{
			// Must run first, since every following step touches controls created by the designer.
			InitializeComponent();
			
			jmMapProviderListCrossmapzz = p_providers;
			mapPositions = p_currentPos;
			currZoom = p_currentZoom;
			// Moves the label from the split panel into the top-left map control so it is drawn on
			// top of the map.
			lblPos.Parent = gMapControlLT;
			// readSettings must come before setMapProviders, because it loads the provider indexes
			// that setMapProviders resolves.
			readSettings();
			setMapProviders();
			// The overlays are added in the same order on every pane: cursor overlay, route
			// markers, then routes.
			gMapControlLT.Overlays.Add(ovlMapLT);
			gMapControlRT.Overlays.Add(ovlMapRT);
			gMapControlLB.Overlays.Add(ovlMapLB);
			gMapControlRB.Overlays.Add(ovlMapRB);
			gMapControlLT.Overlays.Add(ovlRouteMarkersLT);
			gMapControlRT.Overlays.Add(ovlRouteMarkersRT);
			gMapControlLB.Overlays.Add(ovlRouteMarkersLB);
			gMapControlRB.Overlays.Add(ovlRouteMarkersRB);

			gMapControlLT.Overlays.Add(ovlRoutesLT);
			gMapControlRT.Overlays.Add(ovlRoutesRT);
			gMapControlLB.Overlays.Add(ovlRoutesLB);
			gMapControlRB.Overlays.Add(ovlRoutesRB);

			// Four separate marker objects, one per overlay, all starting at the position passed
			// in.
			cursorLT = new GMap.NET.WindowsForms.Markers.GMarkerCross(mapPositions);
			cursorRT = new GMap.NET.WindowsForms.Markers.GMarkerCross(mapPositions);
			cursorLB = new GMap.NET.WindowsForms.Markers.GMarkerCross(mapPositions);
			cursorRB = new GMap.NET.WindowsForms.Markers.GMarkerCross(mapPositions);
			ovlMapLT.Markers.Add(cursorLT);
			ovlMapRT.Markers.Add(cursorRT);
			ovlMapLB.Markers.Add(cursorLB);
			ovlMapRB.Markers.Add(cursorRB);

			// Overrides the lat/lon that readSettings just applied from the ini file.
			gMapControlLT.Position = p_currentPos;
			gMapControlRT.Position = p_currentPos;
			gMapControlLB.Position = p_currentPos;
			gMapControlRB.Position = p_currentPos;
			// zoomLinked here is the value readSettings loaded a moment ago, not the designer
			// default.
			if (zoomLinked) 
			{
				gMapControlRT.Zoom = p_currentZoom;
				gMapControlLB.Zoom = p_currentZoom;
				gMapControlRB.Zoom = p_currentZoom;
			}
			
			gMapControlLT.SelectedArea = p_selection;
			gMapControlRT.SelectedArea = p_selection;
			gMapControlLB.SelectedArea = p_selection;
			gMapControlRB.SelectedArea = p_selection;
			
			// With p_showTips false, none of the tooltips registered in the designer are shown.
			toolTip1.Active = p_showTips;
			
			// The designer gives the zoom panes 14 and the maps 16, and readSettings changed the
			// maps again, so the panes are realigned with the real map zooms.
			zoomPaneLt.ZoomValue = gMapControlLT.Zoom;
			zoomPaneRt.ZoomValue = gMapControlRT.Zoom;
			zoomPaneLb.ZoomValue = gMapControlLB.Zoom;
			zoomPaneRb.ZoomValue = gMapControlRB.Zoom;
		}

		public void CrossMainFormLoad(object sender, EventArgs e)
		{
			// Both this mode and GMapProvider.TimeoutMs below are global GMap.NET settings, so
			// they apply to every map control in the process, not only to these four.
			GMap.NET.GMaps.Instance.Mode = AccessMode.ServerAndCache;
			gMapControlLT.DisableAltForSelection = true;
			gMapControlRT.DisableAltForSelection = true;
			gMapControlLB.DisableAltForSelection = true;
			gMapControlRB.DisableAltForSelection = true;
			GMapProvider.TimeoutMs = 10000;

			gMapControlLT.DragButton = MouseButtons.Left;
			gMapControlRT.DragButton = MouseButtons.Left;
			gMapControlLB.DragButton = MouseButtons.Left;
			gMapControlRB.DragButton = MouseButtons.Left;
			// Replaces the tinted fill set in the designer, so a selected area no longer covers
			// the map underneath.
			gMapControlLT.SelectedAreaFillColor = Color.Transparent;
			gMapControlRT.SelectedAreaFillColor = Color.Transparent;
			gMapControlLB.SelectedAreaFillColor = Color.Transparent;
			gMapControlRB.SelectedAreaFillColor = Color.Transparent;
			
			// MainForm.ShowScaleRuler is checked once, when the form loads; the -= branch leaves
			// the panes without the ruler.
			if (MainForm.ShowScaleRuler)
			{
				gMapControlLT.Paint += MapScaleRuler_Paint;
				gMapControlRT.Paint += MapScaleRuler_Paint;
				gMapControlLB.Paint += MapScaleRuler_Paint;
				gMapControlRB.Paint += MapScaleRuler_Paint;
			}
			else
			{
				gMapControlLT.Paint -= MapScaleRuler_Paint;
				gMapControlRT.Paint -= MapScaleRuler_Paint;
				gMapControlLB.Paint -= MapScaleRuler_Paint;
				gMapControlRB.Paint -= MapScaleRuler_Paint;
			}
			
			DefineMapCenterMarker();
		}

		public void DefineMapCenterMarker()
		{
			// make everything paintable (so don't use the default GMapControl marker, because it's not paintable)

			gMapControlLT.MapCenterMarkerStyle = MainForm.MapCenterMarkerStyle;
			gMapControlRT.MapCenterMarkerStyle = MainForm.MapCenterMarkerStyle;
			gMapControlLB.MapCenterMarkerStyle = MainForm.MapCenterMarkerStyle;
			gMapControlRB.MapCenterMarkerStyle = MainForm.MapCenterMarkerStyle;
			gMapControlLT.MapCenterMarkerSize  = MainForm.MapCenterMarkerSize;
			gMapControlRT.MapCenterMarkerSize  = MainForm.MapCenterMarkerSize;
			gMapControlLB.MapCenterMarkerSize  = MainForm.MapCenterMarkerSize;
			gMapControlRB.MapCenterMarkerSize  = MainForm.MapCenterMarkerSize;
			gMapControlLT.MapCenterMarkerColor = MainForm.MapCenterMarkerColor;
			gMapControlRT.MapCenterMarkerColor = MainForm.MapCenterMarkerColor;
			gMapControlLB.MapCenterMarkerColor = MainForm.MapCenterMarkerColor;
			gMapControlRB.MapCenterMarkerColor = MainForm.MapCenterMarkerColor;
			gMapControlLT.MapCenterMarkerLineWidth = MainForm.MapCenterMarkerLineWidth;
			gMapControlRT.MapCenterMarkerLineWidth = MainForm.MapCenterMarkerLineWidth;
			gMapControlLB.MapCenterMarkerLineWidth = MainForm.MapCenterMarkerLineWidth;
			gMapControlRB.MapCenterMarkerLineWidth = MainForm.MapCenterMarkerLineWidth;

			// Repaints each pane so the new center marker settings show immediately.
			gMapControlLT.Invalidate();
			gMapControlRT.Invalidate();
			gMapControlLB.Invalidate();
			gMapControlRB.Invalidate();
		}

		public void readSettings()
		{
			// Opened outside the try, so a failure to construct the reader is not caught here.
			fenteno.inifile config		= new fenteno.inifile(MainForm.crossMapsIniFile);
			// The empty catch swallows any bad value: the first failing conversion skips every
			// later key, leaving those controls and statics unchanged.
			try
			{
				string tmpl		= config.ReadValue("window", "windowLeft", "800");
				this.Left				= System.Convert.ToInt32(tmpl);
				string tmpt		= config.ReadValue("window", "windowTop", "5");
				this.Top				= System.Convert.ToInt32(tmpt);
				string tmpw		= config.ReadValue("window", "windowWidth", "600");
				this.Width				= System.Convert.ToInt32(tmpw);
				string tmph		= config.ReadValue("window", "windowHeight", "800");
				this.Height				= System.Convert.ToInt32(tmph);

				string lat		= config.ReadValue("map", "lat", "46.2");
				
				string lon		= config.ReadValue("map", "lon", "6.15");
				// Parsing uses the current culture, and saveSettings writes with ToString in the
				// current culture too, so the values round-trip only while the culture stays the
				// same.
				PointLatLng p	= new PointLatLng(System.Convert.ToDouble(lat), System.Convert.ToDouble(lon));
				gMapControlLT.Position = p;
				gMapControlRT.Position = p;
				gMapControlLB.Position = p;
				gMapControlRB.Position = p;
				// Rounded to 6 decimals, e.g. a latitude of 46.2123456789 shows as 46.212346.
				lblPos.Text = "Lat: " + Math.Round(gMapControlLT.Position.Lat, 6).ToString()
					+ "  Lon: " + Math.Round(gMapControlLT.Position.Lng, 6).ToString();
				
				zoomLinked				= Convert.ToBoolean(config.ReadValue("map", "zoomLinked", "True"));
				chkZoomLinked.Checked	= zoomLinked;

				posLinked				= Convert.ToBoolean(config.ReadValue("map", "posLinked", "True"));
				cursorLinked			= Convert.ToBoolean(config.ReadValue("map", "cursorLinked", "False"));
				// If both flags are true in the file, the cursorLinked block runs second and wins
				// in the switches, while both statics stay true.
				if (posLinked)
				{
					chkFollowsCursor.Checked	= false;
					chkFollowPosition.Checked	= true;
				}

				if (cursorLinked)
				{
					chkFollowPosition.Checked	= false;
					chkFollowsCursor.Checked	= true;
				}
				
				zoomLT					= Convert.ToDouble(config.ReadValue("map", "zoomLT", "15"));
				zoomRT					= Convert.ToDouble(config.ReadValue("map", "zoomRT", "15"));
				zoomLB					= Convert.ToDouble(config.ReadValue("map", "zoomLB", "15"));
				zoomRB					= Convert.ToDouble(config.ReadValue("map", "zoomRB", "15"));
				gMapControlLT.Zoom		= zoomLT;
				gMapControlRT.Zoom		= zoomRT;
				gMapControlLB.Zoom		= zoomLB;
				gMapControlRB.Zoom		= zoomRB;
				
				// Only indexes are loaded here; the constructor resolves them to providers through
				// setMapProviders afterwards.
				providerIndexLT			= Convert.ToInt32(config.ReadValue("map", "mapProviderLT", "0"));
				providerIndexRT			= Convert.ToInt32(config.ReadValue("map", "mapProviderRT", "0"));
				providerIndexLB			= Convert.ToInt32(config.ReadValue("map", "mapProviderLB", "0"));
				providerIndexRB			= Convert.ToInt32(config.ReadValue("map", "mapProviderRB", "0"));
				
				startMaximized			= Convert.ToBoolean(config.ReadValue("window", "startMaximized", "False"));
				// The else branch restores Normal, so a form that was maximized before reading
				// comes back to normal size.
				if (startMaximized) 	{ this.WindowState = FormWindowState.Maximized; }
				else 					{ this.WindowState = FormWindowState.Normal; }
				
				string tmp	= config.ReadValue("window", "panes", "4");
				panes		= tmp;
				string tmp1 = config.ReadValue("window", "splitterMain", "350");
				splitterMain	= Convert.ToInt32(tmp1);
				string tmp2 = config.ReadValue("window", "splitterLeft", "300");
				splitterLeft	= Convert.ToInt32(tmp2);
				string tmp3 = config.ReadValue("window", "splitterRight", "250");
				splitterRight	= Convert.ToInt32(tmp3);
				// Splitter distances are applied before the pane layout is chosen, so a collapsed
				// panel keeps its stored distance for when it is shown again.
				splitContainerMain.SplitterDistance 		= splitterMain;
				splitContainerLeft.SplitterDistance 		= splitterLeft;
				splitContainerRight.SplitterDistance 		= splitterRight;
				// The tile handlers ignore sender and args, so null is passed for both.
				switch(panes)
				{
					case "1":
						BtnTile1Click(null,null);
						break;
					case "2v":
						BtnTile2vsplitClick(null,null);
						break;
					case "2h":
						BtnTile2hsplitClick(null,null);
						break;
					case "4":
						BtnTile4Click(null,null);
						break;
						
					// An unknown value collapses nothing and leaves panes holding that string,
					// which saveSettings then writes back unchanged.
					default: break;
				}
				this.TopMost	= Convert.ToBoolean(config.ReadValue("window", "onTop", "False"));
				// Brings the switch in line with the TopMost value read just above.
				chkOnTop.Checked = TopMost;
				
			}
			catch{}
			config.Close();
		}

		public void saveSettings()
		{
			try
			{
				fenteno.inifile config		= new fenteno.inifile(MainForm.crossMapsIniFile);
				
				// Geometry is saved only in the Normal state; when maximized just the flag is
				// written, so the last normal bounds stay in the file.
				if(WindowState == FormWindowState.Normal)
				{
					config.WriteValue("window", "startMaximized", "False");
					config.WriteValue("window", "windowLeft", this.Left.ToString());
					config.WriteValue("window", "windowTop", this.Top.ToString());
					config.WriteValue("window", "windowWidth", this.Width.ToString());
					config.WriteValue("window", "windowHeight", this.Height.ToString());
				}
				else 	{ config.WriteValue("window", "startMaximized", "True"); }

				if (TopMost) config.WriteValue("window", "onTop", "True");
				else	     config.WriteValue("window", "onTop", "False");
				
				// The shared map position saved is always the top-left pane's center.
				config.WriteValue("map", "lat", gMapControlLT.Position.Lat.ToString());
				config.WriteValue("map", "lon", gMapControlLT.Position.Lng.ToString());
				config.WriteValue("map", "mapProviderLT", providerIndexLT.ToString());
				config.WriteValue("map", "mapProviderRT", providerIndexRT.ToString());
				config.WriteValue("map", "mapProviderLB", providerIndexLB.ToString());
				config.WriteValue("map", "mapProviderRB", providerIndexRB.ToString());
				config.WriteValue("map", "zoomLinked", zoomLinked.ToString());
				config.WriteValue("map", "posLinked", posLinked.ToString());
				config.WriteValue("map", "cursorLinked", cursorLinked.ToString());
				config.WriteValue("map", "zoomLT", gMapControlLT.Zoom.ToString());
				config.WriteValue("map", "zoomRT", gMapControlRT.Zoom.ToString());
				config.WriteValue("map", "zoomLB", gMapControlLB.Zoom.ToString());
				config.WriteValue("map", "zoomRB", gMapControlRB.Zoom.ToString());
				config.WriteValue("window", "panes", panes);
				config.WriteValue("window", "splitterMain", splitContainerMain.SplitterDistance.ToString());
				config.WriteValue("window", "splitterLeft", splitContainerLeft.SplitterDistance.ToString());
				config.WriteValue("window", "splitterRight", splitContainerRight.SplitterDistance.ToString());

				// Flush comes before Close so the written keys reach the file.
				config.Flush();
				config.Close();
			}
			catch(Exception ex)
			{
				// A write failure is reported to the user; the form still closes, because the
				// caller ignores the result.
				MessageBox.Show("Error writing settings: " + ex.Message);
			}
		}

		/// <summary>
		/// Linear search by Index with the first list entry as fallback, e.g. a saved index 7 with
		/// no matching entry yields the provider at position 0; an empty list makes that fallback
		/// throw.
		/// </summary>
		private GMapProvider getMapProvider(int providerIndex)
		{
			GMapProvider p	= null;
			foreach(jmMapProvider j in jmMapProviderListCrossmapzz)
			{
				if (j.Index == providerIndex)
				{
					p	= j.MapProvider;
					break;
				}
			}
			if (p != null)
				return p;
			else
				return jmMapProviderListCrossmapzz[0].MapProvider;
		
		}

		/// <summary>
		/// TopMost is cleared while the modal dialog is open and then restored from the switch; the
		/// returned index is -1 when the callers should keep the old provider.
		/// </summary>
		private int selectSlaveMapProvider(int xp, int yp, int p_exProvider)
		{
			selectMapProvider frm = new selectMapProvider(jmMapProviderListCrossmapzz, p_exProvider);
			
			frm.Location = new Point(xp, yp);
			this.TopMost	= false;
			frm.ShowDialog();
			this.TopMost	= chkOnTop.Checked;
			return frm.returnIndex;
		}

		/// <summary>
		/// Keeps the zoom pane in line when the map zoom changes by wheel or code; the zoomPane
		/// handlers further down carry changes the other way.
		/// </summary>
		private void GMapControlLTOnMapZoomChanged()
		{
			zoomPaneLt.ZoomValue = gMapControlLT.Zoom;
		}

		private void GMapControlRTOnMapZoomChanged()
		{
			zoomPaneRt.ZoomValue = gMapControlRT.Zoom;
		}

		private void GMapControlLBOnMapZoomChanged()
		{
			zoomPaneLb.ZoomValue = gMapControlLB.Zoom;
		}

		private void GMapControlRBOnMapZoomChanged()
		{
			zoomPaneRb.ZoomValue = gMapControlRB.Zoom;
		}

		/// <summary>
		/// The map position applies when posLinked is set or the call forces it; if cursorLinked is
		/// also set, the cursor position is applied afterwards and overrides it.
		/// </summary>
		public void syncMapPositions(PointLatLng p_mapPosition, PointLatLng p_cursorPosition, bool p_forceExecute)
		{
			if (posLinked || p_forceExecute)	// bypass posLinked when p_forceExecute is 'true'.
			{
				gMapControlLT.Position = p_mapPosition;
				gMapControlRT.Position = p_mapPosition;
				gMapControlLB.Position = p_mapPosition;
				gMapControlRB.Position = p_mapPosition;
				lblPos.Text = "Lat: " + Math.Round(gMapControlLT.Position.Lat, 6).ToString() + "  Lon: " + Math.Round(gMapControlLT.Position.Lng, 6).ToString();
			}
			if (cursorLinked)
			{
				gMapControlLT.Position = p_cursorPosition;
				gMapControlRT.Position = p_cursorPosition;
				gMapControlLB.Position = p_cursorPosition;
				gMapControlRB.Position = p_cursorPosition;
				lblPos.Text = "Lat: " + Math.Round(gMapControlLT.Position.Lat, 6).ToString() + "  Lon: " + Math.Round(gMapControlLT.Position.Lng, 6).ToString();
			}
		}
		
		/// <summary>
		/// With posLinked only the four cross markers move and the maps stay put; with cursorLinked
		/// the maps recenter on the cursor while the cross markers stay where they are.
		/// </summary>
		public void syncCursors(PointLatLng p_cursorPos)
		{
			if (posLinked)
			{
				cursorLT.Position = p_cursorPos;
				cursorRT.Position = p_cursorPos;
				cursorLB.Position = p_cursorPos;
				cursorRB.Position = p_cursorPos;
			}
			if (cursorLinked)
			{
				gMapControlLT.Position = p_cursorPos;
				gMapControlRT.Position = p_cursorPos;
				gMapControlLB.Position = p_cursorPos;
				gMapControlRB.Position = p_cursorPos;
				lblPos.Text = "Lat: " + Math.Round(gMapControlLT.Position.Lat, 6).ToString() + "  Lon: " + Math.Round(gMapControlLT.Position.Lng, 6).ToString();
			}
		}
		
		/// <summary>
		/// Providers come from this form's list with its fallback, while the button captions come
		/// from MainForm.getMapProvidername for the same index.
		/// </summary>
		public void setMapProviders()
		{
			gMapControlLT.MapProvider	= getMapProvider(providerIndexLT);
			gMapControlRT.MapProvider	= getMapProvider(providerIndexRT);
			gMapControlLB.MapProvider	= getMapProvider(providerIndexLB);
			gMapControlRB.MapProvider	= getMapProvider(providerIndexRB);

			// Reparenting into the map control draws the provider button over the map instead of
			// beside it.
			btnMapProviderNameLT.Parent	= gMapControlLT;
			btnMapProviderNameLT.Text = MainForm.getMapProvidername(providerIndexLT);

			btnMapProviderNameRT.Parent = gMapControlRT;
			btnMapProviderNameRT.Text = MainForm.getMapProvidername(providerIndexRT);

			btnMapProviderNameLB.Parent = gMapControlLB;
			btnMapProviderNameLB.Text = MainForm.getMapProvidername(providerIndexLB);

			btnMapProviderNameRB.Parent = gMapControlRB;
			btnMapProviderNameRB.Text = MainForm.getMapProvidername(providerIndexRB);
		}
		
		/// <summary>
		/// Settings are saved on every close, whether from the Close button or the window frame.
		/// </summary>
		void CrossMainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			this.saveSettings();
		}

		/// <summary>
		/// A pane's parent panel is hidden when its split panel is collapsed, so only panes visible
		/// in the current layout reload their tiles.
		/// </summary>
		private void PxbRefreshClick(object sender, EventArgs e)
		{
			if (gMapControlLT.Parent.Visible)gMapControlLT.ReloadMap();
			if (gMapControlRT.Parent.Visible)gMapControlRT.ReloadMap();
			if (gMapControlLB.Parent.Visible)gMapControlLB.ReloadMap();
			if (gMapControlRB.Parent.Visible)gMapControlRB.ReloadMap();
		}

		/// <summary>
		/// Does nothing unless zoomLinked is set; all four panes then take the same zoom.
		/// </summary>
		public void syncSlaveZooms(double pNewZoom)
		{
			// check whether zooms are linked or not
			if (zoomLinked)
			{
				gMapControlLT.Zoom = pNewZoom;
				gMapControlRT.Zoom = pNewZoom;
				gMapControlLB.Zoom = pNewZoom;
				gMapControlRB.Zoom = pNewZoom;
			}
		}
		
		/// <summary>
		/// The same rectangle is shown on all four panes, including hidden ones.
		/// </summary>
		public void syncSelections(RectLatLng p_newSelection)
		{
			gMapControlLT.SelectedArea	= p_newSelection;
			gMapControlRT.SelectedArea	= p_newSelection;
			gMapControlLB.SelectedArea	= p_newSelection;
			gMapControlRB.SelectedArea	= p_newSelection;
		}
		
		public void clearSelection()
		{
			gMapControlLT.SelectedArea	= RectLatLng.Empty;
			gMapControlRT.SelectedArea	= RectLatLng.Empty;
			gMapControlLB.SelectedArea	= RectLatLng.Empty;
			gMapControlRB.SelectedArea	= RectLatLng.Empty;
		}

		/// <summary>
		/// Removes this exact route object from each pane's route overlay; Invalidate(true) also
		/// repaints the controls placed on the maps.
		/// </summary>
		public void removeRoute(ValteLor.GeoRoute routeName)
		{
			if (routeName != null)
			{
				ovlRoutesRT.Routes.Remove(routeName);
				ovlRoutesLB.Routes.Remove(routeName);
				ovlRoutesRB.Routes.Remove(routeName);
				ovlRoutesLT.Routes.Remove(routeName);
				
				gMapControlLT.Invalidate(true);
				gMapControlRT.Invalidate(true);
				gMapControlLB.Invalidate(true);
				gMapControlRB.Invalidate(true);
			}
		}

		/// <summary>
		/// Rebuilds the route marker overlays from scratch: WayPoint markers are cloned once per
		/// pane, and any other marker type is added as the same instance to all four overlays.
		/// </summary>
		public void updateMarkerPositions(List<GMapMarker> p_markers)
		{
			ovlRouteMarkersLT.Markers.Clear();
			ovlRouteMarkersRT.Markers.Clear();
			ovlRouteMarkersLB.Markers.Clear();
			ovlRouteMarkersRB.Markers.Clear();
			foreach(GMapMarker marker in p_markers)
			{
				WayPoint w = marker as WayPoint;
				ovlRouteMarkersLT.Markers.Add(w != null ? (GMapMarker)w.WaypointClone() : marker);
				ovlRouteMarkersRT.Markers.Add(w != null ? (GMapMarker)w.WaypointClone() : marker);
				ovlRouteMarkersLB.Markers.Add(w != null ? (GMapMarker)w.WaypointClone() : marker);
				ovlRouteMarkersRB.Markers.Add(w != null ? (GMapMarker)w.WaypointClone() : marker);
			}
		}
		
		
		
		/// <summary>
		/// These position handlers are wired in the designer but do nothing, so panning one pane
		/// never moves the others.
		/// </summary>
		void GMapControlLTOnPositionChanged(PointLatLng point)	// LT = left top map
		{
		}
		
		void GMapControlRTOnPositionChanged(PointLatLng point)	// RT = right top map
		{
		}
		
		void GMapControlLBOnPositionChanged(PointLatLng point)	// LB = left bottom map
		{
		}
		
		void GMapControlRBOnPositionChanged(PointLatLng point)	// RB = right bottom map
		{
		}
		
		
		/// <summary>
		/// Shows all four panes by uncollapsing every second panel; the yellow button marks the
		/// active layout and panes records it for saveSettings.
		/// </summary>
		void BtnTile4Click(object sender, EventArgs e)
		{
			splitContainerLeft.Panel2Collapsed 		= false;
			splitContainerRight.Panel2Collapsed 	= false;
			splitContainerMain.Panel2Collapsed 		= false;
			panes	= "4";
			btnTile1.BackColor					= Color.Gainsboro;
			btnTile2vsplit.BackColor			= Color.Gainsboro;
			btnTile2hsplit.BackColor			= Color.Gainsboro;
			btnTile4.BackColor					= Color.Yellow;
			
		}
		
		/// <summary>
		/// Both bottom panels collapse and the right column stays visible, leaving top-left and
		/// top-right.
		/// </summary>
		void BtnTile2vsplitClick(object sender, EventArgs e)
		{
			splitContainerLeft.Panel2Collapsed 	= true;
			splitContainerRight.Panel2Collapsed = true;
			splitContainerMain.Panel2Collapsed 	= false;
			panes	= "2v";
			btnTile1.BackColor					= Color.Gainsboro;
			btnTile2vsplit.BackColor			= Color.Yellow;
			btnTile2hsplit.BackColor			= Color.Gainsboro;
			btnTile4.BackColor					= Color.Gainsboro;
			
		}
		
		/// <summary>
		/// The whole right column collapses while the left bottom stays, leaving top-left and
		/// bottom-left.
		/// </summary>
		void BtnTile2hsplitClick(object sender, EventArgs e)
		{
			splitContainerLeft.Panel2Collapsed = false;
			splitContainerRight.Panel2Collapsed = true;
			splitContainerMain.Panel2Collapsed = true;
			panes	= "2h";
			btnTile1.BackColor					= Color.Gainsboro;
			btnTile2vsplit.BackColor			= Color.Gainsboro;
			btnTile2hsplit.BackColor			= Color.Yellow;
			btnTile4.BackColor					= Color.Gainsboro;
		}
		
		/// <summary>
		/// Every second panel collapses, leaving only top-left.
		/// </summary>
		void BtnTile1Click(object sender, EventArgs e)
		{
			splitContainerLeft.Panel2Collapsed = true;
			splitContainerRight.Panel2Collapsed = true;
			splitContainerMain.Panel2Collapsed = true;
			panes	= "1";
			btnTile1.BackColor					= Color.Yellow;
			btnTile2vsplit.BackColor			= Color.Gainsboro;
			btnTile2hsplit.BackColor			= Color.Gainsboro;
			btnTile4.BackColor					= Color.Gainsboro;
		}

		/// <summary>
		/// Adds p_diff and clamps to 5..21, the same range as the maps' MinZoom/MaxZoom; e.g. 20 +
		/// 2 gives 22, clamped to 21.
		/// </summary>
		private double newZoom(double p_oldZoom, double p_diff)
		{
			p_oldZoom += p_diff;
			if (p_oldZoom > 21.0) 	{p_oldZoom = 21.0;}
			if (p_oldZoom < 5.0) 	{p_oldZoom = 5.0;}
			return p_oldZoom;
		}

		/// <summary>
		/// Selection, mouse-up and double-click events are wired in the designer but ignored by
		/// these empty handlers.
		/// </summary>
		private void GMapControlLTOnSelectionChange(RectLatLng Selection, bool ZoomToFit)
		{
		}

		private void GMapControlRTOnSelectionChange(RectLatLng Selection, bool ZoomToFit)
		{
		}
		
		private void GMapControlLBOnSelectionChange(RectLatLng Selection, bool ZoomToFit)
		{
		}
		
		private void GMapControlRBOnSelectionChange(RectLatLng Selection, bool ZoomToFit)
		{
		}
		
		public void GMapControlLTMouseUp(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlRTMouseUp(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlLBMouseUp(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlRBMouseUp(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlLTMouseDoubleClick(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlRTMouseDoubleClick(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlLBMouseDoubleClick(object sender, MouseEventArgs e)
		{
		}
		
		void GMapControlRBMouseDoubleClick(object sender, MouseEventArgs e)
		{
		}
		
		/// <summary>
		/// Each provider button follows the same steps: place the dialog near the pane, remember
		/// the view, ask for an index, and on -1 keep everything as it was.
		/// </summary>
		void LblMapProviderNameLTClick(object sender, EventArgs e)
		{
			// The top-left dialog opens 6 px right and 40 px below the form's top-left corner.
			int xp = this.Location.X + 6 ;
			int yp = this.Location.Y + 40;

			// remember current values
			PointLatLng	l_pos	 = gMapControlLT.Position;
			// Captured before the swap and reapplied after it, so the pane keeps showing the same
			// place and zoom with the new provider.
			double 		l_zoom   = gMapControlLT.Zoom;
			int			l_exProv = providerIndexLT;
			
			// select new provider
			providerIndexLT		 = selectSlaveMapProvider(xp, yp, l_exProv);
			// -1 means the dialog gave no choice; the previous index is put back and the map is
			// left untouched.
			if (providerIndexLT == -1)
			{
				// set old provider back again
				providerIndexLT = l_exProv;
				return;
			}
			// Resolved through MainForm.getMapProvider here, not through this form's
			// getMapProvider.
			gMapControlLT.MapProvider	= MainForm.getMapProvider(providerIndexLT);
			gMapControlLT.Position 		= l_pos;
			gMapControlLT.Zoom 			= l_zoom;
			btnMapProviderNameLT.Text 	= MainForm.getMapProvidername(providerIndexLT);
		}
		
		/// <summary>
		/// Shifted right by the main splitter, e.g. a form at X 100 with the splitter at 350 places
		/// the dialog at X 456.
		/// </summary>
		void LblMapProviderNameRTClick(object sender, EventArgs e)
		{
			int xp = this.Location.X + splitContainerMain.SplitterDistance + 6;
			int yp = this.Location.Y + 40;
			
			// remember current values
			PointLatLng	l_pos	 = gMapControlRT.Position;
			double 		l_zoom   = gMapControlRT.Zoom;
			int			l_exProv = providerIndexRT;
			
			// select new provider
			providerIndexRT		 = selectSlaveMapProvider(xp, yp, l_exProv);
			if (providerIndexRT == -1)
			{
				// set old provider back again
				providerIndexRT = l_exProv;
				return;
			}
			gMapControlRT.MapProvider	= MainForm.getMapProvider(providerIndexRT);
			gMapControlRT.Position 		= l_pos;
			gMapControlRT.Zoom 			= l_zoom;
			btnMapProviderNameRT.Text 	= MainForm.getMapProvidername(providerIndexRT);
		}
		/// <summary>
		/// Shifted down by the left splitter so the dialog opens beside the bottom-left pane.
		/// </summary>
		void LblMapProviderNameLBClick(object sender, EventArgs e)
		{
			int xp = this.Location.X + 6;
			int yp = this.Location.Y + splitContainerLeft.SplitterDistance + 40;
			
			// remember current values
			PointLatLng	l_pos	 = gMapControlLB.Position;
			double 		l_zoom   = gMapControlLB.Zoom;
			int			l_exProv = providerIndexLB;
			
			// select new provider
			providerIndexLB		 = selectSlaveMapProvider(xp, yp, l_exProv);
			if (providerIndexLB == -1)
			{
				// set old provider back again
				providerIndexLB = l_exProv;
				return;
			}
			gMapControlLB.MapProvider	= MainForm.getMapProvider(providerIndexLB);
			gMapControlLB.Position 		= l_pos;
			gMapControlLB.Zoom 			= l_zoom;
			btnMapProviderNameLB.Text 	= MainForm.getMapProvidername(providerIndexLB);
		}
		
		/// <summary>
		/// Uses the main splitter for X and the right splitter for Y, matching the bottom-right
		/// pane's corner.
		/// </summary>
		void LblMapProviderNameRBClick(object sender, EventArgs e)
		{
			int xp = this.Location.X + splitContainerMain.SplitterDistance + 6;
			int yp = this.Location.Y + splitContainerRight.SplitterDistance + 40;
			
			// remember current values
			PointLatLng	l_pos	 = gMapControlRB.Position;
			double 		l_zoom   = gMapControlRB.Zoom;
			int			l_exProv = providerIndexRB;
			
			// select new provider
			providerIndexRB		 = selectSlaveMapProvider(xp, yp, l_exProv);
			if (providerIndexRB == -1)
			{
				// set old provider back again
				providerIndexRB = l_exProv;
				return;
			}
			gMapControlRB.MapProvider	= MainForm.getMapProvider(providerIndexRB);
			gMapControlRB.Position 		= l_pos;
			gMapControlRB.Zoom 			= l_zoom;
			btnMapProviderNameRB.Text 	= MainForm.getMapProvidername(providerIndexRB);
		}
		
		
		
		
		/// <summary>
		/// Flips the static flag and mirrors it into the switch so the switch and the flag stay in
		/// step.
		/// </summary>
		void PxbZoomLinkedClick(object sender, EventArgs e)
		{
			zoomLinked	= !zoomLinked;
			if (zoomLinked)
			{
				chkZoomLinked.Checked		= true;
			}
			else
			{
				chkZoomLinked.Checked		= false;
			}
			// Relinking snaps all four panes to mainMapZoom, which must have been set from outside
			// beforehand.
			if (zoomLinked)
			{
				gMapControlLT.Zoom = mainMapZoom;
				gMapControlRT.Zoom = mainMapZoom;
				gMapControlLB.Zoom = mainMapZoom;
				gMapControlRB.Zoom = mainMapZoom;
			}
		}

		/// <summary>
		/// Invalidate repaints the form after the z-order change.
		/// </summary>
		void ChkOnTopCheckedChanged(object sender, EventArgs e)
		{
			this.TopMost = chkOnTop.Checked;
			this.Invalidate();
		}

		/// <summary>
		/// The two follow modes exclude each other: turning this one on switches cursor following
		/// off, while turning it off leaves both off.
		/// </summary>
		void ChkFollowPositionCheckedChanged(object sender, EventArgs e)
		{
			posLinked	= chkFollowPosition.Checked;
			if (chkFollowPosition.Checked)
			{
				chkFollowsCursor.Checked	= false;
				cursorLinked				= false;
				// Repaints the other switch at once, so its new state shows without waiting for a
				// later paint.
				chkFollowsCursor.Refresh();
			}
		}

		void ChkFollowsCursorCheckedChanged(object sender, EventArgs e)
		{
			// Mirror of the handler above, with the roles of the two switches swapped.
			cursorLinked	= chkFollowsCursor.Checked;
			if (chkFollowsCursor.Checked)
			{
				chkFollowPosition.Checked	= false;
				posLinked					= false;
				chkFollowPosition.Refresh();
			}
		}

		/// <summary>
		/// Rebuilds every pane's marker overlay from three MainForm overlays, cloning each waypoint
		/// four times; a marker in them that is not a WayPoint makes the foreach cast throw.
		/// </summary>
		public void syncAllRouteMarkers()
		{
			ovlRouteMarkersLT.Markers.Clear();
			ovlRouteMarkersRT.Markers.Clear();
			ovlRouteMarkersLB.Markers.Clear();
			ovlRouteMarkersRB.Markers.Clear();

			foreach (WayPoint w in MainForm.ovlRouteMarkers.Markers)
			{
				ovlRouteMarkersLT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersLB.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRB.Markers.Add(w.WaypointClone());
			}
			foreach (WayPoint w in MainForm.ovlWaypoints.Markers)
			{
				ovlRouteMarkersLT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersLB.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRB.Markers.Add(w.WaypointClone());
			}
			foreach (WayPoint w in MainForm.ovlHybridRoutesAutomatic.Markers)
			{
				ovlRouteMarkersLT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersLB.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRB.Markers.Add(w.WaypointClone());
			}
			// refresh maps
			gMapControlLT.Invalidate();
			gMapControlRT.Invalidate();
			gMapControlLB.Invalidate();
			gMapControlRB.Invalidate();
		}

		/// <summary>
		/// Clears every route marker first, so markers from the other two sources are dropped;
		/// unlike syncAllRouteMarkers this does not invalidate the maps.
		/// </summary>
		public void syncHRouteWaypoints()
		{
			clearAllRouteMarkers();
			foreach (WayPoint w in MainForm.ovlHybridRoutesAutomatic.Markers)
			{
				ovlRouteMarkersLT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRT.Markers.Add(w.WaypointClone());
				ovlRouteMarkersLB.Markers.Add(w.WaypointClone());
				ovlRouteMarkersRB.Markers.Add(w.WaypointClone());
			}
		}

		/// <summary>
		/// Removing by UniqueId first means syncing the same route again replaces its copies
		/// instead of stacking duplicates; each pane gets its own clone.
		/// </summary>
		public void syncRoute(ValteLor.GeoRoute p_route)
		{
			clearRoute(p_route);
			ovlRoutesLT.Routes.Add((ValteLor.GeoRoute)p_route.Clone());
			ovlRoutesRT.Routes.Add((ValteLor.GeoRoute)p_route.Clone());
			ovlRoutesLB.Routes.Add((ValteLor.GeoRoute)p_route.Clone());
			ovlRoutesRB.Routes.Add((ValteLor.GeoRoute)p_route.Clone());
		}

		/// <summary>
		/// Only the first route with a matching UniqueId is removed from each pane.
		/// </summary>
		public void clearRoute(ValteLor.GeoRoute p_route)
		{
			foreach (ValteLor.GeoRoute route in ovlRoutesLT.Routes)
			{
				if (route.UniqueId == p_route.UniqueId)
				{
					// The break right after Remove is needed: continuing the foreach over the
					// modified collection would throw.
					ovlRoutesLT.Routes.Remove(route);
					break;
				}
			}
			foreach (ValteLor.GeoRoute route in ovlRoutesRT.Routes)
			{
				if (route.UniqueId == p_route.UniqueId)
				{
					ovlRoutesRT.Routes.Remove(route);
					break;
				}
			}
			foreach (ValteLor.GeoRoute route in ovlRoutesLB.Routes)
			{
				if (route.UniqueId == p_route.UniqueId)
				{
					ovlRoutesLB.Routes.Remove(route);
					break;
				}
			}
			foreach (ValteLor.GeoRoute route in ovlRoutesRB.Routes)
			{
				if (route.UniqueId == p_route.UniqueId)
				{
					ovlRoutesRB.Routes.Remove(route);
					break;
				}
			}
		}
		
		/// <summary>
		/// Removes the first marker per pane whose Tag unboxes to p_tag; a marker with a null or
		/// non-int Tag, or one that is not a WayPoint, throws here.
		/// </summary>
		public void clearHRoutemarkerByTag(int p_tag)
		{
			foreach (WayPoint m in ovlRouteMarkersLT.Markers)
			{
				if ((int)m.Tag == p_tag)
				{
					// As in clearRoute, the break keeps the enumeration from continuing after the
					// collection changed.
					ovlRouteMarkersLT.Markers.Remove(m);
					break;
				}
			}
			foreach (WayPoint m in ovlRouteMarkersRT.Markers)
			{
				if ((int)m.Tag == p_tag)
				{
					ovlRouteMarkersRT.Markers.Remove(m);
					break;
				}
			}
			foreach (WayPoint m in ovlRouteMarkersLB.Markers)
			{
				if ((int)m.Tag == p_tag)
				{
					ovlRouteMarkersLB.Markers.Remove(m);
					break;
				}
			}
			foreach (WayPoint m in ovlRouteMarkersRB.Markers)
			{
				if ((int)m.Tag == p_tag)
				{
					ovlRouteMarkersRB.Markers.Remove(m);
					break;
				}
			}
		}
		
		/// <summary>
		/// Empties only the marker overlays; routes and the cross cursors stay.
		/// </summary>
		public void clearAllRouteMarkers()
		{
			ovlRouteMarkersLT.Markers.Clear();
			ovlRouteMarkersRT.Markers.Clear();
			ovlRouteMarkersLB.Markers.Clear();
			ovlRouteMarkersRB.Markers.Clear();
		}
		
		/// <summary>
		/// Empties only the route overlays; markers stay.
		/// </summary>
		public void clearAllRoutes()
		{
			ovlRoutesLT.Routes.Clear();
			ovlRoutesRT.Routes.Clear();
			ovlRoutesLB.Routes.Clear();
			ovlRoutesRB.Routes.Clear();
		}
		
		void BtnCloseClick(object sender, EventArgs e)
		{
			// Close raises FormClosing, which saves the settings.
			Close();
		}
		/// <summary>
		/// Each zoom pane pushes its value into its own map only, with no linking to the others.
		/// </summary>
		private void zoomPaneLt_PropertyChanged(object sender, EventArgs e)
		{
			gMapControlLT.Zoom = zoomPaneLt.ZoomValue;
		}

		private void zoomPaneRt_PropertyChanged(object sender, EventArgs e)
		{
			gMapControlRT.Zoom = zoomPaneRt.ZoomValue;
		}

		private void zoomPaneLb_PropertyChanged(object sender, EventArgs e)
		{
			gMapControlLB.Zoom = zoomPaneLb.ZoomValue;
		}

		private void zoomPaneRb_PropertyChanged(object sender, EventArgs e)
		{
			gMapControlRB.Zoom = zoomPaneRb.ZoomValue;
		}
	
		/// <summary>
		/// Draws a scale ruler at the bottom left of whichever map raised Paint, measured along the
		/// horizontal middle of the view.
		/// </summary>
		public void MapScaleRuler_Paint(object sender, PaintEventArgs e)
		{
			GMapControl c = (GMapControl)sender;
			int width = c.DisplayRectangle.Width;
			double diff;
			int 	arrow = 4;
			int 	height = c.DisplayRectangle.Height;
			// Distance across the full width at mid height gives the scale for the current zoom
			// and latitude.
			PointLatLng ps = c.FromLocalToLatLng(0, height / 2);
			PointLatLng pe = c.FromLocalToLatLng(width, height / 2);

			string unit;
			if (MainForm.LengthUnit == "metric") 
			{
				diff = geoTools.geoDistance(ps, pe, "km");
				unit = "km.";
			}
			else 
			{
				diff = geoTools.geoDistance(ps, pe, "mi");
				unit = "mi.";
			}
			// Pixels per km, or per mile in the non-metric case, e.g. width 500 over 2 km gives
			// 250.
			double	pixelsPerkm = width / diff;
			int		x0	= 20;
			int		y0	= height - 32;
			Graphics 	g 		= e.Graphics;
			Pen 	penWhite = new Pen(Color.White, 1);
			Pen 	penBlack = new Pen(Color.Black, 1);
			Brush 	brushWhite = new SolidBrush(Color.White);
			Brush 	brushBlack = new SolidBrush(Color.Black);
			int 	totalLength = 0;
			double	rightSize = 0.001;	// this is start value.  0.001 is one meter
			int 	lengthForOne = (int)(pixelsPerkm * rightSize);
			// Steps by powers of ten from 0.001 until one segment is at least 20 px: at 250 px/km,
			// 0.001 gives 0 px, 0.01 gives 2, 0.1 gives 25 and stops, so ticks read 0, 0.1, 0.2,
			// 0.3.
			while (lengthForOne < 20)
			{
				rightSize *= 10;
				lengthForOne = (int)(pixelsPerkm * rightSize);
			}
			// Stops adding ticks once the ruler would extend past 30 px from the right edge.
			int max = width - 30;
			// linepieces for the ruler
			for(int i = 0; i < arrow; i++)
			{
				// arrow caps the ruler at four ticks.
				if (totalLength > max)
					break;
				// Each line and label is drawn twice, white then black offset by one pixel, so it
				// stays readable on light and dark tiles.
				g.DrawLine(penWhite, x0+totalLength-1, y0, x0+totalLength-1, y0+6);
				g.DrawLine(penBlack, x0+totalLength, y0, x0+totalLength, y0+6);
				g.DrawString((i * rightSize).ToString(), 
				             new Font("ArialNarrow", 8), brushWhite, x0 + totalLength - 8, y0 + 6);
				g.DrawString((i * rightSize).ToString(), 
				             new Font("ArialNarrow", 8), brushBlack, x0 + totalLength - 7, y0 + 7);
				
				totalLength += lengthForOne;
			}
			// The base line ends at the last drawn tick, one segment short of totalLength.
			g.DrawLine(penWhite, x0, y0+5, x0 + totalLength - lengthForOne, y0+5);
			g.DrawLine(penBlack, x0, y0+6, x0 + totalLength - lengthForOne, y0+6);
			
			// units
			g.DrawString(unit, new Font("Arial", 9), brushWhite, x0 + totalLength - lengthForOne + 11, y0 - 3);
			// The unit label sits just past the last tick.
			g.DrawString(unit, new Font("Arial", 9), brushBlack, x0 + totalLength - lengthForOne + 12, y0 - 2);
		}
		
		void CrossMainForm_MouseEnter(object sender, EventArgs e)
		{
			// Takes focus whenever the mouse enters the form, so the form receives keyboard and
			// wheel input without a click.
			this.Focus();
		}
		
		/// <summary>
		/// Unlike syncMapPositions, this ignores the link flags and leaves the position label
		/// unchanged.
		/// </summary>
		public void PositionAllMaps(PointLatLng p_pos)
		{
			gMapControlLT.Position = p_pos;
			gMapControlRT.Position = p_pos;
			gMapControlLB.Position = p_pos;
			gMapControlRB.Position = p_pos;
		}
	}

}
