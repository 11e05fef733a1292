/*
 * Starts a location watcher and shows the current latitude and longitude in the info box, or a
 * message when no position is known.
 */
using System;

namespace velmelix
{
    class LocateDevice
    {
        public static void GetLocationProperty()
        {
            System.Device.Location.GeoCoordinateWatcher location = new System.Device.Location.GeoCoordinateWatcher();
            // TryStart waits at most one second, and if no fix arrives by then the coordinate
            // stays unknown and the else branch runs.
            location.TryStart(false, TimeSpan.FromMilliseconds(1000));

            System.Device.Location.GeoCoordinate coord = location.Position.Location;
            if (!coord.IsUnknown)
            {
                ValteLor.infoBox.Display(coord.Latitude.ToString() + "   " + coord.Longitude.ToString());
            }
            else
            {
                ValteLor.infoBox.Display("Unknown latitude and longitude.");
            }
        }
    }
}
