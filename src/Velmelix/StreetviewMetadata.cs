namespace velmelix
{
    /// <summary>
    /// The JSON reply of the Street View metadata request, e.g.
    /// {"copyright":"© Google","date":"2019-07","location":{"lat":52.1,"lng":5.1},"status":"OK"}.
    /// </summary>
    public class StreetviewMetadata
    {
        public string status { get; set; }
        public string date { get; set; }
        public string copyright { get; set; }
        public StreetviewLocation location { get; set; }

        public class StreetviewLocation
        {
            public double lat { get; set; }
            public double lng { get; set; }
        }
    }
}
