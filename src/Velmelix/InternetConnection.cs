using System.Net.NetworkInformation;

namespace velmelix
{
    /// <summary>
    /// Checks, without a web request, whether the computer has a working network connection.
    /// </summary>
    public static class InternetConnection
    {
        /// <summary>
        /// True when a network interface other than loopback or a tunnel is up and has a
        /// gateway or an address.
        /// </summary>
        public static bool NetworkIsAvailable()
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    return false;
                }
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus != OperationalStatus.Up
                        || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback
                        || ni.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                    {
                        continue;
                    }
                    IPInterfaceProperties properties = ni.GetIPProperties();
                    if (properties.GatewayAddresses.Count > 0 || properties.UnicastAddresses.Count > 0)
                    {
                        return true;
                    }
                }
            }
            catch (NetworkInformationException)
            {
            }
            return false;
        }
    }
}
