using System;
using System.Drawing;

namespace velmelix
{
    /// <summary>
    /// A place-type icon downloaded from Google once and kept in MainForm.GoogleIconList.
    /// </summary>
    public class GoogleIcon
    {
        public string Type { get; set; }
        public Uri Uri { get; set; }
        public Bitmap IconBitmap { get; set; }
    }
}
