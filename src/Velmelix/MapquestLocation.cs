/*
 * Holds the place names, latitude and longitude of one MapQuest location result. It builds a
 * comma-separated display address from its AdminArea fields and a GMap.NET position from its
 * latitude and longitude.
 */
using GMap.NET;
using GMap.NET.WindowsForms;


namespace velmelix
{
    public class MapquestLocation
    {
        /// <summary>
        /// Scratch storage that FormattedAddress rebuilds on every read.
        /// </summary>
        private string formattedAddress;
        public string AdminArea5 { get; set; }
        public string AdminArea4 { get; set; }
        public string AdminArea3 { get; set; }
        public string AdminArea1 { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        /// <summary>
        /// Joins AdminArea5, 4, 3 and 1 in that order with ", ", skipping empty ones; for example,
        /// "", "X", "", "Y" gives "X, Y". Only string.Empty counts as empty.
        /// </summary>
        public string FormattedAddress
        {
            get
			{
                formattedAddress= AdminArea5;

                // When everything before is empty, the next area starts the address instead of
                // being appended after a separator.
                if (formattedAddress == string.Empty)
                {
                    formattedAddress = AdminArea4;
                }
                else if (AdminArea4 != string.Empty)
                {
                    formattedAddress += ", " + AdminArea4;
                }

                if (formattedAddress == string.Empty)
                {
                    formattedAddress = AdminArea3;
                }
                else if (AdminArea3 != string.Empty)
                {
                    formattedAddress += ", " + AdminArea3;
                }

                if (formattedAddress == string.Empty)
                {
                    formattedAddress = AdminArea1;
                }
                else if (AdminArea1 != string.Empty)
                {
                    formattedAddress += ", " + AdminArea1;
                }

                return formattedAddress;    
            }

            }

        /// <summary>
        /// Creates a new PointLatLng from Lat and Lon on every read.
        /// </summary>
        public PointLatLng Position
        {
            get { return new PointLatLng(Lat, Lon); }
        }

        public MapquestLocation()
        {

        }

    }

}
