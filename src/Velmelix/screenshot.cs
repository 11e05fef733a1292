using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;

namespace velmelix
{
	/// <summary>
	/// Takes the printable map picture from the main form's map control instead of the screen, so
	/// windows lying over the map are not copied.
	/// </summary>
	public static class screenshot
	{
		/// <summary>
		/// Returns a bitmap of p_source's size cut from the map image around p_centre (the map
		/// position, or the middle of the selected area), drawn at p_destination in the bitmap.
		/// p_screenOffset is the screen point the caller computed for the area; the map image
		/// makes it unnecessary. Gives null when no main form is open.
		/// </summary>
		public static Bitmap CaptureImage(Point p_screenOffset, Point p_destination, Rectangle p_source, PointLatLng p_centre)
		{
			MainForm mainForm = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
			if (mainForm == null || p_source.Width <= 0 || p_source.Height <= 0) return null;
			using (Image mapImage = mainForm.MainMapControl.ToImage())
			{
				GPoint centre = mainForm.MainMapControl.FromLatLngToLocal(p_centre);
				int left = (int)centre.X - p_source.Width / 2;
				int top = (int)centre.Y - p_source.Height / 2;
				Bitmap bmp = new Bitmap(p_source.Width, p_source.Height);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.DrawImage(mapImage, p_destination.X - left, p_destination.Y - top, mapImage.Width, mapImage.Height);
				}
				return bmp;
			}
		}
	}
}
