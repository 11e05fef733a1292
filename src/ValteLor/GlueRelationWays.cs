/*
 * Lets the user pick an OSM relation marker, counts its way members as open polylines or closed
 * polygons, glues those ways into result lines and surfaces drawn on the main form's results
 * overlay, and imports the results as tracks or map objects. The constructors fill the relation
 * list and call analyseRelation, which sets the source counters; btnGlue_Click fills the static
 * result lists and the result counters; the import handlers read those lists. setControlStatus
 * turns the counters into enabled states after each step. The radio buttons and showOverlays
 * switch which main-form overlays are visible, and closing the form restores them through cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.WindowsForms;

namespace ValteLor
{
	public partial class glueRelationWays : Form
	{
		/// <summary>
		/// Lists every relation marker. The static flag is set before fillComboBox because
		/// fillComboBox reads it.
		/// </summary>
		public glueRelationWays()
		{
			InitializeComponent();
			showAllRelationMarkers = true;
			fillComboBox();
			showOverlays("osm");
			setControlStatus();
		}

		/// <summary>
		/// Limits the form to one marker. selectedMarker must be set before fillComboBox, which
		/// adds only this marker and disables the combo box.
		/// </summary>
		public glueRelationWays(OsmMarker p_marker)
		{
			InitializeComponent();
			showAllRelationMarkers = false;
			selectedMarker = p_marker;
			fillComboBox();
			showOverlays("osm");
			setControlStatus();
		}

		/// <summary>
		/// Bound to cmbRelations in the same order, so a combo index is also an index into this
		/// list. It stays null when the main marker list is empty, because fillComboBox returns
		/// before creating it.
		/// </summary>
		private List<item> relationList;
		public static int maxObjectPointsCount = 2000;

		/// <summary>
		/// Static, so these lists are shared by every instance of the form. btnGlue_Click fills
		/// them and both import handlers read them.
		/// </summary>
		public static List<GeoLine> resultLinesList = new List<GeoLine>();
		public static List<GeoSurface> resultSurfacesList = new List<GeoSurface>();
		public GeoRoute gluedRoute { get; set; }
		public item it;
		private OsmMarker selectedMarker;
		public velmelix.dlgShowWait message;
		/// <summary>
		/// Static, so each constructor overwrites the class-wide value.
		/// </summary>
		public static bool showAllRelationMarkers = false;

		// counters
		private int nrOfPolylines;
		private int nrOfPolygons;
		private int nrOfWaysInSource;
		private int nrOfLines;
		private int nrOfSurfaces;
		private int objectPointsCount;


		/// <summary>
		/// Adds one item per relation marker that has at least one member. The item's type and role
		/// come from the first member only. If no marker qualifies, the method returns and leaves
		/// the combo box empty and unbound.
		/// </summary>
		private void fillComboBox()
		{
			if (velmelix.MainForm.OsmMarkerList.Count == 0) return;
			relationList = new List<item>();
			// DataSource is cleared first, because WinForms will not let Items be changed while a
			// data source is bound.
			cmbRelations.DataSource = null;
			cmbRelations.Items.Clear();

			if (showAllRelationMarkers)
			{
					foreach (OsmMarker marker in velmelix.MainForm.OsmMarkerList)
					{
						if (marker.OsmFeature.ObjectType != ObjectTypes.relation || marker.OsmFeature.Members.Count <= 0) continue;
						it = new item();
						it.name = marker.Name;
						it.osm_id = marker.OsmFeature.Id;
						it.type = marker.OsmFeature.Members[0].Type;
						it.role = marker.OsmFeature.Members[0].Role;
						it.marker = marker;
						relationList.Add(it);
					}
			}
			else
			{
				if (selectedMarker.OsmFeature.ObjectType == ObjectTypes.relation && selectedMarker.OsmFeature.Members.Count > 0)
				{
					it = new item();
					it.name = selectedMarker.Name;
					it.osm_id = selectedMarker.OsmFeature.Id;
					it.type = selectedMarker.OsmFeature.Members[0].Type;
					it.role = selectedMarker.OsmFeature.Members[0].Role;
					it.marker = selectedMarker;
					relationList.Add(it);
				}
			}

			if (relationList.Count == 0) return;
			cmbRelations.DataSource = relationList;
			cmbRelations.DisplayMember = "name";
			cmbRelations.ValueMember = "osm_id";
			cmbRelations.Refresh();

			cmbRelations.Enabled = showAllRelationMarkers;
			// analyseRelation reads selectedMarker, so it must already be set, either by the
			// constructor in single-marker mode or by cmbRelations_SelectedIndexChanged.
			analyseRelation();
		}

		private void glueRelationWays_Shown(object sender, EventArgs e)
		{
			// The marker-count test comes first, so relationList, which is null in that case, is
			// not read.
			if (velmelix.MainForm.OsmMarkerList.Count == 0 || relationList.Count == 0)
			{
				infoBox.Display("No relations to process");
				Close();
				return;
			}
		}

		/// <summary>
		/// Makes every source overlay visible again and hides the results overlay.
		/// </summary>
		private void cleanup()
		{
			velmelix.MainForm.ovlOsmNodes.IsVisibile = true;
			velmelix.MainForm.ovlOsmWays.IsVisibile = true;
			velmelix.MainForm.ovlOsmRelations.IsVisibile = true;
			velmelix.MainForm.ovlOsmResults.IsVisibile = false;
			velmelix.MainForm.ovlTracks.IsVisibile = true;
			velmelix.MainForm.ovlPointsOverTracks.IsVisibile = true;
			velmelix.MainForm.ovlMapObjects.IsVisibile = true;

		}

		private void cmbRelations_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is null while nothing is bound, as after a refresh that finds no
			// relations.
			if (cmbRelations.SelectedValue == null) return;
			selectedMarker = relationList[cmbRelations.SelectedIndex].marker;
			analyseRelation();
        }

		/// <summary>
		/// count ways, polys, polylines
		/// </summary>
		private void analyseRelation()
		{
			resetCounters();
			foreach (OsmMember om in selectedMarker.OsmFeature.Members)
			{
				switch (om.Type)
				{
					case "way":
					if (velmelix.geoTools.IsClosedPolygon(om.Nds))
					{
						nrOfPolygons++;
					}
					else
					{
						nrOfPolylines++;
					}
					break;
					default:break;
				}
			}
			lblNrOfPolylines.Text = nrOfPolylines.ToString();
			lblNrOfPolygons.Text = nrOfPolygons.ToString();
			nrOfWaysInSource = nrOfPolylines + nrOfPolygons;
			lblNrOfWays.Text = nrOfWaysInSource.ToString();
			setControlStatus();
		}

		private void btnClearResults_Click(object sender, EventArgs e)
		{
			clearResults();
		}

		/// <summary>
		/// resetCounters also zeroes nrOfWaysInSource, so setControlStatus disables Generate until
		/// a relation is analysed again.
		/// </summary>
		private void clearResults()
		{
			velmelix.MainForm.ovlOsmResults.Clear();
			resultLinesList.Clear();
			resultSurfacesList.Clear();
			resetCounters();
			setControlStatus();
		}

		private void btnRefreshCombobox_Click(object sender, EventArgs e)
		{
			resetCounters();
			fillComboBox();
			// Called by hand so the current selection is analysed again after the list is rebuilt.
			cmbRelations_SelectedIndexChanged(null, null);
			setControlStatus();
		}

		private void resetCounters()
		{
			nrOfPolylines = 0;
			nrOfPolygons = 0;
			nrOfWaysInSource = 0;
			nrOfLines = 0;
			nrOfSurfaces = 0;

			lblNrOfWays.Text = "0";
			lblNrOfPolylines.Text = "0";
			lblNrOfPolygons.Text = "0";
			lblNrOfLines.Text = "0";
			lblNrOfSurfaces.Text = "0";
		}

		/// <summary>
		/// Earlier results are cleared first, so a second run replaces the old output instead of
		/// adding to it.
		/// </summary>
		private void btnGlue_Click(object sender, EventArgs e)
		{
			resultLinesList.Clear();
			resultSurfacesList.Clear();
			velmelix.MainForm.ovlOsmResults.Clear();
			OsmRelation gluedRelation = new OsmRelation();
			// Assigns the marker's own Members and Tags objects to the new relation.
			gluedRelation.Members = selectedMarker.OsmFeature.Members;
			gluedRelation.Id = selectedMarker.OsmFeature.Id;
			gluedRelation.Tags = selectedMarker.OsmFeature.Tags;
			// The lists are passed by ref, so the callee may replace them as well as fill them.
			GlueRelationMembers.makeTracksAndPolygonsFromrelationMembers(gluedRelation, ref resultLinesList, ref resultSurfacesList, 0);
			// setControlStatus checks this switch only after a run has produced more than one
			// line, so gap joining applies on a later run. The gap comes from numGap: 20 by
			// default, step 10, up to 10000.
			if (chkConnectIf.Checked)
			{
				resultLinesList = new List<GeoLine>(ConnectLines.ConnectGeoLines(resultLinesList, (double)numGap.Value));
			}

			Pen stroke = new Pen(Color.Red, 3);
			Pen strokePoly = new Pen(velmelix.MainForm.CurrentMarkerColor1, 3);
			Brush brush = new SolidBrush(Color.FromArgb(40, velmelix.MainForm.CurrentMarkerColor1));
			int count = 1;
			foreach (GeoLine line in resultLinesList)
			{
				// Lines are numbered from 1, for example "<marker name> 1", "<marker name> 2".
				// Each line needs at least one point, because Points[0] and the last point are
				// read.
				line.Name = selectedMarker.Name + " " + count;
				line.IsVisible = true;
				line.Stroke = stroke;
				velmelix.MainForm.ovlOsmResults.Routes.Add(line);

				// show start and end
				OsmMarker oMarker = OsmMarker.makeOsmMarker(line.Points[0], MakeGraphic.OsmMarker("wayStart", Color.Green), "start", "", "");
				velmelix.MainForm.ovlOsmResults.Markers.Add(oMarker);
				oMarker = OsmMarker.makeOsmMarker(line.Points[line.Points.Count - 1], MakeGraphic.OsmMarker("wayEnd", Color.Red), "end", "", "");
				velmelix.MainForm.ovlOsmResults.Markers.Add(oMarker);
				count++;
			}
			nrOfLines = resultLinesList.Count;
			lblNrOfLines.Text = nrOfLines.ToString();

			// Surfaces get a fill at alpha 40 in the current marker colour, and only a start
			// marker.
			foreach (GeoSurface line in resultSurfacesList)
			{
				line.Stroke = strokePoly;
				line.Fill = brush;
				velmelix.MainForm.ovlOsmResults.Polygons.Add(line);

				// show start
				OsmMarker oMarker = OsmMarker.makeOsmMarker(line.Points[0], MakeGraphic.OsmMarker("wa", Color.Green), "start", "", "");
				velmelix.MainForm.ovlOsmResults.Markers.Add(oMarker);
			}
			nrOfSurfaces = resultSurfacesList.Count;
			lblNrOfSurfaces.Text = nrOfSurfaces.ToString();
			setControlStatus();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The second check overrides the first for the controls both set. Setting
		/// rbnShowSource.Checked raises its CheckedChanged handler, which switches back to the OSM
		/// overlays. With nrOfLines 3 the connect switch is enabled and forced on each call; with
		/// nrOfLines 1 it is disabled and off.
		/// </summary>
		private void setControlStatus()
		{
			if (nrOfWaysInSource == 0)
			{
				btnGenerateLines.Enabled = false;
				btnImportAsTracks.Enabled = false;
				rbnShowSource.Checked = true;
				chkConnectIf.Checked = false;
				chkConnectIf.Enabled = false;
				numGap.Enabled = false;
			}
			else
			{
				btnGenerateLines.Enabled = true;
			}

			if (nrOfLines + nrOfSurfaces == 0)
			{
				btnImportAsTracks.Enabled = false;
				btnImportAsMapObjects.Enabled = false;
				rbnShowSource.Checked = true;
				rbnShowSource.Enabled = false;
				rbnShowTracks.Enabled = false;
				chkConnectIf.Checked = false;
				chkConnectIf.Enabled = false;
				numGap.Enabled = false;
				lblM.Enabled = false;
			}
			else
			{
				btnImportAsTracks.Enabled = true;
				btnImportAsMapObjects.Enabled = true;
				rbnShowSource.Enabled = true;
				rbnShowTracks.Enabled = true;
				if (nrOfLines > 1)
				{
					chkConnectIf.Enabled = true;
					chkConnectIf.Checked = true;
					chkConnectIf.Refresh();
					numGap.Enabled = true;
					lblM.Enabled = true;
				}
				else
				{
					chkConnectIf.Enabled = false;
					chkConnectIf.Checked = false;
					chkConnectIf.Refresh();
					numGap.Enabled = false;
					lblM.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Every result line and surface becomes a blue track in TrackList and on the tracks
		/// overlay; a surface becomes a track with the same points.
		/// </summary>
		private void btnImportAsTracks_Click(object sender, EventArgs e)
		{
			velmelix.Track track = new velmelix.Track(new List<GMap.NET.PointLatLng>(), "");
			foreach (GeoLine geoLine in resultLinesList)
			{
				track = makeTrackFromGeoLine(geoLine);
				velmelix.MainForm.TrackList.Add(track);
				velmelix.MainForm.ovlTracks.Routes.Add(track);
			}
			foreach (GeoSurface geoSurface in resultSurfacesList)
			{
				track = makeTrackFromGeoSurface(geoSurface);
				velmelix.MainForm.TrackList.Add(track);
				velmelix.MainForm.ovlTracks.Routes.Add(track);
			}
			// Checking this radio runs its handler, which shows the track overlays now that tracks
			// exist.
			rbnShowTracks.Checked = true;
			setControlStatus();
			// Tells the main form its tracks have changed.
			velmelix.MainForm.MapControlTracksDirty = true;
			Toast.Show("Import ready", 2000);
		}

		private velmelix.Track makeTrackFromGeoLine(GeoLine p_line)
		{
			velmelix.Track track = new velmelix.Track(p_line.Points, p_line.Name);
			track.Stroke = new Pen(Color.Blue, 3);
			return track;
		}
		private velmelix.Track makeTrackFromGeoSurface(GeoSurface p_line)
		{
			velmelix.Track track = new velmelix.Track(p_line.Points, p_line.Name);
			track.Stroke = new Pen(Color.Blue, 3);
			return track;
		}

		/// <summary>
		/// addObject returns the Id stored on each object before it is added to MapObjectList.
		/// LoadMapObjects then reloads the map objects so the new ones can be drawn.
		/// </summary>
		private void btnImportAsMapObjects_Click(object sender, EventArgs e)
		{
			velmelix.MapObject mapObject = new velmelix.MapObject();
			objectPointsCount = 0;
			foreach (GeoLine geoLine in resultLinesList)
			{
				objectPointsCount += geoLine.Points.Count;
				mapObject = makeMapObjectFromGeoLine(geoLine);
				mapObject.Id = velmelix.mapObjectsManage.addObject(mapObject);
                velmelix.MainForm.MapObjectList.Add(mapObject);
			}

			velmelix.MapObject mapObjectPoly = new velmelix.MapObject();
			objectPointsCount = 0;
			foreach (GeoSurface geoSurface in resultSurfacesList)
			{
				objectPointsCount += geoSurface.Points.Count;
				mapObjectPoly = makeMapObjectFromGeoSurface(geoSurface);
				mapObjectPoly.Id = velmelix.mapObjectsManage.addObject(mapObjectPoly);
                velmelix.MainForm.MapObjectList.Add(mapObjectPoly);
			}
			rbnShowMapObjects.Checked = true;
			velmelix.mapObjectsManage.LoadMapObjects(false);
			setControlStatus();
			Toast.Show("Import ready", 2000);
		}

		/// <summary>
		/// Opaque red line, 3 wide. The fill has alpha 0x30, which is 48.
		/// </summary>
		private velmelix.MapObject makeMapObjectFromGeoLine(GeoLine p_line)
		{
			velmelix.MapObject mapObject = new velmelix.MapObject();
			mapObject.Points = p_line.Points;
			mapObject.Name = p_line.Name;
			mapObject.Description = "";
			mapObject.Active = true;
			mapObject.Type = "line";
			mapObject.LineColor = "#FFFF0000";
			mapObject.LineWidth = 3;
			mapObject.LineStyle = velmelix.MapObject.lineStyles.Solid;
			mapObject.FillColor = "#30FF0000";
			return mapObject;
		}

		/// <summary>
		/// Same as makeMapObjectFromGeoLine except that Type is "area".
		/// </summary>
		private velmelix.MapObject makeMapObjectFromGeoSurface(GeoSurface p_area)
		{
			velmelix.MapObject mapObject = new velmelix.MapObject();
			mapObject.Points = p_area.Points;
			mapObject.Name = p_area.Name;
			mapObject.Description = "";
			mapObject.Active = true;
			mapObject.Type = "area";
			mapObject.LineColor = "#FFFF0000";
			mapObject.LineWidth = 3;
			mapObject.LineStyle = velmelix.MapObject.lineStyles.Solid;
			mapObject.FillColor = "#30FF0000";
			return mapObject;
		}

		/// <summary>
		/// Three modes: "track" shows the two track overlays, "osm" shows the OSM and results
		/// overlays, and "object" shows only map objects. Any other value leaves visibility
		/// unchanged.
		/// </summary>
		private void showOverlays(string p_show)
		{
			switch (p_show)
			{
				case "track":
					velmelix.MainForm.ovlTracks.IsVisibile = true;
					velmelix.MainForm.ovlPointsOverTracks.IsVisibile = true;
					velmelix.MainForm.ovlOsmResults.IsVisibile = false;
					velmelix.MainForm.ovlOsmNodes.IsVisibile = false;
					velmelix.MainForm.ovlOsmWays.IsVisibile = false;
					velmelix.MainForm.ovlOsmRelations.IsVisibile = false;
					velmelix.MainForm.ovlMapObjects.IsVisibile = false;
				break;
				case "osm":
					velmelix.MainForm.ovlTracks.IsVisibile = false;
					velmelix.MainForm.ovlPointsOverTracks.IsVisibile = false;
					velmelix.MainForm.ovlOsmResults.IsVisibile = true;
					velmelix.MainForm.ovlOsmNodes.IsVisibile = true;
					velmelix.MainForm.ovlOsmWays.IsVisibile = true;
					velmelix.MainForm.ovlOsmRelations.IsVisibile = true;
					velmelix.MainForm.ovlMapObjects.IsVisibile = false;
					break;
				case "object":
					velmelix.MainForm.ovlTracks.IsVisibile = false;
					velmelix.MainForm.ovlPointsOverTracks.IsVisibile = false;
					velmelix.MainForm.ovlOsmResults.IsVisibile = false;
					velmelix.MainForm.ovlOsmNodes.IsVisibile = false;
					velmelix.MainForm.ovlOsmWays.IsVisibile = false;
					velmelix.MainForm.ovlOsmRelations.IsVisibile = false;
					velmelix.MainForm.ovlMapObjects.IsVisibile = true;
					break;

				default:
				break;
			}
		}

		private void rbnShowSource_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires on uncheck too, so this acts only when the radio becomes
			// checked.
			if (!rbnShowSource.Checked) return;
			showOverlays("osm");
		}

		private void rbnShowTracks_CheckedChanged(object sender, EventArgs e)
		{
			// With no tracks to show, the view falls back to the OSM source overlays.
			if (velmelix.MainForm.TrackList.Count == 0 || velmelix.MainForm.ovlTracks.Routes.Count == 0)
			{
				rbnShowSource.Checked = true;
				return;
			}
			if (rbnShowTracks.Checked) showOverlays("track");
		}


		private void rbnShowMapObjects_CheckedChanged(object sender, EventArgs e)
		{
			// Needs both map objects in the list and routes on the map-objects overlay; otherwise
			// the view falls back to the source overlays.
			if (velmelix.MainForm.MapObjectList.Count == 0 || velmelix.MainForm.ovlMapObjects.Routes.Count == 0)
			{
				rbnShowSource.Checked = true;
				return;
			}
			if (rbnShowMapObjects.Checked) showOverlays("object");
		}

		private void glueRelationWays_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Restores overlay visibility however the form is closed, including the automatic
			// close in glueRelationWays_Shown.
			cleanup();
		}
	}
}
