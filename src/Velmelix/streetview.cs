/*
 * Shows a street-level photo for a map position and lets the user walk and look around by clicking
 * the picture or the pan, tilt and zoom buttons. showStreetView is the central path: it saves the
 * current pose for undo, builds one query from size, field of view, location, heading and pitch,
 * asks the metadata endpoint first so the camera snaps to the real panorama position, then
 * downloads the image into pnlBrowser's background. It reports the result to the map through the
 * CameraDirection and setMapPositions delegates. Mouse moves over the picture turn the pointer
 * position into a step and a swing, using zone limits recomputed on resize, and a click applies
 * them. Window placement and toggle states live in static MainForm settings, read when shown and
 * written on deactivate and close, and the caller must assign the delegate fields before showing
 * the form.
 */
namespace velmelix
{
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Net;
	using System.Windows.Forms;
	using testForms;
	using ValteLor;
	using QuaneLio;
	using Newtonsoft.Json;

	public class streetview : Form
	{
		/// <summary>
		/// Invoked with the camera position, 1.0 and true whenever chkFollowCamera is checked.
		/// </summary>
		public dlgMapPositon setMapPositions;

		/// <summary>
		/// Receives the position and heading after each image load; the pan handlers call it again
		/// with PointLatLng.Empty and only the new heading.
		/// </summary>
		public dlgStreetPicsViewPositionAndDirection CameraDirection;

		/// <summary>
		/// Invoked with false from the FormClosing handler.
		/// </summary>
		public dlgStreetviewOnOff CloseStreetviewMode;

		/// <summary>
		/// mDate through mPosition are filled by getMetadataForImage; on a non-OK status they are
		/// cleared, except mPosition, which keeps its last value.
		/// </summary>
		private string mDate;

		private string mStatus;

		private double mLat;

		private double mLon;

		private string mCopyright;

		private PointLatLng mPosition;

		/// <summary>
		/// Heading in degrees, kept in 0..359 by the pan and click handlers; a negative value sends
		/// no heading at all.
		/// </summary>
		private int ViewDirection;

		/// <summary>
		/// Pitch sent to the service, held between -75 and 75 by the tilt buttons in steps of 15.
		/// </summary>
		private int tiltAngle;

		/// <summary>
		/// Field of view in degrees sent as fov; starts at 90 and is reset to 90 by clicking its
		/// label.
		/// </summary>
		private int viewAngle;

		/// <summary>
		/// Pose saved by each showStreetView call for one-step undo; PointLatLng.Empty disables the
		/// undo button.
		/// </summary>
		public PointLatLng PreviousCameraPosition;

		public int PreviousCameraViewDirection;

		/// <summary>
		/// While true, SetControlsState keeps undo disabled; SetControlsState clears it on every
		/// run, so it holds only until that call.
		/// </summary>
		public bool initializing;

		private PointLatLng cameraPosition;

		/// <summary>
		/// Heading fragment of the query, empty when ViewDirection is negative.
		/// </summary>
		private string viewDirectionString = "&heading=0";

		/// <summary>
		/// Query string shared by the metadata request and the image request.
		/// </summary>
		private string requestParameters = "";

		/// <summary>
		/// Target pose computed by a picture click before it is passed to showStreetView.
		/// </summary>
		private PointLatLng AskedCameraPosition;

		private int AskedCameraViewDirection;

		/// <summary>
		/// Recomputed as half the view angle on each pan, so with fov 90 one press turns 45
		/// degrees.
		/// </summary>
		private int panStep = 30;

		/// <summary>
		/// Zone boundaries in panel pixels, set by pnlBrowser_SizeChanged at 40% and 60% of the
		/// width and 80% of the height.
		/// </summary>
		private float leftZoneLimit;

		private float rightZoneLimit;

		private float topZoneLimit;

		private float bottomZoneLimit;

		/// <summary>
		/// Step at the top edge of the picture; it shrinks linearly to 10 at bottomZoneLimit.
		/// </summary>
		private readonly float MaxStep = 60f;

		/// <summary>
		/// Heading change at the far left or right edge of the picture.
		/// </summary>
		private readonly float MaxSwing = 120f;

		private Label lblCopyright;

		private Label lblImageDate;

		private Label lblTiltAngle;

		private Label lblviewAngle;

		private Pen arrowPen = new Pen(Color.FromArgb(128, Color.Black), 6);

		private IContainer components = null;

		private ToolTip toolTip1;

		private TextBox txbAdres;

		private RoSwitch chkOnTop;

		private RoSwitch chkFollowCamera;

		private RoSwitch chkAdresLookup;

		private RoButton btnCopyAddress;

		private RoButton btnSavePicture;

		private RoButton btnClose;

		private RoButton btnInfo;

		private Panel pnlBrowser;

		private RoButton btnPanLeft;

		private RoButton btnTiltUp;

		private RoButton btnTiltDown;

		private RoButton btnPanRight;

		private RoButton btnZoomPlus;

		private RoButton btnZoomMinus;

		private RoButton btnShowGrid;

		private RoButton btnUndoStep;

		private Label lblStepSwingInfo;

		/// <summary>
		/// Exceptions from the map delegate are swallowed so a failed map update does not stop the
		/// image load.
		/// </summary>
		public PointLatLng CameraPosition
		{
			get => this.cameraPosition;
			set
			{
				this.cameraPosition = value;
				if (this.chkFollowCamera.Checked)
				{
					try
					{
						this.setMapPositions(this.cameraPosition, 1.0, true);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Step passed to GeoOffset on the next left click; pnlBrowser_MouseMove sets it to 0 below
		/// the bottom zone or on the top pixel row.
		/// </summary>
		public int CameraStep
		{
			get; set;
		}

		/// <summary>
		/// Heading change for the next click, negative for left, 0 in the middle zone.
		/// </summary>
		public int CameraSwing
		{
			get; set;
		}

		/// <summary>
		/// The form starts fully transparent; StreetviewShown restores its stored placement before
		/// making it visible.
		/// </summary>
		public streetview(PointLatLng p_location)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			InitializeComponent();
			Opacity = 0;
			viewAngle = 90;
			ViewDirection = 0;
			tiltAngle = 0;
			CameraStep = 20;

			pnlBrowser.Paint += new PaintEventHandler(this.pnlBrowser_Paint);
			lblStepSwingInfo.Text = "";
			this.initializing = true;

			this.SetControlsState();
			this.arrowPen.StartCap = LineCap.RoundAnchor;
			this.arrowPen.EndCap = LineCap.ArrowAnchor;
		}

		/// <summary>
		/// Order matters: toggles are applied first, geometry is restored, then zone limits are
		/// computed directly because they stay zero until the panel size is read, and only then is
		/// the first image requested.
		/// </summary>
		private void StreetviewShown(object sender, EventArgs e)
		{
			chkOnTop.Checked = MainForm.StreetviewStartOnTop;
			TopMost =  MainForm.StreetviewStartOnTop;
			chkFollowCamera.Checked = MainForm.StreetviewMapFollowsCamera;
			chkAdresLookup.Checked = MainForm.StreetviewShowAddress;

			ChkAdresLookupCheckedChanged(null, null);

			SetDimensions();
			pnlBrowser_SizeChanged(null, null);
			Invalidate();
			Opacity = 255;

			PreviousCameraPosition = CameraPosition;
			PreviousCameraViewDirection = ViewDirection;

			showStreetView(true, CameraPosition, ViewDirection, initializing);
		}

		/// <summary>
		/// Undo is enabled only when a previous pose exists, differs from the current one and the
		/// form is not initializing.
		/// </summary>
		private void SetControlsState()
		{
			if (MainForm.StreetviewShowGrid)
			{
				btnShowGrid.BackColor = Color.GreenYellow;
			}
			else
			{
				btnShowGrid.BackColor = Color.LightGray;
			}
			this.lblStepSwingInfo.Visible = MainForm.StreetviewShowGrid;
			pnlBrowser.Invalidate();

			if (PreviousCameraPosition == PointLatLng.Empty || CameraPosition == PreviousCameraPosition || this.initializing)
			{
				btnUndoStep.BackColor = Color.LightGray;
				btnUndoStep.Enabled = false;
			}
			else
			{
				btnUndoStep.BackColor = Color.LightGreen;
				btnUndoStep.Enabled = true;
			}
			this.initializing = false;
		}

		/// <summary>
		/// Width and height are each capped at 640, so a 700x350 panel requests "640x350". When
		/// metadata reports OK, the camera moves to the panorama's real position and the query is
		/// rebuilt with it. Any failure in the requests or the image decoding ends in a message
		/// box, possibly after some labels have already changed.
		/// </summary>
		public void showStreetView(bool p_addressLookup, PointLatLng p_cameraPos, int p_viewdirection, bool p_initial)
		{
			// Runs on every call, including undo, so the pose before this call is always what undo
			// returns to.
			PreviousCameraPosition = CameraPosition;
			PreviousCameraViewDirection = ViewDirection;

			CameraPosition = p_cameraPos;
			ViewDirection = p_viewdirection;

			if (ViewDirection >= 0)
				viewDirectionString = "&heading=" + ViewDirection.ToString();
			else
				viewDirectionString = "";

			string XMaxValue = Math.Min(640, pnlBrowser.ClientRectangle.Width).ToString();
			string YMaxValue = Math.Min(640, pnlBrowser.ClientRectangle.Height).ToString();
			string sKey = "YOUR_GOOGLE_API_KEY";

			this.requestParameters =
				 "?size=" + XMaxValue + "x" + YMaxValue +
				 "&format=png" +
				 "&fov=" + viewAngle.ToString() +
				 "&location=" + general.PuntLatLonString(CameraPosition, ",") + "&sensor=false" +
				 viewDirectionString +
				 "&key=" + sKey + "&pitch=" + tiltAngle.ToString() +
				 "";


			try
			{
				getMetadataForImage(this.requestParameters);

				if (mStatus.Length > 1 && mStatus.Substring(0, 2) == "OK")
				{
					lblImageDate.Text = "Date: " + mDate;
					lblCopyright.Text = mCopyright;
					CameraPosition = mPosition;

					requestParameters =
						 "?size=" + XMaxValue + "x" + YMaxValue +
						 "&format=png" +
						 "&fov=" + viewAngle.ToString() +
						 "&location=" + general.PuntLatLonString(CameraPosition, ",") + "&sensor=false" +
						 viewDirectionString +
						 "&key=" + sKey + "&pitch=" + tiltAngle.ToString() +
						 "";
				}
				else
				{
					lblImageDate.Text = "";
					lblCopyright.Text = "";
				}
				lblImageDate.Refresh();

				string URL = "http://maps.googleapis.com/maps/api/streetview" +
					 requestParameters;

				WebRequest myRequest = WebRequest.Create(URL);
				Bitmap myBitmap;
				// The decoded bitmap is copied because a Bitmap built from a stream needs that
				// stream to stay open; the copy survives disposing the response.
				using (WebResponse myResponse = myRequest.GetResponse())
				using (Stream responseStream = myResponse.GetResponseStream())
				using (Bitmap loadedBitmap = new Bitmap(responseStream))
				{
					myBitmap = new Bitmap(loadedBitmap);
				}

				pnlBrowser.BackgroundImage = myBitmap;

				// Pan, tilt and zoom pass false because the position does not change, which saves
				// a geocoding call.
				if (this.chkAdresLookup.Checked && p_addressLookup)
					showAddress();

				lblviewAngle.Text = viewAngle.ToString();
				lblTiltAngle.Text = tiltAngle.ToString();
				// Passing true here keeps undo disabled for the first load, since SetControlsState
				// reads this flag.
				this.initializing = p_initial;

				this.SetControlsState();
				this.CameraDirection(this.CameraPosition, this.ViewDirection);
			}
			catch (Exception e)
			{
				infoBox.Display("The Google server did not respond: " + e.Message);
			}
		}

		private void getMetadataForImage(string p_requestParameters)
		{
			try
			{
				WebRequest myRequest = WebRequest.Create("https://maps.googleapis.com/maps/api/streetview/metadata" + p_requestParameters);
				WebResponse myResponse = myRequest.GetResponse();
				Stream responseStream = myResponse.GetResponseStream();
				StreamReader reader = new StreamReader(responseStream);
				string output = reader.ReadToEnd();
				reader.Close();
				myResponse.Close();
				StreetviewMetadata myDeserializedClass = (StreetviewMetadata)JsonConvert.DeserializeObject(output, typeof(StreetviewMetadata));
				if (myDeserializedClass.status == "OK")
				{
					this.mStatus = myDeserializedClass.status;
					this.mDate = myDeserializedClass.date;
					this.mLat = myDeserializedClass.location.lat;
					this.mLon = myDeserializedClass.location.lng;
					this.mCopyright = myDeserializedClass.copyright;
					this.mPosition = new PointLatLng(mLat, mLon);
				}
				else
				{
					this.mStatus = myDeserializedClass.status;
					this.mDate = "";
					this.mLat = 0.0;
					this.mLon = 0.0;
					this.mCopyright = "";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads so the requested size matches the resized panel.
		/// </summary>
		private void MapviewResizeEnd(object sender, EventArgs e)
		{
			showStreetView(true, CameraPosition, ViewDirection, initializing);
		}

		private void showAddress()
		{
			string address = geocode.getAddressFromLocationGoogle(CameraPosition.Lat, CameraPosition.Lng);
			txbAdres.Text = address;
		}

		private void PxbInfoClick(object sender, EventArgs e)
		{
			string info =
				 "You can click the picture in different zones.\n" +
				 "To show these zones, click the grid button.\n" +
				 "A click at the upper zone of the picture advances the camera by 10 to 60m. in the view\n" +
				 "direction.\n" +
				 "A click at the left zone also rotates the view direction to the left by 1 to 120 degrees.\n" +
				 "At the right zone to the right and at the middle zone without direction change.\n" +
				 "Click the round Undo button under the picture to undo the last step.\n" +
				 "\n" +
				 "Street Pics is based on Google Streetview static images service.\n" +
				 "Sometimes, you may encounter unexpected behaviour:\n" +
				 "\n" +
				 "-- Not every spot on earth is recorded of course. If you click a position on the map, which is far away from the nearest available image, a message is displayed: 'Sorry, we have no imagery here'.\n" +
				 "\n" +
				 "-- If an image is available within a certain range, it is displayed, but the camera position can be different from the location you clicked. In that case, the camera icon snaps to the real camera position.\n" +
				 "\n" +
				 "-- Sometimes, the view direction of the camera is different from the direction you asked for.\n" +
				 "\n" +
				 "--The address lookup may show a slightly different addres. For best address results, zoom in as far as possible, then click.";
			infoBox.Display(info, "Info about Street Pics");
		}

		private void BtnCopyAddressClick(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(txbAdres.Text);
		}

		/// <summary>
		/// Brings the window forward on hover only when the MainForm setting allows it.
		/// </summary>
		private void StreetviewMouseHover(object sender, EventArgs e)
		{
			if (MainForm.ActivateWindowOnMouseHover)
			{
				Activate();
				BringToFront();
			}
		}

		/// <summary>
		/// Saves placement each time the window loses focus, so it reopens where it was left.
		/// </summary>
		private void StreetviewDeactivate(object sender, EventArgs e)
		{
			StoreDimensions();
		}

		private void SetDimensions()
		{
			Left = MainForm.streetviewWindowLeft;
			Top = MainForm.streetviewWindowTop;
			Width = MainForm.streetviewWindowWidth;
			Height = MainForm.streetviewWindowHeight;
		}

		private void StoreDimensions()
		{
			MainForm.streetviewWindowLeft = Left;
			MainForm.streetviewWindowTop = Top;
			MainForm.streetviewWindowWidth = Width;
			MainForm.streetviewWindowHeight = Height;
		}

		/// <summary>
		/// A visible grid is first switched off through the grid button handler, which also updates
		/// the stored setting.
		/// </summary>
		private void BtnSavePictureClick(object sender, EventArgs e)
		{
			if (MainForm.StreetviewShowGrid)
			{
				btnShowGrid_Click(null, null);
			}

			savePicture();
		}

		/// <summary>
		/// Uses the shown address, or looks one up when the box is empty, falling back to "Address
		/// not found"; line breaks become ", " so the address fits on one line.
		/// </summary>
		private void savePicture()
		{
			try
			{
				Bitmap map = new Bitmap(pnlBrowser.BackgroundImage);
				string embeddedAddress;
				if (string.IsNullOrEmpty(txbAdres.Text))
				{
					try
					{
						embeddedAddress = geocode.getAddressFromLocationGoogle(CameraPosition.Lat, CameraPosition.Lng);
					}
					catch
					{
						embeddedAddress = "Address not found";
					}
				}
				else
				{
					embeddedAddress = txbAdres.Text;
				}
				embeddedAddress = embeddedAddress.Replace("\n", ", ");

				streetviewSavePicture svpicedit = new streetviewSavePicture(map, embeddedAddress, CameraPosition, "");
				svpicedit.ShowDialog();
			}
			catch (Exception err)
			{
				infoBox.Display(err.Message);
			}
		}

		/// <summary>
		/// Resets pitch to 0 and reloads without an address lookup.
		/// </summary>
		private void LblTiltAngleMouseClick(object sender, MouseEventArgs e)
		{
			tiltAngle = 0;
			showStreetView(false, CameraPosition, ViewDirection, false);
		}

		/// <summary>
		/// Resets the field of view to 90 and reloads.
		/// </summary>
		private void LblviewAngleMouseClick(object sender, MouseEventArgs e)
		{
			viewAngle = 90;
			showStreetView(false, CameraPosition, ViewDirection, false);
		}

		private void ChkOnTopCheckedChanged(object sender, EventArgs e)
		{
			MainForm.StreetviewStartOnTop = chkOnTop.Checked;

			TopMost = chkOnTop.Checked;
			Invalidate();
		}

		/// <summary>
		/// Turning follow on moves the map to the camera at once rather than waiting for the next
		/// step.
		/// </summary>
		private void ChkFollowCameraCheckedChanged(object sender, EventArgs e)
		{
			MainForm.StreetviewMapFollowsCamera = chkFollowCamera.Checked;

			if (chkFollowCamera.Checked)
			{
				this.setMapPositions(this.CameraPosition, 1.0, true);
			}
		}

		/// <summary>
		/// Looks up an address only when the box is empty, clears it when turned off, and shows the
		/// copy button only while there is text; StreetviewShown calls it with null arguments.
		/// </summary>
		private void ChkAdresLookupCheckedChanged(object sender, EventArgs e)
		{
			MainForm.StreetviewShowAddress = chkAdresLookup.Checked;
			txbAdres.Visible = chkAdresLookup.Checked;

			if (chkAdresLookup.Checked)
			{
				if (txbAdres.Text == string.Empty)
				{
					txbAdres.Text = geocode.getAddressFromLocationGoogle(this.CameraPosition.Lat, this.CameraPosition.Lng);
				}
			}
			else
			{
				txbAdres.Text = "";
			}

			if (txbAdres.Text != string.Empty)
			{
				btnCopyAddress.Visible = true;
			}
			else
			{
				btnCopyAddress.Visible = false;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Stores placement and tells the owner that street view mode ends.
		/// </summary>
		private void streetview_FormClosing(object sender, FormClosingEventArgs e)
		{
			StoreDimensions();
			this.CloseStreetviewMode(false);
		}

		private void StreetviewFormClosed(object sender, FormClosedEventArgs e)
		{
			MainForm.lastUsedStreetView = null;
		}


		/// <summary>
		/// With fov 90 and heading 20: step 45, 20 - 45 = -25, wrapped to 335. A heading of -1 is
		/// treated as 0 first.
		/// </summary>
		private void btnPanLeft_Click(object sender, EventArgs e)
		{
			panStep = viewAngle / 2;
			if (ViewDirection == -1)
				ViewDirection = 0;
			ViewDirection -= panStep;
			if (ViewDirection < 0)
			{
				ViewDirection = 360 + ViewDirection;
			}
			showStreetView(false, CameraPosition, ViewDirection, false);

			this.CameraDirection(PointLatLng.Empty, ViewDirection);
		}

		/// <summary>
		/// With fov 90 and heading 330: 330 + 45 = 375, wrapped to 15.
		/// </summary>
		private void btnPanRight_Click(object sender, EventArgs e)
		{
			panStep = viewAngle / 2;
			if (ViewDirection == -1)
				ViewDirection = 0;
			ViewDirection += panStep;
			if (ViewDirection >= 360)
			{
				ViewDirection = ViewDirection - 360;
			}

			showStreetView(false, CameraPosition, ViewDirection, false);

			this.CameraDirection(PointLatLng.Empty, ViewDirection);
		}

		/// <summary>
		/// Each press adds 15 degrees of pitch, capped at 75.
		/// </summary>
		private void btnTiltUp_Click(object sender, EventArgs e)
		{
			tiltAngle += 15;
			if (tiltAngle > 75)
				tiltAngle = 75;

			showStreetView(false, CameraPosition, ViewDirection, false);
		}

		private void btnTiltDown_Click(object sender, EventArgs e)
		{
			tiltAngle -= 15;
			if (tiltAngle < -75)
				tiltAngle = -75;

			showStreetView(false, CameraPosition, ViewDirection, false);
		}

		/// <summary>
		/// Left click narrows by 30 and right click by 10, once the angle is above 20: 90 gives 60,
		/// then 30, and a right click gives 20, after which it stops.
		/// </summary>
		private void btnZoomPlus_MouseClick(object sender, MouseEventArgs e)
		{
			if (viewAngle <= 20)
				return;

			if (e.Button == MouseButtons.Right)
			{
				if (viewAngle >= 20)
					viewAngle -= 10;
			}
			else
			{
				if (viewAngle >= 40)
					viewAngle -= 30;
			}
			showStreetView(false, CameraPosition, ViewDirection, false);
		}

		/// <summary>
		/// Left click widens by 30 and right click by 10 while the angle is below 120, so from 90
		/// one left click gives 120.
		/// </summary>
		private void btnZoomMinus_MouseClick(object sender, MouseEventArgs e)
		{
			if (viewAngle >= 120)
				return;

			if (e.Button == MouseButtons.Right)
			{
				if (viewAngle <= 170)
					viewAngle += 10;
			}
			else
			{
				if (viewAngle <= 200)
					viewAngle += 30;
			}
			showStreetView(false, CameraPosition, ViewDirection, false);
		}


		/// <summary>
		/// With height 350, bottomZoneLimit is 280 and Y 140 gives 60 - 0.5 * 50 = 35. With width
		/// 640, leftZoneLimit 256 and X 64 give -(120 - 0.25 * 120) = -90; rightZoneLimit 384 and X
		/// 576 give 192 / 256 * 120 = 90.
		/// </summary>
		private void pnlBrowser_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Y > bottomZoneLimit || e.Y < 1)
				{
					CameraStep = 0;
				}
				else
				{
					CameraStep = (int)(MaxStep - (e.Y / bottomZoneLimit) * (MaxStep - 10));
				}

				if (e.X < leftZoneLimit)
				{
					CameraSwing = -(int)(MaxSwing - (e.X / leftZoneLimit) * MaxSwing);
				}
				else if (e.X > rightZoneLimit)
				{
					CameraSwing = (int)Math.Ceiling((decimal)((e.X - rightZoneLimit) / (pnlBrowser.ClientSize.Width - rightZoneLimit) * MaxSwing));
				}
				else
				{
					CameraSwing = 0;
				}
			}
			catch (Exception err)
			{
				infoBox.Display(err.Message + "  " + e.X.ToString() + " " + e.Y.ToString());
			}
			lblStepSwingInfo.Text = "Camera step: " + this.CameraStep.ToString("N0") + "  Swing: ";
			if (CameraSwing > 0)
				lblStepSwingInfo.Text += CameraSwing.ToString("N0") + " right";
			else if (CameraSwing < 0)
				lblStepSwingInfo.Text += Math.Abs(CameraSwing).ToString() + " left";
			else
				lblStepSwingInfo.Text += CameraSwing.ToString("N0");
		}
		/// <summary>
		/// Heading wraps into 0..359, so 350 plus a swing of 30 gives 20. The step follows the
		/// current heading, not the new one, and a right click moves 1 regardless of the zone.
		/// </summary>
		private void pnlBrowser_MouseClick(object sender, MouseEventArgs e)
		{
			AskedCameraViewDirection = ViewDirection + CameraSwing;
			if (AskedCameraViewDirection < 0)
				AskedCameraViewDirection = 360 + AskedCameraViewDirection;
			else if (AskedCameraViewDirection >= 360)
				AskedCameraViewDirection = AskedCameraViewDirection - 360;

			if (e.Button == MouseButtons.Right)
				AskedCameraPosition = geoTools.GeoOffset(CameraPosition, 1, ViewDirection);
			else
				AskedCameraPosition = geoTools.GeoOffset(CameraPosition, CameraStep, ViewDirection);

			//We may prevent calling Google if the request does not cause a change. 
			if (CameraStep == 0 && CameraSwing == 0)
				return;

			showStreetView(true, AskedCameraPosition, AskedCameraViewDirection, false);
		}

		/// <summary>
		/// Draws dashed lines at the left, right and bottom zone limits only while the grid setting
		/// is on.
		/// </summary>
		private void pnlBrowser_Paint(object sender, PaintEventArgs e)
		{
			if (!MainForm.StreetviewShowGrid)
				return;

			Graphics canvas = e.Graphics;
			Panel tekeningVenster = (Panel)sender;
			Size breedteHoogte = tekeningVenster.Size;
			Pen penGreen = new Pen(Color.DarkGray, 1);
			penGreen.DashStyle = DashStyle.Dash;
			canvas.DrawLine(penGreen, leftZoneLimit, 0, leftZoneLimit, breedteHoogte.Height);
			canvas.DrawLine(penGreen, rightZoneLimit, 0, rightZoneLimit, breedteHoogte.Height);
			canvas.DrawLine(penGreen, 0, bottomZoneLimit, breedteHoogte.Width, bottomZoneLimit);
		}


		/// <summary>
		/// Recomputes the zone limits that pnlBrowser_MouseMove and the grid painting read.
		/// </summary>
		private void pnlBrowser_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				this.leftZoneLimit = 0.4f * (float)pnlBrowser.ClientSize.Width;
				this.rightZoneLimit = 0.6f * (float)pnlBrowser.ClientSize.Width;
				this.topZoneLimit = 0.2f * (float)pnlBrowser.ClientSize.Height;
				this.bottomZoneLimit = 0.8f * (float)pnlBrowser.ClientSize.Height;
			}
			catch
			{
				infoBox.Display("Error sv 514");
			}
		}


		/// <summary>
		/// Flips the shared grid setting; SetControlsState then recolors the button and repaints
		/// the panel.
		/// </summary>
		private void btnShowGrid_Click(object sender, EventArgs e)
		{
			MainForm.StreetviewShowGrid = !MainForm.StreetviewShowGrid;

			SetControlsState();

			pnlBrowser.Focus();
		}

		/// <summary>
		/// Clears the step and swing readout.
		/// </summary>
		public void ResetStepAndSwingInfo()
		{
			lblStepSwingInfo.Text = "";
		}

		private void streetview_MouseEnter(object sender, EventArgs e)
		{
			Focus();
		}

		/// <summary>
		/// showStreetView overwrites the saved pose with the current one before loading, so it is
		/// cleared afterwards to disable undo and allow only one step back.
		/// </summary>
		private void btnUndoStep_Click(object sender, EventArgs e)
		{
			showStreetView(true, PreviousCameraPosition, PreviousCameraViewDirection, false);

			PreviousCameraPosition = PointLatLng.Empty;
			SetControlsState();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires all controls; the switches react to Click, and the panel's 640x640
		/// maximum matches the size cap in showStreetView.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(streetview));

			this.components = new Container();

			this.txbAdres = new TextBox();

			this.toolTip1 = new ToolTip(components);
			this.lblviewAngle = new Label();
			this.lblTiltAngle = new Label();

			this.btnUndoStep = new RoButton();
			this.btnShowGrid = new RoButton();
			this.btnClose = new RoButton();
			this.btnSavePicture = new RoButton();
			this.chkAdresLookup = new RoSwitch();
			this.btnCopyAddress = new RoButton();
			this.chkFollowCamera = new RoSwitch();
			this.chkOnTop = new RoSwitch();
			this.btnZoomMinus = new RoButton();
			this.btnZoomPlus = new RoButton();
			this.lblCopyright = new Label();
			this.lblImageDate = new Label();
			this.pnlBrowser = new Panel();
			this.btnPanRight = new RoButton();
			this.btnTiltDown = new RoButton();
			this.btnTiltUp = new RoButton();
			this.btnPanLeft = new RoButton();
			this.lblStepSwingInfo = new Label();
			this.btnInfo = new RoButton();
			this.pnlBrowser.SuspendLayout();
			this.SuspendLayout();
			//
			// txbAdres
			//
			this.txbAdres.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
			this.txbAdres.BorderStyle = BorderStyle.FixedSingle;
			this.txbAdres.Cursor = Cursors.Arrow;
			this.txbAdres.Location = new Point(159, 377);
			this.txbAdres.Multiline = true;
			this.txbAdres.Name = "txbAdres";
			this.txbAdres.ReadOnly = true;
			this.txbAdres.ScrollBars = ScrollBars.Vertical;
			this.txbAdres.Size = new Size(380, 66);
			this.txbAdres.TabIndex = 13;
			this.txbAdres.Visible = false;

			//
			// toolTip1
			//
			this.toolTip1.AutoPopDelay = 7000;
			this.toolTip1.InitialDelay = 300;
			this.toolTip1.ReshowDelay = 100;
			//
			// lblviewAngle
			//
			this.lblviewAngle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblviewAngle.AutoSize = true;
			this.lblviewAngle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblviewAngle.ForeColor = Color.Blue;
			this.lblviewAngle.Location = new Point(611, 34);
			this.lblviewAngle.Name = "lblviewAngle";
			this.lblviewAngle.Size = new Size(21, 15);
			this.lblviewAngle.TabIndex = 21;
			this.lblviewAngle.Text = "90";
			this.lblviewAngle.TextAlign = ContentAlignment.TopCenter;
			this.toolTip1.SetToolTip(this.lblviewAngle, "View angle (Click to reset)");
			this.lblviewAngle.MouseClick += new MouseEventHandler(this.LblviewAngleMouseClick);
			//
			// lblTiltAngle
			//
			this.lblTiltAngle.Anchor = AnchorStyles.Bottom;
			this.lblTiltAngle.Location = new Point(311, 307);
			this.lblTiltAngle.Name = "lblTiltAngle";
			this.lblTiltAngle.Size = new Size(22, 13);
			this.lblTiltAngle.TabIndex = 22;
			this.lblTiltAngle.Text = "0";
			this.lblTiltAngle.TextAlign = ContentAlignment.TopCenter;
			this.toolTip1.SetToolTip(this.lblTiltAngle, "Tilt angle (Click to reset)");
			this.lblTiltAngle.MouseClick += new MouseEventHandler(this.LblTiltAngleMouseClick);
			//
			// btnUndoStep
			//
			this.btnUndoStep.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnUndoStep.AutoSizeFont = false;
			this.btnUndoStep.BackColor = Color.LightGray;
			this.btnUndoStep.BackgroundImage = ((Image)(resources.GetObject("btnUndoStep.BackgroundImage")));
			this.btnUndoStep.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnUndoStep.BackImageScale = 100F;
			this.btnUndoStep.BorderColor = Color.Black;
			this.btnUndoStep.BorderWidth = 0;
			this.btnUndoStep.CornerRadius = 9;
			this.btnUndoStep.Enabled = false;
			this.btnUndoStep.FocussedBackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.btnUndoStep.FocussedBorderColor = Color.Black;
			this.btnUndoStep.FocussedBorderWidth = 2;
			this.btnUndoStep.Location = new Point(609, 354);
			this.btnUndoStep.MouseOverBackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.btnUndoStep.MouseOverBorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnUndoStep.MouseOverBorderWidth = 2;
			this.btnUndoStep.MouseOverForeColor = Color.Black;
			this.btnUndoStep.Name = "btnUndoStep";
			this.btnUndoStep.Size = new Size(24, 24);
			this.btnUndoStep.Style = QuaneLio.RoButton.Styles.Ellipse;
			this.btnUndoStep.TabIndex = 171;
			this.btnUndoStep.TemplateButton = null;
			this.btnUndoStep.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnUndoStep.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnUndoStep, "Undo last step");
			this.btnUndoStep.Transparency = 255;
			this.btnUndoStep.UseVisualStyleBackColor = false;
			this.btnUndoStep.Click += new EventHandler(this.btnUndoStep_Click);
			//
			// btnShowGrid
			//
			this.btnShowGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnShowGrid.AutoSizeFont = false;
			this.btnShowGrid.BackColor = Color.LightGray;
			this.btnShowGrid.BackgroundImage = ((Image)(resources.GetObject("btnShowGrid.BackgroundImage")));
			this.btnShowGrid.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnShowGrid.BackImageScale = 80F;
			this.btnShowGrid.BorderColor = Color.Black;
			this.btnShowGrid.BorderWidth = 0;
			this.btnShowGrid.CornerRadius = 9;
			this.btnShowGrid.FocussedBackColor = Color.Tan;
			this.btnShowGrid.FocussedBorderColor = Color.Black;
			this.btnShowGrid.FocussedBorderWidth = 2;
			this.btnShowGrid.Location = new Point(7, 353);
			this.btnShowGrid.MouseOverBackColor = Color.Tan;
			this.btnShowGrid.MouseOverBorderColor = Color.Orange;
			this.btnShowGrid.MouseOverBorderWidth = 0;
			this.btnShowGrid.MouseOverForeColor = Color.Black;
			this.btnShowGrid.Name = "btnShowGrid";
			this.btnShowGrid.Size = new Size(18, 18);
			this.btnShowGrid.Style = QuaneLio.RoButton.Styles.Ellipse;
			this.btnShowGrid.TabIndex = 147;
			this.btnShowGrid.TemplateButton = null;
			this.btnShowGrid.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnShowGrid.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnShowGrid, resources.GetString("btnShowGrid.ToolTip"));
			this.btnShowGrid.Transparency = 255;
			this.btnShowGrid.UseVisualStyleBackColor = false;
			this.btnShowGrid.Click += new EventHandler(this.btnShowGrid_Click);
			//
			// btnClose
			//
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.BackgroundImageLayout = ImageLayout.None;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.FlatAppearance.BorderColor = Color.Gray;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.FocussedBackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnClose.FocussedBorderColor = Color.Silver;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnClose.ForeColor = Color.White;
			this.btnClose.Location = new Point(547, 420);
			this.btnClose.MouseOverBackColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnClose.MouseOverBorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(84, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 144;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnClose, "Close this window");
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			//
			// btnSavePicture
			//
			this.btnSavePicture.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnSavePicture.AutoSizeFont = false;
			this.btnSavePicture.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSavePicture.BackgroundImageLayout = ImageLayout.None;
			this.btnSavePicture.BackImageScale = 100F;
			this.btnSavePicture.BorderColor = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnSavePicture.BorderWidth = 2;
			this.btnSavePicture.CornerRadius = 8;
			this.btnSavePicture.FlatAppearance.BorderColor = Color.Gray;
			this.btnSavePicture.FlatStyle = FlatStyle.Flat;
			this.btnSavePicture.FocussedBackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnSavePicture.FocussedBorderColor = Color.Silver;
			this.btnSavePicture.FocussedBorderWidth = 2;
			this.btnSavePicture.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnSavePicture.ForeColor = Color.White;
			this.btnSavePicture.Location = new Point(545, 392);
			this.btnSavePicture.MouseOverBackColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnSavePicture.MouseOverBorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnSavePicture.MouseOverBorderWidth = 2;
			this.btnSavePicture.MouseOverForeColor = Color.White;
			this.btnSavePicture.Name = "btnSavePicture";
			this.btnSavePicture.Size = new Size(84, 23);
			this.btnSavePicture.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnSavePicture.TabIndex = 143;
			this.btnSavePicture.TemplateButton = null;
			this.btnSavePicture.Text = "Save picture";
			this.btnSavePicture.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnSavePicture.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnSavePicture, "Save or print the picture");
			this.btnSavePicture.Transparency = 255;
			this.btnSavePicture.UseVisualStyleBackColor = false;
			this.btnSavePicture.Click += new EventHandler(this.BtnSavePictureClick);
			//
			// chkAdresLookup
			//
			this.chkAdresLookup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkAdresLookup.BackColor = SystemColors.Control;
			this.chkAdresLookup.Checked = true;
			this.chkAdresLookup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkAdresLookup.ForeColor = SystemColors.ControlText;
			this.chkAdresLookup.IrisColor = Color.DarkSlateGray;
			this.chkAdresLookup.IrisWidth = 1;
			this.chkAdresLookup.KeyholeBorderColor = Color.Black;
			this.chkAdresLookup.KeyholeBorderWidth = 1;
			this.chkAdresLookup.KeyholeColor = Color.White;
			this.chkAdresLookup.KeyholeGap = 1;
			this.chkAdresLookup.LampColorOffCenter = Color.DimGray;
			this.chkAdresLookup.LampColorOffOutside = Color.DimGray;
			this.chkAdresLookup.LampColorOnCenter = Color.LawnGreen;
			this.chkAdresLookup.LampColorOnOutside = Color.LawnGreen;
			this.chkAdresLookup.Location = new Point(6, 428);
			this.chkAdresLookup.MouseOverBorderColor = Color.Gray;
			this.chkAdresLookup.Name = "chkAdresLookup";
			this.chkAdresLookup.Size = new Size(117, 18);
			this.chkAdresLookup.SlideRatio = 0.7D;
			this.chkAdresLookup.Style = RoSwitch.Styles.SwitchHorizontal;
			this.chkAdresLookup.SwitchBorderColor = Color.Maroon;
			this.chkAdresLookup.SwitchBorderWidth = 0;
			this.chkAdresLookup.TabIndex = 129;
			this.chkAdresLookup.TemplateSwitch = null;
			this.chkAdresLookup.Text = "Show address";
			this.toolTip1.SetToolTip(this.chkAdresLookup, "If checked before searching, the database is searched for nodes.\r\nAfter the search" +
		", checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			this.chkAdresLookup.UseVisualStyleBackColor = false;
			this.chkAdresLookup.Click += new EventHandler(this.ChkAdresLookupCheckedChanged);
			//
			// btnCopyAddress
			//
			this.btnCopyAddress.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCopyAddress.AutoSizeFont = false;
			this.btnCopyAddress.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCopyAddress.BackgroundImageLayout = ImageLayout.None;
			this.btnCopyAddress.BackImageScale = 100F;
			this.btnCopyAddress.BorderColor = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(100)))), ((int)(((byte)(120)))));
			this.btnCopyAddress.BorderWidth = 2;
			this.btnCopyAddress.CornerRadius = 8;
			this.btnCopyAddress.FlatAppearance.BorderColor = Color.Gray;
			this.btnCopyAddress.FlatStyle = FlatStyle.Flat;
			this.btnCopyAddress.FocussedBackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(160)))), ((int)(((byte)(180)))));
			this.btnCopyAddress.FocussedBorderColor = Color.Silver;
			this.btnCopyAddress.FocussedBorderWidth = 2;
			this.btnCopyAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCopyAddress.ForeColor = Color.White;
			this.btnCopyAddress.Location = new Point(435, 352);
			this.btnCopyAddress.MouseOverBackColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(160)))));
			this.btnCopyAddress.MouseOverBorderColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.btnCopyAddress.MouseOverBorderWidth = 2;
			this.btnCopyAddress.MouseOverForeColor = Color.White;
			this.btnCopyAddress.Name = "btnCopyAddress";
			this.btnCopyAddress.Size = new Size(84, 23);
			this.btnCopyAddress.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnCopyAddress.TabIndex = 142;
			this.btnCopyAddress.TemplateButton = null;
			this.btnCopyAddress.Text = "Copy address";
			this.btnCopyAddress.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnCopyAddress.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnCopyAddress, "Copy the street address to the clipboard");
			this.btnCopyAddress.Transparency = 255;
			this.btnCopyAddress.UseVisualStyleBackColor = false;
			this.btnCopyAddress.Click += new EventHandler(this.BtnCopyAddressClick);
			//
			// chkFollowCamera
			//
			this.chkFollowCamera.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkFollowCamera.BackColor = SystemColors.Control;
			this.chkFollowCamera.Checked = true;
			this.chkFollowCamera.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkFollowCamera.ForeColor = SystemColors.ControlText;
			this.chkFollowCamera.IrisColor = Color.DarkSlateGray;
			this.chkFollowCamera.IrisWidth = 1;
			this.chkFollowCamera.KeyholeBorderColor = Color.Black;
			this.chkFollowCamera.KeyholeBorderWidth = 1;
			this.chkFollowCamera.KeyholeColor = Color.White;
			this.chkFollowCamera.KeyholeGap = 1;
			this.chkFollowCamera.LampColorOffCenter = Color.DimGray;
			this.chkFollowCamera.LampColorOffOutside = Color.DimGray;
			this.chkFollowCamera.LampColorOnCenter = Color.LawnGreen;
			this.chkFollowCamera.LampColorOnOutside = Color.LawnGreen;
			this.chkFollowCamera.Location = new Point(6, 380);
			this.chkFollowCamera.MouseOverBorderColor = Color.Gray;
			this.chkFollowCamera.Name = "chkFollowCamera";
			this.chkFollowCamera.Size = new Size(149, 18);
			this.chkFollowCamera.SlideRatio = 0.7D;
			this.chkFollowCamera.Style = RoSwitch.Styles.SwitchHorizontal;
			this.chkFollowCamera.SwitchBorderColor = Color.Maroon;
			this.chkFollowCamera.SwitchBorderWidth = 0;
			this.chkFollowCamera.TabIndex = 127;
			this.chkFollowCamera.TemplateSwitch = null;
			this.chkFollowCamera.Text = "Map follows view point ";
			this.toolTip1.SetToolTip(this.chkFollowCamera, "If checked before searching, the database is searched for nodes.\r\nAfter the search" +
		", checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			this.chkFollowCamera.UseVisualStyleBackColor = false;
			this.chkFollowCamera.Click += new EventHandler(this.ChkFollowCameraCheckedChanged);
			//
			// chkOnTop
			//
			this.chkOnTop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkOnTop.BackColor = SystemColors.Control;
			this.chkOnTop.Checked = true;
			this.chkOnTop.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkOnTop.ForeColor = SystemColors.ControlText;
			this.chkOnTop.IrisColor = Color.DarkSlateGray;
			this.chkOnTop.IrisWidth = 1;
			this.chkOnTop.KeyholeBorderColor = Color.Black;
			this.chkOnTop.KeyholeBorderWidth = 1;
			this.chkOnTop.KeyholeColor = Color.White;
			this.chkOnTop.KeyholeGap = 1;
			this.chkOnTop.LampColorOffCenter = Color.DimGray;
			this.chkOnTop.LampColorOffOutside = Color.DimGray;
			this.chkOnTop.LampColorOnCenter = Color.LawnGreen;
			this.chkOnTop.LampColorOnOutside = Color.LawnGreen;
			this.chkOnTop.Location = new Point(6, 404);
			this.chkOnTop.MouseOverBorderColor = Color.Gray;
			this.chkOnTop.Name = "chkOnTop";
			this.chkOnTop.Size = new Size(97, 18);
			this.chkOnTop.SlideRatio = 0.7D;
			this.chkOnTop.Style = RoSwitch.Styles.SwitchHorizontal;
			this.chkOnTop.SwitchBorderColor = Color.Maroon;
			this.chkOnTop.SwitchBorderWidth = 0;
			this.chkOnTop.TabIndex = 126;
			this.chkOnTop.TemplateSwitch = null;
			this.chkOnTop.Text = "Keep on top";
			this.toolTip1.SetToolTip(this.chkOnTop, "If checked before searching, the database is searched for nodes.\r\nAfter the search" +
		", checking/unchecking this box displays or hides \r\nthe found nodes on the map.");
			this.chkOnTop.UseVisualStyleBackColor = false;
			this.chkOnTop.Click += new EventHandler(this.ChkOnTopCheckedChanged);
			//
			// btnZoomMinus
			//
			this.btnZoomMinus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnZoomMinus.AutoSizeFont = false;
			this.btnZoomMinus.BackColor = Color.LavenderBlush;
			this.btnZoomMinus.BackgroundImage = ((Image)(resources.GetObject("btnZoomMinus.BackgroundImage")));
			this.btnZoomMinus.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnZoomMinus.BackImageScale = 100F;
			this.btnZoomMinus.BorderColor = Color.Black;
			this.btnZoomMinus.BorderWidth = 0;
			this.btnZoomMinus.CornerRadius = 9;
			this.btnZoomMinus.FocussedBackColor = Color.LavenderBlush;
			this.btnZoomMinus.FocussedBorderColor = Color.Black;
			this.btnZoomMinus.FocussedBorderWidth = 0;
			this.btnZoomMinus.Location = new Point(610, 54);
			this.btnZoomMinus.MouseOverBackColor = Color.LightGreen;
			this.btnZoomMinus.MouseOverBorderColor = Color.Orange;
			this.btnZoomMinus.MouseOverBorderWidth = 0;
			this.btnZoomMinus.MouseOverForeColor = Color.Black;
			this.btnZoomMinus.Name = "btnZoomMinus";
			this.btnZoomMinus.Size = new Size(22, 22);
			this.btnZoomMinus.Style = QuaneLio.RoButton.Styles.Ellipse;
			this.btnZoomMinus.TabIndex = 30;
			this.btnZoomMinus.TemplateButton = null;
			this.btnZoomMinus.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnZoomMinus.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnZoomMinus, "Picture zoom out");
			this.btnZoomMinus.Transparency = 255;
			this.btnZoomMinus.UseVisualStyleBackColor = false;
			this.btnZoomMinus.MouseClick += new MouseEventHandler(this.btnZoomMinus_MouseClick);
			//
			// btnZoomPlus
			//
			this.btnZoomPlus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnZoomPlus.AutoSizeFont = false;
			this.btnZoomPlus.BackColor = Color.LavenderBlush;
			this.btnZoomPlus.BackgroundImage = ((Image)(resources.GetObject("btnZoomPlus.BackgroundImage")));
			this.btnZoomPlus.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnZoomPlus.BackImageScale = 100F;
			this.btnZoomPlus.BorderColor = Color.Black;
			this.btnZoomPlus.BorderWidth = 0;
			this.btnZoomPlus.CornerRadius = 9;
			this.btnZoomPlus.FocussedBackColor = Color.LavenderBlush;
			this.btnZoomPlus.FocussedBorderColor = Color.Black;
			this.btnZoomPlus.FocussedBorderWidth = 0;
			this.btnZoomPlus.Location = new Point(610, 7);
			this.btnZoomPlus.MouseOverBackColor = Color.LightGreen;
			this.btnZoomPlus.MouseOverBorderColor = Color.Orange;
			this.btnZoomPlus.MouseOverBorderWidth = 0;
			this.btnZoomPlus.MouseOverForeColor = Color.Black;
			this.btnZoomPlus.Name = "btnZoomPlus";
			this.btnZoomPlus.Size = new Size(22, 22);
			this.btnZoomPlus.Style = QuaneLio.RoButton.Styles.Ellipse;
			this.btnZoomPlus.TabIndex = 29;
			this.btnZoomPlus.TemplateButton = null;
			this.btnZoomPlus.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnZoomPlus.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.toolTip1.SetToolTip(this.btnZoomPlus, "Picture zoom in");
			this.btnZoomPlus.Transparency = 255;
			this.btnZoomPlus.UseVisualStyleBackColor = false;
			this.btnZoomPlus.MouseClick += new MouseEventHandler(this.btnZoomPlus_MouseClick);
			//
			// lblCopyright
			//
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.BackColor = Color.White;
			this.lblCopyright.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCopyright.ForeColor = Color.Black;
			this.lblCopyright.Location = new Point(84, 4);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new Size(13, 13);
			this.lblCopyright.TabIndex = 24;
			this.lblCopyright.Text = "?";
			this.lblCopyright.TextAlign = ContentAlignment.MiddleCenter;
			//
			// lblImageDate
			//
			this.lblImageDate.AutoSize = true;
			this.lblImageDate.BackColor = Color.White;
			this.lblImageDate.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblImageDate.ForeColor = Color.Black;
			this.lblImageDate.Location = new Point(5, 4);
			this.lblImageDate.Name = "lblImageDate";
			this.lblImageDate.Size = new Size(13, 13);
			this.lblImageDate.TabIndex = 23;
			this.lblImageDate.Text = "?";
			this.lblImageDate.TextAlign = ContentAlignment.MiddleCenter;
			//
			// pnlBrowser
			//
			this.pnlBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
			this.pnlBrowser.BackgroundImageLayout = ImageLayout.Zoom;
			this.pnlBrowser.Controls.Add(this.btnZoomMinus);
			this.pnlBrowser.Controls.Add(this.btnZoomPlus);
			this.pnlBrowser.Controls.Add(this.btnPanRight);
			this.pnlBrowser.Controls.Add(this.btnTiltDown);
			this.pnlBrowser.Controls.Add(this.btnTiltUp);
			this.pnlBrowser.Controls.Add(this.btnPanLeft);
			this.pnlBrowser.Controls.Add(this.lblviewAngle);
			this.pnlBrowser.Controls.Add(this.lblCopyright);
			this.pnlBrowser.Controls.Add(this.lblImageDate);
			this.pnlBrowser.Controls.Add(this.lblTiltAngle);
			this.pnlBrowser.Location = new Point(0, 0);
			this.pnlBrowser.MaximumSize = new Size(640, 640);
			this.pnlBrowser.Name = "pnlBrowser";
			this.pnlBrowser.Size = new Size(640, 350);
			this.pnlBrowser.TabIndex = 146;
			this.pnlBrowser.SizeChanged += new EventHandler(this.pnlBrowser_SizeChanged);
			this.pnlBrowser.MouseClick += new MouseEventHandler(this.pnlBrowser_MouseClick);
			this.pnlBrowser.MouseMove += new MouseEventHandler(this.pnlBrowser_MouseMove);
			//
			// btnPanRight
			//
			this.btnPanRight.Anchor = AnchorStyles.Right;
			this.btnPanRight.AutoSizeFont = false;
			this.btnPanRight.BackColor = Color.Linen;
			this.btnPanRight.BackgroundImage = ((Image)(resources.GetObject("btnPanRight.BackgroundImage")));
			this.btnPanRight.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnPanRight.BackImageScale = 70F;
			this.btnPanRight.BorderColor = Color.Black;
			this.btnPanRight.BorderWidth = 0;
			this.btnPanRight.CornerRadius = 3;
			this.btnPanRight.FocussedBackColor = Color.Linen;
			this.btnPanRight.FocussedBorderColor = Color.Black;
			this.btnPanRight.FocussedBorderWidth = 0;
			this.btnPanRight.Location = new Point(611, 159);
			this.btnPanRight.MouseOverBackColor = Color.Goldenrod;
			this.btnPanRight.MouseOverBorderColor = Color.DarkSlateBlue;
			this.btnPanRight.MouseOverBorderWidth = 0;
			this.btnPanRight.MouseOverForeColor = Color.Black;
			this.btnPanRight.Name = "btnPanRight";
			this.btnPanRight.Size = new Size(22, 22);
			this.btnPanRight.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnPanRight.TabIndex = 28;
			this.btnPanRight.TemplateButton = null;
			this.btnPanRight.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnPanRight.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnPanRight.Transparency = 255;
			this.btnPanRight.UseVisualStyleBackColor = false;
			this.btnPanRight.Click += new EventHandler(this.btnPanRight_Click);
			//
			// btnTiltDown
			//
			this.btnTiltDown.Anchor = AnchorStyles.Bottom;
			this.btnTiltDown.AutoSizeFont = false;
			this.btnTiltDown.BackColor = Color.Linen;
			this.btnTiltDown.BackgroundImage = ((Image)(resources.GetObject("btnTiltDown.BackgroundImage")));
			this.btnTiltDown.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnTiltDown.BackImageScale = 70F;
			this.btnTiltDown.BorderColor = Color.Black;
			this.btnTiltDown.BorderWidth = 0;
			this.btnTiltDown.CornerRadius = 3;
			this.btnTiltDown.FocussedBackColor = Color.Linen;
			this.btnTiltDown.FocussedBorderColor = Color.Black;
			this.btnTiltDown.FocussedBorderWidth = 0;
			this.btnTiltDown.Location = new Point(310, 325);
			this.btnTiltDown.MouseOverBackColor = Color.Goldenrod;
			this.btnTiltDown.MouseOverBorderColor = Color.DarkSlateBlue;
			this.btnTiltDown.MouseOverBorderWidth = 0;
			this.btnTiltDown.MouseOverForeColor = Color.Black;
			this.btnTiltDown.Name = "btnTiltDown";
			this.btnTiltDown.Size = new Size(22, 22);
			this.btnTiltDown.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnTiltDown.TabIndex = 27;
			this.btnTiltDown.TemplateButton = null;
			this.btnTiltDown.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnTiltDown.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnTiltDown.Transparency = 255;
			this.btnTiltDown.UseVisualStyleBackColor = false;
			this.btnTiltDown.Click += new EventHandler(this.btnTiltDown_Click);
			//
			// btnTiltUp
			//
			this.btnTiltUp.Anchor = AnchorStyles.Top;
			this.btnTiltUp.AutoSizeFont = false;
			this.btnTiltUp.BackColor = Color.Linen;
			this.btnTiltUp.BackgroundImage = ((Image)(resources.GetObject("btnTiltUp.BackgroundImage")));
			this.btnTiltUp.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnTiltUp.BackImageScale = 70F;
			this.btnTiltUp.BorderColor = Color.Black;
			this.btnTiltUp.BorderWidth = 0;
			this.btnTiltUp.CornerRadius = 3;
			this.btnTiltUp.FocussedBackColor = Color.Linen;
			this.btnTiltUp.FocussedBorderColor = Color.Black;
			this.btnTiltUp.FocussedBorderWidth = 0;
			this.btnTiltUp.Location = new Point(310, 4);
			this.btnTiltUp.MouseOverBackColor = Color.Goldenrod;
			this.btnTiltUp.MouseOverBorderColor = Color.DarkSlateBlue;
			this.btnTiltUp.MouseOverBorderWidth = 0;
			this.btnTiltUp.MouseOverForeColor = Color.Black;
			this.btnTiltUp.Name = "btnTiltUp";
			this.btnTiltUp.Size = new Size(22, 22);
			this.btnTiltUp.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnTiltUp.TabIndex = 26;
			this.btnTiltUp.TemplateButton = null;
			this.btnTiltUp.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnTiltUp.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnTiltUp.Transparency = 255;
			this.btnTiltUp.UseVisualStyleBackColor = false;
			this.btnTiltUp.Click += new EventHandler(this.btnTiltUp_Click);
			//
			// btnPanLeft
			//
			this.btnPanLeft.Anchor = AnchorStyles.Left;
			this.btnPanLeft.AutoSizeFont = false;
			this.btnPanLeft.BackColor = Color.Linen;
			this.btnPanLeft.BackgroundImage = ((Image)(resources.GetObject("btnPanLeft.BackgroundImage")));
			this.btnPanLeft.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnPanLeft.BackImageScale = 70F;
			this.btnPanLeft.BorderColor = Color.Black;
			this.btnPanLeft.BorderWidth = 0;
			this.btnPanLeft.CornerRadius = 3;
			this.btnPanLeft.FocussedBackColor = Color.Linen;
			this.btnPanLeft.FocussedBorderColor = Color.Black;
			this.btnPanLeft.FocussedBorderWidth = 0;
			this.btnPanLeft.Location = new Point(6, 159);
			this.btnPanLeft.MouseOverBackColor = Color.Goldenrod;
			this.btnPanLeft.MouseOverBorderColor = Color.DarkSlateBlue;
			this.btnPanLeft.MouseOverBorderWidth = 0;
			this.btnPanLeft.MouseOverForeColor = Color.Black;
			this.btnPanLeft.Name = "btnPanLeft";
			this.btnPanLeft.Size = new Size(22, 22);
			this.btnPanLeft.Style = QuaneLio.RoButton.Styles.RoundedCorners;
			this.btnPanLeft.TabIndex = 25;
			this.btnPanLeft.TemplateButton = null;
			this.btnPanLeft.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnPanLeft.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnPanLeft.Transparency = 255;
			this.btnPanLeft.UseVisualStyleBackColor = false;
			this.btnPanLeft.Click += new EventHandler(this.btnPanLeft_Click);
			//
			// lblStepSwingInfo
			//
			this.lblStepSwingInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblStepSwingInfo.AutoSize = true;
			this.lblStepSwingInfo.Location = new Point(31, 356);
			this.lblStepSwingInfo.Name = "lblStepSwingInfo";
			this.lblStepSwingInfo.Size = new Size(10, 13);
			this.lblStepSwingInfo.TabIndex = 172;
			this.lblStepSwingInfo.Text = "-";
			//
			// btnInfo
			//
			this.btnInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnInfo.AutoSizeFont = false;
			this.btnInfo.BackgroundImage = ((Image)(resources.GetObject("btnInfo.BackgroundImage")));
			this.btnInfo.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnInfo.BackImageScale = 90F;
			this.btnInfo.BorderColor = SystemColors.ButtonFace;
			this.btnInfo.BorderWidth = 2;
			this.btnInfo.CornerRadius = 4;
			this.btnInfo.FocussedBackColor = Color.Gray;
			this.btnInfo.FocussedBorderColor = Color.Black;
			this.btnInfo.FocussedBorderWidth = 2;
			this.btnInfo.Location = new Point(114, 418);
			this.btnInfo.MouseOverBackColor = SystemColors.ButtonFace;
			this.btnInfo.MouseOverBorderColor = Color.LawnGreen;
			this.btnInfo.MouseOverBorderWidth = 2;
			this.btnInfo.MouseOverForeColor = Color.Black;
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new Size(28, 28);
			this.btnInfo.Style = QuaneLio.RoButton.Styles.Ellipse;
			this.btnInfo.TabIndex = 145;
			this.btnInfo.TemplateButton = null;
			this.btnInfo.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnInfo.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnInfo.Transparency = 255;
			this.btnInfo.UseVisualStyleBackColor = true;
			this.btnInfo.Click += new EventHandler(this.PxbInfoClick);
			//
			// streetview
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ButtonFace;
			this.ClientSize = new Size(639, 448);
			this.Controls.Add(this.lblStepSwingInfo);
			this.Controls.Add(this.btnUndoStep);
			this.Controls.Add(this.btnShowGrid);
			this.Controls.Add(this.btnInfo);
			this.Controls.Add(this.txbAdres);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSavePicture);
			this.Controls.Add(this.chkAdresLookup);
			this.Controls.Add(this.btnCopyAddress);
			this.Controls.Add(this.chkFollowCamera);
			this.Controls.Add(this.chkOnTop);
			this.Controls.Add(this.pnlBrowser);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new Size(656, 777);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(400, 400);
			this.Name = "streetview";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = " Street Pics";
			this.TopMost = true;
			this.Deactivate += new EventHandler(this.StreetviewDeactivate);
			this.FormClosing += new FormClosingEventHandler(this.streetview_FormClosing);
			this.Shown += new EventHandler(this.StreetviewShown);
			this.ResizeEnd += new EventHandler(this.MapviewResizeEnd);
			this.MouseEnter += new EventHandler(this.streetview_MouseEnter);
			this.MouseHover += new EventHandler(this.StreetviewMouseHover);
			this.pnlBrowser.ResumeLayout(false);
			this.pnlBrowser.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
