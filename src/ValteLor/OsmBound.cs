/*
 * Holds a bounding box as four coordinate strings taken as given; empty strings mean unset, and
 * the GetCenterPosition methods test MaxLat and MaxLon before averaging min and max.
 */
using GMap.NET;


namespace ValteLor
{
    public class OsmBound
    {
        public string MinLat { get; set; }

        public string MinLon { get; set; }

        public string MaxLat { get; set; }

        public string MaxLon { get; set; }

        public OsmBound()
        {
            MinLat = "";
            MinLon = "";
            MaxLat = "";
            MaxLon = "";
        }

        public OsmBound(string p_minLat, string p_minLon, string p_maxLat, string p_maxLon)
        {
            MinLat = p_minLat;
            MinLon = p_minLon;
            MaxLat = p_maxLat;
            MaxLon = p_maxLon;
        }
    }
}
