/*
 * Static helpers for IP-based lookups. getGeoInfo picks a local IPv4 address from
 * GetLocalIPAddress, sends it as the ip parameter of a geoplugin XML request, loads the reply and
 * returns one value chosen by the requested info type. GetLocalIPAddress relies on GetAllLocalIPv4
 * to list the IPv4 addresses of interfaces that are up and of one given type. GetMyIpAddress
 * fetches a checkip page and cuts the address out of its text. All web calls are synchronous and
 * block until the response arrives.
 */
using GMap.NET;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace velmelix
{
    public static class LocateIP
    {
        // get: location, region, regionName, regionCode, city, countryName, countryCode
        public static object getGeoInfo(string p_infoType)
        {
            // rVal starts as a bare object, so an unmatched info type or a missing XML element
            // returns that object, not null or a string.
            object rVal = new object();
            double lat = 0;
            double lon = 0;
            PointLatLng rLatLon = PointLatLng.Empty;
            // When no address is found this is null, and concatenating null adds nothing, so the
            // request is sent with an empty ip parameter.
            string ips = GetLocalIPAddress();

            string url = "http://www.geoplugin.net/xml.gp?ip=" + ips;
            WebRequest request = WebRequest.Create(url);
            // Failures of the request or of loading the XML are not caught here and reach the
            // caller.
            WebResponse response = request.GetResponse();
            Stream xmlStream = response.GetResponseStream();
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(xmlStream);

            System.Xml.XmlElement root = xmlDoc.DocumentElement;
            System.Xml.XmlNodeList xnList;
            System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(xmlDoc.NameTable);
            try
            {
                root = xmlDoc.DocumentElement;
                nsmgr = new System.Xml.XmlNamespaceManager(xmlDoc.NameTable);
                // Binds the prefix sp to the root's namespace URI, which every later query uses to
                // name geoplugin elements.
                nsmgr.AddNamespace("sp", root.NamespaceURI);
            }
            catch (Exception e)
            {
                ValteLor.infoBox.Display("Error: " + e.Message);
            }
            xnList = root.SelectNodes(".//sp:" + xmlDoc, nsmgr);

            // Keys are matched case-sensitively, so "City" falls through and returns the bare
            // object.
            switch (p_infoType)
            {
                case "location":
                    System.Xml.XmlNode n_latitude = xmlDoc.SelectSingleNode(".//sp:geoplugin_latitude", nsmgr);
                    System.Xml.XmlNode n_longitude = xmlDoc.SelectSingleNode(".//sp:geoplugin_longitude", nsmgr);
                    if (n_latitude != null) lat = general.MakeDoubleFromWebString(n_latitude.InnerText);
                    if (n_longitude != null) lon = general.MakeDoubleFromWebString(n_longitude.InnerText);
                    // A zero in either coordinate counts as no location: latitude 0 with longitude
                    // 12.5 gives PointLatLng.Empty.
                    if (lat != 0 & lon != 0)
                        rLatLon = new PointLatLng(lat, lon);
                    else
                        rLatLon = PointLatLng.Empty;
                    rVal = rLatLon;
                    break;

                case "region":
                    System.Xml.XmlNode n_region = xmlDoc.SelectSingleNode(".//sp:geoplugin_region", nsmgr);
                    if (n_region != null)
                        rVal = (string)n_region.InnerText;
                    break;

                case "regionName":
                    System.Xml.XmlNode n_regionName = xmlDoc.SelectSingleNode(".//sp:geoplugin_regionName", nsmgr);
                    if (n_regionName != null)
                        rVal = (string)n_regionName.InnerText;
                    break;

                case "regionCode":
                    System.Xml.XmlNode n_regionCode = xmlDoc.SelectSingleNode(".//sp:geoplugin_regionCode", nsmgr);
                    if (n_regionCode != null)
                        rVal = (string)n_regionCode.InnerText;
                    break;

                case "city":
                    System.Xml.XmlNode n_city = xmlDoc.SelectSingleNode(".//sp:geoplugin_city", nsmgr);
                    if (n_city != null)
                        rVal = (string)n_city.InnerText;
                    break;

                case "countryName":
                    System.Xml.XmlNode n_countryName = xmlDoc.SelectSingleNode(".//sp:geoplugin_countryName", nsmgr);
                    if (n_countryName != null)
                        rVal = (string)n_countryName.InnerText;
                    break;

                case "countryCode":
                    System.Xml.XmlNode n_countryCode = xmlDoc.SelectSingleNode(".//sp:geoplugin_countryCode", nsmgr);
                    if (n_countryCode != null)
                        rVal = (string)n_countryCode.InnerText;
                    break;
            }

            return rVal;
        }

        // Retrieve my local IP address
        public static string GetLocalIPAddress()
        {
            // Only AsymmetricDsl interfaces are searched, and the first address found wins; with
            // none, FirstOrDefault yields null.
            string order = string.Empty;

            order = GetAllLocalIPv4(NetworkInterfaceType.AsymmetricDsl).FirstOrDefault();

            return order;
        }

        /// <summary>
        /// Keeps only interfaces of the given type whose status is Up, and from them only
        /// InterNetwork (IPv4) addresses, in enumeration order; returns an empty array when nothing
        /// matches.
        /// </summary>
        public static string[] GetAllLocalIPv4(NetworkInterfaceType _type)
        {
            List<string> ipAddrList = new List<string>();
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == _type && item.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            ipAddrList.Add(ip.Address.ToString());
                        }
                    }
                }
            }
            return ipAddrList.ToArray();
        }

        /// <summary>
        /// Get the external IP from the localhost
        /// </summary>
        internal static string GetMyIpAddress()
        {
            string searchString = "http://checkip.dyndns.org";

            WebRequest request = WebRequest.Create(searchString);
            WebResponse response = request.GetResponse();
            StreamReader stream = new StreamReader(response.GetResponseStream());

            string resultstring = stream.ReadToEnd().Trim();

            string[] oneString = resultstring.Split(':');

            string twoString = oneString[1].Substring(1);

            string[] threeString = twoString.Split('<');

            string finalString = threeString[0];

            return finalString;
        }
    }
}
