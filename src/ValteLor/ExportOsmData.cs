/*
 * Shows every marker from the main form's shared OsmMarkerList in a grid and writes the ticked
 * ones to a MOBC, OSM or GPX file. Rows are added in list order, and every selection handler uses
 * a row's index as the list index, copying its tick into that marker's Selected flag. The writers
 * receive the whole list and read those flags. Per-type totals and selected counts live in fields
 * that analyseQueryResults and analyseSelectedObjects recompute. refreshControlState applies each
 * format's rules to the switches and file extension, then enableExportButton decides whether
 * Export is enabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms;
using GMap.NET;
using GMap.NET.WindowsForms.ToolTips;

namespace ValteLor
{
    public partial class ExportOsmData : Form
    {
        /// <summary>
        /// Row count taken once after filling; the select-all and select-none loops use it as their
        /// upper bound.
        /// </summary>
        private int aantFavs;
        /// <summary>
        /// Totals per object type over the whole marker list, set by analyseQueryResults.
        /// refreshControlState uses them to disable include switches for types that are absent.
        /// </summary>
        private int nrOfNodes;
        private int nrOfWaysLine;
        private int nrOfWaysPolygon;
        private int nrOfRelations;
        /// <summary>
        /// Ticked rows per object type, recounted from the grid checkboxes. They gate the Export
        /// button and are passed to the OSM and MOBC writers.
        /// </summary>
        private int nrOfNodesSelected;
        private int nrOfWaysLineSelected;
        private int nrOfWaysPolygonSelected;
        private int nrOfRelationsSelected;

        /// <summary>
        /// Receives the exportChoices dialog result. "cha" aborts the export and "gen" switches to
        /// a non-existent file name; any other value writes to the existing name.
        /// </summary>
        public static string exportChoice = "ovr";
        public static XmlTextWriter gpxXmlWriter;

        /// <summary>
        /// The default path ends in .mobc to match the MOBC button, which the designer checks.
        /// </summary>
        public ExportOsmData()
        {
            InitializeComponent();

            // Map objects
            txbFile.Text = velmelix.MainForm.tracksFolder + @"\export.mobc";
            // Must follow InitializeComponent because it fills grid cells and sets control states.
            fillDgvOsmMarkers();
            this.BringToFront();
        }

        /// <summary>
        /// Adds one ticked row per marker and sets marker.Selected to true, so the grid and the
        /// list start out agreeing. The colour cell shows the marker's QueryColor as its
        /// background, and the hidden index column holds the row number as text.
        /// </summary>
        private void fillDgvOsmMarkers()
        {
            int j;
            j = 0;

            foreach (OsmMarker marker in velmelix.MainForm.OsmMarkerList)
            {
                // The grid has user row adding turned off, so no placeholder row shifts the
                // indices and row j matches marker j.
                dgvOsmMarkers.Rows.Add(new DataGridViewRow());
                dgvOsmMarkers.Rows[j].Cells["chkSelect"].Value = true;
                dgvOsmMarkers.Rows[j].Cells["objectType"].Value = marker.OsmFeature.ObjectType;

                dgvOsmMarkers.Rows[j].Cells["color"].Style = new DataGridViewCellStyle()
                {
                    BackColor = marker.QueryColor
                };

                dgvOsmMarkers.Rows[j].Cells["name"].Value = marker.Name;
                dgvOsmMarkers.Rows[j].Cells["id"].Value = marker.OsmFeature.Id;
                dgvOsmMarkers.Rows[j].Cells["description"].Value = marker.OsmFeature.GetAllObjectTags();
                dgvOsmMarkers.Rows[j].Cells["index"].Value = j.ToString();

                j++;
                marker.Selected = true;
            }

            //Aantal favorieten telllen
            aantFavs = dgvOsmMarkers.Rows.Count;

            // With an empty list, every selection button and Export are disabled, since there is
            // nothing to act on.
            if (aantFavs > 0)
            {
                btnSelectAll.Enabled = true;
                btnSelectNone.Enabled = true;
                btnSelectHighlighted.Enabled = true;
                btnExport.Enabled = true;
            }
            else
            {
                btnSelectAll.Enabled = false;
                btnSelectNone.Enabled = false;
                btnSelectHighlighted.Enabled = false;
                btnExport.Enabled = false;
            }

            // The order matters. refreshControlState needs the totals to lock absent types, and
            // its GPX branch reads the selected polyline and polygon counts.
            analyseQueryResults();
            analyseSelectedObjects();
            refreshControlState();
        }

        /// <summary>
        /// Counts from the marker list rather than the grid, so unticking rows never changes these
        /// totals. Object types outside the four cases are not counted.
        /// </summary>
        private void analyseQueryResults()
        {
            //Alle getoonde objecten tellen
            nrOfNodes = 0;
            nrOfWaysLine = 0;
            nrOfWaysPolygon = 0;
            nrOfRelations= 0;

            foreach (OsmMarker marker in velmelix.MainForm.OsmMarkerList)
            {
                switch (marker.OsmFeature.ObjectType)
                {
                    case ObjectTypes.node:
                        nrOfNodes++;
                        break;
                    case ObjectTypes.way_line:
                        nrOfWaysLine++;
                        break;
                    case ObjectTypes.way_area:
                        nrOfWaysPolygon++;
                        break;
                    case ObjectTypes.relation:
                        nrOfRelations++;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads each row's checkbox and converts the stored type back through Convert.ToInt32 to
        /// the enum. For example, 3 of 5 node rows ticked gives the label "3 / 5". The Refresh
        /// calls repaint the labels at once.
        /// </summary>
        private void analyseSelectedObjects()
        {
            int i;
            //Geselecteerde objecten tellen
            nrOfNodesSelected = 0;
            nrOfWaysLineSelected = 0;
            nrOfWaysPolygonSelected = 0;
            nrOfRelationsSelected = 0;

            i = dgvOsmMarkers.Rows.Count;
            for (int j = 0; j < i; j++)
            {
                // Every path in this form stores a bool in this cell, which the cast relies on.
                if ((bool)dgvOsmMarkers.Rows[j].Cells["chkSelect"].Value)
                {

                    switch ((ObjectTypes)Convert.ToInt32(dgvOsmMarkers.Rows[j].Cells["objectType"].Value))
                    {
                        case ObjectTypes.node:
                            nrOfNodesSelected++;
                            break;
                        case ObjectTypes.way_line:
                            nrOfWaysLineSelected++;
                            break;
                        case ObjectTypes.way_area:
                            nrOfWaysPolygonSelected++;
                            break;
                        case ObjectTypes.relation:
                            nrOfRelationsSelected++;
                            break;
                    }
                }
            }

            //Weergeven
            lblNrOfNodes.Text = nrOfNodesSelected.ToString() + " / " + nrOfNodes.ToString();
            lblNrOfPolylines.Text = nrOfWaysLineSelected.ToString() + " / " + nrOfWaysLine.ToString();
            lblNrOfPolygons.Text = nrOfWaysPolygonSelected.ToString() + " / " + nrOfWaysPolygon.ToString();
            lblNrOfRelations.Text = nrOfRelationsSelected.ToString() + " / " + nrOfRelations.ToString();

            lblNrOfNodes.Refresh();
            lblNrOfPolylines.Refresh();
            lblNrOfPolygons.Refresh();
            lblNrOfRelations.Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The include switches are handled first on every call, each enabled only if its type
        /// exists and otherwise unchecked and locked. Because of this, leaving GPX re-enables the
        /// polygon and relation switches, but they stay unchecked. The format branches then fix the
        /// write-detail switches and replace the file extension.
        /// </summary>
        private void refreshControlState()
        {
            //Export include switches
            if (nrOfNodes > 0)
            {
                chkIncludeNodes.Enabled = true;
            }
            else
            {
                chkIncludeNodes.Checked = false;
                chkIncludeNodes.Enabled = false;
            }
            if (nrOfWaysLine > 0)
            {
                chkIncludeWaysLine.Enabled = true;
            }
            else
            {
                chkIncludeWaysLine.Checked = false;
                chkIncludeWaysLine.Enabled = false;
            }
            if (nrOfWaysPolygon > 0)
            {
                chkIncludeWayspolygon.Enabled = true;
            }
            else
            {
                chkIncludeWayspolygon.Checked = false;
                chkIncludeWayspolygon.Enabled = false;
            }
            if (nrOfRelations > 0)
            {
                chkIncludeRelations.Enabled = true;
            }
            else
            {
                chkIncludeRelations.Checked = false;
                chkIncludeRelations.Enabled = false;
            }
            //Write details switches
            if (rbnTypeMobc.Checked)
            {
                // MOBC always writes tags separately and always includes length and area, so those
                // options are forced on and locked.
                rbnTagsSeparate.Checked = true;

                rbnTagsInDescription.Enabled = false;

                chkWriteLength.Checked = true;
                chkWriteLength.Enabled = false;
                chkWriteArea.Checked = true;
                chkWriteArea.Enabled = false;
                chkWriteId.Enabled = true;

                //Set file extension
                txbFile.Text = velmelix.general.addExtensionToFileName(txbFile.Text, "mobc");
            }

            // OSM output is forced to separate tags with the ID on, and length and area are off
            // and locked.
            if (rbnTypeOsm.Checked)
            {
                rbnTagsSeparate.Enabled = true;
                rbnTagsSeparate.Checked = true;

                rbnTagsInDescription.Enabled = false;

                chkWriteLength.Checked = false;
                chkWriteLength.Enabled = false;
                chkWriteArea.Checked = false;
                chkWriteArea.Enabled = false;
                chkWriteId.Checked = true;
                chkWriteId.Enabled = false;

                //Set file extension
                txbFile.Text = velmelix.general.addExtensionToFileName(txbFile.Text , "osm");
            }

            if (rbnTypeGpx.Checked)
            {
                // Only for mobc and osm, gpx polygons are written in gpx-xml as polylines because gpx has no polygons
                chkIncludeWayspolygon.Checked = false;
                chkIncludeWayspolygon.Enabled = false;
                //since gpx has no relations
                chkIncludeRelations.Checked = false;
                chkIncludeRelations.Enabled = false;

                // Writing tags into the description is only offered while tags are written at all.
                // Length and area are offered only when polylines or polygons are ticked.
                rbnTagsInDescription.Enabled = chkWriteTag.Checked;
                chkWriteLength.Enabled = nrOfWaysLineSelected > 0;
                chkWriteArea.Enabled = nrOfWaysPolygonSelected > 0;
                chkWriteId.Enabled = true;

                //Set file extension
                txbFile.Text = velmelix.general.addExtensionToFileName(txbFile.Text, "gpx");
            }

            enableExportButton();
        }


        /// <summary>
        /// Export is enabled only if some type has ticked rows and its include switch on, and the
        /// file name passes the check. For example, 2 ticked polylines with the polyline switch off
        /// and nothing else ticked leaves Export disabled. The check can rewrite txbFile and shows
        /// an info box when the name is empty, and it runs on every selection change.
        /// </summary>
        private void enableExportButton()
        {
            //Export mit controls mit Leben fllen

            if (((nrOfNodesSelected > 0) && chkIncludeNodes.Checked ) ||
                ((nrOfWaysLineSelected > 0) && chkIncludeWaysLine.Checked) ||
                ((nrOfWaysPolygonSelected > 0) && chkIncludeWayspolygon.Checked) ||
                ((nrOfRelationsSelected > 0) && chkIncludeRelations.Checked ))
                {

                if (isValidExportFileName())
                {
                    btnExport.Enabled = true;
                }
                else
                {
                    btnExport.Enabled = false;
                }
            }
            else
            {
                btnExport.Enabled = false;
            }
        }

        /// <summary>
        /// Each format button reruns the whole control-state pass, which also re-applies the file
        /// extension.
        /// </summary>
        private void rbnTypeMobc_CheckedChanged(object sender, EventArgs e)
        {
            refreshControlState();
        }

        private void rbnTypeOsm_CheckedChanged(object sender, EventArgs e)
        {
            refreshControlState();
        }

        private void rbnTyepGpx_CheckedChanged(object sender, EventArgs e)
        {
            refreshControlState();
        }

        /// <summary>
        /// Ticks every row and marker but leaves the include switches alone, so ticked objects of a
        /// switched-off type still do not enable Export.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < this.aantFavs; i++)
            {
                dgvOsmMarkers.Rows[i].Cells["chkSelect"].Value = true;
                velmelix.MainForm.OsmMarkerList[i].Selected = true;
            }

            analyseSelectedObjects();
            enableExportButton();
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < this.aantFavs; i++)
            {
                dgvOsmMarkers.Rows[i].Cells["chkSelect"].Value = false;
                velmelix.MainForm.OsmMarkerList[i].Selected = false;
            }

            analyseSelectedObjects();
            enableExportButton();
        }

        /// <summary>
        /// item.Selected is the grid's row highlight under full-row selection, not the checkbox.
        /// Only highlighted rows get ticked, and each row's index addresses its marker.
        /// </summary>
        private void btnSelectHighlighted1_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dgvOsmMarkers.Rows)
            {
                if (item.Selected)
                {
                    item.Cells["chkSelect"].Value = true;
                    velmelix.MainForm.OsmMarkerList[item.Index].Selected = true;
                }
            }

            analyseSelectedObjects();
            enableExportButton();
        }

        /// <summary>
        /// Runs for a click on any cell and copies column 0, the Select checkbox, into the marker.
        /// </summary>
        private void dgvOsmMarkers_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvOsmMarkers.CurrentRow == null)
            {
                return;
            }
            // Moving the current cell off the checkbox column ends its edit, so the click's new
            // tick state is in the cell value before it is read.
            dgvOsmMarkers.CurrentCell = dgvOsmMarkers.CurrentRow.Cells[1];

            velmelix.MainForm.OsmMarkerList[this.dgvOsmMarkers.CurrentCell.RowIndex].Selected =  (bool)dgvOsmMarkers.CurrentRow.Cells[0].Value;

            analyseSelectedObjects();
            enableExportButton();
        }

        /// <summary>
        /// An empty name shows an info box and returns false, and any other name returns true. The
        /// extension test is a case-insensitive substring check: a name containing ".gpx" anywhere
        /// counts as having it. Otherwise addExtensionToFileName adds the extension and the text
        /// box is updated.
        /// </summary>
        private bool isValidExportFileName()
        {
            if (txbFile.Text == String.Empty)
            {
                DialogResult result = infoBox.Display("No file name entered");
                return false;
            }

            switch (rbnTypeGpx.Checked)
            {
                case true:
                    if (txbFile.Text.ToLower().Contains(".gpx") == false)
                    {
                        txbFile.Text = velmelix.general.addExtensionToFileName(txbFile.Text, "gpx");
                    }
                    break;
                default: break;
            }

            switch (rbnTypeOsm.Checked)
            {
                case true:
                    if (txbFile.Text.ToLower().Contains(".osm") == false)
                    {
                        txbFile.Text = velmelix.general.addExtensionToFileName(txbFile.Text, "osm");
                    }
                    break;
                default: break;
            }

            switch (rbnTypeMobc.Checked)
            {
                case true:
                    if (txbFile.Text.ToLower().Contains(".mobc") == false)
                    {
                        txbFile.Text = velmelix.general.addExtensionToFileName(txbFile.Text, "mobc");
                    }
                    break;
                default: break;
            }
            return true;
        }

        /// <summary>
        /// The dialog starts in the tracks folder with a filter for the checked format. Its result
        /// replaces the text box content directly.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if (rbnTypeGpx.Checked)
            {
                txbFile.Text = velmelix.general.selectFilePath(velmelix.MainForm.tracksFolder, "GPX files |*.gpx");
            }

            if (rbnTypeOsm.Checked)
            {
                txbFile.Text = velmelix.general.selectFilePath(velmelix.MainForm.tracksFolder, "OSM files |*.osm");
            }

            if (rbnTypeMobc.Checked)
            {
                txbFile.Text = velmelix.general.selectFilePath(velmelix.MainForm.tracksFolder, "Map Objects collection files |*.mobc");
            }
        }

        private void dgvOsmMarkers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The placement buttons follow the Tags switch. MOBC and OSM always keep Separate checked
        /// and In-description locked, while GPX lets both follow the switch.
        /// </summary>
        private void chkWriteTags_Click(object sender, EventArgs e)
        {
            rbnTagsSeparate.Enabled = chkWriteTag.Checked;

            if (rbnTypeMobc.Checked)
            {
                rbnTagsSeparate.Checked = true;
                rbnTagsInDescription.Enabled = false;
                rbnTagsSeparate.Enabled = chkWriteTag.Checked;
            }
            else
            {
                rbnTagsSeparate.Enabled = chkWriteTag.Checked;
                if (rbnTypeOsm.Checked)
                {
                    rbnTagsSeparate.Checked = true;
                    rbnTagsInDescription.Enabled = false;
                }
                else
                {
                    rbnTagsInDescription.Enabled = chkWriteTag.Checked;
                }
            }

            

        }

        /// <summary>
        /// The folder is checked or created first; on failure an info box shows and nothing is
        /// written. Exactly one format button is checked, so one writer runs, taking the whole
        /// marker list and picking objects by their Selected flags.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            //Create folder if it doesn't exist
            if (!velmelix.general.FolderExists( Path.GetDirectoryName(txbFile.Text), true, true))
            {
                DialogResult result = infoBox.Display("Cannot create folder: " + Path.GetDirectoryName(txbFile.Text));
                return;
            }

            //Check if file will overwritten and ask for confirmation to overwrite or to add timestamp
            string theFileName = txbFile.Text;
            // The confirmation dialog only appears when the target file already exists.
            if (File.Exists(theFileName))
            {
                exportChoices exportChoices = new exportChoices(txbFile.Text, "osm", false);
                exportChoices.ShowDialog();
                exportChoice = exportChoices.choice;

                if (exportChoice == "cha")
                {
                    return;
                }
                else
                {
                    if (exportChoice == "gen")
                    {
                        txbFile.Text = velmelix.general.nonExistentFilename(txbFile.Text);
                    }
                }
                // Repaints the text box so a name generated by "gen" is visible before the write
                // starts.
                txbFile.Refresh();
            }

            //Export geselecteerd als gpx
            if (rbnTypeGpx.Checked)
            {
                // The GPX writer takes no relations switch and no counts, in line with GPX having
                // no relations.
                XmlWriterOsm.WriteOsmDataAsGpx(
                    txbFile.Text, 
                    velmelix.MainForm.OsmMarkerList, 
                    chkIncludeNodes.Checked, 
                    chkIncludeWaysLine.Checked,
                    chkIncludeWayspolygon.Checked,
                    chkWriteTag.Checked, rbnTagsSeparate.Checked,
                    chkWriteId.Checked,
                    chkWriteLength.Checked,
                    chkWriteArea.Checked);
            }

                //Export geselecteerd als osm
            if (rbnTypeOsm.Checked)
            {
                XmlWriterOsm.WriteOsmDataAsOsm(
                    txbFile.Text, 
                    velmelix.MainForm.OsmMarkerList, 
                    chkIncludeNodes.Checked,
                    chkIncludeWaysLine.Checked,
                    chkIncludeWayspolygon.Checked,
                chkIncludeRelations.Checked,
                chkWriteTag.Checked, 
                    rbnTagsSeparate.Checked,
                    chkWriteId.Checked,
                    chkWriteLength.Checked,
                    chkWriteArea.Checked,
                    nrOfNodesSelected,
                    nrOfWaysLineSelected,
                    nrOfWaysPolygonSelected,
                    nrOfRelationsSelected
            ); 
            }

            //Export geselecteerd als mobc
            if (rbnTypeMobc.Checked)
            {
                // Same arguments as the OSM writer plus a final 0.
                XmlWriterOsm.WriteOsmDataAsMobc(
                    txbFile.Text,
                    velmelix.MainForm.OsmMarkerList,
                    chkIncludeNodes.Checked,
                    chkIncludeWaysLine.Checked,
                    chkIncludeWayspolygon.Checked,
                    chkIncludeRelations.Checked,
                    chkWriteTag.Checked,
                    rbnTagsSeparate.Checked,
                    chkWriteId.Checked,
                    chkWriteLength.Checked,
                    chkWriteArea.Checked,
                    nrOfNodesSelected,
                    nrOfWaysLineSelected,
                    nrOfWaysPolygonSelected,
                    nrOfRelationsSelected,
                    0);
            }
            flashmessage("Export ready");
            // With UseLastTracksFolder set, later dialogs and default paths start in the folder
            // just written to.
            if (velmelix.MainForm.UseLastTracksFolder)
            {
                velmelix.MainForm.tracksFolder = Path.GetDirectoryName(txbFile.Text);
            }
        }

        /// <summary>
        /// Shows the label until the next timer tick, which comes 3000 ms after Start.
        /// </summary>
        private void flashmessage(string p_message)
        {
            lblMessage.Text = p_message;
            lblMessage.Visible = true;
            tmrMessage.Start();
        }
        /// <summary>
        /// Stopping makes the timer fire once per flash. The designer enables it, so one tick also
        /// comes soon after the form opens and hides the already hidden label.
        /// </summary>
        private void tmrMessage_Tick(object sender, EventArgs e)
        {
            tmrMessage.Stop();
            lblMessage.Text = "";
            lblMessage.Visible = false;
        }

        /// <summary>
        /// Mirrors the highlighted-select handler, unticking the highlighted rows and their
        /// markers.
        /// </summary>
        private void btnDeselectHighlighted_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dgvOsmMarkers.Rows)
            {
                if (item.Selected)
                {
                    item.Cells["chkSelect"].Value = false;
                    velmelix.MainForm.OsmMarkerList[item.Index].Selected = false;
                }
            }

            analyseSelectedObjects();
            enableExportButton();
        }

        /// <summary>
        /// Switching nodes off unticks every node row and marker. Switching it back on does not
        /// re-tick them, so the user must select them again. The direct enum cast works because the
        /// fill stored the enum value itself in this cell.
        /// </summary>
        private void chkIncludeNodes_Click(object sender, EventArgs e)
        {
            //Deselect all nodes when "Include nodes" is clicked off
            if (chkIncludeNodes.Checked == false)
            {
                foreach (DataGridViewRow item in dgvOsmMarkers.Rows)
                {
                    if ((ObjectTypes)item.Cells["objectType"].Value == ObjectTypes.node)
                    {
                        item.Cells["chkSelect"].Value = false;
                        velmelix.MainForm.OsmMarkerList[item.Index].Selected = false;
                    }
                }
            }
            analyseSelectedObjects();
            enableExportButton();
        }

        /// <summary>
        /// When switched on, MOBC forces the length switch on and GPX re-enables it, while OSM
        /// leaves it off and locked. When switched off, polyline rows are unticked and length is
        /// cleared and locked, since there are no lines to measure.
        /// </summary>
        private void chkIncludeWaysLine_Click(object sender, EventArgs e)
        {

            if (chkIncludeWaysLine.Checked)
            {
                if (rbnTypeMobc.Checked)
                {
                    chkWriteLength.Checked = true;
                }
                else if (rbnTypeOsm.Checked == false)
                {
                    chkWriteLength.Enabled = true;
                }
            }
            else
            {
                //Deselect all polylines when "Include polylines" is clicked off
                foreach (DataGridViewRow item in dgvOsmMarkers.Rows)
                {
                    if ((ObjectTypes)item.Cells["objectType"].Value == ObjectTypes.way_line)
                    {
                        item.Cells["chkSelect"].Value = false;
                        velmelix.MainForm.OsmMarkerList[item.Index].Selected = false;
                    }
                }
                chkWriteLength.Checked = false;
                chkWriteLength.Enabled = false;
            }
            analyseSelectedObjects();
            enableExportButton();
        }

        /// <summary>
        /// Same pattern as the polyline switch, applied to polygon rows and the area switch.
        /// </summary>
        private void chkIncludeWayspolygon_Click(object sender, EventArgs e)
        {

            if (chkIncludeWayspolygon.Checked)
            {
                if (rbnTypeMobc.Checked)
                {
                    chkWriteArea.Checked = true;
                }
                else if (rbnTypeOsm.Checked == false)
                {
                    chkWriteArea.Enabled = true;
                }
            }
            else
            {
                //Deselect all polygons when "Include polygons" is clicked off
                foreach (DataGridViewRow item in dgvOsmMarkers.Rows)
                {
                    if ((ObjectTypes)item.Cells["objectType"].Value == ObjectTypes.way_area)
                    {
                        item.Cells["chkSelect"].Value = false;
                        velmelix.MainForm.OsmMarkerList[item.Index].Selected = false;
                    }
                }
                chkWriteArea.Checked = false;
                chkWriteArea.Enabled = false;
            }
            analyseSelectedObjects();
            enableExportButton();
        }
         /// <summary>
         /// Like the node switch, switching relations off unticks relation rows, and switching on
         /// restores nothing.
         /// </summary>
         private void chkIncludeRelations_Click(object sender, EventArgs e)
        {

            if (chkIncludeRelations.Checked == false)
            {
                //Deselect all relations when "Include relations" is clicked off
                foreach (DataGridViewRow item in dgvOsmMarkers.Rows)
                {
                    if ((ObjectTypes)item.Cells["objectType"].Value == ObjectTypes.relation)
                    {
                        item.Cells["chkSelect"].Value = false;
                        velmelix.MainForm.OsmMarkerList[item.Index].Selected = false;
                    }
                }
            }
            analyseSelectedObjects();
            enableExportButton();
        }

        private void lblFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Brings the form forward when the pointer enters it.
        /// </summary>
        private void ExportOsmData_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Entering the grid raises the grid's own MouseEnter rather than the form's, so it is
        /// wired separately.
        /// </summary>
        private void dgvOsmMarkers_MouseEnter(object sender, EventArgs e)
        {
            this.BringToFront();
        }
    }
}
