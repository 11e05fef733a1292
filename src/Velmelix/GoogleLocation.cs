/*
 * Holds a formatted address with latitude and longitude, and exposes them as a GMap.NET map point.
 */
using Newtonsoft.Json;

namespace velmelix
{
    public class GoogleLocation
    {
        public string FormattedAddress { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }

        public GMap.NET.PointLatLng Position { get { return new GMap.NET.PointLatLng(Lat, Lon); } }
    }
}
