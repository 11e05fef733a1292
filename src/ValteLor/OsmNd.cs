/*
 * Holds a reference plus optional coordinate strings; when built from the id alone the coordinates
 * stay empty, which the point-list builders skip and prepareWayList treats as unlocated.
 */
using GMap.NET;


namespace ValteLor
{
    public class OsmNd
    {
        public string Ref { get; set; }

        public string Lat { get; set; }

        public string Lon { get; set; }

        public OsmNd(string p_id)
        {
            Ref = p_id;
            Lat = "";
            Lon = "";
        }

        public OsmNd(string p_id, string p_lat, string p_lon)
        {
            Ref = p_id;
            Lat = p_lat;
            Lon = p_lon;
        }
    }
}
