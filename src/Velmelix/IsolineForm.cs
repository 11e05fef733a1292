/*
 * Asks an isoline service for the area reachable from a fixed center point within a distance or a
 * travel time, draws the outline on the main form's shared route overlay, and lets the user remove
 * it or save it as a named map object. The constructor fills the controls, btnCalculate_Click
 * turns the settings into request values and draws a Track plus a center marker linked by one
 * random id, and btnRemove_Click and btnSaveAsMapObject_Click find the drawn items again by that
 * id. The UnsavedIsolineOnMap flag drives SetControlStates: while an unsaved isoline is drawn, the
 * settings and calculate button are locked, and only Remove or save clears the flag.
 */
using ValteLor;
using GMap.NET;
using QuaneLio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
    public partial class IsolineForm : Form
    {
        private MapObject isoObject;
        /// <summary>
        /// Shared by all instances and only read through GetRandomNumber, which locks it.
        /// </summary>
        public static readonly Random RandomInstance = new Random();
        private List<PointLatLng> isoPoints;
        private PointLatLng pos;
        /// <summary>
        /// HTML form of the chosen line color, kept in step with pxbLineColor.BackColor by
        /// pxbLineColor_Click; the default matches the Color.Blue set in the constructor.
        /// </summary>
        private string lineColor = "#0000ff";
        /// <summary>
        /// Links the drawn Track (UniqueId) and its marker (Tag); save resets it to 0, which the
        /// save check reads as already saved.
        /// </summary>
        private int LastLineId = 0;

        private bool UnsavedIsolineOnMap = false;

        private string transMode = "";
        private string isoMode = "";
        private int isoValue;

        public IsolineForm(PointLatLng p_position)
        {
            InitializeComponent();
            pos = p_position;
            // Aligns the dialog's right edge with the main form's right edge, 40 pixels below its
            // top; the designer's Manual start position lets these values take effect.
            Left = MainForm.mainformLeft + MainForm.mainformWidth - Width;
            Top = MainForm.mainformTop + 40;
            lblLat.Text = pos.Lat.ToString();
            lblLon.Text = pos.Lng.ToString();
            // Overrides the designer's value of 1, so a time isoline starts at 0 hr. 0 min., which
            // gives an isoValue of 0 seconds.
            updHours.Value = 0;
            updMinutes.Value = 0;
            updLineWidth.Value = (decimal)2.0;
            cmbTransportMode.SelectedIndex = 0;
            pxbLineColor.BackColor = Color.Blue;

            // Only the label changes here; the miles conversion happens in btnCalculate_Click.
            if (MainForm.LengthUnit == "imperial")
            {
                lblDistanceUnit.Text = "mi.";
            }

            SetControlStates();
        }

        /// <summary>
        /// The Remove button stays enabled in both states; the name box and save button are usable
        /// only while an unsaved isoline is drawn.
        /// </summary>
        private void SetControlStates()
        {
            if (UnsavedIsolineOnMap)
            {
                // disable settings
                rbnDistance.Enabled = false;
                updDistance.Enabled = false;
                rbnTime.Enabled = false;
                updHours.Enabled = false;
                updMinutes.Enabled = false;
                cmbTransportMode.Enabled = false;
                pxbLineColor.Enabled = false;
                updLineWidth.Enabled = false;
                // disable calculate button
                btnCalculate.Enabled = false;
                // enable remove button
                btnRemove.Enabled = true;
                // enable isoline save
                txbName.Enabled = true;
                btnSaveAsMapObject.Enabled = true;
            }
            else
            {
                // Only the input that matches the checked radio button is editable.
                if (rbnDistance.Checked)
                {
                    updDistance.Enabled = true;
                    updHours.Enabled = false;
                    updMinutes.Enabled = false;
                }
                else
                {
                    updDistance.Enabled = false;
                    updHours.Enabled = true;
                    updMinutes.Enabled = true;
                }

                rbnDistance.Enabled = true;
                rbnTime.Enabled = true;
                cmbTransportMode.Enabled = true;
                pxbLineColor.Enabled = true;
                updLineWidth.Enabled = true;
                // isoline calculate button
                btnCalculate.Enabled = true;
                // isoline remove button
                btnRemove.Enabled = true;
                // isoline save
                txbName.Enabled = false;
                btnSaveAsMapObject.Enabled = false;
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            transMode = "";

            // Cases must follow the order of the combo items set in the designer: fastest car,
            // shortest car, pedestrian.
            switch (cmbTransportMode.SelectedIndex)
            {
                case 0:
                    transMode = "fastest;car;traffic:disabled";
                    break;
                case 1:
                    transMode = "shortest;car;traffic:disabled";
                    break;
                case 2:
                    transMode = "fastest;pedestrian";
                    break;
                default:
                    break;
            }

            isoMode = "";
            if (rbnDistance.Checked)
            {
                isoMode = "distance";
                if (MainForm.LengthUnit == "imperial")
                {
                    // In imperial mode the miles value times 1000 goes through general.MilesToKm
                    // and the result is truncated to int.
                    isoValue = (int)general.MilesToKm(((Double)updDistance.Value) * 1000);
                }
                else
                {
                    // Kilometres become metres, for example 3 km gives 3000.
                    isoValue = ((int)updDistance.Value) * 1000;
                }
            }
            else
            {
                isoMode = "time";
                // Travel time in seconds, for example 1 hr. 30 min. gives 3600 + 1800 = 5400.
                isoValue = ((int)updHours.Value * 3600) + (((int)updMinutes.Value) * 60);
            }

            isoPoints = HereIsoline.getIsoline(pos, isoMode, isoValue, transMode);

            // On a null or empty result nothing is drawn and the form state stays as it was.
            if (isoPoints != null && isoPoints.Count > 0)
            {
                LastLineId = GetRandomNumber();
                var tRoute = new Track(isoPoints, "iso");
                tRoute.UniqueId = LastLineId;
                tRoute.Stroke = new Pen(pxbLineColor.BackColor, (float)updLineWidth.Value);
                MainForm.ovlRouteAccent.Routes.Add(tRoute);

                TrackPoint tMarker = new TrackPoint(pos, MakeGraphic.circle(9, pxbLineColor.BackColor, 15, 2.0f, Color.White));
                tMarker.Offset = new Point(-7, -7);
                // Same id as the route's UniqueId, so btnRemove_Click can find both items.
                tMarker.Tag = LastLineId;
                tMarker.ToolTipText = getTooltipText();
                MainForm.ovlRouteAccent.Markers.Add(tMarker);
                UnsavedIsolineOnMap = true;
                SetControlStates();
            }
            else
            {
                infoBox.Display("Isoline server did not return an isoline");
            }
        }

        /// <summary>
        /// Reads the current control values rather than the stored isoValue; these match the drawn
        /// isoline because SetControlStates locks the settings while it is unsaved. Example:
        /// "Travel distance: 5 km.\ntransport mode: Pedestrian".
        /// </summary>
        private string getTooltipText()
        {
            string tTxt;
            if (rbnDistance.Checked)
            {
                tTxt = "Travel distance: " + updDistance.Value.ToString() + " " + lblDistanceUnit.Text;
            }
            else
            {
                tTxt = "Travel time: " + updHours.Value.ToString() + " hr. " + updMinutes.Value.ToString() + " min.";
            }

            string final = tTxt + "\ntransport mode: " + cmbTransportMode.Text;
            return final;
        }

        public static int GetRandomNumber()
        {
            // Random is not thread-safe, so the static instance is locked; Next returns a
            // non-negative int below int.MaxValue.
            lock (RandomInstance) // synchronize
            {
                return RandomInstance.Next();
            }
        }

        private void rbnDistance_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStates();
        }

        private void rbnTime_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStates();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only this form's unsaved isoline triggers the questions.
            if (UnsavedIsolineOnMap)
            {
                var saveResult = infoBox.Display("Do you want to save the isoline as a map object?", "There is an unsaved isoline on the map",
                                    "Yes", DialogResult.Yes, "No", DialogResult.No, 1);
                // Returning keeps the dialog open so the user can type a name and use the save
                // button.
                if (saveResult == DialogResult.Yes)
                {
                    return;
                }

                var keepResult = infoBox.Display("Do you want to keep the isoline on the map?", "",
                                    "Yes", DialogResult.Yes, "No", DialogResult.No, 1);

                // Answering Yes leaves the isoline on the map after this form closes.
                if (keepResult == DialogResult.No)
                {
                    btnRemove_Click(null, null);
                }
            }
            Close();
        }

        private void pxbLineColor_Click(object sender, EventArgs e)
        {
            RoColourPicker rcp = new RoColourPicker(pxbLineColor.BackColor, true, false);
            rcp.ShowDialog();
            // Both picker outputs are copied together so the Color used for drawing and the HTML
            // string used for saving stay in step.
            pxbLineColor.BackColor = rcp.NewFinalColor;
            lineColor = rcp.NewHTMLColor;
        }

        /// <summary>
        /// Clears the unsaved flag and re-enables the settings even when no item with the id is
        /// found.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removes only the route of this isoline from the shared overlay. The break stops the loop right
            // after Remove, so enumeration does not continue over the changed collection.
            foreach (Track tRoute in MainForm.ovlRouteAccent.Routes)
            {
                if (tRoute.UniqueId == LastLineId)
                {
                    MainForm.ovlRouteAccent.Routes.Remove(tRoute);
                    break;
                }
            }

            // Same pattern for the marker: only the one tagged with this isoline's id goes, and break ends the loop after
            // the change.
            foreach (TrackPoint tMarker in MainForm.ovlRouteAccent.Markers)
            {
                if (object.Equals(tMarker.Tag, LastLineId))
                {
                    MainForm.ovlRouteAccent.Markers.Remove(tMarker);
                    break;
                }
            }
            UnsavedIsolineOnMap = false;
            SetControlStates();
        }

        /// <summary>
        /// Checks run before any change: a zero id stops the save, then an empty name does.
        /// </summary>
        private void btnSaveAsMapObject_Click(object sender, EventArgs e)
        {
            if (LastLineId == 0)
            {
                infoBox.Display("This object has been saved already");
                return;
            }

            if (String.IsNullOrEmpty(txbName.Text))
            {
                infoBox.Display("Type a name for the map object");
                return;
            }

            // The temporary route and marker are removed; the saved object is drawn again through
            // LoadMapObjects.
            btnRemove_Click(null, null);

            // Zeroed before UniqueId is set, so the saved object carries UniqueId 0.
            LastLineId = 0;
            isoObject = new MapObject();
            isoObject.Type = "isoline";
            isoObject.UniqueId = LastLineId;
            isoObject.Name = txbName.Text;
            isoObject.Description = getTooltipText();
            // The list is shared, not copied; the next calculation assigns a new list to isoPoints
            // rather than changing this one.
            isoObject.Points = isoPoints;
            isoObject.LineColor = lineColor;
            isoObject.LineWidth = (int)updLineWidth.Value;
            isoObject.FillColor = "#10000000";
            isoObject.CenterPosition = pos;
            isoObject.Active = true;
            // The Id returned by addObject is stored before the object is added to
            // MainForm.MapObjectList and the map objects are reloaded.
            isoObject.Id = mapObjectsManage.addObject(isoObject);

            MainForm.MapObjectList.Add(isoObject);
            mapObjectsManage.LoadMapObjects(false);

            LastLineId = 0;
            UnsavedIsolineOnMap = false;
            SetControlStates();
        }

        private void cmbTransportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Shown modally, so this dialog waits until the help window closes.
            help helpform = new help("help1.html", "isolines", "Help");
            helpform.ShowDialog();
        }
    }
}
