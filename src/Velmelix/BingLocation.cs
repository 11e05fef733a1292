/*
 * Holds an address with latitude and longitude; the GMap.NET point is rebuilt from them on each
 * read.
 */
using GMap.NET;

namespace velmelix
{
    public class BingLocation
    {
        public string FormattedAddress { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public PointLatLng Position
        {
            get { return new PointLatLng(Lat, Lon); }
        }
    }
}
