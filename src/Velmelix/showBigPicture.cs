/*
 * Shows one picture at a time from a table of rows with fp_picture_file and fp_rotate, scaled to
 * fill the form. Back and forward arrows step through the rows without wrapping, and each step
 * reloads and rotates the chosen file. btnClose is the form's CancelButton, so Escape triggers it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
	public class showBigPicture : Form
	{
		#region fields
		private DataTable dtPics;
		private int aantPics;
		/// <summary>
		/// Row index into dtPics; the arrow handlers keep it between 0 and aantPics - 1, but the
		/// constructor takes it unchecked.
		/// </summary>
		private int currentPicIndex;
		private Bitmap foto;
		private string picFilename = "";
		private IContainer components;
		private PictureBox pxbForward;
		private PictureBox pxbBack;
		private PictureBox pxbPicture;
		private Button btnClose;
        #endregion fields
		#region constructors
		public showBigPicture(DataTable parDtPics, int parRequestedPicIndex)
		{
			dtPics = parDtPics;
			currentPicIndex = parRequestedPicIndex;
			aantPics = dtPics.Rows.Count;
			InitializeComponent();
			Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			showPic(currentPicIndex);
		}
        #endregion constructors
        #region procedures
		private void showPic(int parPicIndex)
		{
			picFilename = dtPics.Rows[parPicIndex]["fp_picture_file"].ToString();
			this.Text = "Picture file: " + picFilename;
			
			// A new Bitmap is loaded on each step and rotated in place before it is shown.
			foto = new Bitmap(picFilename.Replace('\\', System.IO.Path.DirectorySeparatorChar));
			rotatePic(Convert.ToInt32(dtPics.Rows[parPicIndex]["fp_rotate"]));
			
			
			pxbPicture.BackgroundImage = foto;			
		}
		
		/// <summary>
		/// Rotates clockwise by 90, 180 or 270 degrees; any other value, including 0, leaves the
		/// image as loaded.
		/// </summary>
		private void rotatePic(int parRotateAngle)
		{
        
        	switch (parRotateAngle) 
        	{
        		case 90: 
        			foto.RotateFlip(RotateFlipType.Rotate90FlipNone);
        			break;
        		case 180: 
        			foto.RotateFlip(RotateFlipType.Rotate180FlipNone);
        			break;
        		case 270: 
        			foto.RotateFlip(RotateFlipType.Rotate270FlipNone);
        			break;
        	}	
		}
		#endregion procedures
		#region event handlers
		private void ShowBigPictureKeyPress(object sender, KeyPressEventArgs e)
		{
			
		}
		
		void PxbBackClick(object sender, EventArgs e)
		{
			if (currentPicIndex == 0) 
			{
				return;
			}
			currentPicIndex--;
			showPic(currentPicIndex);
		}
		
		void PxbForwardClick(object sender, EventArgs e)
		{
			// No wrap at the ends: with 3 pictures at index 2, forward does nothing.
			if (currentPicIndex >= aantPics - 1) 
			{
				return;
			}
			currentPicIndex++;
			showPic(currentPicIndex);
		}
		
		void PxbPictureSizeChanged(object sender, EventArgs e)
		{
			// Keeps the arrows above the docked picture box after a resize so they stay visible
			// and clickable.
			pxbPicture.SendToBack();
			pxbBack.BringToFront();
			pxbForward.BringToFront();
		}
        #endregion eventhandlers
		#region designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(showBigPicture));
			btnClose = new Button();
			pxbPicture = new PictureBox();
			pxbBack = new PictureBox();
			pxbForward = new PictureBox();
			((ISupportInitialize)pxbPicture).BeginInit();
			((ISupportInitialize)pxbBack).BeginInit();
			((ISupportInitialize)pxbForward).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.FlatStyle = FlatStyle.Flat;
			btnClose.Location = new Point(63, 48);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(75, 23);
			btnClose.TabIndex = 0;
			btnClose.UseVisualStyleBackColor = true;
			// 
			// pxbPicture
			// 
			pxbPicture.BackgroundImageLayout = ImageLayout.Zoom;
			pxbPicture.Dock = DockStyle.Fill;
			pxbPicture.Location = new Point(0, 0);
			pxbPicture.Name = "pxbPicture";
			pxbPicture.Size = new Size(784, 762);
			pxbPicture.TabIndex = 1;
			pxbPicture.TabStop = false;
			pxbPicture.SizeChanged += new EventHandler(PxbPictureSizeChanged);
			// 
			// pxbBack
			// 
			pxbBack.BackColor = Color.Transparent;
			pxbBack.BackgroundImage = (Image)resources.GetObject("pxbBack.BackgroundImage");
			pxbBack.BackgroundImageLayout = ImageLayout.Zoom;
			pxbBack.Location = new Point(19, 12);
			pxbBack.Name = "pxbBack";
			pxbBack.Size = new Size(28, 28);
			pxbBack.TabIndex = 3;
			pxbBack.TabStop = false;
			pxbBack.Click += new EventHandler(PxbBackClick);
			// 
			// pxbForward
			// 
			pxbForward.BackColor = Color.Transparent;
			pxbForward.BackgroundImage = (Image)resources.GetObject("pxbForward.BackgroundImage");
			pxbForward.BackgroundImageLayout = ImageLayout.Zoom;
			pxbForward.Location = new Point(63, 12);
			pxbForward.Name = "pxbForward";
			pxbForward.Size = new Size(28, 28);
			pxbForward.TabIndex = 4;
			pxbForward.TabStop = false;
			pxbForward.Click += new EventHandler(PxbForwardClick);
			// 
			// showBigPicture
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = btnClose;
			this.ClientSize = new Size(784, 762);
			this.Controls.Add(pxbForward);
			this.Controls.Add(pxbBack);
			this.Controls.Add(pxbPicture);
			this.Controls.Add(btnClose);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "showBigPicture";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "showBigPicture";
			this.KeyPress += new KeyPressEventHandler(ShowBigPictureKeyPress);
			((ISupportInitialize)pxbPicture).EndInit();
			((ISupportInitialize)pxbBack).EndInit();
			((ISupportInitialize)pxbForward).EndInit();
			this.ResumeLayout(false);
		}
		#endregion designer
    }
}
