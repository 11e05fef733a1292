/*
 * Draws an anchor on the main map's marker overlay, optionally with a radius circle and a line to
 * the map center, and lets the user resize the circle, use the anchor or map center as a route
 * start or destination, and save the circle as a map object. DrawAll is the single redraw path:
 * RemoveAnchor clears every grouped overlay item, then the anchor, circle and line are rebuilt
 * from the current field values. State is shared through static MainForm members: the overlays,
 * AnchorPosition, AnchorGroupId, the route markers markRouteA and markRouteB, and MapCenterUse.
 * CircleRadius is kept in the unit shown by lblUnit, kilometres or miles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using ValteLor;
using QuaneLio;

namespace velmelix
{
    public partial class Radius : Form
    {
        /// <summary>
        /// Centre of the drawn circle, fixed for the life of the dialog.
        /// </summary>
        private PointLatLng AnchorLocation;
        /// <summary>
        /// UniqueId of the latest anchor marker, copied as GroupId onto the circle and line so
        /// RemoveAnchor can find them; reset to 0 after removal.
        /// </summary>
        private int AnchorGroupId;
        private double MaxRadius;
        /// <summary>
        /// Radius in the display unit. radiusValueIsOk overwrites it whenever a value passes
        /// validation.
        /// </summary>
        private double CircleRadius;
        /// <summary>
        /// Most recent circle drawn; btnSaveAsMapObject_Click reads its points, so it holds a value
        /// only after DrawCircle has run with the circle switch on.
        /// </summary>
        private GeoSurface gs;
        private MapObject isoObject;

        public Radius(int p_groupId, PointLatLng p_anchorLocation, double p_maxRadius)
        {
            InitializeComponent();

			// Places the dialog on the side of the map centre away from the anchor, 20 pixels from
			// the centre point, so it does not hide the anchor.
			if (p_anchorLocation.Lng > MainForm.MainMapPosition.Lng) //East of Mapcenter
			{
				Left = MainForm.MainMapCenterPoint.X - Width - 20;
				Top = MainForm.MainMapCenterPoint.Y - 40;
			}
			else // West of Mapcenter
			{
				Left = MainForm.MainMapCenterPoint.X + 20;
				Top = MainForm.MainMapCenterPoint.Y - 40;
			}

			// Any LengthUnit other than "metric" shows miles.
			if (MainForm.LengthUnit == "metric")
			{ 
				lblUnit.Text = "km.";
			}
			else
				lblUnit.Text = "mi.";

			// Rounding to one decimal and halving gives the starting radius, e.g. 12.34 becomes
			// 12.3 and then 6.15.
			AnchorLocation = p_anchorLocation;

			// make maxradius always with 1 decimal points, apart from rounding error for larger distances 
			MaxRadius = Convert.ToDouble(Math.Round(p_maxRadius, 1));

			CircleRadius = MaxRadius / 2;

			txbRadius.Text = CircleRadius.ToString();

			// Draws immediately, so the anchor appears as soon as the dialog is built.
			DrawAll();
		}

		#region Drawing methods
		// The opacity of the drawn circle is determined by the Alpha value of the PEN but the 
		// opacity of the anchor marker is steared by the opacity value in the MakeGraphicCircle call
		private void DrawAnchorPoint()
		{
			// Draw the anchor with a circle as the center for the radius shape
			GeoMarker m = new GeoMarker(
											 AnchorLocation,
											 MakeGraphic.circle(7, MainForm.AnchorColor, 33, 0F, MainForm.AnchorColor),
											 "circle");
			// The new marker's id becomes the group id shared by the circle and line drawn in this
			// pass.
			AnchorGroupId = m.UniqueId;
			// Shifts the 32 x 32 graphic by half its size so its centre sits on the anchor.
			m.Offset = new System.Drawing.Point(-16, -16); // Because the graphic is only 32 x 32
			m.ToolTip = new GMapToolTip(m);
			m.ToolTip.Font = new System.Drawing.Font("Arial", 12);
			m.GroupId = AnchorGroupId;

			if (chkDrawCircle.Checked && !string.IsNullOrEmpty(txbRadius.Text))
			{
				// Substring(0, 2) strips the dot, passing "km" or "mi" as the unit.
				m.ToolTipText = "Circle radius: " + geoTools.formattedLength(CircleRadius,
								lblUnit.Text.Substring(0, 2), 1, false);
			}

			MainForm.ovlMapMarkers.Markers.Add(m);

			// Publishes the anchor to MainForm; DrawDirectionLine reads it back from there.
			MainForm.AnchorPosition = AnchorLocation;
			MainForm.AnchorGroupId = AnchorGroupId;
		}

		// p_radius is in meters !!
		private void DrawCircle(double p_radius)
		{
			if (chkDrawCircle.Checked)
			{
				// If the length unit is miles, change unit to kilometers
				if (MainForm.LengthUnit == "imperial")
				{
					// DrawAll passes CircleRadius * 1000, e.g. 2.5 becomes 2500. In imperial mode
					// that value goes through MilesToKm before the circle is built.
					p_radius = general.MilesToKm(p_radius);
				}

				// Builds the circle as a polygon around the anchor; hit testing is turned off so
				// clicks reach the map beneath.
				gs = geoTools.MakeGeoCircle(AnchorLocation, p_radius, 40, 1, MainForm.AnchorColor, MainForm.AnchorColor, 20);
				gs.GroupId = AnchorGroupId;
				gs.IsHitTestVisible = false;

				MainForm.ovlMapMarkers.Polygons.Add(gs);
			}
		}

        private void DrawDirectionLine()
        {
            if (chkDrawDirection.Checked)
            {
                Pen penRoute = new Pen(MainForm.AnchorColor, 2); ;

                // Runs from MainForm.AnchorPosition, set earlier by DrawAnchorPoint, to the
                // current map centre.
                GeoRoute r = geoTools.MakeGeoLine(MainForm.AnchorPosition, MainForm.MainMapPosition, penRoute);
                r.GroupId = AnchorGroupId;
                r.IsHitTestVisible = true;

                MainForm.ovlMapMarkers.Routes.Add(r);
            }
        }
		/// <summary>
		/// Walks each overlay list backwards so RemoveAt does not shift the indices still to be
		/// visited. Every item with GroupId above 0 is removed, whichever anchor it belongs to.
		/// </summary>
		private void RemoveAnchor()
        {
			// Remove the old GMarkers
			for (int i = MainForm.ovlMapMarkers.Markers.Count - 1; i >= 0; i--)
			{
				GMapMarker p = MainForm.ovlMapMarkers.Markers[i];

				// The cast requires every marker in this overlay to be a GeoMarker. The route and
				// polygon loops below carry the same requirement for GeoRoute and GeoSurface.
				GeoMarker m = (GeoMarker)p;

				if(m.GroupId > 0)
				{
					MainForm.ovlMapMarkers.Markers.RemoveAt(i);
				}
			}

            // Remove the old routes
            for (int i = MainForm.ovlMapMarkers.Routes.Count - 1; i >= 0; i--)
            {
                GMapRoute r = MainForm.ovlMapMarkers.Routes[i];

                GeoRoute R = (GeoRoute)r;

                if (R.GroupId > 0)
                {
                    MainForm.ovlMapMarkers.Routes.RemoveAt(i);
                }
            }
            // Remove the old polygons
            for (int i = MainForm.ovlMapMarkers.Polygons.Count - 1; i >= 0; i--)
            {
                GMapPolygon p = MainForm.ovlMapMarkers.Polygons[i];

                GeoSurface s = (GeoSurface)p;

                if (s.GroupId > 0)
                {
                    MainForm.ovlMapMarkers.Polygons.RemoveAt(i);
                }
            }

			// Clears the shared anchor state so the rest of the application sees that no anchor
			// exists.
			MainForm.AnchorPosition = PointLatLng.Empty;
			MainForm.AnchorGroupId = 0;

			AnchorGroupId = 0;
        }
		#endregion

		#region Eventhandlers
		private void chkDrawCircle_Click(object sender, EventArgs e)
        {
            lblRadius.Visible = chkDrawCircle.Checked;
            txbRadius.Visible = chkDrawCircle.Checked;
            lblUnit.Visible = chkDrawCircle.Checked;
            // At least one of circle and line must stay on, so turning the circle off forces the
            // line on.
            if (!chkDrawCircle.Checked) // can't be both invisible
            {
                chkDrawDirection.Checked = true;
                chkDrawDirection.Refresh();
            }

            DrawAll();
        }
        private void chkDrawDirection_Click(object sender, EventArgs e)
        {
            if (!chkDrawDirection.Checked) // can't be both invisible
            {
                chkDrawCircle.Checked = true;
                chkDrawCircle.Refresh();
                // Forcing the circle back on also runs its handler so the radius inputs reappear.
                // That handler redraws, and DrawAll below redraws a second time.
                chkDrawCircle_Click(null, null);
            }    
            
            DrawAll();
        }
		/// <summary>
		/// The order matters: clearing first keeps old shapes from piling up, and the anchor is
		/// drawn before the circle and line because it sets the AnchorGroupId they copy.
		/// </summary>
		private void DrawAll()
		{
			RemoveAnchor();

			DrawAnchorPoint();

			if (chkDrawCircle.Checked)
			{
				DrawCircle(CircleRadius * 1000);
			}
			if (chkDrawDirection.Checked)
			{
				DrawDirectionLine();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
            Close();
		}
		private void btnClear_Click(object sender, EventArgs e)
		{
			RemoveAnchor();
		}

		private void txbRadius_KeyUp(object sender, KeyEventArgs e)
		{
			// Only the arrow keys step the value. Typed text is applied when the box loses focus.
			if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
			{
				return;
			}

			if (!radiusValueIsOk(txbRadius.Text, false))
			{
				return;
			}

			CircleRadius = Convert.ToDouble(txbRadius.Text);

			double stepvalue = 0.1;
			// Only Ctrl on its own gives the step of 1; combinations such as Ctrl+Shift keep 0.1.
			if (e.Modifiers == Keys.Control)
			{
				stepvalue = 1;
			}

			if (e.KeyCode == Keys.Up) // increase printed radius value
			{
				CircleRadius += stepvalue;
				// Validation re-parses the N2 text into CircleRadius, which trims drift such as
				// 0.2 + 0.1 = 0.30000000000000004 down to 0.3. If the value is out of range, for
				// example 0.15 - 0.1 = 0.05, the old text value is restored and nothing is
				// redrawn.
				if (!radiusValueIsOk(CircleRadius.ToString("N2"), false))
				{
					CircleRadius = Convert.ToDouble(txbRadius.Text);
					return;
				}

				txbRadius.Text = CircleRadius.ToString();

				DrawAll();
			}
			if (e.KeyCode == Keys.Down) // decrease printed radius value
			{
				CircleRadius -= stepvalue;
				if (!radiusValueIsOk(CircleRadius.ToString("N2"), false))
				{
					CircleRadius = Convert.ToDouble(txbRadius.Text);
					return;
				}

				txbRadius.Text = CircleRadius.ToString();

				DrawAll();
			}

			txbRadius.Refresh();
		}
		private void txbRadius_Leave(object sender, EventArgs e)
		{
			if (!radiusValueIsOk(txbRadius.Text, false))
			{
				return;
			}

			DrawAll();
		}

		/// <summary>
		/// On success this also stores the parsed value in CircleRadius, so a call is both a check
		/// and an update. The accepted range is 0.1 to 999.999. The numeric test reads the text
		/// box, while the range test reads p_radiusString.
		/// </summary>
		private bool radiusValueIsOk(string p_radiusString, bool p_silent)
		{
			if (!general.IsNumeric(txbRadius.Text, false))
			{
				if (!p_silent)
				{
					infoBox.Display("not a valid number between 0" + MainForm.decimalSeparator + "1 and 999");
				}
				return false;
			}

			double radius = Convert.ToDouble(p_radiusString);     // mi or km

			if (radius < 0.1)
			{
				if (!p_silent)
				{
					infoBox.Display("Minimum value is 0" + MainForm.decimalSeparator + "1");
				}
				return false;
			}

			if (radius > 999.999)
			{
				if (!p_silent)
				{
					infoBox.Display("Maximum value is 999");
				}
				return false;
			}

			CircleRadius = radius;
			return true;
		}

		private void chkSetAnchorAsStartingPoint_Click(object sender, EventArgs e)
		{
			if(chkSetAnchorAsStartingPoint.Checked)
			{ 
				// Moves route start marker A onto the anchor and adds it to the route overlay only
				// if it is missing, so it never appears twice.
				MainForm.markRouteA.Position = AnchorLocation;

				if (!MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA))
				{
					MainForm.ovlRouteMarkers.Markers.Add(MainForm.markRouteA);
				}

				MainForm.markRouteA.IsVisible = true;
				chkSetAnchorAsDestination.Checked = false;
				chkSetAnchorAsDestination.Refresh();

				// If destination marker B already sits on the anchor, it is hidden and removed so
				// start and destination cannot coincide.
				if (MainForm.markRouteB.Position == AnchorLocation)
				{
					MainForm.markRouteB.IsVisible = false;

					if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
					{
						MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteB);
					}
				}

				// MapCenterUse 1 means the map centre is the route start, as set by
				// chkSetMapCenterAsStart_Click. It is cleared here because the anchor now takes
				// that role.
				if (MainForm.MapCenterUse == 1)
				{
					MainForm.MapCenterUse = 0;
				}
				chkSetMapCenterAsStart.Checked = false;
				chkSetMapCenterAsStart.Refresh();
			}
			else
			{
				MainForm.markRouteA.IsVisible = false;

				if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA))
				{
					MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
				}
			}
		}
		private void chkSetAnchorAsDestination_Click(object sender, EventArgs e)
		{
			if(chkSetAnchorAsDestination.Checked)
			{
				MainForm.markRouteB.Position = AnchorLocation;

				if (!MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
				{
					MainForm.ovlRouteMarkers.Markers.Add(MainForm.markRouteB);
				}

				MainForm.markRouteB.IsVisible = true;
				chkSetAnchorAsStartingPoint.Checked = false;
				chkSetAnchorAsStartingPoint.Refresh();

				if (MainForm.markRouteA.Position == AnchorLocation)
				{
					MainForm.markRouteA.IsVisible = false;

					if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA))
					{
						MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
					}
				}

				// Mirror of the starting-point case: 2 marks the map centre as destination and is
				// cleared here.
				if (MainForm.MapCenterUse == 2)
				{
					MainForm.MapCenterUse = 0;
				}
				chkSetMapCenterAsDestination.Checked = false;
				chkSetMapCenterAsDestination.Refresh();
			}
			else
			{
				MainForm.markRouteB.IsVisible = false;

				if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
				{
					MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteB);
				}
			}
		}

		private void chkSetMapCenterAsStart_Click(object sender, EventArgs e)
		{
			if(chkSetMapCenterAsStart.Checked)
			{
				// This value and the 2 set for the destination are the only nonzero MapCenterUse
				// values in this code.
				MainForm.MapCenterUse = 1;

				MainForm.markRouteA.Position = MainForm.MainMapPosition;

				if (!MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA))
				{
					MainForm.ovlRouteMarkers.Markers.Add(MainForm.markRouteA);
				}

				MainForm.markRouteA.IsVisible = true;
				chkSetMapCenterAsDestination.Checked = false;
				chkSetMapCenterAsDestination.Refresh();

				if (MainForm.markRouteB.Position == MainForm.MainMapPosition)
				{
					MainForm.markRouteB.IsVisible = false;

					if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
					{
						MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteB);
					}
				}

				chkSetAnchorAsStartingPoint.Checked = false;
				chkSetAnchorAsStartingPoint.Refresh();
			}
			else
			{ 
				// Unchecking clears MapCenterUse even if it currently means destination.
				MainForm.MapCenterUse = 0;

				MainForm.markRouteA.IsVisible = false;

				if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA))
				{
					MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
				}
			}
		}
		private void chkSetMapCenterAsDestination_Click(object sender, EventArgs e)
		{
			if(chkSetMapCenterAsDestination.Checked)
			{
				MainForm.MapCenterUse = 2;

				MainForm.markRouteB.Position = MainForm.MainMapPosition;

				if (!MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
				{
					MainForm.ovlRouteMarkers.Markers.Add(MainForm.markRouteB);
				}

				MainForm.markRouteB.IsVisible = true;
				chkSetMapCenterAsStart.Checked = false;
				chkSetMapCenterAsStart.Refresh();

				if (MainForm.markRouteA.Position == MainForm.MainMapPosition)
				{
					MainForm.markRouteA.IsVisible = false;

					if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteA))
					{
						MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteA);
					}
				}

				chkSetAnchorAsDestination.Checked = false;
				chkSetAnchorAsDestination.Refresh();
			}
			else
			{ 
				MainForm.MapCenterUse = 0;

				MainForm.markRouteB.IsVisible = false;

				if (MainForm.ovlRouteMarkers.Markers.Contains(MainForm.markRouteB))
				{
					MainForm.ovlRouteMarkers.Markers.Remove(MainForm.markRouteB);
				}
			}
		}
		#endregion

		private void btnSaveAsMapObject_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txbName.Text))
			{
				infoBox.Display("Type a name for the map object");
				return;
			}

			isoObject = new MapObject();

			isoObject.Type = "circle";
			isoObject.Name = txbName.Text;
			// Uses the circle from the last draw, so the circle switch must have been on at least
			// once before saving.
			isoObject.Points = gs.Points;
			isoObject.LineColor = general.makeHtmlFromColor(MainForm.AnchorColor, true);
			isoObject.LineWidth = 2;
			isoObject.FillColor = "#10000000";
			isoObject.CenterPosition = AnchorLocation;
			isoObject.Description = "Radius: " + txbRadius.Text + " " + lblUnit.Text;
			isoObject.Active = true;

			// add the mapobject to the mapObjects table 
			// and retrieve the id of the object and inject it in the new MapObject instance 
			isoObject.Id = mapObjectsManage.addObject(isoObject);

			// add the locationobject to the mapobjectlist of the main application
			MainForm.MapObjectList.Add(isoObject);

			// load the mapobjects from the MapObjectlist of the main app
			// to the Maplist table of the user control and to the map
			mapObjectsManage.LoadMapObjects(false);

			// Once the circle is saved, the temporary anchor drawing is cleared from the overlay.
			RemoveAnchor();
		}
	}
}
