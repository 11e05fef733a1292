/*
 * Builds an annotated copy of a supplied picture and saves or prints it. The constructor clones
 * the input into separate bitmaps: an untouched original, a copy that holds the user's drawn
 * lines, and the composed output. Each toggle or comment edit calls redrawPicture, which first
 * sizes the comment and location strips in getHeights and then rebuilds the output with the
 * picture on top, the strips below it and an optional watermark. Mouse strokes are painted
 * straight onto the shown output and copied back into the line copy on mouse-up, so the next
 * redraw keeps them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;

namespace velmelix
{
	public partial class streetviewSavePicture : Form
	{
		/// <summary>
		/// Never drawn on after the constructor; redraws without lines and "Remove lines" start
		/// again from this bitmap.
		/// </summary>
		Bitmap pictureFromStreetview;
		Bitmap pictureDrawCanvas;
		/// <summary>
		/// Holds the picture plus the committed strokes; the mouse-up handler replaces it with the
		/// picture-sized top part of the shown output.
		/// </summary>
		Bitmap pictureDrawingsBackup;
		/// <summary>
		/// The composed result that is shown, drawn on and saved; redrawPicture replaces it with a
		/// new bitmap each time.
		/// </summary>
		Bitmap pictureComplete;
		/// <summary>
		/// Picture-sized area at 0,0; strips start just below it, and strokes are cropped back to
		/// it.
		/// </summary>
		Rectangle rectOriginal;
		string picComment = "";
		string strLocation;

		PointLatLng cameraLocation;

		Font commentFont;
		Font latlonFont;
		Font watermarkFont;

		bool mouseIsDown;

		int drawCanvasWidth;
		int drawCanvasHeight;
		int commentBoxHeight;
		int locationBoxHeight;

		int totalHeight;

		Image map;
		int offsetX;
		int offsetY;

		/// <summary>
		/// Field initializers run before this body, so fFamily, penColor and the brushes are ready
		/// to use here.
		/// </summary>
		public streetviewSavePicture(Bitmap p_picture, string p_comment, PointLatLng p_location, string p_watermarkTxt)
		{
			InitializeComponent();

			pictureFromStreetview = (Bitmap)p_picture.Clone();
			pictureDrawCanvas = (Bitmap)p_picture.Clone();
			pictureDrawingsBackup = (Bitmap)p_picture.Clone();
			pictureComplete = (Bitmap)p_picture.Clone();
			pxbPicture.BackgroundImage = pictureFromStreetview;
			pxbPicture.PerformLayout();
			drawCanvasWidth = pictureDrawCanvas.Width;
			drawCanvasHeight = pictureDrawCanvas.Height;

			rectOriginal = new Rectangle(0, 0, drawCanvasWidth, drawCanvasHeight);
			resizeControls(pictureFromStreetview);

			picComment = p_comment;
			strLocation = "Lat " + p_location.Lat.ToString() + " / Lon " + p_location.Lng.ToString();
			cameraLocation = p_location;

			txbComment.Text = picComment;
			txbFileName.Text = MainForm.imagesFolder + @"\picture.jpg";

			commentFont = new Font(fFamily, 11, FontStyle.Regular);
			latlonFont = new Font(fFamily, 10, FontStyle.Regular);
			watermarkText = p_watermarkTxt;
			watermarkFont = new Font(fFamily, 12, FontStyle.Italic);

			// Index 1 is "3"; setting it fires CmbPenWidthSelectedIndexChanged, which sets
			// penWidth to 3.
			cmbPenWidth.SelectedIndex = 1;
			pxbColor.BackColor = penColor;

			redrawPicture();
		}

		#region layout table, pens, fonts, brushes, variables

		/// <summary>
		/// "cha" from the export dialog cancels the save, "gen" asks for a fresh name, and any
		/// other value overwrites the file.
		/// </summary>
		string exportChoice = "cha";
		string originalFilename = "";
		string watermarkText = "";

		SolidBrush brushBackground = new SolidBrush(Color.Ivory);
		SolidBrush brushLatlonBackground = new SolidBrush(Color.LightGray);
		SolidBrush watermarkBrush = new SolidBrush(Color.FromArgb(184, Color.SlateGray));

		FontFamily fFamily = new FontFamily(GenericFontFamilies.SansSerif);

		Pen commentTexKaderPen = new Pen(Color.Gray, 2);

		Point lastPoint = Point.Empty;

		Color penColor = Color.Red;
		int penWidth = 3;

		#endregion

		void BtnOkClick(object sender, EventArgs e)
		{
			originalFilename = txbFileName.Text;
			if (File.Exists(txbFileName.Text))
			{
				exportChoices exportForm = new exportChoices(txbFileName.Text, "pic", false);
				exportForm.ShowDialog();
				// exportForm.choice decides what happens to the existing file; originalFilename
				// keeps the typed name for general.nonExistentFilename.
				exportChoice = exportForm.choice;

				if (exportChoice == "cha")
				{
					return;
				}
				else if (exportChoice == "gen")
				{
					// Get new name
					txbFileName.Text = general.nonExistentFilename(originalFilename);
				}
				// else: override
			}

			FileInfo f = new FileInfo(txbFileName.Text);
			// Extensions are matched case-sensitively, so ".PNG" or ".jpeg" fall to the default
			// branch and are saved as JPEG data.
			switch (f.Extension)
			{
				case ".bmp":
					pictureComplete.Save(txbFileName.Text, ImageFormat.Bmp);
					break;
				case ".jpg":
					pictureComplete.Save(txbFileName.Text, ImageFormat.Jpeg);
					break;
				case ".gif":
					pictureComplete.Save(txbFileName.Text, ImageFormat.Gif);
					break;
				case ".tiff":
					pictureComplete.Save(txbFileName.Text, ImageFormat.Tiff);
					break;
				case ".png":
					pictureComplete.Save(txbFileName.Text, ImageFormat.Png);
					break;
				default:
					pictureComplete.Save(txbFileName.Text, ImageFormat.Jpeg);
					break;
			}
			lblMessage.Text = "Picture saved";
			lblMessage.Visible = true;
			// tmrMessage runs for 2000 ms and its tick hides the label once.
			tmrMessage.Start();

			if (MainForm.UseLastImagesFolder)
			{
				MainForm.imagesFolder = Path.GetDirectoryName(txbFileName.Text);
			}
		}

		/// <summary>
		/// Example: a 900 px wide comment on a 400 px canvas gives ceiling(900 / 396) = 3 rows;
		/// with 18 px lines that is 3 * 18 + 4 = 58 px, and one "\n" adds another 18 for 76 px.
		/// </summary>
		void getHeights()
		{
			commentFont = new Font(fFamily, 11, FontStyle.Regular);
			int numberOfRows = 0;
			int numberOfLineBreaks = countOccurrences(txbComment.Text, "\n");

			int latlonLineHeight;
			int commentLinesHeight;

			latlonLineHeight = TextRenderer.MeasureText("ABC", commentFont).Height;
			// Both heights are measured with the comment font here; the location branch measures
			// its own line height again with latlonFont.
			commentLinesHeight = TextRenderer.MeasureText("ABC", commentFont).Height;

			// Caculate lenght

			if (chkAddText.Checked && txbComment.Text != string.Empty)
			{
				Size size = TextRenderer.MeasureText(txbComment.Text.Trim(), commentFont);
				decimal totalWidth = size.Width;
				// Four pixels are taken off the width to match the 2 px inset used when the
				// comment is drawn.
				numberOfRows = (int)Math.Ceiling(totalWidth / (pictureDrawCanvas.Size.Width - 4));

				if (numberOfLineBreaks == 0)
				{
					commentBoxHeight = numberOfRows * latlonLineHeight + 4;
				}
				else
				{
					commentBoxHeight = numberOfRows * latlonLineHeight + numberOfLineBreaks * commentLinesHeight + 4;
				}
			}
			else
			{
				commentBoxHeight = 0;
			}

			if (chkAddLocation.Checked)
			{
				Size latLonStrSize = TextRenderer.MeasureText(strLocation.Trim(), latlonFont);
				decimal latLonStrWidth = latLonStrSize.Width;
				numberOfRows = (int)Math.Ceiling(latLonStrWidth / (pictureDrawCanvas.Size.Width - 4));
				latlonLineHeight = TextRenderer.MeasureText("LatLon1234567890", latlonFont).Height;
				locationBoxHeight = numberOfRows * latlonLineHeight + 4;
			}
			else
			{
				locationBoxHeight = 0;
			}
			// With both strips off, totalHeight equals the picture height and the output is just
			// the picture.
			totalHeight = drawCanvasHeight + commentBoxHeight + locationBoxHeight;
		}

		void resizeControls(Bitmap p_shownBitmap)
		{
			pxbPicture.Width = p_shownBitmap.Width;
			pxbPicture.Height = p_shownBitmap.Height;
			pxbPicture.Invalidate();
			// The extra 300 px of width leaves room for the control column, which is anchored to
			// the right edge.
			Width = p_shownBitmap.Width + 280 + 20;
			Height = pxbPicture.Height + 40;
			Invalidate();
		}

		/// <summary>
		/// getHeights must run first because the new bitmap's height and every strip position come
		/// from its results.
		/// </summary>
		void redrawPicture()
		{
			getHeights();
			try
			{
				// Create new image, based on of size of the drawCanvas + the comment + the lat/lon strip
				pictureComplete = new Bitmap(pictureDrawingsBackup, drawCanvasWidth, totalHeight);

				// Get graphics for image
				Graphics g = Graphics.FromImage(pictureComplete);

				// When drawing is off the original is shown, but the line copy is kept, so turning
				// drawing on again brings the lines back.
				if (chkDraw.Checked)
				{
					g.DrawImageUnscaledAndClipped(pictureDrawingsBackup, rectOriginal);
				}
				else
				{
					g.DrawImageUnscaledAndClipped(pictureFromStreetview, rectOriginal);
				}

				if (chkAddText.Checked && txbComment.Text != string.Empty)
				{
					g.FillRectangle(brushBackground, 0, drawCanvasHeight, drawCanvasWidth, commentBoxHeight);
					g.DrawRectangle(commentTexKaderPen, 1, drawCanvasHeight, drawCanvasWidth - 2, commentBoxHeight);
					string comment = txbComment.Text;
					g.DrawString(comment, commentFont, Brushes.Black, new RectangleF(2, drawCanvasHeight, drawCanvasWidth - 4, commentBoxHeight - 4));
				}
				if (chkAddLocation.Checked)
				{
					g.FillRectangle(brushLatlonBackground, 0, drawCanvasHeight + commentBoxHeight, drawCanvasWidth, locationBoxHeight);
					g.DrawString(strLocation, latlonFont, Brushes.Black, new RectangleF(2, drawCanvasHeight + commentBoxHeight, drawCanvasWidth, locationBoxHeight - 2));
				}

				// The watermark sits at the top-left as a half-transparent white rounded bar,
				// drawn as one thick line with round caps as tall as the text plus 4, with black
				// text on it.
				if (!string.IsNullOrEmpty(watermarkText))
				{
					watermarkFont = new Font(fFamily, 9, FontStyle.Italic);
					Size txtSize = TextRenderer.MeasureText(watermarkText, watermarkFont);
					Brush watermarkWhite = new SolidBrush(Color.FromArgb(144, Color.White));
					watermarkBrush = new SolidBrush(Color.Black);
					Pen blackPen = new Pen(Color.Black, 1);
					RectangleF rct = new Rectangle(14, 4, txtSize.Width + 3, txtSize.Height + 4);

					Pen pen = new Pen(watermarkWhite, txtSize.Height + 4);
					pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
					pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
					g.DrawLine(pen, rct.Left, rct.Top + (rct.Height / 2), rct.Right, rct.Top + (rct.Height / 2));

					g.DrawString(watermarkText, watermarkFont, watermarkBrush, rct.X + 3, rct.Y);
				}

				// Resizing to the composed bitmap makes the picture box and form grow as strips
				// are added.
				resizeControls(pictureComplete);
				pxbPicture.BackgroundImage = pictureComplete;

			}
			catch (Exception exc)
			{
				infoBox.Display(exc.Message + exc.StackTrace);
			}
		}

		void TxbCommentTextChanged(object sender, EventArgs e)
		{
			redrawPicture();
		}

		void ChkDrawCheckedChanged(object sender, EventArgs e)
		{
			lblPenWidth.Visible = chkDraw.Checked;
			cmbPenWidth.Visible = chkDraw.Checked;
			lblPenColor.Visible = chkDraw.Checked;
			pxbColor.Visible = chkDraw.Checked;
			btnRemoveLines.Visible = chkDraw.Checked;

			if (chkDraw.Checked)
			{
				// The drawing copy is taken from the line copy when drawing is on and from the
				// untouched original when it is off.
				pictureDrawCanvas = (Bitmap)pictureDrawingsBackup.Clone();
				pictureDrawCanvas.SetResolution(pictureComplete.HorizontalResolution, pictureComplete.VerticalResolution);
			}
			else
			{
				pictureDrawCanvas = (Bitmap)pictureFromStreetview.Clone();
			}
			lblHowTo.Visible = chkDraw.Checked;
			redrawPicture();
		}

		void ChkAddCommentCheckedChanged(object sender, EventArgs e)
		{
			redrawPicture();
			// The comment box is only editable while the text switch is on; the redraw uses the
			// switch state, so it also shows or hides the strip.
			txbComment.Enabled = chkAddText.Checked;
		}

		void ChkAddLocationCheckedChanged(object sender, EventArgs e)
		{
			redrawPicture();
		}

		void PxbPictureMouseDown(object sender, MouseEventArgs e)
		{
			pxbPicture.Invalidate();
			lastPoint = e.Location;
			offsetY = 0;
			// The picture gets cropped so that the drawn content stays within bitmap bounds.
			// As a result, when the comment is shown and when the location bar is shown behind the picture,
			// an offset must be taken into account.

			if (chkAddLocation.Checked)
			{
				offsetX = offsetX + 8;
				offsetY = (offsetY + 25);
			}
			if (chkAddText.Checked)
			{
				offsetY = offsetY + commentBoxHeight;
			}

			mouseIsDown = true;
		}

		void PxbPictureMouseMove(object sender, MouseEventArgs e)
		{
			// With BackgroundImageLayout None the image sits at 0,0, so mouse coordinates are
			// bitmap pixel coordinates.
			Point currentPoint = e.Location;

			if (mouseIsDown)
			{
				if (chkDraw.Checked)
				{
					if (lastPoint != null)
					{
						// Strokes go straight onto the shown output, so a save right after drawing
						// includes them even before any redraw.
						using (Graphics g = Graphics.FromImage(pxbPicture.BackgroundImage))
						{
							g.DrawLine(new Pen(penColor, penWidth), lastPoint, currentPoint);
						}
						pxbPicture.Invalidate();
						lastPoint = e.Location;
					}
				}
			}
		}

		void PxbPictureMouseUp(object sender, MouseEventArgs e)
		{
			mouseIsDown = false;
			if (chkDraw.Checked)
			{
				if (lastPoint != Point.Empty)
				{
					// Strokes over the comment or location strips are cut off here and disappear
					// at the next redraw.
					saveDrawing();
				}
			}
			lastPoint = Point.Empty;
		}

		void PxbColorClick(object sender, EventArgs e)
		{
			Color c = pxbColor.BackColor;
			RoColourPicker colorPickerForm = new RoColourPicker(c, true, MainForm.showTips);
			colorPickerForm.ShowDialog();
			// The picked colour applies to strokes drawn after this point; earlier lines keep
			// their colour.
			pxbColor.BackColor = colorPickerForm.NewFinalColor;
			penColor = pxbColor.BackColor;
		}

		void CmbPenWidthSelectedIndexChanged(object sender, EventArgs e)
		{
			penWidth = Convert.ToInt32(cmbPenWidth.SelectedItem);
		}

		void BtnSelectFileClick(object sender, EventArgs e)
		{
			txbFileName.Text = general.selectFilePath(MainForm.imagesFolder, "JPG files |*.jpg|PNG files|*.png|BMP files|*.bmp");
		}

		#region functions
		public static int countOccurrences(string p_text, string p_lookFor)
		{
			// Splitting gives one more part than there are matches: "a\nb\n" splits into 3 parts,
			// giving 2; text without a match gives 0.
			return (p_text.Split(new string[] { p_lookFor }, StringSplitOptions.None).Length - 1);
		}

		public static Image cropImage(Image p_img, Rectangle p_crop)
		{
			Bitmap bmpImage = new Bitmap(p_img);
			// Returns a new bitmap holding only the crop area, with the source pixel format.
			return bmpImage.Clone(p_crop, bmpImage.PixelFormat);
		}

		#endregion

		#region Drawing on bitmap

		void saveDrawing()
		{
			pictureDrawingsBackup = cropBitmap((Bitmap)pxbPicture.BackgroundImage, rectOriginal);
		}

		public static Bitmap cropBitmap(Bitmap p_bitmap, Rectangle p_rectangle)
		{
			Bitmap bmp = new Bitmap(p_rectangle.Width, p_rectangle.Height);
			Graphics g = Graphics.FromImage(bmp);
			// Shifting by minus the rectangle's corner puts that corner at 0,0 in the new bitmap;
			// anything outside the rectangle is clipped away.
			g.DrawImage(p_bitmap, -p_rectangle.X, -p_rectangle.Y);

			return bmp;
		}

		void BtnRemoveLinesClick(object sender, EventArgs e)
		{
			// Only the committed lines are reset; the redraw then rebuilds the output without
			// them.
			pictureDrawingsBackup = (Bitmap)pictureFromStreetview.Clone();
			redrawPicture();
		}

		#endregion

		public void printPicture()
		{
			// Kept in a field because printDoc_PrintPage gets only the print event arguments.
			map = pxbPicture.BackgroundImage;

			System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
			printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
			// pageOrientation 1 means portrait; every other value gives landscape.
			if (MainForm.pageOrientation == 1)
			{
				printDoc.DefaultPageSettings.Landscape = false;
			}
			else
			{
				printDoc.DefaultPageSettings.Landscape = true;
			}
			// With OriginAtMargins set, the 0,0 used in printDoc_PrintPage is the top-left margin
			// corner; margins are in hundredths of an inch.
			printDoc.OriginAtMargins = true;
			printDoc.DefaultPageSettings.Margins.Left = MainForm.marginL;
			printDoc.DefaultPageSettings.Margins.Right = MainForm.marginR;
			printDoc.DefaultPageSettings.Margins.Top = MainForm.marginT;
			printDoc.DefaultPageSettings.Margins.Bottom = MainForm.marginB;

			System.Windows.Forms.PrintDialog print_diag = new System.Windows.Forms.PrintDialog();
			print_diag.UseEXDialog = true;
			print_diag.Document = printDoc;
			if (print_diag.ShowDialog() == DialogResult.OK)
			{
				printDoc.Print();
			}
			// The document is disposed whether or not the dialog was confirmed.
			printDoc.Dispose();
		}

		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// HasMorePages is left false, so the image is printed on a single page.
			e.Graphics.DrawImage(this.map, 0, 0);
		}

		void BtnPrintClick(object sender, EventArgs e)
		{
			printPicture();
			lblMessage.Text = "Picture printed";
			lblMessage.Visible = true;
			tmrMessage.Start();
		}

		void TmrMessageTick(object sender, EventArgs e)
		{
			// Stopping first makes the timer hide the message only once per start.
			tmrMessage.Stop();
			lblMessage.Visible = false;
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			// btnCancel is also the form's CancelButton, so Escape ends up here too.
			Close();
		}

		void StreetviewSavePicture_Shown(object sender, EventArgs e)
		{
		}
	}
}
