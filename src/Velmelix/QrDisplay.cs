/*
 * Shows a position as a geo: URI, as text and as a QR code. The constructor formats latitude and
 * longitude, puts the URI in the label, and uses QRCoder to turn it into PNG bytes. Those bytes
 * are loaded as a bitmap and shown zoomed in the picture box.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GMap.NET;
using QRCoder;

namespace velmelix
{
	/// <summary>
	/// Shows a position as a QR code of its geo: URI (RFC 5870), e.g. "geo:52.370216,4.895168",
	/// for a phone to scan. The caller sets Left and Top before ShowDialog.
	/// </summary>
	public class QrDisplay : Form
	{
		public QrDisplay(PointLatLng p_position)
		{
			InitializeComponent();
			// Invariant culture keeps a dot as the decimal separator, so the comma can separate
			// the two values. The format keeps at most six decimals and drops trailing zeros, so
			// 52.37 stays "52.37".
			string geoUri = "geo:" + p_position.Lat.ToString("0.######", CultureInfo.InvariantCulture)
				+ "," + p_position.Lng.ToString("0.######", CultureInfo.InvariantCulture);
			lblUri.Text = geoUri;
			// PngByteQRCode needs no drawing package of its own; the PNG is then loaded as a bitmap.
			using (QRCodeGenerator generator = new QRCodeGenerator())
			using (QRCodeData data = generator.CreateQrCode(geoUri, QRCodeGenerator.ECCLevel.M))
			{
				// Each QR module is drawn 6 pixels wide. Error correction level M is used.
				byte[] png = new PngByteQRCode(data).GetGraphic(6);
				pxbQrCode.Image = new Bitmap(new MemoryStream(png));
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private PictureBox pxbQrCode;
		private Label lblUri;
		private QuaneLio.RoButton btnClose;

		private void InitializeComponent()
		{
			this.pxbQrCode = new System.Windows.Forms.PictureBox();
			this.lblUri = new System.Windows.Forms.Label();
			this.btnClose = new QuaneLio.RoButton();
			((System.ComponentModel.ISupportInitialize)(this.pxbQrCode)).BeginInit();
			this.SuspendLayout();
			// 
			// pxbQrCode
			// 
			this.pxbQrCode.BackColor = System.Drawing.Color.White;
			this.pxbQrCode.Location = new System.Drawing.Point(10, 10);
			this.pxbQrCode.Name = "pxbQrCode";
			this.pxbQrCode.Size = new System.Drawing.Size(200, 200);
			this.pxbQrCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pxbQrCode.TabIndex = 0;
			this.pxbQrCode.TabStop = false;
			// 
			// lblUri
			// 
			this.lblUri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUri.Location = new System.Drawing.Point(10, 214);
			this.lblUri.Name = "lblUri";
			this.lblUri.Size = new System.Drawing.Size(200, 18);
			this.lblUri.TabIndex = 1;
			this.lblUri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.AutoSizeFont = false;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnClose.BackImageScale = 100F;
			this.btnClose.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.BorderWidth = 2;
			this.btnClose.CornerRadius = 8;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FocussedBackColor = System.Drawing.Color.FromArgb(130, 160, 180);
			this.btnClose.FocussedBorderColor = System.Drawing.Color.Orange;
			this.btnClose.FocussedBorderWidth = 2;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(80, 238);
			this.btnClose.MouseOverBackColor = System.Drawing.Color.FromArgb(100, 120, 160);
			this.btnClose.MouseOverBorderColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.btnClose.MouseOverBorderWidth = 2;
			this.btnClose.MouseOverForeColor = System.Drawing.Color.White;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 23);
			this.btnClose.Style = QuaneLio.RoButton.Styles.RoundCaps;
			this.btnClose.TabIndex = 2;
			this.btnClose.TemplateButton = null;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlignHorizontal = QuaneLio.RoButton.AlignmentH.Center;
			this.btnClose.TextAlignVertical = QuaneLio.RoButton.AlignmentV.Center;
			this.btnClose.Transparency = 255;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// QrDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(220, 270);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblUri);
			this.Controls.Add(this.pxbQrCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "QrDisplay";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "QR code of this position";
			((System.ComponentModel.ISupportInitialize)(this.pxbQrCode)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
