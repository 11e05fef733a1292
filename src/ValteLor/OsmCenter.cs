/*
 * Holds a center point as two coordinate strings; empty strings mean no center, which makes
 * GetCenterPosition fall back to the bounds.
 */
using GMap.NET;

namespace ValteLor
{
    public class OsmCenter
    {
        public string Lat { get; set; }

        public string Lon { get; set; }

        public OsmCenter()
        {
            Lat = "";
            Lon = "";
        }

        public OsmCenter(string p_lat, string p_lon)
        {
            Lat = p_lat;
            Lon = p_lon;
        }
    }
}
