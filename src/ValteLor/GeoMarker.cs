/*
 * A map marker built on a GMap.NET bitmap marker that also carries an integer id, a group id, a
 * name, a use type and a description, and builds its hover tooltip from the name and description.
 * Each new marker draws a random id from one shared Random, taken under a lock.
 */
namespace ValteLor
{
    using System;
    using System.Drawing;
    using GMap.NET;
    using GMap.NET.WindowsForms;
    using GMap.NET.WindowsForms.Markers;
    using System.Data.SQLite;

    public class GeoMarker : GMarkerGoogle
    {
        public int UniqueId { get; set; }
        public int GroupId { get; set; }
        public String Name { get; set; }
        public String UseType { get; set; }
        public String Description { get; set; }
        public GeoMarker(PointLatLng p_position, Bitmap p_bitmap, string p_type) : base(p_position, p_bitmap)
        {
            base.Position = p_position;
            // Bitmaps made by MapLabel store their anchor as a Point in Tag; copying it into
            // Offset keeps the chosen spot of the image on the position.
            if (p_bitmap.Tag != null) base.Offset = (Point)p_bitmap.Tag;
            UniqueId = GetRandomNumber();
            UseType = p_type;
            ToolTipMode = MarkerTooltipMode.OnMouseOver;
        }

        public String makeTooltipText()
        {
            String strTooltip = "";
            if (Name != String.Empty)
                strTooltip = Name;
            if (Description != String.Empty)
                strTooltip = strTooltip + Environment.NewLine + Description;
            return strTooltip;
        }

        public static readonly System.Random RandomInstance = new Random();
        public static int GetRandomNumber()
        {
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }
    }
}
