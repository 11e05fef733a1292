// Stand-in for System.Device.Location, written for this project: only the members velmelix calls.
// There is no location device here, so the watcher never gets a fix and reports an unknown position.
using System;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate();

        public double Latitude { get; set; } = double.NaN;
        public double Longitude { get; set; } = double.NaN;

        public GeoCoordinate() { }

        public GeoCoordinate(double latitude, double longitude)
        {
            if (latitude < -90 || latitude > 90) throw new ArgumentOutOfRangeException(nameof(latitude));
            if (longitude < -180 || longitude > 180) throw new ArgumentOutOfRangeException(nameof(longitude));
            Latitude = latitude;
            Longitude = longitude;
        }

        public bool IsUnknown => double.IsNaN(Latitude) || double.IsNaN(Longitude);

        public override string ToString() => IsUnknown ? "Unknown" : Latitude + ", " + Longitude;
    }

    public class GeoPosition<T>
    {
        public GeoPosition(DateTimeOffset timestamp, T location) { Timestamp = timestamp; Location = location; }
        public T Location { get; }
        public DateTimeOffset Timestamp { get; }
    }

    public class GeoCoordinateWatcher : IDisposable
    {
        public GeoPosition<GeoCoordinate> Position { get; private set; } = new GeoPosition<GeoCoordinate>(DateTimeOffset.MinValue, GeoCoordinate.Unknown);

        /// <summary>No device is present, so acquisition cannot start: returns false at once and Position stays unknown.</summary>
        public bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout) => false;

        public void Dispose() { }
    }
}
