/*
 * Converts address text to coordinates through the Bing Maps Locations and MapQuest geocoding
 * services, converts coordinates to an address through Bing or Google Geocoding, and gives the
 * local time at a position through the Google Time Zone service. Each public method checks
 * InternetConnection.NetworkIsAvailable first and, when it is false, returns its empty or fallback
 * value without sending a request. Bing and both Google lookups fetch XML through loadXml, and the
 * namespace-binding overload serves Bing's replies; MapQuest replies are read as JSON. Each method
 * catches its own failures, and all but the Google address lookup report them through
 * ValteLor.infoBox.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using GMap.NET;
using Newtonsoft.Json.Linq;

namespace velmelix
{
    /// <summary>
    /// Geocoding and reverse geocoding through Bing, MapQuest and Google, and the local time of a
    /// position through the Google Time Zone service.
    /// </summary>
    public static class geocode
    {
        /// <summary>
        /// Each key is appended unchanged to its service's request URLs; the Google key serves both
        /// the geocoding and the time zone requests.
        /// </summary>
        private static string bingKey = "YOUR_BING_MAPS_KEY";
        private static string mapquestKey = "YOUR_MAPQUEST_API_KEY";
        private static string googleKey = "YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// Places matching the address text, from the Bing Maps Locations service; empty when
        /// nothing is found or the service cannot be reached.
        /// </summary>
        public static List<BingLocation> getLocationFromAddressBing(string p_address)
        {
            // The list is created before the try block, so a failure partway through returns the
            // locations already added instead of none.
            List<BingLocation> locations = new List<BingLocation>();
            if (!InternetConnection.NetworkIsAvailable()) return locations;

            try
            {
                XmlNamespaceManager nsmgr;
                // The address is escaped so that spaces, commas and ampersands cannot break the
                // query string; the request asks for at most ten results, as XML.
                XmlDocument xml = loadXml("http://dev.virtualearth.net/REST/v1/Locations?q=" + Uri.EscapeDataString(p_address) + "&maxResults=10&o=xml&key=" + bingKey, out nsmgr);
                foreach (XmlNode location in xml.SelectNodes("//sp:Location", nsmgr))
                {
                    XmlNode lat = location.SelectSingleNode("sp:Point/sp:Latitude", nsmgr);
                    XmlNode lon = location.SelectSingleNode("sp:Point/sp:Longitude", nsmgr);
                    // A location without both coordinates is skipped rather than added with
                    // default zero values.
                    if (lat == null || lon == null) continue;
                    BingLocation bl = new BingLocation();
                    bl.FormattedAddress = bingAddress(location, nsmgr);
                    bl.Lat = general.MakeDoubleFromWebString(lat.InnerText);
                    bl.Lon = general.MakeDoubleFromWebString(lon.InnerText);
                    locations.Add(bl);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("Bing location search failed: " + ex.Message);
            }
            return locations;
        }

        /// <summary>
        /// The address at a position from the Bing Maps Locations service; "" when none is found.
        /// </summary>
        public static string getAddressFromLatLonBing(PointLatLng p_position)
        {
            if (!InternetConnection.NetworkIsAvailable()) return "";

            try
            {
                XmlNamespaceManager nsmgr;
                // Latitude comes before longitude in the URL path, and only the first Location
                // element in the reply is used.
                XmlDocument xml = loadXml("http://dev.virtualearth.net/REST/v1/Locations/" + general.MakeWebStringFromDouble(p_position.Lat) + "," + general.MakeWebStringFromDouble(p_position.Lng) + "?o=xml&key=" + bingKey, out nsmgr);
                XmlNode location = xml.SelectSingleNode("//sp:Location", nsmgr);
                if (location != null)
                {
                    return bingAddress(location, nsmgr);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("Bing address lookup failed: " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Prefers Address/FormattedAddress and falls back to the location's Name, so an entry with
        /// no street address still gets a label; with neither it returns "".
        /// </summary>
        private static string bingAddress(XmlNode p_location, XmlNamespaceManager p_nsmgr)
        {
            XmlNode address = p_location.SelectSingleNode("sp:Address/sp:FormattedAddress", p_nsmgr) ?? p_location.SelectSingleNode("sp:Name", p_nsmgr);
            return address != null ? address.InnerText : "";
        }

        /// <summary>
        /// Places matching the address text, from the MapQuest geocoding service; empty when
        /// nothing is found or the service cannot be reached.
        /// </summary>
        public static List<MapquestLocation> getLocationFromAddressMapquest(string p_address)
        {
            List<MapquestLocation> locations = new List<MapquestLocation>();
            if (!InternetConnection.NetworkIsAvailable()) return locations;

            try
            {
                // Unlike the Bing and Google requests, this one is sent and read here as JSON
                // rather than through loadXml.
                string requestString = "http://www.mapquestapi.com/geocoding/v1/address?key=" + mapquestKey + "&outFormat=json&maxResults=10&location=" + Uri.EscapeDataString(p_address);
                WebRequest request = WebRequest.Create(requestString);
                request.Method = "GET";
                string json;
                using (WebResponse response = request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    json = sr.ReadToEnd();
                }

                JObject jso = JObject.Parse(json);
                // The path flattens every locations array of every result into one sequence.
                foreach (JToken location in jso.SelectTokens("results[*].locations[*]"))
                {
                    MapquestLocation ml = new MapquestLocation();
                    ml.AdminArea5 = (string)location["adminArea5"] ?? "";
                    ml.AdminArea4 = (string)location["adminArea4"] ?? "";
                    ml.AdminArea3 = (string)location["adminArea3"] ?? "";
                    ml.AdminArea1 = (string)location["adminArea1"] ?? "";
                    // A missing latLng value makes the double cast throw, so the catch below
                    // reports it and returns the locations gathered before it.
                    ml.Lat = (double)location.SelectToken("latLng.lat");
                    ml.Lon = (double)location.SelectToken("latLng.lng");
                    locations.Add(ml);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("MapQuest location search failed: " + ex.Message);
            }
            return locations;
        }

        /// <summary>
        /// The address at a position from the Google Geocoding service; "error" when no address
        /// comes back.
        /// </summary>
        public static string getAddressFromLocationGoogle(double p_lat, double p_lon)
        {
            // Every failure, including having no network, gives the text "error" here rather than
            // an empty string.
            if (!InternetConnection.NetworkIsAvailable()) return "error";

            try
            {
                XmlDocument xml = loadXml("https://maps.googleapis.com/maps/api/geocode/xml?latlng=" + general.MakeWebStringFromDouble(p_lat) + "," + general.MakeWebStringFromDouble(p_lon) + "&key=" + googleKey);
                XmlNode status = xml.DocumentElement.SelectSingleNode("status");
                XmlNode address = xml.DocumentElement.SelectSingleNode("result/formatted_address");
                // Any reply without status OK and a formatted address, such as one with no
                // results, falls through to "error"; only the first result's address is used.
                if (status != null && status.InnerText == "OK" && address != null)
                {
                    return address.InnerText;
                }
            }
            catch
            {
            }
            return "error";
        }

        /// <summary>
        /// The time of day now at a position, with its time zone name, from the Google Time Zone
        /// service; "not available" when the service gives no answer.
        /// </summary>
        public static string GetLocalTime(PointLatLng p_position)
        {
            if (!InternetConnection.NetworkIsAvailable()) return "not available";

            try
            {
                // The same instant is sent as the timestamp and used for the result, so the
                // daylight offset the service returns applies to the time shown.
                DateTimeOffset utcNow = DateTimeOffset.UtcNow;
                XmlDocument xml = loadXml("https://maps.googleapis.com/maps/api/timezone/xml?location=" + general.MakeWebStringFromDouble(p_position.Lat) + "," + general.MakeWebStringFromDouble(p_position.Lng) + "&timestamp=" + utcNow.ToUnixTimeSeconds().ToString() + "&key=" + googleKey);
                XmlElement root = xml.DocumentElement;
                XmlNode status = root.SelectSingleNode("status");
                if (status != null && status.InnerText == "OK")
                {
                    // Both offsets are in seconds, and their sum is the shift from UTC: with
                    // raw_offset 3600 and dst_offset 3600 the shift is 7200, so 12:00 UTC shows as
                    // 14:00. A missing offset node throws and the method ends in "not available".
                    double offset = general.MakeDoubleFromWebString(root.SelectSingleNode("raw_offset").InnerText) + general.MakeDoubleFromWebString(root.SelectSingleNode("dst_offset").InnerText);
                    XmlNode zoneName = root.SelectSingleNode("time_zone_name");
                    string localTime = utcNow.UtcDateTime.AddSeconds(offset).ToString("HH:mm", CultureInfo.CurrentCulture);
                    // Without a time_zone_name node only the time, such as "14:00", is returned;
                    // with one, the name follows in parentheses.
                    return zoneName != null ? localTime + " (" + zoneName.InnerText + ")" : localTime;
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("Time zone lookup failed: " + ex.Message);
            }
            return "not available";
        }

        /// <summary>
        /// Sends the request and parses the response stream; request and parse errors are not
        /// caught here but pass to the calling method's handler.
        /// </summary>
        private static XmlDocument loadXml(string p_url)
        {
            WebRequest request = WebRequest.Create(p_url);
            XmlDocument xml = new XmlDocument();
            // With no resolver, the parser fetches no external DTDs or entities that a reply
            // refers to.
            xml.XmlResolver = null;
            using (WebResponse response = request.GetResponse())
            {
                xml.Load(response.GetResponseStream());
            }
            return xml;
        }

        /// <summary>
        /// Binds the reply's namespace to "sp", as the project's other XML readers do.
        /// </summary>
        private static XmlDocument loadXml(string p_url, out XmlNamespaceManager p_nsmgr)
        {
            XmlDocument xml = loadXml(p_url);
            p_nsmgr = new XmlNamespaceManager(xml.NameTable);
            // XPath 1.0 cannot match elements in a default namespace by bare name, so the root's
            // namespace URI is bound to the prefix that every Bing query uses.
            p_nsmgr.AddNamespace("sp", xml.DocumentElement.NamespaceURI);
            return xml;
        }
    }
}
